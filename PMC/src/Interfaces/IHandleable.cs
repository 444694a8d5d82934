namespace PMC.Interfaces
{
    /// <summary>
    /// What EWebsite hands out for a link: a website, or the script used when no website matches.
    /// </summary>
    public interface IHandleable
    {
    }
}
