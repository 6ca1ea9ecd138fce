using UnityEngine;

namespace Map.Utils
{
    /// <summary>
    /// Double-precision world position, so cell-to-world maths keeps its precision far from the
    /// origin; ToVector3 hands it to the engine.
    /// </summary>
    public struct DVector3
    {
        public double x;
        public double y;
        public double z;

        public DVector3(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3 ToVector3()
        {
            return new Vector3((float)x, (float)y, (float)z);
        }

        public static DVector3 operator +(DVector3 a, DVector3 b)
        {
            return new DVector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static implicit operator Vector3(DVector3 value)
        {
            return value.ToVector3();
        }

        public static implicit operator DVector3(Vector3 value)
        {
            return new DVector3(value.x, value.y, value.z);
        }
    }
}
