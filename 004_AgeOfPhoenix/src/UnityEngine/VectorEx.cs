namespace UnityEngine
{
    /// <summary>
    /// Copies of vectors with one part changed, and moves between the ground plane (x, z) and 2D.
    /// </summary>
    public static class VectorEx
    {
        public static Vector3 SetY(this Vector3 vector, float y)
        {
            vector.y = y;
            return vector;
        }

        /// <summary>
        /// The vector with its y taken from the other one.
        /// </summary>
        public static Vector3 YFrom(this Vector3 vector, Vector3 other)
        {
            vector.y = other.y;
            return vector;
        }

        public static Vector2 SetY(this Vector2 vector, float y)
        {
            vector.y = y;
            return vector;
        }

        public static Vector3 ToVector3ToXZ(this Vector2 vector)
        {
            return new Vector3(vector.x, 0, vector.y);
        }

        public static Vector2 ToVector2FromXZ(this Vector3 vector)
        {
            return new Vector2(vector.x, vector.z);
        }
    }
}
