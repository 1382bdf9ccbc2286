/*
 * Builds an enlarged copy of a list of solid-geometry objects so that each shape grows outward by
 * a relative margin, iniCGView.RevRate, and an absolute margin, iniCGView.RevValue. The method
 * reads each input object's Name, Number and Data, computes new parameters in a local array, and
 * constructs a fresh object of the same type with the same Number, so the input list is not
 * modified. Shapes with a central axis are lengthened at both ends, radius-like values are scaled,
 * and some types are copied unchanged. Once every copy is added, each one has MakeSurface called
 * on it before the list is returned.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using telroVex.Utility;

namespace cgview
{
    public partial class CGVIEW_TOP : Form
    {
        #region "ジオメトリのオブジェクトを外側にずらす"

        /// <summary>
        /// Returns a new Geometrys in input order; a name that matches none of the branches adds no
        /// entry.
        /// </summary>
        public Geometrys VolumeUp(Geometrys gds1)
        {
            Geometrys gds = new Geometrys();

            for (int i = 0; i < gds1.Count(); i++)
            {
                if (gds1[i].Name() == "RPP")
                {
                    double[] ds = new double[6];

                    // Even entries are lower bounds and move down, odd entries are upper bounds
                    // and move up, each by |value|*RevRate+RevValue; with RevRate 0.01 and
                    // RevValue 0.5, Data[0]=-10 becomes -10.6 and Data[1]=20 becomes 20.7.
                    ds[0] = gds1[i].Data[0] - Math.Abs(gds1[i].Data[0]) * iniCGView.RevRate - iniCGView.RevValue;
                    ds[1] = gds1[i].Data[1] + Math.Abs(gds1[i].Data[1]) * iniCGView.RevRate + iniCGView.RevValue;
                    ds[2] = gds1[i].Data[2] - Math.Abs(gds1[i].Data[2]) * iniCGView.RevRate - iniCGView.RevValue;
                    ds[3] = gds1[i].Data[3] + Math.Abs(gds1[i].Data[3]) * iniCGView.RevRate + iniCGView.RevValue;
                    ds[4] = gds1[i].Data[4] - Math.Abs(gds1[i].Data[4]) * iniCGView.RevRate - iniCGView.RevValue;
                    ds[5] = gds1[i].Data[5] + Math.Abs(gds1[i].Data[5]) * iniCGView.RevRate + iniCGView.RevValue;

                    gds.Add(new RPP(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5]));
                }
                else if (gds1[i].Name() == "RCC")
                {
                    double[] ds = new double[7];

                    // l is the length of the axis vector Data[3..5], which the next line divides
                    // by, so the axis must be nonzero.
                    double l = Math.Sqrt(gds1[i].Data[3] * gds1[i].Data[3] + gds1[i].Data[4] * gds1[i].Data[4] + gds1[i].Data[5] * gds1[i].Data[5]);
                    // rr is the margin RevValue+RevRate*l expressed as a fraction of l; with l=10,
                    // RevRate 0.01 and RevValue 0.5, rr=0.06, a margin of 0.6.
                    double rr = (iniCGView.RevValue + iniCGView.RevRate * l) / l;

                    // Moves the base point backward along the axis by rr*l, here 0.6.
                    ds[0] = gds1[i].Data[0] - gds1[i].Data[3] * rr;
                    ds[1] = gds1[i].Data[1] - gds1[i].Data[4] * rr;
                    ds[2] = gds1[i].Data[2] - gds1[i].Data[5] * rr;
                    // Scales the axis by 1+2*rr so it extends by the margin at both ends: 10
                    // becomes 11.2, and with the shifted base the far end also moves out by 0.6.
                    ds[3] = gds1[i].Data[3] + gds1[i].Data[3] * rr * 2;
                    ds[4] = gds1[i].Data[4] + gds1[i].Data[4] * rr * 2;
                    ds[5] = gds1[i].Data[5] + gds1[i].Data[5] * rr * 2;
                    // The radius gets the same relative and absolute margin as the other sizes.
                    ds[6] = gds1[i].Data[6] * (1 + iniCGView.RevRate) + iniCGView.RevValue;

                    gds.Add(new RCC(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6]));
                }
                else if (gds1[i].Name() == "SPH")
                {
                    double[] ds = new double[4];

                    ds[0] = gds1[i].Data[0];
                    ds[1] = gds1[i].Data[1];
                    ds[2] = gds1[i].Data[2];
                    // The centre is kept and only the radius grows.
                    ds[3] = gds1[i].Data[3] * (1 + iniCGView.RevRate) + iniCGView.RevValue;

                    gds.Add(new SPH(gds1[i].Number, ds[0], ds[1], ds[2], ds[3]));
                }
                else if (gds1[i].Name() == "TRC")
                {
                    double[] ds = new double[8];

                    // Same axis extension as the cylinder branch, applied to both end radii below.
                    double l = Math.Sqrt(gds1[i].Data[3] * gds1[i].Data[3] + gds1[i].Data[4] * gds1[i].Data[4] + gds1[i].Data[5] * gds1[i].Data[5]);
                    double rr = (iniCGView.RevValue + iniCGView.RevRate * l) / l;

                    ds[0] = gds1[i].Data[0] - gds1[i].Data[3] * rr;
                    ds[1] = gds1[i].Data[1] - gds1[i].Data[4] * rr;
                    ds[2] = gds1[i].Data[2] - gds1[i].Data[5] * rr;
                    ds[3] = gds1[i].Data[3] + gds1[i].Data[3] * rr * 2;
                    ds[4] = gds1[i].Data[4] + gds1[i].Data[4] * rr * 2;
                    ds[5] = gds1[i].Data[5] + gds1[i].Data[5] * rr * 2;
                    ds[6] = gds1[i].Data[6] * (1 + iniCGView.RevRate) + iniCGView.RevValue;
                    ds[7] = gds1[i].Data[7] * (1 + iniCGView.RevRate) + iniCGView.RevValue;

                    gds.Add(new TRC(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7]));
                }
                else if (gds1[i].Name() == "TOR")
                {
                    double[] ds = new double[8];

                    for (int k = 0; k < 4; k++)
                        ds[k] = gds1[i].Data[k];

                    // Only Data[4] gets the margin; every other entry is copied as is.
                    ds[4] = gds1[i].Data[4] * (1 + iniCGView.RevRate) + iniCGView.RevValue;

                    for (int k = 5; k < 8; k++)
                        ds[k] = gds1[i].Data[k];

                    gds.Add(new TOR(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7]));
                }
                else if (gds1[i].Name() == "BOX")
                {
                    double[] ds = new double[12];

                    // Parameters are copied without any margin, so this shape keeps its size.
                    for (int k = 0; k < 12; k++)
                        ds[k] = gds1[i].Data[k];

                    gds.Add(new BOX(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7], ds[8], ds[9], ds[10], ds[11]));
                }
                else if (gds1[i].Name() == "REC")
                {
                    double[] ds = new double[12];

                    double l = Math.Sqrt(gds1[i].Data[3] * gds1[i].Data[3] + gds1[i].Data[4] * gds1[i].Data[4] + gds1[i].Data[5] * gds1[i].Data[5]);
                    double rr = (iniCGView.RevValue + iniCGView.RevRate * l) / l;

                    ds[0] = gds1[i].Data[0] - gds1[i].Data[3] * rr;
                    ds[1] = gds1[i].Data[1] - gds1[i].Data[4] * rr;
                    ds[2] = gds1[i].Data[2] - gds1[i].Data[5] * rr;
                    ds[3] = gds1[i].Data[3] + gds1[i].Data[3] * rr * 2;
                    ds[4] = gds1[i].Data[4] + gds1[i].Data[4] * rr * 2;
                    ds[5] = gds1[i].Data[5] + gds1[i].Data[5] * rr * 2;

                    // These six entries are only multiplied by 1+RevRate; unlike the radii
                    // elsewhere, RevValue is not added.
                    for (int k = 6; k < 12; k++)
                        ds[k] = gds1[i].Data[k] * (1 + iniCGView.RevRate);

                    gds.Add(new REC(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7], ds[8], ds[9], ds[10], ds[11]));
                }
                else if (gds1[i].Name() == "TEC")
                {
                    double[] ds = new double[13];

                    double l = Math.Sqrt(gds1[i].Data[3] * gds1[i].Data[3] + gds1[i].Data[4] * gds1[i].Data[4] + gds1[i].Data[5] * gds1[i].Data[5]);
                    double rr = (iniCGView.RevValue + iniCGView.RevRate * l) / l;

                    ds[0] = gds1[i].Data[0] - gds1[i].Data[3] * rr;
                    ds[1] = gds1[i].Data[1] - gds1[i].Data[4] * rr;
                    ds[2] = gds1[i].Data[2] - gds1[i].Data[5] * rr;
                    ds[3] = gds1[i].Data[3] + gds1[i].Data[3] * rr * 2;
                    ds[4] = gds1[i].Data[4] + gds1[i].Data[4] * rr * 2;
                    ds[5] = gds1[i].Data[5] + gds1[i].Data[5] * rr * 2;

                    for (int k = 6; k < 12; k++)
                        ds[k] = gds1[i].Data[k] * (1 + iniCGView.RevRate);

                    // Data[12] is copied unchanged after the same axis and scaling steps as the
                    // previous branch.
                    ds[12] = gds1[i].Data[12];

                    gds.Add(new TEC(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7], ds[8], ds[9], ds[10], ds[11], ds[12]));
                }
                else if (gds1[i].Name() == "ELL")
                {
                    double[] ds = new double[7];

                    for (int k = 0; k < 6; k++)
                        ds[k] = gds1[i].Data[k];

                    // The first six entries are copied and only Data[6] gets the margin.
                    ds[6] = gds1[i].Data[6] * (1 + iniCGView.RevRate) + iniCGView.RevValue;

                    gds.Add(new ELL(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6]));
                }
                else if (gds1[i].Name() == "WED")
                {
                    double[] ds = new double[12];

                    for (int k = 0; k < 12; k++)
                        ds[k] = gds1[i].Data[k];

                    gds.Add(new WED(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7], ds[8], ds[9], ds[10], ds[11]));
                }
                else if (gds1[i].Name() == "ARB")
                {
                    double[] ds = new double[30];

                    for (int k = 0; k < 30; k++)
                        ds[k] = gds1[i].Data[k];

                    // All 30 entries are copied unchanged; the last six are cast to int because
                    // the constructor takes them as integers, which truncates any fractional part.
                    gds.Add(new ARB(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7], ds[8], ds[9], ds[10], ds[11], ds[12], ds[13], ds[14], ds[15], ds[16], ds[17], ds[18], ds[19], ds[20], ds[21], ds[22], ds[23], (int)ds[24], (int)ds[25], (int)ds[26], (int)ds[27], (int)ds[28], (int)ds[29]));
                }
                else if (gds1[i].Name() == "HAF")
                {
                    double[] ds = new double[4];

                    // The four parameters are copied without a margin.
                    for (int k = 0; k < 4; k++)
                        ds[k] = gds1[i].Data[k];

                    gds.Add(new HAF(gds1[i].Number, ds[0], ds[1], ds[2], ds[3]));


                }
                else if (gds1[i].Name() == "HEX")
                {
                    double[] ds = new double[10];

                    // Axis extension as in the cylinder branch; then Data[6] gets the margin and
                    // Data[7..9] are copied.
                    double l = Math.Sqrt(gds1[i].Data[3] * gds1[i].Data[3] + gds1[i].Data[4] * gds1[i].Data[4] + gds1[i].Data[5] * gds1[i].Data[5]);
                    double rr = (iniCGView.RevValue + iniCGView.RevRate * l) / l;

                    ds[0] = gds1[i].Data[0] - gds1[i].Data[3] * rr;
                    ds[1] = gds1[i].Data[1] - gds1[i].Data[4] * rr;
                    ds[2] = gds1[i].Data[2] - gds1[i].Data[5] * rr;
                    ds[3] = gds1[i].Data[3] + gds1[i].Data[3] * rr * 2;
                    ds[4] = gds1[i].Data[4] + gds1[i].Data[4] * rr * 2;
                    ds[5] = gds1[i].Data[5] + gds1[i].Data[5] * rr * 2;

                    ds[6] = gds1[i].Data[6] * (1 + iniCGView.RevRate) + iniCGView.RevValue;

                    for (int k = 7; k < 10; k++)
                        ds[k] = gds1[i].Data[k];

                    gds.Add(new HEX(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7], ds[8], ds[9]));
                }
                else if (gds1[i].Name() == "GEL")
                {
                    double[] ds = new double[12];

                    // Parameters are copied without a margin.
                    for (int k = 0; k < 12; k++)
                        ds[k] = gds1[i].Data[k];

                    gds.Add(new GEL(gds1[i].Number, ds[0], ds[1], ds[2], ds[3], ds[4], ds[5], ds[6], ds[7], ds[8], ds[9], ds[10], ds[11]));
                }
            }

            // Surfaces are built only after every new object has been added, so each returned
            // object has had MakeSurface called once.
            for (int i = 0; i < gds.Count; i++)
            {
                // HAF objects get the MaxLength of the input entry at the same index; all other
                // objects use the parameterless overload.
                if (gds[i].Name() == "HAF")
                    gds[i].MakeSurface(gds1[i].MaxLength);
                else
                    gds[i].MakeSurface();
            }

            // The caller receives new objects; gds1 and its entries are left as they were.
            return gds;
        }
        #endregion
    }
}
