using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The Panel of the main window's week grid.
    /// </summary>
    public class myPanel : Panel
    {
    }
}
