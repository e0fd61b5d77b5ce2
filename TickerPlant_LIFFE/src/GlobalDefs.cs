namespace GlobalDefs
{
    /// <summary>
    /// Byte lengths of the LIFFE text fields and arrays, as the feed structures lay them out: each
    /// text field holds its CLIFFEConstants length plus a trailing null (symbol 20 + 1, description
    /// 100 + 1, month 25 + 1, product code 10 + 1), five best bid/ask levels, a 12-byte version.
    /// </summary>
    public enum ENUM_GENERAL_LENGTH
    {
        E_MSG_VERSION_LENGTH = 12,
        E_SCRIP_SYMBOL_LENGTH = 21,
        E_EXCHANGE_SYMBOL_LENGTH = 21,
        E_OPTION_TYPE_LENGTH = 3,
        E_DISPLAY_SYMBOL_LENGTH = 21,
        E_SCRIP_DESCRIPTION_LENGTH = 101,
        E_SCRIP_LIFFE_MONTH_LENGTH = 26,
        E_SCRIP_LIFFE_SPREADMONTH_LENGTH = 26,
        E_SCRIP_LIFFE_PROCODE_LENGTH = 11,
        E_MAX_BEST_BID_ASK = 5
    }
}
