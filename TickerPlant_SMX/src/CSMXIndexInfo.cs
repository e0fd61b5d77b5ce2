/*
 * Declares a public class with no members in this namespace.
 */
namespace TickerPlant_SMX
{
    public class CSMXIndexInfo
    {
    } 
}
