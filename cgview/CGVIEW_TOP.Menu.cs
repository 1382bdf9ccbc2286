/*
 * Drives the viewer window's menu commands, text overlays, OpenGL painting, printing and view
 * direction, working on state shared across the partial class: the loaded data ep, the view
 * setting vs, the settings object iniCGView, the GL control glc and the range boxRange. Loading or
 * reloading a file rebuilds ep and vs, derives an end time, animation step and axis sizes from the
 * data, copies them into iniCGView and vs, and sets glc's direction and projection from iniCGView.
 * Painting draws geometry, then sources, then an axis scaled from boxRange when glc.ShowAxis is
 * set, and outlines a selection rectangle with four thin controls while Shift and a mouse button
 * are held. The axis and direction handlers keep the menu ticks in step with glc and vs, and
 * printing saves the GL view to a temporary bitmap and scales it onto the page.
 */
using System;
using System.Linq;
using telroVex.Core;
using System.Windows.Forms;
using System.IO;
using System.Drawing;           //色の定義
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;
using telroVex.Utility;

namespace cgview
{
    public partial class CGVIEW_TOP : Form
    {
        /// <summary>
        /// Has no body, so clicking the tab page does nothing here.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        //描画画面

        public void ShowTitle()
        {
            // Renders vs.Title into a new bitmap shown in pictTitle when vs.VisibleTitle is set,
            // and otherwise only hides the box; any exception is rethrown unchanged to the caller.
            try
            {
                if (vs.VisibleTitle == true)
                {
                    // CNT stays 0 for an empty title list, so the strip is still 10 pixels high
                    // and the drawing loop below does not run.
                    int CNT = 0;
                    if (vs.Title.Count() > 0)
                    {
                        // Each entry is one line, drawn 20 pixels below the one before.
                        CNT = vs.Title.Count();
                    }
                    // Each line takes 20 pixels and 10 pixels of margin are added: one line gives
                    // a 30-pixel strip, two give 50.
                    pictTitle.Height = CNT * 20 + 10;
                    // The width is fixed at 300 pixels whatever the text length, so any part of a
                    // longer line past the bitmap edge is not shown.
                    pictTitle.Width = 300;
                    Bitmap B1 = new Bitmap(pictTitle.Width, pictTitle.Height);

                    Graphics G1 = Graphics.FromImage(B1);

                    Font G1Font = new Font("MS UI Gothic", 10);
                    Brush G1Brush = Brushes.White;
                    // Text is black on a white background and white on any other colour; the box's
                    // back colour is set to the same iniCGView.BackColor further down, so text and
                    // background are chosen from one value.
                    if (iniCGView.BackColor == Color.White) G1Brush = Brushes.Black;

                    // G1j is the y offset of the current line: 0 for the first entry, 20 for the
                    // second, 40 for the third.
                    int G1j=0;
                    for(int j=0; j < vs.Title.Count(); j++)
                    {
                        G1.DrawString(vs.Title[j], G1Font, G1Brush, 0.0f,G1j);
                        G1j += 20;
                    }

                    // The Graphics and Font made here are disposed once drawing ends; the brush
                    // comes from the shared Brushes set and is not disposed.
                    G1.Dispose();
                    G1Font.Dispose();
                    // The old image is disposed only after the new bitmap is fully drawn and just
                    // before it is replaced, so each box holds one live bitmap.
                    if (pictTitle.Image != null) pictTitle.Image.Dispose();
                    pictTitle.Image = B1;
                    pictTitle.BackColor = iniCGView.BackColor;
                    pictTitle.Visible = true;
                }
                else
                {
                    pictTitle.Visible = false;
                }
            }
            catch
            {
                throw;
            }
           
        }

