/*
 * Holds one background cell slot, mainly for editing. SetContent records the candidate prefabs and
 * instantiates the chosen one as a child, replacing any previous instance. Dispose destroys the
 * child instance and then the slot itself. The gizmos outline the slot's 100-unit cube, in green
 * normally and in red when selected.
 */
using UnityEngine;

namespace Map.View.Components
{
    public class MapBackgroundCellSelectPrefab : MonoBehaviour
    {
        public MapBackgroundCellPrefab[] Prefabs;
        public MapBackgroundCellPrefab Prefab;

        public string Name;
        public Map.Point Point;

        public void Dispose()
        {
            if (Prefab != null)
            {
                // DestroyImmediate removes the object at once, which also works outside play mode.
                DestroyImmediate(Prefab.gameObject);
                Prefab = null;
            }
            DestroyImmediate(gameObject);
        }

        public void SetContent(MapBackgroundCellPrefab prefab, MapBackgroundCellPrefab[] prefabsValues)
        {
            Prefabs = prefabsValues;
            if (Prefab != null)
            {
                // Prefab is not cleared here because the next lines reassign it.
                DestroyImmediate(Prefab.gameObject);
            }
            Name = prefab.Id;
            // worldPositionStays false keeps the prefab's local pose relative to this slot.
            Prefab = Instantiate(prefab.gameObject, transform, false).GetComponent<MapBackgroundCellPrefab>();
        }

        private void OnDrawGizmos()
        {
            Gizmos.color = new Color(0, 1, 0, 0.3f);
            Gizmos.matrix = Matrix4x4.identity;
            // The centre is offset by half the size, (50, 50, -50), so the 100-unit cube extends
            // from the slot position toward +x, +y and -z.
            Gizmos.DrawWireCube(transform.localPosition + new Vector3(50f, 50f, -50f),
                new Vector3(100f, 100f, 100f));
            Gizmos.color = new Color(0, 1, 0, 0.05f);
            Gizmos.DrawCube(transform.localPosition + new Vector3(50f, 50f, -50f),
                new Vector3(100f, 100f, 100f));
        }

        private void OnDrawGizmosSelected()
        {
            // The selected slot draws the same cube, but in red.
            Gizmos.color = Color.red;
            Gizmos.matrix = Matrix4x4.identity;
            Gizmos.DrawWireCube(transform.localPosition + new Vector3(50f, 50f, -50f),
                new Vector3(100f, 100f, 100f));
            Gizmos.color = new Color(1, 0, 0, 0.1f);
            Gizmos.DrawCube(transform.localPosition + new Vector3(50f, 50f, -50f),
                new Vector3(100f, 100f, 100f));
        }
    }
}
