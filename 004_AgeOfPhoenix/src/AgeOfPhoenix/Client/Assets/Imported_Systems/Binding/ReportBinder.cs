/*
 * Hands a bound ReportWrapper to an AReportContent widget, using the widget on the same GameObject
 * when none is assigned in the inspector.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.Imported_Systems.Binding
{
    [global::Binding.BindTo(typeof(ReportWrapper))]
    public class ReportBinder : global::Binding.ABinder
    {
        [SerializeField]
        private AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.AReportContent _widget;
        private Func<ReportWrapper> _getter;

        protected override void Bind(bool init)
        {
            // The init flag is ignored, so the widget's Init runs again with the current value on
            // every Bind.
            _widget.Init(_getter());
        }
        
        private void Awake()
        {
            if (_widget == null)
            {
                _widget = GetComponent<AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.AReportContent>();
            }
            Init(ref _getter, true);
        }
    }
}
