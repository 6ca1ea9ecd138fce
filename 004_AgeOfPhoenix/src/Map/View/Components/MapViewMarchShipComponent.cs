/*
 * Swaps a march model for a ship while it overlaps colliders tagged Lake. Trigger enter and exit
 * events count the lake colliders it overlaps. The ship appears on the first one and is removed
 * when the count falls to zero. Disabling the component removes the ship and resets the count.
 */
using System;
using References;
using UnityEngine;

namespace Map.View.Components
{
    [RequireComponent(typeof(Collider), typeof(Rigidbody))]
    public class MapViewMarchShipComponent : MonoBehaviour
    {
        [Serializable]
        private class ShipResource : ResourceReference<GameObject>
        {
        }

        [SerializeField]
        private ShipResource _ship;
        [SerializeField]
        private GameObject _target;

        private GameObject _shipInstance;

        /// <summary>
        /// A count rather than a flag, so leaving one of two overlapping lakes keeps the ship
        /// shown.
        /// </summary>
        private int _entered;

        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.tag == "Lake")
            {
                if (_entered == 0)
                {
                    Show();
                }
                ++_entered;
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.gameObject.tag == "Lake")
            {
                --_entered;
                // Clamping to zero absorbs exit events that have no matching enter, for example
                // after OnDisable has reset the count.
                if (_entered <= 0)
                {
                    _entered = 0;
                    Hide();
                }
            }
        }

        private void Show()
        {
            _target.SetActive(false);
            _shipInstance = Instantiate(_ship.Asset, transform, false);
        }

        private void Hide()
        {
            // Does nothing unless a ship exists, so _target is re-shown only after Show has hidden
            // it.
            if (_shipInstance != null)
            {
                Destroy(_shipInstance);
                _shipInstance = null;
                _target.SetActive(true);
            }
        }

        private void OnDisable()
        {
            Hide();
            _entered = 0;
        }
    }
}
