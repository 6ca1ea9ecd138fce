/*
 * Fills the serialized UserInfoWidget from a getter that Awake hands to ABinder's Init; each Bind
 * re-initialises the widget with the getter's current value.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.Imported_Systems.Binding
{
    public class UserInfoBinder : ABinder
    {
        [SerializeField]
        private UserInfoWidget _userInfoWidget;
        
        private Func<UserInfoCropped> _getter;

        private void Awake()
        {
            Init(ref _getter);
        }

        protected override void Bind(bool init)
        {
            _userInfoWidget.Init(_getter());
        }
    }
}
