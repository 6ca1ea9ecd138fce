/*
 * Forwards Unity's Update and LateUpdate callbacks to listeners registered with a lifetime, so
 * editor objects that are not MonoBehaviours can run per-frame code. Each frame, listeners run in
 * the order they were added.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Map.MapEditor
{
    public class MapUnityTickBehaviour : MonoBehaviour
    {
        private List<Action> _update = new List<Action>();
        private List<Action> _lateUpdate = new List<Action>();

        private void Update()
        {
            foreach (var updateListener in _update)
            {
                updateListener();
            }
        }

        private void LateUpdate()
        {
            foreach (var updateListener in _lateUpdate)
            {
                updateListener();
            }
        }

        /// <summary>
        /// Clearing both lists stops any further calls once the component is destroyed, whatever
        /// lifetimes are still alive.
        /// </summary>
        private void OnDestroy()
        {
            _update.Clear();
            _lateUpdate.Clear();
        }

        public void SubscribeOnUpdate(Lifetime lifetime, Action listener)
        {
            LifetimeUtls.Add(_update, lifetime, listener);
        }

        public void SubscribeOnLateUpdate(Lifetime lifetime, Action listener)
        {
            LifetimeUtls.Add(_lateUpdate, lifetime, listener);
        }
    }
}
