/*
 * A 2D segment between From and To whose Distance is recomputed each time it is read.
 */
using UnityEngine;

namespace Map.Utils
{
    public struct MapWorldLine
    {
        public Vector2 From;
        public Vector2 To;

        public float Distance
        {
            get { return Vector2.Distance(From, To);}
        }
    }
}