        /// <summary>
        /// Same layout as ShowTitle but for vs.MemoText in pictMemo under vs.VisibleMemoText: 300
        /// pixels wide and 20 pixels per line plus 10, so three memo lines give a 70-pixel box.
        /// </summary>
        public void ShowMemo()
        {
            try
            {
                if (vs.VisibleMemoText == true)
                {
                    int CNT = 0;
                    if (vs.MemoText.Count() > 0)
                    {
                        // One line per entry, as for the title.
                        CNT = vs.MemoText.Count();
                    }
                    pictMemo.Height = CNT * 20 + 10;
                    pictMemo.Width = 300;
                    Bitmap B1 = new Bitmap(pictMemo.Width, pictMemo.Height);

                    Graphics G1 = Graphics.FromImage(B1);

                    Font G1Font = new Font("MS UI Gothic", 10);
                    Brush G1Brush = Brushes.White;
                    if (iniCGView.BackColor == Color.White) G1Brush = Brushes.Black;
                    int G1j = 0;
                    for (int j = 0; j < vs.MemoText.Count(); j++)
                    {
                        G1.DrawString(vs.MemoText[j], G1Font, G1Brush, 0.0f, G1j);
                        G1j += 20;
                    }
                    G1.Dispose();
                    G1Font.Dispose();
                    if (pictMemo.Image != null) pictMemo.Image.Dispose();
                    pictMemo.Image = B1;
                    pictMemo.BackColor = iniCGView.BackColor;
                    pictMemo.Visible = true;
                }
                else
                {
                    // Hiding leaves the last rendered image in place; it is replaced the next time
                    // the memo is shown.
                    pictMemo.Visible = false;
                }
            }
            catch
            {
                throw;
            }
        }
        //ロード

        private void CGVIEW_TOP_Load(object sender, EventArgs e)
        {
            try
            {
                // The GL control starts with the form's client width and an eye distance of 30,
                // which a file load later replaces with boxRange.
                glc.Width = ClientSize.Width;
                glc.EyeLen = 30.0;

                // The main window stays above others; opening the geometry or check forms clears
                // this so the child form can be on top.
                this.TopMost=true;
            }
            catch (Exception ex){
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }       
        }

        //データ読込

