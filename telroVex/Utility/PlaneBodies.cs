using System;
using System.Collections.Generic;
using OpenTK;

namespace telroVex.Utility
{
    /// <summary>Rectangular parallelepiped with faces parallel to the axes.</summary>
    public class RPP : Polyhedron
    {
        public RPP(int number, double xmin, double xmax, double ymin, double ymax, double zmin, double zmax)
            : base(number, xmin, xmax, ymin, ymax, zmin, zmax)
        {
        }

        public override string Name()
        {
            return "RPP";
        }

        protected override List<Vector3d[]> Corners()
        {
            return Prism(new Vector3d(0, 0, Data[5] - Data[4]),
                new Vector3d(Data[0], Data[2], Data[4]), new Vector3d(Data[1], Data[2], Data[4]),
                new Vector3d(Data[1], Data[3], Data[4]), new Vector3d(Data[0], Data[3], Data[4]));
        }
    }

    /// <summary>Box: a corner V and its three edge vectors A1, A2, A3.</summary>
    public class BOX : Polyhedron
    {
        public BOX(int number, double vx, double vy, double vz, double a1x, double a1y, double a1z,
            double a2x, double a2y, double a2z, double a3x, double a3y, double a3z)
            : base(number, vx, vy, vz, a1x, a1y, a1z, a2x, a2y, a2z, a3x, a3y, a3z)
        {
        }

        public override string Name()
        {
            return "BOX";
        }

        protected override List<Vector3d[]> Corners()
        {
            Vector3d v = Point(0);
            return Prism(Point(9), v, v + Point(3), v + Point(3) + Point(6), v + Point(6));
        }
    }

    /// <summary>
    /// Right-angle wedge: the corner V, the legs A1 and A2 of the right-angled triangle from V,
    /// and the height A3.
    /// </summary>
    public class WED : Polyhedron
    {
        public WED(int number, double vx, double vy, double vz, double a1x, double a1y, double a1z,
            double a2x, double a2y, double a2z, double a3x, double a3y, double a3z)
            : base(number, vx, vy, vz, a1x, a1y, a1z, a2x, a2y, a2z, a3x, a3y, a3z)
        {
        }

        public override string Name()
        {
            return "WED";
        }

        protected override List<Vector3d[]> Corners()
        {
            Vector3d v = Point(0);
            return Prism(Point(9), v, v + Point(3), v + Point(6));
        }
    }

    /// <summary>
    /// Right hexagonal prism: the base centre V, the axis H, the distance r from the axis to each
    /// side face, and D pointing from the axis toward the middle of one side face.
    /// </summary>
    public class HEX : Polyhedron
    {
        public HEX(int number, double vx, double vy, double vz, double hx, double hy, double hz,
            double r, double dx, double dy, double dz)
            : base(number, vx, vy, vz, hx, hy, hz, r, dx, dy, dz)
        {
        }

        public override string Name()
        {
            return "HEX";
        }

        protected override List<Vector3d[]> Corners()
        {
            Vector3d h = Vector3d.Normalize(Point(3));
            Vector3d u = Point(7);
            u = Vector3d.Normalize(u - Vector3d.Dot(u, h) * h);
            Vector3d w = Vector3d.Cross(h, u);
            // The corners lie between the side faces' middles, 30 degrees off D, at r / cos 30.
            double rc = Data[6] / Math.Cos(Math.PI / 6.0);
            Vector3d[] bottom = new Vector3d[6];
            for (int k = 0; k < 6; k++)
            {
                double a = Math.PI / 6.0 + k * Math.PI / 3.0;
                bottom[k] = Point(0) + rc * (Math.Cos(a) * u + Math.Sin(a) * w);
            }
            return Prism(Point(3), bottom);
        }
    }

    /// <summary>
    /// Arbitrary convex polyhedron: eight corners, then up to six face codes whose four digits
    /// are corner numbers 1-8 round the face, the fourth 0 for a three-cornered face; a code 0
    /// is no face.
    /// </summary>
    public class ARB : Polyhedron
    {
        public ARB(int number, params double[] data)
            : base(number, data)
        {
        }

        public override string Name()
        {
            return "ARB";
        }

        protected override List<Vector3d[]> Corners()
        {
            List<Vector3d[]> faces = new List<Vector3d[]>();
            for (int i = 24; i < 30; i++)
            {
                int code = (int)Data[i];
                if (code == 0) continue;
                List<Vector3d> f = new List<Vector3d>();
                for (int div = 1000; div >= 1; div /= 10)
                {
                    int c = code / div % 10;
                    if (c > 0) f.Add(Point((c - 1) * 3));
                }
                faces.Add(f.ToArray());
            }
            return faces;
        }
    }

    /// <summary>Half space inside where a*x + b*y + c*z &lt; d; (a, b, c) is its outward normal.</summary>
    public class HAF : PlaneGeometry
    {
        private double range;

        public HAF(int number, double a, double b, double c, double d)
            : base(number, a, b, c, d)
        {
        }

        public override string Name()
        {
            return "HAF";
        }

        protected override void GetPlanes(out Vector3d[] norm, out double[] dist)
        {
            norm = new Vector3d[] { Point(0) };
            dist = new double[] { Data[3] };
        }

        /// <summary>An unbounded plane has no facets of its own and no extent.</summary>
        public override void MakeSurface()
        {
            Surf = new List<Surface>();
            range = 0.0;
        }

        /// <summary>
        /// One square facet of the plane, half-side range, centred at the plane's point nearest
        /// the origin.
        /// </summary>
        public override void MakeSurface(double range)
        {
            this.range = range;
            Vector3d n = Point(0);
            Vector3d c = n * Data[3] / n.LengthSquared;
            n.Normalize();
            // Any axis not along n gives a first side direction u; v = n x u keeps u, v, n
            // right-handed, so the corners below run counter-clockwise seen from outside.
            Vector3d axis = Math.Abs(n.X) < 0.5 ? Vector3d.UnitX : Vector3d.UnitY;
            Vector3d u = Vector3d.Normalize(Vector3d.Cross(axis, n)) * range;
            Vector3d v = Vector3d.Cross(n, u);
            Surf = new List<Surface> { new Surface(c - u - v, c + u - v, c + u + v, c - u + v) };
        }

        /// <summary>The range the facet was last made with (0 before).</summary>
        public override double MaxLength
        {
            get { return range; }
        }
    }
}
