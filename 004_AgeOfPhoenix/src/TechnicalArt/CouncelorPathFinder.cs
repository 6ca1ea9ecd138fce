/*
 * Moves an object around a PathNode graph, choosing a random destination from _allPoints whenever
 * its path runs out or _changePoint is set. MoveTo asks the target node for a route from Current
 * and queues it. Update then walks that queue at Speed units per second, snapping onto each node
 * it passes. Awake needs Current assigned, because it places the object there.
 */
using UnityEngine;
using System.Collections.Generic;
using Utils;

namespace TechnicalArt
{
    public class CouncelorPathFinder : MonoBehaviour
    {
        public PathNode Current;
        public float Speed = 1.0f;

        [SerializeField] private PathNode[] _allPoints;
        [SerializeField] private bool _changePoint;
        [SerializeField] private float _rotationOffset;

        private Queue<PathNode> _path;

        /// <summary>
        /// The returned route runs from Current to endPoint, so its first element is Current
        /// itself.
        /// </summary>
        public PathNode[] Find(PathNode endPoint)
        {
            return endPoint.GetPath(Current); 
        }

        public void MoveTo(PathNode endPoint)
        {
            // Replaces any route still in progress.
            _path = new Queue<PathNode>(Find(endPoint));
        }

        private void Awake()
        {
            transform.position = Current.transform.position;
        }

        private void Update()
        {
#region Random
            if (_changePoint || _path == null || _path.Count == 0)
            {
                PathNode target = _allPoints[Random.Range(0, _allPoints.Length)];
                
                MoveTo(target);

                // The first queued node is the starting node, so dequeuing it snaps the object to
                // where the route begins.
                Current = _path.Dequeue();

                transform.position = Current.transform.position;

                if (_path.Count != 0)
                {
                    transform.LookAt(_path.Peek().transform.position, Vector3.up);
                    transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.Mult(new Vector3(0, 1, 0)));
                }

                _changePoint = false;
            }
#endregion
#region Loop
            else if (_path != null && _path.Count != 0)
            {
                // dt is the distance budget for this frame. Nodes passed along the way use it up,
                // and whatever is left moves toward the next node.
                float dt = Time.deltaTime * Speed;
                PathNode next = _path.Peek();

                float distance = Vector3.Distance(transform.position, next.transform.position);
                // Example: dt is 3 and the next node is 2 away, so the object snaps to that node
                // with 1 left over. If the following node is 4 away, the loop stops and the object
                // moves a quarter of the way toward it.
                while (dt > distance && _path.Count != 0)
                {
                    dt -= distance;

                    Current = _path.Dequeue();
                    transform.position = Current.transform.position;
                    next = Current;

                    if (_path.Count != 0)
                    {
                        next = _path.Peek();
                        distance = Vector3.Distance(transform.position, next.transform.position);
                    }
                    else
                    {
                        // At the route's end, setting distance to dt ends the loop and gives a
                        // Lerp factor of 1, which keeps the object on the final node.
                        distance = dt;
                    }
                }
                
                transform.LookAt(next.transform.position, Vector3.up);
                transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.Mult(new Vector3(0, 1, 0)));
                transform.position = Vector3.Lerp(transform.position, next.transform.position, dt / distance);
            }
            #endregion
        }
    }
}
