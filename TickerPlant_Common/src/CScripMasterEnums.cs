using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Segment id a scrip store puts first in its hash keys; SGX FAO is segment 45, as in the
    /// message headers of its feed.
    /// </summary>
    public enum Segment_Type
    {
        SGXFAO = 45
    }

    /// <summary>
    /// Instrument type a scrip store puts second in its hash keys.
    /// </summary>
    public enum Instrument_Type
    {
        INSTRUMENT_IN_READING_MODE = 1
    }

    /// <summary>
    /// What a store's IsKeyExist returns when the key is present.
    /// </summary>
    public enum Hash_Key
    {
        KEY_EXIST = 1
    }

    /// <summary>
    /// Log flag passed (as short) to CErrorLog.WriteLog by the SGX store: 29 selects
    /// SGXErrorLog.log, the file its other calls write to.
    /// </summary>
    public enum TRACED
    {
        NO_TRACE = 29,
        WARNING = 29
    }

    /// <summary>
    /// Values of a scrip's check-expiry flag, as CCommonFunctions.CheckForExpiry sets them:
    /// 1 while the contract is active, 0 once it has expired.
    /// </summary>
    public enum Has_Expired
    {
        HAS_NOT_EXPIRED = 1
    }

    public enum CheckExpiry
    {
        EXPIRED = 0
    }

    /// <summary>
    /// Session indicator of an active scrip in session 2.
    /// </summary>
    public enum ScripDetails
    {
        ACTIVE_SCRIP_SESSION_2 = 2
    }
}
