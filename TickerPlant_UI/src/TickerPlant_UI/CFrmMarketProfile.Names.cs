using System;

namespace TickerPlant_UI
{
    // Names the volume profile's code uses and no file declares (its sibling windows declare the same fields
    // for themselves): the visual settings dialog it opens, its saved size and location, its load flag and
    // refresh timer, and the codes it builds its request, privilege check and default columns with.
    public partial class CFrmMarketProfile
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objFormSize;
        private System.Drawing.Point m_objFormLocation;
        private bool m_objLoad;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();

        // Tags of the "|tag=value|" filter criteria of the volume profile request, as the data web service's
        // filter keys name them (WebServiceConstant.FilterCriteria: the intraday history request's segment,
        // instrument type, symbol, message code, number of days and delay, the record count, the time zone and
        // the interval). The user id (always sent as 0) has no key in any file: 1, below the service's keys.
        private enum TERMINAL_TAG_ID
        {
            TERMINAL_TAG_SEGMENTID = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SEGMENTID,
            TERMINAL_TAG_INSTRUMENT_TYPE = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_INSTRUMENTTYPE,
            TERMINAL_TAG_RECORD_NO_FROM_TILL_DAY = (int)WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_NUMBER_OF_RECORDS,
            TERMINAL_TAG_USER_ID = 1,
            TERMINAL_TAG_RICKEY = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_SYMBOL,
            TERMINAL_TAG_NOOF_INTRADAYS = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_NO_OF_DAYS,
            TERMINAL_TAG_LOCALTIME = (int)WebServiceConstant.FilterCriteria.TERMINAL_TIME_ZONE,
            TERMINAL_TAG_OFFSET = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_DELAY,
            TERMINAL_TAG_MSG_CODE = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTRADAY_HISTORY_MSGCODE,
            TERMINAL_TAG_CHART_INTERVAL = (int)WebServiceConstant.FilterCriteria.TERMINAL_INTERVAL
        }

        // The export privilege of the context menu: the pair the UI's report windows check their export to
        // Excel under (IsUserPrivilegesAllowed(19, 21)); the answer is 0 when not allowed, 1 when allowed.
        private enum TERMINAL_MENU_ID { TERMINAL_MENU_ID_VOLUMEPROFILE = 19 }
        private enum TERMINAL_MENU_ITEM_ID { TERMINAL_MENU_ITEM_ID_CONTEXT_MENU_EXPORT_TO_EXCEL = 21 }
        private enum PRIVILEFGES { FALSE = 0, TRUE = 1 }

        // Column ids of the default profile (Range, Volume, buy volume, sell volume, volume %): no file numbers
        // them; 1 to 5 in the profile's order.
        private enum TERMINAL_BGVIEW_COLUMN_ID
        {
            TERMINAL_COLUMN_RANGE_ID = 1,
            TERMINAL_COLUMN_VOLUME_ID = 2,
            TERMINAL_COLUMN_BUYVOLUME_ID = 3,
            TERMINAL_COLUMN_SELLVOLUME_ID = 4,
            TERMINAL_COLUMN_VOLUME_PERCENTAGE_ID = 5
        }
    }
}
