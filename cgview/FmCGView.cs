/*
 * Shows a .pic file chosen in the open dialog in an OpenGL control: geometry surfaces are drawn
 * first with lighting on, then particle histories as points and line segments, then optional axes.
 * The loaded data sits in ep and the display settings in vs; vs is rebuilt from ep after each
 * successful open, so its per-geometry entries line up with ep.Geoms. glc_Paint calls DrawGeometry
 * and DrawSource, which hand per-particle styling to plotCheck, plotPoint and plotsToLine, each
 * choosing its settings by particle kind. boxRange, taken from the file's maximum range, sets both
 * the eye distance and the axis length.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using UserClasses;
using telroVex.Core;
using telroVex.Utility;

namespace cgview {
    public partial class FmCGView : Form {
        /// <summary>
        /// Loaded data: geometries and particle histories. It is reset to an empty instance when an
        /// open fails.
        /// </summary>
        private EGSPict ep;
        /// <summary>
        /// Display settings built from ep. Its Geom list is indexed in parallel with ep.Geoms.
        /// </summary>
        private ViewSetting vs;
        /// <summary>
        /// Scene extent, 100 until a file is read. It feeds glc.EyeLen and half of it is added to
        /// the axis length.
        /// </summary>
        private double boxRange;

        public FmCGView() {
            try {
                InitializeComponent();

                // ep and vs are created here so that a paint before any file is opened still finds
                // both set.
                ep = new EGSPict();
                vs = new ViewSetting(ep);
                boxRange = 100;
            }
            catch {
                throw;
            }
        }
        /// <summary>
        /// Draws each visible geometry. In surface mode it fills polygons with their normals;
        /// otherwise it draws each surface's vertices as an outline strip.
        /// </summary>
        private void DrawGeometry() {
            try {
                if (ep == null) return;

                for(int i = 0; i < ep.Geoms.Count; i++) {
                    // vs.Geom[i] has to exist for every index of ep.Geoms, which holds while vs is
                    // built from the current ep.
                    if(vs.Geom[i].Visible) {
                        GL.Color3(vs.Geom[i].Color);
                        foreach(Surface sf in ep.Geoms[i].Surf) {
                            if (vs.VisibleSurface) {
                                // In surface mode this fixed blue, low-alpha colour replaces the
                                // geometry's own colour set just above.
                                GL.Color4((byte)(0), (byte)(0), (byte)(128), (byte)(32));
                                glc.glPolygon(sf.Vert, sf.Norm);
                            }
                            else {
                                glc.glLineStrip(sf.Vert);
                            }
                        }
                    }
                }
            }
            catch {
                throw;
            }
        }
        /// <summary>
        /// Walks every particle history and filters it by latch flag and by history selection. Each
        /// history's point sequences are then drawn as a single point, a full polyline, or a
        /// polyline clipped to the lifetime window lo..up.
        /// </summary>
        private void DrawSource() {
            try {
                // lo and up bound the lifetime window. up == 0 means no window, so single points
                // are drawn directly and longer sequences as full polylines.
                double up = 0, lo = 0;

                if (ep == null || ep.Particle.Count < 1) return;

                foreach(ParticleHistory ph in ep.Particle) {
                    // With vs.Latch on, only histories whose Latch equals 1 pass; with it off, all
                    // pass.
                    if(!vs.Latch || (vs.Latch && ph.Latch==1)) {
                        bool bFlag = false;

                        switch(vs.HistoryViewType) {
                            case 0:
                                bFlag = true;
                                break;
                            case 1:
                                if(ph.No >= vs.HistoryViewData1 && ph.No <= vs.HistoryViewData2) bFlag = true;
                                break;
                            default:
                                // Keeps the last HistoryViewData3 histories by number. With Count
                                // 10 and Data3 3 the threshold is 10 - 3 + 1 = 8, so No 8 and
                                // above pass.
                                if(ph.No >= ep.Particle.Count - vs.HistoryViewData3 + 1) bFlag = true;
                                break;
                        }
                        if(bFlag) {
                            foreach(ParticleInfos pis in ph) {
                                // Visibility is tested on the first point's kind only. Energy
                                // filtering happens later, per point or per segment.
                                if(pis.Count >= 1 && plotCheck(pis[0])) {
                                    if(pis.Count == 1) {
                                        if(up > 0) {
                                            double t = pis[0].LifeTime;
                                            if(t >= lo && t <= up) {
                                                plotPoint(pis[0]);
                                            }
                                        }
                                        else {
                                            plotPoint(pis[0]);
                                        }
                                    }
                                    else if( (lo == 0 && up >= ep.GetMaxLife() ) || up == 0) {
                                        for(int i = 1; i < pis.Count; i++) {
                                            ParticleInfo pi0 = pis[i - 1];
                                            ParticleInfo pi1 = pis[i];
                                            Vector3d ps = pi0.p;
                                            Vector3d pe = pi1.p;
                                            plotsToLine(pi0, pi1, ps, pe);
                                        }
                                    }
                                    else {
                                        // pisRange collects the points inside the window, plus
                                        // interpolated points where a segment crosses lo or up.
                                        // This branch is reached only with two or more points, so
                                        // pis[i + 1] exists at i == 0.
                                        ParticleInfos pisRange = new ParticleInfos();
                                        double t0 = 0, t1 = 0;
                                        Vector3d p0 = new Vector3d();
                                        Vector3d p1 = new Vector3d();
                                        p0.X = 0; p0.Y = 0; p0.Z = 0;
                                        p1.X = 0; p1.Y = 0; p1.Z = 0;
                                        // t0/p0 and t1/p1 are the neighbouring samples: the next
                                        // one at the start, both sides in the middle, and the
                                        // previous one plus the current one at the end.
                                        for(int i = 0; i < pis.Count; i++) {
                                            if(i == 0) {
                                                t0 = pis[i].LifeTime;
                                                t1 = pis[i + 1].LifeTime;
                                                p0 = pis[i].p;
                                                p1 = pis[i + 1].p;
                                            }
                                            else if (i < pis.Count - 1){
                                                t0 = pis[i - 1].LifeTime;
                                                t1 = pis[i + 1].LifeTime;
                                                p0 = pis[i - 1].p;
                                                p1 = pis[i + 1].p;
                                            }
                                            else {
                                                t0 = pis[i - 1].LifeTime;
                                                t1 = pis[i].LifeTime;
                                                p0 = pis[i - 1].p;
                                                p1 = pis[i].p;
                                            }
                                            double t = pis[i].LifeTime;
                                            Vector3d p = new Vector3d();
                                            p = pis[i].p;
                                            if(t >= lo) {
                                                if(t >= lo && t <= up) {
                                                    // A point inside the window whose previous sample
                                                    // lies before lo first gets an entry point at lo.
                                                    if(i > 0 && t0 < lo) {
                                                        Vector3d ipp = new Vector3d();
                                                        // Linear interpolation in lifetime. With p0 =
                                                        // (0,0,0) at t0 = 1, p = (10,0,0) at t = 3 and lo =
                                                        // 2: (10,0,0)/2*1 gives (5,0,0).
                                                        ipp = (p - p0) / (t - t0) * (lo - t0) + p0;
                                                        // The inserted point copies kind, energy, zone,
                                                        // weight and lifetime from the previous sample; only
                                                        // its position is replaced.
                                                        ParticleInfo pi = new ParticleInfo(pis[i - 1].Kind, pis[i - 1].p, pis[i - 1].Energy,
                                                            pis[i - 1].Zone, pis[i - 1].Weight, pis[i - 1].LifeTime);
                                                        pi.p = ipp;
                                                        pisRange.Add(pi);
                                                    }
                                                    pisRange.Add(pis[i]);
                                                }
                                                else if(t > up) {
                                                    if(t0 < lo) {
                                                        Vector3d ipp = new Vector3d();
                                                        ipp = (p - p0) / (t - t0) * (lo - t0) + p0;
                                                        ParticleInfo pi = new ParticleInfo(pis[i - 1].Kind, pis[i - 1].p, pis[i - 1].Energy,
                                                            pis[i - 1].Zone, pis[i - 1].Weight, pis[i - 1].LifeTime);
                                                        pi.p = ipp;
                                                        pisRange.Add(pi);
                                                    }
                                                    if(t0 < up) {
                                                        Vector3d ipp = new Vector3d();
                                                        ipp = (p - p0) / (t - t0) * (up - t0) + p0;
                                                        ParticleInfo pi = new ParticleInfo(pis[i - 1].Kind, pis[i - 1].p, pis[i - 1].Energy,
                                                            pis[i - 1].Zone, pis[i - 1].Weight, pis[i - 1].LifeTime);
                                                        pi.p = ipp;
                                                        pisRange.Add(pi);
                                                    }
                                                }
                                            }
                                        }
                                        // A single surviving point is drawn as a point; two or
                                        // more are joined by consecutive segments.
                                        if(pisRange.Count > 0) {
                                            if(pisRange.Count == 1) {
                                                plotPoint(pisRange[0]);
                                            }
                                            else {
                                                for(int i = 1; i < pisRange.Count; i++) {
                                                    ParticleInfo pi0 = pisRange[i - 1];
                                                    ParticleInfo pi1 = pisRange[i];
                                                    Vector3d ps = pi0.p;
                                                    Vector3d pe = pi1.p;
                                                    plotsToLine(pi0, pi1, ps, pe);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch {
                throw;
            }
        }
        /// <summary>
        /// Returns true only when the settings for this point's kind are visible. Kind 4 uses
        /// vs.Photon, kind 5 uses vs.Electron, and every other kind uses vs.Positron.
        /// </summary>
        private bool plotCheck(ParticleInfo pi) {
            ViewSetting_Particle vsp;
            bool plotFlag = false;

            switch(pi.Kind) {
                case 4:  
                    vsp = vs.Photon; 
                    break;
                case 5:  
                    vsp = vs.Electron; 
                    break;
                default:            
                    vsp = vs.Positron;
                    break;
            }
            if(vsp.Visible) plotFlag = true;

            return plotFlag;

        }
        /// <summary>
        /// Draws one point with the kind's colour and a size of Width times Weight. It returns
        /// false when the kind is hidden or its energy lies outside LowEnergy..UpEnergy while
        /// UseRange is set.
        /// </summary>
        private bool plotPoint(ParticleInfo pi) {
            ViewSetting_Particle vsp;
            bool bFlag = false;

            switch(pi.Kind) {
                case 4:  vsp = vs.Photon; break;
                case 5:  vsp = vs.Electron; break;
                default:            vsp = vs.Positron;  break;
            }
            if(vsp.Visible) {
                if(vsp.UseRange) {
                    if(pi.Energy < vsp.LowEnergy || pi.Energy > vsp.UpEnergy) return false;
                }
                GL.PointSize((float)(vsp.Width * pi.Weight));  //粒子の点の大きさ
                GL.Color3(vsp.Color);
                glc.glPoint(pi.p);
                // Point size is set back to 1 so later points are not drawn at this particle's
                // size.
                GL.PointSize(1);
                bFlag = true;
            }
            return bFlag;
        }
        /// <summary>
        /// Draws the segment ps-pe styled by the first point's kind. When UseRange is set, both
        /// endpoint energies must lie in range or nothing is drawn.
        /// </summary>
        private bool plotsToLine(ParticleInfo pi, ParticleInfo pi2, Vector3d ps, Vector3d pe) {
            ViewSetting_Particle vsp;
            bool bFlag = false;

            switch(pi.Kind) {
                case 4:  vsp = vs.Photon; break;
                case 5:  vsp = vs.Electron; break;
                default:            vsp = vs.Positron;  break;
            }
            if(vsp.Visible) {
                if(vsp.UseRange) {
                    if(pi.Energy < vsp.LowEnergy || pi.Energy > vsp.UpEnergy ||
                       pi2.Energy < vsp.LowEnergy || pi2.Energy > vsp.UpEnergy) return false;
                }
                // Line width scales with the first point's weight. LineType selects the stipple
                // pattern, so it must be 0 to 3.
                SetLine(1, vsp.LineType, (float)(vsp.Width * pi.Weight));
                GL.Color3(vsp.Color);
                glc.glLine(ps, pe);
                UnSetLine();
                bFlag = true;
            }
            return bFlag;
        }
        /// <summary>
        /// Turns on stippling with the pattern at index pattern of the four-entry table; any other
        /// index throws IndexOutOfRangeException. factor repeats each pattern bit.
        /// </summary>
        private void SetLine(int factor, int pattern, float width) {
            UInt16[] line = new UInt16[4];
            line[0] = 0xffff;
            line[1] = 0x5555;
            line[2] = 0xfffa;
            line[3] = 0xff15;
            GL.Enable(EnableCap.LineStipple);
            GL.LineStipple(factor, line[pattern]);
            GL.LineWidth(width);
        }
        /// <summary>
        /// Puts width and stipple back to their defaults, so later lines such as the axes come out
        /// solid and 1 wide.
        /// </summary>
        private void UnSetLine() {
            GL.LineWidth(1);
            GL.Disable(EnableCap.LineStipple);
        }
        private void FmCGView_Load(object sender, EventArgs e) {
            try {
                // Width is matched to the form's client area; the anchors then keep it in step on
                // resize.
                glc.Width = this.ClientSize.Width;

                // With no file read yet the range stays the default set in the constructor.
                glc.EyeLen = boxRange * 1.0;
            }
            catch(Exception ex) {
                // Any failure during load is shown as a message box rather than stopping the form.
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads the chosen file, rebuilds vs to match its geometries, builds surfaces, then sets
        /// the range, eye distance and settings menu.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                if(this.openPicFileDialog.ShowDialog() == DialogResult.OK) {
                    ep.Read(this.openPicFileDialog.FileName);
                    // vs has to be rebuilt here, as DrawGeometry indexes vs.Geom by ep.Geoms
                    // positions.
                    vs = new ViewSetting(ep);

                    for(int i = 0; i < ep.Geoms.Count; i++) {
                        ep.Geoms[i].MakeSurface();
                    }
                    // MaxRange is taken after the first MakeSurface pass, and the HAF geometries
                    // are then rebuilt with it, so this order must stay.
                    boxRange = ep.MaxRange();
                    for(int i = 0; i < ep.Geoms.Count; i++) {
                        if(ep.Geoms[i].Name() == "HAF") {
                            ep.Geoms[i].MakeSurface(boxRange);
                        }
                    }
                    glc.EyeLen = boxRange * 1.0;
                    // The settings menu starts disabled and is enabled only after a file has been
                    // read.
                    setToolStripMenuItem.Enabled = true;
                }
            }
            catch(Exception ex) {
                // After a failed read ep is replaced by an empty instance, so nothing from the
                // partly read file is drawn.
                ep = new EGSPict();
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                this.Close();
            }
            catch(Exception ex) {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies vs into the settings dialog and shows it. The values are then written back into
        /// vs whatever button closed it; the next paint uses them.
        /// </summary>
        private void setToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                FmCGViewSetting fm = new FmCGViewSetting();

                fm.SetForm(vs);
                fm.ShowDialog();
                fm.GetForm(vs);
                fm.Dispose();
            }
            catch(Exception ex) {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void glc_Paint(object sender, PaintEventArgs e) {
            try {
                glc.BeginPaint();
                // The background colour comes from vs, so a settings change shows on the next
                // paint.
                glc.Clear(vs.BackGround, 1.0, 255);             //カラー，深度，ステンシルを初期化
                
                // Light0 sits at (EyeLen, EyeLen, EyeLen) with w = 1, which makes it a positional
                // light that moves with the eye distance.
                Color4 positionColor = new Color4((float)glc.EyeLen, (float)glc.EyeLen, (float)glc.EyeLen, 1);
                Color4 diffuseColor = new Color4(0.5f,0.5f,0.5f,1);
                Color4 ambientColor = new Color4(1f, 1, 1, 1);
                Color4 specularColor = new Color4(1f, 1, 1, 1);
                GL.Light(LightName.Light0, LightParameter.Position, positionColor);
                GL.Light(LightName.Light0, LightParameter.Diffuse, diffuseColor);
                GL.Light(LightName.Light0, LightParameter.Ambient, ambientColor);
                GL.Light(LightName.Light0, LightParameter.Specular, specularColor);
                // Depth test, face culling and lighting are turned on for the geometry pass only.
                glc.Enable(EnableCap.DepthTest, EnableCap.CullFace, EnableCap.Lighting, EnableCap.Light0);

                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, new Color4(Color.Yellow));  //環境光成分
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, new Color4(Color.Yellow));  //拡散反射光成分
                DrawGeometry();

                // Lighting goes off before particles are drawn, so their GL.Color3 colours appear
                // as set, unshaded.
                glc.Disable(EnableCap.Lighting);

                DrawSource();

                // The foreground colour is set last for the axes, which are drawn after the
                // particles.
                GL.Color3(vs.ForeGround);

                if(vs.VisibleAxis) {
                    // Axes extend to 1.5 times the scene range, so they reach past the farthest
                    // geometry.
                    glc.glAxis(boxRange * 1.5);
                }
                glc.EndPaint();
            }
            catch(Exception ex) {
                // An exception while painting is shown in a message box, and EndPaint is skipped
                // for that frame.
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
        }
    }
}
