namespace horaire.Properties
{
    /// <summary>
    /// The program's images. The logo of the licence window is a blank placeholder: the
    /// program's own logo is not part of its sources.
    /// </summary>
    internal class Resources
    {
        private static System.Drawing.Bitmap logo;

        internal static System.Drawing.Bitmap Logo
        {
            get
            {
                if (logo == null)
                {
                    logo = new System.Drawing.Bitmap(156, 126);
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(logo))
                    {
                        g.Clear(System.Drawing.Color.White);
                    }
                }
                return logo;
            }
        }
    }
}