        private void 体系飛跡データ読込UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Loads a picture data file picked by the user and rebuilds all derived view state
            // from it; 再読込ToolStripMenuItem_Click repeats the same steps for the stored FileName
            // without a dialog.
            try
            {
                // Any open settings form is closed before vs is replaced below.
                if(settingFormShow == true) fmSetting.Close();
                // The dialog opens in the folder of the last loaded file; picpath is updated only
                // after a successful read, so the next load starts there.
                openPicFileDialog.InitialDirectory = picpath;
                openPicFileDialog.FileName = "";
                //画像ファイル選択ダイアログの表示
                if (openPicFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ep = new EGSPict();
                    // ep is replaced before Read; if Read throws, the catch block sets ep to
                    // another new EGSPict, while FileName, picpath and vs keep their old values.
                    ep.Read(openPicFileDialog.FileName);    //ファイル読込
                    FileName = openPicFileDialog.FileName;  //ファイル名格納
                    picpath = Path.GetDirectoryName(FileName);  //ファイルパス格納

                    //終了時間の格納
                    dataLastTime = ep.GetMaxLife();

                    vs = new UserClasses.ViewSetting(ep);

                    // The end time is padded by 0.5% and rounded to three significant digits
                    // through scientific formatting: a maximum life of 1.234E-05 becomes
                    // 1.24017E-05, formatted as 1.24E-05 and parsed back to 1.24E-05.
                    string buf1 = String.Format("{0:0.00E+00}", dataLastTime * 1.005);
                    dataLastTime = Double.Parse(buf1);

                    vs.LastTime = dataLastTime;
                    // The animation step is a tenth of the end time, so with LastTime 1.24E-05 the
                    // step is 1.24E-06 and an animation from 0 to the end takes ten steps.
                    vs.TimeStep = dataLastTime / 10.0;
                    // The history range end is set to the particle count in both vs and iniCGView.
                    vs.HistoryViewData2 = ep.Particle.Count;
                    iniCGView.Animation = vs.VisibleLife;
                    iniCGView.AnimationStart = 0;
                    iniCGView.AnimationStep = vs.TimeStep;
                    iniCGView.AnimationLast = vs.LastTime;
                    iniCGView.HistoryEnd = ep.Particle.Count;
                    // Every saved setting (colours, cut box, history range, latch, particles) is
                    // handed over as at the start, with the end and animation values just set.
                    iniCGView.SetViewSetting(vs);

                    //形状(サーフェース表示用)の作成
                    for (int i = 0; i < ep.Geoms.Count; i++)
                    {
                        // Surfaces are built for every geometry before the range is known;
                        // geometries whose Name() is "HAF" are then rebuilt below with boxRange,
                        // which needs ep.MaxRange() first.
                        ep.Geoms[i].MakeSurface();
                    }

                    //表示範囲設定
                    boxRange = ep.MaxRange();

                    for (int i = 0; i < ep.Geoms.Count; i++)
                    {
                        if (ep.Geoms[i].Name() == "HAF")
                        {
                            ep.Geoms[i].MakeSurface(boxRange);
                        }
                    }

                    // The eye distance follows the data range, replacing the fixed 30 set at form
                    // load.
                    glc.EyeLen = boxRange * 1.0;

                    //文字列編集
                    buf1 = String.Format("{0:0.0E+00}", boxRange * 1.5);

                    //文字列から数値を取り出す
                    int Num1 = (int)(Double.Parse(buf1.Substring(0, 3)) + 0.5);
                    // boxRange*1.5 is formatted with a one-digit mantissa, which is rounded to a
                    // whole number (Num1 above), while this line reads the signed exponent from
                    // characters 4 to 6: boxRange 40 gives 6.0E+01, Num1 6, exponent 1, Value1 60;
                    // boxRange 30 gives 4.5E+01, Num1 5, Value1 50.
                    double buf2 = Double.Parse(buf1.Substring(4, 3));
                    double Value1 = Num1 * Math.Pow(10, buf2);

                    // Tick size, arrow size and label size are 4% of Value1 and tick spacing 5%:
                    // with Value1 60, the sizes are 2.4 and the spacing 3.
                    iniCGView.AxDivSize = Value1 * 0.04;
                    iniCGView.AxDivSpace = Value1 * 0.05;
                    iniCGView.AxArrowSize = Value1 * 0.04;
                    iniCGView.AxStrSize = Value1*0.04;
                    iniCGView.AxStrSpace = 5;
                    iniCGView.AxUnits = "cm";

                    // The same axis values are copied into vs so the view setting and iniCGView
                    // agree.
                    vs.MemoryLength = iniCGView.AxDivSize; 
                    vs.MemoryUnit = iniCGView.AxUnits;
                    vs.MemoryStep = iniCGView.AxDivSpace; 
                    vs.ArrowSize = iniCGView.AxArrowSize; 
                    vs.AxisTextSize = iniCGView.AxStrSize;
                    vs.AxisTextStep = iniCGView.AxStrSpace;

                    // 設定ファイルのメニュー使用可
                    設定SToolStripMenuItem.Enabled = true;
                    // These menus are enabled only when the read above has succeeded, since an
                    // exception skips straight to the catch block.
                    再読込ToolStripMenuItem.Enabled = true;

                    //軸表示
                    if (iniCGView.AxisData == 1)
                    {
                        // AxisData 1 shows the axis and any other value hides it; only
                        // vs.VisibleAxis changes here, while painting checks glc.ShowAxis, which
                        // the ON and OFF handlers set.
                        vs.VisibleAxis = true;
                    }
                    else
                    {
                        vs.VisibleAxis = false;
                    }

                    //サーフェース表示
                    if (iniCGView.DrawType == 0)
                    {
                        // DrawType 0 selects surface display and any other value selects line
                        // display.
                        vs.VisibleSurface = true;
                    }
                    else
                    {
                        vs.VisibleSurface = false;
                    }

                    //正射影表示の方向決定
                    switch (iniCGView.DirectionType)
                    {
                        // Only the values 0, 1, 3 and 5 map to a direction; any other
                        // DirectionType leaves glc.Direction as it was.
                        case 0:
                            glc.Direction = UGLControl.DirectionType.XY;
                            break;
                        case 1:
                            glc.Direction = UGLControl.DirectionType.ZX;
                            break;
                        case 3:
                            glc.Direction = UGLControl.DirectionType.YZ;
                            break;
                        case 5:
                            glc.Direction = UGLControl.DirectionType.ZY;
                            break;
                    }

                    //表示モードの切り替え
                    if (iniCGView.ViewMode == 1)
                    {
                        // ViewMode 1 sets projection 1; every other value sets projection 0.
                        glc.Projection = 1;
                    }
                    else
                    {
                        glc.Projection = 0;
                    }

                    //表示見直し
                    if (vs.VisibleLife) MenuOnOff(2);
                    else MenuOnOff(1);

                    // The menu state and the animation flag are both chosen from vs.VisibleLife,
                    // MenuOnOff(2) when it is set and MenuOnOff(1) when not.
                    if (vs.VisibleLife) iniCGView.Animation = true;
                    else iniCGView.Animation = false;

                }
            }
            catch (Exception ex) //エラー発生
            {
                // On any failure ep is left as an empty EGSPict and the full exception text is
                // shown.
                ep = new EGSPict();
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //描画

        private void glc_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Paints one frame between BeginPaint and EndPaint: clear to vs.BackGround, draw
                // geometry, then sources, then the axis; the selection outline is handled after
                // EndPaint because it uses WinForms controls, not GL.
                glc.BeginPaint();
                //スタート時の背景色
                glc.Clear(vs.BackGround, 1.0, 255);
                
                //Ｚ値を優先する、視点に近いモノを先に書く、照明、ライト０の明かり
                glc.Enable(EnableCap.DepthTest, EnableCap.CullFace, EnableCap.Lighting, EnableCap.Light0);

                // Lighting is switched off right after being enabled along with depth test, face
                // culling and Light0, so DrawGeometry starts with lighting off; Light0 is disabled
                // only once the geometry is drawn.
                glc.Disable(EnableCap.Lighting);
                GL.Material(MaterialFace.Front, MaterialParameter.Ambient, new Color4(Color.Yellow));
                GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, new Color4(Color.Yellow));

