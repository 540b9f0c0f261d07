using System;
using System.IO;

namespace horaire
{
    /// <summary>
    /// One document of a month's envelope (Envelop.myLettre), kept as a text file under
    /// data\envelop. The file name carries the staff type at the dot-separated place that
    /// FrmSendEnvelop reads: the third part for a company letter, the fourth for a personal one.
    /// </summary>
    public class Lettre
    {
        internal string YYYY;
        internal string MM;
        internal int SocNr;//0..2
        internal int EmpType;//0 Temps plein 1 Etudiants 2 Extras
        internal int Type;//0 Materiel (société) 1 Personnel
        internal string PNom;
        internal string Nom;
        internal string path;

        public Lettre(string YYYY, string MM, int SocNr, int EmpType)//Materiel
        {
            this.YYYY = YYYY;
            this.MM = MM;
            this.SocNr = SocNr;
            this.EmpType = EmpType;
            this.Type = 0;
            this.PNom = "";
            this.Nom = "";
            // data\envelop\202403.<SocNr>.<EmpType>.txt
            this.path = Path.Combine("data", "envelop", YYYY + MM + "." + SocNr + "." + EmpType + ".txt");
        }
        public Lettre(string YYYY, string MM, string PNom, string Nom, int EmpType, int SocNr)//Personnel
        {
            this.YYYY = YYYY;
            this.MM = MM;
            this.SocNr = SocNr;
            this.EmpType = EmpType;
            this.Type = 1;
            this.PNom = PNom;
            this.Nom = Nom;
            // data\envelop\202403.<PNom>.<Nom>.<EmpType>.<SocNr>.txt; a dot in a name would move
            // the staff type, so it becomes "_" in the file name only.
            this.path = Path.Combine("data", "envelop", YYYY + MM + "." + PNom.Replace('.', '_') + "." + Nom.Replace('.', '_') + "." + EmpType + "." + SocNr + ".txt");
        }
    }
}
