/*
 * Edits a combinatorial geometry model held in two grids: bodies in dgvGeom (number, symbol, then
 * parameters from column 2) and zones in dgvZone (material, then body numbers split into groups by
 * OR). Loading fills the grids from a GeoInput's [column, row] arrays, and grid events set
 * Editing, which adds "*" to the title until a load or save clears it. Every export path first
 * drops trailing blank rows and runs CheckCGModel, so later parsing meets only checked cells. The
 * file writer, the viewer's temporary picture writer and GetZones all read cells by the column
 * order the constructor builds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using telroVex.Core;
using telroVex.Utility;
using UserClasses;

namespace cgview
{
    /// <summary>
    /// EGS新規作成、編集フォームクラス
    /// </summary>
    public partial class FmEGSChild : Form
    {
        #region 宣言

        /// <summary>
        /// 入力タイプ列挙
        /// </summary>
        public enum InputType
        {
            /// <summary>
            /// Only SourceDir changes what GetForm returns; All and SourcePos take the same path
            /// through it and keep material numbers as typed.
            /// </summary>
            All = 0,       // 全て
            SourcePos = 1, // 空間Src半径位置指定
            SourceDir = 2  // 方向指定Src
        }

        /// <summary>
        /// ファイル名と編集中フラグ
        /// EGS作成においては、編集中にファイルが変更されたかどうかを管理
        /// </summary>
        private String pFileName;
        /// <summary>
        /// True while the grids hold changes not yet saved or loaded; once the form is shown only
        /// the Editing setter changes it, and FmClosing reads it to decide whether to offer a save.
        /// </summary>
        private Boolean pEditing;

        /// <summary>
        /// ガンマ線リスト
        /// </summary>
        public List<String> nucGamma;

        /// <summary>
        /// ベータ線リスト
        /// </summary>
        public List<String> nucBeta;

        /// <summary>
        /// 連携フォーム(TOP)
        /// </summary>
        public CGVIEW_TOP rootForm;

        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rootTop">TOPフォームオブジェクト</param>
        public FmEGSChild(CGVIEW_TOP rootTop)
        {
            // Columns are built here, not by the designer, and their order is a contract: every
            // reader addresses cells by index, with body number at column 0, symbol at column 1
            // and parameter P(k) at column k+1 in dgvGeom, and material at column 0 and body entry
            // P(k) at column k in dgvZone. Any exception is rethrown to the code creating the
            // form.
            try
            {
                // フォームの初期化
                this.InitializeComponent();
                // rootForm must be set before anything else here runs, because the language flag,
                // the ini settings and the zone column count all come from it.
                this.rootForm = rootTop;
                this.dgvGeom.TopLeftHeaderCell.Value = "";
                // Only header text depends on the language; widths, alignment and column order are
                // the same in both branches, so code reading the grids never needs to check the
                // language.
                if (this.rootForm.Language_Japanese)
                {
                    this.dgvGeom.Columns.Add(UDataGridView.SetTextBoxColumn("形状No.", 80, false, DataGridViewContentAlignment.MiddleRight));
                    this.dgvGeom.Columns.Add(UDataGridView.SetTextBoxColumn("形状タイプ", 80, false, DataGridViewContentAlignment.MiddleLeft));
                }
                else
                {
                    this.dgvGeom.Columns.Add(UDataGridView.SetTextBoxColumn("Body No.", 80, false, DataGridViewContentAlignment.MiddleRight));
                    this.dgvGeom.Columns.Add(UDataGridView.SetTextBoxColumn("Body Symbol", 80, false, DataGridViewContentAlignment.MiddleLeft));
                }
                // Adds MAX_GEOMBODY parameter columns after the two fixed ones, so P(1) lands at
                // index 2 and parameter k is read from Cells(k + 1, row). GetZones reads up to
                // index 31 for ARB, whose 30 parameters run from column 2 to column 31.
                for (int cnt = 1; cnt <= GeoInput.MAX_GEOMBODY; cnt++)
                {
                    this.dgvGeom.Columns.Add(UDataGridView.SetTextBoxColumn(String.Format("P({0})", cnt), 80, false, DataGridViewContentAlignment.MiddleRight));
                }
                // A single starting row; SetForm below replaces the count with the number of rows
                // in the GeoInput arrays.
                this.dgvGeom.RowCount = 1;
                if (this.rootForm.Language_Japanese)
                {
                    this.dgvZone.TopLeftHeaderCell.Value = "領域No.";
                    this.dgvZone.Columns.Add(UDataGridView.SetTextBoxColumn("物質No.", 80, false, DataGridViewContentAlignment.MiddleRight));
                }
                else
                {
                    this.dgvZone.TopLeftHeaderCell.Value = "Zone No.";
                    this.dgvZone.Columns.Add(UDataGridView.SetTextBoxColumn("Mat No.", 80, false, DataGridViewContentAlignment.MiddleRight));
                }
                // One P(k) column per allowed body entry, so the iniCGView limit fixes how many
                // body numbers and OR markers one zone row can hold.
                for (int cnt = 1; cnt <= this.rootForm.iniCGView.MAX_BODY_IN_ZONE; cnt++)
                {
                    if (this.rootForm.iniCGView.MAX_BODY_IN_ZONE > 653)
                    {
                        this.dgvZone.Columns.Add(UDataGridView.SetTextBoxColumn(String.Format("P({0})", cnt), 50, false, DataGridViewContentAlignment.MiddleRight));
                    }
                    else
                    {
                        this.dgvZone.Columns.Add(UDataGridView.SetTextBoxColumn(String.Format("P({0})", cnt), 50, false,DataGridViewContentAlignment.MiddleRight));
                    }
                }
                this.dgvZone.RowCount = 1;
                // Assigned through the field rather than Editing, because the setter ignores every
                // assignment while the form is not yet visible.
                this.pEditing = false;
                this.pFileName = "";
                // Loads an empty model so the grid row counts match a fresh GeoInput; SetForm's
                // own Editing = false has no effect here because the form is still hidden.
                this.SetForm(new GeoInput(this.rootForm.iniCGView.MAX_BODY_IN_ZONE));
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ファイル名 
        /// </summary>
        public String FileName
        {
            get { return pFileName; }
            // Assigning rebuilds the whole title from the prefix and the name, so any "*" marker
            // is dropped; the loaders and SaveGeoFile follow it with Editing = false so the flag
            // agrees with the title again.
            set 
            { 
                this.pFileName = value;
                if (this.rootForm.Language_Japanese)
                {
                    this.Text = "EGS作成 - " + this.pFileName;
                }
                else
                {
                    this.Text = "Making Geometry - " + this.pFileName;
                }
            }
        }
        /// <summary>
        /// 更新中か否か　TRUE:更新中(変更有り) 変更無しで閉じる場合有りなら保存、FALSE:未更新(変更無し)
        /// </summary>
        public Boolean Editing
        {
            get { return this.pEditing; }
            set
            {
                try
                {
                    // Acts only on a real change while the form is visible: false to true appends
                    // "*", true to false strips one trailing "*". Setting true twice adds one
                    // marker, and while hidden every assignment is ignored. Example: "Making
                    // Geometry - a.geo" becomes "Making Geometry - a.geo*" after an edit and
                    // returns to the plain title after a save.
                    if (this.Visible && ! this.pEditing && value != false)
                    {
                        this.pEditing = value;
                        this.Text += "*";
                    }
                    else if (this.Visible && this.pEditing && ! value)
                    {
                        this.pEditing = value;
                        // Checked because FileName may already have rebuilt the title without the
                        // marker just before Editing is cleared; in that case only the flag
                        // changes.
                        if (this.Text.EndsWith("*"))
                        {
                            this.Text = this.Text.Remove(this.Text.Length - 1);
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// EGS情報をフォームに表示する
        /// </summary>
        /// <param name="ei">EGS情報</param>
        public void SetForm(GeoInput ei)
        {
            // cnt becomes 0 before the grids are touched, so a failure selects the first tab,
            // tpCG, which holds both grids, and then the exception is rethrown.
            int cnt = -1;
            try
            {
                cnt++;
                // The arrays are indexed [column, row], so dimension 1 counts rows: a CGGeom of
                // size [n, 3] has upper bound 2 and gives three rows. The row count is set before
                // SetMatrix so every array row has a grid row to land in.
                this.dgvGeom.RowCount = ei.CGGeom.GetUpperBound(1) + 1;
                this.dgvGeom.SetMatrix(ei.CGGeom);
                this.dgvZone.RowCount = ei.CGZone.GetUpperBound(1) + 1;
                this.dgvZone.SetMatrix(ei.CGZone);
                // Resizing and filling the grids can raise the RowsAdded and CellValueChanged
                // handlers, which set Editing; clearing it last leaves a freshly shown model
                // unmarked.
                this.Editing = false;
            }
            catch
            {
                this.tcMain.SelectedIndex = cnt;
                throw;
            }
        }

        /// <summary>
        /// フォームの値をEGS情報に取り出す
        /// </summary>
        /// <param name="iType">入力タイプ</param>
        /// <returns>EGS情報</returns>
        public GeoInput GetForm(InputType iType)
        {
            // cnt stays -1 only if creating the GeoInput fails. After that, an error selects tab 0
            // so the grids are shown.
            int cnt = -1;
            try
            {
                GeoInput ei = new GeoInput(this.rootForm.iniCGView.MAX_BODY_IN_ZONE);
                cnt++;
                // Trailing blank rows are dropped as a save drops them. Validation runs before
                // anything is read, so the first bad cell aborts the whole read with its message.
                this.TrimBlankRows(this.dgvGeom);
                this.TrimBlankRows(this.dgvZone);
                this.CheckCGModel();
                ei.CGGeom = this.dgvGeom.GetMatrix();
                ei.CGZone = this.dgvZone.GetMatrix();
                // Sizes the GeoInput's per-zone arrays from the zone row count left after
                // trimming; three zone rows give SetArrayByZone(3).
                ei.SetArrayByZone(ei.CGZone.GetUpperBound(1) + 1);
                // For direction-specified sources every positive material number becomes "0" while
                // zero and negative values are kept. Example: materials "3", "0", "-1" become "0",
                // "0", "-1". Int32.Parse meets only material cells CheckCGModel has already
                // accepted as integers.
                if (iType == InputType.SourceDir)
                {
                    for (int i = 0; i <= ei.CGZone.GetUpperBound(1); i++)
                    {
                        if (Int32.Parse(ei.CGZone[0, i]) > 0) { ei.CGZone[0, i] = "0"; }
                    }
                }
                // Reading the grids into a GeoInput counts as a save point, so the modified marker
                // is cleared although no file was written.
                this.Editing = false;
                return ei;
            }
            catch
            {
                this.tcMain.SelectedIndex = cnt;
                throw;
            }
        }

        /// <summary>
        /// Geoファイルを選択して読み込み
        /// </summary>
        /// <returns>TRUE：OK FALSE:キャンセル</returns>
        public Boolean FmOpen()
        {
            try
            {
                // Reads with ReadCSV whatever extension was chosen and leaves the dialog's
                // starting folder and rootForm.geopath as they are, unlike the open button's
                // handler.
                if (this.openGEODialog.ShowDialog() == DialogResult.OK)
                {
                    // Sized by the same MAX_BODY_IN_ZONE that set the number of zone columns in
                    // the constructor.
                    GeoInput ei = new GeoInput(this.rootForm.iniCGView.MAX_BODY_IN_ZONE);
                    ei.ReadCSV(this.openGEODialog.FileName);
                    // SetForm clears Editing before FileName rebuilds the title, so the chosen
                    // name is shown without a marker.
                    this.SetForm(ei);
                    this.FileName = this.openGEODialog.FileName;
                    return true;
                }
                return false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// フォーム終了時の処理
        /// </summary>
        /// <returns>TRUE：保存された or 保存不要 FALSE:保存されていない</returns>
        public Boolean FmClosing()
        {
            try
            {
                // Nothing is asked when the grids are unchanged, and the close goes ahead;
                // Activate brings this window to the front so the prompt clearly refers to it.
                if (this.Editing)
                {
                    this.Activate();
                    DialogResult result;
                    if (this.rootForm.Language_Japanese)
                    {
                        result = MessageBox.Show(String.Format("{0} への変更を保存しますか?", this.FileName),
                                                 "EasyEGS",
                                                 MessageBoxButtons.YesNoCancel,
                                                 MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        result = MessageBox.Show(String.Format("Saves the changes to {0}?", this.FileName),
                                                 "EasyEGS",
                                                 MessageBoxButtons.YesNoCancel,
                                                 MessageBoxIcon.Asterisk);
                    }
                    // Yes saves and lets the close continue only if the save returned true; a
                    // cancelled dialog or a no-data refusal returns false and keeps the window
                    // open. No falls through to true and discards the edits; Cancel returns false.
                    if (result == DialogResult.Yes)
                    {
                        if (!this.FmSave()) { return false; }
                    }
                    else
                    {
                        if (result == DialogResult.Cancel) { return false; }
                    }
                }
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// EGSファイルを保存する
        /// </summary>
        /// <returns>TRUE：OK  FALSE:キャンセル</returns>
        public Boolean FmSave()
        {
            try
            {
                // A name starting with "NEW", compared case-sensitively, is treated as never saved
                // and goes through the save-as dialog; any other name is overwritten in place.
                // Example: "NEW1" opens the dialog, while "a.geo" is rewritten without asking.
                if (this.FileName.Substring(0, 3) == "NEW")
                {
                    if (!this.FmSaveAs()) { return false; }
                }
                else
                {
                    // Written as ファイルに保存 writes it, so ファイルを開く reads it back.
                    return this.SaveGeoFile(false);
                }
                // Reached only after FmSaveAs returned true, so true here means a file was
                // written.
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ファイル名を付けて保存
        /// </summary>
        /// <returns>TRUE：OK  FALSE:キャンセル</returns>
        public Boolean FmSaveAs()
        {
            try
            {
                // Always asks for a name; SaveGeoFile updates FileName, the root form's file name
                // and the marker only when a file is actually written.
                return this.SaveGeoFile(true);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Zonesクラスを書き出す
        /// </summary>
        /// <returns>Zonesクラス</returns>
        public Zones GetZones()
        {
            try
            {
                // Validation comes first, so every body number and every checked parameter below
                // parses. A row whose symbol is outside the list cannot reach this point, because
                // the check rejects it. Trailing blank rows are dropped first, as a save drops them.
                this.TrimBlankRows(this.dgvGeom);
                this.TrimBlankRows(this.dgvZone);
                this.CheckCGModel();
                Zones zs = new Zones();
                // One body per grid row, in row order; each constructor gets the body number from
                // column 0 and as many parameters as CheckCGModel required for the symbol, read
                // from column 2 onward. Example: an RPP row reads six values from columns 2 to 7,
                // matching its required count of 6.
                for (int cnt = 0; cnt < this.dgvGeom.RowCount; cnt++)
                {
                    String Symbol = this.dgvGeom.Cells(1, cnt).Trim().ToUpper();
                    if (Symbol == "RPP")
                    {
                        zs.Geoms.Add(new RPP(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                    Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                    Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                    Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                    Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                    Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                    Double.Parse(this.dgvGeom.Cells(7, cnt))));
                    }
                    else if (Symbol == "RCC")
                    {
                        // RCC reads seven values from columns 2 to 8; ELL below reads the same
                        // range.
                        zs.Geoms.Add(new RCC(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt))));
                    }
                    else if (Symbol == "SPH")
                    {
                        // SPH reads four values from columns 2 to 5; HAF reads the same four.
                        zs.Geoms.Add(new SPH(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt))));
                    }
                    else if (Symbol == "TRC")
                    {
                        // TRC reads eight doubles from columns 2 to 9.
                        zs.Geoms.Add(new TRC(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt))));
                    }
                    else if (Symbol == "TOR")
                    {
                        // TOR also reads eight values from columns 2 to 9, but its eighth, in
                        // column 9, is parsed as an integer.
                        zs.Geoms.Add(new TOR(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Int32.Parse(this.dgvGeom.Cells(9, cnt))));
                    }
                    else if (Symbol == "BOX")
                    {
                        zs.Geoms.Add(new BOX(Int32.Parse(this.dgvGeom.Cells( 0,cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(10, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(11, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(12, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(13, cnt))));
                    }
                    else if (Symbol == "REC")
                    {
                        // BOX, REC and WED each read twelve values from columns 2 to 13, and GEL
                        // reads the same range.
                        zs.Geoms.Add(new REC(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(10, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(11, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(12, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(13, cnt))));
                    }
                    else if (Symbol == "TEC")
                    {
                        // TEC reads thirteen values, columns 2 to 14.
                        zs.Geoms.Add(new TEC(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(10, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(11, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(12, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(13, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(14, cnt))));
                    }
                    else if (Symbol == "ELL")
                    {
                        zs.Geoms.Add(new ELL(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt))));
                    }
                    else if (Symbol == "WED")
                    {
                        zs.Geoms.Add(new WED(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(10, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(11, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(12, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(13, cnt))));
                    }
                    else if (Symbol == "ARB")
                    {
                        // ARB reads 30 values: 24 doubles from columns 2 to 25, then six integers
                        // from columns 26 to 31, the same 30 that CheckCGModel counts for it.
                        zs.Geoms.Add(new ARB(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(10, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(11, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(12, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(13, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(14, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(15, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(16, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(17, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(18, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(19, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(20, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(21, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(22, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(23, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(24, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(25, cnt)),
                                     Int32.Parse(this.dgvGeom.Cells(26, cnt)),
                                     Int32.Parse(this.dgvGeom.Cells(27, cnt)),
                                     Int32.Parse(this.dgvGeom.Cells(28, cnt)),
                                     Int32.Parse(this.dgvGeom.Cells(29, cnt)),
                                     Int32.Parse(this.dgvGeom.Cells(30, cnt)),
                                     Int32.Parse(this.dgvGeom.Cells(31, cnt))));
                    }
                    else if (Symbol == "HAF")
                    {
                        zs.Geoms.Add(new HAF(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt))));
                    }
                    else if (Symbol == "HEX")
                    {
                        // HEX reads ten values from columns 2 to 11.
                        zs.Geoms.Add(new HEX(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(10, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(11, cnt))));
                    }
                    else if (Symbol == "GEL")
                    {
                        zs.Geoms.Add(new GEL(Int32.Parse(this.dgvGeom.Cells(0, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(2, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(3, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(4, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(5, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(6, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(7, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(8, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(9, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(10, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(11, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(12, cnt)),
                                     Double.Parse(this.dgvGeom.Cells(13, cnt))));
                    }
                }
                // Surfaces are built for every body before MaxRange is taken, so the range covers
                // all bodies.
                for (int cnt = 0; cnt < zs.Geoms.Count; cnt++)
                {
                    zs.Geoms[cnt].MakeSurface();
                }
                Double a_range = zs.MaxRange();
                // HAF bodies get a second MakeSurface call that takes the model range; that range
                // comes from the first pass, so this loop must stay after MaxRange.
                for (int cnt = 0; cnt < zs.Geoms.Count; cnt++)
                {
                    if (zs.Geoms[cnt].Name() == "HAF")
                    {
                        zs.Geoms[cnt].MakeSurface(a_range);
                    }
                }
                // Zones are named by grid row, Z0001 for row 0, so names keep row positions: if
                // the second row yields no body groups it is left out, and the third row is still
                // Z0003.
                for (int cnt = 0; cnt < this.dgvZone.RowCount; cnt++)
                {
                    Zone z = new Zone(String.Format("Z{0:0000}", cnt + 1), Int32.Parse(this.dgvZone.Cells(0, cnt)));
                    // Collects the body numbers of one group; an OR cell in any letter case closes
                    // the current group and starts a new one. Example: cells 1, -2, OR, 3 produce
                    // groups {1, -2} and {3}.
                    ZoneFine zf = new ZoneFine(new int [0]);
                    for (int cnt2 = 1; cnt2 < this.dgvZone.ColumnCount; cnt2++)
                    {
                        if (this.dgvZone.Cells(cnt2, cnt).Trim() != "")
                        {
                            if (this.dgvZone.Cells(cnt2, cnt).Trim().ToUpper() == "OR")
                            {
                                // Empty groups are not added, so a leading OR or two ORs in a row
                                // create no empty group.
                                if (zf.Count > 0) { z.Add(zf); }
                                zf = new ZoneFine(new int [0]);
                            }
                            else
                            {
                                // Every cell reaching Int32.Parse is non-blank, not OR, and
                                // already accepted as an integer by CheckCGModel.
                                zf.Add(Int32.Parse(this.dgvZone.Cells(cnt2, cnt)));
                            }
                        }
                    }
                    if (zf.Count > 0) { z.Add(zf); }
                    // A zone without any body group is left out of the result.
                    if (z.Count > 0) { zs.Add(z); }
                }
                return zs;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ガンマ線とベータ線リストを返す
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>リスト</returns>
        private List<string> GetNucList(String fileName)
        {
            try
            {
                // A missing file gives an empty list, not an error.
                List<String> sc = new List<String>();
                if (!File.Exists(fileName)) { return sc; }
                using (StreamReader sr = new StreamReader(fileName))
                {
                    string str;
                    while ((str = sr.ReadLine()) != null)
                    {
                        // Lines shorter than seven characters and lines starting with "*" are
                        // skipped; the name is the first eight characters, trimmed. Example:
                        // "Co-60   1.17" yields "Co-60", while "I-131" is too short and is
                        // skipped.
                        if (str.Length >= 7)
                        {
                            if (str.Substring(0, 1) != "*")
                            {
                                str = str.Substring(0, Math.Min(8, str.Length)).Trim();
                                if (str != "") { sc.Add(str); }
                            }
                        }
                    }
                }
                return sc;
            }
            catch (Exception e)
            {
                // Any read error is rethrown as a new exception naming the file and carrying the
                // original exception text, in the form's language.
                if (this.rootForm.Language_Japanese)
                {
                    throw new Exception(
                        String.Format("核種データファイル({0})の読み込みでエラーが発生しました。\n\n{1}"
                        , Path.GetFileName(fileName), e.ToString()));
                }
                else
                {
                    throw new Exception(
                        String.Format("Error in reading the nuclide data file({0})\n\n{1}"
                        , Path.GetFileName(fileName), e.ToString()));
                }
            }
        }

        /// <summary>
        /// 末尾の空行(1列目と2列目が空の行)を削除する。1行目は残す
        /// </summary>
        /// <param name="dgv">グリッド</param>
        private void TrimBlankRows(UDataGridView dgv)
        {
            // Counts blank rows from the bottom up, stopping at the first row with text in column
            // 0 or column 1; the loop stops before row 0, so at least one row is kept. Example:
            // five rows with rows 3 and 4 blank leave three rows; five blank rows leave one. Blank
            // rows between filled ones stay.
            int total = 0;
            for (int cnt = dgv.RowCount - 1; cnt > 0; cnt--)
            {
                if (dgv.Cells(0, cnt).Trim() != "" || dgv.Cells(1, cnt).Trim() != "") { break; }
                total++;
            }
            dgv.RowCount = dgv.RowCount - total;
        }

        /// <summary>
        /// 立体と領域の入力チェック
        /// </summary>
        private void CheckCGModel()
        {
            try
            {
                //--------------------------------------------- 立体情報          
                this.dgvGeom.EndEdit();
                // EndEdit above commits a cell still being typed in, so the check and later reads
                // see its text. The first problem found throws, and the message gives the row as a
                // 1-based number.
                for (int cnt = 0; cnt < this.dgvGeom.RowCount; cnt++)
                {
                    // iCnt first receives the parsed body number for the range test, then is
                    // reused as the number of parameters the symbol requires.
                    int iCnt = -1;      // エラー時の列カウンタ
                    // 形状番号
                    if (this.rootForm.Language_Japanese)
                    {
                        if (!StrUtil.TryStrToInt(this.dgvGeom.Cells(0, cnt), ref iCnt))
                        {
                            throw new Exception(
                                String.Format("No.{0} 形状Noが整数ではありません Value=[{1}]"
                                , cnt + 1, this.dgvGeom.Cells(0, cnt)));
                        }
                        // Body numbers must be 1 or more; 0 and negatives are rejected. Duplicate
                        // body numbers are not looked for here.
                        if (iCnt < 1)
                        {
                            throw new Exception(
                                String.Format("No.{0} 形状Noが0もしくは負の整数で定義されています  Value=[{1}]"
                                , cnt + 1, iCnt));
                        }
                    }
                    else
                    {
                        if (!StrUtil.TryStrToInt(this.dgvGeom.Cells(0, cnt), ref iCnt))
                        {
                            throw new Exception(
                                String.Format("Error: Geometry No.{0} is not a Integer. Value=[{1}]"
                                , cnt + 1, this.dgvGeom.Cells(0, cnt)));
                        }
                        if (iCnt < 1)
                        {
                            throw new Exception(
                                String.Format("Error: Geometry No.{0} is 0 or a negative interger. Value=[{1}]"
                                , cnt + 1, iCnt));
                        }

                    }
                    // Symbols are compared trimmed and upper-cased, so " rpp" counts as RPP. The
                    // count chosen is how many parameter columns from index 2 must hold numbers:
                    // SPH needs P(1) to P(4) in columns 2 to 5. Columns past that count are not
                    // checked.
                    String symbol = this.dgvGeom.Cells(1, cnt).Trim().ToUpper();
                    if (symbol == "RPP") { iCnt = 6; }
                    else if (symbol == "RCC") { iCnt = 7; }
                    else if (symbol == "SPH") { iCnt = 4; }
                    else if (symbol == "TRC") { iCnt = 8; }
                    else if (symbol == "TOR") { iCnt = 8; }
                    else if (symbol == "BOX") { iCnt = 12; }
                    else if (symbol == "REC") { iCnt = 12; }
                    else if (symbol == "TEC") { iCnt = 13; }
                    else if (symbol == "ELL") { iCnt = 7; }
                    else if (symbol == "WED") { iCnt = 12; }
                    else if (symbol == "ARB") { iCnt = 30; }
                    else if (symbol == "HAF") { iCnt = 4; }
                    else if (symbol == "HEX") { iCnt = 10; }
                    else if (symbol == "GEL") { iCnt = 12; }
                    else
                    {
                        if (this.rootForm.Language_Japanese)
                        {
                            throw new Exception(
                                String.Format("No.{0} 形状タイプが定義されていません Value=[{1}]"
                                , cnt + 1, this.dgvGeom.Cells(1, cnt))
                                );
                        }
                        else
                        {
                            throw new Exception(
                                String.Format("Error: Geometry Symbol No.{0} is not defined. Value=[{1}]"
                                , cnt + 1, this.dgvGeom.Cells(1, cnt))
                                );
                        }
                    }
                    // Checks parameter cnt2 + 1 at column cnt2 + 2; the first cell that does not
                    // convert to a number ends the whole check with an exception.
                    for (int cnt2 = 0; cnt2 < iCnt; cnt2++)
                    {
                        if (this.rootForm.Language_Japanese)
                        {
                            if (!StrUtil.TryStrToDouble(this.dgvGeom.Cells(2 + cnt2, cnt)))
                            {
                                // ERROR
                                throw new Exception(
                                    String.Format("No.{0} パラメータP({1})が数値ではありません Value=[{2}]"
                                    , cnt + 1, cnt2 + 1, this.dgvGeom.Cells(cnt2 + 2, cnt))
                                );
                            }
                        }
                        else
                        {
                            if (!StrUtil.TryStrToDouble(this.dgvGeom.Cells(2 + cnt2, cnt)))
                            {
                                // ERROR
                                throw new Exception(
                                    String.Format("Error: A parameter P({1} in No.{0} is not a value. Value=[{2}]"
                                    , cnt + 1, cnt2 + 1, this.dgvGeom.Cells(cnt2 + 2, cnt))
                                );
                            }
                        }
                    }
                }
                //--------------------------------------------- 領域情報
                this.dgvZone.EndEdit();
                // Zone rows: the material must be an integer, with no range limit, so 0 and
                // negative values pass.
                for (int cnt = 0; cnt < this.dgvZone.RowCount; cnt++)
                {
                    // 物質番号
                    if (this.rootForm.Language_Japanese)
                    {
                        if (!StrUtil.TryStrToInt(this.dgvZone.Cells(0, cnt)))
                        {
                            throw new Exception(
                                String.Format("Z{0:0000} 物質Noが整数ではありません Value=[{1}]"
                                , cnt + 1, this.dgvZone.Cells(0, cnt))
                                );
                        }
                    }
                    else
                    {
                        if (!StrUtil.TryStrToInt(this.dgvZone.Cells(0,cnt)))
                        {
                            throw new Exception (
                                String.Format("Error: The material Number of Z{0:0000} is not a integer. Value=[{1}]"
                                , cnt + 1, this.dgvZone.Cells(0, cnt))
                                );
                        }
                    }
                    // Each body entry may be blank, OR in any letter case, or an integer, and
                    // blanks may appear anywhere in a row. The reported P number equals the column
                    // index because P(1) sits in column 1.
                    for (int cnt2 = 1; cnt2 < this.dgvZone.ColumnCount; cnt2++)
                    {
                        if (this.dgvZone.Cells(cnt2, cnt).Trim() != ""
                            && this.dgvZone.Cells(cnt2, cnt).Trim().ToUpper() != "OR"
                            && !StrUtil.TryStrToInt(this.dgvZone.Cells(cnt2, cnt)))
                        {
                            if (this.rootForm.Language_Japanese)
                            {
                                throw new Exception(
                                    String.Format("Z{0:0000} パラメータP({1})が認識できない定義文字です Value=[{2}]"
                                    , cnt + 1, cnt2, this.dgvZone.Cells(cnt2, cnt)));
                            }
                            else
                            {
                                throw new Exception(
                                    String.Format("Error: The Parameter P({1}) in Z{0:0000} is unrecognized definition characters. Value=[{2}]"
                                    , cnt + 1, cnt2, this.dgvZone.Cells(cnt2, cnt)));
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FmEGSChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A false result means the user cancelled or the save did not happen, so the close
                // is stopped.
                if (!this.FmClosing())
                {
                    e.Cancel = true;
                }
            }
            catch (Exception e2)
            {
                // An exception, such as a validation or write error raised by the save, is shown
                // and the close is cancelled, so the window stays open with its edits.
                MessageBox.Show(e2.ToString()
                     , this.Name
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 可変コントロールValueChangedイベント
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DefaultComponent_Changed(object sender, EventArgs e)
        {
            try
            {
                // Wired to RowsAdded and RowsRemoved of both grids, so any row count change,
                // including those made by loading, trimming or saving, marks the model modified
                // until something clears it.
                this.Editing = true;
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.ToString()
                     , this.Name
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// DataGridView編集イベント
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView_Changed(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Wired to CellValueChanged of both grids, so any committed cell change marks the
                // model modified.
                this.Editing = true;
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.ToString()
                     , this.Name
                     , MessageBoxButtons.OK
                     , MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Geoファイルを選択して読み込み
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btOpenFile_Click(object sender, EventArgs e)
        {
            // cnt is -1 while the file is read and 0 once the grids are being filled; the catch
            // selects that tab index before rethrowing.
            int cnt = -1;
            try
            {
                //-------------------------------- ダイアログ
                String fName = "";
                // The dialog starts in the folder last used for geometry files, and its name is
                // cleared so an earlier choice is not offered again.
                this.openGEODialog.InitialDirectory = this.rootForm.geopath;
                this.openGEODialog.FileName = "";
                if (this.openGEODialog.ShowDialog() == DialogResult.OK)
                {
                    fName = this.openGEODialog.FileName;
                    // The folder is remembered before reading, so it is kept even when the read
                    // then fails.
                    this.rootForm.geopath = Path.GetDirectoryName(fName);
                    // The extension is compared case-insensitively: .csv and .CSV go to
                    // ReadCSVText, any other extension, including none, to ReadGEOText.
                    string Ext = Path.GetExtension(fName).TrimStart('.').ToUpper();
                    GeoInput gi = new GeoInput(this.rootForm.iniCGView.MAX_BODY_IN_ZONE);
                    if (Ext == "CSV")
                    {
                        gi.ReadCSVText(fName);
                    }
                    else
                    {
                        gi.ReadGEOText(fName, this.rootForm);
                    }
                    // The name is set before the grids are filled; the Editing = false at the end
                    // clears any marker raised by filling them.
                    this.FileName = String.Format(fName);
                    cnt++;
                    this.dgvGeom.RowCount = gi.CGGeom.GetUpperBound(1) + 1;
                    this.dgvGeom.SetMatrix(gi.CGGeom);
                    this.dgvZone.RowCount = gi.CGZone.GetUpperBound(1) + 1;
                    this.dgvZone.SetMatrix(gi.CGZone);
                    // The root form receives the same name only after both grids are filled.
                    this.rootForm.FileName = this.FileName;
                    this.Editing = false;
                }
            }
            catch
            {
                this.tcMain.SelectedIndex = cnt;
                throw;
            }
        }

        /// <summary>
        /// ファイル保存処理
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btSaveFile_Click(object sender, EventArgs e)
        {
            // Always asks for a name, even when the model already has one.
            this.SaveGeoFile(true);
        }

        /// <summary>
        /// 立体と領域を拡張子の形式で保存する。askName FALSE:現在のファイルに上書き(閉じる時の保存)
        /// </summary>
        /// <returns>TRUE：保存した FALSE:データ無し or キャンセル</returns>
        private Boolean SaveGeoFile(Boolean askName)
        {
            // fName stays empty until a name is chosen, so an error raised before that is reported
            // with an empty file name.
            String fName = "";
            StreamWriter sw = null;
            try
            {
                //------------------------------------------- データ有無のチェック 
                int zTotal = 0;
                // Counts trailing rows whose columns 0 and 1 are both blank, down to and including
                // row 0; if every row is blank the count equals RowCount and the save stops with a
                // no-data message before any row is removed.
                for (int cnt = this.dgvGeom.RowCount - 1; cnt >= 0; cnt--)
                {
                    if (this.dgvGeom.Cells(0, cnt).Trim() != "" || this.dgvGeom.Cells(1, cnt).Trim() != "") { break;}
                    zTotal++;
                }
                if (this.dgvGeom.RowCount == zTotal)
                {
                    if (this.rootForm.Language_Japanese)
                    {
                        MessageBox.Show("データがありません");
                    }
                    else
                    {
                        MessageBox.Show("Error: There is no data.");
                    }
                    return false;
                }
                // The zone grid gets the same test, so a model with bodies but no zones is refused
                // too.
                int aTotal = 0;
                for (int cnt = this.dgvZone.RowCount - 1; cnt >= 0; cnt--)
                {
                    if (this.dgvZone.Cells(0, cnt).Trim() != "" || this.dgvZone.Cells(1, cnt).Trim() != "") { break; }
                    aTotal++;
                }
                if (this.dgvZone.RowCount == aTotal)
                {
                    if (this.rootForm.Language_Japanese)
                    {
                        MessageBox.Show("データがありません");
                    }
                    else
                    {
                        MessageBox.Show("Error: There is no data.");
                    }
                    return false;
                }
                // Trailing blank rows are removed only after both grids passed the no-data test,
                // so nothing changes when the save is refused.
                this.dgvGeom.RowCount = this.dgvGeom.RowCount - zTotal;
                this.dgvZone.RowCount = this.dgvZone.RowCount - aTotal;
                // A validation failure throws and reaches the catch below, which rewraps it as a
                // write error.
                this.CheckCGModel();
                //---------------------------------- 保存
                String sLine = "";
                this.saveGEODialog.InitialDirectory = this.rootForm.geopath;
                this.saveGEODialog.FileName = "";
                // With askName false the dialog is skipped and the current FileName is
                // overwritten; with true a cancelled dialog returns false, after blank rows were
                // already trimmed.
                if (!askName || this.saveGEODialog.ShowDialog() == DialogResult.OK)
                {
                    fName = askName ? this.saveGEODialog.FileName : this.FileName;
                    this.rootForm.geopath = Path.GetDirectoryName(fName);
                    // A blank name writes nothing and returns false.
                    if (fName.Trim() != "")
                    {
                        sw = new StreamWriter(fName);
                        // Only a .csv extension, in any case, selects comma-separated output;
                        // every other name gets the fixed-width layout.
                        string Ext = Path.GetExtension(fName).TrimStart('.').ToUpper();
                        Boolean csvDel = false;
                        if (Ext == "CSV")
                        {
                            csvDel = true;
                        }
                        // 立体情報
                        for (int row = 0; row < this.dgvGeom.RowCount; row++)
                        {
                            // Builds one record per body row from its non-blank cells; blank cells
                            // are skipped without leaving a gap.
                            for (int col = 0; col < this.dgvGeom.ColumnCount; col++)
                            {
                                String str = this.dgvGeom.Cells(col, row).Trim();
                                if (col == 0)
                                {
                                    if (sLine.Trim() != "")
                                    {
                                        sw.WriteLine(sLine);
                                    }
                                    sLine = "";
                                }
                                if (str != "")
                                {
                                    if (col == 1)
                                    {
                                        // 2カラム目の立体タイプを形状番号の前にして書き出す
                                        if (csvDel)
                                        {
                                            // The symbol goes in front of the body number already
                                            // held in sLine. Fixed-width example: number "1" and
                                            // symbol "RPP" give "  RPP    1", each padded to five;
                                            // CSV gives "RPP,1".
                                            sLine = str + "," + sLine;
                                        }
                                        else
                                        {
                                            sLine = str.PadLeft(5) + sLine.PadLeft(5);
                                        }
                                    }
                                    else if (col == 0)
                                    {
                                        // Column 0 starts a new record with the body number; the
                                        // symbol from column 1 is then put in front of it.
                                        sLine = str;
                                    }
                                    else
                                    {
                                        if (csvDel)
                                        {
                                            sLine = sLine + "," + str;
                                        }
                                        else
                                        {
                                            // Each parameter adds a space plus a 13-wide field, 14
                                            // characters. A line is written once it exceeds 67:
                                            // the 10-character head plus five parameters is 80, so
                                            // each line carries five parameters and continues
                                            // after ten spaces; an RPP row writes five values,
                                            // then one on a continuation line.
                                            sLine = sLine + " " + str.PadLeft(13);
                                            if (sLine.Length > 67)
                                            {
                                                sw.WriteLine(sLine);
                                                sLine = "          ";
                                            }
                                        }
                                    }
                                }
                            }
                            // Writes what is left of the row so no record carries over into the
                            // next body.
                            if (sLine.Trim() != "")
                            {
                                sw.WriteLine(sLine);
                                sLine = "";
                            }
                        }
                        if (csvDel)
                        {
                            // Geometry and zone sections each end with an END line, "END" in CSV
                            // and "  END" in fixed width.
                            sLine = "END";
                        }
                        else
                        {
                            sLine = "  END";
                        }
                        sw.WriteLine(sLine);
                        sLine = "";
                        // 領域情報
                        for (int row = 0; row < this.dgvZone.RowCount; row++)
                        {
                            Boolean blOP = false;
                            // Only zone rows with a non-blank first body entry produce a zone
                            // line; the material list further down is built separately from column
                            // 0.
                            if (this.dgvZone.Cells(1, row).Trim() != "")
                            {
                                for (int col = 1; col < this.dgvZone.ColumnCount; col++)
                                {
                                    String str = this.dgvZone.Cells(col, row).Trim();
                                    if (col == 1)
                                    {
                                        if (sLine.Trim() != "") { sw.WriteLine(sLine); }
                                        if (str != "")
                                        {
                                            // The zone name comes from the row position, Z0001 for
                                            // row 0, matching GetZones and the dgvZone row
                                            // headers.
                                            sLine = String.Format("Z{0:0000}", (row + 1));
                                        }
                                        // OR is recognised in any letter case and written as
                                        // typed.
                                        if (str == "OR" || str == "or" || str == "Or" || str == "oR")
                                        {
                                            if (csvDel)
                                            {
                                                sLine = sLine + "," + str;
                                            }
                                            else
                                            {
                                                // In fixed width an OR takes a 3-wide field and the
                                                // body after it a 7-wide one, so OR plus body fills
                                                // the same 10 columns as a plain body. Example:
                                                // entries 1, -2, OR, 3 give "Z0001" then "
                                                // 1", "        -2", " OR", "      3", 35 characters
                                                // in all.
                                                sLine += str.PadLeft(3);
                                            }
                                            blOP = true;
                                        }
                                        else
                                        {
                                            if (csvDel)
                                            {
                                                sLine = sLine + "," + str;
                                            }
                                            else
                                            {
                                                sLine += str.PadLeft(10);
                                            }
                                            blOP = false;
                                        }
                                    }
                                    else if (str != "")
                                    {
                                        if (str == "OR" || str == "or" || str == "Or" || str == "oR")
                                        {
                                            if (csvDel)
                                            {
                                                sLine = sLine + "," + str;
                                            }
                                            else
                                            {
                                                sLine += str.PadLeft(3);
                                            }
                                            blOP = true;
                                        }
                                        else
                                        {
                                            if (csvDel)
                                            {
                                                sLine = sLine + "," + str;
                                            }
                                            else
                                            {
                                                if (blOP) { sLine += str.PadLeft(7); }
                                                else { sLine += str.PadLeft(10); }
                                            }
                                            blOP = false;
                                        }
                                        if(csvDel == false)
                                        {
                                            // A zone line is written once it exceeds 69 characters
                                            // and continues after five spaces; blOP is reset so
                                            // the first body on the new line gets the full 10-wide
                                            // field. With plain bodies the head plus seven entries
                                            // is 75, so seven entries fit per line.
                                            if (sLine.Length > 69)
                                            {
                                                sw.WriteLine(sLine);
                                                sLine = "     ";
                                                blOP = false;
                                            }
                                        }
                                    }
                                }
                                if (sLine.Trim() != "")
                                {
                                    sw.WriteLine(sLine);
                                    sLine = "";
                                }
                            }
                        }
                        if (csvDel)
                        {
                            sLine = "END";
                        }
                        else
                        {
                            sLine = "  END";
                        }
                        sw.WriteLine(sLine);
                        sLine = "";
                        // Material list: the non-blank column-0 value of each zone row in row
                        // order, comma-joined in CSV or in 5-wide fields in fixed width.
                        for (int row = 0; row < this.dgvZone.RowCount; row++)
                        {
                            String str = this.dgvZone.Cells(0, row).Trim();
                            if (str != "")
                            {
                                if (csvDel)
                                {
                                    if (sLine == "")
                                    {
                                        sLine = str;
                                    }
                                    else
                                    {
                                        sLine = sLine + "," + str;
                                    }
                                }
                                else
                                {
                                    sLine += str.PadLeft(5);
                                    // A fixed-width line is written once it reaches 72 characters:
                                    // fourteen materials make 70, the fifteenth makes 75, so each
                                    // line holds fifteen.
                                    if (sLine.Length >= 72)
                                    {
                                        sw.WriteLine(sLine);
                                        sLine = "";
                                    }
                                }
                            }
                        }
                        if (sLine.Trim() != "")
                        {
                            sw.WriteLine(sLine);
                            sLine = "";
                        }
                        // The writer is closed before the names and marker change, so they are
                        // updated only after the whole file is out.
                        sw.Close();
                        this.FileName = String.Format(fName);
                        this.rootForm.FileName = this.FileName;
                        // The file now matches the grids, so the modified marker is cleared.
                        this.Editing = false;
                        return true;
                    }
                }
                // Reached when the dialog was cancelled or the chosen name was blank.
                return false;
            }
            catch (Exception e2)
            {
                // Closes the partly written file before rethrowing; the new exception names the
                // file and carries the original exception text.
                if (sw != null) sw.Close();
                if (this.rootForm.Language_Japanese)
                {
                    throw new Exception(
                        String.Format("Geoファイル({0})の書込みでエラーが発生しました\n\n{1}"
                        , Path.GetFileName(fName), e2.ToString()));
                }
                else
                {
                    throw new Exception(
                        String.Format("Error in writing Geo file({0}).\n\n{1}"
                        , Path.GetFileName(fName), e2.ToString()));
                }
            }
        }

        /// <summary>
        /// 立体の表示
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void bhshowgeo_Click(object sender, EventArgs e)
        {
            // An open settings window is closed first, before the model shown in the viewer is
            // replaced.
            if (this.rootForm.settingFormShow)
            {
                this.rootForm.fmSetting.Close();
            }
            //------------------------------------------- データ有無のチェック 
            int zTotal = 0;
            // Same no-data test as SaveGeoFile: a grid whose rows are all blank in columns 0 and 1
            // shows a message and stops before anything else changes.
            for (int cnt = this.dgvGeom.RowCount - 1; cnt >= 0; cnt--)
            {
                if (this.dgvGeom.Cells(0, cnt).Trim() != "" || this.dgvGeom.Cells(1, cnt).Trim() != "") { break; }
                zTotal++;
            }
            if (this.dgvGeom.RowCount == zTotal)
            {
                if (this.rootForm.Language_Japanese)
                {
                    MessageBox.Show("データがありません");
                    return;
                }
                else
                {
                    MessageBox.Show("Error: There is no data.");
                    return;
                }
            }
            int aTotal = 0;
            for (int cnt = this.dgvZone.RowCount - 1; cnt >= 0; cnt--)
            {
                if (this.dgvZone.Cells(0, cnt).Trim() != "" || this.dgvZone.Cells(1, cnt).Trim() != "") { break; }
                aTotal++;
            }
            if (this.dgvZone.RowCount == aTotal)
            {
                if (this.rootForm.Language_Japanese)
                {
                    MessageBox.Show("データがありません");
                    return;
                }
                else
                {
                    MessageBox.Show("Error: There is no data.");
                    return;
                }
            }
            // Trailing blank rows are removed and the model is validated; a validation exception
            // is not caught here, so it ends the handler before any viewer state is touched.
            this.dgvGeom.RowCount = this.dgvGeom.RowCount - zTotal;
            this.dgvZone.RowCount = this.dgvZone.RowCount - aTotal;
            this.CheckCGModel();
            // The temporary picture file sits beside the entry assembly under a fixed name, so
            // each click overwrites the same file.
            Assembly mine = Assembly.GetEntryAssembly();
            String dir = Path.GetDirectoryName(mine.Location);
            // A new EGSPict is created, filled by reading back the file makepictfile writes, and a
            // fresh ViewSetting is built on it, replacing the root form's previous model and view.
            this.rootForm.ep = new EGSPict();
            string fn = dir + "\\geoshow_dummy.pic";
            this.makepictfile(fn);
            this.rootForm.ep.Read(fn);
            this.rootForm.FileName = this.FileName;
            this.rootForm.vs = new ViewSetting(this.rootForm.ep);
            // Same two-pass surface build as GetZones: every body first, then the range, stored in
            // boxRange, then HAF bodies again with that range.
            for (int cnt2 = 0; cnt2 < this.rootForm.ep.Geoms.Count; cnt2++)
            {
                this.rootForm.ep.Geoms[cnt2].MakeSurface();
            }
            this.rootForm.boxRange = this.rootForm.ep.MaxRange();
            for (int i = 0; i < this.rootForm.ep.Geoms.Count; i++)
            {
                if (this.rootForm.ep.Geoms[i].Name() == "HAF")
                {
                    this.rootForm.ep.Geoms[i].MakeSurface(this.rootForm.boxRange);
                }
            }
            // The eye distance is set to the model range computed above.
            this.rootForm.glc.EyeLen = this.rootForm.boxRange;
            // The direction is first taken from the checked view menu items, the later checks
            // winning if more than one is set, and may then be overridden by the ini DirectionType
            // below.
            if (this.rootForm.zYToolStripMenuItem.Checked) { this.rootForm.glc.Direction = UGLControl.DirectionType.ZY; }
            if (this.rootForm.yZToolStripMenuItem.Checked) { this.rootForm.glc.Direction = UGLControl.DirectionType.YZ; }
            if (this.rootForm.xZToolStripMenuItem.Checked) { this.rootForm.glc.Direction = UGLControl.DirectionType.XZ; }
            if (this.rootForm.xYToolStripMenuItem.Checked) { this.rootForm.glc.Direction = UGLControl.DirectionType.XY; }
            // Colours and line width for the new view come straight from iniCGView.
            this.rootForm.vs.BackGround = this.rootForm.iniCGView.BackColor;
            this.rootForm.vs.ForeGround = this.rootForm.iniCGView.ForeColor;
            this.rootForm.vs.LineWidth = this.rootForm.iniCGView.GeoWidth;
            // Rounds 1.5 times the range to one significant digit. Example: boxRange 40 gives 60,
            // formatted "6.0E+01"; mantissa "6.0" plus 0.5 truncates to 6, exponent "+01" gives 1,
            // so ketaC is 60, division and arrow and text sizes 2.4, spacing 3. A range of 0.5
            // gives "7.5E-01", mantissa 8, exponent -1, ketaC 0.8. The exponent is read as sign
            // plus two digits from index 4.
            String keta = String.Format("{0:0.0E+00}", this.rootForm.boxRange * 1.5);
            int ketaF = (int)(Double.Parse(keta.Substring(0, 3)) + 0.5);
            Double ketaB = Double.Parse(keta.Substring(4, 3));
            Double ketaC = ketaF * Math.Pow(10, ketaB);
            this.rootForm.iniCGView.AxDivSize = ketaC * 0.04;
            this.rootForm.iniCGView.AxDivSpace = ketaC * 0.05;
            this.rootForm.iniCGView.AxArrowSize = ketaC * 0.04;
            this.rootForm.iniCGView.AxStrSize = ketaC * 0.04;
            // Axis text spacing and units are fixed values, 5 and "cm", not scaled from the range.
            this.rootForm.iniCGView.AxStrSpace = 5;
            this.rootForm.iniCGView.AxUnits = "cm";
            // The view settings copy the axis values just written into iniCGView, so the two hold
            // the same values from here on.
            this.rootForm.vs.MemoryLength = this.rootForm.iniCGView.AxDivSize;
            this.rootForm.vs.MemoryUnit = this.rootForm.iniCGView.AxUnits;
            this.rootForm.vs.MemoryStep = this.rootForm.iniCGView.AxDivSpace;
            this.rootForm.vs.ArrowSize = this.rootForm.iniCGView.AxArrowSize;
            this.rootForm.vs.AxisTextSize = this.rootForm.iniCGView.AxStrSize;
            this.rootForm.vs.AxisTextStep = this.rootForm.iniCGView.AxStrSpace;
            this.rootForm.vs.CutAreaDo = this.rootForm.iniCGView.CutOnOff;
            // CutGeos[0].Data is read as x min, x max, y min, y max, z min, z max at indices 0 to
            // 5.
            this.rootForm.vs.CutXmin = this.rootForm.iniCGView.CutGeos[0].Data[0];
            this.rootForm.vs.CutYmin = this.rootForm.iniCGView.CutGeos[0].Data[2];
            this.rootForm.vs.CutZmin = this.rootForm.iniCGView.CutGeos[0].Data[4];
            this.rootForm.vs.CutXmax = this.rootForm.iniCGView.CutGeos[0].Data[1];
            this.rootForm.vs.CutYmax = this.rootForm.iniCGView.CutGeos[0].Data[3];
            this.rootForm.vs.CutZmax = this.rootForm.iniCGView.CutGeos[0].Data[5];
            this.rootForm.vs.ShapeCorrectionRate = this.rootForm.iniCGView.RevRate;
            this.rootForm.vs.ShapeCorrectionValue = this.rootForm.iniCGView.RevValue;
            this.rootForm.vs.ShowKind = this.rootForm.iniCGView.GViewData;
            // AxisData 1 shows the axes and any other value hides them; likewise DrawType 0 shows
            // surfaces and any other value hides them.
            if (this.rootForm.iniCGView.AxisData == 1)
            {
                this.rootForm.vs.VisibleAxis = true;
            }
            else
            {
                this.rootForm.vs.VisibleAxis = false;
            }
            if (this.rootForm.iniCGView.DrawType == 0)
            {
                this.rootForm.vs.VisibleSurface = true;
            }
            else
            {
                this.rootForm.vs.VisibleSurface = false;
            }
            // Only DirectionType 0, 1, 3 and 5 are mapped; any other value keeps the direction
            // chosen from the menu items above.
            switch (this.rootForm.iniCGView.DirectionType)
            {
                case 0:
                    this.rootForm.glc.Direction = UGLControl.DirectionType.XY;
                    break;
                case 1:
                    this.rootForm.glc.Direction = UGLControl.DirectionType.XZ;
                    break;
                case 3:
                    this.rootForm.glc.Direction = UGLControl.DirectionType.YZ;
                    break;
                case 5:
                    this.rootForm.glc.Direction = UGLControl.DirectionType.ZY;
                    break;
            }
            // ViewMode 1 selects projection 1; any other value selects projection 0.
            if (this.rootForm.iniCGView.ViewMode == 1)
            {
                this.rootForm.glc.Projection = 1;
            }
            else
            {
                this.rootForm.glc.Projection = 0;
            }
            // After MenuOnOff(3) switches the root form's menus, this window gives up TopMost and
            // the root form takes it, so the viewer comes to the front, and then it is redrawn.
            this.rootForm.MenuOnOff(3);
            this.TopMost = false;
            this.rootForm.TopMost = true;
            this.rootForm.Refresh();
        }

        /// <summary>
        /// 終了
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Close still runs the closing prompt, which can cancel it; FormClosed clears
            // geoFormShow only when the window really closes.
            this.Close();
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <param name="sender">送信側オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the Japanese or English help file from the program folder held in
                // rootForm.exepath.
                if (this.rootForm.Language_Japanese)
                {
                    Help.ShowHelp(this, this.rootForm.exepath + "\\cgview.chm");
                }
                else
                {
                    Help.ShowHelp(this, this.rootForm.exepath + "\\cgview_e.chm");
                }
            }
            catch
            {
                throw;
            }
        }

        //--------------------------------------------------- Private Mothod

        /// <summary>
        /// CGVIEW表示用のテンポラリPICTファイルを作成
        /// </summary>
        /// <param name="fName">ファイル名</param>
        private void makepictfile(String fName)
        {
            try
            {
                String sLine = "";
                // Writes the same fixed-width body and zone sections as SaveGeoFile, with no CSV
                // option, headed by CSTA-FREE and followed by CEND, then an MSTA block holding the
                // zone count and material list, closed by MEND. A blank name writes nothing.
                if (fName.Trim() != "")
                {
                    StreamWriter sw = new StreamWriter(fName);
                    sLine = "CSTA-FREE";
                    sw.WriteLine(sLine);
                    // Starting with two spaces writes no empty line, because the first body row's
                    // column-0 test writes sLine only when its trimmed text is non-empty.
                    sLine = "  ";
                    // 立体情報
                    for (int row = 0; row < this.dgvGeom.RowCount; row++)
                    {
                        for (int col = 0; col < this.dgvGeom.ColumnCount; col++)
                        {
                            String str = this.dgvGeom.Cells(col, row).Trim();
                            if (col == 0)
                            {
                                if (sLine.Trim() != "")
                                {
                                    sw.WriteLine(sLine);
                                }
                                sLine = "";
                            }
                            if (str != "")
                            {
                                if (col == 1)
                                {
                                    // 2カラム目の立体タイプを形状番号の前にして書き出す
                                    sLine = str.PadLeft(5) + sLine.PadLeft(5);
                                }
                                else if (col == 0)
                                {
                                    sLine = str;
                                }
                                else
                                {
                                    // Same wrapping as the saved file: five parameters per line,
                                    // continuation lines starting with ten spaces.
                                    sLine = sLine + " " + str.PadLeft(13);
                                    if (sLine.Length > 67)
                                    {
                                        sw.WriteLine(sLine);
                                        sLine = "          ";
                                    }
                                }
                            }
                        }
                        if (sLine.Trim() != "")
                        {
                            sw.WriteLine(sLine);
                            sLine = "";
                        }
                    }
                    sLine = "  END";
                    sw.WriteLine(sLine);
                    sLine = "";
                    // 領域情報
                    int zCount = 0;
                    for (int row = 0; row < this.dgvZone.RowCount; row++)
                    {
                        Boolean blOP = false;
                        if (this.dgvZone.Cells(1, row).Trim() != "")
                        {
                            for (int col = 1; col < this.dgvZone.ColumnCount; col++)
                            {
                                String str = this.dgvZone.Cells(col, row).Trim();
                                if (col == 1)
                                {
                                    if (sLine.Trim() != "") { sw.WriteLine(sLine); }
                                    if (str != "")
                                    {
                                        sLine = String.Format("Z{0:0000}", (row + 1));
                                        // zCount counts only rows that produce a zone line, those
                                        // with a non-blank first body entry; it is written after
                                        // MSTA.
                                        zCount++;
                                    }
                                    if (str == "OR" || str == "or" || str == "Or" || str == "oR")
                                    {
                                        sLine += str.PadLeft(3);
                                        blOP = true;
                                    }
                                    else
                                    {
                                        sLine += str.PadLeft(10);
                                        blOP = false;
                                    }
                                }
                                else if (str != "")
                                {
                                    if (str == "OR" || str == "or" || str == "Or" || str == "oR")
                                    {
                                        sLine += str.PadLeft(3);
                                        blOP = true;
                                    }
                                    else
                                    {
                                        if (blOP)
                                        {
                                            sLine += str.PadLeft(7);
                                        }
                                        else
                                        {
                                            sLine += str.PadLeft(10);
                                        }
                                        blOP = false;
                                    }
                                    // Same wrap as the saved file: beyond 69 characters the line
                                    // is written and the next starts with five spaces.
                                    if (sLine.Length > 69)
                                    {
                                        sw.WriteLine(sLine);
                                        sLine = "     ";
                                        blOP = false;
                                    }
                                }
                            }
                            if (sLine.Trim() != "")
                            {
                                sw.WriteLine(sLine);
                                sLine = "";
                            }
                        }
                    }
                    sLine = "  END";
                    sw.WriteLine(sLine);
                    sLine = "CEND";
                    sw.WriteLine(sLine);
                    sLine = "MSTA";
                    sw.WriteLine(sLine);
                    sLine = "";
                    // The zone count goes on a line of its own ahead of the material list.
                    sLine = zCount.ToString();
                    sw.WriteLine(sLine);
                    sLine = "";
                    // Material numbers come from every zone row whose material cell is non-blank,
                    // five characters each, fifteen to a line.
                    for (int row = 0; row < this.dgvZone.RowCount; row++)
                    {
                        String str = this.dgvZone.Cells(0, row).Trim();
                        if (str != "")
                        {
                            sLine += str.PadLeft(5);
                            if (sLine.Length >= 72)
                            {
                                sw.WriteLine(sLine);
                                sLine = "";
                            }
                        }
                    }
                    if (sLine.Trim() != "")
                    {
                        sw.WriteLine(sLine);
                        sLine = "";
                    }
                    sLine = "MEND";
                    sw.WriteLine(sLine);
                    sLine = "";
                    // Closing flushes the file before bhshowgeo reads it back with ep.Read.
                    sw.Close();
                }
            }
            catch (Exception e2)
            {
                // Errors are rewrapped with the same write-error text that SaveGeoFile uses,
                // naming the file and carrying the original exception text.
                if (this.rootForm.Language_Japanese)
                {
                    throw new Exception(
                        String.Format("Geoファイル({0})の書込みでエラーが発生しました\n\n{1}"
                        , Path.GetFileName(fName), e2.ToString()));
                }
                else
                {
                    throw new Exception(
                        String.Format("Error in writing Geo file({0}).\n\n{1}"
                        , Path.GetFileName(fName), e2.ToString()));
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs only when the window really closed, not when FmClosing cancelled the close, and
        /// clears the root form's geoFormShow flag.
        /// </summary>
        private void FmEGSChild_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.rootForm.geoFormShow = false;
        }

        /// <summary>
        /// Attached to the zone panel's Paint event; it draws nothing, so the panel paints
        /// normally.
        /// </summary>
        private void spcCGModel_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Attached to dgvZone's CellContentClick; it does nothing, so clicks only select and edit
        /// cells as the grid normally does.
        /// </summary>
        private void dgvZone_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
