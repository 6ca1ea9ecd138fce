/*
 * Draws an editor gizmo box for a 20 by 30 area: green when Show is set, faint grey otherwise, and
 * red when selected.
 */
using UnityEngine;
using Utils;

namespace Map.MapEditor.Components
{
    public class MapViewWindEditorComponent : MonoBehaviour
    {
        public Point Size => new Point(20, 30);

        public Point Position { get; set; }
        public bool Show { get; set; }

        private void OnDrawGizmos()
        {
            Gizmos.color = Show ? new Color(0, 1, 0, 0.3f) : Color.gray;
            Gizmos.matrix = Matrix4x4.identity;
            // The centre is offset by half the size toward +x and -z, so the box spans y 0 to 10.
            // At the origin, the centre is (10, 5, -15), covering x 0..20 and z -30..0. With an
            // identity matrix, localPosition is treated as a world position.
            Gizmos.DrawWireCube(transform.localPosition + new Vector3(Size.x / 2f, 5, -Size.y / 2f), new Vector3(Size.x, 10, Size.y));

            Gizmos.color = Show ? new Color(0, 1, 0, 0.1f) : Color.gray.WithAlpha(0.1f);
            Gizmos.DrawCube(transform.localPosition + new Vector3(Size.x / 2f, 5, -Size.y / 2f), new Vector3(Size.x, 10, Size.y));
        }

        private void OnDrawGizmosSelected()
        {
            Gizmos.color = Color.red;
            Gizmos.matrix = Matrix4x4.identity;
            Gizmos.DrawWireCube(transform.localPosition + new Vector3(Size.x / 2f, 5, -Size.y / 2f), new Vector3(Size.x, 10, Size.y));

            Gizmos.color = new Color(1, 0, 0, 0.1f);
            Gizmos.DrawCube(transform.localPosition + new Vector3(Size.x / 2f, 5, -Size.y / 2f), new Vector3(Size.x, 10, Size.y));
        }
    }
}
