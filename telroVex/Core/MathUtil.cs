/*
 * Static numeric helpers with no shared state: squaring, swapping, angle conversion, real
 * polynomial roots up to degree four, the gamma function with its logarithm and density, common
 * divisors and two-point interpolation. The root finders chain downward. BiQuadratic solves a
 * resolvent cubic with Cubic and then splits the quartic into two Quadratic calls. Each root
 * finder falls back to the next lower degree when its leading coefficient is exactly zero.
 */
using System;
using System.Collections.Generic;

namespace telroVex.Core
{
    public class MathUtil
    {
        /// <summary>
        /// Scale of one axis in Interpolation; Log interpolates the natural logarithm of the value
        /// instead of the raw value.
        /// </summary>
        public enum DuringType {
            Linear,
            Log
        }

        public static int Sqr(int d)
        {
            try
            {
                return (d * d);
            }
            catch
            {
                throw;
            }
        }

        public static double Sqr(double d)
        {
            try
            {
                return (d * d);
            }
            catch
            {
                throw;
            }
        }

        public static void Swap(ref int d1, ref int d2)
        {
            try
            {
                int BackUp;
                BackUp = d1;
                d1 = d2;
                d2 = BackUp;
            }
            catch
            {
                throw;
            }
        }

        public static void Swap(ref double d1, ref double d2)
        {
            try
            {
                double BackUp;
                BackUp = d1;
                d1 = d2;
                d2 = BackUp;
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Multiplies by π/180, so 90 becomes π/2; RadToDeg is the inverse.
        /// </summary>
        public static double DegToRad(double d)
        {
            try
            {
                return (d / 180.0 * Math.PI);
            }
            catch
            {
                throw;
            }
        }

        public static double RadToDeg(double d)
        {
            try
            {
                return (d / Math.PI * 180.0);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns 0, 1 or 2 real roots, not sorted; a complex pair gives an empty array and a
        /// double root appears twice. For x² − 3x + 2, bo2a = 1.5, the discriminant is 1 and x =
        /// 0.5, giving {2, 1}. With a zero a the equation is treated as linear, and with a and b
        /// both zero nothing is returned, even when c is zero.
        /// </summary>
        public static double[] Quadratic(double a, double b, double c)
        {
            try
            {
                double bo2a, bb4ac, x;
                if (a != 0.0)
                {
                    bo2a = -b / (2.0 * a); bb4ac = b * b - 4.0 * a * c;
                    if (bb4ac == 0.0)
                    {
                        return (new double[2] { bo2a, bo2a });
                    }
                    else if (bb4ac > 0.0)
                    {
                        x = Math.Sqrt(bb4ac) / (2.0 * a);
                        return (new double[2] { bo2a + x, bo2a - x });
                    }
                    else
                        return (new double[0]);
                }
                else
                {
                    if (b != 0.0)
                        return (new double[1] { -c / b });
                    else
                        return (new double[0]);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Dividing by a and shifting x = t − PAB/3 gives the depressed cubic t³ + Q23P·t + RR = 0.
        /// TH3 and K are its p/3 and q/2, and the sign of ARG = TH3³ + K² picks the branch. A zero
        /// a hands b, c, d to Quadratic.
        /// </summary>
        public static double[] Cubic(double a, double b, double c, double d)
        {
            try
            {
                double PAB, QAB, R13P, Q23P, RR, TH3;
                double A1, A2, A3, K, ARG, TH;

                if (a != 0.0)
                {
                    PAB = b / a; QAB = c / a; R13P = d / a;
                    Q23P = -PAB * PAB / 3.0 + QAB;
                    RR = 2.0 * PAB * PAB * PAB / 27.0 - PAB * QAB / 3.0 + R13P;
                    TH3 = Q23P / 3.0;
                    K = RR / 2.0;
                    ARG = TH3 * TH3 * TH3 + K * K;
                    // A repeated root, so A2 is returned twice: x³ − 3x + 2 gives TH = −1 and the
                    // result {−2, 1, 1}.
                    if (ARG == 0.0)
                    {
                        TH = Math.Sign(-K) * Math.Pow(Math.Abs(-K), 1.0 / 3.0);
                        A1 = 2.0 * TH - PAB / 3.0;
                        A2 = -TH - PAB / 3.0;
                        return (new double[3] { A1, A2, A2 });
                    }
                    if (ARG > 0.0)
                    {
                        A3 = Math.Sqrt(ARG);
                        // Math.Pow gives NaN for a negative base, so the cube roots keep the sign apart.
                        TH = Math.Sign(-K + A3) * Math.Pow(Math.Abs(-K + A3), 1.0 / 3.0);
                        A2 = Math.Sign(-K - A3) * Math.Pow(Math.Abs(-K - A3), 1.0 / 3.0);
                        A1 = TH + A2 - PAB / 3.0;
                        return (new double[1] { A1 });
                    }

                    // A negative ARG forces TH3 below zero, so these square roots are real and the
                    // trigonometric form yields three roots. For x³ − 6x² + 11x − 6: Q23P = −1 and
                    // K = 0, so TH = π/6, giving {3, 1, 2}.
                    ARG = -K / Math.Sqrt(-TH3 * TH3 * TH3);
                    TH = Math.Acos(ARG) / 3.0;
                    A1 = 2.0 * Math.Sqrt(-TH3) * Math.Cos(TH) - PAB / 3.0;
                    ARG = 2.0 * Math.PI / 3.0;
                    A2 = 2.0 * Math.Sqrt(-TH3) * Math.Cos(TH + ARG) - PAB / 3.0;
                    A3 = 2.0 * Math.Sqrt(-TH3) * Math.Cos(TH - ARG) - PAB / 3.0;
                    return (new double[3] { A1, A2, A3 });
                }
                else
                    return (Quadratic(b, c, d));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Substituting x = y − PAB/4 leaves y⁴ + PP·y² + QQ·y + RRR. That quartic is factored into
        /// two quadratics in y using only the first resolvent root rt[0]. The result holds y1's
        /// roots and then y2's, 0 to 4 in all, unsorted. A zero a hands the rest to Cubic.
        /// </summary>
        public static double[] BiQuadratic(double a, double b, double c, double d, double e)
        {
            try
            {
                double PAB, QAB, RAB, SAB, PP, QQ, RRR;
                double[] rt;
                double F1, F2;
                double[] y1, y2;
                double[] bf;

                if (a != 0.0)
                {
                    PAB = b / a; QAB = c / a; RAB = d / a; SAB = e / a;
                    PP = -0.375 * PAB * PAB + QAB;
                    QQ = PAB * PAB * PAB / 8.0 - PAB * QAB / 2.0 + RAB;
                    RRR = -(0.01171875) * PAB * PAB * PAB * PAB
                            + PAB * PAB * QAB / 16.0 - PAB * RAB / 4.0 + SAB;
                    rt = Cubic(1.0, -PP / 2.0, -RRR, (4.0 * RRR * PP - QQ * QQ) / 8.0);
                    if (rt.Length == 0)
                        return (new double[0]);

                    F1 = Math.Sqrt(2.0 * rt[0] - PP); F2 = Math.Sqrt(rt[0] * rt[0] - RRR);
                    y1 = null; y2 = null;
                    // The sign of QQ chooses which factor gets −F2, so the y coefficient of their
                    // product, ±2·F1·F2, has the sign of QQ. For x⁴ − 5x² + 4: rt[0] ≈ 2, F1 = 3
                    // and F2 ≈ 0, so the factors are y² + 3y + 2 and y² − 3y + 2, giving {−1, −2,
                    // 2, 1}.
                    if (QQ >= 0.0)
                    {
                        y1 = Quadratic(1.0, F1, rt[0] - F2);
                        y2 = Quadratic(1.0, -F1, rt[0] + F2);
                    }
                    else
                    {
                        y1 = Quadratic(1.0, F1, rt[0] + F2);
                        y2 = Quadratic(1.0, -F1, rt[0] - F2);
                    }

                    bf = new double[y1.Length + y2.Length];
                    int n = 0;
                    foreach (double d1 in y1)
                    {
                        bf[n] = d1 - PAB / 4.0; n++;
                    }
                    foreach (double d2 in y2)
                    {
                        bf[n] = d2 - PAB / 4.0; n++;
                    }

                    return (bf);
                }
                else
                {
                    return (Cubic(b, c, d, e));
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The loop raises p to at least 4 using Γ(p) = Γ(p + n) / (p·(p+1)·…), with the product
        /// kept in ikai. Stirling's formula with a continued-fraction correction then evaluates Γ
        /// at the shifted p. For p = 1.5: ikai = 13.125 and p = 4.5, so the result is ≈ 11.632 /
        /// 13.125 ≈ 0.886. A p of zero or a negative integer drives ikai to zero and gives an
        /// infinite result.
        /// </summary>
        public static double Gamma(double p)
        {
            try
            {
                double ikai = 1;
                while (p < 4)
                {
                    ikai *= p;
                    p++;
                }

                double v6_pn = 1.5174736491532874 / (p + 2.2694889742049598 / p);
                double v5_pn = 1.0115230681268417 / (p + v6_pn);
                double v4_pn = 195.0 / 371.0 / (p + v5_pn);
                double v3_pn = 53.0 / 210.0 / (p + v4_pn);
                double v2_pn = 1.0 / 30.0 / (p + v3_pn);
                double v1_pn = 1.0 / 12.0 / (p + v2_pn);

                return (Math.Sqrt(2.0 * Math.PI / p) * Math.Exp(p * (Math.Log(p) - 1) + v1_pn) / ikai);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same scheme in logs: each shift step subtracts ln p, and nothing is exponentiated, so a
        /// large p that would overflow Gamma stays finite here. p must be positive, since Math.Log
        /// gives NaN for a negative factor.
        /// </summary>
        public static double GammaLog(double p)
        {
            try
            {
                double ikai = 0;
                while (p < 4)
                {
                    ikai -= Math.Log(p);
                    p++;
                }

                double v6_pn = 1.5174736491532874 / (p + 2.2694889742049598 / p);
                double v5_pn = 1.0115230681268417 / (p + v6_pn);
                double v4_pn = 195.0 / 371.0 / (p + v5_pn);
                double v3_pn = 53.0 / 210.0 / (p + v4_pn);
                double v2_pn = 1.0 / 30.0 / (p + v3_pn);
                double v1_pn = 1.0 / 12.0 / (p + v2_pn);

                return ((p - 0.5) * Math.Log(p) + 0.5 * Math.Log(2.0 * Math.PI) - p + v1_pn + ikai);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Density λ(λt)^(p−1)e^(−λt)/Γ(p) with shape p and rate ramda; t = 1, p = 1, ramda = 2
        /// gives 2e^(−2) ≈ 0.271.
        /// </summary>
        public static double GammaDist(double t, double p, double ramda)
        {
            try
            {
                return (1 / Gamma(p) * ramda * Math.Pow(ramda * t, p - 1) * Math.Exp(-ramda * t));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Every common divisor of all values, counting up from 1. 1 is always included.
        /// </summary>
        public static List<int> CommonDivisor(params int[] ip) {
            try
            {
                List<int> RetVal = new List<int>();
                // The smallest value is the loop limit: no larger number divides it.
                int mi = ip[ArrayUtil.MinValueIndex(ip)];
                RetVal.Add(1);
                // For 12 and 18, mi = 12 and the loop keeps 2, 3 and 6, giving {1, 2, 3, 6}. When
                // the smallest value is 1 or less the loop never runs and only {1} is returned.
                for (int n = 2; n <= mi; n++)
                {
                    bool CanDivide = true;
                    foreach (int i in ip)
                    {
                        if ((i % n) != 0) { CanDivide = false; break;}
                    }
                    if (CanDivide == true) RetVal.Add(n);
                }
                return (RetVal);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Linear interpolation after taking natural logs of the axes marked Log; a Log y result is
        /// exponentiated back. Every ratio under a logarithm must be positive, otherwise Math.Log
        /// gives NaN. Linear y over log x with y1 = 0, y2 = 1, x1 = 1, x2 = 100 and x = 10 gives ln
        /// 10 / ln 100 = 0.5.
        /// </summary>
        public static double Interpolation(double x, double y1, double y2,
            double x1, double x2, DuringType durY, DuringType durX)
        {
            try
            {
                if (durY == DuringType.Linear && durX == DuringType.Log)
                {
                    return ((y2 - y1) / Math.Log(x2 / x1) * Math.Log(x / x1) + y1);
                }
                if (durY == DuringType.Log && durX == DuringType.Log)
                {
                    return (Math.Exp(Math.Log(y2 / y1) / Math.Log(x2 / x1) * Math.Log(x / x1) + Math.Log(y1)));
                }
                if (durY == DuringType.Log && durX == DuringType.Linear)
                {
                    return (Math.Exp(Math.Log(y2 / y1) / (x2 - x1) * (x - x1) + Math.Log(y1)));
                }
                return ((y2 - y1) / (x2 - x1) * (x - x1) + y1);
            }
            catch
            {
                throw;
            }
        }
    }
}
