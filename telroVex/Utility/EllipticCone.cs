using System;
using System.Collections.Generic;
using OpenTK;
using telroVex.Core;

namespace telroVex.Utility
{
    /// <summary>
    /// A truncated elliptic cone, the common shape of RCC, TRC, REC and TEC: the base ellipse at
    /// V has semi-axes k0*A and k0*B, the top ellipse at V+H has k1*A and k1*B (A, B normal to H).
    /// </summary>
    public abstract class EllipticCone : Geometry
    {
        protected EllipticCone(int number, params double[] data)
            : base(number, data)
        {
        }

        /// <summary>
        /// The semi-axis vectors a, b and the scales k0 at V, k1 at V+H of a body whose Data
        /// starts with V and H.
        /// </summary>
        protected abstract void Section(Vector3d h, out Vector3d a, out Vector3d b, out double k0, out double k1);

        private void Shape(out Vector3d v, out Vector3d h, out Vector3d a, out Vector3d b, out double k0, out double k1)
        {
            v = CurvedSurface.Vec(Data, 0);
            h = CurvedSurface.Vec(Data, 3);
            Section(h, out a, out b, out k0, out k1);
        }

        public override void MakeSurface()
        {
            try
            {
                Vector3d v, h, a, b;
                double k0, k1;
                Shape(out v, out h, out a, out b, out k0, out k1);
                // Counter-clockwise order around H needs a, b, h right-handed.
                if (Vector3d.Dot(Vector3d.Cross(a, b), h) < 0.0) b = -b;

                int n = CurvedSurface.Div;
                Vector3d[,] p = new Vector3d[n + 1, 2];
                Vector3d[,] nr = new Vector3d[n + 1, 2];
                Vector3d[] bottom = new Vector3d[n];
                Vector3d[] top = new Vector3d[n];
                for (int i = 0; i <= n; i++)
                {
                    double th = 2.0 * Math.PI * (i % n) / n;
                    Vector3d r = Math.Cos(th) * a + Math.Sin(th) * b;
                    p[i, 0] = v + k0 * r;
                    p[i, 1] = v + h + k1 * r;
                    nr[i, 0] = Vector3d.Cross(-Math.Sin(th) * a + Math.Cos(th) * b, h + (k1 - k0) * r);
                    nr[i, 1] = nr[i, 0];
                    if (i < n)
                    {
                        bottom[n - 1 - i] = p[i, 0];
                        top[i] = p[i, 1];
                    }
                }
                Surf = new List<Surface>();
                CurvedSurface.AddGrid(Surf, p, nr);
                if (k0 != 0.0) Surf.Add(new Surface(bottom));
                if (k1 != 0.0) Surf.Add(new Surface(top));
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
                Vector3d v, h, a, b;
                double k0, k1;
                Shape(out v, out h, out a, out b, out k0, out k1);
                Vector3d[] d = CurvedSurface.Dual(h, a, b);
                double s = Vector3d.Dot(d[0], p - v);
                double u = Vector3d.Dot(d[1], p - v);
                double w = Vector3d.Dot(d[2], p - v);
                return (s >= 0.0 && s <= 1.0 && u * u + w * w <= MathUtil.Sqr(k0 + (k1 - k0) * s));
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
                Vector3d v, h, a, b;
                double k0, k1;
                Shape(out v, out h, out a, out b, out k0, out k1);
                Vector3d[] d = CurvedSurface.Dual(h, a, b);
                // s, u, w along the ray are s0 + t*s1 and so on.
                double s0 = Vector3d.Dot(d[0], start - v), s1 = Vector3d.Dot(d[0], dir);
                double u0 = Vector3d.Dot(d[1], start - v), u1 = Vector3d.Dot(d[1], dir);
                double w0 = Vector3d.Dot(d[2], start - v), w1 = Vector3d.Dot(d[2], dir);
                double dk = k1 - k0, kk = k0 + dk * s0;
                List<double> ts = new List<double>();

                // The end faces.
                if (s1 != 0.0)
                {
                    double[] ss = { 0.0, 1.0 };
                    foreach (double sc in ss)
                    {
                        double t = (sc - s0) / s1;
                        if (t > 0.0 && MathUtil.Sqr(u0 + t * u1) + MathUtil.Sqr(w0 + t * w1) <= MathUtil.Sqr(k0 + dk * sc))
                            ts.Add(t);
                    }
                }

                // The side: (u0+t*u1)^2 + (w0+t*w1)^2 = (kk + t*dk*s1)^2 between the end faces.
                double[] rt = MathUtil.Quadratic(u1 * u1 + w1 * w1 - MathUtil.Sqr(dk * s1),
                                                 2.0 * (u0 * u1 + w0 * w1 - kk * dk * s1),
                                                 u0 * u0 + w0 * w0 - kk * kk);
                foreach (double t in rt)
                {
                    double s = s0 + t * s1;
                    if (t > 0.0 && s >= 0.0 && s <= 1.0) ts.Add(t);
                }
                return ts;
            }
            catch
            {
                throw;
            }
        }
    }
}
