using System;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>
    /// Ellipsoid of revolution: foci V1 and V2, major-axis length L (the points whose distances
    /// to the foci add up to at most L).
    /// </summary>
    public class ELL : Ellipsoid
    {
        public ELL(int number, double v1x, double v1y, double v1z, double v2x, double v2y, double v2z, double l)
            : base(number, v1x, v1y, v1z, v2x, v2y, v2z, l)
        {
        }

        public override string Name()
        {
            return ("ELL");
        }

        protected override void Axes(out Vector3d v, out Vector3d a1, out Vector3d a2, out Vector3d a3)
        {
            Vector3d f1 = CurvedSurface.Vec(Data, 0);
            Vector3d f2 = CurvedSurface.Vec(Data, 3);
            v = (f1 + f2) / 2.0;
            // Semi-major axis L/2 along the foci, semi-minor sqrt((L/2)^2 - (half the focal distance)^2).
            double major = Data[6] / 2.0;
            double minor = Math.Sqrt(major * major - (f2 - f1).LengthSquared / 4.0);
            a1 = major * Vector3d.Normalize(f2 - f1);
            CurvedSurface.Frame(a1, out a2, out a3);
            a2 *= minor;
            a3 *= minor;
        }
    }
}
