/*
 * Drives a chart window that hosts an embedded web page with an element named "Chart", and handles
 * its shortcut buttons, window buttons and keyboard toggle. Alt+Y hides or shows the chart toolbar
 * and the four shortcut buttons, then resizes the "Chart" element to fit the space left.
 * IsNearMonthContract first normalises a chart key through GetKeyFromChartKey, then applies
 * per-exchange rules to the fields of the result; for exchange code 10 it queries a scrip table
 * through GetDGCXFNOScripInfo, which uses the shared reader field m_objDataReader. The maximize
 * and minimize handlers keep m_bMaximize and m_bMinimize consistent with each other.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Data;
using System.Data.OleDb;
using FennoRel;

namespace VelviNor
{
    public partial class CFrmSelectChart : Form, IGeneralUIWindow, IChartToolbar
    {
        /// <summary>
        /// Asks the page's script for a weekly chart over one year by calling setDataMenuToApp on
        /// the "Chart" element. It does nothing while the browser, its document or the element is
        /// missing, so a click before the page loads is ignored.
        /// </summary>
        private void m_buttonW_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                // These values are passed to the page script in this order.
                object[] args = { "Weekly", "1Year", 1, 0 };
                if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                {
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", args);
                }
            }
        }

        /// <summary>
        /// Makes all four shortcut buttons visible again. It is used when Alt+Y brings the toolbar
        /// back; it never hides them.
        /// </summary>
        private void EnableDisableshortcutButtons()
        {
            m_buttonM.Visible = true;
            m_buttonD.Visible = true;
            m_buttonI.Visible = true;
            m_buttonW.Visible = true;
        }

        /// <summary>
        /// Handles Alt+Y as a toggle for the chart toolbar, using m_bIsHide as the current state.
        /// The key is always passed on to the base handler afterwards, so the base result is what
        /// gets returned and Alt+Y is not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message f_Msg, Keys f_kPress)
        {
            Keys keys = f_kPress;
            switch(keys)
            {
                // Only this one key combination is handled; every other key goes straight to the
                // base call.
                case (Keys.Alt | Keys.Y):
                    if (!m_bIsHide)
                    {
                        // Setting the height to 0 as well as hiding the toolbar matters below,
                        // because the chart height is computed from m_ToolStripChart.Height.
                        m_ToolStripChart.Visible = false;
                        m_ToolStripChart.Height = 0;
                        m_bIsHide = true;
                        m_buttonM.Visible = false;
                        m_buttonD.Visible = false;
                        m_buttonI.Visible = false;
                        m_buttonW.Visible = false;
                        // Hiding the toolbar also closes the symbol search panel if it is open, by
                        // running the same handler as its toolbar button.
                        if (IsSymblSrchPanelVisible)
                        {
                            this.m_ToolStripBtnSymblSrch_Click(null, null);
                        }
                    }
                    else
                    {
                        m_ToolStripChart.Visible = true;
                        // Restores the fixed toolbar height of 25 that the chart height
                        // calculation below depends on.
                        m_ToolStripChart.Height = 25;
                        m_bIsHide = false;

                        EnableDisableshortcutButtons();
                    }

                    // The resize runs after both branches, so the new toolbar height is already in
                    // place when it is read.
                    if (m_objWebBrowserChart != null)
                    {
                        try
                        {
                            if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                            {
                                try
                                {
                                    // Width is the form width less 8. Each attribute has its own
                                    // try block, so a failure setting the width still lets the
                                    // height be set.
                                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                                }
                                catch (Exception excp)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmSelectChart()", "111111 " + excp.Message, (short)EnumErrorCodeSeverity.FATAL);
                                }
                                try
                                {
                                    // Height is the client height less the toolbar, label and
                                    // symbol-panel heights plus 5. For example, client height 600,
                                    // toolbar 25, label 20, panel 0 gives 600 - 50 = 550; with the
                                    // toolbar hidden it gives 575.
                                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                                }
                                catch (Exception excp)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmSelectChart()", "222222 " + excp.Message, (short)EnumErrorCodeSeverity.FATAL);
                                }
                            }

                        }
                        catch (Exception excp)
                        {
                            // Catches failures reading the document or finding the element; each
                            // log entry carries a different numeric prefix so the three failure
                            // points can be told apart.
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmSelectChart()", "333333 " + excp.Message, (short)EnumErrorCodeSeverity.FATAL);
                        }
                    }
                    break;
            }
        return base.ProcessCmdKey(ref f_Msg, f_kPress);
        }

        /// <summary>
        /// Sets the ref flag to true when the key denotes a near-month contract for its exchange.
        /// Only the branches for exchanges 35, 36 and 2 ever set it to false; in every other case
        /// where no rule matches, the flag keeps the value the caller passed in.
        /// </summary>
        private void IsNearMonthContract(string f_strChartKey, ref Boolean IsnearMonthContract)
        {
            // Fields are read from the normalised key, not from the raw chart key. After
            // normalisation, index 0 is the exchange, 1 the segment and 2 onward the symbol
            // fields. The raw key's third field, the display type, is dropped.
            String strkey = GetKeyFromChartKey(f_strChartKey);
            String strExchangeCode = "";
            String strMarketSegment = "";
            String strMarketType = "";
            string[] strArrSymbolDetails = strkey.Split('|');

            strExchangeCode = strArrSymbolDetails[0];
            strMarketSegment = strArrSymbolDetails[1];
            strMarketType = strArrSymbolDetails[2];
            // The display type is read from the raw key, because GetKeyFromChartKey removes it.
            String[] strCdisplayInfo = f_strChartKey.Split('|');
            Int32 cdisplaytype = Convert.ToInt32(strCdisplayInfo[2]);

            // Each branch converts the exchange field again. A non-numeric exchange or segment
            // makes Convert.ToInt32 throw, and a key with too few fields makes the index access
            // throw.
            if (Convert.ToInt32(strExchangeCode) == 5)
            {
                if (Convert.ToInt32(strMarketSegment) == 1)
                {
                    String strSeriesCode = strArrSymbolDetails[3].ToString();
                    // A series code beginning with "F" counts as near month; any other code leaves
                    // the flag unchanged.
                    if (strSeriesCode.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }

            }
            else if (Convert.ToInt32(strExchangeCode) == 8)
            {
                if (Convert.ToInt32(strMarketSegment) == 1)
                {
                    String strSeriesCode = strArrSymbolDetails[3].ToString();
                    if (strSeriesCode.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }

            }
            else if (Convert.ToInt32(strExchangeCode) == 4)
            {
                if (Convert.ToInt32(strMarketSegment) == 2)
                {
                    // Here the series field is compared with the two exchange constants instead of
                    // being tested for a leading "F".
                    if ((strArrSymbolDetails[3] == LORVADEX_EXCH_FUTIDX) || (strArrSymbolDetails[3] == LORVADEX_EXCH_FUTSTK))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
                if (Convert.ToInt32(strMarketSegment) == 8)
                {
                    if ((strArrSymbolDetails[3] == LORVADEX_EXCH_FUTIDX) || (strArrSymbolDetails[3] == LORVADEX_EXCH_FUTSTK))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }

            }
            else if (Convert.ToInt32(strExchangeCode) == 34)
            {
                // For segments 4 and 1, the seventh field must be exactly "0". Segment 2 counts as
                // near month without any field check.
                if (Convert.ToInt32(strMarketSegment) == 4 || Convert.ToInt32(strMarketSegment) == 1)
                {
                    if (strArrSymbolDetails[6] == "0")
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
                else if (Convert.ToInt32(strMarketSegment) == 2)
                {
                    IsnearMonthContract = true;
                    return;
                }


            }
            else if (Convert.ToInt32(strExchangeCode) == 35)
            {
                if (Convert.ToInt32(strMarketSegment) == 1 || Convert.ToInt32(strMarketSegment) == 2)
                {
                    String strInstrType = strArrSymbolDetails[3].ToString();
                    // Only "OPTCUR" is reported as not near month; any other instrument type in
                    // these segments counts as near month.
                    if (strInstrType == "OPTCUR")
                    {
                        IsnearMonthContract = false;
                        return;
                    }
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 2)
            {
                // This rule applies only to display types 0 and 5 in segment 1; other display
                // types leave the flag unchanged.
                if ((cdisplaytype == 0 || cdisplaytype == 5) && Convert.ToInt32(strMarketSegment) == 1)
                {
                    // An entry with a non-zero expiry whose option type differs from
                    // LORVADEX_EXCH_NSE_OPTION_TYPE is reported as not near-month. A zero expiry or
                    // a matching option type counts as near-month.
                    Int32 Expirydate = Convert.ToInt32(strArrSymbolDetails[5]);
                    String strOptionType = strArrSymbolDetails[6].ToString();
                    if ((Expirydate != 0) && (strOptionType.ToUpper() != LORVADEX_EXCH_NSE_OPTION_TYPE))
                    {
                        IsnearMonthContract = false;
                        return;
                    }
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 9)
            {
                if ((cdisplaytype == 0 || cdisplaytype == 5) && Convert.ToInt32(strMarketSegment) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 48)
            {
                if (Convert.ToInt32(strMarketSegment) == 1 || Convert.ToInt32(strMarketSegment) == 2)
                {
                    String strSeriesCode = strArrSymbolDetails[3].ToString();
                    if (strSeriesCode.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 15)
            {
                if (Convert.ToInt32(strMarketSegment) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 46)
            {
                if (Convert.ToInt32(strMarketSegment) == 2 || Convert.ToInt32(strMarketSegment) == 1)
                {
                    String strSeriesCode = strArrSymbolDetails[3].ToString();


                    if (strSeriesCode.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }

            }
            else if (Convert.ToInt32(strExchangeCode) == 49)
            {
                if (Convert.ToInt32(strMarketSegment) == 1 || Convert.ToInt32(strMarketSegment) == 2)
                {
                    String strSeriesCode = strArrSymbolDetails[3].ToString();
                    if (strSeriesCode.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 50)
            {
                if (Convert.ToInt32(strMarketSegment) == 1 || Convert.ToInt32(strMarketSegment) == 2 || Convert.ToInt32(strMarketSegment) == 3 || Convert.ToInt32(strMarketSegment) == 4)
                {

                    String strSeriesCode = strArrSymbolDetails[3].ToString();

                    if (strSeriesCode.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }

            }
            else if (Convert.ToInt32(strExchangeCode) == 52)
            {
                // Exchange 52 never changes the flag, whatever the key holds.
                return;
            }
            else if (Convert.ToInt32(strExchangeCode) == 54)
            {
                if (Convert.ToInt32(strMarketSegment) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 10)
            {
                if (Convert.ToInt32(strMarketSegment) == 2)
                {
                    // Starts as "0" so that, if the lookup finds no row, the check below fails and
                    // the flag is left alone.
                    string strInstrumentId = "0";   //Variable to hold instrument id from the market query

                    // After normalisation, field 2 holds the value passed to the lookup as the FT
                    // code.
                    Int32 nFTCode = Convert.ToInt32(strMarketType);         //Variable to hold FT code from market type.
                    Byte[] btArray_Identifier = System.Text.Encoding.ASCII.GetBytes(strArrSymbolDetails[3]);       //Variable to hold unique ID from AsScrip
                    Byte[] btArray_symbol = System.Text.Encoding.ASCII.GetBytes(strArrSymbolDetails[4]);        //Variable to hold Symbol from AsScrip

                    // The identifier and symbol go in as ASCII bytes because the lookup strips
                    // trailing null characters from byte arrays before building its query.
                    if (-1 == GetDGCXFNOScripInfo(nFTCode, btArray_Identifier, btArray_symbol, ref strInstrumentId))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "IsNearMonthContract()", " GetDGCXFNOScripInfo() Failed.", (short)EnumErrorCodeSeverity.NORMAL);
                        return;
                    }

                    // An instrument id of 1 from the scrip table marks the near-month contract;
                    // any other id leaves the flag unchanged.
                    if (Convert.ToInt32(strInstrumentId) == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 56)
            {
                // Exchange 56 never changes the flag, whatever the key holds.
                return;
            }
            else if (Convert.ToInt32(strExchangeCode) == 55)
            {
                if (cdisplaytype != 0 && cdisplaytype == 5)
                {
                    return;
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 36)
            {
                if (Convert.ToInt32(strMarketSegment) == 1)
                {
                    // Unlike exchange 35, the instrument type here is read from field 4, not field
                    // 3.
                    String strInstrType = strArrSymbolDetails[4].ToString();
                    if (strInstrType == "OPTCUR")
                    {
                        IsnearMonthContract = false;
                        return;
                    }
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 57)
            {
                if (Convert.ToInt32(strMarketSegment) == 1)
                {
                    String strSeriesCode = strArrSymbolDetails[3].ToString();
                    if (strSeriesCode.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (Convert.ToInt32(strExchangeCode) == 60)
            {
                // Both the display type and segment 1 must match; otherwise the flag keeps its
                // incoming value.
                if (cdisplaytype == 0 || cdisplaytype == 5)
                {
                    if (Convert.ToInt32(strMarketSegment) == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the instrument id for one scrip by FT code, unique id and symbol. If several
        /// rows match, the last row read wins; if none match, or the reader is null,
        /// f_strInstrumentId keeps its incoming value. Returns 0 on every path shown.
        /// </summary>
        public short GetDGCXFNOScripInfo(Int32 f_nFtcode, Byte[] f_btUniqueIdentifier, Byte[] f_btSymbol, ref string f_strInstrumentId)
        {
            // Single quotes in the text values are doubled so they stay inside the SQL string
            // literals; trailing null characters from fixed-size byte buffers are removed first.
            m_strQueryString = "select * from DGCXFNOScripMaster where nFTCode = " + f_nFtcode + " and  sunqid ='" + CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier).Replace("'", "''") +
                                 "' and  ssymbol ='" + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol).Replace("'", "''") + "'";

            // The reader is stored in a shared form field, so this method must not run while
            // another use of m_objDataReader still has it open.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_strInstrumentId = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("ninstid")).ToString().Trim();
                }
                // The reader is closed and disposed before returning, so the field holds a closed
                // reader afterwards.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds a chart key "exchange|segment|display|symbol fields..." into
        /// "exchange|segment|symbol fields". It drops the display-type field and rearranges the
        /// symbol fields per exchange, so that IsNearMonthContract can read them at fixed
        /// positions.
        /// </summary>
        private string GetKeyFromChartKey(string f_strChartKey)
        {
            string strExchange, strmarsegment, strsymbol;
            string[] strKeyDetails = f_strChartKey.Split('|');

            strExchange = strKeyDetails[0];
            strmarsegment = strKeyDetails[1];
            Int32 nMarketSegment = Convert.ToInt32(strmarsegment);
            // Three Remove calls strip everything up to and including the third '|'. For example,
            // "34|1|0|SYM|SER|X|MM" leaves "SYM|SER|X|MM".
            strsymbol = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);
            strsymbol = strsymbol.Remove(0, strsymbol.IndexOf('|') + 1);
            strsymbol = strsymbol.Remove(0, strsymbol.IndexOf('|') + 1);

            // For exchange 34, outside segments 3, 4 and 5, the last field (maturity) is moved in
            // front of the third field. Example: "SYM|SER|X|MM" becomes "SYM|SER|MM|X". This needs
            // at least three '|' in the symbol part, or the Insert index is -1 and throws.
            if (Convert.ToInt32(strExchange) == 34 && nMarketSegment != 3 && nMarketSegment != 5)
            {

                if (Convert.ToInt32(strmarsegment) != 4)
                {
                    String strMaturityMonth = strsymbol.Substring(strsymbol.LastIndexOf('|'));
                    strsymbol = strsymbol.Remove(strsymbol.LastIndexOf('|'));

                    strsymbol = strsymbol.Insert(strsymbol.IndexOf('|', strsymbol.IndexOf('|') + 1), strMaturityMonth);
                }

            }

            if (Convert.ToInt32(strExchange) == 4 && Convert.ToInt32(strmarsegment) == 2)
            {
                // Exchange 4, segment 2 drops the last two characters of the symbol part, whatever
                // they are.
                strsymbol = strsymbol.Substring(0, strsymbol.Length - 2);
            }

            if (Convert.ToInt32(strExchange) == 26 && Convert.ToInt32(strmarsegment) == 2)
            {
                // Exchange 26, segment 2 drops the first symbol field.
                strsymbol = strsymbol.Substring(strsymbol.IndexOf('|') + 1);
            }

            if (Convert.ToInt32(strExchange) == 10 && Convert.ToInt32(strmarsegment) == 1)
            {
                String[] strSync = strsymbol.Split('|');

                // Moves the third field to the end. Example: "a|b|c|d|e" becomes "a|b|d|e|c".
                // Fewer than five fields makes the indexing throw.
                strsymbol = strSync[0] + '|' + strSync[1] + '|' + strSync[3] + '|' + strSync[4] + '|' + strSync[2];
            }

            if (Convert.ToInt32(strExchange) == 52)
            {
                String[] strSync = strsymbol.Split('|');

                strsymbol = strSync[0] + '|' + strSync[1] + '|' + strSync[3] + '|' + strSync[4] + '|' + strSync[2];

            }

            if (Convert.ToInt32(strExchange) == 55)
            {
                // Unlike exchanges 10 and 52, exchanges 55 and 56 rearrange only when there is
                // more than one field; a single field passes through unchanged. Two to four fields
                // still throw on the indexing.
                if (strsymbol.Split('|').Length > 1)
                {
                    String[] strSync = strsymbol.Split('|');
                    strsymbol = strSync[0] + '|' + strSync[1] + '|' + strSync[3] + '|' + strSync[4] + '|' + strSync[2];
                }
            }

            if (Convert.ToInt32(strExchange) == 56)
            {
                String[] strSync = strsymbol.Split('|');
                if (strSync.Length > 1)
                {
                    strsymbol = strSync[0] + '|' + strSync[1] + '|' + strSync[3] + '|' + strSync[4] + '|' + strSync[2];
                }
            }


            if (Convert.ToInt32(strExchange) == 35)
            {
                // Exchange 35 drops the last symbol field, for example "a|b|c|d" becomes "a|b|c".
                strsymbol = strsymbol.Remove(strsymbol.LastIndexOf('|')); //CDS symbol contains three '|', remove third '|' to get unique symbol

            }
            // The display-type field is not put back, so the result has one field fewer than the
            // input before any exchange-specific change.
            f_strChartKey = strExchange + '|' + strmarsegment + '|' + strsymbol;
            return f_strChartKey;
        }

        /// <summary>
        ///  to Maximize and Restore from Maximized window
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void m_BtnMaximize_Click(object sender, EventArgs e)/*This Function takes the Sender and Event args*/
        {
            // Toggles between maximized and restored. Maximizing clears the minimized flag and
            // raises MaximizeWindowEvent with this form, leaving the actual resizing to the
            // subscriber.
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }

                m_bMaximize = true;
                MaximizeWindowEvent(this); /*Calls to Object of Delegate Maximize*/
            }
            else
            {
                // Restoring uses the size and location stored in m_objRestoreSize and
                // m_objLocation, which must be set before the first restore.
                Size = m_objRestoreSize;
                Location = m_objLocation;

                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Minimize the window
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void m_btnMinimize_Click(object sender, EventArgs e)/*Function to Minimize the window with passed Object and Event arguments*/
        {
            if (!m_bMinimize)//if m_bMinimize is false , sets to true
            {
                m_bMinimize = true;
            }
            // Minimizing always clears the maximized flag, so the next maximize click raises the
            // maximize event instead of restoring.
            m_bMaximize = false; //Sets Maximize to False.

            WindowState = FormWindowState.Minimized;//Sets to Minimized window state

        }

        #region Override functions
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Boolean</param>
        protected override void Dispose(bool disposing)/*Function without Return value*/
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer; the base call always runs.
            if (disposing && components != null)/* Checks the condition whether to Dispose or not*/
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
  
  
}
