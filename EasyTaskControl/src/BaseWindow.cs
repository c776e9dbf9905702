/*
 * Applies a uniform look to one WinForms control: combo boxes become non-editable drop-down lists
 * with a hand cursor, and buttons become flat.
 */
using System.Windows.Forms;

namespace EasyTaskControl
{
    public class BaseWindow
    {
        public static void FormatControl(Control item)
        {
            // Any other control type, or a null item, fails both type checks and is left
            // unchanged.
            if (item is ComboBox) 
            {
                ((ComboBox)item).DropDownStyle = ComboBoxStyle.DropDownList;
                ((ComboBox)item).Cursor = Cursors.Hand;
            }
            else if (item is Button)
                ((Button)item).FlatStyle = FlatStyle.Flat;
        }
    }
}
