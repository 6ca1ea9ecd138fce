/*
 * Draws an editor gizmo box of the configurable Size at the object's position. It normally shows a
 * faint fill with a green outline. When selected, the fill is slightly stronger and the outline is
 * red.
 */
using UnityEngine;

namespace Map.View.Components
{
    public class SkyCellComponent : MonoBehaviour
    {
        public Vector3 Size = new Vector3(1f, 1f, 1f);
 
        void OnDrawGizmos()
        {
            Gizmos.color = new Color(1f, 1f, 1f, 0.05f);
            Gizmos.DrawCube(transform.position, Size);
            Gizmos.color = new Color(0f, 1f, 0f, 0.2f);
            Gizmos.DrawWireCube(transform.position, Size);
        }
        
        void OnDrawGizmosSelected()
        {
            Gizmos.color = new Color(1f, 1f, 1f, 0.1f);
            Gizmos.DrawCube(transform.position, Size);
            Gizmos.color = new Color(1f, 0f, 0f, 0.2f);
            Gizmos.DrawWireCube(transform.position, Size);
        }
    }
}
