/*
 * Carries four strings together, each set by the constructor exactly as passed, with no parsing,
 * trimming or validation.
 */
using System.Data.SqlClient;

namespace horaire
{
    public class EZH_Planning_Horaire_Dispo
    {
        public string IDEmployee;
        public string PlageHoraire;
        public string EtatDemande;
        public string DateDispo;

        /// <summary>
        /// Null or empty arguments are stored as they are.
        /// </summary>
        public EZH_Planning_Horaire_Dispo( string IDEmployee, string PlageHoraire, string EtatDemande, string DateDispo )
        {
                this.IDEmployee = IDEmployee;
                this.PlageHoraire = PlageHoraire;
                this.EtatDemande = EtatDemande;
                this.DateDispo = DateDispo;
        }
    }

}
