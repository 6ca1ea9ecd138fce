/*
 * Holds a serialized click sound for a unit.
 */
using AgeOfPhoenix.Client.System.Audio;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
    public class UnitComponent : MonoBehaviour
    {
        [SerializeField]
        private AudioItemProp _clickItem;
    }
}