                //ジオメトリー描画
                DrawGeometry();

                GL.Disable(EnableCap.Light0);

                //線源オブジェクトの描画
                DrawSource();

                //スケール描画
                GL.Color3(vs.ForeGround);

                // The axis length is boxRange*1.5, the same value the load step uses to size ticks
                // and labels.
                if ((glc.ShowAxis))
                {
                    DrawAxis(boxRange * 1.5);
                }

                glc.EndPaint();

                // While Shift is held and any mouse button is down, four 2-pixel controls outline
                // the rectangle between the press point and the current mouse point; otherwise all
                // four are hidden.
                if ((glc.ShiftKey == true) && (glc.MouseDownL == 1 || glc.MouseDownM == 1 || glc.MouseDownR == 1))
                {
                    Point n1 = glc.MousePoint, n2 = glc.MouseDownPoint;
                    // n3 and n4 are the smaller x and y of the two corners, the rectangle's left
                    // and top: mouse at (20, 120) and press at (50, 80) give n3 20 and n4 80.
                    int n3 = n1.X, n4 = n1.Y;
                    if (n3 > n2.X) n3 = n2.X;
                    if (n4 > n2.Y) n4 = n2.Y;

                    areaBox1.BackColor = iniCGView.ForeColor;
                    areaBox2.BackColor = iniCGView.ForeColor;
                    areaBox3.BackColor = iniCGView.ForeColor;
                    areaBox4.BackColor = iniCGView.ForeColor;


                    // areaBox1 and areaBox3 are the vertical edges at the current and pressed x,
                    // areaBox2 and areaBox4 the horizontal edges at the current and pressed y;
                    // each starts 1 pixel early and is 2 pixels longer so the edges meet at the
                    // corners, giving in the example vertical edges from y 79, 42 pixels long.
                    areaBox1.Left = n1.X - 1;
                    areaBox1.Top = n4 - 1;
                    areaBox1.Width = 2;
                    areaBox1.Height = Math.Abs(n1.Y - n2.Y) + 2;
                    areaBox1.Visible=true;

                    areaBox2.Left = n3 - 1;
                    areaBox2.Top = n1.Y - 1;
                    areaBox2.Width = Math.Abs(n1.X - n2.X) + 2;
                    areaBox2.Height = 2;
                    areaBox2.Visible = true;

                    areaBox3.Left = n2.X - 1;
                    areaBox3.Top = n4 - 1;
                    areaBox3.Width = 2;
                    areaBox3.Height = Math.Abs(n1.Y - n2.Y) + 2;
                    areaBox3.Visible = true;

                    areaBox4.Left = n3 - 1;
                    areaBox4.Top = n2.Y - 1;
                    areaBox4.Width = Math.Abs(n1.X - n2.X) + 2;
                    areaBox4.Height = 2;
                    areaBox4.Visible = true;
                }
                else
                {
                    areaBox1.Visible = false;
                    areaBox2.Visible = false;
                    areaBox3.Visible = false;
                    areaBox4.Visible = false;
                }

            }
            catch (Exception ex){
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
              
        }

