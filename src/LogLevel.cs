/*
 * OnLog prints every level but sends TRACE to no event client.
 */
namespace RCONServerLib
{
    public enum LogLevel
    {
        TRACE,
        DEBUG,
        ERROR
    }
}
