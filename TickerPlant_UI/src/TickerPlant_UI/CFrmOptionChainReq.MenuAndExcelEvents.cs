/*
 * Handles the option chain window's context menu, panel resizing, column selection and Excel
 * export, and also holds a normal-distribution helper, a seconds-to-date helper and the
 * message-code lookups used while building export keys. For an RTD-style export, the export click
 * turns the rows of m_objDataSetPutCallValues into indexed workspace entries in
 * m_objArrLstKeyCollForWorkSpace. GetExcelKeyArray then expands each entry into one key per grid
 * column, and the asynchronous Excel delegate is started, with ExcelInvokeEnd completing it. The
 * menu-opening handler stores the form size in xsize, and the title toggle later restores it.
 * Otherwise the put grid is exported through the CSV path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using System.Runtime.Remoting.Messaging;

using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICEX;
using FennoRel;
using TickerPlant_DGCX;
using TickerPlant_DowJonesNews;

using TickerPlant_Common;
namespace TickerPlant_UI
{
    #region public class COptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        ///  This Function Calculates NormsDist.
        /// </summary>
        /// <returns>double</returns>
        private double NormsDIST(double f_nValue)//J1
        {
            // Stays 0 if anything throws, so a caller gets 0 rather than an exception after the
            // error is logged.
            double NormsDist = 0;
            try
            {
                // For x >= 0 the result is 1 minus the normal density at x times a fifth-degree
                // polynomial in w = 1/(1 + cV*x), with coefficients cA1 to cA5.
                if (f_nValue >= 0)
                {
                    double dblW1 = (1.0 / (1.0 + INFOFEED_INTEGRATION_CONSTANTS_cV * f_nValue));

                    double dblW2 = System.Math.Exp(-f_nValue * f_nValue / 2.0) / System.Math.Sqrt(2 * System.Math.PI);

                    NormsDist = 1.0 - dblW2 * (
                                INFOFEED_INTEGRATION_CONSTANTS_cA1 * dblW1 +
                                INFOFEED_INTEGRATION_CONSTANTS_cA2 * System.Math.Pow(dblW1, 2) +
                                INFOFEED_INTEGRATION_CONSTANTS_cA3 * System.Math.Pow(dblW1, 3) +
                                INFOFEED_INTEGRATION_CONSTANTS_cA4 * System.Math.Pow(dblW1, 4) +
                                INFOFEED_INTEGRATION_CONSTANTS_cA5 * System.Math.Pow(dblW1, 5));
                }
                else
                {
                    // For negative input the same formula is evaluated at |x| (cV is multiplied by
                    // -x), and the result is reflected below. Because the density term uses x
                    // squared, it is the same for x and -x.
                    double dblW1 = (1.0 / (1.0 + INFOFEED_INTEGRATION_CONSTANTS_cV * -f_nValue));
                    double dblW2 = System.Math.Exp(-f_nValue * f_nValue / 2.0) / System.Math.Sqrt(2 * System.Math.PI);
                    NormsDist = 1.0 - dblW2 * (

                                INFOFEED_INTEGRATION_CONSTANTS_cA1 * dblW1 +
                                INFOFEED_INTEGRATION_CONSTANTS_cA2 * System.Math.Pow(dblW1, 2) +
                                INFOFEED_INTEGRATION_CONSTANTS_cA3 * System.Math.Pow(dblW1, 3) +
                                INFOFEED_INTEGRATION_CONSTANTS_cA4 * System.Math.Pow(dblW1, 4) +
                                INFOFEED_INTEGRATION_CONSTANTS_cA5 * System.Math.Pow(dblW1, 5));
                    // Reflection: the value for x < 0 is 1 minus the value for |x|, so results for
                    // x and -x always add up to 1.
                    NormsDist = 1.0 - NormsDist;
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged under the calculator form's name with level 3, and the
                // method returns 0.
                CErrorLog.WriteLog("CFrmOptionCalculator", "NormsDIST()", ex.Message, 2 + 1);
            }
            return NormsDist;
        }
        /// <summary>
        /// Converts Seconds to date
        /// </summary>
        /// <param name="f_dblSeconds"></param>
        /// <returns></returns>
        private string ConvertToDate(double f_dblSeconds)// G7
        {
            // Returned as an empty string when parsing or adding seconds fails, because the catch
            // block leaves it unchanged.
            string strDate = "";
            try
            {
                // Counts seconds from midnight at the start of 1980. Day and month are both 01, so
                // day-first and month-first cultures parse it to the same instant.
                string startDate = "01/01/1980 00:00:00";
                System.DateTime dateCalc = System.DateTime.Parse(startDate);
                double nUser_ExpiryDateSeconds = System.Convert.ToDouble(f_dblSeconds);
                // Example: 86400 seconds gives one day after the epoch. The text comes from the
                // default DateTime.ToString, so its format follows the current culture.
                strDate = dateCalc.AddSeconds(nUser_ExpiryDateSeconds).ToString();
            }
            catch (Exception ex)
            {
            }
            return strDate.Trim();
        }
        /// <summary>
        /// For Resizing the dialog box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CFrmOptionChainReq_SizeChanged(object sender, EventArgs e)
        {
            // The call panel takes half the body width less 35 pixels. For example, a body 800
            // wide gives a call panel 365 wide.
            panel_Call.Width = (m_PanelBody.Width / 2) - 35;
            // The strike column gets whatever the strike/put container leaves after the call
            // width. For a 600-wide container and a 365-wide call panel, that is 235.
            panel_StrikePrice.Width = panel_Strike_Put.Width - panel_Call.Width;
            // This works out to container minus (container minus call), so the put panel always
            // ends up as wide as the call panel (365 in the example).
            panel_Put.Width = panel_Strike_Put.Width - panel_StrikePrice.Width;
        }

        #region Option_Chain_Events


        /// <summary>
        /// The handler has no body, so painting of the header panel is left to the default
        /// behaviour.
        /// </summary>
        private void m_PanelHeader_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Open event od ContextMenuStrip 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // A return of 0 from the privilege check (19, 21) disables export whatever the grid
            // contents or global export setting are.
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
                if (m_dgvGridView_Call.RowCount == 0 || m_dgvGridView_Call.ColumnCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    // Export is enabled only when the privilege is granted, the call grid has at
                    // least one row and one column, and the global ExportToExcel flag is set.
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            // The current size is saved each time the menu opens, so that toggling the title
            // afterwards can put the form back to this size.
            xsize = this.Size;
        }

        /// <summary>
        /// Event  Occurs when the user checks or unchecks the field name and selects the fields to be displayed on the window 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is kept equal to the panel's visibility so that the header state can be
            // read without querying the control.
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
        /// <summary>
        /// Event occurs when the user checks or unchecks the field name and selects the fields to be displayed on the window 
        /// The Title of the window is set to visible or invisible depending on the check box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the caption from Tag, so Tag must hold the window title
            // text. Hiding the title blanks the caption and removes the control box.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Changing ControlBox and the caption can change the form's size, so the size captured
            // when the menu opened is applied again here.
            this.Size = xsize;
        }
        /// <summary>
        /// Event occurs when the user checks or unchecks the field name and selects the fields to be displayed on the window 
        /// The float window set to visible or invisible depending on checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The MDI position is stored before the form is detached from its MDI parent, so
                // that un-floating can put it back where it was.
                xpoint = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                // Restores the location saved when floating began, then hands the re-docking to
                // FloatChildWindow(false).
                Location = xpoint;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        /// <summary>
        /// Event occurs when the user checks or unchecks the field name and selects the fields to be displayed on the window 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The label panel's visibility and m_bIsLabelVisible are set together so that both
            // always agree.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
        /// <summary>
        /// FOr Selecting the Fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Both grids are written into one CUIColumnInfo through ref, the call grid first and
            // then the put grid, so the profile sent to the dialog covers the columns of both
            // sides.
            CUIColumnInfo CallColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView_Call, ref CallColumnInfo);
            FillColumnProfile(m_dgvGridView_Put, ref CallColumnInfo);
            m_objColumnInfo = CallColumnInfo;

            CUIColumnInfo defaultColumnInfo = new CUIColumnInfo();
            // The default profile is looked up by the form's Name, so renaming the form changes
            // which defaults the dialog offers.
            ReturnDefaultProfile(ref defaultColumnInfo, this.Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(defaultColumnInfo, m_objColumnInfo);
            // subscribe to the fire event of  form select field
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.
                m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

            m_objFrmUISelectFields.TopMost = true;
            // ShowDialog blocks until the dialog closes, and only then is the dialog disposed.
            // Every time the menu item is clicked, a new dialog is created and subscribed.
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }
        /// <summary>
        /// This function is creates  the Grid View Put Side as well as 
        /// Call Side 
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The chosen profile is stored first and then applied to the call grid and the put
                // grid in turn.
                m_objColumnInfo = f_objColumnInfo;
                //initilize the call grid view
                UpdateColumnProfileInGridView(m_objColumnInfo);
                UpdateColumnProfileInGridViewPut(m_objColumnInfo);

                // Both branches hide the same helper columns, so Key, SymbolForChart and
                // SeriesForChart end up hidden on the call grid whether or not the data set has
                // tables. Each column is checked with Contains so that a profile without it does
                // not throw.
                if (m_objDataSet.Tables.Count > 0)
                {

                    if (m_dgvGridView_Call.Columns.Contains("Key"))
                    {
                        m_dgvGridView_Call.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView_Call.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView_Call.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView_Call.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView_Call.Columns["SeriesForChart"].Visible = false;
                    }
                }
                else
                {
                    if (m_dgvGridView_Call.Columns.Contains("Key"))
                    {
                        m_dgvGridView_Call.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView_Call.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView_Call.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView_Call.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView_Call.Columns["SeriesForChart"].Visible = false;
                    }
                }

                // The put grid hides the same helper columns and also the strike price column,
                // because strikes are shown in the separate middle grid.
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_dgvGridView_Put.Columns.Contains("Key"))
                    {
                        m_dgvGridView_Put.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView_Put.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView_Put.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView_Put.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView_Put.Columns["SeriesForChart"].Visible = false;
                    }
                    if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                    {
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;
                    }
                }
                else
                {
                    if (m_dgvGridView_Put.Columns.Contains("Key"))
                    {
                        m_dgvGridView_Put.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView_Put.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView_Put.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView_Put.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView_Put.Columns["SeriesForChart"].Visible = false;
                    }
                    if (m_dgvGridView_Put.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                    {
                        m_dgvGridView_Put.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].Visible = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while rebuilding the grids is logged and swallowed, which can leave
                // the grids partly updated.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 1);
            }

        }
        /// <summary>
        /// For Export to Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // With the RTD utility enabled, per-cell keys are built for a live Excel link.
                // Without it, the put grid goes out through the CSV export in the else branch.
                if (CUIFunctions.UseTPExcelRTDUtil)
                {
                    ArrayList l_objArrayListForExcelKeys = new ArrayList();
                    string l_strSymbol = m_TPComboBoxSymbol.Text;
                    System.DateTime dtExpiryDateToPass = new System.DateTime();

                    DateTime dtActualExpirydate = new DateTime();
                    int nExpiryDateToPassinMsgTimestamp = 0;
                    // For USDINR, the expiry timestamp is taken from the matching future's expiry
                    // rather than from the option expiry text.
                    if (m_TPComboBoxSymbol.Text == "USDINR")// for USDINR NCX future item no one
                    {
                        string expirydate = m_TPComboBoxExpiry.Text;
                        // The expiry text is split on spaces, and its second token is compared
                        // with the second token of each future expiry. The loop keeps the last
                        // future that matches.
                        string[] arrExpiryDate = (m_TPComboBoxExpiry.Text).Split(' ');
                        // get all expiry date in m_ObjExpiryDateNCXFuture
                        m_eventNCXFutureExpiry(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_FUTURE_INSTRUMENT, m_TPComboBoxSymbol.Text, ref m_ObjExpiryDateNCXFuture);
                        // fill m_objExpiryDateFuture for NCX Future 
                        FillExpiry(35, m_ObjExpiryDateNCXFuture, ref m_objExpiryDateFuture);
                        // find the expiry date of the Future
                        for (int i = 0; i < m_objExpiryDateFuture.Count; i++)
                        {
                            string expirydateformat = m_objExpiryDateFuture[i].ToString();
                            string[] arrExpiryDateFromMsg = expirydateformat.Split(' ');
                            // If no future expiry matches, the timestamp stays 0. If the combo
                            // text has fewer than two tokens, indexing [1] throws and the outer
                            // catch logs the error.
                            if (arrExpiryDate[1] == arrExpiryDateFromMsg[1])
                            {
                                dtActualExpirydate = Convert.ToDateTime(expirydateformat);
                                nExpiryDateToPassinMsgTimestamp = ConvertDateTimeToMsgTimeStamp(dtActualExpirydate);
                            }
                        }
                        // Whatever future expiry is found, the date used for naming keys and the
                        // sheet still comes from the expiry combo.
                        dtExpiryDateToPass = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                    }
                    else
                    {
                        dtExpiryDateToPass = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                        nExpiryDateToPassinMsgTimestamp = ConvertDateTimeToMsgTimeStamp(dtExpiryDateToPass);
                    }
                    string strCreateKey = "";
                    string strUnderLyingName = "";
                    string strIntRatePer = "0";
                    string strDivYield = "0";
                    int nCaloption = 1;
                    string strUnderlyingKey = "";
                    string strinputParameter = "";
                    // Only the first and third exchange items build workspace entries. For any
                    // other exchange, m_objArrLstKeyCollForWorkSpace is left unchanged, and
                    // GetExcelKeyArray works from whatever it already holds.
                    if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                    {
                        // These three collections are shared form state. They are cleared here so
                        // that keys from an earlier export do not mix with this one.
                        m_objKeyFAOInfo.Clear();
                        m_objInputParameter.Clear();
                        m_objArrLstKeyCollForWorkSpace.Clear();

                        strCreateKey = "";

                        strUnderLyingName = "";
                        strIntRatePer = "0";
                        strDivYield = "0";
                        nCaloption = 1;

                        // The underlying key is the expiry as day, abbreviated month and
                        // four-digit year, followed by the fixed time 16:30 for this exchange.
                        strUnderlyingKey = dtExpiryDateToPass.ToString("ddMMMyyyy");
                        strUnderlyingKey = strUnderlyingKey + " 16:30";

                        // Segment 4, instrument type 2 and the form's m_nFTCode build the
                        // underlying key. A return of -1 ends the export after logging, before any
                        // Excel work starts.
                        if (CNSEEQMultipleIndicesBcast.CreateKey(4, 2, m_nFTCode, ref strCreateKey) == -1)//ok
                        {
                            TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "m_ToolStripMenuItemExportExcel_Click()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", 1);
                            return;
                        }

                        // Collects each distinct row Key. Duplicate rows add only one entry, so
                        // the count is the number of distinct options.
                        for (int nPutCall = 0; nPutCall < m_objDataSetPutCallValues.Tables[0].Rows.Count; nPutCall++)
                        {
                            if (!m_objKeyFAOInfo.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nPutCall]["Key"])))
                            {
                                m_objKeyFAOInfo.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nPutCall]["Key"]));
                            }
                        }

                        // Each input parameter string is the row key followed by name, rate,
                        // yield, underlying key and calc option, joined with '|'. Only the key
                        // part varies between rows, so duplicates collapse just as the keys do.
                        for (int nPutCall = 0; nPutCall < m_objDataSetPutCallValues.Tables[0].Rows.Count; nPutCall++)
                        {
                            strinputParameter = m_objDataSetPutCallValues.Tables[0].Rows[nPutCall]["Key"].ToString() + '|'
                                + strUnderLyingName + '|' + strIntRatePer + '|' + strDivYield + '|' + strUnderlyingKey + '|' + nCaloption;
                            if (!m_objInputParameter.Contains(strinputParameter))
                            {
                                m_objInputParameter.Add(strinputParameter);
                            }
                        }
                        // The keys are reordered so that all keys ending in "|CE" come first,
                        // followed by all keys ending in "|PE". Keys ending in anything else are
                        // dropped.
                        ArrayList objKeyArrayList = new ArrayList(m_objKeyFAOInfo);
                        ArrayList objPutList = new ArrayList();
                        ArrayList objCallList = new ArrayList();
                        for (int i = 0; objKeyArrayList.Count > i; i++)
                        {
                            if (objKeyArrayList[i].ToString().EndsWith("|CE"))
                            {
                                objPutList.Add(objKeyArrayList[i].ToString());
                            }
                            else if (objKeyArrayList[i].ToString().EndsWith("|PE"))
                            {
                                objCallList.Add(objKeyArrayList[i].ToString());
                            }
                        }
                        objKeyArrayList.Clear();
                        objKeyArrayList.AddRange(objPutList);
                        objKeyArrayList.AddRange(objCallList);

                        // The input strings are reordered the same way, by testing field 6 of
                        // their pipe-split form (a field that falls inside the row key) against
                        // "CE" and the put constant. This keeps them in the same order as the
                        // keys.
                        ArrayList objInputParaArrayList = new ArrayList(m_objInputParameter);
                        ArrayList objInPutParaList = new ArrayList();
                        ArrayList objInputParaListCall = new ArrayList();
                        for (int i = 0; objInputParaArrayList.Count > i; i++)
                        {
                            string[] strCPOption = objInputParaArrayList[i].ToString().Split('|');
                            if (strCPOption[6].ToString() == "CE")
                            {
                                objInPutParaList.Add(objInputParaArrayList[i].ToString());
                            }
                            else if (strCPOption[6].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                            {
                                objInputParaListCall.Add(objInputParaArrayList[i].ToString());
                            }
                        }
                        objInputParaArrayList.Clear();
                        objInputParaArrayList.AddRange(objInPutParaList);
                        objInputParaArrayList.AddRange(objInputParaListCall);

                        // Keys and inputs are paired only by position, so pairing happens only
                        // when both lists have the same length. Otherwise no workspace entries are
                        // added, and GetExcelKeyArray produces no keys.
                        if (objKeyArrayList.Count == objInputParaArrayList.Count)
                        {
                            for (int i = 0; i < objKeyArrayList.Count; i++)
                            {
                                // Each entry has the form
                                // index~underlyingKey~optionKey~inputString~FALSE|UnderLyingPrice.
                                // GetExcelKeyArray splits it on '~' and relies on exactly this
                                // field order.
                                m_objArrLstKeyCollForWorkSpace.Add(i.ToString() + '~' + strCreateKey + '~'
                                    + objKeyArrayList[i].ToString() + '~'
                                    + objInputParaArrayList[i].ToString() + '~' + "FALSE".ToUpper()
                                    + '|' + UnderLyingPrice);
                            }
                        }
                    }
                    else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                    {
                        // For the third exchange, the underlying is the NCX future, identified by
                        // the future instrument name, a blank series number 0 and series "XX".
                        byte[] btCompSymbol = System.Text.Encoding.ASCII.GetBytes(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_FUTURE_INSTRUMENT);
                        int BlankCompSeries = 0;
                        byte[] btSeries = System.Text.Encoding.ASCII.GetBytes("XX");

                        m_objKeyFAOInfo.Clear();
                        m_objInputParameter.Clear();
                        m_objArrLstKeyCollForWorkSpace.Clear();
                        strCreateKey = "";

                        strUnderLyingName = "";
                        strIntRatePer = m_TxtBoxInterestRatePercent.ToString();
                        strDivYield = m_TxtboxDividendYieldPercent.ToString();
                        nCaloption = 1;

                        // Same underlying key shape as the first exchange, but with the fixed time
                        // 17:00.
                        strUnderlyingKey = dtExpiryDateToPass.ToString("ddMMMyyyy");
                        strUnderlyingKey = strUnderlyingKey + " 17:00";
                        // Segment 35 and the expiry timestamp worked out above build the future's
                        // key. For non-USDINR symbols, that timestamp comes straight from the
                        // expiry combo.
                        if (CNCXFAOScripInfo.CreateKey(35, 1, m_nFTCode, btCompSymbol, nExpiryDateToPassinMsgTimestamp, BlankCompSeries, btSeries, ref strCreateKey) == -1)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "m_ToolStripMenuItemExportExcel_Click()", "CNCXFAOTouchlineInfo.CreateKey() Failed", 1);
                            return;
                        }
                        // The remaining steps repeat the first exchange's steps: dedupe keys and
                        // inputs, order CE before PE, and pair them by position into workspace
                        // entries.
                        for (int nPutCall = 0; nPutCall < m_objDataSetPutCallValues.Tables[0].Rows.Count; nPutCall++)
                        {
                            if (!m_objKeyFAOInfo.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nPutCall]["Key"])))
                            {
                                m_objKeyFAOInfo.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[nPutCall]["Key"]));
                            }
                        }
                        for (int nPutCall = 0; nPutCall < m_objDataSetPutCallValues.Tables[0].Rows.Count; nPutCall++)
                        {
                            strinputParameter = m_objDataSetPutCallValues.Tables[0].Rows[nPutCall]["Key"].ToString() + '|'
                                + strUnderLyingName + '|' + strIntRatePer + '|' + strDivYield + '|' + strUnderlyingKey + '|' + nCaloption;
                            if (!m_objInputParameter.Contains(strinputParameter))
                            {
                                m_objInputParameter.Add(strinputParameter);
                            }
                        }
                        ArrayList objKeyArrayList = new ArrayList(m_objKeyFAOInfo);
                        ArrayList objPutList = new ArrayList();
                        ArrayList objCallList = new ArrayList();
                        for (int i = 0; objKeyArrayList.Count > i; i++)
                        {
                            if (objKeyArrayList[i].ToString().EndsWith("|CE"))
                            {
                                objPutList.Add(objKeyArrayList[i].ToString());
                            }
                            else if (objKeyArrayList[i].ToString().EndsWith("|PE"))
                            {
                                objCallList.Add(objKeyArrayList[i].ToString());
                            }
                        }
                        objKeyArrayList.Clear();
                        objKeyArrayList.AddRange(objPutList);
                        objKeyArrayList.AddRange(objCallList);

                        ArrayList objInputParaArrayList = new ArrayList(m_objInputParameter);
                        ArrayList objInPutParaList = new ArrayList();
                        ArrayList objInputParaListCall = new ArrayList();
                        for (int i = 0; objInputParaArrayList.Count > i; i++)
                        {
                            string[] strCPOption = objInputParaArrayList[i].ToString().Split('|');
                            if (strCPOption[6].ToString() == "CE")
                            {
                                objInPutParaList.Add(objInputParaArrayList[i].ToString());
                            }
                            else if (strCPOption[6].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_PUT)
                            {
                                objInputParaListCall.Add(objInputParaArrayList[i].ToString());
                            }
                        }
                        objInputParaArrayList.Clear();
                        objInputParaArrayList.AddRange(objInPutParaList);
                        objInputParaArrayList.AddRange(objInputParaListCall);
                        if (objKeyArrayList.Count == objInputParaArrayList.Count)
                        {
                            for (int i = 0; i < objKeyArrayList.Count; i++)
                            {
                                m_objArrLstKeyCollForWorkSpace.Add(i.ToString() + '~' + strCreateKey + '~'
                                    + objKeyArrayList[i].ToString() + '~'
                                    + objInputParaArrayList[i].ToString() + '~' + "FALSE".ToUpper()
                                    + '|' + UnderLyingPrice);
                            }
                        }
                    }
                    // Expands every workspace entry into one key per put-grid column. The date
                    // argument uses the same ddMMMyyyy format as the underlying key.
                    GetExcelKeyArray(ref l_objArrayListForExcelKeys, l_strSymbol, dtExpiryDateToPass.ToString("ddMMMyyyy"));
                    // Both option grids get black text in their default style before the export
                    // starts.
                    m_dgvGridView_Put.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    m_dgvGridView_Call.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    string StrSheetName = "";
                    // The sheet name joins exchange, symbol and expiry with m_strDoubleArrow, and
                    // adds the gap text as a fourth part only when it is not empty.
                    if (m_txtGap.Text.ToString() == "")
                    {
                        StrSheetName = "Option Chain >> " + m_TPComboBoxExchange.Text.ToString()
                                                                                         + m_strDoubleArrow + m_TPComboBoxSymbol.Text.ToString()
                                                                                         + m_strDoubleArrow + m_TPComboBoxExpiry.Text.ToString();
                    }
                    else
                    {
                        StrSheetName = "Option Chain >> " + m_TPComboBoxExchange.Text.ToString()
                                                                                         + m_strDoubleArrow + m_TPComboBoxSymbol.Text.ToString()
                                                                                         + m_strDoubleArrow + m_TPComboBoxExpiry.Text.ToString()
                                                                                         + m_strDoubleArrow + m_txtGap.Text.ToString();
                    }
                    // The export runs on a thread-pool thread through BeginInvoke, so the UI
                    // thread returns at once. ExcelInvokeEnd receives the completion, and 0 is
                    // passed as the unused state object.
                    m_objDelegateOpenExcelOPRCCalcOptionChain.BeginInvoke(StrSheetName, m_dgvGridView_Call, m_dgvGridView_StrikePrice, m_dgvGridView_Put,
                                           l_objArrayListForExcelKeys, new AsyncCallback(ExcelInvokeEnd), 0);
                }
                else
                {
                    // The non-RTD path exports the put grid as CSV, with the form title used both
                    // as the sheet name and as the title.
                    OpenExcelForCsvvString(m_dgvGridView_Put, this, m_strFormTitle, m_strFormTitle, "");
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionCalculator", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, 3);
            }

        }

        #endregion Option_Chain_Events

        /// <summary>
        /// The Get Styring of the Option Chain
        /// </summary>
        /// <returns>string</returns>
        public static string GetOptionChainString()
        {
            // Returns the class name as a string constant, so it does not change if the form
            // instance is renamed.
            return "CFrmOptionChainReq";
        }

        #region ExcelKeyArray_returndByExcel

        private void GetExcelKeyArray(ref ArrayList f_objArrayListForExcelKeys, string f_strSymbol, string l_strDate)
        {
            try
            {
                // An empty workspace list adds nothing, and the caller then passes an empty key
                // list to Excel.
                if (m_objArrLstKeyCollForWorkSpace.Count > 0)
                {
                    for (int i = 0; i < m_objArrLstKeyCollForWorkSpace.Count; i++)
                    {
                        double dblUnderLyingPrice = 0;
                        string strIsUnderLyingPriceExistInInputPara = "";
                        string strUnderLyingString = "FALSE|0";
                        string strIsInputCompleted = "True";
                        string strFinalInput = "";


                        // Splitting on '~' gives [0] position, [1] underlying key, [2] option key,
                        // [3] input string and [4] underlying flag and price.
                        string strKeyForCheckInput = Convert.ToString(m_objArrLstKeyCollForWorkSpace[i]);
                        string[] strKeyForCheckInputArray = strKeyForCheckInput.Split('~');
                        string strWorkSpaceKeyNo = Convert.ToString(strKeyForCheckInputArray[1]);
                        string strCompositeKey = Convert.ToString(strKeyForCheckInputArray[2]);
                        string strKeyInputPara1 = Convert.ToString(strKeyForCheckInputArray[3]);

                        string[] strKeyInputPara1Array = strKeyInputPara1.Split('|');
                        // The calc method is field 6 and the strike value is field 5 of the input
                        // string's pipe-split form. Both positions lie inside the option key,
                        // which is at the front of the input string.
                        string strOptionCalcMethod = strKeyInputPara1Array[6];
                        // The raw price is scaled by 100 for the first exchange and by 10000 for
                        // the third. For example, 1234500 becomes 12345 or 123.45. Other exchanges
                        // leave the price at 0.
                        if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                        {
                            dblUnderLyingPrice = Convert.ToDouble(strKeyInputPara1Array[5]) / 100;
                        }
                        else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                        {
                            dblUnderLyingPrice = Convert.ToDouble(strKeyInputPara1Array[5]) / 10000;
                        }
                        string strUndKeyOption = f_strSymbol + " " + l_strDate + " " + dblUnderLyingPrice.ToString() + " " + strOptionCalcMethod;

                        // The input string begins with the option key, so replacing that key with
                        // "OPRC" turns "key|name|rate|yield|und|calc" into
                        // "OPRC|name|rate|yield|und|calc".
                        string strKeyForOption = strKeyInputPara1.Replace(strCompositeKey, "OPRC");
                        // When the user has typed an underlying price, it replaces only a stored
                        // value of exactly "FALSE|0", which becomes "True|<typed value>". Any
                        // entry that already carries a non-zero price keeps it.
                        if (m_bUnderLyingPriceTextBoxValue)
                        {
                            strIsUnderLyingPriceExistInInputPara = strKeyForCheckInputArray[4].ToString();

                            if (strIsUnderLyingPriceExistInInputPara == strUnderLyingString)
                            {
                                strFinalInput = strIsInputCompleted + '|' + m_nUnderLyingPriceTextBoxValue.ToString();
                                strKeyForCheckInputArray[4] = strFinalInput;
                            }
                        }

                        // Field 4 is used unless the '~' split gave more than five fields, in
                        // which case field 5 is used instead.
                        string strKeyForInputUnderLyingPrice = Convert.ToString(strKeyForCheckInputArray[4]);
                        if (strKeyForCheckInputArray.Length > 5)
                            strKeyForInputUnderLyingPrice = Convert.ToString(strKeyForCheckInputArray[5]);
                        // The flag is normalised to uppercase "TRUE|…". A leading "1|" counts as
                        // true, and anything that contains neither TRUE nor FALSE falls back to
                        // "FALSE|0".
                        if (strKeyForInputUnderLyingPrice.Contains("True"))
                        {
                            strKeyForInputUnderLyingPrice = strKeyForInputUnderLyingPrice.Replace("True", "TRUE");
                        }
                        else if (strKeyForInputUnderLyingPrice.StartsWith("1|"))
                        {
                            strKeyForInputUnderLyingPrice = strKeyForInputUnderLyingPrice.Replace("1|", "TRUE|");
                        }
                        if (!strKeyForInputUnderLyingPrice.Contains("TRUE") && !strKeyForInputUnderLyingPrice.Contains("FALSE"))
                        {
                            strKeyForInputUnderLyingPrice = "FALSE|0";
                        }
                        // The option key's first two pipe fields must be integers (segment and
                        // instrument type). Otherwise Convert throws, the catch logs the error,
                        // and the remaining entries are not processed.
                        string[] arrayForCompositeKey = strCompositeKey.Split('|');
                        int nSegmentId = Convert.ToInt32(arrayForCompositeKey[0]);
                        int nInstrumenttype = Convert.ToInt32(arrayForCompositeKey[1]);
                        int nMsgCode = 0;
                        int nFlag = 1;
                        string strseries = "EQ";

                        // Field 3 of the option key chooses the message-code lookup. If none of
                        // the three instrument constants matches, the message code stays 0 and the
                        // series stays "EQ".
                        if (arrayForCompositeKey[3].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                        {
                            GetMsgCode(nSegmentId, nInstrumenttype, strWorkSpaceKeyNo, ref nMsgCode, ref strseries);
                        }
                        else if (arrayForCompositeKey[3].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                        {
                            GetMsgCode(nSegmentId, nInstrumenttype, strWorkSpaceKeyNo, ref nMsgCode, ref strseries, arrayForCompositeKey[3].ToString());
                        }
                        else if (arrayForCompositeKey[3].ToString() == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                        {
                            GetMsgCode(nSegmentId, nInstrumenttype, strWorkSpaceKeyNo, ref nMsgCode, ref strseries, arrayForCompositeKey[3].ToString());
                        }

                        // Rebuilds the option key with flag 1 inserted after the instrument type.
                        // For example, "4|2|X|Y" becomes "4|2|1|X|Y".
                        string strExcelKeyCalc = nSegmentId.ToString() + '|' + nInstrumenttype.ToString() + '|' + nFlag.ToString();
                        for (int j = 2; j < arrayForCompositeKey.Length; j++)
                        {
                            strExcelKeyCalc = strExcelKeyCalc + '|' + arrayForCompositeKey[j];
                        }

                        string strExcelKey = strKeyForOption + '|' + strseries + '|' + strUndKeyOption + '|' +
                                                                                    nMsgCode.ToString() + '|' + strKeyForInputUnderLyingPrice + '|'
                                                                                     + strExcelKeyCalc;

                        // Every '|' in the combined key becomes '#'. The row and column suffixes
                        // added below keep their '|' separators, so Excel can split the key from
                        // its position.
                        strExcelKey = strExcelKey.Replace('|', '#');


                        // The loop runs over the put grid's column count but reads header text
                        // from the call grid at each index. The two grids are expected to have
                        // matching column layouts.
                        for (int nCallcount = 0; nCallcount < m_dgvGridView_Put.Columns.Count; nCallcount++)
                        {
                            string num = Convert.ToString(m_dgvGridView_Call.Columns[nCallcount].HeaderText);
                            if (num == "Description" ||
                                num == TERMINAL_COLUMN_DISPLAY_NAME_AIO ||
                                num == TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE ||
                                num == TERMINAL_COLUMN_DISPLAY_NAME_EXPDATE ||
                                num == TERMINAL_COLUMN_DISPLAY_NAME_CALC_DATE ||
                                num == TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE ||
                                num == TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME ||
                                num == TERMINAL_COLUMN_DISPLAY_NAME_EXCH)
                            {
                                // Text-valued columns such as description, dates, option type,
                                // calc method and exchange get a "#S#" marker before the header
                                // name. Numeric columns get only "#". Each key ends with |row
                                // index|column index.
                                f_objArrayListForExcelKeys.Add(strExcelKey + '#' + 'S' + '#' + num +
                                                                             '|' + i + '|' + nCallcount);
                            }
                            else
                            {
                                f_objArrayListForExcelKeys.Add(strExcelKey + '#' + num +
                                                                             '|' + i + '|' + nCallcount);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionCalculator", "GetExcelKeyArray()", ex.Message, 3);
            }
        }
        private void ExcelInvokeEnd(IAsyncResult f_objCallBackResult)
        {
            try
            {
                // The callback runs on the thread-pool thread. The AsyncResult holds the delegate
                // that was started, and calling EndInvoke on it completes the call and rethrows
                // any exception from the export, which is then logged here.
                AsyncResult result = (AsyncResult)f_objCallBackResult;
                DelegateOpenExcelOPRCCalcOptionChain d = (DelegateOpenExcelOPRCCalcOptionChain)result.AsyncDelegate;
                d.EndInvoke(f_objCallBackResult);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog((m_strFormTitle), "ExcelInvokeEnd()", ex.Message, 3);
            }

        }
        /// <summary>
        /// Defines the MsgCode for Equity Instrument
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumenttype"></param>
        /// <param name="f_strEqKey"></param>
        /// <param name="f_nMsgCode"></param>
        /// <param name="l_strSeries"></param>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries)
        {
            // Only segment 4 is handled, and any other segment leaves the message code and series
            // unchanged. A key with more than three pipe fields gives code 1 and takes field 3 as
            // the series. A shorter key gives code 2.
            switch (f_nSegmentId)
            {
                case 4:
                    {
                        if (f_strEqKey.Split('|').Length > 3)
                        {
                            f_nMsgCode = 1;  //user privilage Msgcoed =1
                            l_strSeries = f_strEqKey.Split('|')[3];
                            break;
                        }
                        f_nMsgCode = 2;  //user privilage Msgcoed =2
                        break;
                    }
            }
        }
        /// <summary>
        /// Defines MsgCode
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumenttype"></param>
        /// <param name="f_strEqKey"></param>
        /// <param name="f_nMsgCode"></param>
        /// <param name="l_strSeries"></param>
        /// <param name="l_strInstrumentType"></param>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries, string l_strInstrumentType)
        {
            switch (f_nSegmentId)
            {
                case 4:
                    {
                        // For segment 4 the code depends only on the instrument type: 1 for the
                        // second instrument constant and 2 otherwise. The series is not touched.
                        if (l_strInstrumentType == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                        {
                            f_nMsgCode = 1;  //user privilage Msgcoed =1
                        }
                        else
                        {
                            f_nMsgCode = 2;  //user privilage Msgcoed =2
                        }
                        break;
                    }
                // Segment 35 always gives code 1. The series is replaced by field 3 of the key
                // only when the key contains the NCX future instrument name.
                case 35:
                    {
                        f_nMsgCode = 1;
                        if (f_strEqKey.Contains(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_FUTURE_INSTRUMENT))
                        {
                            l_strSeries = f_strEqKey.Split('|')[3];
                        }
                        break;
                    }
            }
        }
        #endregion ExcelKeyArray_returndByExcel

        private short EnableDisableUnderlyingTextBox()
        {
            bool bIsEquity = false;
            bool bIsIndex = false;
            TickerPlant_Global.tagInfoFeedSegmentAllowed[] objInfoFeedSegmentAllowed =
                        m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;
            // Reads the first nNoOfRecord entries of the logon response's allowed segments, so the
            // SegmentAllowed array must hold at least that many entries.
            for (int nSegmentCount = 0; nSegmentCount <= m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord - 1; nSegmentCount++)
            {
                int nSegmentId = objInfoFeedSegmentAllowed[nSegmentCount].SegmentId;
                int nInstrumentType = objInfoFeedSegmentAllowed[nSegmentCount].InstrumentType;

                switch (nSegmentId)
                {
                    case 4:
                        {
                            switch (nInstrumentType)
                            {
                                case 1:
                                    {
                                        bIsIndex = true;
                                        break;
                                    }
                                case 2:
                                    {
                                        bIsEquity = true;
                                        break;
                                    }
                            }
                            break;
                        }

                }
            }

            // The underlying price box is enabled only when segment 4 is allowed for both
            // instrument type 1 and instrument type 2. Missing either one disables it.
            if (!bIsEquity || !bIsIndex)
            {
                m_txtUnderlying.Enabled = false;
            }
            else
            {
                m_txtUnderlying.Enabled = true;
            }
            // The return value is always 0, and the only effect of the method is the Enabled state
            // set on the text box.
            return 0;
        }

        /// <summary>
        /// Creates a key which will subscribe the NCX Future record for Excel
        /// </summary>
        /// <param name="nSegmentId"></param>
        /// <param name="nInstrumentType"></param>
        /// <param name="nFTCode"></param>
        /// <param name="btCompositeSymbol"></param>
        /// <param name="strNCXFUTTouchlineKey"></param>
        /// <returns>NCX Future Touchline key</returns>
        public static short CreateKeyForExcel(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                  byte[] f_btCompositeSymbol, ref string f_strNCXFUTTouchlineKey)
        {

            // Builds "segment|instrument|FTCode|symbol|expiry|0|XX". The symbol bytes have their
            // trailing nulls removed, and the expiry comes from the static
            // m_nExpiryDateForFutureExcel, so that value must be set before this call.
            f_strNCXFUTTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|'
                                              + CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol) + '|' + m_nExpiryDateForFutureExcel
                                              + '|' + 0 + '|' + "XX";
            // The return value is always 0. The key is handed back only through the ref parameter.
            return 0;
        }

        /// <summary>
        /// The handler has no body, so key presses in the symbol combo get only the control's
        /// default handling.
        /// </summary>
        private void m_TPComboBoxSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
    }
    #endregion public class COptionChainReq : frmUIBaseAdvanced, IGeneralUIWindow
}
