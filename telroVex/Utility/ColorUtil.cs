using System;
using System.Drawing;

namespace telroVex.Utility
{
    public static class ColorUtil
    {
        /// <summary>Clearly different colours, taken in turn by number.</summary>
        private static readonly Color[] DefineColors =
        {
            Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta,
            Color.Orange, Color.MediumPurple, Color.DeepSkyBlue, Color.HotPink, Color.Olive, Color.Silver
        };

        /// <summary>The colour of number no from a fixed table, wrapping round at its end.</summary>
        public static Color GetDefineColor(int no)
        {
            return DefineColors[no % DefineColors.Length];
        }
    }
}
