/*
 * Carries grid cell event data plus a selected index and item, so handlers get the cell position
 * and a chosen entry together.
 */
using System.Windows.Forms;

namespace telroVex.Core
{
    public class UDataGridViewCellEventArgs : DataGridViewCellEventArgs
    {
        public int SelectedIndex;

        public object SelectedItem;

        /// <summary>
        /// Column and row go to the base class; the other two values are stored as given, without
        /// checks.
        /// </summary>
        public UDataGridViewCellEventArgs(int columnIndex, int rowIndex, int selectedIndex, object selectedItem) : base(columnIndex, rowIndex)
        {
            try
            {
                SelectedIndex = selectedIndex;
                SelectedItem = selectedItem;
            }
            catch
            {
                throw;
            }
        }
    }
}
