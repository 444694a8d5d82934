/*
 * Kinds of log entry; Log's AddException marks its entries Exception.
 */
namespace PMC
{
    public enum LogType
    {
        Exception
    }
}
