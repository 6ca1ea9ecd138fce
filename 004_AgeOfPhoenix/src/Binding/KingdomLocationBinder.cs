/*
 * Pushes a bound KingdomLocation into a KingdomLocationWidget on each Bind, using the widget on
 * the same GameObject when none is assigned.
 */
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace Binding
{
    [BindTo(typeof(KingdomLocation))]
    public class KingdomLocationBinder : ABinder
    {
        [SerializeField]
        private KingdomLocationWidget _widget;
        
        private System.Func<KingdomLocation> _getter;
        
        protected override void Bind(bool init)
        {
            // The init flag is ignored, so the first bind and later binds behave the same.
            _widget.KingdomLocation = _getter();
        }

        private void Awake()
        {
            if (_widget == null)
            {
                _widget = GetComponent<KingdomLocationWidget>();
            }
            Init(ref _getter, true);
        }
    }
}
