using System.Drawing;

namespace TickerPlant_UI
{
    // Names the pieces of CFrmBondCalculator use for one thing that other pieces (or the base) hold under another
    // name: each reads the one that is set.
    public partial class CFrmBondCalculator
    {
        private CFrmUIVisualSettings m_objVisualSettings;
        // The user's folder under the startup path (frmUIBase.m_strUserFolderName).
        private string m_strProfilePortfolioFolder { get { return m_strUserFolderName; } }
        private string Terminal_Application_Folder_Name { get { return m_strUserFolderName; } }

        // The blank column of the profile files, as CFrmAdvanceDeclines names it (" ").
        private const string LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK = " ";

        // The handlers 046 attaches through the window's events (TickerPlant_UI/CFrmBondCalculator.ControlsAndMembers.cs holds them).
        private GetEventBCastRequest m_delGetCollectionList { get { return m_delGetEventBCastRequest; } }
        private SendEventBCastRequest m_delAddTradeMonitor { get { return m_delSendEventBCastRequest; } }
        private SendEventDelBCastRequest m_delUnsubscribeTradeMonitor { get { return m_delSendEventDelBCastRequest; } }
        private GetEventIsBondScheduleKeyExist m_delGetKeyExistance { get { return m_delGetEventIsBondScheduleKeyExist; } }
        private GetEventBondScheduleInfo dsNIPForStrategy { get { return m_delGetEventBondScheduleInfo; } }
        private GetEventBondScheduleInfo dtNIPForStrategy { get { return m_delGetEventBondScheduleInfo; } }
    }
}
