using System.Drawing;

namespace TickerPlant_UI
{
    // Names the pieces of CFrmBondCalcView use for one thing that other pieces (or the base) hold under another
    // name: each reads the one that is set.
    public partial class CFrmBondCalcView
    {
        // The user's folder under the startup path (frmUIBase.bu).
        private string m_strUserCsvFolder { get { return bu; } }

        // The window's size before it floats (frmUIBase.bd).
        private Size m_objNormalSize { get { return bd; } set { bd = value; } }

        // The handler 046 attaches to GetEventBondScheduleInfoEvnt: a bond's schedule (sinking and step-up rows).
        private GetEventBondScheduleInfo myGetSinkList { get { return GetEventBondScheduleInfoEvnt; } }
        private GetEventBondScheduleInfo myGetSinkDateRate { get { return GetEventBondScheduleInfoEvnt; } }
    }
}
