/*
 * The main window of a particle trajectory and geometry viewer. The constructor picks the UI
 * language, sets default folders from the executable's location, loads display settings from the
 * ini object and sets the window title. DrawGeometry renders the loaded data `ep` through the
 * OpenGL control `glc`, using the per-geometry, per-zone and per-material visibility and colours
 * in `vs`. Zone and material modes go through DrawZone, which reorders each zone's signed geometry
 * numbers and hands them to DrawCGZone. DrawCG and DrawCGOpenGL draw a single geometry by number.
 * Both read `geomUp`, which DrawGeometry recomputes in zone and material modes, so that path must
 * run before a negative-sign DrawCG call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using telroVex.Utility;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using UserClasses;


namespace cgview
{
    public partial class CGVIEW_TOP
        : Form
    {
        /// <summary>
        /// Set in the constructor when the current UI culture name starts with "ja"; selects the
        /// Japanese or English window title in FileName and FileNameandTimer.
        /// </summary>
        public bool Language_Japanese;
        /// <summary>
        /// Directory holding the entry assembly; the three folders below all start as its parent
        /// directory.
        /// </summary>
        public string exepath;
        public string geopath;
        public string picpath;
        public string mappath;
        /// <summary>
        /// Backing field for FileName; assigning it directly leaves the window title unchanged.
        /// </summary>
        string pFileName;
        /// <summary>
        /// Loaded data: indexed by zone number and exposing Geoms; DrawGeometry does nothing while
        /// this is null.
        /// </summary>
        public EGSPict ep;
        /// <summary>
        /// Visibility and colour settings; vs.Geom is indexed with the same index as ep.Geoms,
        /// vs.Zone with the zone index, and vs.Material with material number minus one.
        /// </summary>
        public ViewSetting vs;
        public double boxRange;
        private int childFormNumber;
        public IniCGView iniCGView;
        public bool geoFormShow;
        public bool settingFormShow;
        public FmSetting fmSetting;
        FmEGSChild childForm;
        public bool checkFormShow;
        FmModelCheck fmCheck;
        FmCalVolume calVolumeForm;  //領域体系計算画面

        Zones zns;
        /// <summary>
        /// timeNow and timeNext are shown as a range in the title by FileNameandTimer(true); all
        /// three time fields start at 0.
        /// </summary>
        public double timeNow;
        public double timeNext;
        public double dataLastTime;
        /// <summary>
        /// Result of VolumeUp(ep.Geoms), reassigned on every zone or material redraw and read by
        /// DrawCGOpenGL flag 2 at the same index as ep.Geoms.
        /// </summary>
        public Geometrys geomUp;

        /// <summary>
        /// Mouse position and per-button state, all zeroed in the constructor.
        /// </summary>
        Point MousePoint;
        Point MousePointB;
        int MouseDownL;
        int MouseDownM;
        int MouseDownR;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系飛跡データ読込UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 再読込ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 視点110のファイル読込1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 視点110のファイル保存0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系データ作成XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dOS画面を開くdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 印刷YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体系整合性確認YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 領域体系計算ZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 座標軸表示UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 投影方法WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示タイプXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ツールTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 視点の保存YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slot1Save;
        private System.Windows.Forms.ToolStripMenuItem slot2Save;
        private System.Windows.Forms.ToolStripMenuItem slot3Save;
        private System.Windows.Forms.ToolStripMenuItem slot4Save;
        private System.Windows.Forms.ToolStripMenuItem slot5Save;
        private System.Windows.Forms.ToolStripMenuItem slot6Save;
        private System.Windows.Forms.ToolStripMenuItem slot7Save;
        private System.Windows.Forms.ToolStripMenuItem slot8Save;
        private System.Windows.Forms.ToolStripMenuItem slot9Save;
        private System.Windows.Forms.ToolStripMenuItem slot10Save;
        private System.Windows.Forms.ToolStripMenuItem 視点の復帰ZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slot1Load;
        private System.Windows.Forms.ToolStripMenuItem slot2Load;
        private System.Windows.Forms.ToolStripMenuItem slot3Load;
        private System.Windows.Forms.ToolStripMenuItem slot4Load;
        private System.Windows.Forms.ToolStripMenuItem slot5Load;
        private System.Windows.Forms.ToolStripMenuItem slot6Load;
        private System.Windows.Forms.ToolStripMenuItem slot7Load;
        private System.Windows.Forms.ToolStripMenuItem slot8Load;
        private System.Windows.Forms.ToolStripMenuItem slot9Load;
        private System.Windows.Forms.ToolStripMenuItem slot10Load;
        private System.Windows.Forms.ToolStripMenuItem 動画表示YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使用方法ZToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ToolStripMenuItem oNToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem oFFToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 座標軸VToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem yZToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem xZToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem xYToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 平行投影YToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 透視投影ZToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 面表示YToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 線表示ZToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zYToolStripMenuItem;
        public System.Windows.Forms.OpenFileDialog openPicFileDialog;
        public System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// OpenGL control that every draw call in this class goes through; label1 is reparented
        /// onto it so it sits over the view.
        /// </summary>
        public telroVex.Utility.UGLControl glc;
        public System.Windows.Forms.SaveFileDialog saveMapFileDialog;
        private System.Windows.Forms.ToolStripMenuItem 開始SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停止SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 再開RToolStripMenuItem;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem 設定AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示設定ＣｈｅｃｋToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictBox;
        private System.Windows.Forms.PictureBox pictTitle;
        private System.Windows.Forms.PictureBox pictMemo;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.PictureBox areaBox1;
        private System.Windows.Forms.PictureBox areaBox2;
        private System.Windows.Forms.PictureBox areaBox3;
        private System.Windows.Forms.PictureBox areaBox4;

        public CGVIEW_TOP()
        {
            try
            {
                // A diagnostics BooleanSwitch read from the application configuration; when
                // enabled it forces English before InitializeComponent, so the localized form
                // resources load in English.
                BooleanSwitch switchEn = new BooleanSwitch("En_Switch", "");
                if (switchEn.Enabled)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en", false);
                }
                InitializeComponent();

                MousePoint = new Point(0, 0);
                MousePointB = new Point(0, 0);
                MouseDownL = 0;
                MouseDownM = 0;
                MouseDownR = 0;

                // Example: an executable in …/cgview/bin gives exepath …/cgview/bin, and geopath,
                // picpath and mappath …/cgview.
                exepath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                String fpath = Directory.GetParent(exepath).ToString();
                geopath = fpath;
                picpath = fpath;
                mappath = fpath;

                // The combo box lists every culture known to .NET, shown by its display name.
                comboBox1.DataSource = CultureInfo.GetCultures(CultureTypes.AllCultures);
                comboBox1.DisplayMember = "DisplayName";

                // Checked after the optional English override, so an enabled En_Switch always
                // yields false here.
                if (Thread.CurrentThread.CurrentUICulture.Name.StartsWith("ja"))
                {
                    Language_Japanese = true;
                }
                else
                {
                    Language_Japanese = false;
                }

                // Makes label1 a child of the GL control, so it draws over the 3D view instead of
                // behind it.
                label1.Parent = glc;
                areaBox1.Visible = false;
                areaBox2.Visible = false;
                areaBox3.Visible = false;
                areaBox4.Visible = false;

                timeNow = 0.0;
                timeNext = 0.0;
                dataLastTime = 0.0;

                MakeOpeningFile();

                iniCGView = new IniCGView();
                iniCGView.ReadIni(this);
                iniCGView.SetViewSetting(vs);
                // The three labels take their colours from the ini settings, so ReadIni must
                // already have run.
                label1.BackColor = iniCGView.BackColor;
                label1.ForeColor = iniCGView.ForeColor;
                label2.BackColor = iniCGView.BackColor;
                label2.ForeColor = iniCGView.ForeColor;
                label3.BackColor = iniCGView.BackColor;
                label3.ForeColor = iniCGView.ForeColor;
                MenuOnOff(0);
                geoFormShow = false;
                settingFormShow = false;
                // Assigning through the property, not pFileName, also sets the window title;
                // Language_Japanese is already set at this point, so the title language is right.
                FileName = "Opening Data";
                pictBox.Visible = false;
                pictTitle.Visible = false;
                pictMemo.Visible = false;
            }
            catch
            {
                // Rethrows the original exception unchanged, so any setup failure propagates to
                // whoever creates the form.
                throw;
            }
        }

        #region file name

        /// <summary>
        /// Setting the name also rebuilds the window title in the current language, e.g. "particle
        /// trajectory and geometry display program - Opening Data".
        /// </summary>
        public String FileName
        {
            get { return pFileName; }
            set
            {
                pFileName = value;
                if (Language_Japanese)
                {
                    this.Text = "軌跡とジオメトリー表示ソフト - " + pFileName;
                }
                else
                {
                    this.Text = "particle trajectory and geometry display program - " + pFileName;
                }

            }
        }

        /// <summary>
        /// With docheck true, appends the time window to the title, e.g. timeNow 1.5 and timeNext 2
        /// give "… - name : 1.5 - 2" (Japanese uses "～"); with false it restores the plain title
        /// without changing pFileName.
        /// </summary>
        public void FileNameandTimer(bool docheck)
        {
            if (docheck)
            {
                if (Language_Japanese)
                {
                    // ToString uses the current culture, so the decimal separator in the title
                    // follows the UI locale.
                    this.Text = "軌跡とジオメトリー表示ソフト - " + pFileName + " : " + timeNow.ToString() + " ～ " + timeNext.ToString();
                }
                else
                {
                    this.Text = "particle trajectory and geometry display program - " + pFileName + " : " + timeNow.ToString() + " - " + timeNext.ToString();
                }
            }
            else
            {
                if (Language_Japanese)
                {
                    this.Text = "軌跡とジオメトリー表示ソフト - " + pFileName;
                }
                else
                {
                    this.Text = "particle trajectory and geometry display program - " + pFileName;
                }

            }
        }

        #endregion

        #region mycode

        /// <summary>
        /// Draws whichever view vs.ShowKind selects: 0 draws geometry surfaces, 1 colours by zone,
        /// 2 colours by material; other values draw nothing.
        /// </summary>
        void DrawGeometry()
        {
            try
            {
                if (ep == null) return;

                int i, m, n;

                #region geometry

                // Depth testing is turned off while geometry surfaces are drawn, so nearer faces
                // never hide farther ones, then turned back on at the end of this branch.
                if (vs.ShowKind == 0)
                {
                    OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.DepthTest);

                    // Surface mode fills translucent polygons at alpha 72 of 255 using standard
                    // alpha blending; otherwise each surface is outlined as an opaque line loop.
                    if (vs.VisibleSurface)
                    {
                        OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
                        OpenTK.Graphics.OpenGL.GL.BlendFunc(OpenTK.Graphics.OpenGL.BlendingFactorSrc.SrcAlpha, OpenTK.Graphics.OpenGL.BlendingFactorDest.OneMinusSrcAlpha);

                        // vs.Geom must have at least as many entries as ep.Geoms, because both are
                        // indexed with the same i.
                        for (i = 0; i < ep.Geoms.Count; i++)
                        {
                            if (vs.Geom[i].Visible)
                            {
                                OpenTK.Graphics.OpenGL.GL.Color4(vs.Geom[i].Color.R, vs.Geom[i].Color.G, vs.Geom[i].Color.B, (byte)72);
                                // A geometry whose Surf is null is skipped, not treated as an
                                // error.
                                if (ep.Geoms[i].Surf != null)
                                foreach (Surface surf in ep.Geoms[i].Surf)
                                {
                                    glc.glPolygon(surf.Vert, surf.Norm);
                                }
                            }
                        }
                        // Restores the default additive blend equation before blending is switched
                        // off.
                        OpenTK.Graphics.OpenGL.GL.BlendEquation(OpenTK.Graphics.OpenGL.BlendEquationMode.FuncAdd);
                        OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
                    }
                    else
                    {
                        for (i = 0; i < ep.Geoms.Count; i++)
                        {
                            if (vs.Geom[i].Visible)
                            {
                                OpenTK.Graphics.OpenGL.GL.Color3(vs.Geom[i].Color);
                                if (ep.Geoms[i].Surf != null)
                                foreach (Surface surf in ep.Geoms[i].Surf)
                                {
                                    glc.glLineLoop(surf.Vert);
                                }
                            }
                        }
                    }
                    OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.DepthTest);
                }
                else if (vs.ShowKind == 1 || vs.ShowKind == 2)
                {
                    // Zone and material modes keep depth testing enabled and blend translucent
                    // colours.
                    OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.Blend);
                    OpenTK.Graphics.OpenGL.GL.BlendFunc(OpenTK.Graphics.OpenGL.BlendingFactorSrc.SrcAlpha, OpenTK.Graphics.OpenGL.BlendingFactorDest.OneMinusSrcAlpha);

                    // geomUp is rebuilt from the current geometries before any zone is drawn,
                    // because DrawZone leads to drawing paths that can read it.
                    geomUp = VolumeUp(ep.Geoms);

                    if (vs.ShowKind == 1)
                    {
                        // Zones are drawn from the last index down to the first, which fixes the
                        // blending order.
                        for (n = ep.Count() - 1; n >= 0; n--)
                        {
                            if (vs.Zone[n].Visible)
                            {
                                DrawZone(n, vs.Zone[n].Color);
                            }
                        }

                    }
                    else
                    {
                        // Material numbers are 1-based: vs.Material[0] colours zones whose
                        // Material is 1. A zone whose material has no entry in vs.Material is
                        // never drawn in this mode, and every visible material rescans all zones.
                        for (m = vs.Material.Count() - 1; m >= 0; m--)
                        {
                            if (vs.Material[m].Visible)
                            {
                                for (n = ep.Count() - 1; n >= 0; n--)
                                {
                                    if (ep[n].Material == (m + 1))
                                    {
                                        DrawZone(n, vs.Material[m].Color);
                                    }
                                }
                            }
                        }
                    }

                    OpenTK.Graphics.OpenGL.GL.BlendEquation(OpenTK.Graphics.OpenGL.BlendEquationMode.FuncAdd);
                    OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.Blend);

                }
                #endregion
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Draws one geometry by number. igeo 0 means the cut geometry iniCGView.CutGeos[0], drawn
        /// with every surface's vertex order reversed and normals negated, which flips which side
        /// faces outward; iflag is ignored in that case.
        /// </summary>
        public void DrawCGOpenGL(int igeo, int iflag)
        {
            if (igeo == 0)
            {
                foreach (Surface surf in iniCGView.CutGeos[0].Surf)
                {
                    // Vector3d is a struct, so setting X, Y and Z on an array element writes
                    // straight into the array. Example: vertices a, b, c become c, b, a, and
                    // normal n becomes -n.
                    Vector3d[] ver = new Vector3d[surf.Vert.Count()];
                    for (int i = 0; i < surf.Vert.Count(); i++)
                    {
                        ver[surf.Vert.Count() - 1 - i].X = surf.Vert[i].X;
                        ver[surf.Vert.Count() - 1 - i].Y = surf.Vert[i].Y;
                        ver[surf.Vert.Count() - 1 - i].Z = surf.Vert[i].Z;
                    }
                    Vector3d[] nor = new Vector3d[surf.Norm.Count()];
                    for (int i = 0; i < surf.Norm.Count(); i++)
                    {
                        nor[surf.Norm.Count() - 1 - i].X = -surf.Norm[i].X;
                        nor[surf.Norm.Count() - 1 - i].Y = -surf.Norm[i].Y;
                        nor[surf.Norm.Count() - 1 - i].Z = -surf.Norm[i].Z;
                    }
                    glc.glPolygon(ver, nor);
                }
            }
            else
            {
                // Flag 0 draws only the first surface of each geometry with a matching Number,
                // because the break leaves just the inner loop. It returns as soon as a matching
                // geometry has no surfaces.
                if (iflag == 0)
                {
                    foreach (Geometry g in ep.Geoms)
                    {
                        if (g.Number == igeo)
                        {
                            if (g.Surf == null || g.Surf.Count() <= 0)
                                return;
                            foreach (Surface surf in g.Surf)
                            {
                                glc.glPolygon(surf.Vert, surf.Norm);
                                break;
                            }
                        }
                    }
                }
                else if (iflag == 1)
                {
                    // Flag 1 draws every surface of the first matching geometry as stored, then
                    // stops searching.
                    for (int i = 0; i < ep.Geoms.Count(); i++)
                    {
                        if (ep.Geoms[i].Number == igeo)
                        {
                            if (ep.Geoms[i].Surf != null)
                            foreach (Surface surf in ep.Geoms[i].Surf)
                            {
                                glc.glPolygon(surf.Vert, surf.Norm);
                            }
                            break;
                        }
                    }
                }
                else if (iflag == 2)
                {
                    // Flag 2 draws the geomUp entry at the matching geometry's index, with the
                    // same reversal and negation as the cut geometry; any iflag other than 0, 1 or
                    // 2 draws nothing.
                    for (int i = 0; i < ep.Geoms.Count(); i++)
                    {
                        if (ep.Geoms[i].Number == igeo)
                        {
                            foreach (Surface surf in geomUp[i].Surf)
                            {
                                Vector3d[] ver = new Vector3d[surf.Vert.Count()];
                                for (int j = 0; j < surf.Vert.Count(); j++)
                                {
                                    ver[surf.Vert.Count() - 1 - j].X = surf.Vert[j].X;
                                    ver[surf.Vert.Count() - 1 - j].Y = surf.Vert[j].Y;
                                    ver[surf.Vert.Count() - 1 - j].Z = surf.Vert[j].Z;
                                }
                                Vector3d[] nor = new Vector3d[surf.Norm.Count()];
                                for (int j = 0; j < surf.Norm.Count(); j++)
                                {
                                    nor[surf.Norm.Count() - 1 - j].X = -surf.Norm[j].X;
                                    nor[surf.Norm.Count() - 1 - j].Y = -surf.Norm[j].Y;
                                    nor[surf.Norm.Count() - 1 - j].Z = -surf.Norm[j].Z;
                                }
                                glc.glPolygon(ver, nor);
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one geometry between SetLine and UnSetLine using the ini line width. A positive
        /// isgn draws the stored surfaces, while zero or a negative value draws the flipped geomUp
        /// version.
        /// </summary>
        public void DrawCG(int igeo, int isgn)
        {
            SetLine(1, 0, iniCGView.GeoWidth);
            if (igeo == 0)
            {
                // For the cut geometry, -1 is passed only because DrawCGOpenGL ignores iflag when
                // igeo is 0.
                DrawCGOpenGL(0, -1);
            }
            else
            {
                // An igeo that matches no geometry draws nothing, but SetLine and UnSetLine are
                // still both called.
                for (int i = 0; i < ep.Geoms.Count(); i++)
                {
                    if (ep.Geoms[i].Number == igeo)
                    {
                        if (isgn > 0)
                        {
                            DrawCGOpenGL(igeo, 1);
                        }
                        else
                        {
                            DrawCGOpenGL(igeo, 2);
                        }
                        break;
                    }
                }
            }
            UnSetLine();
        }

        /// <summary>
        /// Each ZoneFine of zone i is a list of signed geometry numbers. It is copied with the
        /// non-negative entries first and the negative entries after, each group keeping its order;
        /// e.g. [3, -5, 2, -1] becomes [3, 2, -5, -1].
        /// </summary>
        public void DrawZone(int i, Color color)
        {
            foreach (ZoneFine zr in ep[i])
            {
                ZoneFine zr2 = new ZoneFine(new int[0]);
                for (int j = 0; j < zr.Count(); j++)
                {
                    // Zero counts as non-negative, so it lands in the first group.
                    if (zr[j] >= 0)
                    {
                        zr2.Add(zr[j]);
                    }
                }
                for (int j = 0; j < zr.Count(); j++)
                {
                    if (zr[j] < 0)
                    {
                        zr2.Add(zr[j]);
                    }
                }
                // When cutting is on, the cut geometry's number is appended last, after the
                // reordered entries, before the list is drawn.
                if (iniCGView.CutOnOff)
                {
                    zr2.Add(iniCGView.CutGeos[0].Number);
                }
                DrawCGZone(zr2, color);
            }
        }

        #endregion

    }
}
