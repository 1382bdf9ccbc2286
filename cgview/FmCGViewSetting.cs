/*
 * Edits a ViewSetting through a settings dialog whose tree view switches between overlaid panels.
 * SetForm copies the settings into the controls and into private color fields, and the color
 * buttons and geometry context menu change those copies. GetForm writes the values back into the
 * same object, but only after the OK button has been clicked. Geometry entries live in the checked
 * list box as fixed-width text, and GetColor parses that text to recover each color. Callers
 * should call SetForm before showing the dialog and GetForm after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using UserClasses;
using telroVex.Utility;
using telroVex.Core;

namespace cgview
{
    public partial class FmCGViewSetting : Form
    {
        /// <summary>
        /// Set true only by the OK button and cleared by SetForm and by a completed GetForm. It
        /// decides whether GetForm copies anything back, so a cancelled dialog leaves the caller's
        /// settings untouched.
        /// </summary>
        bool changed;

        /// <summary>
        /// The color text boxes show only the color name, so the actual Color values are held in
        /// these fields, and GetForm reads the fields rather than the text.
        /// </summary>
        Color backColor;
        Color foreColor;
        Color photonColor;
        Color electronColor;
        Color positronColor;

        #region コンストラクタ
        public FmCGViewSetting()
        {
            try
            {
                InitializeComponent();

                // 全ノード展開
                tvMenu.ExpandAll();
                // The two boxes work as one-shot triggers whose handlers uncheck them again, so
                // they start out unchecked.
                cbGeomAll.Checked = false;
                cbGeomNone.Checked = false;

                changed = false;
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region パブリック メソッド
        /// <summary>
        /// Loads every control from vs, which must be non-null with non-null Geom, Photon, Electron
        /// and Positron members. Clearing changed first keeps an earlier OK click from making a
        /// later GetForm apply unconfirmed edits.
        /// </summary>
        public void SetForm(ViewSetting vs)
        {
            try
            {
                changed = false;

                cbVisibleAxis.Checked = vs.VisibleAxis;
                txtAxisLength.Text = vs.AxisLength.ToString();

                cbVisibleSurf.Checked = vs.VisibleSurface;
                txtBackColor.Text = vs.BackGround.Name.ToString();
                backColor = vs.BackGround;
                txtForeColor.Text = vs.ForeGround.Name.ToString();
                foreColor = vs.ForeGround;

                txtLineWidth.Text = vs.LineWidth.ToString();

                // Clearing first keeps repeated calls from appending duplicates, and list index x
                // matches vs.Geom[x], which GetForm relies on.
                clbGeom.Items.Clear();
                for (int x = 0; x < vs.Geom.Length; x++)
                {
                    // The name is left-aligned in five characters and each channel is
                    // right-aligned in three. For example, name "Fe" with A255 R0 G128 B64 gives
                    // "Fe   - A:255 R:  0 G:128 B: 64", putting the channels at offsets 9, 15, 21
                    // and 27. GetColor reads those same offsets, which hold only while the name is
                    // at most five characters long.
                    clbGeom.Items.Add(String.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}", vs.Geom[x].Name, vs.Geom[x].Color.A, vs.Geom[x].Color.R, vs.Geom[x].Color.G, vs.Geom[x].Color.B), vs.Geom[x].Visible);
                    clbGeom.SetItemChecked(x, vs.Geom[x].Visible);
                }

                cbHistory.Checked = vs.History;
                txtHist1.Text = vs.HistoryViewData1.ToString();
                txtHist2.Text = vs.HistoryViewData2.ToString();

                cbPhoton.Checked = vs.Photon.Visible;
                txtPhotonLineWidth.Text = vs.Photon.Width.ToString();
                txtPhotonColor.Text = vs.Photon.Color.Name.ToString();
                photonColor = vs.Photon.Color;
                cbPhotonEgy.Checked = vs.Photon.UseRange;
                txtPhotonEgyLower.Text = vs.Photon.LowEnergy.ToString();
                txtPhotonEgyUpper.Text = vs.Photon.UpEnergy.ToString();
                cbElectron.Checked = vs.Electron.Visible;
                txtElectronLineWidth.Text = vs.Electron.Width.ToString();
                txtElectronColor.Text = vs.Electron.Color.Name.ToString();
                electronColor = vs.Electron.Color;
                cbElectronEgy.Checked = vs.Electron.UseRange;
                txtElectronEgyLower.Text = vs.Electron.LowEnergy.ToString();
                txtElectronEgyUpper.Text = vs.Electron.UpEnergy.ToString();
                cbPositron.Checked = vs.Positron.Visible;
                txtPositronLineWidth.Text = vs.Positron.Width.ToString();
                txtPositronColor.Text = vs.Positron.Color.Name.ToString();
                positronColor = vs.Positron.Color;
                cbPositronEgy.Checked = vs.Positron.UseRange;
                txtPositronEgyLower.Text = vs.Positron.LowEnergy.ToString();
                txtPositronEgyUpper.Text = vs.Positron.UpEnergy.ToString();

                cbLife.Checked = vs.VisibleLife;
                txtFirstTime.Text = vs.FirstTime.ToString();
                txtLastTime.Text = vs.LastTime.ToString();
                txtTimeStep.Text = vs.TimeStep.ToString();
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the control values into the given vs and returns that same object. When OK was
        /// not clicked, vs comes back unchanged. Any parse exception is rethrown to the caller;
        /// fields assigned before the failing one keep their new values, and changed stays true.
        /// </summary>
        public ViewSetting GetForm(ViewSetting vs)
        {
            try
            {
                if (changed)
                {
                    vs.VisibleAxis = cbVisibleAxis.Checked;
                    vs.AxisLength = double.Parse(Check.ConvDouble("座標軸の長さ", txtAxisLength.Text));

                    vs.VisibleSurface = cbVisibleSurf.Checked;
                    vs.BackGround = backColor;
                    vs.ForeGround = foreColor;

                    vs.LineWidth = int.Parse(Check.ConvInt("線幅", txtLineWidth.Text));

                    string str;
                    // Walks vs.Geom by index, assuming the list still has the same count and order
                    // that SetForm created.
                    for (int x = 0; x < vs.Geom.Length; x++)
                    {
                        vs.Geom[x].Visible = clbGeom.GetItemChecked(x);
                        // The color comes back from the item text because the context menu only
                        // rewrites that text; the parsed name is discarded.
                        vs.Geom[x].Color = GetColor(clbGeom.Items[x].ToString(), out str);
                    }

                    vs.History = cbHistory.Checked;
                    vs.HistoryViewData1 = int.Parse(Check.ConvInt("表示開始粒子番号", txtHist1.Text));
                    vs.HistoryViewData2 = int.Parse(Check.ConvInt("表示終了粒子番号", txtHist2.Text));

                    vs.Photon.Visible = cbPhoton.Checked;
                    vs.Photon.Width = int.Parse(Check.ConvInt("光子線幅", txtPhotonLineWidth.Text));
                    vs.Photon.Color = photonColor;
                    vs.Photon.UseRange = cbPhotonEgy.Checked;
                    vs.Photon.LowEnergy = double.Parse(Check.ConvDouble("下限値", txtPhotonEgyLower.Text));
                    vs.Photon.UpEnergy = double.Parse(Check.ConvDouble("上限値", txtPhotonEgyUpper.Text));
                    vs.Electron.Visible = cbElectron.Checked;
                    vs.Electron.Width = int.Parse(Check.ConvInt("電子線幅", txtElectronLineWidth.Text));
                    vs.Electron.Color = electronColor;
                    vs.Electron.UseRange = cbElectronEgy.Checked;
                    vs.Electron.LowEnergy = double.Parse(Check.ConvDouble("下限値", txtElectronEgyLower.Text));
                    vs.Electron.UpEnergy = double.Parse(Check.ConvDouble("上限値", txtElectronEgyUpper.Text));
                    vs.Positron.Visible = cbPositron.Checked;
                    vs.Positron.Width = int.Parse(Check.ConvInt("陽電子線幅", txtPositronLineWidth.Text));
                    vs.Positron.Color = positronColor;
                    vs.Positron.UseRange = cbPositronEgy.Checked;
                    vs.Positron.LowEnergy = double.Parse(Check.ConvDouble("下限値", txtPositronEgyLower.Text));
                    vs.Positron.UpEnergy = double.Parse(Check.ConvDouble("上限値", txtPositronEgyUpper.Text));

                    vs.VisibleLife = cbLife.Checked;
                    vs.FirstTime = double.Parse(Check.ConvDouble("開始値", txtFirstTime.Text));
                    vs.LastTime = double.Parse(Check.ConvDouble("終了値", txtLastTime.Text));
                    vs.TimeStep = double.Parse(Check.ConvDouble("刻み値", txtTimeStep.Text));

                    // Cleared so that a second GetForm without another OK click returns vs
                    // unchanged.
                    changed = false;
                }

                return vs;
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region プライベート メソッド
        void CheckForm()
        {
        }

        /// <summary>
        /// Splits a list item built with the geometry format back into its name and color. For "Fe
        /// - A:255 R:  0 G:128 B: 64", name is "Fe   " with padding kept, and the channels parse
        /// from offsets 9, 15, 21 and 27 as 255, 0, 128 and 64. int.Parse accepts the leading
        /// spaces of right-aligned values. Text shorter than 30 characters makes Substring throw.
        /// </summary>
        Color GetColor(string list, out string name)
        {
            try
            {
                name = list.Substring(0, 5);

                int a = (int.Parse(list.Substring(9, 3)));
                int r = (int.Parse(list.Substring(15, 3)));
                int g = (int.Parse(list.Substring(21, 3)));
                int b = (int.Parse(list.Substring(27, 3)));

                return Color.FromArgb(a, r, g, b);
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region コントロールイベント ハンドラ
        /// <summary>
        /// All seven panels sit at the same location and size, so every panel is hidden first and
        /// then only the one for the selected node is shown. The comparisons use the node Name
        /// values set in the designer; any other name leaves all panels hidden.
        /// </summary>
        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                pnlnode1.Visible = false;
                pnlnode2.Visible = false;
                pnlnode3.Visible = false;
                pnlnode3_1.Visible = false;
                pnlnode3_2.Visible = false;
                pnlnode3_3.Visible = false;
                pnlnode3_4.Visible = false;

                if (e.Node.Name == "node1")
                {
                    pnlnode1.Visible = true;
                }
                else if (e.Node.Name == "node2")
                {
                    pnlnode2.Visible = true;
                }
                else if (e.Node.Name == "node3")
                {
                    pnlnode3.Visible = true;
                }
                else if (e.Node.Name == "node3_1")
                {
                    pnlnode3_1.Visible = true;
                }
                else if (e.Node.Name == "node3_2")
                {
                    pnlnode3_2.Visible = true;
                }
                else if (e.Node.Name == "node3_3")
                {
                    pnlnode3_3.Visible = true;
                }
                else if (e.Node.Name == "node3_4")
                {
                    pnlnode3_4.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A right click first selects the item under the cursor, so the context menu's color
        /// change applies to that item. Clicking below the last item gives an index of -1, which
        /// clears the selection.
        /// </summary>
        private void clbGeom_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                        clbGeom.SelectedIndex = clbGeom.IndexFromPoint(e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With no selection nothing happens. Otherwise the dialog opens on the item's current
        /// color, and on OK the item text is rebuilt in the same format with the original padded
        /// name, so GetColor and GetForm can still parse it.
        /// </summary>
        private void changeColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards against a right click on empty space, which leaves SelectedIndex at -1.
                if (clbGeom.SelectedIndex < 0) return;

                string name;
                colorDialog.Color = GetColor(clbGeom.SelectedItem.ToString(), out name);
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    clbGeom.Items[clbGeom.SelectedIndex] = String.Format("{0,-5:G}- A:{1,3:D} R:{2,3:D} G:{3,3:D} B:{4,3:D}", name, colorDialog.Color.A, colorDialog.Color.R, colorDialog.Color.G, colorDialog.Color.B);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The button's DialogResult of OK closes the dialog. This handler only records the
        /// confirmation that GetForm checks; the Cancel button has no handler, so changed stays
        /// false.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            changed = true;
        }

        /// <summary>
        /// Opens the dialog on the current background color and updates both the field and the
        /// displayed name only on OK. For colors without a known name, Color.Name is the
        /// hexadecimal ARGB value. The foreground, positron, electron and photon handlers below
        /// follow the same pattern with their own fields.
        /// </summary>
        private void btnBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                colorDialog.Color = backColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    txtBackColor.Text = colorDialog.Color.Name.ToString();
                    backColor = colorDialog.Color;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnForeColor_Click(object sender, EventArgs e)
        {
            try
            {
                colorDialog.Color = foreColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    txtForeColor.Text = colorDialog.Color.Name.ToString();
                    foreColor = colorDialog.Color;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPositronColor_Click(object sender, EventArgs e)
        {
            try
            {
                colorDialog.Color = positronColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    txtPositronColor.Text = colorDialog.Color.Name.ToString();
                    positronColor = colorDialog.Color;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnElectronColor_Click(object sender, EventArgs e)
        {
            try
            {
                colorDialog.Color = electronColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    txtElectronColor.Text = colorDialog.Color.Name.ToString();
                    electronColor = colorDialog.Color;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPhotonColor_Click(object sender, EventArgs e)
        {
            try
            {
                colorDialog.Color = photonColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    txtPhotonColor.Text = colorDialog.Color.Name.ToString();
                    photonColor = colorDialog.Color;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks every geometry item and then unchecks both trigger boxes. Unchecking cbGeomAll
        /// re-enters this handler with Checked false, which does nothing, so the box acts like a
        /// button.
        /// </summary>
        private void cbGeomAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbGeomAll.Checked)
                {
                    for (int x = 0; x < clbGeom.Items.Count; x++)
                    {
                        clbGeom.SetItemChecked(x, true);
                    }
                    cbGeomNone.Checked = false;
                    cbGeomAll.Checked = false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Mirror of the select-all handler: it unchecks every item and then resets both trigger
        /// boxes. The re-entered call sees Checked false and returns without doing anything.
        /// </summary>
        private void cbGeomNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbGeomNone.Checked)
                {
                    for (int x = 0; x < clbGeom.Items.Count; x++)
                    {
                        clbGeom.SetItemChecked(x, false);
                    }
                    cbGeomAll.Checked = false;
                    cbGeomNone.Checked = false;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        private void FmCGViewSetting_Load(object sender, EventArgs e)
        {

        }
    }
}