        /// <summary>
        /// Has no body, so choosing this menu item does nothing here.
        /// </summary>
        private void 設定SToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 表示設定ＣｈｅｃｋToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // vs is loaded into the dialog, the dialog is shown modally, and vs is read back
                // after it closes whatever button closed it, before the dialog is disposed.
                FmCGViewSetting fm = new FmCGViewSetting();
                fm.SetForm(vs);
                fm.ShowDialog();
                fm.GetForm(vs);
                fm.Dispose();
                // The axis choice is applied as IniCGView applies a stored one, so the menu
                // ticks follow.
                if (vs.VisibleAxis) oNToolStripMenuItem_Click(this, e);
                else oFFToolStripMenuItem_Click(this, e);
            }
            catch(Exception ex){
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void 終了ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The path file is deleted and recreated empty, so a folder left blank this
                // session is not carried over; then each non-empty path among geopath, picpath and
                // mappath is written under section Dir.
                if (System.IO.File.Exists(exepath + "\\cgview_path.ini"))
                {
                    System.IO.File.Delete(exepath + "\\cgview_path.ini");
                }
                StreamWriter sw = File.CreateText(exepath + "\\cgview_path.ini");
                // The writer is closed at once so the empty file exists and is released before
                // iniFile writes to it.
                sw.Close();

                iniFile getIni = new iniFile(exepath + "\\cgview_path.ini");

                if(geopath != "")
                {
                    getIni.WriteString("Dir", "GeoPath", geopath);
                }
                if(picpath != "")
                {
                    getIni.WriteString("Dir", "PicPath", picpath);
                }
                if(mappath !="")
                {
                    getIni.WriteString("Dir", "MapPath", mappath);
                }

                // The form closes only after all writes succeed; any exception shows a message and
                // leaves the window open.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void 体系データ作成XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //データ作成のところのボタン処理

            try
            {
                // The menu state is switched with MenuOnOff(3) on every click, whether or not the
                // child form already exists.
                MenuOnOff(3);

                // geoFormShow keeps a single geometry form: the first click creates it, named NEW
                // plus the current childFormNumber, which is then incremented; later clicks only
                // put the existing form above this window.
                if (geoFormShow == false)
                {
                    childForm = new FmEGSChild(this);
                    childForm.FileName = string.Format("NEW{0}", childFormNumber++);
                    TopMost = false;
                    childForm.TopMost = true;
                    geoFormShow = true;
                    childForm.Show();
                }
                else
                {
                    TopMost = false;
                    childForm.TopMost = true;
                }
            }
            catch (Exception ex){
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void 体系整合性確認YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //整合性確認用ボタンの処理

            try
            {
                // Zones come from the loaded ep when there is no child form, copying its
                // geometries and each of its ep.Count entries, or from childForm.GetZones()
                // otherwise; the check form is created on first use and refreshed with ReShow
                // afterwards.
                if (checkFormShow == false)
                {
                    if (childForm == null)
                    {
                        zns = new Zones();
                        for (int i = 0; i < ep.Geoms.Count; i++)
                        {
                            zns.Geoms.Add(ep.Geoms[i]);
                        }
                        for (int i = 0; i < ep.Count; i++)
                        {
                            zns.Add(ep[i]);
                        }
                    }
                    else
                    {
                        zns = childForm.GetZones();
                    }
                    checkFormShow = true;
                    fmCheck = new FmModelCheck(zns,this);
                    fmCheck.rootForm = this;
                }
                else
                {
                    if (childForm == null)
                    {
                        zns = new Zones();
                        for (int i = 0; i < ep.Geoms.Count; i++)
                        {
                            zns.Geoms.Add(ep.Geoms[i]);
                        }
                        for (int i = 0; i < ep.Count; i++)
                        {
                            zns.Add(ep[i]);
                        }
                    }
                    else
                    {
                        zns = childForm.GetZones();
                    }
                    fmCheck.rootForm = this;
                    fmCheck.ReShow(zns);
                }
                // The check form is placed above this window and shown on both paths.
                TopMost = false;
                fmCheck.TopMost = true;
                fmCheck.Show();
            }
            catch (Exception ex){
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dOS画面を開くdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts a command prompt; the process object returned is not kept.
            System.Diagnostics.Process.Start(@"cmd.exe");
        }

        private void 再読込ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repeats the load sequence for the stored FileName without a dialog, and does nothing
            // when FileName is empty or only whitespace; picpath is left unchanged.
            try
            {
                if (settingFormShow == true) fmSetting.Close();
                if (FileName.Trim() != "")
                {
                    ep = new EGSPict();
                    ep.Read(FileName);    //ファイル読込

                    //終了時間の格納
                    dataLastTime = ep.GetMaxLife();

                    vs = new UserClasses.ViewSetting(ep);

                    // Same padding and rounding as the load: an end time of 2.0E-03 becomes
                    // 2.01E-03, giving a step of 2.01E-04.
                    string buf1 = String.Format("{0:0.00E+00}", dataLastTime * 1.005);
                    dataLastTime = Double.Parse(buf1);

                    vs.LastTime = dataLastTime;
                    vs.TimeStep = dataLastTime / 10.0;
                    vs.HistoryViewData2 = ep.Particle.Count;
                    iniCGView.Animation = vs.VisibleLife;
                    iniCGView.AnimationStart = 0;
                    iniCGView.AnimationStep = vs.TimeStep;
                    iniCGView.AnimationLast = vs.LastTime;
                    iniCGView.HistoryEnd = ep.Particle.Count;
                    // Every saved setting (colours, cut box, history range, latch, particles) is
                    // handed over as at the start, with the end and animation values just set.
                    iniCGView.SetViewSetting(vs);

                    //形状(サーフェース表示用)の作成
                    for (int i = 0; i < ep.Geoms.Count; i++)
                    {
                        ep.Geoms[i].MakeSurface();
                    }

                    //表示範囲設定
                    boxRange = ep.MaxRange();

                    for (int i = 0; i < ep.Geoms.Count; i++)
                    {
                        if (ep.Geoms[i].Name() == "HAF")
                        {
                            // As in the load, only geometries named "HAF" get a second surface
                            // build with the range.
                            ep.Geoms[i].MakeSurface(boxRange);
                        }
                    }

                    glc.EyeLen = boxRange * 1.0;

                    //文字列編集
                    buf1 = String.Format("{0:0.0E+00}", boxRange * 1.5);

                    //文字列から数値を取り出す
                    int Num1 = (int)(Double.Parse(buf1.Substring(0, 3)) + 0.5);
                    // Same exponent reading as the load; boxRange 40 again gives Value1 60 and
                    // tick sizes of 2.4.
                    double buf2 = Double.Parse(buf1.Substring(4, 3));
                    double Value1 = Num1 * Math.Pow(10, buf2);

                    iniCGView.AxDivSize = Value1 * 0.04;
                    iniCGView.AxDivSpace = Value1 * 0.05;
                    iniCGView.AxArrowSize = Value1 * 0.04;
                    iniCGView.AxStrSize = Value1 * 0.04;
                    iniCGView.AxStrSpace = 5;
                    iniCGView.AxUnits = "cm";

                    vs.MemoryLength = iniCGView.AxDivSize;
                    vs.MemoryUnit = iniCGView.AxUnits;
                    vs.MemoryStep = iniCGView.AxDivSpace;
                    vs.ArrowSize = iniCGView.AxArrowSize;
                    vs.AxisTextSize = iniCGView.AxStrSize;
                    vs.AxisTextStep = iniCGView.AxStrSpace;

                    // 設定ファイルのメニュー使用可
                    設定SToolStripMenuItem.Enabled = true;
                    再読込ToolStripMenuItem.Enabled = true;

                    //軸表示
                    if (iniCGView.AxisData == 1)
                    {
                        vs.VisibleAxis = true;
                    }
                    else
                    {
                        vs.VisibleAxis = false;
                    }

                    //サーフェース表示
                    if (iniCGView.DrawType == 0)
                    {
                        vs.VisibleSurface = true;
                    }
                    else
                    {
                        vs.VisibleSurface = false;
                    }

                    //正射影表示の方向決定
                    switch (iniCGView.DirectionType)
                    {
                        case 0:
                            glc.Direction = UGLControl.DirectionType.XY;
                            break;
                        case 1:
                            glc.Direction = UGLControl.DirectionType.ZX;
                            break;
                        case 3:
                            glc.Direction = UGLControl.DirectionType.YZ;
                            break;
                        case 5:
                            glc.Direction = UGLControl.DirectionType.ZY;
                            break;
                    }

                    //表示モードの切り替え
                    if (iniCGView.ViewMode == 1)
                    {
                        glc.Projection = 1;
                    }
                    else
                    {
                        glc.Projection = 0;
                    }

                    //表示見直し
                    if (vs.VisibleLife) MenuOnOff(2);
                    else MenuOnOff(1);

                    if (vs.VisibleLife) iniCGView.Animation = true;
                    else iniCGView.Animation = false;
                }
            }
            catch (Exception ex) //エラー発生
            {
                // On failure ep is reset to an empty EGSPict and the message is shown, as in the
                // load handler.
                ep = new EGSPict();
                MessageBox.Show(ex.ToString(), Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //軸送り
        public void oNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets glc.ShowAxis, vs.VisibleAxis and iniCGView.AxisData together and ticks only ON;
            // 表示設定ＣｈｅｃｋToolStripMenuItem_Click also calls it after its dialog.
            glc.ShowAxis = true;
            vs.VisibleAxis = true;
            iniCGView.AxisData = 1;
            oNToolStripMenuItem.Checked = true;
            oFFToolStripMenuItem.Checked = false;
        }
        public void oFFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the same three values as the ON handler sets and ticks only OFF, so the menu
            // and the painted axis match.
            iniCGView.AxisData = 0;
            vs.VisibleAxis = false;
            glc.ShowAxis = false;
            oNToolStripMenuItem.Checked = false;
            oFFToolStripMenuItem.Checked = true;
        }
        public void 面表示YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only vs.VisibleSurface and the ticks change here; iniCGView.DrawType keeps its
            // value.
            面表示YToolStripMenuItem.Checked = true;
            線表示ZToolStripMenuItem.Checked = false;
            vs.VisibleSurface = true;
        }
        public void 線表示ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            面表示YToolStripMenuItem.Checked = false;
            線表示ZToolStripMenuItem.Checked = true;
            vs.VisibleSurface = false;
        }

        private void 印刷YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Each print is a single page drawn by pd_PrintPage, and it starts only when the
                // print dialog returns OK; exceptions are rethrown to the caller.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);

                PrintDialog pDialog = new PrintDialog();
                pDialog.Document = pd;

                if (pDialog.ShowDialog() == DialogResult.OK)
                {
                    pd.Print();
                }
            }
            catch
            {
                throw;
            }          
        }

        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The GL view is saved by getOPENGL_Map as Image_temp.bmp in the entry assembly's
            // folder, then read back to draw on the page.
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

            string fn1 = Path.Combine(path, "Image_temp.bmp");
            getOPENGL_Map(fn1);

            System.Drawing.Image im = System.Drawing.Image.FromFile(fn1);
            double pageHeight = e.MarginBounds.Height;
            double pageWidth = e.MarginBounds.Width;
            double heightRatio, widthRatio, h;
            int d1, d2;

            // The smaller of the two ratios is used so the image fits the margins without
            // distortion: margins 650×900 and an 800×600 image give ratios 0.8125 and 1.5, so
            // 0.8125 and a 650×487 drawing at the top-left margin.
            heightRatio = pageHeight / im.Height;
            widthRatio = pageWidth / im.Width;
            h = heightRatio;
            if (widthRatio < h)
            {
                h = widthRatio;
            }
            d1 = (int)(h * im.Height);
            d2 = (int)(h * im.Width);

            e.Graphics.DrawImage(im,
                                 e.MarginBounds.X, e.MarginBounds.Y,
                                 d2, d1);
            // The view always fits on one page.
            e.HasMorePages = false;
            // Disposing the image releases the temporary file, which stays open while the image is
            // in use.
            im.Dispose();
        }

        public void zYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each direction handler sets glc.Direction and ticks only its own item; the xZ item
            // maps to DirectionType.ZX.
            glc.Direction = UGLControl.DirectionType.ZY;
            zYToolStripMenuItem.Checked = true;
            yZToolStripMenuItem.Checked = false;
            xZToolStripMenuItem.Checked = false;
            xYToolStripMenuItem.Checked = false;
        }

        public void yZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            glc.Direction = UGLControl.DirectionType.YZ;
            zYToolStripMenuItem.Checked = false;
            yZToolStripMenuItem.Checked = true;
            xZToolStripMenuItem.Checked = false;
            xYToolStripMenuItem.Checked = false;
        }

        public void xZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            glc.Direction = UGLControl.DirectionType.ZX;
            zYToolStripMenuItem.Checked = false;
            yZToolStripMenuItem.Checked = false;
            xZToolStripMenuItem.Checked = true;
            xYToolStripMenuItem.Checked = false;
        }

        public void xYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            glc.Direction = UGLControl.DirectionType.XY;
            zYToolStripMenuItem.Checked = false;
            yZToolStripMenuItem.Checked = false;
            xZToolStripMenuItem.Checked = false;
            xYToolStripMenuItem.Checked = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick multiplies glc.matRotate by a 0.02-radian rotation about X and then about
            // Z and repaints, so the view turns a little further on every tick while the timer
            // runs.
            Matrix4d matRotX = Matrix4d.RotateX(0.02);
            Matrix4d matRotZ = Matrix4d.RotateZ(0.02);
            glc.matRotate = Matrix4d.Mult(glc.matRotate, matRotX);
            glc.matRotate = Matrix4d.Mult(glc.matRotate, matRotZ);
            glc.Refresh();
        }
    }
}
