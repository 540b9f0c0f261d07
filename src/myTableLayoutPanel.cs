using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The TableLayoutPanel of the main window's week grid.
    /// </summary>
    public class myTableLayoutPanel : TableLayoutPanel
    {
    }
}
