/*
 * Pairs a string with a float as two public fields, both set by the constructor.
 */
namespace horaire
{
    public class ListStringFloat
    {
        #region Properties
        public float f;
        public string s = "";
        #endregion
        #region Constructor
        public ListStringFloat(string s, float f)
        {
            this.s = s;
            this.f = f;
        }
        #endregion
    }
}
