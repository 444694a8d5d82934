/*
 * Lets a run report how far it has got, in percent.
 */
namespace PMC.Interfaces
{
    public interface INotifyProgress
    {
        void NotifyProgress(int percent);
    }
}
