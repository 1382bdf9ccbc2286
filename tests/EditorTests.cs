using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using telroVex.Core;
using telroVex.Utility;
using Xunit;

namespace cgview.Tests
{
    /// <summary>
    /// The geometry editor (ファイル > 体系データ作成) driven through its own methods and handlers on
    /// the program's UI thread. Its file dialogs and message boxes are modal, so the tests stop
    /// short of them: a file is opened as btOpenFile_Click does after its dialog.
    /// </summary>
    public class EditorTests
    {
        static string Data(string f)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", f);
        }

        /// <summary>A shown editor holding a file read as btOpenFile_Click reads it.</summary>
        static FmEGSChild Open(CGVIEW_TOP top, string file)
        {
            var f = new FmEGSChild(top);
            f.FileName = "NEW1";
            f.Show();
            var gi = new GeoInput(top.iniCGView.MAX_BODY_IN_ZONE);
            if (file.EndsWith(".csv")) gi.ReadCSVText(file);
            else gi.ReadGEOText(file, top);
            f.SetForm(gi);
            return f;
        }

        /// <summary>Closes an editor without its save prompt.</summary>
        static void Close(FmEGSChild f)
        {
            f.Editing = false;
            f.Close();
        }

        static UDataGridView Grid(FmEGSChild f, string name)
        {
            return TestApp.Get<UDataGridView>(f, name);
        }

        static string Text(Zones zs)
        {
            return string.Join("; ", zs.Select(z => z.Material + ":" + string.Join(" OR ", z.Select(g => string.Join(" ", g)))))
                + " | " + string.Join(" ", zs.Geoms.Select(g => g.Name() + g.Number + "(" + string.Join(",", g.Data) + ")"));
        }

        [Fact]
        public void TextAndCsvSamplesFillTheGridsAlikeAndShowTheZonesGetZonesGives()
        {
            TestApp.Run(top =>
            {
                FmEGSChild csv = Open(top, Data("sample.csv"));
                FmEGSChild f = Open(top, Data("sample.geo"));
                Assert.Equal(Grid(csv, "dgvGeom").GetMatrix(), Grid(f, "dgvGeom").GetMatrix());
                Assert.Equal(Grid(csv, "dgvZone").GetMatrix(), Grid(f, "dgvZone").GetMatrix());
                Close(csv);
                // The opened grids end in a blank row, which GetZones leaves out.
                string zones = Text(f.GetZones());
                Assert.StartsWith("1:3 OR 4; 2:2 -3; 0:1 -2 -4 | RPP1(-20,20,-20,20,-20,20) SPH2(0,0,0,10) RCC3(", zones);
                // 立体の表示 writes the grids as a .pic and the main window reads it back.
                TestApp.Click(f, "bhshowgeo_Click");
                Assert.Equal(zones, Text(top.ep));
                Close(f);
            });
        }

        [Fact]
        public void TheFormsModelReadsBackFromMakeInput()
        {
            TestApp.Run(top =>
            {
                FmEGSChild f = Open(top, Data("sample.geo"));
                GeoInput gi = f.GetForm(FmEGSChild.InputType.All);
                // SetArrayByZone keeps one material and MAX_BODY body slots for each of the 3 zones.
                Assert.Equal(new[] { 1 + top.iniCGView.MAX_BODY_IN_ZONE, 3 }, new[] { gi.CGZone.GetLength(0), gi.CGZone.GetLength(1) });
                string t = Path.GetTempFileName();
                gi.MakeInput(t);
                var back = new GeoInput(top.iniCGView.MAX_BODY_IN_ZONE);
                back.ReadGEOText(t, top);
                // What a file read gives is written again as it stands.
                back.MakeInput(t);
                back.ReadGEOText(t, top);
                f.SetForm(back);
                GeoInput again = f.GetForm(FmEGSChild.InputType.All);
                Assert.Equal(gi.CGGeom, again.CGGeom);
                Assert.Equal(gi.CGZone, again.CGZone);
                Close(f);
            });
        }

        /// <summary>The menu's editor, with a file opened through its open button.</summary>
        static FmEGSChild OpenFromMenu(CGVIEW_TOP top, string file)
        {
            TestApp.Click(top, "体系データ作成XToolStripMenuItem_Click");
            FmEGSChild f = TestApp.Get<FmEGSChild>(top, "childForm");
            using (TestApp.PickFile(TestApp.Get<OpenFileDialog>(f, "openGEODialog"), file))
                TestApp.Click(f, "btOpenFile_Click");
            return f;
        }

