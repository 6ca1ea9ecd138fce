using System;
using System.Collections.Generic;
using UnityEngine;

namespace JalmeRen.Utils
{
    /// <summary>
    /// Switches full screen and tells the listeners when it was switched.
    /// </summary>
    public static class ScreenUtil
    {
        private static readonly List<Action> _listeners = new List<Action>();

        public static bool IsFullscreen
        {
            get { return Screen.fullScreen; }
            set
            {
                if (Screen.fullScreen == value)
                {
                    return;
                }
                Screen.fullScreen = value;
                foreach (var listener in _listeners.ToArray())
                {
                    listener();
                }
            }
        }

        /// <summary>
        /// Disposing the returned object removes the listener.
        /// </summary>
        public static IDisposable SubscribeOnChange(Action listener)
        {
            _listeners.Add(listener);
            return new Subscription(listener);
        }

        /// <summary>
        /// Removes its listener when disposed.
        /// </summary>
        private class Subscription : IDisposable
        {
            private Action _listener;

            public Subscription(Action listener)
            {
                _listener = listener;
            }

            public void Dispose()
            {
                if (_listener != null)
                {
                    _listeners.Remove(_listener);
                    _listener = null;
                }
            }
        }
    }
}
