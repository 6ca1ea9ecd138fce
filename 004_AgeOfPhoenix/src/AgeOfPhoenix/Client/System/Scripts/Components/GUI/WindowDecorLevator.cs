/*
 * Publishes this object's RectTransform height as the preferred height of the UI's
 * WindowDecorLevator while enabled, and resets that height to zero when disabled.
 */
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI
{
    public class WindowDecorLevator : MonoBehaviour
    {
        void OnEnable()
        {
            Game.UI.WindowDecorLevator.preferredHeight = GetComponent<RectTransform>().rect.height;
        }

        void OnDisable()
        {
            Game.UI.WindowDecorLevator.preferredHeight = 0;
        }
    }
}
