namespace Library
{
    /// <summary>
    /// dostarcza teksty interfejsu wg identyfikatora
    /// </summary>
    public interface ITextProvider
    {
        string get(string ID);
    }
}
