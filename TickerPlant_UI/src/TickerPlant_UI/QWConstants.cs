namespace TickerPlant_UI
{
    /// <summary>
    /// Separators and filter fields of the "field=value|" request the bond calculator sends for a bond picked in
    /// quick watch. The fields are those CFrmBondCalcView sends under WebServiceConstant.FIELD for the same request
    /// (symbol, request parameter; for BSE currency derivatives symbol and ISIN), so both windows send one request.
    /// </summary>
    public static class QWConstants
    {
        public const char CHAR_PIPE = '|';
        public const char CHAR_EQUAL = '=';
        public const int FID_SENSITIVE_SYMBOL = (int)WebServiceConstant.FIELD.SYMBOL;
        public const int FID_SENSITIVE_PARAMETER_NUMBER = (int)WebServiceConstant.FIELD.REQUEST_TYPE;
        public const int FID_BSE_CUR_DERIVATIVE_SYMBOL = (int)WebServiceConstant.FIELD.ISIN_NUMBER;
        public const int FID_BSE_CUR_DERIVATIVE_ISIN = (int)WebServiceConstant.FIELD.EXCHANGE_SYMBOL;
    }
}
