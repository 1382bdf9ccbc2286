using System;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// Right elliptical cylinder: base centre V, axis vector H, semi-axis vectors A and B of the
    /// base ellipse (normal to H).
    /// </summary>
    public class REC : EllipticCone
    {
        public REC(int number, double vx, double vy, double vz, double hx, double hy, double hz,
                   double ax, double ay, double az, double bx, double by, double bz)
            : base(number, vx, vy, vz, hx, hy, hz, ax, ay, az, bx, by, bz)
        {
        }

        public override string Name()
        {
            return ("REC");
        }

        protected override void Section(Vector3d h, out Vector3d a, out Vector3d b, out double k0, out double k1)
        {
            a = CurvedSurface.Vec(Data, 6);
            b = CurvedSurface.Vec(Data, 9);
            k0 = 1.0;
            k1 = 1.0;
        }
    }
}
