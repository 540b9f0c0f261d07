/*
 * Lets the user pick an unblock reason for DateUnblock, IDPOS and IDEmploye before a TimeTable
 * dialog opens. The list starts with the placeholder "CHOIX", followed by the reasons from
 * EZH_Planning_Horaire_Manager. OK records the unblock and hands its ID to TT; Cancel closes
 * without recording anything.
 */
using System;
using System.Windows.Forms;

namespace horaire
{
    public partial class FrmUnblockDayChoice : Form
    {
        private DateTime DateUnblock;
        private string IDPOS;
        private string IDEmploye;
        private TimeTable TT;

        public FrmUnblockDayChoice(DateTime DateUnblock, string IDPOS, string IDEmploye, TimeTable TT)
        {
            InitializeComponent();
            this.IDEmploye = IDEmploye;
            this.IDPOS = IDPOS;
            this.DateUnblock = DateUnblock;
            this.TT = TT;
            FillInChoiceBox();
        }

        private void FillInChoiceBox()
        {
            CBReasons.Items.Add("CHOIX");
            foreach( var rea in EZH_Planning_Horaire_Manager.GetListUnblockReasons())
            {
                CBReasons.Items.Add(rea);
            }
            CBReasons.SelectedIndex = 0;
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            // While the placeholder is selected, OK does nothing and the dialog stays open.
            if( CBReasons.Text == "CHOIX")
            {
                return;
            }

            int IDRUD = EZH_Planning_Horaire_Manager.UnblockDayPerPOS(DateUnblock, IDPOS, IDEmploye, EZH_Planning_Horaire_Manager.GetIDForUnblockReason(CBReasons.Text));
            TT.SetIDUnblockDayPerPOS(IDRUD);
            // The form is hidden, not closed, while TT runs modally; it closes once TT's dialog
            // returns.
            this.Visible = false;
            TT.ShowDialog();
            this.Close();
        }

        private void BTCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
