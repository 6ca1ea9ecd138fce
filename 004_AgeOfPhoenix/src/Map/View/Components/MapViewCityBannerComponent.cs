/*
 * Controls a city banner's colour and visibility across its mesh renderers. Awake collects
 * per-renderer materials so that Color can recolour them all. Enable toggles the renderers' game
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Map.View.Components
{
    public class MapViewCityBannerComponent : MonoBehaviour
    {
        public MeshRenderer[] Renderers;

        private Color _color = Color.blue;
        private bool _enable = true;
        /// <summary>
        /// Filled in Awake; a Color set before Awake only stores _color.
        /// </summary>
        private readonly List<Material> _materials = new List<Material>();

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                foreach (var material in _materials)
                {
                    material.color = value;
                }
            }
        }

        public bool Enable
        {
            get { return _enable; }
            set
            {
                // Skips when unchanged; the value starts as true, so a first Enable = true changes
                // nothing even if the objects are inactive.
                if (_enable == value) return;
                _enable = value;
                foreach (var meshRenderer in Renderers)
                {
                    meshRenderer.gameObject.SetActive(value);
                }
            }
        }

        private void Awake()
        {
            foreach (var meshRenderer in Renderers)
            {
                _materials.Add(meshRenderer.material);
            }
        }
    }
}
