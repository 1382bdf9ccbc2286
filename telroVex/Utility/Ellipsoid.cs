using System;
using System.Collections.Generic;
using OpenTK;
using telroVex.Core;

namespace telroVex.Utility
{
    /// <summary>
    /// An ellipsoid, the common shape of SPH, ELL and GEL: the unit ball mapped to centre V plus
    /// the semi-axis vectors A1, A2, A3.
    /// </summary>
    public abstract class Ellipsoid : Geometry
    {
        protected Ellipsoid(int number, params double[] data)
            : base(number, data)
        {
        }

        /// <summary>The centre v and the semi-axis vectors a1, a2, a3.</summary>
        protected abstract void Axes(out Vector3d v, out Vector3d a1, out Vector3d a2, out Vector3d a3);

        /// <summary>The centre and the semi-axes, a1, a2, a3 right-handed, and their dual basis.</summary>
        private Vector3d[] Frame(out Vector3d v, out Vector3d[] a)
        {
            Vector3d a1, a2, a3;
            Axes(out v, out a1, out a2, out a3);
            if (Vector3d.Dot(a1, Vector3d.Cross(a2, a3)) < 0.0) a3 = -a3;
            a = new Vector3d[3] { a1, a2, a3 };
            return CurvedSurface.Dual(a1, a2, a3);
        }

        public override void MakeSurface()
        {
            try
            {
                Vector3d v;
                Vector3d[] a;
                Vector3d[] d = Frame(out v, out a);
                int nt = CurvedSurface.Div / 2, np = CurvedSurface.Div;
                Vector3d[,] p = new Vector3d[nt + 1, np + 1];
                Vector3d[,] n = new Vector3d[nt + 1, np + 1];
                for (int i = 0; i <= nt; i++)
                {
                    double th = Math.PI * i / nt;
                    // Exactly 0 at the poles, so their corners coincide and those quads become triangles.
                    double st = (i == 0 || i == nt) ? 0.0 : Math.Sin(th);
                    for (int j = 0; j <= np; j++)
                    {
                        double ph = 2.0 * Math.PI * (j % np) / np;
                        double u1 = st * Math.Cos(ph), u2 = st * Math.Sin(ph), u3 = Math.Cos(th);
                        p[i, j] = v + u1 * a[0] + u2 * a[1] + u3 * a[2];
                        n[i, j] = u1 * d[0] + u2 * d[1] + u3 * d[2];
                    }
                }
                Surf = new List<Surface>();
                CurvedSurface.AddGrid(Surf, p, n);
            }
            catch
            {
                throw;
            }
        }

        public override bool Inside(Vector3d p)
        {
            try
            {
                Vector3d v;
                Vector3d[] a;
                Vector3d[] d = Frame(out v, out a);
                return (MathUtil.Sqr(Vector3d.Dot(d[0], p - v)) + MathUtil.Sqr(Vector3d.Dot(d[1], p - v))
                        + MathUtil.Sqr(Vector3d.Dot(d[2], p - v)) <= 1.0);
            }
            catch
            {
                throw;
            }
        }

        public override List<double> Cross(Vector3d start, Vector3d dir)
        {
            try
            {
                Vector3d v;
                Vector3d[] a;
                Vector3d[] d = Frame(out v, out a);
                // In the unit-ball coordinates the ray is u0 + t*u1 and crosses where |u|^2 = 1.
                Vector3d u0 = new Vector3d(Vector3d.Dot(d[0], start - v), Vector3d.Dot(d[1], start - v), Vector3d.Dot(d[2], start - v));
                Vector3d u1 = new Vector3d(Vector3d.Dot(d[0], dir), Vector3d.Dot(d[1], dir), Vector3d.Dot(d[2], dir));
                List<double> ts = new List<double>();
                foreach (double t in MathUtil.Quadratic(u1.LengthSquared, 2.0 * Vector3d.Dot(u0, u1), u0.LengthSquared - 1.0))
                    if (t > 0.0) ts.Add(t);
                return ts;
            }
            catch
            {
                throw;
            }
        }
    }
}
