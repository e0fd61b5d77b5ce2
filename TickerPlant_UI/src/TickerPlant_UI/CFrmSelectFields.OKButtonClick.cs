#region References
using System;
using System.Windows.Forms;
using TickerPlant_Global;
#endregion References

namespace TickerPlant_UI
{
    public partial class CFrmSelectFields : Form, IGeneralUIWindow
    {
        #region Event Handlers
        /// <summary>
        /// Gathers the chosen columns for the waiting window only when m_eventSelectFieldsProcess is set, but the changed
        /// flag is applied either way.
        /// </summary>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            if (m_eventSelectFieldsProcess != null)
            {
                CColumnInfo objColumnInfo = FillSelectFields();
                m_eventSelectFieldsProcess.Invoke(this, objColumnInfo, m_objMarketWatchAttribute);
            }
            // The changed flag goes on the attribute after the callback has run.
            if (m_bColumnsChanged)
            {
                m_objMarketWatchAttribute.ColumnSettingsChanged = true;
            }
        }

        #endregion
    }
}
