// Replacement for the framework's 3D vector (float components).
namespace bririlin.unity.m3d4.util3d
{
    public class Vector3D
    {
        private float x, y, z;

        public float GetX()
        {
            return x;
        }

        public float GetY()
        {
            return y;
        }

        public float GetZ()
        {
            return z;
        }

        public void Set(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void SetX(float x)
        {
            this.x = x;
        }

        public void SetZ(float z)
        {
            this.z = z;
        }

        public void Add(Vector3D v)
        {
            Add(v.x, v.y, v.z);
        }

        public void Add(float dx, float dy, float dz)
        {
            x += dx;
            y += dy;
            z += dz;
        }
    }
}
