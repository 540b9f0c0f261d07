/*
 * Collects letters for one year and month in a fixed array of 999 slots, with NbrLettre counting
 * the filled slots. Each FnCreateLetter overload searches the filled slots for a matching letter
 * and returns its index. When none matches, it appends a new Lettre at the end, so repeated calls
 * with the same keys reuse one slot.
 */
using System;

namespace horaire
{
    public class Envelop
    {
        internal string YYYY;
        internal string MM;
        internal int NbrLettre;
        internal Lettre[] myLettre = new Lettre[999];
        public Envelop(string YYYY, string MM)//Personnel enveloppe
        {
            this.YYYY = YYYY;
            this.MM = MM;
            this.NbrLettre = 0;
        }
        /// <summary>
        /// Matches on year, month, SocNr, EmpType and Type 0. For example, two calls with (3, 1) on
        /// an empty envelope both return 0, and NbrLettre becomes 1.
        /// </summary>
        public int FnCreateLetter(int SocNr, int EmpType)//Materiel
        {
            bool NotFound = true;
            int i = 0;
            while (NotFound && i < NbrLettre)
            {
                if (myLettre[i].YYYY == YYYY && myLettre[i].MM == MM && myLettre[i].SocNr == SocNr && myLettre[i].EmpType == EmpType && myLettre[i].Type == 0) { NotFound = false; }else{ i++; };
            }
            if (NotFound) { myLettre[NbrLettre] = new Lettre(YYYY, MM, SocNr, EmpType); i = NbrLettre; NbrLettre++; }
            return i;
        }
        /// <summary>
        /// Also matches first and last name and requires Type 1. Note that EmpType comes before
        /// SocNr here, the reverse of the other overload.
        /// </summary>
        public int FnCreateLetter(string PNom,string Nom, int EmpType, int SocNr)//Personnel
        {
            bool NotFound = true;
            int i = 0;
            while (NotFound && i < NbrLettre)
            {
                if (myLettre[i].YYYY == YYYY && myLettre[i].MM == MM && myLettre[i].SocNr == SocNr  && myLettre[i].EmpType == EmpType && myLettre[i].PNom == PNom && myLettre[i].Nom == Nom &&  myLettre[i].Type == 1) { NotFound = false; }
                else { i++; }
            }
            if (NotFound) { myLettre[NbrLettre] = new Lettre(YYYY, MM, PNom, Nom, EmpType, SocNr); i = NbrLettre; NbrLettre++; }
            return i;
        }
    }
}
