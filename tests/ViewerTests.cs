/*
 * Tests the viewer forms by loading a sample .pic, painting the GL control and checking the loaded
 * data, view settings, menus, timers, window titles and read-back pixels. Most tests receive a
 * CGVIEW_TOP from TestApp.Run, and the first test builds its own. Private handlers are called by
 * name through TestApp.Click and TestApp.Call. Tests that change shared settings or fields put
 * them back afterwards and reload the file, so later tests start from the loaded state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenTK;
using Xunit;

namespace cgview.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Resolved against the test assembly's base directory, so data/viewer_hole.pic has to sit
        /// in the output folder next to it.
        /// </summary>
        internal static readonly string HolePic = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "viewer_hole.pic");

        /// <summary>Loads a .pic through the reload handler, the load handler's code without its file dialog.</summary>
        internal static void Load(CGVIEW_TOP top, string pic)
        {
            // Set before the click because the reload handler loads whatever FileName holds.
            top.FileName = pic;
            TestApp.Click(top, "再読込ToolStripMenuItem_Click");
        }

        /// <summary>Paints the view and reads it back as 名前を付けて保存 does.</summary>
        internal static Bitmap Frame(CGVIEW_TOP top)
        {
            // Every call writes the same temp file, so two Frame calls must not run at the same
            // time.
            string f = Path.Combine(Path.GetTempPath(), "viewer_frame.png");
            // The control is repainted and its context made current first, so the read-back
            // captures this control's latest frame.
            top.glc.Refresh();
            top.glc.MakeCurrent();
            TestApp.Call(top, "getOPENGL_Map", f);
            // The pixels are copied into a new Bitmap, so the temp file is released when the using
            // block ends and the next call can overwrite it.
            using (var b = new Bitmap(f)) return new Bitmap(b);
        }

        static bool Dark(Color c)
        {
            // A colour whose channels sum below 30 counts as background, e.g. (10, 10, 9) sums to
            // 29 and is dark.
            return c.R + c.G + c.B < 30;
        }

        [Fact]
        public void MainWindowOpensTurningTheSampleGeometryUnderItsLabels()
        {
            TestApp.Run(main =>
            {
                using (var top = new CGVIEW_TOP())
                {
                    top.Show();
                    // A fresh window starts with ten sample geometries and the name "Opening Data"
                    // before any file is loaded.
                    Assert.Equal(10, top.ep.Geoms.Count);
                    Assert.Equal("Opening Data", top.FileName);
                    Assert.Equal("ファイル(&F)", TestApp.Get<ToolStripMenuItem>(top, "ファイルToolStripMenuItem").Text);
                    Assert.True(TestApp.Get<Label>(top, "label1").Visible);
                    Assert.Equal(top.ClientSize.Height, top.glc.Bottom);
                    Assert.True(TestApp.Get<Timer>(top, "timer1").Enabled);
                    // A single timer1 tick has to change the rotation matrix, so the sample keeps
                    // turning while the window is idle.
                    Matrix4d before = top.glc.matRotate;
                    TestApp.Call(top, "timer1_Tick", top, EventArgs.Empty);
                    Assert.NotEqual(before, top.glc.matRotate);
                    Bitmap b = Frame(top);
                    Assert.True(Any(b, (x, y) => !Dark(b.GetPixel(x, y))));
                    top.Close();
                }
            });
        }

        internal static bool Any(Bitmap b, Func<int, int, bool> f)
        {
            // Only every second pixel in each direction is tested, a quarter of the image, so a
            // feature one pixel wide can be missed.
            for (int y = 0; y < b.Height; y += 2)
                for (int x = 0; x < b.Width; x += 2)
                    if (f(x, y)) return true;
            return false;
        }

        [Fact]
        public void LoadingAPicFillsTheDataTheViewSettingsAndTheMenus()
        {
            TestApp.Run(top =>
            {
                IniCGView ini = top.iniCGView;
                // The shared settings are saved here and restored in finally, so a failed
                // assertion cannot leave changed settings for other tests.
                bool range = ini.HistoryRange, fromLast = ini.LastFlg;
                int start = ini.HistoryStart, width = ini.aParticleView[5].LineWidth;
                try
                {
                    // No history choice saved: every history is drawn.
                    ini.HistoryRange = ini.LastFlg = false;
                    Load(top, HolePic);
                    Assert.Equal(0, top.vs.HistoryViewType);
                    // A saved range and electron width come through the load as the start hands them over.
                    ini.HistoryRange = true;
                    ini.HistoryStart = 2;
                    ini.aParticleView[5].LineWidth = 3;
                    Load(top, HolePic);
                    // With a range chosen, the view type becomes 1 and the range runs from
                    // HistoryStart up to the particle count.
                    Assert.Equal(new[] { 1, 2, top.ep.Particle.Count }, new[] { top.vs.HistoryViewType, top.vs.HistoryViewData1, top.vs.HistoryViewData2 });
                    Assert.Equal(3, top.vs.Electron.Width);
                }
                finally
                {
                    ini.HistoryRange = range;
                    ini.LastFlg = fromLast;
                    ini.HistoryStart = start;
                    ini.aParticleView[5].LineWidth = width;
                    // Reloading with the restored settings is what the assertions after finally
                    // check.
                    Load(top, HolePic);
                }
                Assert.Equal(2, top.ep.Geoms.Count);
                Assert.Single(top.vs.Zone);
                Assert.Equal(2.01, top.vs.LastTime);
                // The step is compared to 12 decimal places rather than exactly, because it is a
                // double.
                Assert.Equal(0.201, top.vs.TimeStep, 12);
                Assert.Equal(top.boxRange, top.glc.EyeLen);
                Assert.True(top.iniCGView.Animation);
                Assert.Equal(top.ep.Particle.Count, top.iniCGView.HistoryEnd);
                Assert.True(TestApp.Get<ToolStripMenuItem>(top, "動画表示YToolStripMenuItem").Enabled);
                Assert.False(TestApp.Get<Timer>(top, "timer1").Enabled);
            });
        }

        [Fact]
        public void TheSecondViewerOpensEmptyAndLoadsAPicThroughItsOpenMenu()
        {
            TestApp.Run(top =>
            {
                bool error = false;
                // Any message box is recorded and closed, so a failure during painting sets error
                // instead of blocking the test.
                using (TestApp.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => { error = true; f.Close(); }))
                using (var v = new FmCGView())
                {
                    v.Show();
                    var glc = TestApp.Get<telroVex.Utility.UGLControl>(v, "glc");
                    glc.Refresh();
                    Assert.False(error);
                    // PickFile answers the open dialog with HolePic, so the menu handler loads it
                    // without user input.
                    using (TestApp.PickFile(TestApp.Get<OpenFileDialog>(v, "openPicFileDialog"), HolePic))
                        TestApp.Click(v, "openToolStripMenuItem_Click");
                    Assert.Equal(2, TestApp.Get<telroVex.Utility.EGSPict>(v, "ep").Geoms.Count);
                    Assert.True(TestApp.Get<ToolStripMenuItem>(v, "setToolStripMenuItem").Enabled);
                    glc.Refresh();
                    Assert.False(error);
                    TestApp.Click(v, "closeToolStripMenuItem_Click");
                }
            });
        }

        [Fact]
        public void ZonesAreCutThroughTheStencilAndPerspectiveChangesTheFrame()
        {
            TestApp.Run(top =>
            {
                Load(top, HolePic);
                TestApp.Click(top, "xYToolStripMenuItem_Click");
                TestApp.Click(top, "平行投影YToolStripMenuItem_Click");
                top.vs.ShowKind = 1;
                Bitmap parallel = Frame(top);
                int cx = parallel.Width / 2, cy = parallel.Height / 2;
                // Z1 is the cube less the bar through it along z: its face is coloured, the bar's
                // hole (off the axes) stays background; without a stencil the whole face is drawn.
                int off = (int)(6.0 * parallel.Height / (3.0 * top.glc.EyeLen));
                Assert.False(Dark(parallel.GetPixel(cx + off, cy + off)));
                Assert.True(Dark(parallel.GetPixel(cx + off / 4, cy + off / 4)));

                TestApp.Click(top, "透視投影ZToolStripMenuItem_Click");
                Bitmap perspective = Frame(top);
                // Any pixel that differs between the two frames is enough, because the exact
                // perspective image is not pinned down.
                Assert.True(Any(parallel, (x, y) => parallel.GetPixel(x, y) != perspective.GetPixel(x, y)));
                // Parallel projection is switched back on so the next test does not start in
                // perspective.
                TestApp.Click(top, "平行投影YToolStripMenuItem_Click");
            });
        }

        [Fact]
        public void ATimeWindowWithoutTracksAndABodyWithoutFacetsDrawNothing()
        {
            TestApp.Run(top =>
            {
                Load(top, HolePic);
                top.glc.MakeCurrent();
                telroVex.Utility.EGSPict ep = top.ep;
                // With no data and timeNext set to 1, DrawSource has nothing to draw, and the test
                // passes if the call returns without throwing.
                top.ep = null;
                top.timeNext = 1;
                try
                {
                    TestApp.Call(top, "DrawSource");
                }
                finally
                {
                    // The data and timeNext are restored even if DrawSource throws, so the next
                    // steps still have a loaded file.
                    top.ep = ep;
                    top.timeNext = 0;
                }
                // The first body loses its facets, and DrawCG must then return without throwing;
                // the reload afterwards rebuilds the body.
                top.ep.Geoms[0].Surf = null;
                TestApp.Call(top, "DrawCG", top.ep.Geoms[0].Number, 1);
                Load(top, HolePic);
            });
        }

        [Fact]
        public void AnEyeSlotGivesBackTheSavedView()
        {
            TestApp.Run(top =>
            {
                top.glc.EyeLen = 12.5;
                top.glc.matRotate = Matrix4d.RotateX(0.3);
                top.glc.matTranslate = Matrix4d.CreateTranslation(1, 2, 0);
                // The switch to the XY view and the new EyeLen both overwrite the view, so the
                // load from slot 4 must bring back all three saved values.
                TestApp.Click(top, "slot4Save_Click");
                TestApp.Click(top, "xYToolStripMenuItem_Click");
                top.glc.EyeLen = 3;
                TestApp.Click(top, "slot4Load_Click");
                Assert.Equal(12.5, top.glc.EyeLen);
                Assert.Equal(Matrix4d.RotateX(0.3), top.glc.matRotate);
                Assert.Equal(Matrix4d.CreateTranslation(1, 2, 0), top.glc.matTranslate);
            });
        }

        [Fact]
        public void TheAnimationStepsThroughItsTimeWindowsAndStopsAtTheEnd()
        {
            TestApp.Run(top =>
            {
                Load(top, HolePic);
                // The separator in the title depends on the interface language, so the expected
                // titles are built from it.
                string plain = top.Text, to = top.Language_Japanese ? " ～ " : " - ";
                var timer2 = TestApp.Get<Timer>(top, "timer2");
                TestApp.Click(top, "開始SToolStripMenuItem_Click");
                Assert.True(timer2.Enabled);
                TestApp.Click(top, "停止SToolStripMenuItem_Click");
                Assert.False(timer2.Enabled);
                TestApp.Click(top, "再開RToolStripMenuItem_Click");
                var titles = new List<string>();
                // At most 20 ticks are taken, so an animation that never stops fails the test
                // instead of hanging it.
                while (timer2.Enabled && titles.Count < 20)
                {
                    TestApp.Call(top, "timer2_Tick", top, EventArgs.Empty);
                    titles.Add(top.Text);
                }
                Assert.Equal(plain + " : 0" + to + "0.201", titles[0]);
                Assert.Equal(plain + " : 0.201" + to + "0.402", titles[1]);
                // ten steps of 0.201 reach the last time 2.01; the last frame shows it all, then stops
                Assert.InRange(titles.Count, 11, 12);
                Assert.False(timer2.Enabled);
                // After the last frame the time window is removed from the title again.
                Assert.Equal(plain, top.Text);
            });
        }
    }
}
