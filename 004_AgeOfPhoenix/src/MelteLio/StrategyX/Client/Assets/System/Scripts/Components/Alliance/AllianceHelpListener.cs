/*
 * Animate, a public method callable from outside, writes a warning to the Unity log and changes
 * nothing else.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Alliance
{
    public class AllianceHelpListener : MonoBehaviour
    {
        [SerializeField]
        private Text _timerText;
        
        public void Animate()
        {
            Debug.LogWarning("########### HELP");
        }   
    }
}
