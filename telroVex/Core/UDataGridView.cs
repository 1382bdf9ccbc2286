/*
 * A WinForms DataGridView subclass that reads and writes every cell as a string and adds
 * spreadsheet-like editing on top. Check boxes map to "0"/"1", combo boxes to their item index,
 * button cells to nothing, and all other cells to their text. Cells and SetCells are the single
 * conversion point; row, matrix, clipboard, key and context-menu operations all go through them.
 * Row headers are renumbered whenever rows are added or removed. FixRows switches row deletion to
 * clearing, blocks automatic row growth and hides the insert commands. Combo box changes made by
 * code or in the editor are reported through one event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using telroVex.Core;
using System.ComponentModel;
using System.Drawing;

namespace telroVex.Core
{
  /// <summary>
  /// Grid whose menu, key and mouse handlers are wired in InitializeComponent, which the
  /// constructor runs before anything else.
  /// </summary>
  public class UDataGridView : DataGridView
  {
    /// <summary>
    /// Raised by ComboSetIndex and by the live combo editor with the cell position, the chosen
    /// index and the item; the index is -1 and the item null when the value is cleared.
    /// </summary>
    public event EventHandler<UDataGridViewCellEventArgs> ComboBoxSelectedIndexChanged;
    /// <summary>
    /// Backing fields for the four properties below; the constructor sets them directly, so the
    /// FixRows setter and its menu changes do not run during construction.
    /// </summary>
    bool showNumber;
    string numberFormat;
    bool fixRows;
    bool showMenu;
    /// <summary>
    /// Holds the combo box editing control only while a combo cell is being edited; it is set in
    /// EditingControlShowing and cleared in CellEndEdit.
    /// </summary>
    DataGridViewComboBoxEditingControl dataGridViewComboBox;

    private IContainer components;
    private ContextMenuStrip cmGridPopup;
    private ToolStripMenuItem miCut;
    private ToolStripMenuItem miCopy;
    private ToolStripMenuItem miPaste;
    private ToolStripSeparator miSep1;
    private ToolStripMenuItem miInsertPaste;
    private ToolStripMenuItem miInsert;
    private ToolStripMenuItem miDelete;

    /// <summary>
    /// InitializeComponent must run first because the FixRows and ShowMenu setters touch the menu
    /// items it creates.
    /// </summary>
    public UDataGridView()
    {
      InitializeComponent();
      this.showNumber = true;
      this.numberFormat = "{0}";
      this.fixRows = false;
      this.showMenu = true;
    }

    /// <summary>
    /// Setting this to false does not clear headers already written; Numbering simply stops writing
    /// them.
    /// </summary>
    [DefaultValue(true)]
    public bool ShowNumber
    {
      get { return showNumber; }
      set { showNumber = value; }
    }
    /// <summary>
    /// A composite format applied to the 1-based row number, e.g. "No.{0}" gives "No.1" for the
    /// first row; a change shows only after the next Numbering call.
    /// </summary>
    [DefaultValue("{0}")]
    public string NumberFormat
    {
      get { return numberFormat; }
      set { numberFormat = value; }
    }

    /// <summary>
    /// Also hides the two insert commands; the right-click handler sets them again on each header
    /// click, so both places must agree.
    /// </summary>
    [DefaultValue(false)]
    public bool FixRows
    {
      get { return fixRows; }
      set
      {
        fixRows = value;
        if (fixRows)
        {
          miInsertPaste.Visible = false;
          miInsert.Visible = false;
        }
        else
        {
          miInsertPaste.Visible = true;
          miInsert.Visible = true;
        }
      }
    }

    /// <summary>
    /// Attaches or detaches the popup menu; the right-click handler reads this before putting the
    /// menu back after a check.
    /// </summary>
    [DefaultValue(true)]
    public bool ShowMenu
    {
      get { return showMenu; }
      set { showMenu = value; ContextMenuStrip = value ? cmGridPopup : null; }
    }

    #region set***

    /// <summary>TextBoxColumnのデフォルトを返す</summary>
    /// <param name="header">ヘッダに表示する文字列</param>
    /// <param name="width">列幅</param>
    /// <param name="sort">ソート可</param>
    /// <param name="align">[DataGridViewContentAlignment.MiddleCenter]数値は右揃え [null]文字列は左揃え</param>
    public static DataGridViewTextBoxColumn SetTextBoxColumn(string header, int width, bool sort, DataGridViewContentAlignment align)
    {
      var col = new DataGridViewTextBoxColumn();
      col.HeaderText = header;
      col.Width = width;
      // Columns left sortable keep the default sort mode of their column type.
      if (!sort) col.SortMode = DataGridViewColumnSortMode.NotSortable;
      col.DefaultCellStyle.Alignment = align;
      return col;
    }
    /// <summary>TextBoxColumnのデフォルトを返す</summary>
    /// <param name="header">ヘッダに表示する文字列</param>
    /// <param name="width">列幅</param>
    /// <param name="sort">ソート可</param>
    /// <param name="align">[DataGridViewContentAlignment.MiddleCenter]数値は右揃え [null]文字列は左揃え</param>
    /// <param name="readOnly">編集不可</param>
    public static DataGridViewTextBoxColumn SetTextBoxColumn(string header, int width, bool sort, DataGridViewContentAlignment align, bool readOnly)
    {
      var col = new DataGridViewTextBoxColumn();
      col.HeaderText = header;
      col.Width = width;
      if (!sort) col.SortMode = DataGridViewColumnSortMode.NotSortable;
      col.DefaultCellStyle.Alignment = align;
      col.ReadOnly = readOnly;
      // Read-only columns are painted grey by ReadOnlyColor so they can be told apart from
      // editable ones.
      col.DefaultCellStyle.BackColor = ReadOnlyColor(readOnly);
      return col;
    }
    /// <summary>
    /// Shared by the column factory, SetColumnEnabled and SetCellEnabled so every read-only cell
    /// uses the same grey.
    /// </summary>
    public static Color ReadOnlyColor(bool readOnly)
    {
      if (readOnly)
        return Color.LightGray;
      else
        return Color.White;
    }
    /// <summary>ComboBoxColumnのデフォルトを返す</summary>
    /// <param name="header">ヘッダに表示する文字列</param>
    /// <param name="width">列幅</param>
    /// <param name="sort">ソート可</param>
    /// <param name="item">ドロップダウンリストに表示するアイテム</param>
    public static DataGridViewComboBoxColumn SetComboBoxColumn(string header, int width, bool sort, DataGridViewContentAlignment align, string[] item)
    {
      var col = new DataGridViewComboBoxColumn();
      col.HeaderText = header;
      col.Width = width;
      if (!sort) col.SortMode = DataGridViewColumnSortMode.NotSortable;
      // item must not be null, as the foreach reads it directly; the items are stored as strings,
      // which is what ComboIndexOf compares against.
      foreach (string it in item)
        col.Items.Add(it);
      col.DefaultCellStyle.Alignment = align;
      return col;
    }

    /// <summary>CheckBoxのデフォルトを返す</summary>
    /// <param name="header">ヘッダに表示する文字列</param>
    /// <param name="width">列幅</param>
    /// <param name="sort">ソート可</param>
    public static DataGridViewCheckBoxColumn SetCheckBoxColumn(string header, int width, bool sort)
    {
      var col = new DataGridViewCheckBoxColumn();
      col.HeaderText = header;
      col.Width = width;
      if (!sort) col.SortMode = DataGridViewColumnSortMode.NotSortable;
      col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      return col;
    }

    /// <summary>ButtonColumnのデフォルトを返す</summary>
    /// <param name="header">ヘッダに表示する文字列</param>
    /// <param name="width">列幅</param>
    /// <param name="sort">ソート可</param>
    /// <param name="align">[DataGridViewContentAlignment.MiddleCenter]数値は右揃え [null]文字列は左揃え</param>
    /// <param name="text">ボタン表示文字列</param>
    public static DataGridViewButtonColumn SetButtonColumn(string header, int width, bool sort, DataGridViewContentAlignment align, string text)
    {
      var col = new DataGridViewButtonColumn();
      col.HeaderText = header;
      col.Width = width;
      if (!sort) col.SortMode = DataGridViewColumnSortMode.NotSortable;
      col.DefaultCellStyle.Alignment = align;
      col.Text = text;
      // Every button shows the column text; Cells returns "" for button cells and SetCells ignores
      // them.
      col.UseColumnTextForButtonValue = true;
      return col;
    }
    #endregion

    #region Public methods
    /// <summary>
    /// SelectedCellCollectionの座標を得る
    /// </summary>
    public static void SelectedCellCollectionRange(DataGridViewSelectedCellCollection cellCollection, out int minColumn, out int maxColumn, out int minRow, out int maxRow)
    {
      // Callers that may run with nothing selected must check the count first, as the right-click
      // handler does.
      if (cellCollection.Count == 0)
        throw new ArgumentException("Cellを選択してください");
      minColumn = cellCollection[0].ColumnIndex;
      maxColumn = minColumn;
      minRow = cellCollection[0].RowIndex;
      maxRow = minRow;
      // Builds the bounding box of all selected cells, e.g. cells (1,2) and (3,0) give columns
      // 1..3 and rows 0..2; cells inside the box need not be selected.
      for (int i = 1; i < cellCollection.Count; i++)
      {
        minColumn = Math.Min(cellCollection[i].ColumnIndex, minColumn);
        maxColumn = Math.Max(cellCollection[i].ColumnIndex, maxColumn);
        minRow = Math.Min(cellCollection[i].RowIndex, minRow);
        maxRow = Math.Max(cellCollection[i].RowIndex, maxRow);
      }
    }
    /// <summary>
    /// Same bounding calculation for whole rows, returning only the lowest and highest row index.
    /// </summary>
    public static void SelectedCellCollectionRow(DataGridViewSelectedRowCollection rowCollection, out int minRow, out int maxRow)
    {
      if (rowCollection.Count == 0)
        throw new ArgumentException("Cellを選択してください");
      minRow = rowCollection[0].Index;
      maxRow = minRow;
      for (int i = 1; i < rowCollection.Count; i++)
      {
        minRow = Math.Min(rowCollection[i].Index, minRow);
        maxRow = Math.Max(rowCollection[i].Index, maxRow);
      }
    }

    /// <summary>
    /// Writes a 1-based number into every row header; RowsAdded and RowsRemoved call it, so custom
    /// headers written by SetRowsAdd are replaced on the next add or remove.
    /// </summary>
    public void Numbering()
    {
      try
      {
        for (int r = 0; r < this.RowCount; r++)
        {
          if (showNumber && NumberFormat != null)
          {
            Rows[r].HeaderCell.Value = string.Format(NumberFormat, r + 1);
          }
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Arguments are column first, then row, matching the grid indexer this[c, r].
    /// </summary>
    public string Cells(int c, int r)
    {
      try
      {
        if (IsCheckBoxCell(c, r))
        {
          // An unset check box counts as unchecked, so it reads "0" rather than failing on the
          // bool cast.
          if (this[c, r].Value == null || (bool)this[c, r].Value == false)
            return "0";
          return "1";
        }
        else if (IsComboBoxCell(c, r))
        {
          // Returns the item index as text, e.g. items {"A","B"} with value "B" gives "1"; a null
          // value or one not in the list gives "-1".
          return ComboIndexOf(c, r).ToString();
        }
        else if (IsButtonCell(c, r))
        {
          return "";
        }
        else
        {
          if (this[c, r].Value == null)
            return "";
          // Text cells are cast to string, so they must hold string values.
          return (string)this[c, r].Value;
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Inverse of Cells: a value read with Cells and written back here gives the same cell state.
    /// </summary>
    public void SetCells(int c, int r, string value)
    {
      try
      {
        if (IsCheckBoxCell(c, r))
        {
          // Only "1", after trimming spaces, checks the box; null, "0", "true" or any other text
          // unchecks it.
          if (value == null || value.Trim() != "1")
            this[c, r].Value = false;
          else
            this[c, r].Value = true;
        }
        else if (IsComboBoxCell(c, r))
        {
          // A value that StrUtil.TryStrToInt accepts is used as the item index; any other value
          // goes to ComboSetIndex as -1, which clears the cell.
          if (StrUtil.TryStrToInt(value))
            ComboSetIndex(c, r, int.Parse(value));
          else
            ComboSetIndex(c, r, -1);
        }
        else if (IsButtonCell(c, r))
        {
        }
        else
        {
          this[c, r].Value = value;
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Returns an array indexed [column, row], the same order SetMatrix and GetClip use.
    /// </summary>
    public string[,] GetMatrix()
    {
      // Commits any edit in progress so the value being typed is included.
      EndEdit();
      string[,] ss = new string[ColumnCount, RowCount];
      for (int r = 0; r < RowCount; r++)
        for (int c = 0; c < ColumnCount; c++)
          ss[c, r] = Cells(c, r);
      return ss;
    }

    public void SetMatrix(string[,] ss)
    {
      // Copies only the overlap, e.g. a 5-row grid and an array of 8 rows writes 5 rows; surplus
      // data is dropped and extra grid cells keep their values.
      int rowCount = Math.Min(RowCount, ss.GetUpperBound(1) + 1);
      int columnCount = Math.Min(ColumnCount, ss.GetUpperBound(0) + 1);
      for (int r = 0; r < rowCount; r++)
        for (int c = 0; c < columnCount; c++)
          SetCells(c, r, ss[c, r]);
    }

    /// <summary>列単位で操作可／不可を設定する</summary>
    public void SetColumnEnabled(int columnIndex, bool b)
    {
      // The back colour changes with the read-only flag so the grey look stays in step with
      // whether the column can be edited.
      Columns[columnIndex].ReadOnly = !b;
      Columns[columnIndex].DefaultCellStyle.BackColor = ReadOnlyColor(!b);
    }

    /// <summary>セル単位で操作可／不可を設定する</summary>
    public void SetCellEnabled(int c, int r, bool b)
    {
      this[c, r].ReadOnly = !b;
      this[c, r].Style.BackColor = ReadOnlyColor(!b);
    }

    /// <summary>
    /// 行数を変更し、ヘッダを記入する
    /// </summary>
    /// <param name="header"></param>
    public void SetRowsAdd(params string[] header)
    {
      // Changing RowCount raises RowsAdded or RowsRemoved, which renumbers the headers; the loop
      // then overwrites those numbers with the given texts.
      RowCount = header.Length;
      for (int r = 0; r < RowCount; r++)
        Rows[r].HeaderCell.Value = header[r];
    }

    public bool IsCheckBoxCell(int c, int r)
    {
      try
      {
        // Negative indices, used for header cells, return false instead of reaching the indexer;
        // the same guard is in IsButtonCell and IsComboBoxCell.
        if (c < 0 || r < 0)
          return false;
        if (this[c, r] is DataGridViewCheckBoxCell)
          return true;
        else
          return false;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    public bool IsButtonCell(int c, int r)
    {
      try
      {
        if (c < 0 || r < 0)
          return false;
        if (this[c, r] is DataGridViewButtonCell)
          return true;
        else
          return false;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    public bool IsComboBoxCell(int c, int r)
    {
      try
      {
        if (c < 0 || r < 0)
          return false;
        if (this[c, r] is DataGridViewComboBoxCell)
          return true;
        else
          return false;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    public int ComboIndexOf(int c, int r)
    {
      try
      {
        DataGridViewComboBoxCell combo = this[c, r] as DataGridViewComboBoxCell;
        if (this[c, r].Value == null)
          return -1;
        // The lookup compares text, so a value counts only when an item with the same string
        // exists.
        return combo.Items.IndexOf(this[c, r].Value.ToString());
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Expects a combo box cell; the event is raised on every call, even when the value does not
    /// change.
    /// </summary>
    public void ComboSetIndex(int c, int r, int index)
    {
      try
      {
        DataGridViewComboBoxCell combo = this[c, r] as DataGridViewComboBoxCell;
        // An index outside 0..Count-1, e.g. 3 with three items, clears the cell and reports index
        // -1.
        if (index < 0 || combo.Items.Count <= index)
        {
          this[c, r].Value = null;
          // ComboBoxSelectedIndexChanged is invoked directly; it is not null because
          // InitializeComponent subscribes a handler.
          ComboBoxSelectedIndexChanged(combo, new UDataGridViewCellEventArgs(c, r, -1, null));
        }
        else
        {
          this[c, r].Value = combo.Items[index];
          ComboBoxSelectedIndexChanged(combo, new UDataGridViewCellEventArgs(c, r, index, combo.Items[index]));
        }

      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// A null array clears every column; a shorter array leaves the trailing columns untouched,
    /// e.g. 4 columns and 2 values keep columns 2 and 3.
    /// </summary>
    public void SetRowValues(int r, string[] vals)
    {
      try
      {
        for (int c = 0; c < ColumnCount; c++)
        {
          if (vals == null)
            SetCells(c, r, null);
          else if (c < vals.Length)
            SetCells(c, r, vals[c]);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Clearing goes through SetCells, so check boxes become unchecked, combos become empty and
    /// button cells stay as they are.
    /// </summary>
    public void ClearRangeValues(DataGridViewSelectedCellCollection cellCollection)
    {
      for (int i = 0; i < cellCollection.Count; i++)
      {
        SetCells(cellCollection[i].ColumnIndex, cellCollection[i].RowIndex, null);
      }
    }

    /// <summary>
    /// 行を文字列配列に変換する．
    /// </summary>
    public string[] GetRowValue(int r /* Row */)
    {
      try
      {
        // Uses the same per-cell conversion as Cells, so the array can be passed back to
        // SetRowValues.
        string[] vals = new string[ColumnCount];
        for (int c = 0; c < ColumnCount; c++)
        {
          vals[c] = Cells(c, r);
        }
        return vals;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>選択範囲が四角形かどうか判定する</summary>
    public bool IsSquareCellRange(DataGridViewSelectedCellCollection cellCollection)
    {
      int c1, c2, r1, r2;
      // Throws ArgumentException for an empty selection, because SelectedCellCollectionRange does.
      UDataGridView.SelectedCellCollectionRange(cellCollection, out c1, out c2, out r1, out r2);
      // Every cell in the bounding box must be selected, e.g. (0,0) and (1,1) alone fail because
      // (1,0) is missing.
      for (int r = r1; r <= r2; r++)
        for (int c = c1; c <= c2; c++)
          if (!cellCollection.Contains(this[c, r]))
            return false;
      return true;
    }
    #endregion

    #region Clip

    /// <summary>
    /// Copies the bounding rectangle of the selection as tab-separated text.
    /// </summary>
    private void CopyClip(DataGridViewSelectedCellCollection cellCollection)
    {
      try
      {
        int minColumn;
        int minRow;
        int maxColumn;
        int maxRow;
        SelectedCellCollectionRange(cellCollection, out minColumn, out maxColumn, out minRow, out maxRow);
        string str = "";
        for (int r = minRow; r <= maxRow; r++)
        {
          for (int c = minColumn; c <= maxColumn; c++)
          {
            if (c == minColumn)
              str += Cells(c, r);
            else
              str += "\t" + Cells(c, r);
          }
          // Rows are joined by "\n" with no trailing line break, e.g. a 2x2 block becomes
          // "a\tb\nc\td".
          if (r < maxRow)
            str += "\n";
        }
        Clipboard.SetText(str);
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Parses clipboard text into a [column, row] array using the layout CopyClip writes.
    /// </summary>
    private string[,] GetClip()
    {
      try
      {
        string str = Clipboard.GetText();
        // Both CRLF and LF are turned into CR so text from any source splits the same way; one
        // trailing line break is then dropped so it does not add an empty row.
        str = str.Replace("\r\n", "\r");
        str = str.Replace("\n", "\r");
        if (str.EndsWith("\r"))
          str = str.Remove(str.Length - 1);
        string[] rows = str.Split('\r');
        // The widest row sets the column count; shorter rows are padded with "", e.g. "a\tb\r\nc"
        // gives ss[1,1] = "".
        int maxLen = 0;
        foreach (string row in rows)
        {
          string[] cells = row.Split('\t');
          maxLen = Math.Max(maxLen, cells.Length);
        }
        string[,] ss = new string[maxLen, rows.Length];
        for (int r = 0; r < rows.Length; r++)
        {
          string[] cells = rows[r].Split('\t');
          for (int c = 0; c < maxLen; c++)
          {
            if (c < cells.Length)
              ss[c, r] = cells[c];
            else
              ss[c, r] = "";
          }
        }
        return ss;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    #endregion

    #region Contextmenu event

    /// <summary>
    /// Copies first, then deletes or clears, so the clipboard still holds the data after the cells
    /// change.
    /// </summary>
    private void miCut_Click(object sender, EventArgs e)
    {
      CopyClip(SelectedCells);
      // With whole rows selected the rows are deleted, or cleared under FixRows; otherwise only
      // the selected cells are cleared.
      if (SelectedRows.Count > 0)
      {
        miDelete_Click(sender, e);
      }
      else
      {
        ClearRangeValues(SelectedCells);
      }
    }
    private void miCopy_Click(object sender, EventArgs e)
    {
      CopyClip(SelectedCells);
    }

    private void miPaste_Click(object sender, EventArgs e)
    {
      string[,] ss = GetClip();
      int minColumn;
      int minRow;
      int maxColumn;
      int maxRow;
      // Only the top-left corner of the selection is used; the clipboard size, not the selection
      // size, decides how far the paste reaches.
      SelectedCellCollectionRange(SelectedCells, out minColumn, out maxColumn, out minRow, out maxRow);
      // Clipped to the grid, e.g. starting at column 2 with 3 clipboard columns and 4 grid columns
      // gives maxColumn = min(4, 3) = 3, so the third clipboard column is dropped.
      maxColumn = Math.Min(minColumn + ss.GetUpperBound(0), ColumnCount - 1);
      maxRow = Math.Min(minRow + ss.GetUpperBound(1), RowCount - 1);
      for (int r = minRow; r <= maxRow; r++)
      {
        for (int c = minColumn; c <= maxColumn; c++)
        {
          SetCells(c, r, ss[c - minColumn, r - minRow]);
        }
      }
    }

    /// <summary>
    /// Insert must run first: it selects the new blank rows, so the paste that follows starts at
    /// the first of them.
    /// </summary>
    private void miInsertPaste_Click(object sender, EventArgs e)
    {
      miInsert_Click(sender, e);
      miPaste_Click(sender, e);
    }

    private void miInsert_Click(object sender, EventArgs e)
    {
      int min;
      int max;
      SelectedCellCollectionRow(SelectedRows, out min, out max);
      int count = SelectedRows.Count;
      // Inserts as many blank rows as are selected, placed before the first selected row.
      Rows.Insert(min, count);

      // Moves the selection to the new rows, which miInsertPaste_Click depends on.
      ClearSelection();
      for (int i = min; i < min + count; i++)
        Rows[i].Selected = true;
    }

    private void miDelete_Click(object sender, EventArgs e)
    {
      int min;
      int max;
      SelectedCellCollectionRow(SelectedRows, out min, out max);
      // Works from the bottom up so removing a row does not shift the indices still to be handled.
      for (int r = max; r >= min; r--)
      {
        if (!FixRows)
        {
          Rows.RemoveAt(r);
          // Adds a blank row when the last one is removed, so the grid is never left without rows.
          if (Rows.Count == 0)
            Rows.Add();
        }
        else
        {
          // Under FixRows the row stays and its cells are cleared through SetRowValues.
          SetRowValues(r, null);
        }
      }
    }
    #endregion

    /// <summary>
    /// Keeps the header numbers in sequence after rows are inserted or added.
    /// </summary>
    private void UDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      Numbering();
    }

    /// <summary>
    /// Renumbers after deletion so the remaining rows have no gaps.
    /// </summary>
    private void UDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      Numbering();
    }

    private void UDataGridView_KeyDown(object sender, KeyEventArgs e)
    {
      int c;
      int r;
      c = CurrentCellAddress.X;
      r = CurrentCellAddress.Y;

      // Return or Down on the last row adds a row unless FixRows is set; the RowsAdded handler
      // numbers it.
      if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) && CurrentRow.Index == RowCount - 1 && !FixRows)
      {
        RowCount++; //一行増やす
      }
      else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) // back space
      {
        // Clears through SetCells, so a check box is unchecked and a combo or text cell is
        // emptied, just like the other clearing paths.
        SetCells(c, r, "");
      }
      else if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V) //10列 or 10行以上になるペースト（あふれた分は無視）
      {
        // Pastes from the current cell with the same line-break handling as GetClip, but without
        // padding short rows.
        string str = Clipboard.GetText();
        str = str.Replace("\r\n", "\r");
        str = str.Replace("\n", "\r");
        if (str.EndsWith("\r"))
          str = str.Remove(str.Length - 1);
        string[] rows = str.Split('\r');
        // Without FixRows the grid grows to fit every pasted row; with it, rows past the end are
        // dropped by the check below.
        if (!fixRows)
          RowCount = Math.Max(RowCount, r + rows.Length);
        for (int row = 0; row < rows.Length; row++)
        {
          if (r + row >= RowCount)
            break;
          string[] cels = rows[row].Split('\t');
          for (int cel = 0; cel < cels.Length; cel++)
          {
            // Columns past the right edge are dropped; the grid never gains columns.
            if (c + cel >= ColumnCount)
              break;
            SetCells(c + cel, r + row, cels[cel]);
          }
        }
      }
    }

    private void UDataGridView_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        DataGridView.HitTestInfo hit = HitTest(e.X, e.Y);
        // A negative row index means the column header or empty space was hit, and no menu change
        // is made.
        if (hit.RowIndex > -1)
        {
          DataGridViewSelectedCellCollection cells = SelectedCells;
          if (cells.Count == 0)
            return;

          // A click on the row header (column -1) shows the row commands, the insert commands
          // only without FixRows. A click on a cell hides them. If the clicked row or cell is
          // outside the selection, the selection moves to it first.
          if (hit.ColumnIndex == -1)
          {
            miSep1.Visible = true;
            miInsertPaste.Visible = !FixRows;
            miInsert.Visible = !FixRows;
            miDelete.Visible = true;
            if (!SelectedRows.Contains(Rows[hit.RowIndex]))
            {
              CurrentCell = this[0, hit.RowIndex];
              SetSelectedRowCore(hit.RowIndex, true);

            }
          }
          else
          {
            miSep1.Visible = false;
            miInsertPaste.Visible = false;
            miInsert.Visible = false;
            miDelete.Visible = false;
            if (!cells.Contains(this[hit.ColumnIndex, hit.RowIndex]))
              CurrentCell = this[hit.ColumnIndex, hit.RowIndex];
          }

          // Removing ContextMenuStrip means no popup menu is attached for this click when the
          // selection is not a filled rectangle, which the clipboard commands need.
          if (!IsSquareCellRange(SelectedCells))
          {
            ContextMenuStrip = null;
            MessageBox.Show("このコマンドは複数の選択領域に対して実行できません");
            return;
          }
          // The menu is put back only when ShowMenu allows it, because the branch above may have
          // removed it on an earlier click.
          if (ShowMenu)
            ContextMenuStrip = cmGridPopup;
        }
      }
    }

    /// <summary>
    /// Subscribes to the combo editor so selection changes are reported while the list is still
    /// open, before the cell value is committed.
    /// </summary>
    private void UDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if (e.Control is DataGridViewComboBoxEditingControl)
      {
        dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
        dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
      }
    }

    private void UDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      if (dataGridViewComboBox != null)
      {
        // Detaching when editing ends means the next combo edit does not add a second subscription
        // that would raise the event twice.
        dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
        dataGridViewComboBox = null;
      }
    }

    /// <summary>
    /// Empty handler subscribed in InitializeComponent so ComboBoxSelectedIndexChanged has a
    /// subscriber from construction onward.
    /// </summary>
    public void UDataGridView_ComboBoxSelectedIndexChanged(object sender, UDataGridViewCellEventArgs e)
    {
    }

    public void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The editing control has no cell address of its own, so the position is taken from
      // CurrentCell, which is the cell being edited.
      ComboBoxSelectedIndexChanged(sender,
                new UDataGridViewCellEventArgs(CurrentCell.ColumnIndex, CurrentCell.RowIndex, dataGridViewComboBox.SelectedIndex, dataGridViewComboBox.SelectedItem));
    }

    /// <summary>
    /// Releases the container that owns the popup menu before the base grid is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the popup menu in the order cut, copy, paste, separator, insert copied rows, insert
    /// blank row, delete rows, and wires all grid and menu handlers; the menu starts attached,
    /// which matches showMenu being true.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.cmGridPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.miCut = new System.Windows.Forms.ToolStripMenuItem();
      this.miCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.miPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.miSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.miInsert = new System.Windows.Forms.ToolStripMenuItem();
      this.miInsertPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cmGridPopup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // cmGridPopup
      // 
      this.cmGridPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCut,
            this.miCopy,
            this.miPaste,
            this.miSep1,
            this.miInsertPaste,
            this.miInsert,
            this.miDelete});
      this.cmGridPopup.Name = "cmGridPopup";
      this.cmGridPopup.Size = new System.Drawing.Size(159, 142);
      // 
      // miCut
      // 
      this.miCut.Name = "miCut";
      this.miCut.Size = new System.Drawing.Size(158, 22);
      this.miCut.Text = "切り取り";
      this.miCut.Click += new System.EventHandler(this.miCut_Click);
      // 
      // miCopy
      // 
      this.miCopy.Name = "miCopy";
      this.miCopy.Size = new System.Drawing.Size(158, 22);
      this.miCopy.Text = "コピー";
      this.miCopy.Click += new System.EventHandler(this.miCopy_Click);
      // 
      // miPaste
      // 
      this.miPaste.Name = "miPaste";
      this.miPaste.Size = new System.Drawing.Size(158, 22);
      this.miPaste.Text = "貼り付け";
      this.miPaste.Click += new System.EventHandler(this.miPaste_Click);
      // 
      // miSep1
      // 
      this.miSep1.Name = "miSep1";
      this.miSep1.Size = new System.Drawing.Size(155, 6);
      // 
      // miInsertPaste
      // 
      this.miInsertPaste.Name = "miInsertPaste";
      this.miInsertPaste.Size = new System.Drawing.Size(158, 22);
      this.miInsertPaste.Text = "コピーした行を挿入";
      this.miInsertPaste.Click += new System.EventHandler(this.miInsertPaste_Click);
      // 
      // miInsert
      // 
      this.miInsert.Name = "miInsert";
      this.miInsert.Size = new System.Drawing.Size(158, 22);
      this.miInsert.Text = "空白行を挿入";
      this.miInsert.Click += new System.EventHandler(this.miInsert_Click);
      // 
      // miDelete
      // 
      this.miDelete.Name = "miDelete";
      this.miDelete.Size = new System.Drawing.Size(158, 22);
      this.miDelete.Text = "選択行を削除";
      this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
      // 
      // UDataGridView
      // 
      this.ContextMenuStrip = this.cmGridPopup;
      this.RowTemplate.Height = 21;
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UDataGridView_MouseDown);
      this.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.UDataGridView_RowsAdded);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UDataGridView_KeyDown);
      this.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.UDataGridView_RowsRemoved);
      this.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.UDataGridView_EditingControlShowing);
      this.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.UDataGridView_CellEndEdit);
      this.ComboBoxSelectedIndexChanged += new System.EventHandler<UDataGridViewCellEventArgs>(this.UDataGridView_ComboBoxSelectedIndexChanged);
      this.cmGridPopup.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
