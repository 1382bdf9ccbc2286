/*
 * Moves the title picture box with the mouse so that it stays inside the bounds of glc. The
 * MouseMove handler drags the box while any of the MouseDownL, MouseDownM or MouseDownR flags
 * equals 1, and MouseUp places it one last time and clears the flag of the button that was
 * released. The grab point MousePointB is read here but not set here.
 */
using System;
using System.Windows.Forms;
using System.Windows.Input;
using OpenTK;
using OpenTK.Platform;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using telroVex.Utility;
using telroVex.Core;
using System.Drawing;
namespace cgview
{
    public partial class CGVIEW_TOP : Form
    {
#region クラスメソッド
        private void pictTitle_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Int32 px;
            Int32 py;
            MousePoint = new Point(e.X, e.Y);
            // e is in pictTitle's client coordinates, so adding the offset from MousePointB to the
            // box's position keeps the grabbed point under the cursor.
            px = pictTitle.Left + MousePoint.X - MousePointB.X;
            py = pictTitle.Top + MousePoint.Y - MousePointB.Y;
            if (px < glc.Left)
            {
                px = glc.Left;
            }
            // For example, with glc.Left 10, glc.Width 200 and a box 50 wide, px is held to
            // 10..160. If the box is wider than glc, this later check wins and px ends up left of
            // glc.Left.
            if (px > glc.Left + glc.Width - pictTitle.Width)
            {
                px = glc.Left + glc.Width - pictTitle.Width;
            }
            if (py < glc.Top)
            {
                py = glc.Top;
            }
            if (py > glc.Top + glc.Height - pictTitle.Height)
            {
                py = glc.Top + glc.Height - pictTitle.Height;
            }
            pictTitle.Location = new Point(px, py);
            // Only the released button's flag is cleared, so a drag still held by another button
            // continues.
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

        private void pictTitle_MouseMove(object sender, MouseEventArgs e)
        {
            Int32 px;
            Int32 py;
            base.OnMouseMove(e);
            MousePoint = new Point(e.X, e.Y);
            // Without a flag set to 1, the move only records MousePoint.
            if (MouseDownL == 1 || MouseDownM == 1 || MouseDownR == 1)
            {
                px = pictTitle.Left + MousePoint.X - MousePointB.X;
                py = pictTitle.Top + MousePoint.Y - MousePointB.Y;
                if (px < glc.Left)
                {
                    px = glc.Left;
                }
                if (px > glc.Left + glc.Width - pictTitle.Width)
                {
                    px = glc.Left + glc.Width - pictTitle.Width;
                }
                if (py < glc.Top)
                {
                    py = glc.Top;
                }
                if (py > glc.Top + glc.Height - pictTitle.Height)
                {
                    py = glc.Top + glc.Height - pictTitle.Height;
                }
                pictTitle.Location = new Point(px, py);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endregion
    }
}
