/*
 * Keeps a graph of nodes joined through Links and answers route requests toward this node. On the
 * first GetPath call, Calculate walks outward from this node and records every loop-free route it
 * finds. For each node reached, it keeps the list of route ends that finish at that node. A
 * request picks one of those ends at random and follows Parent links back here. The cache is built
 * once and never rebuilt, so later link changes go unseen. In the editor, the gizmo callbacks draw
 * the links and also add any missing back-links, which makes the link graph two-way.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TechnicalArt
{
    public class PathNode : MonoBehaviour
    {
        public PathNode[] Links;

        private static int _index;

        private int _id;
        private WPWeight _rootWeight;

        private readonly Dictionary<PathNode, List<WPWeight>> _nodeMap = new Dictionary<PathNode, List<WPWeight>>();

        public PathNode[] GetPath(PathNode fromNode)
        {
            Calculate();

            List<PathNode> list = new List<PathNode>();

            List<WPWeight> weights;

            // The list runs from fromNode to this node. Example: with A, B and C linked in a
            // chain, C.GetPath(A) gives [A, B, C].
            if (_nodeMap.TryGetValue(fromNode, out weights))
            {
                // Any recorded route may be chosen, not only the shortest. Weight plays no part in
                // the choice.
                for (WPWeight w = weights[Random.Range(0, weights.Count)]; w != null; w = w.Parent)
                {
                    list.Add(w.Node);
                }
            }
            else
            {
                Debug.LogError("Path not found from: " + fromNode + ", to: " + this);
            }

            return list.ToArray();
        }

        private void OnDestroy()
        {
            _nodeMap.Clear();
        }

        private void Awake()
        {
            // Bumps the shared static counter and stores the new value, so nodes get increasing
            // ids in the order they wake.
            _id = _index = ++_index;
        }

        private void OnDrawGizmos()
        {
            if (Links != null)
            {
                for (int i = 0; i < Links.Length; i++)
                {
                    Gizmos.color = Color.yellow;
                    Gizmos.DrawLine(transform.position, Links[i].transform.position);
                }

                for (int i = 0; i < Links.Length; i++)
                {
                    // Writes this node into a neighbour's serialized Links when it is missing
                    // there, so links drawn from one side become two-way.
                    if (System.Array.IndexOf(Links[i].Links, this) == -1)
                    {
                        System.Array.Resize(ref Links[i].Links, Links[i].Links.Length + 1);
                        Links[i].Links[Links[i].Links.Length - 1] = this;
                    }
                }
            }
        }

        private void OnDrawGizmosSelected()
        {
            if (Links != null)
            {
                Gizmos.color = Color.red;
                for (int i = 0; i < Links.Length; i++)
                {
                    DrawSelectedLine(transform.position, Links[i].transform.position);
                }

                for (int i = 0; i < Links.Length; i++)
                {
                    if (System.Array.IndexOf(Links[i].Links, this) == -1)
                    {
                        System.Array.Resize(ref Links[i].Links, Links[i].Links.Length + 1);
                        Links[i].Links[Links[i].Links.Length - 1] = this;
                    }
                }
            }
        }

        /// <summary>
        /// Offsets the line along the normal of the plane formed by the line and the camera. The
        /// loop body runs once, with an offset of -0.01 along that normal.
        /// </summary>
        public static void DrawSelectedLine(Vector3 p1, Vector3 p2)
        {
            Camera cam = Camera.current;
            if (cam == null)
            {
                Debug.LogError("Camera.current is null");
                return;
            }

            Vector3 line = (p2 - p1).normalized;

            Vector3 toCam = (cam.transform.position - p1).normalized;

            Vector3 normal = Vector3.Cross(line, toCam);

            for (int i = 0; i < 1; ++i)
            {
                Vector3 offset = normal * (i - 0.01f);
                Gizmos.DrawLine(p1 + offset, p2 + offset);
            }
        }

        void Calculate()
        {
            if (_rootWeight == null)
            {
                _rootWeight = new WPWeight { Node = this };

                _nodeMap[this] = new List<WPWeight> { _rootWeight };

                // Direct neighbours start at weight 1, and each further hop adds one.
                CalculateWeights(_rootWeight, Links, 1);
            }
        }

        /// <summary>
        /// A depth-first search in which every distinct loop-free route gets its own entry. A
        /// densely linked graph can therefore produce many entries for each node.
        /// </summary>
        void CalculateWeights(WPWeight wp, PathNode[] links, int weight)
        {
            if (links != null)
            {
                for (int i = 0; i < links.Length; i++)
                {
                    // Skipping nodes already on the current route prevents cycles, which lets the
                    // recursion end.
                    if (IsAncesstor(wp, links[i]))
                    {
                        continue;
                    }

                    WPWeight lastWeight = new WPWeight
                    {
                        Weight = weight,
                        Node = links[i],
                        Parent = wp
                    };

                    List<WPWeight> list;
                    if (!_nodeMap.TryGetValue(links[i], out list))
                    {
                        _nodeMap[links[i]] = list = new List<WPWeight>();
                    }

                    list.Add(lastWeight);

                    CalculateWeights(lastWeight, links[i].Links, weight + 1);
                }
            }
        }

        /// <summary>
        /// Walks from the route's tip back to the root, checking whether the node already appears
        /// on it.
        /// </summary>
        bool IsAncesstor(WPWeight parent, PathNode currentNode)
        { 
            for (WPWeight wpw = parent; wpw != null; wpw = wpw.Parent)
            {
                if (wpw.Node == currentNode)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// One step of one route: Node is the node reached, Weight is its hop count from the root,
        /// and Parent is the previous step toward the root, which is null at the root.
        /// </summary>
        private class WPWeight
        {
            private static int _index;

            private int _id;

            public int Weight;
            public WPWeight Parent;
            public PathNode Node;

            public WPWeight()
            {
                _id = _index = ++_index;
            }
        }
    }
}
