using System;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// Truncated elliptical cone: base centre V, axis vector H, semi-axis vectors A and B of the
    /// ellipse at V; the ellipse at V+H has semi-axes W*A and W*B.
    /// </summary>
    public class TEC : EllipticCone
    {
        public TEC(int number, double vx, double vy, double vz, double hx, double hy, double hz,
                   double ax, double ay, double az, double bx, double by, double bz, double w)
            : base(number, vx, vy, vz, hx, hy, hz, ax, ay, az, bx, by, bz, w)
        {
        }

        public override string Name()
        {
            return ("TEC");
        }

        protected override void Section(Vector3d h, out Vector3d a, out Vector3d b, out double k0, out double k1)
        {
            a = CurvedSurface.Vec(Data, 6);
            b = CurvedSurface.Vec(Data, 9);
            k0 = 1.0;
            k1 = Data[12];
        }
    }
}
