using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Codes the parts name as ERROR_CODE.X. ERROR_14_KEY_CREATE_FAIL is the log flag of a failed
    /// key in the CME stores: the CME log (flag 34).
    /// </summary>
    public enum ERROR_CODE
    {
        ERROR_14_KEY_CREATE_FAIL = 34,
        // TP Contributors: return codes of its TDR scrip store.
        SUCCESS = 0,
        FAILURE = -1
    }
}
