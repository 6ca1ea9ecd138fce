/*
 * Debug overlay that draws a viewport rectangle in the scene. Four cube markers sit at the corners
 * and four LineRenderers form the edges, all attached under one root object. Either Set overload
 * first places the four corners and then draws the edges LT to RT, RT to RB, RB to LB and LB to
 * LT. Map-space viewports are converted to world space through the MapConverter, while world
 * viewports are used as given. Dispose destroys the root and the shared line material.
 */
using Map.Converters;
using Map.Utils;
using Map.View;
using UnityEngine;
using Utils;

namespace Map.Test
{
    public class TestViweport
    {
        private GameObject _lt;
        private GameObject _rt;
        private GameObject _lb;
        private GameObject _rb;

        private LineRenderer _ltLine;
        private LineRenderer _rtLine;
        private LineRenderer _lbLine;
        private LineRenderer _rbLine;

        private MapConverter _converter;

        private readonly Color _color;

        private GameObject _root;
        private readonly bool _drawPoints;

        private Material _lineMaterial;

        /// <summary>
        /// drawPoints only toggles whether the corner cubes are active; the line objects are
        /// created and drawn either way.
        /// </summary>
        public TestViweport(MapConverter converter, Color color, bool drawPoints)
        {
            _converter = converter;
            _color = color;

            _drawPoints = drawPoints;

            _root = new GameObject("TestViewport");

            _lt = GameObject.CreatePrimitive(PrimitiveType.Cube);
            _lt.name = "LT";
            _lt.SetActive(drawPoints);

            _rt = GameObject.CreatePrimitive(PrimitiveType.Cube);
            _rt.name = "RT";
            _rt.SetActive(drawPoints);

            _lb = GameObject.CreatePrimitive(PrimitiveType.Cube);
            _lb.name = "LB";
            _lb.SetActive(drawPoints);

            _rb = GameObject.CreatePrimitive(PrimitiveType.Cube);
            _rb.name = "RB";
            _rb.SetActive(drawPoints);

            // The line objects reuse the corner names, so each line is named after the corner
            // where its edge starts.
            _ltLine = new GameObject("LT").AddComponent<LineRenderer>();
            _rtLine = new GameObject("RT").AddComponent<LineRenderer>();
            _lbLine = new GameObject("LB").AddComponent<LineRenderer>();
            _rbLine = new GameObject("RB").AddComponent<LineRenderer>();

         _root.AddChild(_lt);
         _root.AddChild(_rt);
         _root.AddChild(_lb);
         _root.AddChild(_rb);

         _root.AddChild(_ltLine.transform);
         _root.AddChild(_rtLine.transform);
         _root.AddChild(_lbLine.transform);
         _root.AddChild(_rbLine.transform);
        }

        public void Set(MapViewport viewport)
        {
            // The viewport's X and Y give the top-left corner, and Right and Bottom give the
            // opposite edges; each map point is converted and cast to Vector3.
            _lt.transform.position = (Vector3)_converter.MapToWorld(new MapPoint(viewport.X, viewport.Y));
            _rt.transform.position = (Vector3)_converter.MapToWorld(new MapPoint(viewport.Right, viewport.Y));
            _lb.transform.position = (Vector3)_converter.MapToWorld(new MapPoint(viewport.X, viewport.Bottom));
            _rb.transform.position = (Vector3)_converter.MapToWorld(new MapPoint(viewport.Right, viewport.Bottom));
            // Edges are drawn only after all four corners are placed, because each line reads two
            // corner positions.
            DrawLine(_ltLine, _lt.transform.position, _rt.transform.position, _color);
            DrawLine(_rtLine, _rt.transform.position, _rb.transform.position, _color);
            DrawLine(_rbLine, _rb.transform.position, _lb.transform.position, _color);
            // _lbLine closes the rectangle on the left side, and _rbLine holds the bottom edge.
            DrawLine(_lbLine, _lb.transform.position, _lt.transform.position, _color);
        }

        public void Set(WorldViewport viewport)
        {
            _lt.transform.position = viewport.TopLeft;
            _rt.transform.position = viewport.TopRight;
            _lb.transform.position = viewport.BottomLeft;
            _rb.transform.position = viewport.BottomRight;
            DrawLine(_ltLine, _lt.transform.position, _rt.transform.position, _color);
            DrawLine(_rtLine, _rt.transform.position, _rb.transform.position, _color);
            DrawLine(_rbLine, _rb.transform.position, _lb.transform.position, _color);
            DrawLine(_lbLine, _lb.transform.position, _lt.transform.position, _color);
        }

        /// <summary>
        /// One Material is made on the first call and shared by all four lines.
        /// </summary>
        private void DrawLine(LineRenderer renderer, Vector3 start, Vector3 end, Color color)
        {
            // The renderer's own transform is moved to the start point, and both segment ends are
            // also set as positions 0 and 1.
            renderer.transform.position = start;
            if (_lineMaterial == null)
            {
                _lineMaterial = new Material(Shader.Find("Particles/Alpha Blended Premultiply"));
            }
            renderer.sharedMaterial = _lineMaterial;
            renderer.SetColors(color, color);
            renderer.SetWidth(0.1f, 0.1f);
            renderer.SetPosition(0, start);
            renderer.SetPosition(1, end);
        }

        public void Dispose()
        {
            // The line material is not part of the root hierarchy, so it is destroyed on its own
            // below.
            Object.Destroy(_root);
            _root = null;
            if (_lineMaterial != null)
            {
                Object.Destroy(_lineMaterial);
                _lineMaterial = null;
            }
            _converter = null;
        }
    }
}
