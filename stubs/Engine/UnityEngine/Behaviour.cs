// Stand-in for UnityEngine.Behaviour (Unity 5.5/5.6 engine core): a component that can be switched on and off.
namespace UnityEngine
{
    /// <summary>
    /// A component with an enabled flag; switching it sends OnEnable/OnDisable through EngineLoop.
    /// </summary>
    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                EngineLoop.RefreshComponent(this);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return _enabledCalled; }
        }
    }
}
