using System;

namespace TickerPlant_BFX
{
    /// <summary>
    /// Buffer lengths the BFX index master copies: the header version (12), the index name (51)
    /// and the index long name (101).
    /// </summary>
    internal class GlobalDefines
    {
        public const int CONST_BUFFER_12 = 12;
        public const int CONST_BUFFER_51 = 51;
        public const int CONST_BUFFER_101 = 101;
    }
}
