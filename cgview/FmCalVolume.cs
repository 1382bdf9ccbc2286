/*
 * Computes the volume of each zone by casting axis-parallel rays through a box the user enters,
 * refining the grid pass by pass on a background worker until the results settle. The constructor
 * builds a nine-slot ZoneVolume per zone, keyed by zone name, and fills the checked list in zone
 * order. The Do button either starts the worker or asks it to cancel. The worker reads the form's
 * fields through Invoke, then each pass sums segment length times cell area per axis into slots
 * 0–2, compares them with the previous pass in slots 3–5, stores the ratios in 6–8 and sends lines
 * back through StatusText and ListCall. RunWorkerCompleted reports the outcome and restores the
 * button, and the save button writes the last sums to a text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using OpenTK;
using telroVex.Utility;
using telroVex.Core;

namespace cgview
{
    public partial class FmCalVolume : Form
    {
        /// <summary>
        /// Owning window, read for the language flag, the file name shown in the title and the
        /// folder that holds the help files.
        /// </summary>
        public CGVIEW_TOP rootForm;
        /// <summary>
        /// Zones whose names key zvdatas and whose order matches the items of chbCalVolumeResult;
        /// its Geoms give the ray crossings and Search gives the zones that contain a point.
        /// </summary>
        Zones zns;
        /// <summary>
        /// Button text captured at construction; btCalVolumeDo_Click compares the current text with
        /// it to tell a start click from a stop click, and RunWorkerCompleted puts it back.
        /// </summary>
        private String btCal;
        /// <summary>
        /// Per-zone records keyed by zone name: slots 0–2 hold the current pass along x, y and z,
        /// 3–5 the previous pass, and 6–8 the previous-to-current ratios. The worker writes them
        /// while the form's thread reads them for display and saving.
        /// </summary>
        ZoneVolumes zvdatas;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FmCalVolume(Zones z, CGVIEW_TOP rootform)
        {
            InitializeComponent();
            rootForm = rootform;
            if (rootForm.Language_Japanese)
            {
                this.Text = "領域体積計算画面" + " - " + rootForm.FileName;
            }
            else
            {
                this.Text = "Calculate Volume of Regions" + " - " + rootForm.FileName;
            }

            btCal = btCalVolumeDo.Text.Trim();
            zns = z;
            zvdatas = new ZoneVolumes();
            zvdatas.Clear();
            chbCalVolumeResult.Items.Clear();
            for (int i = 0; i < zns.Count; i++)
            {
                ZoneVolume zv = new ZoneVolume(9);
                zvdatas.Add(zns[i].Name, zv);

                // Item text shows the x, y and z sums, then the three ratios; the same format is
                // rebuilt in btCalVolumeDo_Click and in every pass of the worker, so a change here
                // must be made in all three.
                chbCalVolumeResult.Items.Add(zns[i].Name + " = " 
                    + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(0)) + ","
                    + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(1)) + ","
                    + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(2)) + " [cm3] "
                    + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(6)) + ", "
                    + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(7)) + ", "
                    + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(8)));
            }
            // Every zone starts checked, so by default the convergence test covers all zones.
            for (int i = 0; i < chbCalVolumeResult.Items.Count; i++)
            {
                chbCalVolumeResult.SetItemChecked(i, true);
            }
            chbCalVolumeResult.Refresh();
        }
        /// <summary>
        /// StatusText
        /// </summary>
        private void StatusText(String text)
        {
            // Called from the worker thread; InvokeRequired routes the call through Invoke so the
            // list box is touched only on the form's thread, and Invoke blocks the worker until
            // the update has run.
            if (lstCalVolumeList.InvokeRequired)
            {
                // デリゲートを作成
                StatusTextCallback d = new StatusTextCallback(StatusText);
                // フォームのスレッドで自身のメソッドを呼び出す
                this.Invoke(d, new object[] { text });
            }
            else
            {
                // The list holds one status line at a time; RunWorkerCompleted appends its closing
                // lines below the last one.
                lstCalVolumeList.Items.Clear();
                lstCalVolumeList.Items.Add(text);
                lstCalVolumeList.Refresh();
            }
        }
        private delegate void StatusTextCallback(String text);
        /// <summary>
        /// ListCall
        /// </summary>
        private void ListCall(List<String> list)
        { 
            // Same marshalling as StatusText, so the worker can hand over a pass's lines and wait
            // until they are shown.
            if (lstCalVolumeList.InvokeRequired)
            {
                // デリゲートを作成
                ListCallback d = new ListCallback(ListCall);
                // フォームのスレッドで自身のメソッドを呼び出す
                this.Invoke(d, new object[] { list });
            }
            else
            {
                // Items are indexed by position in list, so list must hold one line per item in
                // zone order, as the worker builds it.
                for (int i = 0; i < list.Count; i++)
                {
                    // Mono's CheckedListBox unchecks an item whose text is replaced, so the check
                    // is put back.
                    bool check = chbCalVolumeResult.GetItemChecked(i);
                    chbCalVolumeResult.Items[i] = list[i];
                    chbCalVolumeResult.SetItemChecked(i, check);
                }
                chbCalVolumeResult.Refresh();
            }
        }
        private delegate void ListCallback(List<String> list);

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void btCalVolumeDo_Click(object sender, EventArgs e)
        {
			// The text equals btCal only while no run is active, since it is switched to the stop
			// label before the worker starts and restored in RunWorkerCompleted.
			if (btCalVolumeDo.Text.Trim() == btCal)
			{
	            // Redraws every item from the current sums before the run, keeping each check; the
	            // loop takes items and zones to be in the same count and order.
	            for (int i = 0; i < zns.Count; i++)
	            {
	                bool check = chbCalVolumeResult.GetItemChecked(i);
	                chbCalVolumeResult.Items[i] = zns[i].Name + " = "
	                    + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(0)) + ","
	                    + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(1)) + ","
	                    + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(2)) + " [cm3] "
	                    + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(6)) + ", "
	                    + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(7)) + ", "
	                    + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(8));
	                chbCalVolumeResult.SetItemChecked(i, check);
	            }
	            chbCalVolumeResult.Refresh();
	            if (rootForm.Language_Japanese)
	            {
	                this.btCalVolumeDo.Text = "計算中止";
	            }
	            else
	            {
	                this.btCalVolumeDo.Text = "Calculation STOP";
	            }
	            // DoWork runs on a pool thread; until RunWorkerCompleted restores the label,
	            // further clicks only request cancellation.
	            backgroundWorker1.RunWorkerAsync();
			}
			else
			{
	            //計算の中断を要求
	            backgroundWorker1.CancelAsync();
			}
        }
        /// <summary>
        /// 全選択
        /// </summary>
        private void 全選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chbCalVolumeResult.Items.Count; i++)
                {
                    chbCalVolumeResult.SetItemChecked(i, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 全解除
        /// </summary>
        private void 全解除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chbCalVolumeResult.Items.Count; i++)
                {
                    chbCalVolumeResult.SetItemChecked(i, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// ボタン(btCalVolumeClose)をクリックしたとき
        /// </summary>
        private void btCalVolumeClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks a running worker to stop.
            this.Close();
        }
        /// <summary>
        /// 画面を閉じるとき
        /// </summary>
        private void FmCalVolume_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running calculation is stopped, so its worker calls no more onto the closed form.
            backgroundWorker1.CancelAsync();
        }
        /// <summary>
        /// ボタンbtCalVolumeResultSaveをクリックしたとき
        /// </summary>
        private void btCalVolumeResultSave_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the error message can name the file; it is still empty
            // if the dialog itself throws.
            String FNAME = "";
            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //結果をファイル出力
                    FNAME = saveFileDialog.FileName;
                    if (FNAME.Trim() != "")
                    {
                        WriteVolume(FNAME);
                    }
                }
            }
            catch (Exception exp)
            {
                // The failure is rethrown wrapped, with the file name and the full original
                // exception text in the user's language; this handler does not display it itself.
                if (rootForm.Language_Japanese)
                {
                    throw new Exception(String.Format("Volumeファイル({0})の書込みでエラーが発生しました\n\n{1}", Path.GetFileName(FNAME), exp.ToString()));
                }
                else
                {
                    throw new Exception(String.Format("Error in writing Volume File {0})\n\n{1}", Path.GetFileName(FNAME), exp.ToString()));
                }
            }
        }
        /// <summary>
        /// 結果をCSVファイルに書き出す
        /// </summary>
        private void WriteVolume(String FNAME)
        {
            //結果をファイル出力
            String line = "";
            // The StreamWriter constructor overwrites any existing file; Close at the end flushes
            // the lines.
            StreamWriter f = new StreamWriter(FNAME);
            // Two header lines, then one line per zone in zone order.
            line = "Zone_No.,     average, x_direction, y_direction, z_direction";
            f.WriteLine(line);
            line = "        ,       (cm3),       (cm3),       (cm3),       (cm3)";
            f.WriteLine(line);
            for (int i = 0; i < zns.Count; i++)
            {
                // Average of the x, y and z sums; e.g. 9.9, 10.0 and 10.1 give 10.0. After a
                // cancel, slots 0–2 hold the last finished pass, so that pass is what gets
                // written.
                double ave = (zvdatas[zns[i].Name].GetVolume(0) + zvdatas[zns[i].Name].GetVolume(1) + zvdatas[zns[i].Name].GetVolume(2)) / 3;
                // The zone name is right-aligned to eight characters to line up with the header's
                // first column.
                line = zns[i].Name.PadLeft(8) + ", " 
                    + String.Format("{0:0.00000E+00}", ave) + ", "
                    + String.Format("{0:0.00000E+00}", zvdatas[zns[i].Name].GetVolume(0)) + ", " 
                    + String.Format("{0:0.00000E+00}", zvdatas[zns[i].Name].GetVolume(1)) + ", "
                    + String.Format("{0:0.00000E+00}", zvdatas[zns[i].Name].GetVolume(2));
                f.WriteLine(line);
            }
            f.Close();
        }
         /// <summary>
        /// Backgroundworkerによる計算について。
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Number of passes; pass nlp uses 2^nlp cells per side, so ten passes end on a 1024 by
            // 1024 grid, about a million rays per axis.
            int nlpcnt = 0;
            double xmin = 0, ymin = 0, zmin = 0, xmax = 0, ymax = 0, zmax = 0;
            double conv3_lower = 0, conv3_upper = 0, convl_lower = 0, convl_upper = 0;
            // どれかチェックが入っているかどうか
            Boolean isCheck = false;
            // The checks as the run starts, which the convergence test of every pass uses.
            Boolean[] isChecked = new Boolean[zns.Count];
            // The fields and the checks are read on the form's thread as the run starts. A field
            // that Check rejects throws out of Invoke and ends the worker with e.Error.
            this.Invoke((MethodInvoker)delegate
            {
                // Controls belong to the form's thread, so all fields and checks are read inside
                // this delegate, and the worker waits here until it has run.
                nlpcnt = Int32.Parse(Check.ConvInt(label1.Text, this.txtCalVolumeLevel.Text));

                #region パラメータのチェック

                xmin = double.Parse(Check.ConvDouble(this.groupBox1.Text + " " + label2.Text + "Form", this.txtCalVolumeXmin.Text));
                ymin = double.Parse(Check.ConvDouble(this.groupBox1.Text + " " + label3.Text + "Form", this.txtCalVolumeYmin.Text));
                zmin = double.Parse(Check.ConvDouble(this.groupBox1.Text + " " + label4.Text + "Form", this.txtCalVolumeZmin.Text));
                xmax = double.Parse(Check.ConvDouble(this.groupBox1.Text + " " + label2.Text + "To", this.txtCalVolumeXmax.Text));
                ymax = double.Parse(Check.ConvDouble(this.groupBox1.Text + " " + label3.Text + "To", this.txtCalVolumeYmax.Text));
                zmax = double.Parse(Check.ConvDouble(this.groupBox1.Text + " " + label4.Text + "To", this.txtCalVolumeZmax.Text));

                conv3_lower = double.Parse(Check.ConvDouble(this.groupBox2.Text + " " + this.label8.Text + " Mim", this.txtConvergence3Lower.Text));
                conv3_upper = double.Parse(Check.ConvDouble(this.groupBox2.Text + " " + this.label8.Text + " Max", this.txtConvergence3Upper.Text));
                convl_lower = double.Parse(Check.ConvDouble(this.groupBox2.Text + " " + this.label9.Text + " Mim", this.txtConvergenceLevelLower.Text));
                convl_upper = double.Parse(Check.ConvDouble(this.groupBox2.Text + " " + this.label9.Text + " Max", this.txtConvergenceLevelUpper.Text));
                #endregion

                // isCheck becomes true if any zone is checked; when none is, the convergence stop
                // can never trigger and every pass runs.
                for (int i = 0; i < zns.Count; i++)
                {
                    isChecked[i] = chbCalVolumeResult.GetItemChecked(i);
                    if (isChecked[i])
                    {
                        isCheck = true;
                    }
                }
            });

            bool isContinue = true;    // 精度条件を満たした場合に終了する。
            // Passes keep counting after convergence, but isContinue skips their bodies, so the
            // run ends holding the converged sums.
            for (int nlp = 1; nlp <= nlpcnt; nlp++)
            {
                if (isContinue)
                {
                    // zn数分の配列の初期化
                    for (int i = 0; i < zns.Count; i++)
                    {
                        // Only slots 0–2 are reset; slots 3–5 keep the previous pass, and at a
                        // run's first pass they hold whatever the previous run or the construction
                        // left there.
                        zvdatas[zns[i].Name].SetVolume(0, 0);
                        zvdatas[zns[i].Name].SetVolume(1, 0);
                        zvdatas[zns[i].Name].SetVolume(2, 0);
                    }
                    double nlpd;
                    // Example: nlp=3 gives 8 cells per side, so deltaYZ is
                    // (ymax-ymin)(zmax-zmin)/64, the cross-section each x ray stands for.
                    nlpd = Math.Pow(2.0, nlp);  // 分割数
                    double deltaYZ = (ymax - ymin) * (zmax - zmin) / (nlpd * nlpd);
                    double deltaXZ = (xmax - xmin) * (zmax - zmin) / (nlpd * nlpd);
                    double deltaXY = (xmax - xmin) * (ymax - ymin) / (nlpd * nlpd);
                    Vector3d aa = new Vector3d();
                    Vector3d dd = new Vector3d();
                    Int32 nlpcnt_i = (int)nlpd;
                    for (int ilp = 0; ilp < nlpcnt_i; ilp++)
                    {
                        for (int jlp = 0; jlp < nlpcnt_i; jlp++)
                        {
                            // For every cell, three rays are cast, one along each axis, each
                            // starting on the box's minimum face.
                            for (int keyNo = 0; keyNo < 3; keyNo++) // ｘ軸方向、ｙ軸方向、ｚ軸方向
                            {
                                // Cancellation is checked before every ray. The partial sums of
                                // this pass in slots 0–2 are replaced by the last finished pass
                                // (slots 3–5), the one the list shows, so a save writes that.
                                if (this.backgroundWorker1.CancellationPending)
                                {
                                    for (int i = 0; i < zns.Count; i++)
                                    {
                                        for (int m = 0; m < 3; m++) zvdatas[zns[i].Name].SetVolume(m, zvdatas[zns[i].Name].GetVolume(m + 3));
                                    }
                                    e.Cancel = true;
                                    return;
                                }
                                if (keyNo == 0)
                                {
                                    aa.X = xmin;
                                    // The ray passes through the cell centre: with ymin 0, ymax 4
                                    // and 2 cells, ilp 0 and 1 give y = 1 and 3.
                                    aa.Y = (ymax - ymin) * (ilp + 0.5) / nlpcnt_i + ymin;
                                    aa.Z = (zmax - zmin) * (jlp + 0.5) / nlpcnt_i + zmin;
                                    dd.X = 1;
                                    dd.Y = 0;
                                    dd.Z = 0;
                                }
                                else if (keyNo == 1)
                                {
                                    // For y rays ilp drives z and jlp drives x, unlike the x and z
                                    // rays; every cell is still visited once per axis.
                                    aa.X = (xmax - xmin) * (jlp + 0.5) / nlpcnt_i + xmin;
                                    aa.Y = ymin;
                                    aa.Z = (zmax - zmin) * (ilp + 0.5) / nlpcnt_i + zmin;
                                    dd.X = 0;
                                    dd.Y = 1;
                                    dd.Z = 0;
                                }
                                else
                                {
                                    aa.X = (xmax - xmin) * (ilp + 0.5) / nlpcnt_i + xmin;
                                    aa.Y = (ymax - ymin) * (jlp + 0.5) / nlpcnt_i + ymin;
                                    aa.Z = zmin;
                                    dd.X = 0;
                                    dd.Y = 0;
                                    dd.Z = 1;
                                }
                                // The start point is added to the crossings so the first segment
                                // runs from the minimum face to the first crossing.
                                List<Vector3d> fp = zns.Geoms.Intersection(aa, dd);
                                fp.Add(aa);
                                fp = CGGlobals.ToListWithNoDuplicate(fp);
                                // 交点から開始点へのベクトルの長さでソートする
                                List<Vector3d> vfp = new List<Vector3d>();
                                // The points are shifted relative to aa, sorted by length with
                                // Vector3dLengthComparer and shifted back, which orders them by
                                // distance from the ray's start.
                                for (int i = 0; i < fp.Count; i++)
                                {
                                    vfp.Add(new Vector3d(fp[i] - aa));
                                }
                                vfp.Sort(new Vector3dLengthComparer());
                                fp.Clear();
                                for (int i = 0; i < vfp.Count; i++)
                                {
                                    fp.Add(new Vector3d(vfp[i] + aa));
                                }

                                // Consecutive points bound the segments; fewer than two points
                                // give no segment and add nothing.
                                for (int k = 1; k < fp.Count; k++) // 交点が2個以上ある場合
                                {
                                    Vector3d p = new Vector3d((fp[k].X + fp[k - 1].X) / 2,
                                        (fp[k].Y + fp[k - 1].Y) / 2,
                                        (fp[k].Z + fp[k - 1].Z) / 2);
                                    // Each segment is assigned by its midpoint: only when exactly
                                    // one zone contains it does that zone get length times cell
                                    // area, so a midpoint in no zone or in overlapping zones adds
                                    // nothing.
                                    List<string> zsname = zns.Search(p);   // 中点の領域名を収集する。
                                    if (zsname.Count == 1) // 中点が他の領域とラップしていない
                                    {
                                        // Segment length; with only one nonzero axis in dd, this
                                        // equals the coordinate difference along that axis.
                                        double s = Math.Sqrt((fp[k].X - fp[k - 1].X) * (fp[k].X - fp[k - 1].X)
                                            + (fp[k].Y - fp[k - 1].Y) * (fp[k].Y - fp[k - 1].Y)
                                            + (fp[k].Z - fp[k - 1].Z) * (fp[k].Z - fp[k - 1].Z));
                                        // zvdatas にメッシュで区切られたの断面積にその方向の長さの積を格納する。
                                        if (keyNo == 0)
                                        {
                                            // E.g. a 2 cm segment in a cell of 0.25 cm2 adds 0.5
                                            // cm3 to the zone's x sum; the loop below runs once,
                                            // since zsname has one name.
                                            double ss = deltaYZ * s;
                                            for (int i = 0; i < zsname.Count; i++)
                                            {
                                                zvdatas[zsname[i]].AddVolume(keyNo, ss);
                                            }
                                        }
                                        else if (keyNo == 1)
                                        {
                                            double ss = deltaXZ * s;
                                            for (int i = 0; i < zsname.Count; i++)
                                            {
                                                zvdatas[zsname[i]].AddVolume(keyNo, ss);
                                            }
                                        }
                                        else
                                        {
                                            double ss = deltaXY * s;
                                            for (int i = 0; i < zsname.Count; i++)
                                            {
                                                zvdatas[zsname[i]].AddVolume(keyNo, ss);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Percent of the pass done after row ilp, equal to (ilp+1)*100/n; e.g. n=8
                        // and ilp=2 give 37.5, shown as 38.
                        double por = (ilp + 1) * nlpcnt_i * 100.0 / (nlpcnt_i * nlpcnt_i);
                        double por2 = Math.Ceiling(por);
                        String line = string.Format("{0:0}", (int)por2).PadLeft(3) + "% , nlp=" +
                            string.Format("{0:0}", nlp).PadLeft(3) + ", nlpcnt=" +
                            string.Format("{0:0}", nlpcnt_i).PadLeft(8) + ", ilp=" +
                            string.Format("{0:0}", ilp).PadLeft(8) + ", jlp=" +
                            string.Format("{0:0}", nlpcnt_i - 1).PadLeft(8);
                        // Sent once per row, replacing the status line; jlp is reported as its
                        // last value, n-1.
                        StatusText(line);
                    } // ilp

                    Boolean conv3_Flag = true;
                    Boolean convl_Flag = true;
                    // Set once per pass, not per zone: a zone with a zero sum keeps the ratio of
                    // the zone before it, or -1 for the first zone, which lies below any lower
                    // bound above -1.
                    double convl_x = -1;
                    double convl_y = -1;
                    double convl_z = -1;
                    List<String> candidate = new List<String>();
                    for (int i = 0; i < zns.Count; i++)
                    {
                        double vox = zvdatas[zns[i].Name].GetVolume(0);
                        double voy = zvdatas[zns[i].Name].GetVolume(1);
                        double voz = zvdatas[zns[i].Name].GetVolume(2);
                        // 精度条件を満たしているかどうか
                        if (vox != 0)
                        {
                            // Ratio of the previous pass to the current one; e.g. 9.95 then 10.0
                            // gives 0.995. Slot 6 is left unchanged when the current sum is zero.
                            convl_x = zvdatas[zns[i].Name].GetVolume(3) / vox;
                            zvdatas[zns[i].Name].SetVolume(6, convl_x);
                        }
                        if (voy != 0)
                        {
                            convl_y = zvdatas[zns[i].Name].GetVolume(4) / voy;
                            zvdatas[zns[i].Name].SetVolume(7, convl_y);
                        }
                        if (voz != 0)
                        {
                            convl_z = zvdatas[zns[i].Name].GetVolume(5) / voz;
                            zvdatas[zns[i].Name].SetVolume(8, convl_z);
                        }
                        // Only zones checked at the start of the run decide convergence; unchecked
                        // zones are still computed and shown.
                        if (isChecked[i])   // 対象がチェックあり
                        {
                            // Pass-to-pass test: each direction's ratio must lie within
                            // convl_lower to convl_upper, inclusive.
                            if (convl_x < convl_lower || convl_x > convl_upper)
                            {
                                convl_Flag = false;
                            }
                            if (convl_y < convl_lower || convl_y > convl_upper)
                            {
                                convl_Flag = false;
                            }
                            if (convl_z < convl_lower || convl_z > convl_upper)
                            {
                                convl_Flag = false;
                            }

                            // Direction agreement test: each sum divided by the average of the
                            // three must lie within conv3_lower to conv3_upper; e.g. 9.9, 10.0 and
                            // 10.1 give 0.99, 1.0 and 1.01.
                            double ave = (vox + voy + voz) / 3.0;
                            if (ave > 0)
                            {
                                if (vox / ave < conv3_lower || vox / ave > conv3_upper)
                                {
                                    conv3_Flag = false;
                                }
                                if (voy / ave < conv3_lower || voy / ave > conv3_upper)
                                {
                                    conv3_Flag = false;
                                }
                                if (voz / ave < conv3_lower || voz / ave > conv3_upper)
                                {
                                    conv3_Flag = false;
                                }
                            }
                            else // aveが0の場合は、conv 3のテストでは必ず失敗したとする。
                            {
                                conv3_Flag = false;
                            }
                        } // チェックの判定 i
                        // 表示を更新する。
                        string line = zns[i].Name + " = "
                            + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(0)) + ","
                            + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(1)) + ","
                            + String.Format("{0: 0.0000E+00}", zvdatas[zns[i].Name].GetVolume(2)) + " [cm3] "
                            + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(6)) + ", "
                            + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(7)) + ", "
                            + String.Format("{0: 0.00000}", zvdatas[zns[i].Name].GetVolume(8));
                        // The line is built and the ratios stored before slots 0–2 are copied into
                        // 3–5 below; reversing the order would make the ratios compare a pass with
                        // itself.
                        candidate.Add(line);
                        // ソースデータを入れ替える
                        zvdatas[zns[i].Name].SetVolume(3, zvdatas[zns[i].Name].GetVolume(0)); // ｘ軸方向
                        zvdatas[zns[i].Name].SetVolume(4, zvdatas[zns[i].Name].GetVolume(1)); // ｙ軸方向
                        zvdatas[zns[i].Name].SetVolume(5, zvdatas[zns[i].Name].GetVolume(2)); // ｚ軸方向
                    }
                    // All items are updated once per pass, after every zone's line has been built.
                    ListCall(candidate);
                    // The run stops only when some zone is checked and every checked zone passes
                    // both tests in all three directions.
                    if (isCheck) // 対象のチェックありがある場合
                    {
                        if (conv3_Flag)
                        {
                            if (convl_Flag)
                            {
                                isContinue = false; // 収束したので終了
                            }
                        }
                    }
                } // if ContinueFlag
            } // nlp
        }
        /// <summary>
        /// Backgroundworkerが終了したとき
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //中断したかどうかを見て表示を変更
            // A field that Check rejects ends the worker with e.Error, and no pass has run. The
            // lines of an earlier run are cleared, so only the error is shown. Check's own
            // message is shown, which Mono's Invoke wraps in another exception.
            if (e.Error != null)
            {
                lstCalVolumeList.Items.Clear();
                lstCalVolumeList.Items.Add(e.Error.GetBaseException().Message);
            }
            else if (e.Cancelled == true)
            {
                // Appended below the last status line, which shows how far the cancelled pass had
                // got.
                if (rootForm.Language_Japanese)
                {
                    lstCalVolumeList.Items.Add("中断されました");
                }
                else
                {
                    lstCalVolumeList.Items.Add("Stopped by User");
                }
                lstCalVolumeList.Refresh();
            }
            else
            {
                // Also reached after an early convergence stop, since that ends the loop normally.
                lstCalVolumeList.Items.Add("100%");
                if (rootForm.Language_Japanese)
                {
                    lstCalVolumeList.Items.Add("計算終了");
                }
                else
                {
                    lstCalVolumeList.Items.Add("Calculation Finished");
                }
                lstCalVolumeList.Refresh();
            }

            //ボタンを計算開始可能にする
            btCalVolumeDo.Text = btCal;
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

        }
        /// <summary>
        /// HELPボタンがクリックされたとき
        /// </summary>
        private void btCalVolumeHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is chosen by the language flag and looked up in exepath, joined
                // with a backslash.
                if (rootForm.Language_Japanese)
                {
                    // 独自に作成したヘルプファイルを表示する
                    Help.ShowHelp(this, rootForm.exepath + @"\cgview.chm");
                }
                else
                {
                    Help.ShowHelp(this, rootForm.exepath + @"\cgview_e.chm");
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
