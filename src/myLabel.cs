using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// The Label of the main window's week grid.
    /// </summary>
    public class myLabel : Label
    {
    }
}
