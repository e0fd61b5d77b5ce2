using System.Drawing;

namespace TickerPlant_UI
{
    // Names the pieces of CFrmBondCalcView use for one thing that other pieces (or the base) hold under another
    // name: each reads the one that is set.
    public partial class CFrmBondCalcView
    {
        // The user's folder under the startup path (frmUIBase.m_strUserFolderName).
        private string m_strUserCsvFolder { get { return m_strUserFolderName; } }

        // The window's size before it floats (frmUIBase.m_objSavedWindowSize).
        private Size m_objNormalSize { get { return m_objSavedWindowSize; } set { m_objSavedWindowSize = value; } }

        // The handler 046 attaches to GetEventBondScheduleInfoEvnt: a bond's schedule (sinking and step-up rows).
        private GetEventBondScheduleInfo myGetSinkList { get { return GetEventBondScheduleInfoEvnt; } }
        private GetEventBondScheduleInfo myGetSinkDateRate { get { return GetEventBondScheduleInfoEvnt; } }
    }
}
