using System;
using System.Collections.Generic;
using OpenTK;
using telroVex.Core;

namespace telroVex.Utility
{
    /// <summary>
    /// Torus: centre V, ring radius R1 (centre to tube centre), tube radius R2, the sector from
    /// TH1 to TH2 degrees about the axis through V parallel to x, y or z for AX = 1, 2, 3. The
    /// angle runs from the next axis in x, y, z order towards the one after it (from x towards y
    /// about z). A partial sector is closed by flat round end faces.
    /// </summary>
    public class TOR : Geometry
    {
        public TOR(int number, double vx, double vy, double vz, double r1, double r2, double th1, double th2, double ax)
            : base(number, vx, vy, vz, r1, r2, th1, th2, ax)
        {
        }

        public override string Name()
        {
            return ("TOR");
        }

        /// <summary>The centre, the unit vectors ea, eb, ez (ez the axis, right-handed) and the sector's width in degrees.</summary>
        private Vector3d Frame(out Vector3d ea, out Vector3d eb, out Vector3d ez, out double span)
        {
            Vector3d[] e = { Vector3d.UnitX, Vector3d.UnitY, Vector3d.UnitZ };
            int k = (int)Data[7] - 1;
            ez = e[k];
            ea = e[(k + 1) % 3];
            eb = e[(k + 2) % 3];
            span = Data[6] - Data[5];
            if (span < 0.0) span += 360.0;
            return CurvedSurface.Vec(Data, 0);
        }

        /// <summary>Whether the direction a*ea + b*eb lies in the sector.</summary>
        private bool InSector(double a, double b, double span)
        {
            double ph = MathUtil.RadToDeg(Math.Atan2(b, a)) - Data[5];
            return (((ph % 360.0) + 360.0) % 360.0 <= span);
        }

        public override void MakeSurface()
        {
            try
            {
                Vector3d ea, eb, ez;
                double span;
                Vector3d v = Frame(out ea, out eb, out ez, out span);
                double r1 = Data[3], r2 = Data[4];
                int nt = (int)Math.Max(1.0, Math.Ceiling(CurvedSurface.Div * span / 360.0));
                int np = CurvedSurface.Div / 2;
                Vector3d[,] p = new Vector3d[nt + 1, np + 1];
                Vector3d[,] n = new Vector3d[nt + 1, np + 1];
                for (int i = 0; i <= nt; i++)
                {
                    double th = MathUtil.DegToRad(Data[5] + span * i / nt);
                    Vector3d u = Math.Cos(th) * ea + Math.Sin(th) * eb;
                    for (int j = 0; j <= np; j++)
                    {
                        double ps = 2.0 * Math.PI * (j % np) / np;
                        n[i, j] = Math.Cos(ps) * u + Math.Sin(ps) * ez;
                        p[i, j] = v + r1 * u + r2 * n[i, j];
                    }
                }
                Surf = new List<Surface>();
                CurvedSurface.AddGrid(Surf, p, n);
                if (span < 360.0)
                {
                    // The end faces: counter-clockwise from outside is along the tube angle at
                    // TH1 and against it at TH2.
                    Vector3d[] c1 = new Vector3d[np];
                    Vector3d[] c2 = new Vector3d[np];
                    for (int j = 0; j < np; j++)
                    {
                        c1[j] = p[0, j];
                        c2[np - 1 - j] = p[nt, j];
                    }
                    Surf.Add(new Surface(c1));
                    Surf.Add(new Surface(c2));
                }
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
                Vector3d ea, eb, ez;
                double span;
                Vector3d q = p - Frame(out ea, out eb, out ez, out span);
                double a = Vector3d.Dot(q, ea), b = Vector3d.Dot(q, eb), z = Vector3d.Dot(q, ez);
                return (MathUtil.Sqr(Math.Sqrt(a * a + b * b) - Data[3]) + z * z <= Data[4] * Data[4]
                        && InSector(a, b, span));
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
                Vector3d ea, eb, ez;
                double span;
                Vector3d o = start - Frame(out ea, out eb, out ez, out span);
                double r1 = Data[3], r2 = Data[4];
                double oa = Vector3d.Dot(o, ea), ob = Vector3d.Dot(o, eb);
                double da = Vector3d.Dot(dir, ea), db = Vector3d.Dot(dir, eb);
                List<double> ts = new List<double>();

                // The tube: (|q|^2 + R1^2 - R2^2)^2 = 4 R1^2 (a^2 + b^2) with |q|^2 = e t^2 + 2 f t + oo.
                double e = dir.LengthSquared, f = Vector3d.Dot(o, dir);
                double g = o.LengthSquared + r1 * r1 - r2 * r2, rr = 4.0 * r1 * r1;
                double[] rt = MathUtil.BiQuadratic(e * e, 4.0 * e * f,
                                                   4.0 * f * f + 2.0 * e * g - rr * (da * da + db * db),
                                                   4.0 * f * g - 2.0 * rr * (oa * da + ob * db),
                                                   g * g - rr * (oa * oa + ob * ob));
                foreach (double t in rt)
                    if (t > 0.0 && InSector(oa + t * da, ob + t * db, span)) ts.Add(t);

                // The end faces: the half-planes at TH1 and TH2 inside the tube's circle.
                if (span < 360.0)
                {
                    double[] ths = { Data[5], Data[5] + span };
                    foreach (double thd in ths)
                    {
                        double th = MathUtil.DegToRad(thd);
                        double c = Math.Cos(th), s = Math.Sin(th);
                        double t = (oa * s - ob * c) / (db * c - da * s);
                        Vector3d q = o + t * dir;
                        double rho = Vector3d.Dot(q, ea) * c + Vector3d.Dot(q, eb) * s;
                        if (t > 0.0 && rho > 0.0 && MathUtil.Sqr(rho - r1) + MathUtil.Sqr(Vector3d.Dot(q, ez)) <= r2 * r2)
                            ts.Add(t);
                    }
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
