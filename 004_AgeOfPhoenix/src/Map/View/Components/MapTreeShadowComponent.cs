/*
 * Keeps a tree's shadow in line with the tree's yaw. Update reads the y rotation in whole degrees.
 * When that value changes, Validate chooses one of four shader rotation flags, counter-rotates the
 * shadow transform and activates the shadow the first time.
 */
using UnityEngine;

namespace Map.View.Components
{
    public class MapTreeShadowComponent : MonoBehaviour
    {
        // ReSharper disable once InconsistentNaming
        public Renderer Shadow;
        // ReSharper disable once InconsistentNaming
        public Transform ShadowTransform;
        private static readonly string[] Rotations = {"_Rot_000", "_Rot_090", "_Rot_180", "_Rot_270"};

        private string _current;
        private Material _material;
        private bool _active;
        /// <summary>
        /// int.MaxValue never equals a rotation in 0..359, so the first Update always validates.
        /// </summary>
        private int _lastRotation = int.MaxValue;

        private void Validate(int rotation)
        {
            if (_material == null)
            {
                // Renderer.material returns a per-renderer copy, so flag changes here leave other
                // trees untouched.
                _material = Shadow.material;
            }
            string current;
            // Angles within 1 degree of 0, 90 or 180 select those flags; every other angle, such
            // as 45, selects the last flag.
            if (rotation <= 1 || rotation >= 359)
            {
                current = Rotations[0];
            }
            else if (rotation >= 89 && rotation <= 91)
            {
                current = Rotations[1];
            }
            else if (rotation >= 179 && rotation <= 181)
            {
                current = Rotations[2];
            }
            else
            {
                current = Rotations[3];
            }
            if (current != _current)
            {
                _current = current;
                // All four flags are cleared and then one is set, so exactly one is 1.
                foreach (var r in Rotations)
                {
                    _material.SetInt(r, 0);
                }
                _material.SetInt(_current, 1);
                Shadow.material = _material;
                // The shadow turns only when the chosen flag changes, not on every rotation
                // change.
                ShadowTransform.localRotation = Quaternion.Euler(0f, -rotation, 0f);
                if (!_active)
                {
                    ShadowTransform.gameObject.SetActive(true);
                    _active = true;
                }
            }
        }

        private void Update()
        {
            // eulerAngles.y lies in [0, 360), so truncating and taking % 360 yields 0..359.
            int rotation = ((int) transform.localRotation.eulerAngles.y) % 360;
            if (rotation != _lastRotation)
            {
                _lastRotation = rotation;
                Validate(rotation);
            }
        }
    }
}
