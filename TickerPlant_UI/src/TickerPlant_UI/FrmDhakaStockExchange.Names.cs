namespace TickerPlant_UI
{
    // Names of the data web service that the Dhaka Stock Exchange latest price report (FrmDhakaStockExchange)
    // puts in its request, its keys and its privilege check.
    // Each number is the plainest value.

    /// <summary>
    /// The market (table) the request and the row keys name: the Bangladesh stock exchange.
    /// </summary>
    public enum eTABLEOBJECT
    {
        TABLEOBJECT_BDS = 1
    }

    /// <summary>
    /// The contract kind of a Dhaka price row: an index.
    /// </summary>
    public enum eBDSPRICE1
    {
        BDSPRICE1_INDEX = 1
    }

    /// <summary>
    /// The filter fields of a Dhaka price request ("|field=value|..."), in the order the request lists them.
    /// </summary>
    public enum BDSPRICE1indices
    {
        BDSPRICE1_CONSOLIDATESPECIFIED = 1,
        BDSPRICE1_CLIENTID = 2,
        BDSPRICE1_MSGTIMESTAMP = 3,
        BDSPRICE1_INDEXORINSTRPRICE = 4
    }

    /// <summary>
    /// Group and item of the report's export privilege.
    /// </summary>
    public enum eMessages
    {
        MSG_CATEGORY_EQUITY = 1,
        MSG_EQUITY_LATEST_PRICE_REPORT = 1
    }

    /// <summary>
    /// Column ids of a column profile: the hidden key and chart-symbol columns the report adds to its profile.
    /// </summary>
    public enum TERMINAL_COLUMNS_IDS
    {
        TERMINAL_COLUMN_KEY = 0,
        TERMINAL_COLUMN_SYMBOL_FOR_CHART = 1
    }
}
