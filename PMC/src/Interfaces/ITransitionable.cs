namespace PMC.Interfaces
{
    /// <summary>
    /// The window that holds the panels.
    /// </summary>
    public interface ITransitionable
    {
    }
}
