/*
 * Integer result states: -1 for an error, and 0 to 2 for idle, running and done.
 */
namespace Bootstrap
{
    internal enum ResultCode : int
    {
        Error    = (-1),
        Idle     = 0x00,
        Running  = 0x01,
        Done     = 0x02
    }
}
