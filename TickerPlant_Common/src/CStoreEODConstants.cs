using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Results of the end-of-day stores' look-ups: NCDEX_INDEXFOUND, an NCDEX index master
    /// record was found (the look-ups start from 0, not found).
    /// </summary>
    public class CStoreEODConstants
    {
        public const short NCDEX_INDEXFOUND = 1;
    }
}
