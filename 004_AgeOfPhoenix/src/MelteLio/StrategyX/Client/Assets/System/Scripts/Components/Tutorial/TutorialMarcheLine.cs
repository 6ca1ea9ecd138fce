/*
 * Draws a dotted line of arrow prefab copies between two transforms, and also runs in the editor
 * because of ExecuteInEditMode. UpdateLine removes the previous arrows and lays new ones every 0.3
 * units.
 */
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    [ExecuteInEditMode]
    public class TutorialMarcheLine : MonoBehaviour
    {
        [SerializeField]
        private Transform _arrowPrefab;

        [SerializeField]
        private Transform _from;

        [SerializeField]
        private Transform _to;

        private float _size = 0.3f;

        public float _lineDistance = 1;

        public void Awake()
        {
            UpdateLine();
        }

        public void UpdateLine()
        {
            for (int c = transform.childCount - 1; c >= 0; c--)
            {
                Transform child = transform.GetChild(c);
                // Only children named after the prefab with Unity's "(Clone)" suffix are removed,
                // so other children stay.
                if (child.name != _arrowPrefab.name + "(Clone)")
                    continue;
                // DestroyImmediate is used in edit mode, where the deferred Destroy cannot be
                // used.
                if (Application.isPlaying)
                    Destroy(child.gameObject);
                else
                    DestroyImmediate(child.gameObject);
            }

            // Vector2 conversion drops z, so only the x and y gap counts.
            float dist = Vector2.Distance(_from.position, _to.position);

            // For example, a distance of 1.0 gives 3 arrows at t = 0, 1/3 and 2/3, and none at the
            // _to end.
            int count = (int)(dist / _size);

            if (count == 0)
                return;

            for (int i = 0; i < count; i++)
            {
                // Arrows from earlier calls were removed above.
                var newArrow = Instantiate(_arrowPrefab, transform);

                newArrow.position = Vector3.Lerp(_from.position, _to.position, (float)i / count);
                newArrow.LookAt(_from);
            }
        }
    }
}
