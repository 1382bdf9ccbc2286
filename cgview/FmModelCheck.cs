/*
 * Checks a zone model for consistency by casting random rays and testing which zones lie along
 * each one, then shows the result in a 3D view. btnStart_Click draws start points from a box and
 * directions from a band of polar and azimuth angles read from the text boxes. For each ray it
 * asks zns.Geoms for the intersections and looks up the zones at the midpoint of every segment
 * between them with zns.Search. Midpoints in no zone or in several zones, or whose final segment
 * past the geometry breaks the discard-region rules, go into errPoint, and the first ten also go
 * into txtLog. glc_Paint draws the surfaces as wireframe and errPoint as red points, and
 * IsChecking is shared by the loop, the start button and FormClosing so any of them can end a
 * running scan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics;
using telroVex.Core;
using telroVex.Utility;

namespace cgview
{
    /// <summary>
    /// Owned by a CGVIEW_TOP window, which learns through checkFormShow when this window closes;
    /// ReShow lets that owner reuse the window for another Zones set.
    /// </summary>
    public class FmModelCheck : Form
    {
        /// <summary>
        /// Zone model under test: Geoms supplies the surfaces and the ray intersections, and Search
        /// and SearchMaterial report which zones hold a point and what material they have. ReShow
        /// replaces it.
        /// </summary>
        private Zones zns;
        /// <summary>
        /// Midpoints of failing segments from the latest scan, drawn in red by DrawError; a new
        /// empty list is made at each scan start and by ReShow, so points from an earlier run are
        /// not kept.
        /// </summary>
        private List<OpenTK.Vector3d> errPoint;
        /// <summary>
        /// True while the scan loop in btnStart_Click runs. A second click on the start button
        /// clears it to stop the loop, and so does closing the window.
        /// </summary>
        private bool IsChecking;
        /// <summary>
        /// Size taken from zns.MaxRange; it sets the eye distance once in Load and the axis length
        /// (1.5 times this) on every paint.
        /// </summary>
        private double boxRange;
        /// <summary>
        /// Whether glc_Paint draws the wireframe; true when the window is built and flipped by a
        /// double click on the view.
        /// </summary>
        private bool contShowGeo;
        /// <summary>
        /// Owner window, read for the language choice and the file name; its checkFormShow flag is
        /// cleared on close.
        /// </summary>
        public CGVIEW_TOP rootForm;
        private System.ComponentModel.IContainer components;
        private UGLControl glc;
        private TextBox txtLog;
        private Button btnStart;
        private Button btnClose;
        private TextBox txtNPS;
        private Label label30;
        private Label lblChecking;
        private TextBox txtX;
        private Label label1;
        private TextBox txtY;
        private TextBox txtZ;
        private Label label2;
        private TextBox txtXe;
        private TextBox txtYe;
        private TextBox txtZe;
        private TextBox txtTheta;
        private TextBox txtPhi;
        private TextBox txtThetae;
        private TextBox txtPhie;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;

        public FmModelCheck(Zones z, CGVIEW_TOP rootform)
        {
            try
            {
                // InitializeComponent runs first and the title is set after it, so this title
                // replaces any text applied to the form from its resources.
                this.InitializeComponent();
                this.rootForm = rootform;
                if (this.rootForm.Language_Japanese)
                {
                    this.Text = "体系の整合性確認" + " - " + this.rootForm.FileName;
                }
                else
                {
                    this.Text = "Geometry Check" + " - " + this.rootForm.FileName;
                }
                this.zns = z;
                this.errPoint = new List<OpenTK.Vector3d>();
                this.IsChecking = false;
                this.contShowGeo = true;
                this.boxRange = this.zns.MaxRange();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Points the window at a new zone set and drops the old error points without redrawing;
        /// contShowGeo and the eye distance set in Load are kept. Clearing IsChecking also ends a
        /// scan still in its loop after its current ray.
        /// </summary>
        public void ReShow(Zones z)
        {
            this.zns = z;
            this.errPoint = new List<OpenTK.Vector3d>();
            this.IsChecking = false;
            this.boxRange = this.zns.MaxRange();
        }

        /// <summary>
        /// Runs every entry through the Check helpers, each paired with a caption built from label
        /// text. btnStart_Click calls it before changing the button text, so an exception from here
        /// reaches that handler's message box while the form still shows its idle state.
        /// </summary>
        private void CheckForm()
        {
            try
            {
                Check.ConvIntAbove(this.label30.Text, this.txtNPS.Text, "0");

                Check.ConvDouble(this.label1.Text + ":X", this.txtX.Text);
                Check.ConvDouble(this.label1.Text + ":Y", this.txtY.Text);
                Check.ConvDouble(this.label1.Text + ":Z", this.txtZ.Text);

                Check.ConvDouble(this.label2.Text + ":X", this.txtXe.Text);
                Check.ConvDouble(this.label2.Text + ":Y", this.txtYe.Text);
                Check.ConvDouble(this.label2.Text + ":Z", this.txtZe.Text);

                Check.ConvDouble(this.label3.Text + " " + this.label4.Text + "From", this.txtTheta.Text);
                Check.ConvDouble(this.label3.Text + " " + this.label4.Text + "To", this.txtThetae.Text);

                Check.ConvDouble(this.label3.Text + " " + this.label5.Text + "From", this.txtPhi.Text);
                Check.ConvDouble(this.label3.Text + " " + this.label5.Text + "To", this.txtPhie.Text);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Draws every surface of every geometry as a closed outline of its vertices, giving a
        /// wireframe in whatever colour glc_Paint set just before.
        /// </summary>
        private void DrawGeometry()
        {
            try
            {
                foreach (Geometry g in this.zns.Geoms)
                {
                    foreach (Surface s in g.Surf)
                    {
                        this.glc.glLineLoop(s.Vert);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Plots each stored error midpoint in the colour and point size glc_Paint set; an empty
        /// list draws nothing.
        /// </summary>
        private void DrawError()
        {
            try
            {
                if (this.errPoint.Count < 1)
                {
                    return;
                }
                foreach (OpenTK.Vector3d p in this.errPoint)
                {
                    this.glc.glPoint(p);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Matches the view width to the form's client area and sets the eye distance to boxRange.
        /// This runs once, so a later ReShow changes the axis length but not the eye distance.
        /// </summary>
        private void FmModelCheck_Load(object sender, EventArgs e)
        {
            try
            {
                this.glc.Width = this.ClientSize.Width;
                this.glc.EyeLen = this.boxRange * 1.0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Works as a toggle: while a scan runs, a click only clears IsChecking, and the earlier
        /// call's loop stops after its current ray because Application.DoEvents let this click run.
        /// Otherwise it validates the input and runs the whole scan inside this handler on the UI
        /// thread.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.IsChecking)
                {
                    this.IsChecking = false;
                }
                else
                {
                    this.CheckForm();
                    // Number of rays to cast; zero skips the loop, so the button is restored with
                    // no end message.
                    int NumberofPoints = int.Parse(this.txtNPS.Text);
                    if (this.rootForm.Language_Japanese)
                    {
                        this.btnStart.Text = "中止";
                    }
                    else
                    {
                        this.btnStart.Text = "CHECK STOP";
                    }
                    // Close is disabled while scanning, but the title bar can still close the
                    // window, and FormClosing handles that case.
                    btnClose.Enabled = false;
                    int errCount = 0;
                    this.IsChecking = true;
                    this.errPoint = new List<OpenTK.Vector3d>();
                    this.txtLog.Text = "";
                    // With the fixed seed 0, the same inputs give the same rays, and so the same
                    // error points, on every run.
                    Random rnd = new Random(0);
                    for (int k = 0; k < NumberofPoints; k++)
                    {
                        // Each coordinate is uniform between the From box (txtX, txtY, txtZ) and
                        // the To box (txtXe, txtYe, txtZe); for example From X 0 and To X 10 with
                        // NextDouble 0.25 give x = 2.5. The text boxes are parsed again for every
                        // ray.
                        double x = (double.Parse(this.txtXe.Text) - double.Parse(this.txtX.Text)) * rnd.NextDouble() + double.Parse(this.txtX.Text);
                        double y = (double.Parse(this.txtYe.Text) - double.Parse(this.txtY.Text)) * rnd.NextDouble() + double.Parse(this.txtY.Text);
                        double z = (double.Parse(this.txtZe.Text) - double.Parse(this.txtZ.Text)) * rnd.NextDouble() + double.Parse(this.txtZ.Text);
                        OpenTK.Vector3d sp = new OpenTK.Vector3d(x, y, z);
                        // zdr is the cosine of the polar angle, drawn uniformly between the
                        // cosines of the two limits, which spreads directions evenly over that
                        // band of the sphere; for limits 0 and 90 degrees it is 1 - r, running
                        // from 1 down to 0.
                        double zdr = (Math.Cos(double.Parse(this.txtThetae.Text) * Math.PI / 180.0) - Math.Cos(double.Parse(this.txtTheta.Text) * Math.PI / 180.0)) * rnd.NextDouble() + Math.Cos(double.Parse(this.txtTheta.Text) * Math.PI / 180.0);
                        double sinTheta = Math.Sqrt(1.0 - zdr * zdr);
                        double faim = 0.0;
                        // When the To azimuth is below From, the range wraps through 360: From 300
                        // and To 60 give a span of 120 and faim between 300 and 420, which sin and
                        // cos treat as 300 through 60.
                        if (double.Parse(this.txtPhie.Text) < double.Parse(this.txtPhi.Text))
                        {
                            faim = (double.Parse(this.txtPhie.Text) + 360.0 - double.Parse(this.txtPhi.Text)) * rnd.NextDouble() + double.Parse(this.txtPhi.Text);
                        }
                        else
                        {
                            faim = (double.Parse(this.txtPhie.Text) - double.Parse(this.txtPhi.Text)) * rnd.NextDouble() + double.Parse(this.txtPhi.Text);
                        }
                        double xdr = Math.Cos(faim * Math.PI / 180.0);
                        double ydr = Math.Sin(faim * Math.PI / 180.0);
                        // Builds the direction from the spherical angles; its length is already
                        // one in exact arithmetic, and Normalize removes rounding error.
                        OpenTK.Vector3d dir = new OpenTK.Vector3d(sinTheta * xdr, sinTheta * ydr, zdr);
                        dir.Normalize();
                        // The ray hits plus the start point, with duplicates removed, so sp joins
                        // the chain of points the segments below run between.
                        List<OpenTK.Vector3d> lp = this.zns.Geoms.Intersection(sp, dir);
                        lp.Add(sp);
                        lp = CGGlobals.ToListWithNoDuplicate(lp);
                        // Points become offsets from sp so Vector3dLengthComparer orders them
                        // relative to the start point; they are then shifted back. The segment
                        // loop takes consecutive points in this order.
                        List<OpenTK.Vector3d> vec = new List<OpenTK.Vector3d>();
                        for (int i2 = 0; i2 < lp.Count; i2++)
                        {
                            vec.Add(lp[i2] - sp);
                        }
                        vec.Sort(new Vector3dLengthComparer());
                        lp.Clear();
                        for (int i2 = 0; i2 < vec.Count; i2++)
                        {
                            lp.Add(vec[i2] + sp);
                        }
                        // Adds one point beyond the last so a final segment lies past the last
                        // intersection; for example a last offset of (4,0,0) with dir (1,0,0)
                        // gives sp + (6,0,0) + (10,0,0) = sp + (16,0,0).
                        if (vec.Count > 0)
                        {
                            lp.Add(vec[vec.Count - 1] * 1.5 + 10.0 * dir + sp);
                        }
                        else
                        {
                            lp.Add(sp);
                            lp.Add(10.0 * dir + sp);
                        }
                        // Material and last-zone flag of the segment just before the final one.
                        // The defaults 1 and false stay when that segment is never reached, for
                        // example with only two points in lp, and then a final segment in no zone
                        // counts as an error.
                        int materialNumber = 1;
                        bool outarea = false;
                        // Tests the midpoint of each segment between consecutive points, because a
                        // midpoint lies strictly between two crossings and should fall inside a
                        // single region.
                        for (int p = 1; p < lp.Count; p++)
                        {
                            OpenTK.Vector3d cp = new OpenTK.Vector3d((lp[p].X + lp[p - 1].X) / 2.0, (lp[p].Y + lp[p - 1].Y) / 2.0, (lp[p].Z + lp[p - 1].Z) / 2.0);
                            List<string> ss = this.zns.Search(cp);
                            // Every segment except the final one must be in exactly one zone: none
                            // means a gap, and more than one means overlapping zones.
                            if (p < lp.Count - 1 && ss.Count != 1)
                            {
                                this.errPoint.Add(cp);
                                // Only the first ten errors of the whole run (errCount 0 to 9) are
                                // written in full, the eleventh adds one limit message, and later
                                // errors are only added to errPoint and drawn.
                                if (errCount < 10)
                                {
                                    if (ss.Count == 0)
                                    {
                                        if (this.rootForm.Language_Japanese)
                                        {
                                            this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0})で領域が定義されていません。\n", cp.X, cp.Y, cp.Z));
                                        }
                                        else
                                        {
                                            this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0}) is no Zone\n", cp.X, cp.Y, cp.Z));
                                        }
                                    }
                                    else
                                    {
                                        string num = ArrayUtil.ToLine(ss.ToArray(), ',');
                                        if (this.rootForm.Language_Japanese)
                                        {
                                            this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0})で領域が重複しています。重複領域({3})\n", cp.X, cp.Y, cp.Z, num));
                                        }
                                        else
                                        {
                                            this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0}) is Overlap Zone. Number[({3})] \n", cp.X, cp.Y, cp.Z, num));
                                        }
                                    }
                                }
                                else if (errCount == 10)
                                {
                                    if (this.rootForm.Language_Japanese)
                                    {
                                        this.txtLog.AppendText(string.Format("エラー表示数が10を超えました。"));
                                    }
                                    else
                                    {
                                        this.txtLog.AppendText(string.Format("Stop by error count is 10 over"));
                                    }
                                }
                                errCount++;
                                // Repaints now so the new red point appears while the scan is
                                // still running.
                                this.glc.Refresh();
                            }
                            else if (p == lp.Count - 2)
                            {
                                // Second-to-last segment with exactly one zone: its material and
                                // whether it is the last zone in zns are kept for the case where
                                // the final segment finds no zone.
                                materialNumber = this.zns.SearchMaterial(ss[0]);
                                if (ss[0] == this.zns[this.zns.Count - 1].Name)
                                {
                                    outarea = true;
                                }
                                else
                                {
                                    outarea = false;
                                }
                            }
                            else if (p == lp.Count - 1)
                            {
                                // Final segment, past the last crossing: it must lie in a discard
                                // region, which these checks take to be a zone with material 0 or
                                // less that is also the last zone in zns.
                                if (ss.Count == 1)
                                {
                                    // A single zone here with a positive material means the ray
                                    // leaves into material rather than a discard region.
                                    int OutFlag = this.zns.SearchMaterial(ss[0]);
                                    if (OutFlag > 0)
                                    {
                                        this.errPoint.Add(cp);
                                        if (errCount < 10)
                                        {
                                            if (this.rootForm.Language_Japanese)
                                            {
                                                this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0})で停止領域が定義されていません。\n", cp.X, cp.Y, cp.Z));
                                            }
                                            else
                                            {
                                                this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0}) is not Discard region\n", cp.X, cp.Y, cp.Z));
                                            }
                                        }
                                        else if (errCount == 10)
                                        {
                                            if (this.rootForm.Language_Japanese)
                                            {
                                                this.txtLog.AppendText(string.Format("エラー表示数が10を超えました。"));
                                            }
                                            else
                                            {
                                                this.txtLog.AppendText(string.Format("Stop by error count is 10 over"));
                                            }
                                        }
                                        errCount++;
                                        this.glc.Refresh();
                                    }
                                    else if (ss[0] != this.zns[this.zns.Count - 1].Name)
                                    {
                                        // The material is 0 or less, but the zone is not the last
                                        // one in zns, so it breaks the rule that the discard
                                        // region is the last zone.
                                        this.errPoint.Add(cp);
                                        if (errCount < 10)
                                        {
                                            if (this.rootForm.Language_Japanese)
                                            {
                                                this.txtLog.AppendText(string.Format("停止領域は最後の領域で定義します。\n"));
                                            }
                                            else
                                            {
                                                this.txtLog.AppendText(string.Format("Discard region must is last Zone.\n"));
                                            }
                                        }
                                        else if (errCount == 10)
                                        {
                                            if (this.rootForm.Language_Japanese)
                                            {
                                                this.txtLog.AppendText(string.Format("エラー表示数が10を超えました。"));
                                            }
                                            else
                                            {
                                                this.txtLog.AppendText(string.Format("Stop by error count is 10 over"));
                                            }
                                        }
                                        errCount++;
                                        this.glc.Refresh();
                                    }
                                }
                                else if (ss.Count > 1)
                                {
                                    // Overlapping zones past the last crossing are reported like
                                    // overlaps inside the model.
                                    this.errPoint.Add(cp);
                                    if (errCount < 10)
                                    {
                                        string num = ArrayUtil.ToLine(ss.ToArray(), ',');
                                        if (this.rootForm.Language_Japanese)
                                        {
                                            this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0})で領域が重複しています。重複領域({3})\n", cp.X, cp.Y, cp.Z, num));
                                        }
                                        else
                                        {
                                            this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0}) is Overlap Zone. Number[({3})] \n", cp.X, cp.Y, cp.Z, num));
                                        }
                                    }
                                    else if (errCount == 10)
                                    {
                                        if (this.rootForm.Language_Japanese)
                                        {
                                            this.txtLog.AppendText(string.Format("エラー表示数が10を超えました。"));
                                        }
                                        else
                                        {
                                            this.txtLog.AppendText(string.Format("Stop by error count is 10 over"));
                                        }
                                    }
                                    errCount++;
                                    this.glc.Refresh();
                                }
                                else
                                {
                                    // When no zone is found past the last crossing, the segment
                                    // before it decides: a nonzero material there, including the
                                    // default 1, is reported as a missing discard region.
                                    if (materialNumber != 0)
                                    {
                                        this.errPoint.Add(cp);
                                        if (errCount < 10)
                                        {
                                            if (this.rootForm.Language_Japanese)
                                            {
                                                this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0})で停止領域が定義されていません。\n", cp.X, cp.Y, cp.Z));
                                            }
                                            else
                                            {
                                                this.txtLog.AppendText(string.Format("Point({0:0.00E+0},{1:0.00E+0},{2:0.00E+0}) is not Discard region\n", cp.X, cp.Y, cp.Z));
                                            }
                                        }
                                        else if (errCount == 10)
                                        {
                                            if (this.rootForm.Language_Japanese)
                                            {
                                                this.txtLog.AppendText(string.Format("エラー表示数が10を超えました。"));
                                            }
                                            else
                                            {
                                                this.txtLog.AppendText(string.Format("Stop by error count is 10 over"));
                                            }
                                        }
                                        errCount++;
                                        this.glc.Refresh();
                                    }
                                    else
                                    {
                                        // The segment before had material 0 but lay in a zone
                                        // other than the last one.
                                        if (!outarea)
                                        {
                                            this.errPoint.Add(cp);
                                            if (errCount < 10)
                                            {
                                                if (this.rootForm.Language_Japanese)
                                                {
                                                    this.txtLog.AppendText(string.Format("停止領域は最後の領域で定義します。\n"));
                                                }
                                                else
                                                {
                                                    this.txtLog.AppendText(string.Format("Discard region must is last Zone.\n"));
                                                }
                                            }
                                            else if (errCount == 10)
                                            {
                                                if (this.rootForm.Language_Japanese)
                                                {
                                                    this.txtLog.AppendText(string.Format("エラー表示数が10を超えました。"));
                                                }
                                                else
                                                {
                                                    this.txtLog.AppendText(string.Format("Stop by error count is 10 over"));
                                                }
                                            }
                                            errCount++;
                                            this.glc.Refresh();
                                        }
                                    }
                                }
                            }
                        }
                        if (this.rootForm.Language_Japanese)
                        {
                            // Progress shows rays done out of the total, for example "Scan
                            // status:3/100" after the third ray.
                            this.lblChecking.Text = string.Format("走査状況：{0}/{1}", k + 1, NumberofPoints);
                        }
                        else
                        {
                            this.lblChecking.Text = string.Format("Scan status:{0}/{1}", k + 1, NumberofPoints);
                        }
                        // Lets the UI handle pending events, including paints, a second click on
                        // the button and closing; a stop request is checked right after, so the
                        // current ray always finishes.
                        Application.DoEvents();
                        if (!this.IsChecking)
                        {
                            break;
                        }
                        else
                        {
                            // The end message appears only when the last ray completes without a
                            // stop request.
                            if (k == NumberofPoints - 1)
                            {
                                if (this.rootForm.Language_Japanese)
                                {
                                    this.txtLog.AppendText(string.Format("走査終了" + " : " + "形状の表示／非表示はマウスのダブルクリック"));
                                }
                                else
                                {
                                    this.txtLog.AppendText(string.Format("Check End" + " : " + "Body's show or unshow by MouseDoubleClick"));
                                }
                            }
                        }
                    }
                    // The flag, the button text and Close are restored whether the loop ended or
                    // was stopped.
                    this.IsChecking = false;
                    if (this.rootForm.Language_Japanese)
                    {
                        this.btnStart.Text = "開始";
                    }
                    else
                    {
                        this.btnStart.Text = "CHECK START";
                    }
                    btnClose.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Closing runs FmModelCheck_FormClosing, which updates rootForm and ends any scan.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Redraws the whole scene on each paint between BeginPaint and EndPaint: a black clear,
        /// then the wireframe, the error points and the axes.
        /// </summary>
        private void glc_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                this.glc.BeginPaint();
                this.glc.Clear(Color.Black, 1.0, 255);
                this.glc.Enable(new OpenTK.Graphics.OpenGL.EnableCap[]
                {
                    OpenTK.Graphics.OpenGL.EnableCap.DepthTest,
                    OpenTK.Graphics.OpenGL.EnableCap.CullFace,
                    OpenTK.Graphics.OpenGL.EnableCap.Lighting,
                    OpenTK.Graphics.OpenGL.EnableCap.Light0
                });
                // Lighting is turned off right after being enabled, so with fixed-function OpenGL
                // the GL.Color3 calls below, not the yellow material, decide the colour of lines
                // and points.
                this.glc.Disable(new OpenTK.Graphics.OpenGL.EnableCap[]
                {
                    OpenTK.Graphics.OpenGL.EnableCap.Lighting
                });
                OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Front, OpenTK.Graphics.OpenGL.MaterialParameter.Ambient, new Color4(Color.Yellow));
                OpenTK.Graphics.OpenGL.GL.Material(OpenTK.Graphics.OpenGL.MaterialFace.Front, OpenTK.Graphics.OpenGL.MaterialParameter.Diffuse, new Color4(Color.Yellow));
                if (this.contShowGeo)
                {
                    OpenTK.Graphics.OpenGL.GL.Color3(Color.SkyBlue);
                    this.DrawGeometry();
                }
                OpenTK.Graphics.OpenGL.GL.Color3(Color.Red);
                // Error points are drawn three pixels wide, and the size is reset to one so the
                // axes drawn next are not affected.
                OpenTK.Graphics.OpenGL.GL.PointSize(3f);
                this.DrawError();
                OpenTK.Graphics.OpenGL.GL.PointSize(1f);
                OpenTK.Graphics.OpenGL.GL.Color3(Color.White);
                // Axis length is 1.5 times boxRange, for example 15 for a range of 10.
                this.glc.glAxis(this.boxRange * 1.5);
                this.glc.EndPaint();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void FmModelCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            // rootForm.checkFormShow is cleared whenever this window closes, including through the
            // title bar, and a running scan stops after its current ray.
            this.rootForm.checkFormShow = false;
            this.IsChecking = false;
        }

        private void txtTheta_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the wireframe without calling Refresh, so the change shows at the next repaint
        /// of glc.
        /// </summary>
        private void glc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.contShowGeo = !this.contShowGeo;
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit Dispose, then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their sizes, positions and texts from the form's resources
        /// by control name, and wires the Click, Paint, MouseDoubleClick, TextChanged, FormClosing
        /// and Load handlers. Layout is suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmModelCheck));
            this.txtLog = new TextBox();
            this.btnStart = new Button();
            this.btnClose = new Button();
            this.txtNPS = new TextBox();
            this.label30 = new Label();
            this.lblChecking = new Label();
            this.txtX = new TextBox();
            this.label1 = new Label();
            this.txtY = new TextBox();
            this.txtZ = new TextBox();
            this.glc = new UGLControl();
            this.label2 = new Label();
            this.txtXe = new TextBox();
            this.txtYe = new TextBox();
            this.txtZe = new TextBox();
            this.txtTheta = new TextBox();
            this.txtPhi = new TextBox();
            this.txtThetae = new TextBox();
            this.txtPhie = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.SuspendLayout();
            resources.ApplyResources(this.txtLog, "txtLog");
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            resources.ApplyResources(this.txtNPS, "txtNPS");
            this.txtNPS.Name = "txtNPS";
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            resources.ApplyResources(this.lblChecking, "lblChecking");
            this.lblChecking.ForeColor = SystemColors.Highlight;
            this.lblChecking.Name = "lblChecking";
            resources.ApplyResources(this.txtX, "txtX");
            this.txtX.Name = "txtX";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.Name = "txtY";
            resources.ApplyResources(this.txtZ, "txtZ");
            this.txtZ.Name = "txtZ";
            resources.ApplyResources(this.glc, "glc");
            this.glc.BackColor = Color.Black;
            this.glc.Direction = default(UGLControl.DirectionType);
            this.glc.Name = "glc";
            this.glc.VSync = false;
            this.glc.Paint += new PaintEventHandler(this.glc_Paint);
            this.glc.MouseDoubleClick += new MouseEventHandler(this.glc_MouseDoubleClick);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.txtXe, "txtXe");
            this.txtXe.Name = "txtXe";
            resources.ApplyResources(this.txtYe, "txtYe");
            this.txtYe.Name = "txtYe";
            resources.ApplyResources(this.txtZe, "txtZe");
            this.txtZe.Name = "txtZe";
            resources.ApplyResources(this.txtTheta, "txtTheta");
            this.txtTheta.Name = "txtTheta";
            this.txtTheta.TextChanged += new EventHandler(this.txtTheta_TextChanged);
            resources.ApplyResources(this.txtPhi, "txtPhi");
            this.txtPhi.Name = "txtPhi";
            resources.ApplyResources(this.txtThetae, "txtThetae");
            this.txtThetae.Name = "txtThetae";
            resources.ApplyResources(this.txtPhie, "txtPhie");
            this.txtPhie.Name = "txtPhie";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPhie);
            this.Controls.Add(this.txtThetae);
            this.Controls.Add(this.txtPhi);
            this.Controls.Add(this.txtTheta);
            this.Controls.Add(this.txtZe);
            this.Controls.Add(this.txtYe);
            this.Controls.Add(this.txtXe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtZ);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblChecking);
            this.Controls.Add(this.txtNPS);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.glc);
            this.Name = "FmModelCheck";
            this.FormClosing += new FormClosingEventHandler(this.FmModelCheck_FormClosing);
            this.Load += new EventHandler(this.FmModelCheck_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
