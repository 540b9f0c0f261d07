using System.Windows.Forms;

namespace horaire
{
    /// <summary>
    /// Asks for a day; "Horaire > Afficher" then shows the week holding it.
    /// </summary>
    public partial class FrmWeekChoice : Form
    {
        public FrmWeekChoice()
        {
            InitializeComponent();
        }
    }
}
