namespace horaire
{
    /// <summary>
    /// One place of sale; MainWindow keeps a slot per place (MainWindow.place).
    /// </summary>
    public class Place
    {
    }
}
