/*
 * Edits the viewer's display settings in a tabbed dialog and moves them between three places.
 * setForm copies a ViewSetting into the controls. GetForm parses the controls back into a
 * ViewSetting. SetToIni and CopyToIni fill an IniCGView from the same controls and from the main
 * form's menu check marks. Five colours live in private fields because their text boxes are
 * read-only captions, while each geometry, zone and material colour lives only in its list item's
 * text and is recovered by GetColor's fixed offsets. Save runs GetForm twice, then SetToIni and
 * WriteIni, and asks the main form to redraw; Cancel reloads everything from rootForm.vs.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using telroVex;
using telroVex.Core;
using UserClasses;


namespace cgview
{
    /// <summary>
    /// FmSetting の概要の説明です。
    /// </summary>
    public class FmSetting : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Read into vs.CutAreaDo and iniCg.CutOnOff. The six cut-box limits are parsed and saved
        /// whether or not this box is checked, so a bad limit blocks Save even when cutting is off.
        /// </summary>
        private System.Windows.Forms.CheckBox chCutBoxDo;
        private System.Windows.Forms.Button btForeColor;
        private System.Windows.Forms.Button btBackColor;
        private System.Windows.Forms.TextBox txtForeColor;
        private System.Windows.Forms.TextBox txtBackColor;
        private System.Windows.Forms.Label lbForeColor;
        private System.Windows.Forms.Label lbBackColor;
        private System.Windows.Forms.ListBox lstMemo;
        private System.Windows.Forms.CheckBox cbParticleShow;
        private System.Windows.Forms.CheckBox cbMemoShow;
        private System.Windows.Forms.CheckBox cbTitleShow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbMaterialShow;
        private System.Windows.Forms.RadioButton rbZoneShow;
        private System.Windows.Forms.RadioButton rbGeometryShow;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// setForm shows this value in 0.000E+00 form. GetForm reads it as a double into
        /// ShapeCorrectionValue, while SetToIni reads the same text as a float into RevValue, so
        /// the two destinations can hold slightly different values.
        /// </summary>
        private System.Windows.Forms.TextBox txtGeometryCompensationValue;
        private System.Windows.Forms.TextBox txtGeometryCompensationRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtLineSize;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Its Text, not its SelectedIndex, is what setForm writes and what GetForm and SetToIni
        /// read.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMemoryUnit;
        private System.Windows.Forms.TextBox txtFontStep;
        private System.Windows.Forms.TextBox txtFontSize;
        private System.Windows.Forms.TextBox txtArrowSize;
        private System.Windows.Forms.TextBox txtMemoryStep;
        private System.Windows.Forms.TextBox txtMemorySize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCutBoxZmax;
        private System.Windows.Forms.TextBox txtCutBoxYmax;
        private System.Windows.Forms.TextBox txtCutBoxXmax;
        private System.Windows.Forms.TextBox txtCutBoxZmin;
        private System.Windows.Forms.TextBox txtCutBoxYmin;
        /// <summary>
        /// The six cut-box text boxes are parsed in the same order in GetForm, SetToIni and
        /// CopyToIni. Each error caption is groupBox2's text joined to the matching label2 to
        /// label7 caption.
        /// </summary>
        private System.Windows.Forms.TextBox txtCutBoxXmin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The item at index id stands for vs.Material[id]. Its text carries the colour and its
        /// check mark carries Visible, so the list is the only holder of both while the dialog is
        /// open.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbMaterialShow;
        private System.Windows.Forms.CheckedListBox clbZoneShow;
        /// <summary>
        /// Geometry entries follow the same item-per-index rule as the material list, against
        /// vs.Geom.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbGeometryShow;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Together with txtHistoryStart, this holds the "from" and "to" numbers of the range mode.
        /// Both are parsed as int on Save even when the range mode is off.
        /// </summary>
        private System.Windows.Forms.TextBox txtHistoryLast;
        private System.Windows.Forms.TextBox txtHistoryStart;
        /// <summary>
        /// Holds the count used by the from-last mode. It maps to HistoryViewData3 in GetForm and
        /// LastHtyRange in SetToIni.
        /// </summary>
        private System.Windows.Forms.TextBox txtHistoryFromLast;
        /// <summary>
        /// The designer starts this checked, but setForm overwrites it with vs.Latch. The flag is
        /// saved independently of which history mode is chosen.
        /// </summary>
        private System.Windows.Forms.CheckBox cbLatchDo;
        /// <summary>
        /// The designer starts this box checked and the range box unchecked. setForm then sets both
        /// from vs.HistoryViewType.
        /// </summary>
        private System.Windows.Forms.CheckBox cbHistoryFromLast;
        private System.Windows.Forms.CheckBox cbHistoryScope;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btPositronColor;
        private System.Windows.Forms.TextBox txtPositronColor;
        private System.Windows.Forms.Label lbPositronColor;
        /// <summary>
        /// The four designer items make SelectedIndex range from 0 to 3. setForm assigns
        /// vs.Positron.LineType straight to it, and a ComboBox throws when given an index outside
        /// -1 to Count-1.
        /// </summary>
        private System.Windows.Forms.ComboBox chbPositronLineType;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtPositronEnergyLast;
        private System.Windows.Forms.TextBox txtPositronEnergyStart;
        private System.Windows.Forms.TextBox txtPositronLineSize;
        private System.Windows.Forms.CheckBox cbPositronEnergyDo;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button btElectronColor;
        private System.Windows.Forms.TextBox txtElectronColor;
        private System.Windows.Forms.Label lbElectronColor;
        private System.Windows.Forms.ComboBox chbElectronLineType;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtElectronEnergyLast;
        private System.Windows.Forms.TextBox txtElectronEnergyStart;
        private System.Windows.Forms.TextBox txtElectronLineSize;
        private System.Windows.Forms.CheckBox cbElectronEnergyDo;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btPhotonColor;
        private System.Windows.Forms.TextBox txtPhotonColor;
        private System.Windows.Forms.Label lbPhotonColor;
        private System.Windows.Forms.ComboBox chbPhotonLineType;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtPhotonEnergyLast;
        private System.Windows.Forms.TextBox txtPhotonEnergyStart;
        private System.Windows.Forms.TextBox txtPhotonLineSize;
        private System.Windows.Forms.CheckBox cbPhotonEnergyDo;
        /// <summary>
        /// Items 0, 1 and 2 are read as photon, electron and positron. SetToIni and CopyToIni store
        /// them in aParticleView[4], [5] and [6], and GetForm stores them in vs.Photon, vs.Electron
        /// and vs.Positron.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbParticleTypeShow;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Parsed as a double into vs.TimeStep and iniCg.AnimationStep, with label21's caption as
        /// the error caption.
        /// </summary>
        private System.Windows.Forms.TextBox txtTimeStep;
        private System.Windows.Forms.CheckBox cbTimeDo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTimeLast;
        private System.Windows.Forms.TextBox txtTimeStart;
        /// <summary>
        /// This one dialog instance is shared by the three list change-colour handlers, which
        /// preload its Color before each show. The five colour buttons create a fresh ColorDialog
        /// each time instead.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;
        /// <summary>
        /// contextMenuStrip1 is attached to the geometry list, 2 to the zone list and 3 to the
        /// material list. The geometry menu's change-colour item is wired to
        /// changeColorToolStripMenuItem_Click, the one handler without a numeric suffix.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem changeColorToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem changeColorToolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem changeColorToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem allSelectToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem nonSelectToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem allSelectToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem nonSelectToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem allSelectToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem nonSelectToolStripMenuItem1;
        /// <summary>
        /// Wired to btSave_Click, which validates, updates rootForm.vs, writes the ini file and
        /// redraws.
        /// </summary>
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Like txtTitle, this is a multi-line text whose lines map one-to-one onto list elements
        /// by setForm and GetForm.
        /// </summary>
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.ListBox lstTitle;
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// This is the main viewer form. It must be assigned before Save, Cancel, closing or
        /// SetToIni, because all of them dereference it.
        /// </summary>
        public CGVIEW_TOP rootForm;

        /// <summary>
        /// These fields hold the colours that are actually saved. The matching text boxes show only
        /// the colour name and are never parsed back.
        /// </summary>
        private Color backColor;
        private Color foreColor;
        /// <summary>
        /// Written to vs.Photon.Color by GetForm and to aParticleView[4].Color by SetToIni. Only
        /// setForm and btPhotonColor_Click change it.
        /// </summary>
        private Color photonColor;
        private Color electronColor;
        private Color positronColor;

        /// <summary>
        /// Until setForm is called, the lists hold only the designer's placeholder items.
        /// </summary>
        public FmSetting()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        //Formを確実に表示する
        public void reShow()
        {
            // Only a minimized window is restored. A normal or maximized window is left as it is.
            if (WindowState == FormWindowState.Minimized)
            {
                // Formが最小化されている時は、元のサイズに戻す
                WindowState = FormWindowState.Normal;
            }
        }
        //画面データの設定
        public void setForm(ViewSetting vs)
        {
            //Back-Groundの色を設定
            this.txtBackColor.Text = vs.BackGround.Name.ToString();
            // GetForm and SetToIni read this field, not the text box. This assignment is therefore
            // what lets an unchanged background colour survive a Save.
            this.backColor = vs.BackGround;

            //Fore-Groundの色を設定
            this.txtForeColor.Text = vs.ForeGround.Name.ToString();
            // The text box shows Color.Name, such as "White" for a known colour. The field keeps
            // the exact value for saving.
            this.foreColor = vs.ForeGround;

            //Memory軸の目盛の大きさを設定 
            this.txtMemorySize.Text = vs.MemoryLength.ToString();

            //Memory軸の目盛の単位を設定
            this.cmbMemoryUnit.Text = vs.MemoryUnit;

            //Memory軸の目盛りの間隔を設定
            this.txtMemoryStep.Text = vs.MemoryStep.ToString();

            //仕様書の表示・非表示を設定
            this.cbTitleShow.Checked = vs.VisibleTitle;
            // Every line gets a trailing "\r\n", the last one included.
            string title = "";
            // With an empty vs.Title the loop does not run, and the text box is left empty.
            for (int i = 0; i < vs.Title.Count; i++)
            {
                title = title + vs.Title[i] + "\r\n";
            }
            // GetForm splits this text back into lines, so the joined form must use line breaks
            // that its Split recognises ("\r\n" or "\n").
            this.txtTitle.Text = title;

            //MeMo領域の表示・非表示を設定
            this.cbMemoShow.Checked = vs.VisibleMemoText;
            // The memo is joined the same way as the title, with a trailing line break after every
            // line.
            string memo = "";
            // MemoText is read the same way; an empty list leaves txtMemo empty.
            for (int i = 0; i < vs.MemoText.Count; i++)
            {
                memo = memo + vs.MemoText[i] + "\r\n";
            }
            this.txtMemo.Text = memo;

            //表示項目の表示は非表示を設定
            this.cbParticleShow.Checked = vs.VisibleLegend;

            //Memory軸の矢印の大きさを設定
            this.txtArrowSize.Text = vs.ArrowSize.ToString();

            //Memory軸の番号の大きさを設定
            this.txtFontSize.Text = vs.AxisTextSize.ToString();

            //Memory軸の番号の間隔を設定
            this.txtFontStep.Text = vs.AxisTextStep.ToString();

            //不等位により分割を使用するか否かを設定
            this.chCutBoxDo.Checked = vs.CutAreaDo;

            //不等位により分割の最小値Xを設定
            this.txtCutBoxXmin.Text = vs.CutXmin.ToString();

            //不等位により分割の最小値Yを設定
            this.txtCutBoxYmin.Text = vs.CutYmin.ToString();

            //不等位により分割の最小値Zを設定
            this.txtCutBoxZmin.Text = vs.CutZmin.ToString();

            //不等位により分割の最大値Xを設定
            this.txtCutBoxXmax.Text = vs.CutXmax.ToString();

            //不等位により分割の最大値Yを設定
            this.txtCutBoxYmax.Text = vs.CutYmax.ToString();

            //不等位により分割の最大値Zを設定
            this.txtCutBoxZmax.Text = vs.CutZmax.ToString();

            //レプリカ体の補正率を設定
            this.txtGeometryCompensationRate.Text = string.Format("{0:0.000E+00}", vs.ShapeCorrectionRate);

            //レプリカ体の補正値を設定
            this.txtGeometryCompensationValue.Text = string.Format("{0:0.000E+00}", vs.ShapeCorrectionValue);

            //ラインの太さを設定
            this.txtLineSize.Text = vs.LineWidth.ToString();

            //オプション
            //初期化
            this.rbGeometryShow.Checked = false;
            // All three are cleared first, so after the branch below exactly one radio button is
            // checked.
            this.rbZoneShow.Checked = false;
            this.rbMaterialShow.Checked = false;
            // ShowKind 1 selects zone and 2 selects material. Any other value falls back to
            // geometry. GetForm writes back only 0, 1 or 2.
            if (vs.ShowKind == 1)       //Zone
            {
                // Zone display corresponds to ShowKind 1, which GetForm writes back when
                // rbZoneShow is checked.
                this.rbZoneShow.Checked = true;
            }
            else if (vs.ShowKind == 2)  //Material
            {
                this.rbMaterialShow.Checked = true;
            }
            else                       //Geometry
            {
                // This branch covers 0 and any unexpected value, such as 7 or -1, so a bad stored
                // value still leaves a valid selection.
                this.rbGeometryShow.Checked = true;
            }

            //Geometry
            this.clbGeometryShow.Items.Clear();
            // GetForm reads this list by the same id up to vs.Geom.Length. The ViewSetting later
            // passed to GetForm must therefore have no more geometry entries than were listed
            // here, or GetItemChecked throws an index error.
            for (int id = 0; id < vs.Geom.Length; id++)
            {
                // While the dialog is open, this item text is the only place that holds the
                // entry's colour. GetForm and the change-colour handlers parse it back with
                // GetColor, so this format must stay in step with GetColor's offsets.
                this.clbGeometryShow.Items.Add(string.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}",
                            vs.Geom[id].Name, vs.Geom[id].Color.A, vs.Geom[id].Color.R, vs.Geom[id].Color.G, vs.Geom[id].Color.B), vs.Geom[id].Visible);
                // The check mark is the Visible flag that GetForm reads back with
                // GetItemChecked(id).
                this.clbGeometryShow.SetItemChecked(id, vs.Geom[id].Visible);
            }
            //Zone
            this.clbZoneShow.Items.Clear();
            // Zone items use the same text layout and the same index-to-array correspondence as
            // the geometry list, here against vs.Zone.
            for (int id = 0; id < vs.Zone.Length; id++)
            {
                this.clbZoneShow.Items.Add(string.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}",
                            vs.Zone[id].Name, vs.Zone[id].Color.A, vs.Zone[id].Color.R, vs.Zone[id].Color.G, vs.Zone[id].Color.B), vs.Zone[id].Visible);
                this.clbZoneShow.SetItemChecked(id, vs.Zone[id].Visible);
            }
            //Material
            this.clbMaterialShow.Items.Clear();
            // Material items follow the same layout, with index id standing for vs.Material[id].
            for (int id = 0; id < vs.Material.Length; id++)
            {
                this.clbMaterialShow.Items.Add(string.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}",
                            vs.Material[id].Name, vs.Material[id].Color.A, vs.Material[id].Color.R, vs.Material[id].Color.G, vs.Material[id].Color.B), vs.Material[id].Visible);
                this.clbMaterialShow.SetItemChecked(id, vs.Material[id].Visible);
            }

            //軌跡・形状選択表示
            if (vs.HistoryViewType == 1)
            {
                // Setting Checked raises the CheckedChanged handlers, which clear the opposite
                // box. The explicit assignment on the next line gives the same end state either
                // way.
                this.cbHistoryScope.Checked = true;
                this.cbHistoryFromLast.Checked = false;
            }
            else if (vs.HistoryViewType == 2)
            {
                this.cbHistoryScope.Checked = false;
                this.cbHistoryFromLast.Checked = true;
            }
            else
            {
                this.cbHistoryScope.Checked = false;
                // HistoryViewType 0, or any value other than 1 or 2, leaves both modes off.
                // GetForm writes such a state back as 0.
                this.cbHistoryFromLast.Checked = false;
            }
            // Latch is set independently of the history type.
            cbLatchDo.Checked = vs.Latch;

            //軌跡・形状選択表示範囲の最初
            this.txtHistoryStart.Text = vs.HistoryViewData1.ToString();

            //軌跡・形状選択表示範囲の最後
            this.txtHistoryLast.Text = vs.HistoryViewData2.ToString();

            //軌跡・形状選択表示数
            this.txtHistoryFromLast.Text = vs.HistoryViewData3.ToString();

            //Particle

            //Photon
            this.clbParticleTypeShow.SetItemChecked(0, vs.Photon.Visible);

            //Photon Line Size
            this.txtPhotonLineSize.Text = vs.Photon.Width.ToString();

            //Photon Line Type
            this.chbPhotonLineType.SelectedIndex = vs.Photon.LineType;

            //Photon Color
            this.txtPhotonColor.Text = vs.Photon.Color.Name.ToString();
            // The field is seeded here so that Save keeps the photon colour when the colour button
            // is never pressed.
            this.photonColor = vs.Photon.Color;

            //Photon エネルギー制限
            this.cbPhotonEnergyDo.Checked = vs.Photon.UseRange;

            //Photon レンジ最小値
            this.txtPhotonEnergyStart.Text = vs.Photon.LowEnergy.ToString();

            //Photon レンジ最大値
            this.txtPhotonEnergyLast.Text = vs.Photon.UpEnergy.ToString();

            //Electron
            this.clbParticleTypeShow.SetItemChecked(1, vs.Electron.Visible);

            //Electron Line Size
            this.txtElectronLineSize.Text = vs.Electron.Width.ToString();

            //Electron Line Type
            this.chbElectronLineType.SelectedIndex = vs.Electron.LineType;

            //Electron Color
            this.txtElectronColor.Text = vs.Electron.Color.Name.ToString();
            // The field is seeded here so that Save keeps the electron colour when the colour
            // button is never pressed.
            this.electronColor = vs.Electron.Color;

            //Electron エネルギー制限
            this.cbElectronEnergyDo.Checked = vs.Electron.UseRange;

            //Electron レンジ最小値
            this.txtElectronEnergyStart.Text = vs.Electron.LowEnergy.ToString();

            //Electron レンジ最大値
            this.txtElectronEnergyLast.Text = vs.Electron.UpEnergy.ToString();

            //Positron
            this.clbParticleTypeShow.SetItemChecked(2, vs.Positron.Visible);

            //Positron Line Size
            this.txtPositronLineSize.Text = vs.Positron.Width.ToString();

            //Positron Line Type
            this.chbPositronLineType.SelectedIndex = vs.Positron.LineType;

            //Positron Color
            this.txtPositronColor.Text = vs.Positron.Color.Name.ToString();
            // The field is seeded here so that Save keeps the positron colour when the colour
            // button is never pressed.
            this.positronColor = vs.Positron.Color;

            //Positron エネルギー制限
            this.cbPositronEnergyDo.Checked = vs.Positron.UseRange;

            //Positron レンジ最小値
            this.txtPositronEnergyStart.Text = vs.Positron.LowEnergy.ToString();

            //Positron レンジ最大値
            this.txtPositronEnergyLast.Text = vs.Positron.UpEnergy.ToString();

            //時間軸
            this.cbTimeDo.Checked = vs.VisibleLife;
            // The three time values are shown with the default ToString and parsed back with
            // double.Parse under the same current culture, so the decimal separator matches.
            this.txtTimeStart.Text = vs.FirstTime.ToString();
            this.txtTimeLast.Text = vs.LastTime.ToString();
            // TimeStep is written last; nothing in setForm depends on the order of these three
            // lines.
            this.txtTimeStep.Text = vs.TimeStep.ToString();
        }
        //画面データの取り出し
        public ViewSetting GetForm(ViewSetting vs)
        {
            //variable
            string str;
            // Fields are read from top to bottom. The first text that fails to parse stops the
            // rest from being read, shows the full exception text and rethrows, so btSave_Click
            // never reaches the ini write.
            try
            {

                //Back-Groundの色を設定
                vs.BackGround = backColor;

                //Fore-Groundの色を設定
                vs.ForeGround = foreColor;

                //ラインの太さを設定
                vs.LineWidth = int.Parse(Check.ConvInt(this.label17.Text, this.txtLineSize.Text));

                //Memory軸の目盛の大きさを設定 
                vs.MemoryLength = double.Parse(Check.ConvDouble(this.label13.Text, this.txtMemorySize.Text));

                //Memory軸の目盛の単位を設定 
                vs.MemoryUnit = this.cmbMemoryUnit.Text;

                //Memory軸の目盛の間隔を設定 
                vs.MemoryStep = double.Parse(Check.ConvDouble(this.label11.Text, this.txtMemoryStep.Text));

                //仕様書の表示・非表示を設定
                vs.VisibleTitle = this.cbTitleShow.Checked;
                // An empty text box does not give an empty list. TrimEnd leaves "", and Split
                // returns one empty string, so Title [] comes back as [""]. Trailing blank lines
                // are lost too, because TrimEnd strips every trailing \r and \n: ["a", ""] shows
                // as "a\r\nr\n" and returns as ["a"].
                vs.Title.Clear();
                // Each line of the text box goes in as one element, the trailing line break
                // dropped. For example, Title ["a", "b"] is shown as "a\r\nb\r\n" and comes back
                // as ["a", "b"].
                vs.Title.AddRange(this.txtTitle.Text.TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));

                //MeMo領域の表示・非表示を設定
                vs.VisibleMemoText = this.cbMemoShow.Checked;
                // MemoText follows the same round-trip rules as Title, including the empty-box and
                // trailing-blank-line cases.
                vs.MemoText.Clear();
                // As with the title, each memo line is stored as one element.
                vs.MemoText.AddRange(this.txtMemo.Text.TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));

                //表示項目の表示は非表示を設定
                vs.VisibleLegend = this.cbParticleShow.Checked;

                //Memory軸の矢印の大きさを設定
                vs.ArrowSize = double.Parse(Check.ConvDouble(this.label10.Text, this.txtArrowSize.Text));

                //Memory軸の番号の大きさを設定
                vs.AxisTextSize = double.Parse(Check.ConvDouble(this.label9.Text, this.txtFontSize.Text));

                //Memory軸の番号の間隔を設定
                vs.AxisTextStep = int.Parse(Check.ConvInt(this.label8.Text, this.txtFontStep.Text));

                //不等位により分割を使用するか否かを設定
                vs.CutAreaDo = this.chCutBoxDo.Checked;

                //不等位により分割の最小値Xを設定
                vs.CutXmin = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label2.Text, this.txtCutBoxXmin.Text));

                //不等位により分割の最小値Yを設定
                vs.CutYmin = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label3.Text, this.txtCutBoxYmin.Text));

                //不等位により分割の最小値Zを設定
                vs.CutZmin = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label4.Text, this.txtCutBoxZmin.Text));

                //不等位により分割の最大値Xを設定
                vs.CutXmax = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label5.Text, this.txtCutBoxXmax.Text));

                //不等位により分割の最大値Yを設定
                vs.CutYmax = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label6.Text, this.txtCutBoxYmax.Text));

                //不等位により分割の最大値Zを設定
                vs.CutZmax = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label7.Text, this.txtCutBoxZmax.Text));

                //レプリカ体の補正率を設定
                vs.ShapeCorrectionRate = double.Parse(Check.ConvDouble(this.groupBox4.Text + " : " + this.label14.Text, this.txtGeometryCompensationRate.Text));

                //レプリカ体の補正値を設定
                vs.ShapeCorrectionValue = double.Parse(Check.ConvDouble(this.groupBox4.Text + " : " + this.label1.Text, this.txtGeometryCompensationValue.Text));

                //オプション
                if (this.rbGeometryShow.Checked)
                {
                    // ShowKind 0 is also the value setForm falls back to for anything other than 1
                    // or 2.
                    vs.ShowKind = 0;
                }
                else if (this.rbZoneShow.Checked)
                {
                    vs.ShowKind = 1;
                }
                else
                {
                    // rbMaterialShow is not tested. Any state where neither of the first two radio
                    // buttons is checked maps to 2.
                    vs.ShowKind = 2;
                }

                //Geometry
                for (int id = 0; id < vs.Geom.Length; id++)
                {
                    // The loop runs over vs.Geom.Length, not over the list's item count. An item
                    // beyond the array is ignored, and an array longer than the list throws.
                    vs.Geom[id].Visible = this.clbGeometryShow.GetItemChecked(id);
                    // The colour is parsed from the item text, which is how a colour picked from
                    // the context menu reaches vs. The name returned in str is not used.
                    vs.Geom[id].Color = GetColor(this.clbGeometryShow.Items[id].ToString(), out str);
                }
                //Zone
                for (int id = 0; id < vs.Zone.Length; id++)
                {
                    // The zone's check mark becomes Visible, and its colour is parsed from the
                    // item text, exactly as for geometry.
                    vs.Zone[id].Visible = this.clbZoneShow.GetItemChecked(id);
                    vs.Zone[id].Color = GetColor(this.clbZoneShow.Items[id].ToString(), out str);
                }
                //Material
                for (int id = 0; id < vs.Material.Length; id++)
                {
                    // Materials are read back the same way. A name longer than five characters
                    // would shift the colour digits and make GetColor throw here.
                    vs.Material[id].Visible = this.clbMaterialShow.GetItemChecked(id);
                    vs.Material[id].Color = GetColor(this.clbMaterialShow.Items[id].ToString(), out str);
                }

                // If both boxes were checked, the range mode would win here. The CheckedChanged
                // handlers normally keep at most one of them checked.
                if (this.cbHistoryScope.Checked)
                {
                    vs.HistoryViewType = 1;
                    vs.History = true;
                }
                else if (this.cbHistoryFromLast.Checked)
                {
                    vs.HistoryViewType = 2;
                    vs.History = true;
                }
                else
                {
                    vs.HistoryViewType = 0;
                    vs.History = false;
                }
                // Latch is copied whatever history mode is selected.
                vs.Latch = cbLatchDo.Checked;

                //軌跡・形状選択表示
                vs.History = this.cbHistoryScope.Checked || this.cbHistoryFromLast.Checked;

                //軌跡・形状選択表示範囲の最初
                vs.HistoryViewData1 = int.Parse(Check.ConvInt(
                    this.groupBox6.Text + " : " + this.cbHistoryScope.Text + " : From"  , this.txtHistoryStart.Text));

                //軌跡・形状選択表示範囲の最後
                vs.HistoryViewData2 = int.Parse(Check.ConvInt(
                    this.groupBox6.Text + " : " + this.cbHistoryScope.Text + " : To", this.txtHistoryLast.Text));

                //軌跡・形状選択表示数
                vs.HistoryViewData3 = int.Parse(Check.ConvInt(this.cbHistoryFromLast.Text, this.txtHistoryFromLast.Text));

                //粒子の表示更新

                //粒子

                //Photon
                vs.Photon.Visible = this.clbParticleTypeShow.GetItemChecked(0);

                //Photon Line Size
                vs.Photon.Width = int.Parse(Check.ConvInt(
                    this.groupBox8.Text + " "+ this.label23.Text, this.txtPhotonLineSize.Text));

                //Photon Line Type
                vs.Photon.LineType = this.chbPhotonLineType.SelectedIndex;

                //Photon Color
                vs.Photon.Color = this.photonColor;


                //Photon エネルギー制限
                vs.Photon.UseRange = this.cbPhotonEnergyDo.Checked;

                //Photon レンジ最小値
                vs.Photon.LowEnergy = double.Parse(Check.ConvDouble(
                    this.groupBox8.Text + " "+ this.cbPhotonEnergyDo.Text + " From", this.txtPhotonEnergyStart.Text));

                //Photon レンジ最大値
                vs.Photon.UpEnergy = double.Parse(Check.ConvDouble(
                    this.groupBox8.Text + " " + this.cbPhotonEnergyDo.Text + " To", this.txtPhotonEnergyLast.Text));

                //粒子

                //Electron
                vs.Electron.Visible = this.clbParticleTypeShow.GetItemChecked(1);

                //Electron Line Size
                vs.Electron.Width = int.Parse(Check.ConvInt(
                    this.groupBox9.Text + " " + this.label28.Text, this.txtElectronLineSize.Text));

                //Electron Line Type
                vs.Electron.LineType = this.chbElectronLineType.SelectedIndex;

                //Electron Color
                vs.Electron.Color = this.electronColor;

                //Electron エネルギー制限
                vs.Electron.UseRange = this.cbElectronEnergyDo.Checked;

                //Electron レンジ最小値
                vs.Electron.LowEnergy = double.Parse(Check.ConvDouble(
                    this.groupBox9.Text + " " + this.cbElectronEnergyDo.Text + " From", this.txtElectronEnergyStart.Text));

                //Electron レンジ最大値
                vs.Electron.UpEnergy = double.Parse(Check.ConvDouble(
                    this.groupBox9.Text + " " + this.cbElectronEnergyDo.Text + " To", this.txtElectronEnergyLast.Text));

                //粒子

                //Positron
                vs.Positron.Visible = this.clbParticleTypeShow.GetItemChecked(2);

                //Positron Line Size
                vs.Positron.Width = int.Parse(Check.ConvInt(
                    this.groupBox10.Text + " " + this.label32.Text, this.txtPositronLineSize.Text));

                //Positron Line Type
                vs.Positron.LineType = this.chbPositronLineType.SelectedIndex;

                //Positron Color
                vs.Positron.Color = this.positronColor;

                //Positron エネルギー制限
                vs.Positron.UseRange = this.cbPositronEnergyDo.Checked;

                //Positron レンジ最小値
                vs.Positron.LowEnergy = double.Parse(Check.ConvDouble(
                    this.groupBox10.Text + " " + this.cbPositronEnergyDo.Text + " From", this.txtPositronEnergyStart.Text));

                //Positron レンジ最大値
                vs.Positron.UpEnergy = double.Parse(Check.ConvDouble(
                    this.groupBox10.Text + " " + this.cbPositronEnergyDo.Text + " To", this.txtPositronEnergyLast.Text));

                //粒子

                //時間軸
                vs.VisibleLife = this.cbTimeDo.Checked;
                // The caption and suffix are joined without a space, so a caption "Time" would
                // give "TimeFrom".
                vs.FirstTime = double.Parse(Check.ConvDouble(this.label20.Text + "From", this.txtTimeStart.Text));
                // LastTime gets label20's caption with "To" appended, just as FirstTime gets
                // "From".
                vs.LastTime = double.Parse(Check.ConvDouble(this.label20.Text + "To", this.txtTimeLast.Text ));
                // TimeStep is the last value parsed, so a bad time step still leaves every earlier
                // field of vs already overwritten.
                vs.TimeStep = double.Parse(Check.ConvDouble(this.label21.Text, this.txtTimeStep.Text));

                
                // The argument itself is returned after being changed in place. Callers such as
                // btSave_Click can therefore ignore the result.
                return vs;

            }
            catch (System.Exception e)
            {
                // e.ToString() shows the stack trace as well as the message.
                MessageBox.Show(e.ToString());
                // By the time this runs, every field before the failing one has already been
                // written into vs. A caller passing its live settings would be left partly
                // updated.
                throw;
            }

        }
        //画面データをINIファイル用に転化
        public IniCGView SetToIni(IniCGView iniCg)
        {
            // Unlike GetForm, this method shows no message before the exception leaves.
            try
            {
                // Both colours come from the fields that setForm and the colour buttons maintain,
                // never from the read-only text boxes.
                iniCg.BackColor = this.backColor;
                iniCg.ForeColor = this.foreColor;
                // The text box holds what setForm wrote with "{0:0.000E+00}", which keeps four
                // significant digits. For example, 0.0012346 is shown as "1.235E-03", and that is
                // what gets saved unless the user edits it. float.Parse then keeps about seven
                // significant digits.
                iniCg.RevRate = float.Parse(Check.ConvDouble(this.label14.Text, this.txtGeometryCompensationRate.Text));
                // RevValue is parsed from the same text as ShapeCorrectionValue in GetForm, but as
                // a float.
                iniCg.RevValue = float.Parse(Check.ConvDouble(this.label1.Text, this.txtGeometryCompensationValue.Text));
                // LatchFlg mirrors vs.Latch from GetForm.
                iniCg.LatchFlg = cbLatchDo.Checked;
                // GeoWidth comes from the same text box as vs.LineWidth, with label17's caption.
                iniCg.GeoWidth = int.Parse(Check.ConvInt(this.label17.Text, this.txtLineSize.Text));
                // This uses the same mapping as ShowKind in GetForm: 0 for geometry, 1 for zone,
                // and 2 when neither of those is checked.
                if (this.rbGeometryShow.Checked)
                {
                    iniCg.GViewData = 0;
                }
                else if (this.rbZoneShow.Checked)
                {
                    iniCg.GViewData = 1;
                }
                else
                {
                    iniCg.GViewData = 2;
                }

                // This reads the main form's menu state, so rootForm must be assigned before this
                // runs. AxisData is 0 only when oFFToolStripMenuItem is checked.
                if (this.rootForm.oFFToolStripMenuItem.Checked)
                {
                    iniCg.AxisData = 0;
                }
                else
                {
                    iniCg.AxisData = 1;
                }

                // DrawType is 0 only when 面表示YToolStripMenuItem is checked, and 1 otherwise.
                if (this.rootForm.面表示YToolStripMenuItem.Checked)
                {
                    iniCg.DrawType = 0;
                }
                else
                {
                    iniCg.DrawType = 1;
                }

                // The first checked item wins, in the order xY, xZ, yZ. When none of the three is
                // checked, the value is 5. The values are 0, 1, 3 and 5 exactly as written.
                if (this.rootForm.xYToolStripMenuItem.Checked)
                {
                    iniCg.DirectionType = 0;
                }
                else if (this.rootForm.xZToolStripMenuItem.Checked)
                {
                    iniCg.DirectionType = 1;
                }
                else if (this.rootForm.yZToolStripMenuItem.Checked)
                {
                    iniCg.DirectionType = 3;
                }
                else
                {
                    iniCg.DirectionType = 5;
                }

                // ViewMode is 0 only when 平行投影YToolStripMenuItem is checked, and 1 otherwise.
                if (this.rootForm.平行投影YToolStripMenuItem.Checked)
                {
                    iniCg.ViewMode = 0;
                }
                else
                {
                    iniCg.ViewMode = 1;
                }

                // AxDivSize, AxDivSpace, AxArrowSize, AxStrSize and AxStrSpace read the same five
                // axis text boxes that GetForm stores as MemoryLength, MemoryStep, ArrowSize,
                // AxisTextSize and AxisTextStep.
                iniCg.AxDivSize = double.Parse(Check.ConvDouble(this.label13.Text, this.txtMemorySize.Text));
                // The unit is stored as typed; the text need not be one of the combo box's items.
                iniCg.AxUnits = this.cmbMemoryUnit.Text;
                iniCg.AxDivSpace = double.Parse(Check.ConvDouble(this.label11.Text, this.txtMemoryStep.Text));
                iniCg.AxArrowSize = double.Parse(Check.ConvDouble(this.label10.Text, this.txtArrowSize.Text));
                iniCg.AxStrSize = double.Parse(Check.ConvDouble(this.label9.Text, this.txtFontSize.Text));
                // AxStrSpace is the only axis value parsed as an int, so a decimal font step fails
                // here as it does in GetForm.
                iniCg.AxStrSpace = int.Parse(Check.ConvInt(this.label8.Text, this.txtFontStep.Text));
                // The cut box below is built and stored whether or not this flag is set.
                iniCg.CutOnOff = this.chCutBoxDo.Checked;
                // The six values are stored interleaved: arr[0], arr[2] and arr[4] are the X, Y
                // and Z minimums, and arr[1], arr[3] and arr[5] are the maximums.
                double[] arr = new double[6];
                arr[0] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label2.Text, this.txtCutBoxXmin.Text));
                arr[2] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label3.Text, this.txtCutBoxYmin.Text));
                arr[4] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label4.Text, this.txtCutBoxZmin.Text));
                arr[1] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label5.Text, this.txtCutBoxXmax.Text));
                arr[3] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label6.Text, this.txtCutBoxYmax.Text));
                arr[5] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label7.Text, this.txtCutBoxZmax.Text));
                // Clearing leaves exactly one cut box, so CutGeos[0] on the next line is the box
                // just added.
                iniCg.CutGeos.Clear();
                // After the leading 0, the RPP arguments are taken as Xmin, Xmax, Ymin, Ymax,
                // Zmin, Zmax. That is why arr is filled by axis pairs and not in the order the
                // text boxes are read.
                iniCg.CutGeos.Add(new telroVex.Utility.RPP(0, arr[0], arr[1], arr[2], arr[3], arr[4], arr[5]));
                // MakeSurface is called on the box only after it is in the list, so keep it after
                // the Add.
                iniCg.CutGeos[0].MakeSurface();


                //軌跡・形状選択表示
                iniCg.HistoryRange = this.cbHistoryScope.Checked;
                // HistoryRange and LastFlg store the two check boxes separately. They keep
                // whatever pair the dialog shows, unlike GetForm, which reduces them to one
                // HistoryViewType.
                iniCg.LastFlg = this.cbHistoryFromLast.Checked;

                //軌跡・形状選択表示範囲の最初
                iniCg.HistoryStart = int.Parse(Check.ConvInt(
                    this.groupBox6.Text + " : " + this.cbHistoryScope.Text + " : From", this.txtHistoryStart.Text));

                //軌跡・形状選択表示範囲の最後
                iniCg.HistoryEnd = int.Parse(Check.ConvInt(
                    this.groupBox6.Text + " : " + this.cbHistoryScope.Text + " : To", this.txtHistoryLast.Text));

                //軌跡・形状選択表示数
                iniCg.LastHtyRange = int.Parse(Check.ConvInt(this.cbHistoryFromLast.Text, this.txtHistoryFromLast.Text));

                //粒子の表示更新

                //粒子

                //Photon
                iniCg.aParticleView[4].OnOff = this.clbParticleTypeShow.GetItemChecked(0);

                //Photon Line Size
                iniCg.aParticleView[4].LineWidth = int.Parse(Check.ConvInt(
                    this.groupBox8.Text + " "+ this.label23.Text, this.txtPhotonLineSize.Text));

                //Photon Line Type
                iniCg.aParticleView[4].LineKind = this.chbPhotonLineType.SelectedIndex;

                //Photon Color
                iniCg.aParticleView[4].Color = this.photonColor;

                //Photon エネルギー制限
                iniCg.aParticleView[4].EnergyRange = this.cbPhotonEnergyDo.Checked;

                //Photon レンジ最小値
                iniCg.aParticleView[4].EnergyStart = float.Parse(Check.ConvDouble(
                    this.groupBox8.Text + " " + this.cbPhotonEnergyDo.Text + " From", this.txtPhotonEnergyStart.Text));

                //Photon レンジ最大値
                iniCg.aParticleView[4].EnergyEnd = float.Parse(Check.ConvDouble(
                    this.groupBox8.Text + " " + this.cbPhotonEnergyDo.Text + " To", this.txtPhotonEnergyLast.Text));

                //粒子

                //Electron
                iniCg.aParticleView[5].OnOff = this.clbParticleTypeShow.GetItemChecked(1);

                //Electron Line Size
                iniCg.aParticleView[5].LineWidth = int.Parse(Check.ConvInt(
                    this.groupBox9.Text + " " + this.label28.Text, this.txtElectronLineSize.Text));

                //Electron Line Type
                iniCg.aParticleView[5].LineKind = this.chbElectronLineType.SelectedIndex;

                //Electron Color
                iniCg.aParticleView[5].Color = this.electronColor;

                //Electron エネルギー制限
                iniCg.aParticleView[5].EnergyRange = this.cbElectronEnergyDo.Checked;

                //Electron レンジ最小値
                iniCg.aParticleView[5].EnergyStart = float.Parse(Check.ConvDouble(
                    this.groupBox9.Text + " " + this.cbElectronEnergyDo.Text + " From", this.txtElectronEnergyStart.Text));

                //Electron レンジ最大値
                iniCg.aParticleView[5].EnergyEnd = float.Parse(Check.ConvDouble(
                    this.groupBox9.Text + " " + this.cbElectronEnergyDo.Text + " To", this.txtElectronEnergyLast.Text));

                //粒子

                //Positron
                iniCg.aParticleView[6].OnOff = this.clbParticleTypeShow.GetItemChecked(2);

                //Positron Line Size
                iniCg.aParticleView[6].LineWidth = int.Parse(Check.ConvInt(
                    this.groupBox10.Text + " " + this.label32.Text, this.txtPositronLineSize.Text));

                //Positron Line Type
                iniCg.aParticleView[6].LineKind = this.chbPositronLineType.SelectedIndex;

                //Positron Color
                iniCg.aParticleView[6].Color = this.positronColor;

                //Positron エネルギー制限
                iniCg.aParticleView[6].EnergyRange = this.cbPositronEnergyDo.Checked;

                //Positron レンジ最小値
                iniCg.aParticleView[6].EnergyStart = float.Parse(Check.ConvDouble(
                    this.groupBox10.Text + " " + this.cbPositronEnergyDo.Text + " From", this.txtPositronEnergyStart.Text));

                //Positron レンジ最大値
                iniCg.aParticleView[6].EnergyEnd = float.Parse(Check.ConvDouble(
                    this.groupBox10.Text + " " + this.cbPositronEnergyDo.Text + " To", this.txtPositronEnergyLast.Text));

                //時間軸
                iniCg.Animation = this.cbTimeDo.Checked;
                // AnimationStart, AnimationLast and AnimationStep parse the same three time text
                // boxes that GetForm stores as FirstTime, LastTime and TimeStep.
                iniCg.AnimationStart = double.Parse(Check.ConvDouble(this.label20.Text + "From", this.txtTimeStart.Text));
                iniCg.AnimationLast = double.Parse(Check.ConvDouble(this.label20.Text + "To", this.txtTimeLast.Text));
                iniCg.AnimationStep = double.Parse(Check.ConvDouble(this.label21.Text, this.txtTimeStep.Text));


                // The same iniCg instance is returned after being filled in place. btSave_Click
                // ignores the result and writes rootForm.iniCGView directly.
                return iniCg;
            }
            catch
            {
                // The exception is rethrown unchanged. It reaches btSave_Click, which has no
                // handler of its own, before WriteIni is called.
                throw;
            }
        }
        /// <summary>
        /// Copies the form's values into iniCg exactly as SetToIni does and reads nothing from
        /// iniCg.
        /// </summary>
        public IniCGView CopyToIni(IniCGView iniCg)
        {
            try
            {
                iniCg.BackColor = this.backColor;
                iniCg.ForeColor = this.foreColor;
                // As in SetToIni, the rate is taken from the 0.000E+00 text, so an unedited value
                // keeps only the four significant digits that setForm displayed.
                iniCg.RevRate = float.Parse(Check.ConvDouble(this.label14.Text, this.txtGeometryCompensationRate.Text));
                iniCg.RevValue = float.Parse(Check.ConvDouble(this.label1.Text, this.txtGeometryCompensationValue.Text));
                iniCg.LatchFlg = cbLatchDo.Checked;
                // GeoWidth goes through int.Parse, so the line-size text must parse as a whole
                // number.
                iniCg.GeoWidth = int.Parse(Check.ConvInt(this.label17.Text, this.txtLineSize.Text));

                if (this.rbGeometryShow.Checked)
                {
                    // Geometry display maps to 0, matching ShowKind 0 in GetForm.
                    iniCg.GViewData = 0;
                }
                else if (this.rbZoneShow.Checked)
                {
                    iniCg.GViewData = 1;
                }
                else
                {
                    // Material display, or no recognised radio button, maps to 2.
                    iniCg.GViewData = 2;
                }

                // This and the following checks read the main form's menu items, so rootForm must
                // be set before this method runs.
                if (this.rootForm.oFFToolStripMenuItem.Checked)
                {
                    iniCg.AxisData = 0;
                }
                else
                {
                    iniCg.AxisData = 1;
                }

                // DrawType depends on that single menu item being checked; any other state gives
                // 1.
                if (this.rootForm.面表示YToolStripMenuItem.Checked)
                {
                    iniCg.DrawType = 0;
                }
                else
                {
                    iniCg.DrawType = 1;
                }

                // Only the first checked item counts. For example, with xY unchecked and both xZ
                // and yZ checked, DirectionType is 1.
                if (this.rootForm.xYToolStripMenuItem.Checked)
                {
                    iniCg.DirectionType = 0;
                }
                else if (this.rootForm.xZToolStripMenuItem.Checked)
                {
                    iniCg.DirectionType = 1;
                }
                else if (this.rootForm.yZToolStripMenuItem.Checked)
                {
                    iniCg.DirectionType = 3;
                }
                else
                {
                    iniCg.DirectionType = 5;
                }

                // ViewMode depends on that single menu item being checked; any other state gives
                // 1.
                if (this.rootForm.平行投影YToolStripMenuItem.Checked)
                {
                    iniCg.ViewMode = 0;
                }
                else
                {
                    iniCg.ViewMode = 1;
                }

                // The axis size is parsed as a double, using label13's caption in the error text,
                // as in GetForm.
                iniCg.AxDivSize = double.Parse(Check.ConvDouble(this.label13.Text, this.txtMemorySize.Text));
                iniCg.AxUnits = this.cmbMemoryUnit.Text;
                iniCg.AxDivSpace = double.Parse(Check.ConvDouble(this.label11.Text, this.txtMemoryStep.Text));
                iniCg.AxArrowSize = double.Parse(Check.ConvDouble(this.label10.Text, this.txtArrowSize.Text));
                iniCg.AxStrSize = double.Parse(Check.ConvDouble(this.label9.Text, this.txtFontSize.Text));
                iniCg.AxStrSpace = int.Parse(Check.ConvInt(this.label8.Text, this.txtFontStep.Text));
                iniCg.CutOnOff = this.chCutBoxDo.Checked;
                // For example, Xmin -1, Xmax 1, Ymin -2, Ymax 2, Zmin 0, Zmax 5 give arr = [-1, 1,
                // -2, 2, 0, 5], which the RPP constructor below then receives in that order after
                // the leading 0.
                double[] arr = new double[6];
                arr[0] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label2.Text, this.txtCutBoxXmin.Text));
                arr[2] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label3.Text, this.txtCutBoxYmin.Text));
                arr[4] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label4.Text, this.txtCutBoxZmin.Text));
                arr[1] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label5.Text, this.txtCutBoxXmax.Text));
                arr[3] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label6.Text, this.txtCutBoxYmax.Text));
                arr[5] = double.Parse(Check.ConvDouble(this.groupBox2.Text + ": " + this.label7.Text, this.txtCutBoxZmax.Text));
                // Any cut boxes already in iniCg.CutGeos are dropped, even when CutOnOff is false,
                // because the box is always rebuilt from the six text boxes.
                iniCg.CutGeos.Clear();
                iniCg.CutGeos.Add(new telroVex.Utility.RPP(0, arr[0], arr[1], arr[2], arr[3], arr[4], arr[5]));
                // MakeSurface is called on the box just added, which is the only element after the
                // Clear.
                iniCg.CutGeos[0].MakeSurface();


                //軌跡・形状選択表示
                iniCg.HistoryRange = this.cbHistoryScope.Checked;
                // LastFlg records the from-last check box on its own; the range flag is stored on
                // the line before.
                iniCg.LastFlg = this.cbHistoryFromLast.Checked;

                //軌跡・形状選択表示範囲の最初
                iniCg.HistoryStart = int.Parse(Check.ConvInt(
                    this.groupBox6.Text + " : " + this.cbHistoryScope.Text + " : From", this.txtHistoryStart.Text));

                //軌跡・形状選択表示範囲の最後
                iniCg.HistoryEnd = int.Parse(Check.ConvInt(
                    this.groupBox6.Text + " : " + this.cbHistoryScope.Text + " : To", this.txtHistoryLast.Text));

                //軌跡・形状選択表示数
                iniCg.LastHtyRange = int.Parse(Check.ConvInt(this.cbHistoryFromLast.Text, this.txtHistoryFromLast.Text));

                //粒子の表示更新

                //粒子

                //Photon
                iniCg.aParticleView[4].OnOff = this.clbParticleTypeShow.GetItemChecked(0);

                //Photon Line Size
                iniCg.aParticleView[4].LineWidth = int.Parse(Check.ConvInt(
                    this.groupBox8.Text + " "+ this.label23.Text, this.txtPhotonLineSize.Text));

                //Photon Line Type
                iniCg.aParticleView[4].LineKind = this.chbPhotonLineType.SelectedIndex;

                //Photon Color
                iniCg.aParticleView[4].Color = this.photonColor;

                //Photon エネルギー制限
                iniCg.aParticleView[4].EnergyRange = this.cbPhotonEnergyDo.Checked;

                //Photon レンジ最小値
                iniCg.aParticleView[4].EnergyStart = float.Parse(Check.ConvDouble(
                    this.groupBox8.Text + " " + this.cbPhotonEnergyDo.Text + " From", this.txtPhotonEnergyStart.Text));

                //Photon レンジ最大値
                iniCg.aParticleView[4].EnergyEnd = float.Parse(Check.ConvDouble(
                    this.groupBox8.Text + " " + this.cbPhotonEnergyDo.Text + " To", this.txtPhotonEnergyLast.Text));

                //粒子

                //Electron
                iniCg.aParticleView[5].OnOff = this.clbParticleTypeShow.GetItemChecked(1);

                //Electron Line Size
                iniCg.aParticleView[5].LineWidth = int.Parse(Check.ConvInt(
                    this.groupBox9.Text + " " + this.label28.Text, this.txtElectronLineSize.Text));

                //Electron Line Type
                iniCg.aParticleView[5].LineKind = this.chbElectronLineType.SelectedIndex;

                //Electron Color
                iniCg.aParticleView[5].Color = this.electronColor;

                //Electron エネルギー制限
                iniCg.aParticleView[5].EnergyRange = this.cbElectronEnergyDo.Checked;

                //Electron レンジ最小値
                iniCg.aParticleView[5].EnergyStart = float.Parse(Check.ConvDouble(
                    this.groupBox9.Text + " " + this.cbElectronEnergyDo.Text + " From", this.txtElectronEnergyStart.Text));

                //Electron レンジ最大値
                iniCg.aParticleView[5].EnergyEnd = float.Parse(Check.ConvDouble(
                    this.groupBox9.Text + " " + this.cbElectronEnergyDo.Text + " To", this.txtElectronEnergyLast.Text));

                //粒子

                //Positron
                iniCg.aParticleView[6].OnOff = this.clbParticleTypeShow.GetItemChecked(2);

                //Positron Line Size
                iniCg.aParticleView[6].LineWidth = int.Parse(Check.ConvInt(
                    this.groupBox10.Text + " " + this.label32.Text, this.txtPositronLineSize.Text));

                //Positron Line Type
                iniCg.aParticleView[6].LineKind = this.chbPositronLineType.SelectedIndex;

                //Positron Color
                iniCg.aParticleView[6].Color = this.positronColor;

                //Positron エネルギー制限
                iniCg.aParticleView[6].EnergyRange = this.cbPositronEnergyDo.Checked;

                //Positron レンジ最小値
                iniCg.aParticleView[6].EnergyStart = float.Parse(Check.ConvDouble(
                    this.groupBox10.Text + " " + this.cbPositronEnergyDo.Text + " From", this.txtPositronEnergyStart.Text));

                //Positron レンジ最大値
                iniCg.aParticleView[6].EnergyEnd = float.Parse(Check.ConvDouble(
                    this.groupBox10.Text + " " + this.cbPositronEnergyDo.Text + " To", this.txtPositronEnergyLast.Text));

                //時間軸
                iniCg.Animation = this.cbTimeDo.Checked;
                // The time caption gets "From" appended for the start value and "To" for the end
                // value.
                iniCg.AnimationStart = double.Parse(Check.ConvDouble(this.label20.Text + "From", this.txtTimeStart.Text));
                iniCg.AnimationLast = double.Parse(Check.ConvDouble(this.label20.Text + "To", this.txtTimeLast.Text));
                // AnimationStep is the last value parsed, so a failure here leaves every earlier
                // field of iniCg already overwritten.
                iniCg.AnimationStep = double.Parse(Check.ConvDouble(this.label21.Text, this.txtTimeStep.Text));


                // The same iniCg instance that was passed in is returned, after being filled.
                return iniCg;
            }
            catch
            {
                // The exception is rethrown unchanged, with no message shown.
                throw;
            }
        }

        #region Form関係
        /// <summary>
        /// Reads back a list item built with "{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}" by
        /// fixed character offsets: name at 0-4, A at 9-11, R at 15-17, G at 21-23 and B at 27-29.
        /// For example, "Fe   - A:255 R: 10 G:  0 B:200" gives the name "Fe   " with its padding
        /// and Color.FromArgb(255, 10, 0, 200). The offsets hold only while the name fits in five
        /// characters and each channel in three digits. A longer name moves every number to the
        /// right, so the parse either throws or reads the wrong digits. Any change to the format
        /// string in setForm or in the change-colour handlers must change these offsets with it.
        /// </summary>
        private Color GetColor(string list, out string name) 
        {
            try
            {
                // The name keeps its trailing padding. The change-colour handlers pass it back
                // through {0,-5:G}, so it stays exactly five characters wide.
                name = list.Substring(0, 5);
                // int.Parse accepts the leading spaces that the width-3 padding puts before values
                // under 100, such as " 10".
                int A = int.Parse(list.Substring(9, 3));
                // R, G and B are read at 15, 21 and 27, each three characters long and six apart.
                int R = int.Parse(list.Substring(15, 3));
                int G = int.Parse(list.Substring(21, 3));
                int B = int.Parse(list.Substring(27, 3));
                // Color.FromArgb throws when a value lies outside 0 to 255. That cannot happen
                // with text built from Color bytes, but it can with any other text.
                return Color.FromArgb(A, R, G, B);
            }
            catch
            {
                // Parse and range errors are rethrown to the caller, which for the change-colour
                // handlers shows them in a message box.
                throw;
            }
        }
        #endregion

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A right-click selects the item under the pointer, so the context menu's change-colour
        /// entry, which works on SelectedIndex, acts on that item. Over empty space IndexFromPoint
        /// returns -1, which clears the selection, and the menu handler then does nothing.
        /// </summary>
        private void clbGeometryShow_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // If the item is changed here, the context menu the user then opens acts on
                    // the item under the pointer.
                    this.clbGeometryShow.SelectedIndex = this.clbGeometryShow.IndexFromPoint(e.X, e.Y);
                }
            }
            catch (System.Exception ex)
            {
                // The form's Name is used as the message box caption, and the handler swallows the
                // exception.
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The zone list behaves the same way, so contextMenuStrip2's change-colour entry acts on
        /// the right-clicked item.
        /// </summary>
        private void clbZoneShow_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Over empty space IndexFromPoint returns -1, which clears the selection, so
                    // changeColorToolStripMenuItem2_Click then does nothing.
                    this.clbZoneShow.SelectedIndex = this.clbZoneShow.IndexFromPoint(e.X, e.Y);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The material list behaves the same way, feeding changeColorToolStripMenuItem3_Click
        /// through SelectedIndex.
        /// </summary>
        private void clbMaterialShow_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.clbMaterialShow.SelectedIndex = this.clbMaterialShow.IndexFromPoint(e.X, e.Y);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// InitializeComponent assigns no context menu to this list, so a right-click here only
        /// moves the selection.
        /// </summary>
        private void clbParticleTypeShow_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.clbParticleTypeShow.SelectedIndex = this.clbParticleTypeShow.IndexFromPoint(e.X, e.Y);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// This keeps the padded name from the old item text and rewrites only the colour part, in
        /// the same format, so GetColor can still parse it. The new colour reaches vs only when
        /// Save runs GetForm.
        /// </summary>
        private void changeColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected, so a click with no selection
                // changes nothing.
                if (this.clbGeometryShow.SelectedIndex >= 0)
                {

                    string str;
                    // The dialog is preloaded with the item's current colour, and str receives the
                    // padded name that is reused below.
                    this.colorDialog.Color = GetColor(this.clbGeometryShow.SelectedItem.ToString(), out str);
                    // When the user cancels, the item text stays as it was.
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Writing through Items[index] replaces the item's text; SetItemChecked is
                        // never called here. Nothing reaches vs until Save runs GetForm.
                        this.clbGeometryShow.Items[this.clbGeometryShow.SelectedIndex]
                            = string.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}",
                                     str, this.colorDialog.Color.A, this.colorDialog.Color.R, this.colorDialog.Color.G, this.colorDialog.Color.B);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void changeColorToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected in the zone list, SelectedIndex is -1 and the click
                // changes nothing.
                if (this.clbZoneShow.SelectedIndex >= 0)
                {

                    string str;
                    // The shared colorDialog starts from the zone item's current colour, parsed by
                    // GetColor.
                    this.colorDialog.Color = GetColor(this.clbZoneShow.SelectedItem.ToString(), out str);
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The rebuilt zone text keeps the same layout, so GetForm can still parse
                        // it on Save.
                        this.clbZoneShow.Items[this.clbZoneShow.SelectedIndex]
                            = string.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}",
                                     str, this.colorDialog.Color.A, this.colorDialog.Color.R, this.colorDialog.Color.G, this.colorDialog.Color.B);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void changeColorToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected in the material list, the click changes nothing.
                if (this.clbMaterialShow.SelectedIndex >= 0)
                {

                    string str;
                    // A material item whose text does not fit GetColor's layout throws here, and
                    // the catch below reports it.
                    this.colorDialog.Color = GetColor(this.clbMaterialShow.SelectedItem.ToString(), out str);
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only the colour digits change; the five-character name is kept.
                        this.clbMaterialShow.Items[this.clbMaterialShow.SelectedIndex]
                            = string.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}",
                                    str, this.colorDialog.Color.A, this.colorDialog.Color.R, this.colorDialog.Color.G, this.colorDialog.Color.B);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void allSelectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Every geometry item is checked, one index at a time. On an empty list the loop
                // does not run. vs.Geom[].Visible changes only when Save runs GetForm.
                for (int i = 0; i < this.clbGeometryShow.Items.Count; i++)
                {
                    this.clbGeometryShow.SetItemChecked(i,true);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void nonSelectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Every geometry item is unchecked; item texts and colours are left alone.
                for (int i = 0; i < this.clbGeometryShow.Items.Count; i++)
                {
                    this.clbGeometryShow.SetItemChecked(i, false);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void allSelectToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // Every zone item is checked. Like the other select handlers, this affects only
                // the check marks that GetForm later reads.
                for (int i = 0; i < this.clbZoneShow.Items.Count; i++)
                {
                    this.clbZoneShow.SetItemChecked(i, true);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void nonSelectToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                // Every zone item is unchecked.
                for (int i = 0; i < this.clbZoneShow.Items.Count; i++)
                {
                    this.clbZoneShow.SetItemChecked(i, false);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void allSelectToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                // Every material item is checked.
                for (int i = 0; i < this.clbMaterialShow.Items.Count; i++)
                {
                    this.clbMaterialShow.SetItemChecked(i, true);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void nonSelectToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                // Every material item is unchecked.
                for (int i = 0; i < this.clbMaterialShow.Items.Count; i++)
                {
                    this.clbMaterialShow.SetItemChecked(i, false);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// The dialog opens on the label's ForeColor, which only this handler and the designer set.
        /// setForm does not touch the label, so before the first pick the dialog starts on the
        /// designer colour rather than vs.ForeGround. The chosen colour is kept in foreColor
        /// because the read-only text box shows only Color.Name, which for a colour without a known
        /// name is its hex ARGB value.
        /// </summary>
        private void btForeColor_Click(object sender, System.EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = this.lbForeColor.ForeColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtForeColor.Text = dlg.Color.Name;
                // The label's ForeColor is updated so that the next click opens the dialog on this
                // colour.
                this.lbForeColor.ForeColor = dlg.Color;

                // This field is what GetForm and SetToIni save. Without this line the pick would
                // show in the text box and label but would not be saved.
                this.foreColor = dlg.Color;
            }

        }

        private void btBackColor_Click(object sender, System.EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The background dialog opens on the label's current colour, which the designer first
            // sets to black.
            dlg.Color = this.lbBackColor.ForeColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBackColor.Text = dlg.Color.Name;
                this.lbBackColor.ForeColor = dlg.Color;

                // The picked colour is stored in backColor, which GetForm copies into
                // vs.BackGround and SetToIni into iniCg.BackColor.
                this.backColor = dlg.Color;
            }

        }

        private void btPhotonColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The photon label starts in the designer colour (yellow), not in vs.Photon.Color,
            // until the first pick.
            dlg.Color = this.lbPhotonColor.ForeColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtPhotonColor.Text = dlg.Color.Name;
                this.lbPhotonColor.ForeColor = dlg.Color;

                // photonColor is the value saved; the text box shows only its name.
                this.photonColor = dlg.Color;
            }
        }

        private void btElectronColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The electron dialog opens on the label's colour, which the designer sets to red.
            dlg.Color = this.lbElectronColor.ForeColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtElectronColor.Text = dlg.Color.Name;
                this.lbElectronColor.ForeColor = dlg.Color;

                // electronColor is the value saved to vs.Electron and aParticleView[5].
                this.electronColor = dlg.Color;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = this.lbElectronColor.ForeColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtElectronColor.Text = dlg.Color.Name;
                this.lbElectronColor.ForeColor = dlg.Color;
            }
        }

        private void btPositronColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The positron dialog opens on the label's colour, which the designer sets to blue.
            dlg.Color = this.lbPositronColor.ForeColor;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtPositronColor.Text = dlg.Color.Name;
                this.lbPositronColor.ForeColor = dlg.Color;

                // positronColor is the value saved to vs.Positron and aParticleView[6].
                this.positronColor = dlg.Color;
            }
        }

        /// <summary>
        /// Together with cbHistoryFromLast_CheckedChanged, this keeps the two history modes mutually
        /// exclusive. Unchecking one never checks the other, so both may be off. Clearing the other
        /// box raises its own CheckedChanged, which does nothing because that box is now unchecked.
        /// </summary>
        private void cbHistoryScope_CheckedChanged(object sender, EventArgs e)
        {
            if (cbHistoryScope.Checked)
            {
                cbHistoryFromLast.Checked = false;
            }
        }

        /// <summary>
        /// This is the mirror of cbHistoryScope_CheckedChanged: checking the from-last box clears
        /// the range box.
        /// </summary>
        private void cbHistoryFromLast_CheckedChanged(object sender, EventArgs e)
        {
            if (cbHistoryFromLast.Checked)
            {
                cbHistoryScope.Checked = false;
            }
        }


        /// <summary>
        /// The main form's settingFormShow flag is cleared whenever the dialog closes, however it is
        /// closed.
        /// </summary>
        private void FmSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close path, but it dereferences rootForm, so the form must not be
            // closed before rootForm is set.
            this.rootForm.settingFormShow = false;
        }

        /// <summary>
        /// Cancel reloads every control from rootForm.vs and then redraws. This drops all edits,
        /// including colours that were picked but not saved. The dialog is not closed; TopMost
        /// passes back to the main form.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // setForm clears and refills the three check lists, so their per-item colours and
            // check marks also revert to rootForm.vs.
            this.setForm(this.rootForm.vs);
            // The main view is repainted even though vs itself was not changed here.
            this.rootForm.glc.Refresh();

            // The dialog's TopMost is cleared before the main form's is set.
            this.TopMost = false;
            this.rootForm.TopMost = true;
        }

        /// <summary>
        /// The order matters. The controls are first read into a scratch copy, so a parse failure
        /// leaves vs as it was; then vs is updated, the ini object is filled from the same
        /// controls and written, and only then are the title, memo and box rebuilt and the GL view
        /// refreshed. A parse failure in GetForm or SetToIni ends the handler before WriteIni, so
        /// the ini file stays as it was. The dialog stays open; only TopMost passes to the main
        /// form.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // The scratch ViewSetting built from rootForm.ep is thrown away. Only whether GetForm
            // throws on it matters.
            this.GetForm(new ViewSetting(this.rootForm.ep));
            // This second pass cannot fail on any text that the first pass accepted, so vs is
            // updated in full.
            this.GetForm(this.rootForm.vs);
            this.SetToIni(this.rootForm.iniCGView);
            // WriteIni receives the main form, and it runs only after both SetToIni and the vs
            // update have succeeded.
            this.rootForm.iniCGView.WriteIni(this.rootForm);
            this.rootForm.ShowTitle();
            this.rootForm.ShowMemo();
            this.rootForm.ShowBox();
            // The GL view is refreshed last, after vs, the ini object, the title, the memo and the
            // box have all been updated.
            this.rootForm.glc.Refresh();

            this.TopMost = false;
            this.rootForm.TopMost = true;

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization,
            // and only when the designer created it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form disposes the controls and the window, whichever way Dispose was
            // reached.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSetting));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.clbMaterialShow = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeColorToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.allSelectToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.nonSelectToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.clbZoneShow = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeColorToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.allSelectToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.nonSelectToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.clbGeometryShow = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeColorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.allSelectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.nonSelectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtGeometryCompensationValue = new System.Windows.Forms.TextBox();
            this.txtGeometryCompensationRate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtLineSize = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbMaterialShow = new System.Windows.Forms.RadioButton();
            this.rbZoneShow = new System.Windows.Forms.RadioButton();
            this.rbGeometryShow = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btPositronColor = new System.Windows.Forms.Button();
            this.txtPositronColor = new System.Windows.Forms.TextBox();
            this.lbPositronColor = new System.Windows.Forms.Label();
            this.chbPositronLineType = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPositronEnergyLast = new System.Windows.Forms.TextBox();
            this.txtPositronEnergyStart = new System.Windows.Forms.TextBox();
            this.txtPositronLineSize = new System.Windows.Forms.TextBox();
            this.cbPositronEnergyDo = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btElectronColor = new System.Windows.Forms.Button();
            this.txtElectronColor = new System.Windows.Forms.TextBox();
            this.lbElectronColor = new System.Windows.Forms.Label();
            this.chbElectronLineType = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtElectronEnergyLast = new System.Windows.Forms.TextBox();
            this.txtElectronEnergyStart = new System.Windows.Forms.TextBox();
            this.txtElectronLineSize = new System.Windows.Forms.TextBox();
            this.cbElectronEnergyDo = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btPhotonColor = new System.Windows.Forms.Button();
            this.txtPhotonColor = new System.Windows.Forms.TextBox();
            this.lbPhotonColor = new System.Windows.Forms.Label();
            this.chbPhotonLineType = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtPhotonEnergyLast = new System.Windows.Forms.TextBox();
            this.txtPhotonEnergyStart = new System.Windows.Forms.TextBox();
            this.txtPhotonLineSize = new System.Windows.Forms.TextBox();
            this.cbPhotonEnergyDo = new System.Windows.Forms.CheckBox();
            this.clbParticleTypeShow = new System.Windows.Forms.CheckedListBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTimeStep = new System.Windows.Forms.TextBox();
            this.cbTimeDo = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTimeLast = new System.Windows.Forms.TextBox();
            this.txtTimeStart = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtHistoryFromLast = new System.Windows.Forms.TextBox();
            this.cbLatchDo = new System.Windows.Forms.CheckBox();
            this.cbHistoryFromLast = new System.Windows.Forms.CheckBox();
            this.cbHistoryScope = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHistoryLast = new System.Windows.Forms.TextBox();
            this.txtHistoryStart = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbMemoryUnit = new System.Windows.Forms.ComboBox();
            this.txtFontStep = new System.Windows.Forms.TextBox();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.txtArrowSize = new System.Windows.Forms.TextBox();
            this.txtMemoryStep = new System.Windows.Forms.TextBox();
            this.txtMemorySize = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btForeColor = new System.Windows.Forms.Button();
            this.btBackColor = new System.Windows.Forms.Button();
            this.txtForeColor = new System.Windows.Forms.TextBox();
            this.txtBackColor = new System.Windows.Forms.TextBox();
            this.lbForeColor = new System.Windows.Forms.Label();
            this.lbBackColor = new System.Windows.Forms.Label();
            this.lstMemo = new System.Windows.Forms.ListBox();
            this.cbParticleShow = new System.Windows.Forms.CheckBox();
            this.cbMemoShow = new System.Windows.Forms.CheckBox();
            this.cbTitleShow = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCutBoxZmax = new System.Windows.Forms.TextBox();
            this.txtCutBoxYmax = new System.Windows.Forms.TextBox();
            this.txtCutBoxXmax = new System.Windows.Forms.TextBox();
            this.txtCutBoxZmin = new System.Windows.Forms.TextBox();
            this.txtCutBoxYmin = new System.Windows.Forms.TextBox();
            this.txtCutBoxXmin = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chCutBoxDo = new System.Windows.Forms.CheckBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lstTitle = new System.Windows.Forms.ListBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage1.Controls.Add(this.clbMaterialShow);
            this.tabPage1.Controls.Add(this.clbZoneShow);
            this.tabPage1.Controls.Add(this.clbGeometryShow);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // clbMaterialShow
            // 
            resources.ApplyResources(this.clbMaterialShow, "clbMaterialShow");
            this.clbMaterialShow.ContextMenuStrip = this.contextMenuStrip3;
            this.clbMaterialShow.FormattingEnabled = true;
            this.clbMaterialShow.Items.AddRange(new object[] {
            resources.GetString("clbMaterialShow.Items")});
            this.clbMaterialShow.Name = "clbMaterialShow";
            this.clbMaterialShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbMaterialShow_MouseDown);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeColorToolStripMenuItem3,
            this.allSelectToolStripMenuItem3,
            this.nonSelectToolStripMenuItem3});
            this.contextMenuStrip3.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip3, "contextMenuStrip3");
            // 
            // changeColorToolStripMenuItem3
            // 
            this.changeColorToolStripMenuItem3.Name = "changeColorToolStripMenuItem3";
            resources.ApplyResources(this.changeColorToolStripMenuItem3, "changeColorToolStripMenuItem3");
            this.changeColorToolStripMenuItem3.Click += new System.EventHandler(this.changeColorToolStripMenuItem3_Click);
            // 
            // allSelectToolStripMenuItem3
            // 
            this.allSelectToolStripMenuItem3.Name = "allSelectToolStripMenuItem3";
            resources.ApplyResources(this.allSelectToolStripMenuItem3, "allSelectToolStripMenuItem3");
            this.allSelectToolStripMenuItem3.Click += new System.EventHandler(this.allSelectToolStripMenuItem3_Click);
            // 
            // nonSelectToolStripMenuItem3
            // 
            this.nonSelectToolStripMenuItem3.Name = "nonSelectToolStripMenuItem3";
            resources.ApplyResources(this.nonSelectToolStripMenuItem3, "nonSelectToolStripMenuItem3");
            this.nonSelectToolStripMenuItem3.Click += new System.EventHandler(this.nonSelectToolStripMenuItem3_Click);
            // 
            // clbZoneShow
            // 
            resources.ApplyResources(this.clbZoneShow, "clbZoneShow");
            this.clbZoneShow.ContextMenuStrip = this.contextMenuStrip2;
            this.clbZoneShow.FormattingEnabled = true;
            this.clbZoneShow.Items.AddRange(new object[] {
            resources.GetString("clbZoneShow.Items")});
            this.clbZoneShow.Name = "clbZoneShow";
            this.clbZoneShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbZoneShow_MouseDown);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeColorToolStripMenuItem2,
            this.allSelectToolStripMenuItem2,
            this.nonSelectToolStripMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // changeColorToolStripMenuItem2
            // 
            this.changeColorToolStripMenuItem2.Name = "changeColorToolStripMenuItem2";
            resources.ApplyResources(this.changeColorToolStripMenuItem2, "changeColorToolStripMenuItem2");
            this.changeColorToolStripMenuItem2.Click += new System.EventHandler(this.changeColorToolStripMenuItem2_Click);
            // 
            // allSelectToolStripMenuItem2
            // 
            this.allSelectToolStripMenuItem2.Name = "allSelectToolStripMenuItem2";
            resources.ApplyResources(this.allSelectToolStripMenuItem2, "allSelectToolStripMenuItem2");
            this.allSelectToolStripMenuItem2.Click += new System.EventHandler(this.allSelectToolStripMenuItem2_Click);
            // 
            // nonSelectToolStripMenuItem2
            // 
            this.nonSelectToolStripMenuItem2.Name = "nonSelectToolStripMenuItem2";
            resources.ApplyResources(this.nonSelectToolStripMenuItem2, "nonSelectToolStripMenuItem2");
            this.nonSelectToolStripMenuItem2.Click += new System.EventHandler(this.nonSelectToolStripMenuItem2_Click);
            // 
            // clbGeometryShow
            // 
            resources.ApplyResources(this.clbGeometryShow, "clbGeometryShow");
            this.clbGeometryShow.ContextMenuStrip = this.contextMenuStrip1;
            this.clbGeometryShow.FormattingEnabled = true;
            this.clbGeometryShow.Items.AddRange(new object[] {
            resources.GetString("clbGeometryShow.Items")});
            this.clbGeometryShow.Name = "clbGeometryShow";
            this.clbGeometryShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbGeometryShow_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeColorToolStripMenuItem1,
            this.allSelectToolStripMenuItem1,
            this.nonSelectToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // changeColorToolStripMenuItem1
            // 
            this.changeColorToolStripMenuItem1.Name = "changeColorToolStripMenuItem1";
            resources.ApplyResources(this.changeColorToolStripMenuItem1, "changeColorToolStripMenuItem1");
            this.changeColorToolStripMenuItem1.Click += new System.EventHandler(this.changeColorToolStripMenuItem_Click);
            // 
            // allSelectToolStripMenuItem1
            // 
            this.allSelectToolStripMenuItem1.Name = "allSelectToolStripMenuItem1";
            resources.ApplyResources(this.allSelectToolStripMenuItem1, "allSelectToolStripMenuItem1");
            this.allSelectToolStripMenuItem1.Click += new System.EventHandler(this.allSelectToolStripMenuItem1_Click);
            // 
            // nonSelectToolStripMenuItem1
            // 
            this.nonSelectToolStripMenuItem1.Name = "nonSelectToolStripMenuItem1";
            resources.ApplyResources(this.nonSelectToolStripMenuItem1, "nonSelectToolStripMenuItem1");
            this.nonSelectToolStripMenuItem1.Click += new System.EventHandler(this.nonSelectToolStripMenuItem1_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtGeometryCompensationValue);
            this.groupBox4.Controls.Add(this.txtGeometryCompensationRate);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // txtGeometryCompensationValue
            // 
            resources.ApplyResources(this.txtGeometryCompensationValue, "txtGeometryCompensationValue");
            this.txtGeometryCompensationValue.Name = "txtGeometryCompensationValue";
            // 
            // txtGeometryCompensationRate
            // 
            resources.ApplyResources(this.txtGeometryCompensationRate, "txtGeometryCompensationRate");
            this.txtGeometryCompensationRate.Name = "txtGeometryCompensationRate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtLineSize);
            this.groupBox5.Controls.Add(this.label17);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // txtLineSize
            // 
            resources.ApplyResources(this.txtLineSize, "txtLineSize");
            this.txtLineSize.Name = "txtLineSize";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbMaterialShow);
            this.groupBox1.Controls.Add(this.rbZoneShow);
            this.groupBox1.Controls.Add(this.rbGeometryShow);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbMaterialShow
            // 
            resources.ApplyResources(this.rbMaterialShow, "rbMaterialShow");
            this.rbMaterialShow.Name = "rbMaterialShow";
            this.rbMaterialShow.UseVisualStyleBackColor = true;
            // 
            // rbZoneShow
            // 
            resources.ApplyResources(this.rbZoneShow, "rbZoneShow");
            this.rbZoneShow.Name = "rbZoneShow";
            this.rbZoneShow.UseVisualStyleBackColor = true;
            // 
            // rbGeometryShow
            // 
            resources.ApplyResources(this.rbGeometryShow, "rbGeometryShow");
            this.rbGeometryShow.Checked = true;
            this.rbGeometryShow.Name = "rbGeometryShow";
            this.rbGeometryShow.TabStop = true;
            this.rbGeometryShow.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.clbParticleTypeShow);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btPositronColor);
            this.groupBox10.Controls.Add(this.txtPositronColor);
            this.groupBox10.Controls.Add(this.lbPositronColor);
            this.groupBox10.Controls.Add(this.chbPositronLineType);
            this.groupBox10.Controls.Add(this.label31);
            this.groupBox10.Controls.Add(this.label32);
            this.groupBox10.Controls.Add(this.label33);
            this.groupBox10.Controls.Add(this.txtPositronEnergyLast);
            this.groupBox10.Controls.Add(this.txtPositronEnergyStart);
            this.groupBox10.Controls.Add(this.txtPositronLineSize);
            this.groupBox10.Controls.Add(this.cbPositronEnergyDo);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // btPositronColor
            // 
            resources.ApplyResources(this.btPositronColor, "btPositronColor");
            this.btPositronColor.Name = "btPositronColor";
            this.btPositronColor.UseVisualStyleBackColor = true;
            this.btPositronColor.Click += new System.EventHandler(this.btPositronColor_Click);
            // 
            // txtPositronColor
            // 
            resources.ApplyResources(this.txtPositronColor, "txtPositronColor");
            this.txtPositronColor.Name = "txtPositronColor";
            this.txtPositronColor.ReadOnly = true;
            // 
            // lbPositronColor
            // 
            resources.ApplyResources(this.lbPositronColor, "lbPositronColor");
            this.lbPositronColor.ForeColor = System.Drawing.Color.Blue;
            this.lbPositronColor.Name = "lbPositronColor";
            // 
            // chbPositronLineType
            // 
            this.chbPositronLineType.DisplayMember = "1";
            resources.ApplyResources(this.chbPositronLineType, "chbPositronLineType");
            this.chbPositronLineType.FormattingEnabled = true;
            this.chbPositronLineType.Items.AddRange(new object[] {
            resources.GetString("chbPositronLineType.Items"),
            resources.GetString("chbPositronLineType.Items1"),
            resources.GetString("chbPositronLineType.Items2"),
            resources.GetString("chbPositronLineType.Items3")});
            this.chbPositronLineType.Name = "chbPositronLineType";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txtPositronEnergyLast
            // 
            resources.ApplyResources(this.txtPositronEnergyLast, "txtPositronEnergyLast");
            this.txtPositronEnergyLast.Name = "txtPositronEnergyLast";
            // 
            // txtPositronEnergyStart
            // 
            resources.ApplyResources(this.txtPositronEnergyStart, "txtPositronEnergyStart");
            this.txtPositronEnergyStart.Name = "txtPositronEnergyStart";
            // 
            // txtPositronLineSize
            // 
            resources.ApplyResources(this.txtPositronLineSize, "txtPositronLineSize");
            this.txtPositronLineSize.Name = "txtPositronLineSize";
            // 
            // cbPositronEnergyDo
            // 
            resources.ApplyResources(this.cbPositronEnergyDo, "cbPositronEnergyDo");
            this.cbPositronEnergyDo.Name = "cbPositronEnergyDo";
            this.cbPositronEnergyDo.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btElectronColor);
            this.groupBox9.Controls.Add(this.txtElectronColor);
            this.groupBox9.Controls.Add(this.lbElectronColor);
            this.groupBox9.Controls.Add(this.chbElectronLineType);
            this.groupBox9.Controls.Add(this.label27);
            this.groupBox9.Controls.Add(this.label28);
            this.groupBox9.Controls.Add(this.label29);
            this.groupBox9.Controls.Add(this.txtElectronEnergyLast);
            this.groupBox9.Controls.Add(this.txtElectronEnergyStart);
            this.groupBox9.Controls.Add(this.txtElectronLineSize);
            this.groupBox9.Controls.Add(this.cbElectronEnergyDo);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // btElectronColor
            // 
            resources.ApplyResources(this.btElectronColor, "btElectronColor");
            this.btElectronColor.Name = "btElectronColor";
            this.btElectronColor.UseVisualStyleBackColor = true;
            this.btElectronColor.Click += new System.EventHandler(this.btElectronColor_Click);
            // 
            // txtElectronColor
            // 
            resources.ApplyResources(this.txtElectronColor, "txtElectronColor");
            this.txtElectronColor.Name = "txtElectronColor";
            this.txtElectronColor.ReadOnly = true;
            // 
            // lbElectronColor
            // 
            resources.ApplyResources(this.lbElectronColor, "lbElectronColor");
            this.lbElectronColor.ForeColor = System.Drawing.Color.Red;
            this.lbElectronColor.Name = "lbElectronColor";
            // 
            // chbElectronLineType
            // 
            this.chbElectronLineType.DisplayMember = "1";
            resources.ApplyResources(this.chbElectronLineType, "chbElectronLineType");
            this.chbElectronLineType.FormattingEnabled = true;
            this.chbElectronLineType.Items.AddRange(new object[] {
            resources.GetString("chbElectronLineType.Items"),
            resources.GetString("chbElectronLineType.Items1"),
            resources.GetString("chbElectronLineType.Items2"),
            resources.GetString("chbElectronLineType.Items3")});
            this.chbElectronLineType.Name = "chbElectronLineType";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txtElectronEnergyLast
            // 
            resources.ApplyResources(this.txtElectronEnergyLast, "txtElectronEnergyLast");
            this.txtElectronEnergyLast.Name = "txtElectronEnergyLast";
            // 
            // txtElectronEnergyStart
            // 
            resources.ApplyResources(this.txtElectronEnergyStart, "txtElectronEnergyStart");
            this.txtElectronEnergyStart.Name = "txtElectronEnergyStart";
            // 
            // txtElectronLineSize
            // 
            resources.ApplyResources(this.txtElectronLineSize, "txtElectronLineSize");
            this.txtElectronLineSize.Name = "txtElectronLineSize";
            // 
            // cbElectronEnergyDo
            // 
            resources.ApplyResources(this.cbElectronEnergyDo, "cbElectronEnergyDo");
            this.cbElectronEnergyDo.Name = "cbElectronEnergyDo";
            this.cbElectronEnergyDo.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btPhotonColor);
            this.groupBox8.Controls.Add(this.txtPhotonColor);
            this.groupBox8.Controls.Add(this.lbPhotonColor);
            this.groupBox8.Controls.Add(this.chbPhotonLineType);
            this.groupBox8.Controls.Add(this.label24);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.txtPhotonEnergyLast);
            this.groupBox8.Controls.Add(this.txtPhotonEnergyStart);
            this.groupBox8.Controls.Add(this.txtPhotonLineSize);
            this.groupBox8.Controls.Add(this.cbPhotonEnergyDo);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // btPhotonColor
            // 
            resources.ApplyResources(this.btPhotonColor, "btPhotonColor");
            this.btPhotonColor.Name = "btPhotonColor";
            this.btPhotonColor.UseVisualStyleBackColor = true;
            this.btPhotonColor.Click += new System.EventHandler(this.btPhotonColor_Click);
            // 
            // txtPhotonColor
            // 
            resources.ApplyResources(this.txtPhotonColor, "txtPhotonColor");
            this.txtPhotonColor.Name = "txtPhotonColor";
            this.txtPhotonColor.ReadOnly = true;
            // 
            // lbPhotonColor
            // 
            resources.ApplyResources(this.lbPhotonColor, "lbPhotonColor");
            this.lbPhotonColor.ForeColor = System.Drawing.Color.Yellow;
            this.lbPhotonColor.Name = "lbPhotonColor";
            // 
            // chbPhotonLineType
            // 
            this.chbPhotonLineType.DisplayMember = "1";
            resources.ApplyResources(this.chbPhotonLineType, "chbPhotonLineType");
            this.chbPhotonLineType.FormattingEnabled = true;
            this.chbPhotonLineType.Items.AddRange(new object[] {
            resources.GetString("chbPhotonLineType.Items"),
            resources.GetString("chbPhotonLineType.Items1"),
            resources.GetString("chbPhotonLineType.Items2"),
            resources.GetString("chbPhotonLineType.Items3")});
            this.chbPhotonLineType.Name = "chbPhotonLineType";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // txtPhotonEnergyLast
            // 
            resources.ApplyResources(this.txtPhotonEnergyLast, "txtPhotonEnergyLast");
            this.txtPhotonEnergyLast.Name = "txtPhotonEnergyLast";
            // 
            // txtPhotonEnergyStart
            // 
            resources.ApplyResources(this.txtPhotonEnergyStart, "txtPhotonEnergyStart");
            this.txtPhotonEnergyStart.Name = "txtPhotonEnergyStart";
            // 
            // txtPhotonLineSize
            // 
            resources.ApplyResources(this.txtPhotonLineSize, "txtPhotonLineSize");
            this.txtPhotonLineSize.Name = "txtPhotonLineSize";
            // 
            // cbPhotonEnergyDo
            // 
            resources.ApplyResources(this.cbPhotonEnergyDo, "cbPhotonEnergyDo");
            this.cbPhotonEnergyDo.Name = "cbPhotonEnergyDo";
            this.cbPhotonEnergyDo.UseVisualStyleBackColor = true;
            // 
            // clbParticleTypeShow
            // 
            resources.ApplyResources(this.clbParticleTypeShow, "clbParticleTypeShow");
            this.clbParticleTypeShow.FormattingEnabled = true;
            this.clbParticleTypeShow.Items.AddRange(new object[] {
            resources.GetString("clbParticleTypeShow.Items"),
            resources.GetString("clbParticleTypeShow.Items1"),
            resources.GetString("clbParticleTypeShow.Items2")});
            this.clbParticleTypeShow.Name = "clbParticleTypeShow";
            this.clbParticleTypeShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clbParticleTypeShow_MouseDown);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.txtTimeStep);
            this.groupBox7.Controls.Add(this.cbTimeDo);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.txtTimeLast);
            this.groupBox7.Controls.Add(this.txtTimeStart);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txtTimeStep
            // 
            resources.ApplyResources(this.txtTimeStep, "txtTimeStep");
            this.txtTimeStep.Name = "txtTimeStep";
            // 
            // cbTimeDo
            // 
            resources.ApplyResources(this.cbTimeDo, "cbTimeDo");
            this.cbTimeDo.Name = "cbTimeDo";
            this.cbTimeDo.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txtTimeLast
            // 
            resources.ApplyResources(this.txtTimeLast, "txtTimeLast");
            this.txtTimeLast.Name = "txtTimeLast";
            // 
            // txtTimeStart
            // 
            resources.ApplyResources(this.txtTimeStart, "txtTimeStart");
            this.txtTimeStart.Name = "txtTimeStart";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtHistoryFromLast);
            this.groupBox6.Controls.Add(this.cbLatchDo);
            this.groupBox6.Controls.Add(this.cbHistoryFromLast);
            this.groupBox6.Controls.Add(this.cbHistoryScope);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.txtHistoryLast);
            this.groupBox6.Controls.Add(this.txtHistoryStart);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.groupBox6.Enter += new System.EventHandler(this.groupBox6_Enter);
            // 
            // txtHistoryFromLast
            // 
            resources.ApplyResources(this.txtHistoryFromLast, "txtHistoryFromLast");
            this.txtHistoryFromLast.Name = "txtHistoryFromLast";
            // 
            // cbLatchDo
            // 
            resources.ApplyResources(this.cbLatchDo, "cbLatchDo");
            this.cbLatchDo.Checked = true;
            this.cbLatchDo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLatchDo.Name = "cbLatchDo";
            this.cbLatchDo.UseVisualStyleBackColor = true;
            // 
            // cbHistoryFromLast
            // 
            resources.ApplyResources(this.cbHistoryFromLast, "cbHistoryFromLast");
            this.cbHistoryFromLast.Checked = true;
            this.cbHistoryFromLast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHistoryFromLast.Name = "cbHistoryFromLast";
            this.cbHistoryFromLast.UseVisualStyleBackColor = true;
            this.cbHistoryFromLast.CheckedChanged += new System.EventHandler(this.cbHistoryFromLast_CheckedChanged);
            // 
            // cbHistoryScope
            // 
            resources.ApplyResources(this.cbHistoryScope, "cbHistoryScope");
            this.cbHistoryScope.Name = "cbHistoryScope";
            this.cbHistoryScope.UseVisualStyleBackColor = true;
            this.cbHistoryScope.CheckedChanged += new System.EventHandler(this.cbHistoryScope_CheckedChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txtHistoryLast
            // 
            resources.ApplyResources(this.txtHistoryLast, "txtHistoryLast");
            this.txtHistoryLast.Name = "txtHistoryLast";
            // 
            // txtHistoryStart
            // 
            resources.ApplyResources(this.txtHistoryStart, "txtHistoryStart");
            this.txtHistoryStart.Name = "txtHistoryStart";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage3.Controls.Add(this.txtMemo);
            this.tabPage3.Controls.Add(this.txtTitle);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.btForeColor);
            this.tabPage3.Controls.Add(this.btBackColor);
            this.tabPage3.Controls.Add(this.txtForeColor);
            this.tabPage3.Controls.Add(this.txtBackColor);
            this.tabPage3.Controls.Add(this.lbForeColor);
            this.tabPage3.Controls.Add(this.lbBackColor);
            this.tabPage3.Controls.Add(this.lstMemo);
            this.tabPage3.Controls.Add(this.lstTitle);
            this.tabPage3.Controls.Add(this.cbParticleShow);
            this.tabPage3.Controls.Add(this.cbMemoShow);
            this.tabPage3.Controls.Add(this.cbTitleShow);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // txtMemo
            // 
            resources.ApplyResources(this.txtMemo, "txtMemo");
            this.txtMemo.Name = "txtMemo";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbMemoryUnit);
            this.groupBox3.Controls.Add(this.txtFontStep);
            this.groupBox3.Controls.Add(this.txtFontSize);
            this.groupBox3.Controls.Add(this.txtArrowSize);
            this.groupBox3.Controls.Add(this.txtMemoryStep);
            this.groupBox3.Controls.Add(this.txtMemorySize);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cmbMemoryUnit
            // 
            this.cmbMemoryUnit.DisplayMember = "1";
            resources.ApplyResources(this.cmbMemoryUnit, "cmbMemoryUnit");
            this.cmbMemoryUnit.FormattingEnabled = true;
            this.cmbMemoryUnit.Items.AddRange(new object[] {
            resources.GetString("cmbMemoryUnit.Items"),
            resources.GetString("cmbMemoryUnit.Items1"),
            resources.GetString("cmbMemoryUnit.Items2"),
            resources.GetString("cmbMemoryUnit.Items3")});
            this.cmbMemoryUnit.Name = "cmbMemoryUnit";
            // 
            // txtFontStep
            // 
            resources.ApplyResources(this.txtFontStep, "txtFontStep");
            this.txtFontStep.Name = "txtFontStep";
            // 
            // txtFontSize
            // 
            resources.ApplyResources(this.txtFontSize, "txtFontSize");
            this.txtFontSize.Name = "txtFontSize";
            // 
            // txtArrowSize
            // 
            resources.ApplyResources(this.txtArrowSize, "txtArrowSize");
            this.txtArrowSize.Name = "txtArrowSize";
            // 
            // txtMemoryStep
            // 
            resources.ApplyResources(this.txtMemoryStep, "txtMemoryStep");
            this.txtMemoryStep.Name = "txtMemoryStep";
            // 
            // txtMemorySize
            // 
            resources.ApplyResources(this.txtMemorySize, "txtMemorySize");
            this.txtMemorySize.Name = "txtMemorySize";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btForeColor
            // 
            resources.ApplyResources(this.btForeColor, "btForeColor");
            this.btForeColor.Name = "btForeColor";
            this.btForeColor.UseVisualStyleBackColor = true;
            this.btForeColor.Click += new System.EventHandler(this.btForeColor_Click);
            // 
            // btBackColor
            // 
            resources.ApplyResources(this.btBackColor, "btBackColor");
            this.btBackColor.Name = "btBackColor";
            this.btBackColor.UseVisualStyleBackColor = true;
            this.btBackColor.Click += new System.EventHandler(this.btBackColor_Click);
            // 
            // txtForeColor
            // 
            resources.ApplyResources(this.txtForeColor, "txtForeColor");
            this.txtForeColor.Name = "txtForeColor";
            this.txtForeColor.ReadOnly = true;
            // 
            // txtBackColor
            // 
            resources.ApplyResources(this.txtBackColor, "txtBackColor");
            this.txtBackColor.Name = "txtBackColor";
            this.txtBackColor.ReadOnly = true;
            // 
            // lbForeColor
            // 
            resources.ApplyResources(this.lbForeColor, "lbForeColor");
            this.lbForeColor.ForeColor = System.Drawing.Color.White;
            this.lbForeColor.Name = "lbForeColor";
            // 
            // lbBackColor
            // 
            resources.ApplyResources(this.lbBackColor, "lbBackColor");
            this.lbBackColor.ForeColor = System.Drawing.Color.Black;
            this.lbBackColor.Name = "lbBackColor";
            // 
            // lstMemo
            // 
            this.lstMemo.FormattingEnabled = true;
            resources.ApplyResources(this.lstMemo, "lstMemo");
            this.lstMemo.Name = "lstMemo";
            // 
            // cbParticleShow
            // 
            resources.ApplyResources(this.cbParticleShow, "cbParticleShow");
            this.cbParticleShow.Name = "cbParticleShow";
            this.cbParticleShow.UseVisualStyleBackColor = true;
            // 
            // cbMemoShow
            // 
            resources.ApplyResources(this.cbMemoShow, "cbMemoShow");
            this.cbMemoShow.Name = "cbMemoShow";
            this.cbMemoShow.UseVisualStyleBackColor = true;
            // 
            // cbTitleShow
            // 
            resources.ApplyResources(this.cbTitleShow, "cbTitleShow");
            this.cbTitleShow.Name = "cbTitleShow";
            this.cbTitleShow.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPage4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.groupBox2);
            this.tabPage4.Controls.Add(this.chCutBoxDo);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCutBoxZmax);
            this.groupBox2.Controls.Add(this.txtCutBoxYmax);
            this.groupBox2.Controls.Add(this.txtCutBoxXmax);
            this.groupBox2.Controls.Add(this.txtCutBoxZmin);
            this.groupBox2.Controls.Add(this.txtCutBoxYmin);
            this.groupBox2.Controls.Add(this.txtCutBoxXmin);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtCutBoxZmax
            // 
            resources.ApplyResources(this.txtCutBoxZmax, "txtCutBoxZmax");
            this.txtCutBoxZmax.Name = "txtCutBoxZmax";
            // 
            // txtCutBoxYmax
            // 
            resources.ApplyResources(this.txtCutBoxYmax, "txtCutBoxYmax");
            this.txtCutBoxYmax.Name = "txtCutBoxYmax";
            // 
            // txtCutBoxXmax
            // 
            resources.ApplyResources(this.txtCutBoxXmax, "txtCutBoxXmax");
            this.txtCutBoxXmax.Name = "txtCutBoxXmax";
            // 
            // txtCutBoxZmin
            // 
            resources.ApplyResources(this.txtCutBoxZmin, "txtCutBoxZmin");
            this.txtCutBoxZmin.Name = "txtCutBoxZmin";
            // 
            // txtCutBoxYmin
            // 
            resources.ApplyResources(this.txtCutBoxYmin, "txtCutBoxYmin");
            this.txtCutBoxYmin.Name = "txtCutBoxYmin";
            // 
            // txtCutBoxXmin
            // 
            resources.ApplyResources(this.txtCutBoxXmin, "txtCutBoxXmin");
            this.txtCutBoxXmin.Name = "txtCutBoxXmin";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chCutBoxDo
            // 
            resources.ApplyResources(this.chCutBoxDo, "chCutBoxDo");
            this.chCutBoxDo.Name = "chCutBoxDo";
            this.chCutBoxDo.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lstTitle
            // 
            this.lstTitle.FormattingEnabled = true;
            resources.ApplyResources(this.lstTitle, "lstTitle");
            this.lstTitle.Name = "lstTitle";
            // 
            // FmSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tabControl1);
            this.Name = "FmSetting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmSetting_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
