namespace TickerPlant_UI
{
    /// <summary>
    /// The names 052's economic data windows take from CUIConstants.
    /// </summary>
    public partial class CUIConstants
    {
        /// <summary>
        /// The alignment field of a column saved in the Global (CPI) window's UISettings.xml: the name of the
        /// DataGridViewContentAlignment the column was written with (m_Alignment.ToString()).
        /// </summary>
        public const string DEF_MIDDLERIGHT = "MiddleRight";
        public const string DEF_MIDDLELEFT = "MiddleLeft";

        /// <summary>
        /// Log flag the WPI window hands as (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION: the UI log (flag 3).
        /// </summary>
        public static class ERRORLOG_STATUS
        {
            public const short CALLTYPE_EXCEPTION = 3;
        }
    }
}
