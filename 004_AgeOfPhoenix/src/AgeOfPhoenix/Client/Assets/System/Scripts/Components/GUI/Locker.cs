/*
 * Holds a Locked flag: Setup sets it and returns the instance, so a using block clears it on exit.
 */
using System;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI {
    public class Locker : IDisposable   {
        public bool Locked { get; private set; }
        
        public Locker Setup()
        {
            Locked = true;
            return this;
        }

        void IDisposable.Dispose()
        {
            Locked = false;
        }

        /// <summary>
        /// Clears Locked without a using block.
        /// </summary>
        public void Release()
        {
            Locked = false;
        }
    }
}
