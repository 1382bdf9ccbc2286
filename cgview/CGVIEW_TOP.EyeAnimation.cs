/*
 * Sets up and drives the main viewer form's display state: a built-in sample picture file,
 * projection switching, saving the rendered image, ten eye slots, menu enable sets, animation
 * playback, a volume-calculation window, a settings window, help, and dragging of overlay
 * controls. MakeOpeningFile writes a fixed picture file, reads it into ep, and derives boxRange,
 * which later sizes the eye distance and the drawn axes. Eye slots copy glc's eye length,
 * translation matrix and rotation matrix to and from iniCGView arrays. The animation menus set the
 * shared timeNow and timeNext fields and timer2, whose tick draws a frame and then advances the
 * pair. The overlay mouse handlers share MousePointB and the MouseDown flags across controls.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using UserClasses;
using telroVex.Core;
using telroVex.Utility;
using System.Dynamic;

namespace cgview
{
    public partial class CGVIEW_TOP : Form
    {
        /// <summary>
        /// Writes a fixed picture text to dummy.pic, which is a path relative to the current
        /// working directory and is overwritten each time. It then loads that file through EGSPict
        /// so the viewer has a scene before any user file is read.
        /// </summary>
        private void MakeOpeningFile()
        {
            string openFile = "dummy.pic";
            StreamWriter sr = new StreamWriter(openFile);
            // The lines are written in a fixed order and read back unchanged by ep.Read below, so
            // their order and spacing must stay as they are.
            sr.WriteLine("CSTA-FREE");
            sr.WriteLine("RCC 6 0.00E+00 0.00E+00 6.10E+00 0.00E+00 0.00E+00 7.90E+00 1.90E+00");
            sr.WriteLine("SPH 7 0.00E+00 0.00E+00 1.40E+01 1.90E+00");
            sr.WriteLine("RCC 5 0.00E+00 0.00E+00 6.00E+00 0.00E+00 0.00E+00 8.00E+00 2.00E+00");
            sr.WriteLine("SPH 8 0.00E+00 0.00E+00 1.40E+01 2.00E+00");
            sr.WriteLine("RCC 4 0.00E+00 0.00E+00 5.10E+00 0.00E+00 0.00E+00 1.49E+01 4.90E+00");
            sr.WriteLine("SPH 9 0.00E+00 0.00E+00 2.00E+01 4.90E+00");
            sr.WriteLine("RCC 3 0.00E+00 0.00E+00 5.00E+00 0.00E+00 0.00E+00 1.50E+01 5.00E+00");
            sr.WriteLine("SPH 10 0.00E+00 0.00E+00 2.00E+01 5.00E+00");
            sr.WriteLine("RCC 2 0.00E+00 0.00E+00 1.00E-01 0.00E+00 0.00E+00 2.98E+01 9.90E+00");
            sr.WriteLine("RCC 1 0.00E+00 0.00E+00 0.00E+00 0.00E+00 0.00E+00 3.00E+01 1.00E+01");
            sr.WriteLine("END");
            sr.WriteLine("Z1 6 OR 7");
            sr.WriteLine("Z2 5 -6 OR 8 -7 -5");
            sr.WriteLine("Z3 4 -5 -8 OR 9 -4");
            sr.WriteLine("Z4 3 -4 OR 10 -9 -3");
            sr.WriteLine("Z5 2 -3 -10");
            sr.WriteLine("Z6 1 -2");
            sr.WriteLine("Z7 -1");
            sr.WriteLine("END");
            sr.WriteLine("CEND");
            sr.WriteLine("MSTA");
            sr.WriteLine("7");
            sr.WriteLine("1 4 2 4 3 4 0");
            sr.WriteLine("MEND");
            sr.WriteLine("0 1");
            sr.WriteLine("4 -8.50E-01 -8.67E-01 7.67E+00 1.33E+00 1 1.00E+00");
            sr.WriteLine("4 -1.90E+00 2.45E-02 6.73E+00 1.33E+00 2 1.00E+00");
            sr.WriteLine("4 -2.00E+00 1.07E-01 6.65E+00 1.33E+00 3 1.00E+00");
            sr.WriteLine("4 -3.73E+00 1.58E+00 5.10E+00 1.33E+00 4 1.00E+00");
            sr.WriteLine("4 -3.84E+00 1.67E+00 5.00E+00 1.33E+00 5 1.00E+00");
            sr.WriteLine("4 -8.27E+00 5.44E+00 1.04E+00 1.33E+00 6 1.00E+00");
            sr.WriteLine("4 -8.35E+00 5.50E+00 9.68E-01 1.33E+00 7 1.00E+00");
            sr.WriteLine("-1");
            sr.WriteLine("4 -6.58E-01 -1.74E+00 7.42E+00 1.33E+00 1 1.00E+00");
            sr.WriteLine("4 -6.48E-01 -1.79E+00 7.45E+00 1.33E+00 2 1.00E+00");
            sr.WriteLine("4 -6.22E-01 -1.90E+00 7.53E+00 1.33E+00 3 1.00E+00");
            sr.WriteLine("4 4.75E-02 -4.90E+00 9.60E+00 1.33E+00 4 1.00E+00");
            sr.WriteLine("4 6.97E-02 -5.00E+00 9.66E+00 1.33E+00 5 1.00E+00");
            sr.WriteLine("4 1.15E+00 -9.83E+00 1.30E+01 1.33E+00 6 1.00E+00");
            sr.WriteLine("4 1.17E+00 -9.93E+00 1.31E+01 1.33E+00 7 1.00E+00");
            sr.WriteLine("-1");
            sr.WriteLine("9  1");
            sr.WriteLine("0 2");
            sr.WriteLine("4 6.60E-01 -1.27E+00 1.05E+01 1.33E+00 1 1.00E+00");
            sr.WriteLine("4 5.19E-01 -1.83E+00 1.06E+01 1.33E+00 2 1.00E+00");
            sr.WriteLine("4 4.91E-01 -1.94E+00 1.07E+01 1.33E+00 3 1.00E+00");
            sr.WriteLine("4 -2.50E-01 -4.89E+00 1.14E+01 1.33E+00 4 1.00E+00");
            sr.WriteLine("4 -2.75E-01 -4.99E+00 1.14E+01 1.33E+00 5 1.00E+00");
            sr.WriteLine("4 -1.48E+00 -9.79E+00 1.26E+01 1.33E+00 6 1.00E+00");
            sr.WriteLine("4 -1.50E+00 -9.89E+00 1.26E+01 1.33E+00 7 1.00E+00");
            sr.WriteLine("-1");
            sr.WriteLine("9  1");
            // The writer is closed before Read, so the whole text is flushed to disk before it is
            // read.
            sr.Close();
            // ep and vs are replaced here, so anything drawn afterwards uses this file's geometry
            // and a ViewSetting built from it.
            ep = new telroVex.Utility.EGSPict();
            ep.Read(openFile);
            vs = new ViewSetting(ep);
            // First surface pass for every geometry, without a range argument.
            for (int i = 0; i < ep.Geoms.Count; i++)
            {
                ep.Geoms[i].MakeSurface();
            }
            // boxRange is taken from the whole picture and then feeds the second pass and the eye
            // length below.
            boxRange = ep.MaxRange();
            // Geometries named HAF get their surface built again with boxRange, so this loop has
            // to follow MaxRange. The other geometries keep their first-pass surfaces.
            for (int i = 0; i < ep.Geoms.Count; i++)
            {
                if (ep.Geoms[i].Name() == "HAF")
                {
                    ep.Geoms[i].MakeSurface(boxRange);
                }
            }
            // The eye distance starts equal to the picture's range.
            glc.EyeLen = boxRange * 1;
        }

        /// <summary>
        /// 平行投影・透視投影を変更する場合の処理
        /// </summary>
        public void 平行投影YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two projection items act as a radio pair: each handler checks its own item and
            // unchecks the other, sets Projection (0 with the parallel item, 1 with the
            // perspective item) and redraws through Refresh.
            this.平行投影YToolStripMenuItem.Checked = true;
            this.透視投影ZToolStripMenuItem.Checked = false;
            this.glc.Projection = 0;
            this.glc.Refresh();
        }
        public void 透視投影ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.平行投影YToolStripMenuItem.Checked = false;
            this.透視投影ZToolStripMenuItem.Checked = true;
            this.glc.Projection = 1;
            this.glc.Refresh();
        }

        /// <summary>
        /// Asks for an image file name, starting in the last used map directory, and hands it to
        /// getOPENGL_Map. Cancelling the dialog does nothing.
        /// </summary>
        private void 名前を付けて保存WToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fName = "";
            try
            {
                saveMapFileDialog.InitialDirectory = mappath;
                saveMapFileDialog.FileName = "";

                if (saveMapFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fName = saveMapFileDialog.FileName;
                    //パスを保存する
                    mappath = Path.GetDirectoryName(fName);
                    getOPENGL_Map(fName);
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the dialog or from the save, is rethrown as a new Exception.
                // Its message holds the file name and the full text of the inner exception, in
                // Japanese or English according to the language flag. fName is still empty if the
                // dialog itself failed.
                if (Language_Japanese)
                {
                    throw (new Exception(string.Format("画像ファイル({0})の書込みでエラーが発生しました\n\n{1}",
                        Path.GetFileName(fName), ex.ToString())));
                }
                else
                {
                    throw (new Exception(string.Format(
                        "EError in writing Image File {0})\n\n{1}", Path.GetFileName(fName), ex.ToString())));
                }
            }
        }

        /// <summary>
        /// 現在の視点・回転・平行移動位置の保存と呼出し
        /// </summary>
        /// <param name="no"></param>
        public void EyeSave(int no)
        {
            // Slot numbers run from 1 to 10 on the menu and map to array index no - 1, so slot 1
            // is index 0; a number outside the arrays' range throws. Only glc's current values are
            // copied; nothing is written to disk here.
            iniCGView.MyEyePos[no - 1] = glc.EyeLen;
            iniCGView.MyTMat[no - 1] = glc.matTranslate;
            iniCGView.MyRMat[no - 1] = glc.matRotate;
        }
        /// <summary>
        /// Restores a slot only when its stored eye length is zero or more; a negative length marks
        /// the slot as empty and brings up a message instead. Only the glc fields are set here, and
        /// no Refresh is called.
        /// </summary>
        public void EyeLoad(int no)
        {
            if (iniCGView.MyEyePos[no - 1] >= 0)
            {
                glc.EyeLen = iniCGView.MyEyePos[no - 1];
                glc.matTranslate = iniCGView.MyTMat[no - 1];
                glc.matRotate = iniCGView.MyRMat[no - 1];
            }
            else
            {
                MessageBox.Show("Non saved data");
            }
        }
        /// <summary>
        /// Each of the ten save handlers and ten load handlers forwards its fixed slot number, 1 to
        /// 10, to EyeSave or EyeLoad.
        /// </summary>
        private void slot1Save_Click(object sender, EventArgs e)
        {
            EyeSave(1);
        }
        private void slot2Save_Click(object sender, EventArgs e)
        {
            EyeSave(2);
        }
        private void slot3Save_Click(object sender, EventArgs e)
        {
            EyeSave(3);
        }
        private void slot4Save_Click(object sender, EventArgs e)
        {
            EyeSave(4);
        }
        private void slot5Save_Click(object sender, EventArgs e)
        {
            EyeSave(5);
        }
        private void slot6Save_Click(object sender, EventArgs e)
        {
            EyeSave(6);
        }
        private void slot7Save_Click(object sender, EventArgs e)
        {
            EyeSave(7);
        }
        private void slot8Save_Click(object sender, EventArgs e)
        {
            EyeSave(8);
        }
        private void slot9Save_Click(object sender, EventArgs e)
        {
            EyeSave(9);
        }
        private void slot10Save_Click(object sender, EventArgs e)
        {
            EyeSave(10);
        }
        private void slot1Load_Click(object sender, EventArgs e)
        {
            EyeLoad(1);
        }
        private void slot2Load_Click(object sender, EventArgs e)
        {
            EyeLoad(2);
        }
        private void slot3Load_Click(object sender, EventArgs e)
        {
            EyeLoad(3);
        }
        private void slot4Load_Click(object sender, EventArgs e)
        {
            EyeLoad(4);
        }
        private void slot5Load_Click(object sender, EventArgs e)
        {
            EyeLoad(5);
        }
        private void slot6Load_Click(object sender, EventArgs e)
        {
            EyeLoad(6);
        }
        private void slot7Load_Click(object sender, EventArgs e)
        {
            EyeLoad(7);
        }
        private void slot8Load_Click(object sender, EventArgs e)
        {
            EyeLoad(8);
        }
        private void slot9Load_Click(object sender, EventArgs e)
        {
            EyeLoad(9);
        }
        private void slot10Load_Click(object sender, EventArgs e)
        {
            EyeLoad(10);
        }
        private void 視点110のファイル読込1ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Reading and writing the eye-slot file is handed to iniCGView, which receives this
            // form.
            iniCGView.ReadEyePos(this);
        }

        private void 視点110のファイル保存0ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            iniCGView.WriteEyePos(this);
        }
        /// <summary>
        /// Applies one of four fixed enable sets to the menus, timer1 and the three labels; any
        /// itype other than 0 to 3 leaves everything as it is. Case 0 runs timer1 every 20 ms with
        /// the labels shown and disables the view and tool menus. Case 1 stops timer1 and enables
        /// everything except the animation menu. Case 2 matches case 1 but enables the animation
        /// menu and sets timer1's interval to Waittime while leaving the timer stopped. Case 3
        /// matches case 1 but disables reload and the eye-file items.
        /// </summary>
        public void MenuOnOff(int itype)
        {
            switch (itype)
            {
                case 0:
                    #region itype 0の場合

                    // Interval is set before Enabled, so the first tick already uses 20 ms.
                    timer1.Interval = 20;
                    timer1.Enabled = true;
                    label1.Visible = true;
                    label2.Visible = true;
                    label3.Visible = true;

                    ファイルToolStripMenuItem.Enabled = true;
                    体系飛跡データ読込UToolStripMenuItem.Enabled = true;
                    再読込ToolStripMenuItem.Enabled = false;
                    名前を付けて保存WToolStripMenuItem.Enabled = false;
                    視点110のファイル読込1ToolStripMenuItem.Enabled = false;
                    視点110のファイル保存0ToolStripMenuItem.Enabled = false;
                    体系データ作成XToolStripMenuItem.Enabled = true;
                    dOS画面を開くdToolStripMenuItem.Enabled = true;
                    印刷YToolStripMenuItem.Enabled = false;
                    終了ZToolStripMenuItem.Enabled = true;

                    設定SToolStripMenuItem.Enabled = false;
                    座標軸表示UToolStripMenuItem.Enabled = false;
                    座標軸VToolStripMenuItem.Enabled = false;
                    投影方法WToolStripMenuItem.Enabled = false;
                    表示タイプXToolStripMenuItem.Enabled = false;
                    ツールTToolStripMenuItem.Enabled = false;
                    動画表示YToolStripMenuItem.Enabled = false;

                    ヘルプZToolStripMenuItem.Enabled = true;

                    #endregion
                    break;
                case 1:
                    #region itype 1の場合

                    timer1.Enabled = false;
                    label1.Visible = false;
                    label2.Visible = false;
                    label3.Visible = false;

                    ファイルToolStripMenuItem.Enabled = true;
                    体系飛跡データ読込UToolStripMenuItem.Enabled = true;
                    再読込ToolStripMenuItem.Enabled = true;
                    名前を付けて保存WToolStripMenuItem.Enabled = true;
                    視点110のファイル読込1ToolStripMenuItem.Enabled = true;
                    視点110のファイル保存0ToolStripMenuItem.Enabled = true;
                    体系データ作成XToolStripMenuItem.Enabled = true;
                    dOS画面を開くdToolStripMenuItem.Enabled = true;
                    印刷YToolStripMenuItem.Enabled = true;
                    終了ZToolStripMenuItem.Enabled = true;

                    設定SToolStripMenuItem.Enabled = true;
                    座標軸表示UToolStripMenuItem.Enabled = true;
                    座標軸VToolStripMenuItem.Enabled = true;
                    投影方法WToolStripMenuItem.Enabled = true;
                    表示タイプXToolStripMenuItem.Enabled = true;
                    ツールTToolStripMenuItem.Enabled = true;
                    動画表示YToolStripMenuItem.Enabled = false;

                    ヘルプZToolStripMenuItem.Enabled = true;

                    #endregion
                    break;
                case 2:
                    #region itype 2の場合
                    // The interval is stored even though timer1 stays stopped in this case.
                    timer1.Interval = iniCGView.Waittime;
                    timer1.Enabled = false;
                    label1.Visible = false;
                    label2.Visible = false;
                    label3.Visible = false;

                    ファイルToolStripMenuItem.Enabled = true;
                    体系飛跡データ読込UToolStripMenuItem.Enabled = true;
                    再読込ToolStripMenuItem.Enabled = true;
                    名前を付けて保存WToolStripMenuItem.Enabled = true;
                    視点110のファイル読込1ToolStripMenuItem.Enabled = true;
                    視点110のファイル保存0ToolStripMenuItem.Enabled = true;
                    体系データ作成XToolStripMenuItem.Enabled = true;
                    dOS画面を開くdToolStripMenuItem.Enabled = true;
                    印刷YToolStripMenuItem.Enabled = true;
                    終了ZToolStripMenuItem.Enabled = true;

                    設定SToolStripMenuItem.Enabled = true;
                    座標軸表示UToolStripMenuItem.Enabled = true;
                    座標軸VToolStripMenuItem.Enabled = true;
                    投影方法WToolStripMenuItem.Enabled = true;
                    表示タイプXToolStripMenuItem.Enabled = true;
                    ツールTToolStripMenuItem.Enabled = true;
                    動画表示YToolStripMenuItem.Enabled = true;

                    ヘルプZToolStripMenuItem.Enabled = true;

                    #endregion
                    break;
                case 3:
                    #region itype 3の場合

                    timer1.Enabled = false;
                    label1.Visible = false;
                    label2.Visible = false;
                    label3.Visible = false;

                    ファイルToolStripMenuItem.Enabled = true;
                    体系飛跡データ読込UToolStripMenuItem.Enabled = true;
                    再読込ToolStripMenuItem.Enabled = false;
                    名前を付けて保存WToolStripMenuItem.Enabled = true;
                    視点110のファイル読込1ToolStripMenuItem.Enabled = false;
                    視点110のファイル保存0ToolStripMenuItem.Enabled = false;
                    体系データ作成XToolStripMenuItem.Enabled = true;
                    dOS画面を開くdToolStripMenuItem.Enabled = true;
                    印刷YToolStripMenuItem.Enabled = true;
                    終了ZToolStripMenuItem.Enabled = true;

                    設定SToolStripMenuItem.Enabled = true;
                    座標軸表示UToolStripMenuItem.Enabled = true;
                    座標軸VToolStripMenuItem.Enabled = true;
                    投影方法WToolStripMenuItem.Enabled = true;
                    表示タイプXToolStripMenuItem.Enabled = true;
                    ツールTToolStripMenuItem.Enabled = true;
                    動画表示YToolStripMenuItem.Enabled = false;

                    ヘルプZToolStripMenuItem.Enabled = true;

                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Copies the current GL framebuffer into a bitmap and writes it in the format named by the
        /// file extension; an exception inside is passed on to the caller.
        /// </summary>
        private void getOPENGL_Map(String fName)
        {
            Bitmap mem = null;
            try
            {
                BitmapData outputData;
                string ext;
                String fType;

                //描画領域のサイズからビットマップを作成する
                mem = new Bitmap(glc.ClientSize.Width, glc.ClientSize.Height);
                // The locked rectangle is the client rectangle, so the bitmap size taken from
                // ClientSize must match it or LockBits throws.
                outputData = mem.LockBits(glc.ClientRectangle, ImageLockMode.WriteOnly,
                    System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // ReadPixels with Bgra and unsigned bytes writes four bytes per pixel in blue,
                // green, red, alpha order. That is the in-memory layout of Format32bppArgb, so the
                // locked bitmap buffer takes the pixels directly with no conversion.
                GL.ReadPixels(0, 0, glc.ClientSize.Width, glc.ClientSize.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, outputData.Scan0);
                mem.UnlockBits(outputData);
                // OpenGL returns rows starting from the bottom of the window, while a bitmap's
                // first row is its top. A 180 degree turn combined with a horizontal flip amounts
                // to a vertical flip, which puts the image upright.
                mem.RotateFlip(RotateFlipType.Rotate180FlipX);

                // The format comes from the extension without its dot, in upper case, so
                // "shot.png" gives "PNG". Only the exact names below match; any other extension
                // saves nothing, and the bitmap is still disposed.
                ext = Path.GetExtension(fName);
                fType = ext.Substring(1, ext.Length - 1).ToUpper();
                if (fType == "BMP")
                {
                    mem.Save(fName, ImageFormat.Bmp);
                }
                else if (fType == "EMF")
                {
                    mem.Save(fName, ImageFormat.Emf);
                }
                else if (fType == "EXIF")
                {
                    mem.Save(fName, ImageFormat.Exif);
                }
                else if (fType == "GIF")
                {
                    mem.Save(fName, ImageFormat.Gif);
                }
                else if (fType == "ICON")
                {
                    mem.Save(fName, ImageFormat.Icon);
                }
                else if (fType == "JPEG")
                {
                    mem.Save(fName, ImageFormat.Jpeg);
                }
                else if (fType == "MEMORYBMP")
                {
                    mem.Save(fName, ImageFormat.MemoryBmp);
                }
                else if (fType == "PNG")
                {
                    mem.Save(fName, ImageFormat.Png);
                }
                else if (fType == "TIFF")
                {
                    mem.Save(fName, ImageFormat.Tiff);
                }
                else if (fType == "WMF")
                {
                    mem.Save(fName, ImageFormat.Wmf);
                }
                mem.Dispose();
            }
            catch
            {
                // The bitmap is disposed on failure as well, and then the original exception is
                // rethrown unchanged to the caller.
                if (mem != null) mem.Dispose();
                throw;
            }
        }

        /// <summary>
        /// アニメーション開始ボタンのイベント
        /// </summary>
        private void 開始SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starting only works when animation is enabled in iniCGView; otherwise timer2 is
            // stopped. A negative step plays backward from AnimationLast and a positive one plays
            // forward from AnimationStart, with timeNow and timeNext one step apart. For example,
            // with start 10, last 20 and step -5, timeNext is 20 and timeNow is 15.
            if (iniCGView.Animation)
            {
                if (iniCGView.AnimationStep < 0)
                {
                    timeNext = iniCGView.AnimationLast;
                    timeNow = timeNext + iniCGView.AnimationStep;

                }
                else
                {
                    timeNow = iniCGView.AnimationStart;
                    timeNext = timeNow + iniCGView.AnimationStep;
                }
                // Waittime is read on each start, so a changed setting applies from the next start
                // on.
                timer2.Interval = iniCGView.Waittime;
                timer2.Enabled = true;
            }
            else
            {
                timer2.Enabled = false;
            }

        }
        /// <summary>
        /// Stop and resume only touch timer2, so resuming continues with the timeNow and timeNext
        /// left by the last tick.
        /// </summary>
        private void 停止SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (iniCGView.Animation)
            {
                timer2.Enabled = false;
            }
        }
        private void 再開RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (iniCGView.Animation)
            {
                timer2.Enabled = true;
            }
        }
        /// <summary>
        /// Draws one frame and then advances timeNow and timeNext; the pair (0, AnimationLast)
        /// serves as the end marker. Going forward with start 10, step 5 and last 20, the ticks
        /// leave (15,20) and then (0,20), because 20 reached the last time. The next tick draws
        /// once more and stops.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            //時間の表示などの設定
            FileNameandTimer(true);

            // The four area boxes are hidden on every tick.
            areaBox1.Visible = false;
            areaBox2.Visible = false;
            areaBox3.Visible = false;
            areaBox4.Visible = false;

            //OpenTKの部分
            glc.BeginPaint();
            glc.Clear(vs.BackGround, 1.0, 255);
            // Lighting is in the enable list and is then turned off again. Frames are therefore
            // drawn with depth test, face culling and Light0 set, but with lighting disabled.
            glc.Enable(EnableCap.DepthTest, EnableCap.CullFace, EnableCap.Lighting, EnableCap.Light0);
            glc.Disable(EnableCap.Lighting);

            DrawGeometry();
            DrawSource();

            // The foreground color is set after the scene, so the axes are drawn in it.
            OpenTK.Graphics.OpenGL.GL.Color3(vs.ForeGround);
            if (glc.ShowAxis)
            {
                // The axes reach one and a half times the scene range.
                DrawAxis(boxRange * 1.5);
            }
            glc.EndPaint();
            // Refresh after EndPaint shows the finished frame.
            glc.Refresh();

            // This check comes after drawing, so the end-marker frame is still drawn before the
            // timer stops and the timer display is reset.
            if ((timeNow == 0) && (timeNext == iniCGView.AnimationLast))
            {
                timer2.Enabled = false;
                FileNameandTimer(false);
                return;
            }

            // Going backward, the old lower bound becomes the upper one and the lower one moves
            // down by a step, clamped to AnimationStart. With start 10, last 20 and step -4, the
            // pairs run (16,20), (12,16), then (10,12) after 8 is clamped to 10. Once timeNext
            // reaches 10, the end marker (0,20) follows.
            if (iniCGView.AnimationStep < 0)
            {
                timeNext = timeNow;
                if (timeNext <= iniCGView.AnimationStart)
                {
                    timeNow = 0;
                    timeNext = iniCGView.AnimationLast;
                }
                else
                {
                    timeNow = timeNext + iniCGView.AnimationStep;
                    if (timeNow < iniCGView.AnimationStart)
                    {
                        timeNow = iniCGView.AnimationStart;
                    }
                }

            }
            else
            {
                // Going forward, the old upper bound becomes the lower one. Once it reaches
                // AnimationLast or dataLastTime, whichever comes first, the end marker is set
                // instead of another step.
                timeNow = timeNext;
                if ((timeNow >= iniCGView.AnimationLast) || (timeNow >= dataLastTime))
                {
                    timeNow = 0;
                    timeNext = iniCGView.AnimationLast;
                }
                else
                {
                    timeNext = timeNow + iniCGView.AnimationStep;
                }


            }
        }

        /// <summary>
        /// Collects zones for the volume window. With no child form, they are built from ep's
        /// geometries and then ep's own entries, in index order; otherwise the child form's zones
        /// are taken as they are. A new FmCalVolume is created on every click and put above this
        /// form by swapping TopMost.
        /// </summary>
        private void 領域体系計算ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (childForm == null)
            {
                zns = new Zones();
                for (int i = 0; i < ep.Geoms.Count(); i++)
                {
                    zns.Geoms.Add(ep.Geoms[i]);
                }
                for (int i = 0; i < ep.Count(); i++)
                {
                    zns.Add(ep[i]);
                }
            }
            else
            {
                zns = childForm.GetZones();
            }


            this.calVolumeForm = new FmCalVolume(zns, this);
            calVolumeForm.rootForm = this;
            this.TopMost = false;
            calVolumeForm.TopMost = true;
            calVolumeForm.Show();
        }
        #region Setting(表示色）の設定ウィンドウ
        private void 設定AToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // settingFormShow keeps a single FmSetting. The first click creates it, fills it from
            // vs and shows it; later clicks only bring the same window back through reShow. The
            // flag is only set here.
            if (settingFormShow == false)
            {
                settingFormShow = true;
                this.fmSetting = new FmSetting();
                fmSetting.rootForm = this;
                fmSetting.setForm(vs);
                this.TopMost = false;
                fmSetting.TopMost = true;
                fmSetting.Show();
            }
            else
            {
                this.TopMost = false;
                fmSetting.TopMost = true;
                fmSetting.reShow();
            }
        }
        #endregion
        private void CGVIEW_TOP_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void 使用方法ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file name is chosen by the language flag and looked up in the
                // executable's directory.
                if (Language_Japanese)
                {
                    Help.ShowHelp(this, exepath + @"\cgview.chm");
                }
                else
                {
                    Help.ShowHelp(this, exepath + @"\cgview_e.chm");
                }
            }
            catch
            {
                throw;
            }
        }

        private void ヘルプZToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a drag of the memo overlay. MousePointB keeps the press point in the control's
        /// own coordinates, and the flags mark which buttons are down; these fields are shared with
        /// the other overlay handlers. base.OnMouseDown also raises the form's own MouseDown event,
        /// with these control-relative coordinates.
        /// </summary>
        private void pictMemo_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MousePoint = new Point(e.X, e.Y);
            MousePointB = MousePoint;
            if (e.Button == MouseButtons.Middle)
            {
                MouseDownM = 1;
            }
            if (e.Button == MouseButtons.Left)
            {
                MouseDownL = 1;
            }
            if (e.Button == MouseButtons.Right)
            {
                MouseDownR = 1;
            }
        }

        /// <summary>
        /// Places the overlay one last time at release and clears the released button's flag.
        /// </summary>
        private void pictMemo_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MousePoint = new Point(e.X, e.Y);
            // The new left edge is the current one plus how far the cursor has moved from the
            // press point inside the control. Because the control moves with the cursor, this
            // offset is always the distance still to move.
            int nowPosX = pictMemo.Left + MousePoint.X - MousePointB.X;
            int nowPosY = pictMemo.Top + MousePoint.Y - MousePointB.Y;
            // The position is clamped so the overlay stays inside glc. With glc at left 0 and
            // width 800 and an overlay 200 wide, x may run from 0 to 600, so a drag to 650 stops
            // at 600.
            if (nowPosX < glc.Left)
            {
                nowPosX = glc.Left;
            }
            if (nowPosX > glc.Left + glc.Width - pictMemo.Width)
            {
                nowPosX = glc.Left + glc.Width - pictMemo.Width;
            }
            if (nowPosY < glc.Top)
            {
                nowPosY = glc.Top;
            }
            if (nowPosY > glc.Top + glc.Height - pictMemo.Height)
            {
                nowPosY = glc.Top + glc.Height - pictMemo.Height;
            }
            pictMemo.Location = new Point(nowPosX, nowPosY);
            if (e.Button == MouseButtons.Middle)
            {
                MouseDownM = 0;
            }
            if (e.Button == MouseButtons.Left)
            {
                MouseDownL = 0;
            }
            if (e.Button == MouseButtons.Right)
            {
                MouseDownR = 0;
            }
        }

        private void pictMemo_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MousePoint = new Point(e.X, e.Y);
            // The overlay moves only while a button flag is set, and any of the three buttons
            // drags.
            if (MouseDownL == 1 || MouseDownM == 1 || MouseDownR == 1)
            {
                int nowPosX = pictMemo.Left + MousePoint.X - MousePointB.X;
                int nowPosY = pictMemo.Top + MousePoint.Y - MousePointB.Y;
                if (nowPosX < glc.Left)
                {
                    nowPosX = glc.Left;
                }
                if (nowPosX > glc.Left + glc.Width - pictMemo.Width)
                {
                    nowPosX = glc.Left + glc.Width - pictMemo.Width;
                }
                if (nowPosY < glc.Top)
                {
                    nowPosY = glc.Top;
                }
                if (nowPosY > glc.Top + glc.Height - pictMemo.Height)
                {
                    nowPosY = glc.Top + glc.Height - pictMemo.Height;
                }
                pictMemo.Location = new Point(nowPosX, nowPosY);
            }
        }

        /// <summary>
        /// Uses the same drag scheme as the memo overlay, applied to pictBox with the same shared
        /// fields.
        /// </summary>
        private void pictBox_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MousePoint = new Point(e.X, e.Y);
            MousePointB = MousePoint;
            if (e.Button == MouseButtons.Middle)
            {
                MouseDownM = 1;
            }
            if (e.Button == MouseButtons.Left)
            {
                MouseDownL = 1;
            }
            if (e.Button == MouseButtons.Right)
            {
                MouseDownR = 1;
            }
        }

        private void pictBox_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MousePoint = new Point(e.X, e.Y);
            // Same offset rule as the memo overlay, measured from pictBox's current edges.
            int nowPosX = pictBox.Left + MousePoint.X - MousePointB.X;
            int nowPosY = pictBox.Top + MousePoint.Y - MousePointB.Y;
            // Same clamping to glc's bounds, using pictBox's size.
            if (nowPosX < glc.Left)
            {
                nowPosX = glc.Left;
            }
            if (nowPosX > glc.Left + glc.Width - pictBox.Width)
            {
                nowPosX = glc.Left + glc.Width - pictBox.Width;
            }
            if (nowPosY < glc.Top)
            {
                nowPosY = glc.Top;
            }
            if (nowPosY > glc.Top + glc.Height - pictBox.Height)
            {
                nowPosY = glc.Top + glc.Height - pictBox.Height;
            }
            pictBox.Location = new Point(nowPosX, nowPosY);

            if (e.Button == MouseButtons.Middle)
            {
                MouseDownM = 0;
            }
            if (e.Button == MouseButtons.Left)
            {
                MouseDownL = 0;
            }
            if (e.Button == MouseButtons.Right)
            {
                MouseDownR = 0;
            }
        }

        private void pictBox_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MousePoint = new Point(e.X, e.Y);
            // pictBox follows the cursor only while a button flag is set, clamped the same way on
            // every move.
            if (MouseDownL == 1 || MouseDownM == 1 || MouseDownR == 1)
            {
                int nowPosX = pictBox.Left + MousePoint.X - MousePointB.X;
                int nowPosY = pictBox.Top + MousePoint.Y - MousePointB.Y;
                if (nowPosX < glc.Left)
                {
                    nowPosX = glc.Left;
                }
                if (nowPosX > glc.Left + glc.Width - pictBox.Width)
                {
                    nowPosX = glc.Left + glc.Width - pictBox.Width;
                }
                if (nowPosY < glc.Top)
                {
                    nowPosY = glc.Top;
                }
                if (nowPosY > glc.Top + glc.Height - pictBox.Height)
                {
                    nowPosY = glc.Top + glc.Height - pictBox.Height;
                }
                pictBox.Location = new Point(nowPosX, nowPosY);
            }
        }

        /// <summary>
        /// A press on the title overlay records the same shared press point and button flags that
        /// the other overlays use.
        /// </summary>
        private void pictTitle_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MousePoint = new Point(e.X, e.Y);
            MousePointB = MousePoint;
            if (e.Button == MouseButtons.Middle)
            {
                MouseDownM = 1;
            }
            if (e.Button == MouseButtons.Left)
            {
                MouseDownL = 1;
            }
            if (e.Button == MouseButtons.Right)
            {
                MouseDownR = 1;
            }
        }
    }
}
