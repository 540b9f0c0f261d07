/*
 * Plain record of one company site as stored in the POS table: identifier, names, address parts,
 * contact numbers and registration codes. Every text field except DBID starts as an empty string.
 * Two helpers give a fixed-width uppercase name.
 */
using System;

namespace horaire
{
    public class Entreprise
    {
        public string DBID;
        public string officialName = "";
        public string usualName = "";
        public string street = "";
        public string streetNumber = "";
        public string postCode = "";
        public string city = "";
        public string phone = "";
        public string fax = "";
        public string ONSSNumber = "";
        public string zone = "";
        public string TVA = "";
        public string adresseComplete="";

        public Entreprise()
        {
        }
        public Entreprise(string officialName, string usualName)
        {
            this.officialName = officialName;
            this.usualName = usualName;
        }
        public string GetShortUsualName(int s)
        {
            // Uppercases the name, pads it on the left with spaces up to s, then keeps the first s
            // characters. "abc" with s=5 gives "  ABC", and "abcdef" with s=3 gives "ABC".
            return usualName.ToUpper().PadLeft(s).Substring(0, s);
        }
        public string GetShortOfficialName(int s)
        {
            return officialName.ToUpper().PadLeft(s).Substring(0, s);
        }
    }

}