        [Fact]
        public void TheClosePromptsYesSavesWhatTheOpenButtonReadsBackAndCancelKeepsTheOneEditor()
        {
            TestApp.Run(top =>
            {
                try
                {
                    // A file without an extension is read and written as free text.
                    foreach (string ext in new[] { ".geo", ".csv", "" })
                    {
                        string t = Path.Combine(Path.GetTempPath(), ext == "" ? "editor_plain" : "editor_close" + ext);
                        File.Copy(Data("sample" + (ext == "" ? ".geo" : ext)), t, true);
                        FmEGSChild f = OpenFromMenu(top, t);
                        Grid(f, "dgvGeom").SetCells(4, 0, "-30");
                        string edited = Text(f.GetZones());
                        using (TestApp.Answer("Cancel")) f.Close();
                        Assert.True(f.Visible);
                        TestApp.Click(top, "体系データ作成XToolStripMenuItem_Click");
                        Assert.Same(f, TestApp.Get<FmEGSChild>(top, "childForm"));
                        // A failed save shows its error (closed here) and keeps the window.
                        using (TestApp.Answer("Yes"))
                        using (TestApp.WhenShown(m => m.Text == f.Name, m => m.Close()))
                            f.Close();
                        Assert.False(f.Visible);
                        Assert.False(top.geoFormShow);

                        FmEGSChild back = OpenFromMenu(top, t);
                        Assert.NotSame(f, back);
                        Assert.Equal(edited, Text(back.GetZones()));
                        Assert.Contains("RPP1(-20,20,-30,20", edited);
                        Close(back);
                    }
                    // A window never saved asks for a name first; cancelling that keeps it open.
                    FmEGSChild n = Open(top, Data("sample.geo"));
                    Grid(n, "dgvGeom").SetCells(4, 0, "-30");
                    using (TestApp.Answer("Yes"))
                    using (TestApp.PickFile(TestApp.Get<SaveFileDialog>(n, "saveGEODialog"), null))
                        n.Close();
                    Assert.True(n.Visible);
                    Close(n);
                }
                finally
                {
                    // The viewer's check and volume menus take their zones from the last editor
                    // the menu opened, even a closed one; the viewer goes back to its own.
                    typeof(CGVIEW_TOP).GetField("childForm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(top, null);
                }
            });
        }

        [Fact]
        public void ABadCellIsReportedAndNeitherShownNorSaved()
        {
            TestApp.Run(top =>
            {
                FmEGSChild f = Open(top, Data("sample.geo"));
                UDataGridView geom = Grid(f, "dgvGeom");
                EGSPict shown = top.ep;
                geom.SetCells(0, 1, "2.5");
                Exception ex = Assert.Throws<Exception>(() => TestApp.Click(f, "bhshowgeo_Click"));
                Assert.Contains("No.2", ex.Message);
                Assert.Contains("[2.5]", ex.Message);
                Assert.Same(shown, top.ep);
                geom.SetCells(0, 1, "2");
                geom.SetCells(1, 2, "CYL");
                // The check comes before the save dialog opens.
                ex = Assert.Throws<Exception>(() => TestApp.Click(f, "btSaveFile_Click"));
                Assert.Contains("[CYL]", ex.Message);
                Assert.Throws<Exception>(() => f.GetZones());
                Close(f);
            });
        }

        [Fact]
        public void EditingEitherGridMarksTheWindowAndLoadingClearsTheMark()
        {
            TestApp.Run(top =>
            {
                FmEGSChild f = Open(top, Data("sample.geo"));
                GeoInput gi = f.GetForm(FmEGSChild.InputType.All);
                Assert.False(f.Editing);
                Grid(f, "dgvGeom").SetCells(2, 0, "-30");
                Assert.True(f.Editing);
                Assert.EndsWith("*", f.Text);
                f.SetForm(gi);
                Assert.False(f.Editing);
                Assert.False(f.Text.EndsWith("*"));
                Grid(f, "dgvZone").SetCells(0, 2, "3");
                Assert.True(f.Editing);
                // A row deleted through the grid's menu marks the window too.
                f.SetForm(gi);
                UDataGridView geom = Grid(f, "dgvGeom");
                geom.ClearSelection();
                geom.Rows[1].Selected = true;
                TestApp.Call(geom, "miDelete_Click", geom, EventArgs.Empty);
                Assert.Equal("RCC", geom.Cells(1, 1));
                Assert.True(f.Editing);
                Close(f);
            });
        }

        [Fact]
        public void TheGridsPasteKeepsEveryRowAndItsMenuOffersOnlyWhatMayRun()
        {
            TestApp.Run(top =>
            {
                FmEGSChild f = Open(top, Data("sample.geo"));
                UDataGridView geom = Grid(f, "dgvGeom");
                // Ctrl+V on the last row grows the grid by every pasted row, whether or not the
                // text ends in a newline (this grid's copy leaves it off).
                foreach (string clip in new[] { "5\tRPP\n6\tSPH", "5\tRPP\r\n6\tSPH\r\n" })
                {
                    int last = geom.RowCount - 1;
                    geom.CurrentCell = geom[0, last];
                    Clipboard.SetText(clip);
                    TestApp.Call(geom, "UDataGridView_KeyDown", geom, new KeyEventArgs(Keys.Control | Keys.V));
                    Assert.Equal(last + 2, geom.RowCount);
                    Assert.Equal("SPH", geom.Cells(1, last + 1));
                }
                // A right click (column -1: the row header) attaches the menu only under ShowMenu and
                // for one block of cells; under FixRows the row header offers no insert.
                Action<int, int> rightClick = (c, r) =>
                {
                    var b = geom.GetCellDisplayRectangle(Math.Max(c, 0), r, false);
                    int x = c < 0 ? geom.RowHeadersWidth / 2 : b.X + 2;
                    TestApp.Call(geom, "UDataGridView_MouseDown", geom, new MouseEventArgs(MouseButtons.Right, 1, x, b.Y + 2, 0));
                };
                ContextMenuStrip menu = TestApp.Get<ContextMenuStrip>(geom, "cmGridPopup");
                geom.FixRows = true;
                rightClick(-1, 0);
                Assert.False(TestApp.Get<ToolStripMenuItem>(geom, "miInsert").Available);
                Assert.True(TestApp.Get<ToolStripMenuItem>(geom, "miDelete").Available);
                geom.FixRows = false;
                geom.ShowMenu = false;
                Assert.Null(geom.ContextMenuStrip);
                rightClick(1, 0);
                Assert.Null(geom.ContextMenuStrip);
                geom.ShowMenu = true;
                geom.ClearSelection();
                geom[0, 0].Selected = true;
                geom[1, 1].Selected = true;
                using (TestApp.Answer("OK")) rightClick(0, 0);
                Assert.Null(geom.ContextMenuStrip);
                rightClick(2, 2);
                Assert.Same(menu, geom.ContextMenuStrip);
                Close(f);
            });
        }
    }
}
