/*
 * A WinForms button that stores a place name, a running total of hours, an actual amount and a
 * running expected revenue, and builds a three-line caption from them. Callers reset the totals
 * with initSum and initCAA, add values, then read getLabelText.
 */
using System.Windows.Forms;

namespace horaire
{
    class LabelSum : Button
    {
        private float sum;
        private float montant;
        private string placeName;
        private decimal CAAAttendu;

        public LabelSum()
        {
            sum = 0;
            CAAAttendu = 0;
            montant = 0;
            placeName = "";
        }
        public void setPlaceName(string placeName)
        {
            this.placeName = placeName;
        }

        public string getPlaceName()
        {
            return placeName;
        }

        public void addToSum(float a)
        {
            this.sum += a;
        }

        public void setMontant(float a)
        {
            this.montant = a;
        }

        public void setCAAAttendu(decimal a)
        {
            this.CAAAttendu = a;
        }
        public void addToCAAAttendu(decimal a)
        {
            this.CAAAttendu += a;
        }

        public void initCAA()
        {
            this.CAAAttendu = 0;
        }
        public void initSum()
        {
            this.sum = 0;
        }

        public float getSum()
        {
            return this.sum;
        }
        public string getSumString()
        {
            // The float is formatted with the current culture, so 7.5 may show as "7.5h" or
            // "7,5h".
            return this.sum + "h";
        }

        public string getCAString()
        {
            // The int cast truncates toward zero, so 1234.9 shows as "1234€".
            return (int)(this.CAAAttendu) + "€";
        }
        public string getMontantString()
        {
            return (int)this.montant + "€";
        }
        public string getPercentageCAASUM()
        {
            int percentage = 0;
            // This guard avoids dividing by zero, so an expected revenue of zero or less shows
            // "0%".
            if (CAAAttendu > 0)
            {
                // For example, montant 150 and CAAAttendu 200 give 0.75 * 100, which is "75%".
                percentage = (int)((this.montant / (float)this.CAAAttendu) * 100);
            }
            return percentage + "%";
        }

        public string getLabelText()
        {
            // This yields, for example, "Hall\r\n7.5h\r\n150€|200€|75%".
            return getPlaceName() + "\r\n" + getSumString() + "\r\n" + getMontantString() + "|" + getCAString() + "|" + getPercentageCAASUM();

        }
    }
}
