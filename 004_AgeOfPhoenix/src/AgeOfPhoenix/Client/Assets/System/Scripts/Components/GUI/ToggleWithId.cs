using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// A toggle that carries the id of the thing it switches, such as an alliance role.
    /// </summary>
    public class ToggleWithId : Toggle
    {
        public int Id;
    }
}
