using System;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// Truncated right circular cone: base centre V, axis vector H, radius R1 at V and R2 at V+H
    /// (either may be 0).
    /// </summary>
    public class TRC : EllipticCone
    {
        public TRC(int number, double vx, double vy, double vz, double hx, double hy, double hz, double r1, double r2)
            : base(number, vx, vy, vz, hx, hy, hz, r1, r2)
        {
        }

        public override string Name()
        {
            return ("TRC");
        }

        protected override void Section(Vector3d h, out Vector3d a, out Vector3d b, out double k0, out double k1)
        {
            CurvedSurface.Frame(h, out a, out b);
            k0 = Data[6];
            k1 = Data[7];
        }
    }
}
