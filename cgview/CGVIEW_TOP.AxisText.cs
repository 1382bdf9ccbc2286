/*
 * Draws coordinate axes in OpenGL with tick marks, numeric labels and arrowheads, places oriented
 * text labels, and paints a 2D legend of particle track styles. DrawAxis reads its sizes and unit
 * name from iniCGView and picks one of four layouts from whichever plane menu item is checked
 * first. For every label it calls PrintString. PrintString shifts the text by a typ code, picks a
 * rotation matrix and alignment from glc.Direction and the nonzero ax/ay/az arguments, and hands
 * the text to glc.glText inside a pushed matrix. ShowBox works apart from the GL path: it paints
 * the legend into a new Bitmap and swaps it into pictBox, or hides pictBox when the legend is off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using OpenTK.Graphics.OpenGL;
using OpenTK.Input;
using OpenTK;
using telroVex.Utility;
using UserClasses;

namespace cgview
{
    public partial class CGVIEW_TOP : System.Windows.Forms.Form
    {
        //---------------------------------------------------------------------------
        //  捕捉用軸描写プロシジャ
        //---------------------------------------------------------------------------
        public void DrawAxis(double maxRange)
        {
            double x_pos, x_neg, s;
            int i;
            string cstr, cstr2;
            double lspace, rspace;
            double divsize;//スケール大きさ
            double divspace;//スケール間隔
            int strspace;//数倍ごとに描く
            double aLength;//矢印の全長
            double strsize;//
            string units;
            float ffactor;

            // All sizes are read in the same drawing units as maxRange. Only the label text is
            // scaled by ffactor; tick positions and line geometry are never scaled.
            divsize = iniCGView.AxDivSize;//スケール大きさ
            divspace = iniCGView.AxDivSpace;//スケール間隔
            strspace = iniCGView.AxStrSpace;//数倍ごとに書く
            aLength = iniCGView.AxArrowSize;//矢印の全長
            strsize = iniCGView.AxStrSize;
            units = iniCGView.AxUnits;
	
            // Any unit name other than "mm", "m" or "km" keeps a factor of 1. For example, a tick
            // at s = 50 is labelled "500" for "mm", "0.5" for "m" and "0.0005" for "km".
            ffactor = 1.0f;
            if(units == "mm"){ffactor = 10.0f;}
            if(units == "m"){ffactor = 0.01f;}
            if(units == "km"){ffactor = 0.00001f;}            
            
            // Lighting is switched off so lines and text take the flat foreground colour. It is
            // switched back on at the end whatever its earlier state was.
            GL.Color4(iniCGView.ForeColor);
            GL.Disable(EnableCap.Lighting);

	        // The three full axis lines from -maxRange to +maxRange are drawn in every case. If
	        // none of the four plane menu items is checked, these lines are all that gets drawn.
	        x_pos = maxRange;
	        x_neg = -maxRange;
            glc.glLine(new Vector3d(x_neg, 0, 0), new Vector3d(x_pos, 0, 0));
            glc.glLine(new Vector3d(0, x_neg, 0), new Vector3d(0, x_pos, 0));
	        glc.glLine(new Vector3d(0, 0, x_neg), new Vector3d(0, 0, x_pos));

            // The plane items are tested in the order XZ, XY, YZ, ZY, and the first checked one
            // decides the layout. Each branch draws the same ticks and arrows but orients the tick
            // marks and labels for its own view plane.
            if (xZToolStripMenuItem.Checked)
            {//XZ平面表示がチェックされている場合
                // The loop ends only when s passes maxRange, so divspace must be positive. With
                // maxRange = 100 and divspace = 10, ticks fall at 10, 20, ... 100. The tick at 100
                // is still drawn because the test is strictly greater than.
                for (i = 1;; i++)
                {//スケール間隔(divspace)ごとにスケールを表示
                    s = i * divspace;
                    if (s > maxRange){break;}

                    // Every strspace-th tick gets a full-length mark and a label; the rest get
                    // half-length marks. A strspace of 0 would throw on the modulo. With strspace
                    // = 5, ticks 5 and 10 (s = 50 and 100) are labelled.
                    if ((i % strspace) == 0)
                    {
                        // The positive and negative labels use default double formatting of the
                        // scaled value, so the same pair of strings serves all three axes at this
                        // step.
                        cstr = string.Format("{0}", s * ffactor);
                        cstr2 = string.Format("{0}", -s * ffactor);

                        // In this layout, X and Y ticks extend along Z by ±divsize. Each label is
                        // placed at the tick position, and its typ code sets the shift away from
                        // the axis.
                        glc.glLine(new Vector3d(s, 0, divsize), new Vector3d(s, 0, -divsize));     
                        glc.glLine(new Vector3d(-s, 0, divsize), new Vector3d(-s, 0, -divsize));
                        PrintString(cstr, strsize, s, 0, 0, 90.0, 0.0, 0.0,22);
                        PrintString(cstr2, strsize, -s, 0, 0, 90.0, 0.0, 0.0, 22);

                        glc.glLine(new Vector3d(0, s, divsize), new Vector3d(0, s, -divsize));
                        glc.glLine(new Vector3d(0, -s, divsize), new Vector3d(0, -s, -divsize));
                        PrintString(cstr, strsize, 0, s, -divsize, 90.0, 0.0, 90.0,17);
                        PrintString(cstr2, strsize, 0, -s, -divsize, 90.0, 0.0, 90.0,17);

                        // Z ticks extend along X instead, since a mark along Z would lie on the Z
                        // axis itself.
                        glc.glLine(new Vector3d(divsize, 0, s), new Vector3d(-divsize, 0, s));
                        glc.glLine(new Vector3d(divsize, 0, -s), new Vector3d(-divsize, 0, -s));
                        PrintString(cstr, strsize, 0, 0, s, 90.0, 0.0, 0.0,21);
                        PrintString(cstr2, strsize, 0, 0, -s, 90.0, 0.0, 0.0,25);
                    }
                    else
                    {
                        // Unlabelled ticks use half the size, ±divsize/2, in the same directions
                        // as the labelled ones.
                        glc.glLine(new Vector3d(s, 0, divsize / 2), new Vector3d(s, 0, -divsize / 2));
                        glc.glLine(new Vector3d(-s, 0, divsize / 2), new Vector3d(-s, 0, -divsize / 2));
                        glc.glLine(new Vector3d(0, s, divsize / 2), new Vector3d(0, s, -divsize / 2));
                        glc.glLine(new Vector3d(0, -s, divsize / 2), new Vector3d(0, -s, -divsize / 2));
                        glc.glLine(new Vector3d(divsize / 2, 0, s), new Vector3d(-divsize / 2, 0, s));
                        glc.glLine(new Vector3d(divsize / 2, 0, -s), new Vector3d(-divsize / 2, 0, -s));
                    }
                }

                //座標軸
                lspace = maxRange - (aLength * 0.2);
                // Arrowhead geometry: with maxRange = 100 and aLength = 10, the tip sits at 110.
                // The two barbs run back to 98 (lspace), offset by ±5 sideways. The shaft runs
                // from 110 back to 100, where the axis line already ends.
                rspace = maxRange + aLength;
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, 0, aLength / 2));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, 0, -aLength / 2));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(maxRange, 0, 0));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, lspace, aLength / 2));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, lspace, -aLength / 2));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, maxRange, 0));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(aLength / 2, 0, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(-aLength / 2, 0, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, 0, maxRange));

                // Axis names such as "X[mm]" are placed at the arrow tips. The unit string is
                // inserted as is, so an unknown unit still appears in the brackets.
                PrintString("X[" + units + "]", strsize, rspace, 0, 0, 90.0, 0, 0, 18);
                PrintString("Y[" + units + "]", strsize, 0, rspace, 0, 90.0, 0, 90.0, 14);
                PrintString("Z[" + units + "]", strsize, 0, 0, rspace, 90.0, 0.0, 0.0, 3);

            }
            else if (xYToolStripMenuItem.Checked)
            {
                // The XY layout uses the same tick loop and bounds as above.
                for (i = 1;; i++)
                {
                    s = i * divspace;
                    if (s > maxRange){ break; }

                    if ((i % strspace) == 0)
                    {
                        cstr = string.Format("{0}", s*ffactor);
                        cstr2 = string.Format("{0}", -s*ffactor);

                        // X ticks extend along Y, and their labels sit divsize below the axis.
                        glc.glLine(new Vector3d(s, divsize, 0), new Vector3d(s, -divsize, 0));
                        glc.glLine(new Vector3d(-s, divsize, 0), new Vector3d(-s, -divsize, 0));
                        PrintString(cstr, strsize, s, -divsize, 0, 0.0, 0.0, 0.0,4);
                        PrintString(cstr2, strsize, -s, -divsize, 0, 0.0, 0.0, 0.0,4);

                        // Y ticks extend along X, and their labels sit divsize to the negative X
                        // side.
                        glc.glLine(new Vector3d(divsize, s, 0), new Vector3d(-divsize, s, 0));
                        glc.glLine(new Vector3d(divsize, -s, 0), new Vector3d(-divsize, -s, 0));
                        PrintString(cstr, strsize, -divsize, s, 0, 0.0, 0.0, 0.0,9);
                        PrintString(cstr2, strsize, -divsize, -s, 0, 0.0, 0.0, 0.0,9);

                        // Z ticks still extend along X. Their labels pass ax = 90 so PrintString
                        // orients them differently from the X and Y labels.
                        glc.glLine(new Vector3d(divsize, 0, s), new Vector3d(-divsize, 0, s));
                        glc.glLine(new Vector3d(divsize, 0, -s), new Vector3d(-divsize, 0, -s));
                        PrintString(cstr, strsize, -divsize, 0, s, 90.0, 0.0, 0.0,20);
                        PrintString(cstr2, strsize, -divsize, 0, -s, 90.0, 0.0, 0.0,20);
                    }
                    else
                    {
                        glc.glLine(new Vector3d(s, divsize / 2, 0), new Vector3d(s, -divsize / 2, 0));
                        glc.glLine(new Vector3d(-s, divsize / 2, 0), new Vector3d(-s, -divsize / 2, 0));
                        glc.glLine(new Vector3d(divsize / 2, s, 0), new Vector3d(-divsize / 2, s, 0));
                        glc.glLine(new Vector3d(divsize / 2, -s, 0), new Vector3d(-divsize / 2, -s, 0));
                        glc.glLine(new Vector3d(divsize / 2, 0, s), new Vector3d(-divsize / 2, 0, s));
                        glc.glLine(new Vector3d(divsize / 2, 0, -s), new Vector3d(-divsize / 2, 0, -s));
                    }
                }

                //座標軸
                lspace = maxRange - (aLength * 0.2);
                // Arrow barbs for X and Y open within the XY plane, while the Z barbs open along
                // X.
                rspace = maxRange + aLength;
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, aLength / 2, 0));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, -aLength / 2, 0));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(maxRange, 0, 0));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(aLength / 2, lspace, 0));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(-aLength / 2, lspace, 0));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, maxRange, 0));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(aLength / 2, 0, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(-aLength / 2, 0, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, 0, maxRange));

                // X and Y names pass all-zero angles, so PrintString keeps its default identity
                // matrix and bottom-centre alignment for them.
                PrintString("X[" + units + "]", strsize, rspace, 0, 0, 0, 0.0, 0.0, 23);
                PrintString("Y[" + units + "]", strsize, 0, rspace, 0, 0, 0.0, 0.0, 19);
                PrintString("Z[" + units + "]", strsize, 0, 0, rspace, 90.0, 0.0, 0.0, 3);
            }
            else if (yZToolStripMenuItem.Checked)
            {
                // The YZ layout uses the same tick loop; only marks, label offsets and
                // orientations differ.
                for (i = 1;; i++)
                {
                    s = i * divspace;
                    if (s > maxRange){ break; }

                    if ((i % strspace) == 0)
                    {
                        cstr = string.Format("{0}", s*ffactor);
                        cstr2 = string.Format("{0}", -s * ffactor);

                        glc.glLine(new Vector3d(s, 0, divsize), new Vector3d(s, 0, -divsize));
                        glc.glLine(new Vector3d(-s, 0, divsize), new Vector3d(-s, 0, -divsize));
                        // These labels sit at z = -divspace, the tick spacing, rather than at a
                        // multiple of divsize. Because az = 180, the RightBottom direction in
                        // PrintString picks its half-turn variant for them.
                        PrintString(cstr, strsize, s, 0, -divspace, 90.0, 0.0, 180.0,13);
                        PrintString(cstr2, strsize, -s, 0, -divspace, 90.0, 0.0, 180.0,13);

                        glc.glLine(new Vector3d(0, s, divsize), new Vector3d(0, s, -divsize));
                        glc.glLine(new Vector3d(0, -s, divsize), new Vector3d(0, -s, -divsize));
                        PrintString(cstr, strsize, 0, s, -divspace, 90.0, 0.0, 90.0,13);
                        PrintString(cstr2, strsize, 0, -s, -divspace, 90.0, 0.0, 90.0,13);

                        //Z
                        glc.glLine(new Vector3d(0, divsize, s), new Vector3d(0, -divsize, s));
                        glc.glLine(new Vector3d(0, divsize, -s), new Vector3d(0, -divsize, -s));
                        // Z labels are offset by half the tick spacing toward negative Y, and typ
                        // 15 shifts them further along Y by half their length.
                        PrintString(cstr, strsize, 0, -divspace / 2, s, 90.0, 0.0, 90.0,15);
                        PrintString(cstr2, strsize, 0, -divspace / 2, -s, 90.0, 0.0, 90.0,15);
                    }
                    else
                    {
                        // Half-length marks follow the same directions as the labelled ticks in
                        // this layout.
                        glc.glLine(new Vector3d(s, 0, divsize / 2), new Vector3d(s, 0, -divsize / 2));
                        glc.glLine(new Vector3d(-s, 0, divsize / 2), new Vector3d(-s, 0, -divsize / 2));
                        glc.glLine(new Vector3d(0, s, divsize / 2), new Vector3d(0, s, -divsize / 2));
                        glc.glLine(new Vector3d(0, -s, divsize / 2), new Vector3d(0, -s, -divsize / 2));
                        glc.glLine(new Vector3d(0, divsize / 2, s), new Vector3d(0, -divsize / 2, s));
                        glc.glLine(new Vector3d(0, divsize / 2, -s), new Vector3d(0, -divsize / 2, -s));
                    }
                }

                //座標軸
                lspace = maxRange - (aLength * 0.2);
                // Here the Z barbs open along Y, matching the plane this layout shows.
                rspace = maxRange + aLength;
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, 0, aLength / 2));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, 0, -aLength / 2));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(maxRange, 0, 0));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, lspace, aLength / 2));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, lspace, -aLength / 2));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, maxRange, 0));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, aLength / 2, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, -aLength / 2, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, 0, maxRange));

                PrintString("X[" + units + "]", strsize, rspace, 0, 0, 90.0, 0.0, 180.0, 18);
                PrintString("Y[" + units + "]", strsize, 0, rspace, 0, 90.0, 0.0, 90.0, 14);
                // The Z name is raised by half the text size in Y as well as being shifted by typ
                // 2.
                PrintString("Z[" + units + "]", strsize, 0, strsize / 2, rspace, 90.0, 0.0, 90.0, 2);
            }
            else if (zYToolStripMenuItem.Checked)
            {
                // The ZY layout shares the XY layout's X ticks, but Y and Z ticks extend along Z
                // and Y.
                for (i = 1;; i++)
                {
                    s = i * divspace;
                    if (s > maxRange){break;}

                    if ((i % strspace) == 0)
                    {
                        cstr = string.Format("{0}", s*ffactor);
                        cstr2 = string.Format("{0}", -s * ffactor);

                        //X
                        glc.glLine(new Vector3d(s, divsize, 0), new Vector3d(s, -divsize, 0));
                        glc.glLine(new Vector3d(-s, divsize, 0), new Vector3d(-s, -divsize, 0));
                        PrintString(cstr, strsize, s, -divsize, 0, 0.0, 0.0, 0.0,4);
                        PrintString(cstr2, strsize, -s, -divsize, 0, 0.0, 0.0, 0.0,4);

                        glc.glLine(new Vector3d(0, s, divsize), new Vector3d(0, s, -divsize));
                        glc.glLine(new Vector3d(0, -s, divsize), new Vector3d(0, -s, -divsize));
                        // ay = -90 is only tested as nonzero in PrintString, so its sign does not
                        // change the chosen rotation.
                        PrintString(cstr, strsize, 0, s, -divsize, 0.0, -90.0, 0.0,10);
                        PrintString(cstr2, strsize, 0, -s, -divsize, 0.0, -90.0, 0.0,10);
                        //Z
                        glc.glLine(new Vector3d(0, divsize, s), new Vector3d(0, -divsize, s));
                        glc.glLine(new Vector3d(0, divsize, -s), new Vector3d(0, -divsize, -s));
                        PrintString(cstr, strsize, 0, -divsize, s, 0.0, -90.0, 0.0, 24);
                        PrintString(cstr2, strsize, 0, -divsize, -s, 0.0, -90.0, 0.0,24);
                    }
                    else
                    {
                        glc.glLine(new Vector3d(s, divsize / 2, 0), new Vector3d(s, -divsize / 2, 0));
                        glc.glLine(new Vector3d(-s, divsize / 2, 0), new Vector3d(-s, -divsize / 2, 0));
                        glc.glLine(new Vector3d(0, s, divsize / 2), new Vector3d(0, s, -divsize / 2));
                        glc.glLine(new Vector3d(0, -s, divsize / 2), new Vector3d(0, -s, -divsize / 2));
                        glc.glLine(new Vector3d(0, divsize / 2, s), new Vector3d(0, -divsize / 2, s));
                        glc.glLine(new Vector3d(0, divsize / 2, -s), new Vector3d(0, -divsize / 2, -s));
                    }
                }
                //座標軸
                lspace = maxRange - (aLength * 0.2);
                // The Y and Z barbs open along Z and Y, and the X barbs open along Y.
                rspace = maxRange + aLength;
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, aLength / 2, 0));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(lspace, -aLength / 2, 0));
                glc.glLine(new Vector3d(rspace, 0, 0), new Vector3d(maxRange, 0, 0));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, lspace, aLength / 2));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, lspace, -aLength / 2));
                glc.glLine(new Vector3d(0, rspace, 0), new Vector3d(0, maxRange, 0));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, aLength / 2, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, -aLength / 2, lspace));
                glc.glLine(new Vector3d(0, 0, rspace), new Vector3d(0, 0, maxRange));

                // typ 3 matches no shift branch in PrintString, so this label is placed without
                // any translation.
                PrintString("X[" + units + "]", strsize, rspace, 0, 0, 0.0, 0.0, 0.0, 3);
                PrintString("Y[" + units + "]", strsize, 0, rspace, 0, 0.0,-90.0, 0.0, 23);
                PrintString("Z[" + units + "]", strsize, 0, 0, rspace, 0.0, -90.0, 0.0, 11);
            }
            // This restores lighting for the scene geometry drawn after the axes.
            GL.Enable(EnableCap.Lighting);
        }

        //---------------------------------------------------------------------------
        //  文字列描写プロシジャ
        //---------------------------------------------------------------------------
        public void PrintString(string s, double size, double x, double y, double z, double ax, double ay, double az, int typ)
        {
            // The push and the pop at the end keep the typ translation from affecting later
            // drawing, so every call starts from the same matrix.
            GL.PushMatrix();
            Matrix4d buf = Matrix4d.Identity;
            // Directions not handled below keep the identity matrix and bottom-centre alignment.
            UGLControl.TextAlign txtalg = UGLControl.TextAlign.center_bottom;
            // The anchor point is passed to glText unchanged. Offsets are applied through the GL
            // matrix, not by changing pos2.
            Vector3d pos2 = new Vector3d(x, y, z);


            // Each typ is a fixed translation built from the text size and the label length
            // (s.Length * size). For "50" with size 2, typ 4 translates by (-2, -2, 0). Codes with
            // no branch, such as 3, and code 23 leave the text where it is.
            if (typ == 1) { GL.Translate(0, -1 * size, 0); }//文字の下中央になるようにシフト(18)
            if (typ == 2) { GL.Translate(0, -0.5 * size, 0); }//文字の中心下中央になるようにシフト(23)下描写のx方向用
            if (typ == 4) { GL.Translate(-0.5 * s.Length * size, -1 * size, 0); }//下∓d
            if (typ == 5) { GL.Translate(-0.5 * s.Length * size, -0.5 * size, 0); }//横中心描写
            if (typ == 6) { GL.Translate(-0.5 * s.Length * size, 0, 0); }//横中心描写
            if (typ == 7) { GL.Translate(-1 * s.Length * size, -1 * size, 0); }//shift用
            if (typ == 8) { GL.Translate(-1 * s.Length * size, -0.5 * size, 0); }//shift用
            if (typ == 9) { GL.Translate(-1 * s.Length * size, 0, 0); }//shift用
            // Types 10 and 11 shift along Z by half the label length, toward negative and positive
            // Z in that order, for labels that run along Z.
            if (typ == 10) { GL.Translate(0, -0.5 * size, -0.5 * s.Length * size); }//文字の中心下中央Z平面用になるようにシフト
            if (typ == 11) { GL.Translate(0, -0.5 * size, 0.5 * s.Length * size); }//文字の中心下中央Z平面用になるようにシフト
            if (typ == 12) { GL.Translate(0, 0.5 * size, 0); }//Y平面描写の時、少し下 18.1.13
            if (typ == 13) { GL.Translate(0, 0, -0.5 * size); }
            if (typ == 14) { GL.Translate(0.0, 0.5 * s.Length * size, -0.5 * size); }//Y平面描写の時、少し右
            if (typ == 15) { GL.Translate(0.0, -0.5 * s.Length * size, -0.5 * size); }//Y平面描写の時、少し下 18.1.13
            if (typ == 16) { GL.Translate(1 * s.Length * size, 0, -0.5 * size); }
            // Types 17 and 22 shift only along Z, by 1.5 and 2.5 text sizes, independent of label
            // length.
            if (typ == 17) { GL.Translate(0.0, 0.0, -1.5*size); }//ZY平面座標軸描写の時、少し左
            if (typ == 18) { GL.Translate(0.5 * s.Length * size, 0, -0.5 * size); }
            if (typ == 19) { GL.Translate(-0.5 * s.Length * size, 0.5 * size, 0.0); }//描写位置ずれ修正
            if (typ == 20) { GL.Translate(-0.5 * s.Length * size, 0, -0.5 * size); }
            if (typ == 21) { GL.Translate(-1 * s.Length * size, 0, -0.5 * size); }//shift用
            if (typ == 22) { GL.Translate(0.0, 0.0, -2.5*size); }//ZX平面
            if (typ == 23) { GL.Translate(0.0, 0.0, 0.0); }//XY平面　XYの高さ0.の時
            if (typ == 24) { GL.Translate(0, -1.5 * size, 0); }//上どうし描写あたり判定で↓えにシフト
            // Type 25 shifts by the full label length less half a character. For "-50" at size 2,
            // that is -6 + 1 = -5 along X, with -1 along Z.
            if (typ == 25) {GL.Translate(-1*(s.Length*size)+ 0.5*size, 0.0, -0.5 * size); }
            
            // ax, ay and az act as flags, not angles: only zero or nonzero matters, apart from two
            // sign or size tests below. They are tested in the order az, ay, ax, so a later match
            // overwrites an earlier one. With ax = 90 and az = 90 under Top, the ax case wins and
            // yields RotateX(π/2) with centre alignment.
            switch (glc.Direction)
            {
                case UGLControl.DirectionType.Top:
                    if (az != 0)
                    {
                        buf = Matrix4d.Identity;
                        txtalg = UGLControl.TextAlign.center_bottom;
                        
                    }
                    if (ay != 0) {
                        buf = Matrix4d.Identity;
                        txtalg =  UGLControl.TextAlign.center_center;
                    }
                    if (ax != 0) {
                        buf = Matrix4d.RotateX(Math.PI / 2);
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    break;
                case UGLControl.DirectionType.TopRight:
                    if (az != 0)
                    {
                        buf = Matrix4d.RotateX(Math.PI / 2);
                        txtalg = UGLControl.TextAlign.center_bottom;
                    }
                    if (ay != 0)
                    {
                        buf = Matrix4d.Identity;
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    if (ax != 0)
                    {
                        // Here the sign of az decides: positive az adds a quarter turn about Z,
                        // while zero or negative az uses RotateX alone.
                        if (az > 0)
                        {
                            buf = Matrix4d.Mult(Matrix4d.RotateX(Math.PI / 2), Matrix4d.RotateZ(Math.PI / 2));
                        }
                        else
                        {
                            buf = Matrix4d.RotateX(Math.PI / 2);
                        }
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    break;
                case UGLControl.DirectionType.Right:
                    if (az != 0)
                    {
                        buf = Matrix4d.RotateZ(-Math.PI / 2);
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    if (ay != 0)
                    {
                        buf = Matrix4d.Mult(Matrix4d.RotateZ(-Math.PI / 2), Matrix4d.RotateX(Math.PI));
                        txtalg = UGLControl.TextAlign.center_bottom;
                    }
                    if (ax != 0)
                    {
                        buf = Matrix4d.Mult(Matrix4d.RotateX(Math.PI/2),Matrix4d.RotateZ(Math.PI/2));
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    break;
                case UGLControl.DirectionType.RightBottom:
                    if (az != 0)
                    {
                        buf = Matrix4d.RotateZ(-Math.PI / 2);
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    if (ay != 0)
                    {
                        buf = Matrix4d.Mult(Matrix4d.RotateY(Math.PI/2),Matrix4d.RotateX(Math.PI/2));
                        txtalg = UGLControl.TextAlign.center_bottom;
                    }
                    if (ax != 0)
                    {
                        // Only az above 100 chooses the half turn about Z. DrawAxis passes 180 for
                        // the YZ X labels and 90 elsewhere, so only those labels get RotateZ(π) in
                        // this direction.
                        if (az > 100)
                        {
                            buf = Matrix4d.Mult(Matrix4d.RotateX(Math.PI / 2), Matrix4d.RotateZ(Math.PI));
                        }
                        else
                        {
                            buf = Matrix4d.Mult(Matrix4d.RotateX(Math.PI / 2), Matrix4d.RotateZ(Math.PI / 2));
                        }
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    break;
                case UGLControl.DirectionType.Bottom:
                    if (az != 0)
                    {
                        // The Bottom and Left cases give the same results for az and ay; they
                        // differ only for ax.
                        buf = Matrix4d.Mult(Matrix4d.RotateZ(-Math.PI / 2), Matrix4d.RotateX(-Math.PI / 2));
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    if (ay != 0)
                    {
                        buf = Matrix4d.RotateY(-Math.PI / 2);
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    if (ax != 0)
                    {
                        buf = Matrix4d.Mult(Matrix4d.RotateY(-Math.PI / 2), Matrix4d.RotateZ(-Math.PI / 2));
                        txtalg = UGLControl.TextAlign.center_bottom;
                    }
                    break;
                case UGLControl.DirectionType.Left:
                    if (az != 0)
                    {
                        buf = Matrix4d.Mult(Matrix4d.RotateZ(-Math.PI/2), Matrix4d.RotateX(-Math.PI/ 2));
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    if (ay != 0)
                    {
                        buf = Matrix4d.RotateY(-Math.PI / 2);
                        txtalg = UGLControl.TextAlign.center_center;
                    }
                    if (ax != 0)
                    {
                        buf = Matrix4d.RotateY(-Math.PI/2);
                        txtalg = UGLControl.TextAlign.center_bottom;
                    }
                    break;
            }
            
            // glText gets the untranslated anchor, the chosen orientation matrix and the
            // alignment. The typ shift comes through the current GL matrix set above.
            glc.glText(s, size, pos2, buf, txtalg);

            GL.PopMatrix();
        }

        //---------------------------------------------------------------------------
        //  ウィンドウ表示プロシジャ
        //---------------------------------------------------------------------------
        public void ShowBox()
        {
            // The catch rethrows the same exception, so any failure here reaches the caller.
            try
            {
                // When the legend is turned off, only the box is hidden, and its last image stays
                // attached.
                if (vs.VisibleLegend == true)
                {
                    // The bitmap matches the current box size. A zero width or height makes the
                    // Bitmap constructor throw an ArgumentException.
                    Bitmap bmp = new Bitmap(pictBox.Width, pictBox.Height);

                    Graphics g = Graphics.FromImage(bmp);

                    // Index 0, 1 and 2 mean photon, electron and positron in the name, colour and
                    // dash arrays alike, so the row loop can use one index for all three.
                    string[] str = new string[3];
                    if (Language_Japanese)
                    {
                        str[0] = "光子";
                        str[1] = "電子";
                        str[2] = "陽電子";
                    }
                    else
                    {
                        str[0] = "Photon";
                        str[1] = "Electron";
                        str[2] = "Positron";
                    }

                    Color[] color = new Color[3];
                    color[0] = vs.Photon.Color;
                    color[1] = vs.Electron.Color;
                    color[2] = vs.Positron.Color;


                    // LineType values 0 to 3 map to Solid, Dash, DashDot and DashDotDot. Any other
                    // value leaves that entry at the enum's zero value, Solid.
                    System.Drawing.Drawing2D.DashStyle[] dash = new System.Drawing.Drawing2D.DashStyle[3];
                    if (vs.Photon.LineType == 0)
                    {
                        dash[0] = System.Drawing.Drawing2D.DashStyle.Solid;
                    }
                    else if (vs.Photon.LineType == 1)
                    {
                        dash[0] = System.Drawing.Drawing2D.DashStyle.Dash;
                    }
                    else if (vs.Photon.LineType == 2)
                    {
                        dash[0] = System.Drawing.Drawing2D.DashStyle.DashDot;
                    }
                    else if (vs.Photon.LineType == 3)
                    {
                        dash[0] = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    }

                    if (vs.Electron.LineType == 0)
                    {
                        dash[1] = System.Drawing.Drawing2D.DashStyle.Solid;
                    }
                    else if (vs.Electron.LineType == 1)
                    {
                        dash[1] = System.Drawing.Drawing2D.DashStyle.Dash;
                    }
                    else if (vs.Electron.LineType == 2)
                    {
                        dash[1] = System.Drawing.Drawing2D.DashStyle.DashDot;
                    }
                    else if (vs.Electron.LineType == 3)
                    {
                        dash[1] = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    }

                    if (vs.Positron.LineType == 0)
                    {
                        dash[2] = System.Drawing.Drawing2D.DashStyle.Solid;
                    }
                    else if (vs.Positron.LineType == 1)
                    {
                        dash[2] = System.Drawing.Drawing2D.DashStyle.Dash;
                    }
                    else if (vs.Positron.LineType == 2)
                    {
                        dash[2] = System.Drawing.Drawing2D.DashStyle.DashDot;
                    }
                    else if (vs.Positron.LineType == 3)
                    {
                        dash[2] = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    }

                    Font font = new Font("MS UI Gothic", 10);
                    // The text brush is black only when the background is exactly white; every
                    // other background gets white text.
                    Brush b = Brushes.White;
                    if (iniCGView.BackColor == Color.White)
                    {
                        b = Brushes.Black;
                    }


                    // The layout is proportional to the box. For a 200 × 100 box, lines span x =
                    // 80 to 180 and dy starts at 10, so the history text is drawn at y = 4.
                    int dx1 = (int)(pictBox.Width * 0.4);
                    int dx2 = (int)(pictBox.Width * 0.9);
                    int dy = (int)(pictBox.Height * 0.1);
                    int dy1 = dy;
                    // HistoryViewType 0, 1 and 2 choose the range text, and any other value draws
                    // no history line. The English text replaces the Japanese one when
                    // Language_Japanese is false.
                    if (vs.HistoryViewType == 0)
                    {
                        string hisstr = "ヒストリ範囲: All";
                        if (!Language_Japanese) {hisstr = "History Range: All";}
                        g.DrawString(hisstr, font, b, 0, dy-6);
                    }
                    else if (vs.HistoryViewType == 1)
                    {
                        string hisstr = "ヒストリ範囲: " + vs.HistoryViewData1.ToString() + " - " + vs.HistoryViewData2.ToString();
                        if (!Language_Japanese) { hisstr = "History Range: " + vs.HistoryViewData1.ToString() + " - " + vs.HistoryViewData2.ToString(); }
                        g.DrawString(hisstr, font, b, 0, dy-6);
                    }
                    else if (vs.HistoryViewType == 2)
                    {
                        string hisstr = "ヒストリ範囲: 最終から " + vs.HistoryViewData3.ToString() + " 前まで";
                        if (!Language_Japanese){hisstr = "History Range: Before End History " + vs.HistoryViewData3.ToString();}
                        g.DrawString(hisstr, font, b, 0, dy - 6);
                    }

                    // Each row moves down 20 pixels. Starting from dy = 10, the three rows sit at
                    // 30, 50 and 70, and their names are drawn 6 pixels higher.
                    for (int i = 0; i < 3; i++)
                    {
                        dy += 20;
                        dy1 = dy;
                        Pen pen = new Pen(color[i], 1);
                        pen.DashStyle = dash[i];
                        g.DrawString(str[i], font, b, 0, dy-6);
                        // dy1 equals dy, so each sample line is horizontal and uses the particle's
                        // colour and dash style.
                        g.DrawLine(pen, dx1, dy, dx2, dy1);
                        pen.Dispose();
                    }
                    // The Graphics and Font are released here. The bitmap is not, because it
                    // becomes the box's image.
                    g.Dispose();
                    font.Dispose();

                    // The previous image is disposed before it is replaced, so its bitmap memory
                    // does not stay allocated on every redraw.
                    if (pictBox.Image != null) pictBox.Image.Dispose();
                    pictBox.Image = bmp;
                    // The box background follows the scene background, so the legend's text brush
                    // and its backdrop agree.
                    pictBox.BackColor = iniCGView.BackColor;
                    pictBox.Visible = true;
                }
                else
                {
                    pictBox.Visible = false;
                }
             }
            catch
            {
                throw;
            }
        }
    }
}
