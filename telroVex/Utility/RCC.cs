using System;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>Right circular cylinder: base centre V, axis vector H to the other base, radius R.</summary>
    public class RCC : EllipticCone
    {
        public RCC(int number, double vx, double vy, double vz, double hx, double hy, double hz, double r)
            : base(number, vx, vy, vz, hx, hy, hz, r)
        {
        }

        public override string Name()
        {
            return ("RCC");
        }

        protected override void Section(Vector3d h, out Vector3d a, out Vector3d b, out double k0, out double k1)
        {
            CurvedSurface.Frame(h, out a, out b);
            k0 = Data[6];
            k1 = Data[6];
        }
    }
}
