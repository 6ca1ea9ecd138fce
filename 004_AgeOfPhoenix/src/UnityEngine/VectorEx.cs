namespace UnityEngine
{
    /// <summary>
    /// Copies of vectors with one part changed, and moves between the ground plane (x, z) and 2D.
    /// </summary>
    public static class VectorEx
    {
        public static Vector3 SetX(this Vector3 vector, float x)
        {
            vector.x = x;
            return vector;
        }

        public static Vector3 SetY(this Vector3 vector, float y)
        {
            vector.y = y;
            return vector;
        }

        public static Vector3 SetZ(this Vector3 vector, float z)
        {
            vector.z = z;
            return vector;
        }

        /// <summary>
        /// Each part multiplied by the same part of the other vector.
        /// </summary>
        public static Vector3 Mult(this Vector3 vector, Vector3 other)
        {
            return new Vector3(vector.x * other.x, vector.y * other.y, vector.z * other.z);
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

        public static Vector2 ToVector2FromXY(this Vector3 vector)
        {
            return new Vector2(vector.x, vector.y);
        }
    }
}
