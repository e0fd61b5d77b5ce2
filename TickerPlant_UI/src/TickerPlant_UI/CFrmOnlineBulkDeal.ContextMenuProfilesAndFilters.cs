/*
 * Handles the bulk-deal window's grid context menu, its profile and filter combos, and its link,
 * start, stop and configuration buttons. The chart, quote and time-and-sales actions read the
 * pipe-separated Key cell of the first selected row and pass it on through events. The first two
 * fields of that Key are a major tag and a minor tag, and the chart action also turns the Key into
 * an exchange-and-symbol label. The profile combo is rebuilt from the XML files in two portfolio
 * folders. The filter combo's checked items are held in m_ArrReqFilterList and in m_strFilters as
 * numbers joined by '^'. IsLinkOnlineBulkDeal, toggled by the link button, decides whether a grid
 * double-click is forwarded, and DeInitializeBulkDeal walks m_objEventBCastHash by the same tag
 * scheme before clearing it.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using TorveZo;
using System.Security.Permissions;
namespace TickerPlant_UI
{
    public partial class CFrmOnlineBulkDeal : frmUIBase
    {
        #region Membervariable
        // delegate m_objFilteredScripPortfolioProcess: declared once, in TickerPlant_UI/CFrmOnlineBulkDeal.DelegatesAndColorText.cs (the form 046 fits; this piece repeated it in another form)
        // delegate SendEventDelBCastRequest: declared once, in TickerPlant_UI/CFrmOnlineBulkDeal.DelegatesAndColorText.cs (the form 046 fits; this piece repeated it in another form)
        // delegate m_DelLinked: declared once, in TickerPlant_UI/CFrmOnlineBulkDeal.DelegatesAndColorText.cs (the form 046 fits; this piece repeated it in another form)
        // delegate m_DelUnlinked: declared once, in TickerPlant_UI/CFrmOnlineBulkDeal.DelegatesAndColorText.cs (the form 046 fits; this piece repeated it in another form)

        #endregion

        #region Context Menu

        /// <summary>
        /// Handles the Click event of the m_ToolStripMenuItemChart
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Builds a chart label for the first selected row and raises the chart event with it.
            // Any failure on the way is caught below and only logged, and then no chart event is
            // raised. Such failures include a Key with fewer fields than its tags need, or an
            // empty SeriesForChart cell.
            try
            {
                // An empty grid, or one with three or fewer columns, has no usable row, so the
                // menu item does nothing.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                string strExchange = "";
                string strExchangeSymbol = "";
                string strKey = "";
                string strSymbol = "";
                string m_strSymbolToChart = "";
                string strSeries = "";

                // Stays 0 when no expiry field is read. The date built below is then the base date
                // itself, for example 01 JAN 1980 for most exchanges.
                int m_nExpiryDate = 0;
                int nScripCode = 0;
                string strInstType = "";

                #region MajorTag and MinorTag
                int nMajorTag;
                int nMinorTag;
                #endregion

                #region Get the Request Information and Plot the Chart
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Only the first selected cell counts. With several cells selected, the row of
                    // that cell is the one charted.
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    #region Get values from DataGridView
                    // Null cells leave the strings empty. An empty Key then fails in the integer
                    // conversion below, and the click is only logged.
                    if (m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null)
                        strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    // SymbolForChart supplies the symbol text used in every label built below.
                    if (m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != null)
                        strSymbol = m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString();    //SymbolForChart       
                    #endregion

                    #region split key
                    // The Key is laid out as major tag|minor tag|..., so at least two fields must
                    // be present. Where the expiry field sits depends on those two tags and is
                    // decided next.
                    string[] stringVal = strKey.Split('|');
                    nMajorTag = Convert.ToInt32(stringVal[0]);
                    nMinorTag = Convert.ToInt32(stringVal[1]);
                    #endregion             

                    // Picks where the expiry, in seconds, sits in the Key. It is field five for
                    // the two MCXSX minor tags listed, and field four for NSECD, NCDEX, MCX and
                    // NSECM open interest. BSECM reads none.
                    switch (nMajorTag)
                    {
                        #region MajorTag
                        case (int)CCommonConstants.MajorTag.MCXSX:  //MCXSX
                            #region MinorTag
                            switch (nMinorTag)
                            {
                                case (int)CCommonConstants.MCXSX.eMinorTag.OPEN_INTEREST:
                                case (int)CCommonConstants.MCXSX.eMinorTag.TICK_BY_TICK_USD:
                                    m_nExpiryDate = Convert.ToInt32(stringVal[5]);
                                    break;
                                // Other MCXSX minor tags, tick-by-tick among them, keep an expiry
                                // of 0.
                                default:
                                    break;
                            }
                            #endregion MinorTag
                            break;
                        case (int)CCommonConstants.MajorTag.NSECD:  //NSECD
                            m_nExpiryDate = Convert.ToInt32(stringVal[4]);
                            break;
                        case (int)CCommonConstants.MajorTag.NCDEX:  //NCDEX
                            m_nExpiryDate = Convert.ToInt32(stringVal[4]);
                            break;
                        case (int)CCommonConstants.MajorTag.MCX:    //MCX
                            m_nExpiryDate = Convert.ToInt32(stringVal[4]);
                            break;
                        // For NSECM only open interest carries an expiry; tick-by-tick rows keep
                        // 0.
                        case (int)CCommonConstants.MajorTag.NSECM:  //NSECM
                            if (nMinorTag == (int)CCommonConstants.NSECM.eMinorTag.OPEN_INTEREST)
                                m_nExpiryDate = Convert.ToInt32(stringVal[4]);
                            break;
                        case (int)CCommonConstants.MajorTag.BSECM:  //BSECM
                            break;
                        #endregion
                    }

                    // The expiry is counted in seconds from 1 Jan 1980 by default. For example,
                    // 86400 gives 02 JAN 1980 in this spaced, upper-cased form under an English
                    // culture. MCX and two MCXSX cases below recount from 1 Jan 1970 instead.
                    System.DateTime dtExpiry = Convert.ToDateTime("01/01/1980");
                    dtExpiry = dtExpiry.AddSeconds(m_nExpiryDate);
                    string strExpiry = dtExpiry.Date.ToString("dd MMM yyyy").ToUpper();
                    m_strSymbolToChart = m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value.ToString();

                    // Builds the exchange-and-symbol label for each tag. A minor tag that no inner
                    // case names leaves the label empty, and the chart event is still raised with
                    // that empty label.
                    switch (nMajorTag)
                    {
                        #region Switch Expression
                        case (int)CCommonConstants.MajorTag.BSECM:
                            strExchangeSymbol = "BSE  " + strSymbol.Trim();
                            // Both outputs start as 0 and empty, so a nonzero scrip code or any
                            // instrument type counts as a lookup hit. For example, symbol ABC with
                            // code 500 and type EQ gives BSE ABC 500 EQ, while no hit gives BSE
                            // ABC.
                            GetScripCodeData(strSymbol, ref nScripCode, ref strInstType);
                            if (nScripCode != 0 || strInstType != "")
                            { strExchangeSymbol = "BSE " + strSymbol.Trim() + " " + nScripCode + " " + strInstType; }
                            else
                                strExchangeSymbol = "BSE " + strSymbol.Trim();
                            break;
                        // NSECM labels depend on the minor tag: open interest adds the expiry, and
                        // tick-by-tick adds the series.
                        case (int)CCommonConstants.MajorTag.NSECM:
                            switch (nMinorTag)
                            {
                                case (int)CCommonConstants.NSECM.eMinorTag.OPEN_INTEREST:
                                    // Open interest uses the compact date form, for example
                                    // 02JAN1980, rather than the spaced form computed above.
                                    strExpiry = dtExpiry.Date.ToString("ddMMMyyyy").ToUpper();
                                    strExchange = "NSE";
                                    strExchangeSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpiry.Trim();
                                    break;
                                case (int)CCommonConstants.NSECM.eMinorTag.TICK_BY_TICK:
                                    // Tick-by-tick rows carry a series instead of an expiry, taken
                                    // from the SeriesForChart cell.
                                    strSeries = m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value.ToString();
                                    strExchangeSymbol = "NSE" + "  " + strSymbol.Trim() + " " + strSeries;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // NCDEX uses the 1980-based expiry in compact form, for example NCDEX SYM
                        // 02JAN1980.
                        case (int)CCommonConstants.MajorTag.NCDEX:
                            strExchange = "NCDEX";
                            strExpiry = dtExpiry.Date.ToString("ddMMMyyyy").ToUpper();
                            strExchangeSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpiry;
                            break;
                        case (int)CCommonConstants.MajorTag.MCX:
                            strExchange = "MCX";
                            // MCX counts expiry seconds from 1 Jan 1970, so the 1980-based date
                            // above is replaced. For example, 86400 gives 02JAN1970.
                            dtExpiry = Convert.ToDateTime("01/01/1970");
                            dtExpiry = dtExpiry.AddSeconds(m_nExpiryDate);
                            strExpiry = dtExpiry.Date.ToString("ddMMMyyyy").ToUpper();
                            strExchangeSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpiry;
                            break;
                        case (int)CCommonConstants.MajorTag.NSECD:
                            // NSECD keeps the 1980-based expiry in the spaced form, for example
                            // NSE-CUR SYM 02 JAN 1980.
                            strExchange = "NSE-CUR";
                            strExchangeSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpiry;
                            break;
                        case (int)CCommonConstants.MajorTag.MCXSX:
                            strExchange = "MCX-SX";
                            switch (nMinorTag)
                            {
                                case (int)CCommonConstants.MCXSX.eMinorTag.TICK_BY_TICK_USD:
                                    // The USD tick case and the open-interest case both recount
                                    // from 1 Jan 1970 and keep the spaced date form.
                                    dtExpiry = Convert.ToDateTime("01/01/1970");
                                    dtExpiry = dtExpiry.AddSeconds(m_nExpiryDate);
                                    strExpiry = dtExpiry.Date.ToString("dd MMM yyyy").ToUpper();
                                    strExchangeSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpiry.Trim();
                                    break;
                                case (int)CCommonConstants.MCXSX.eMinorTag.TICK_BY_TICK:
                                    strSeries = m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value.ToString();
                                    strExchangeSymbol = "MCX-SX" + "  " + strSymbol.Trim() + " " + strSeries;
                                    break;
                                case (int)CCommonConstants.MCXSX.eMinorTag.OPEN_INTEREST:
                                    dtExpiry = Convert.ToDateTime("01/01/1970");
                                    dtExpiry = dtExpiry.AddSeconds(m_nExpiryDate);
                                    strExpiry = dtExpiry.Date.ToString("dd MMM yyyy").ToUpper();
                                    strExchangeSymbol = strExchange + " " + strSymbol.Trim() + " " + strExpiry;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        #endregion
                    }
                    { fireApplychartevent(m_nMsgType, m_strViewType, strKey, strExchangeSymbol); }
                }
                #endregion end getting request information and plotting the chart              
            }
            catch (Exception Ex) { CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR); }
        }

        /// <summary>
        /// Handles the MouseDown event of the m_dgvGridView
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click first runs m_ContextMenuStrip_Opening with null arguments. It then
                // selects the cell under the pointer, so the menu items, which read the first
                // selected cell, act on that row.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hti = m_dgvGridView.HitTest(e.X, e.Y);

                    // A header or empty area gives a negative row index, and the selection is left
                    // as it was, and so is it for a row header hit (column -1).
                    if (hti.RowIndex >= 0 && hti.ColumnIndex >= 0)
                        m_dgvGridView[hti.ColumnIndex, hti.RowIndex].Selected = true;
                }
            }
            catch (Exception Ex) { CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR); }
        }

        /// <summary>
        /// Handles the MouseMove event of the m_dgvGridView
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a drag with the left button held and something selected is passed to
                // m_DgvControl_MouseMove. The bitwise test also passes when other buttons are held
                // together with the left one.
                if (m_dgvGridView.SelectedCells.Count > 0 && (e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception Ex) { CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR); }
        }

        /// <summary>
        /// Handles the Click event of the m_ToolStripMenuItemGetQuote
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the chart item: an empty or narrow grid does nothing.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                // The message type sent is always 0; only the key tells the handler which
                // instrument to quote.
                int nMsgType = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    // Without a Key column the key stays empty and no event is raised. A null Key
                    // value throws here, and the catch only logs it.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    }
                }
                if (strKey != "" && strKey != null)
                {
                    // Passes this form as the requester, together with the key and message type.
                    AttachGetQuoteEvent(this, strKey, nMsgType);
                }
            }
            catch (Exception Ex) { CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR); }
        }

        /// <summary>
        /// Handles the Click event of the m_ToolStripMenuItemTimeAndSales
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the Get Quote handler step for step; only the final call differs, since
                // AttachTimeAndSalesEvent takes no form argument.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                int nMsgType = 0;
                string strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    }
                }
                if (strKey != "" && strKey != null)
                {
                    AttachTimeAndSalesEvent(strKey, nMsgType);
                }
            }
            catch (Exception Ex) { CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTimeAndSales_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR); }
        }

        //\\  This function resets the tick colors in the grid.
        private void GridColorChange()
        {
            try
            {
                // Repaints the tick colours for every row. A cell shown in m_UpTickOldColor
                // becomes m_UpTickColor, and one in m_DownTickOldColor becomes m_DownTickColor.
                // Any other colour, a default one included, falls back to m_RowForeColor.
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    // Column presence is tested on every row, so a grid without the column is
                    // skipped silently.
                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        else
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
                    }


                    // The buy/sell indicator column gets the same three-way mapping as the
                    // last-traded-price column.
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor)
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_UpTickColor;
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor)
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_DownTickColor;
                        else
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_RowForeColor;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// CFrmOnlineBulkDeal_KeyDown
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void CFrmOnlineBulkDeal_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region Close Form
                // Escape closes the form; the zoom keys below are still tested in the same call.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                #endregion end closeform

                #region Zoom
                // Ctrl with either the keypad plus or the main-row plus key zooms in. Ctrl with
                // either minus key zooms out. The same KeyEventArgs is handed to the zoom handlers
                // as their EventArgs.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                #endregion end zoom                
            }
            catch (Exception Ex) { CErrorLog.WriteLog("CFrmOnlineBulkDeal", "CFrmOnlineBulkDeal_KeyDown()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS); }
        }

        /// <summary>
        /// Handles when the user chooses option from the context menu for copying object
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this whole form as the object to copy.
                fireEventCopyObject(this);
            }
            catch (Exception Ex) { CErrorLog.WriteLog("CFrmOnlineBulkDeal", "m_ToolStripMenuItemCopyObject_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS); }
        }

        /// <summary>
        /// Handles when the user chooses option from the context menu for cutting object
        /// </summary>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Event Arguments</param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this whole form as the object to cut.
                fireEventCutObject(this);
            }
            catch (Exception Ex) { CErrorLog.WriteLog("CFrmOnlineBulkDeal", "m_ToolStripMenuItemCutObject_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS); }
        }

        #region BulkDealConfiguration
        /// <summary>
        /// Opens the bulk-deal configuration dialog on the current m_objBulkDealConfig. When the
        /// dialog raises m_eventApplyBulkDealConfig, the handler below takes the new configuration.
        /// ShowDialog blocks until the dialog closes.
        /// </summary>
        private void m_BtnConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                CFrmBulkDealConfig l_objFrmBulkDealConfig = new CFrmBulkDealConfig(m_objBulkDealConfig);
                l_objFrmBulkDealConfig.m_eventApplyBulkDealConfig += new CFrmBulkDealConfig.m_objApplyBulkDealConfig(l_objFrmBulkDealConfig_m_eventApplyBulkDealConfig);
                l_objFrmBulkDealConfig.TopMost = true;
                l_objFrmBulkDealConfig.ShowDialog();
                // Dispose runs only after the modal dialog has returned, so any apply event has
                // already been handled.
                l_objFrmBulkDealConfig.Dispose();
            }
            catch (Exception Ex) { CErrorLog.WriteLog("CFrmOnlineBulkDeal", "m_BtnConfiguration_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS); }
        }

        /// <summary>
        /// Replaces the reference with the object the dialog passes rather than copying fields into
        /// the old one. Later users of m_objBulkDealConfig therefore see whatever instance the
        /// dialog sent.
        /// </summary>
        void l_objFrmBulkDealConfig_m_eventApplyBulkDealConfig(CBulkDealConfig f_objBulkDealConfig)
        {
            m_objBulkDealConfig = f_objBulkDealConfig;
        }
        #endregion

        /// <summary>
        /// Rebuilds the profile combo. It adds a blank first entry, then the base name of each file
        /// in m_strPortFolioFolderPath whose text parses as XML. Next come the parseable files in
        /// the user's Market Watch portfolio folder whose names are not yet listed. Finally it
        /// selects the workspace description, the current PortfolioName, or the blank entry.
        /// </summary>
        public void AddInBulkDealComboBox()
        {
            int tagcount = 0;
            string[] strarray = null;
            string strfilename = "";
            ((System.Windows.Forms.ComboBox)this.m_ComboBoxProfiles).Items.Clear();
            ((System.Windows.Forms.ComboBox)this.m_ComboBoxProfiles).Items.Add("");
            // One XmlDocument is reused only to test that each file parses; no content is kept
            // from it.
            XmlDocument xmldoc = new XmlDocument();
            bool bIsFileCorrupt = false;
            // A workspace description is written into the combo text before the scan. It therefore
            // shows even when no file is found and the method returns early.
            if (m_bIsComingFromWorkSpace && this.Descr != null && this.Descr != "")
                ((System.Windows.Forms.Control)this.m_ComboBoxProfiles).Text = this.Descr;

            if (Directory.Exists(m_strPortFolioFolderPath))
            {
                // The folder path is split into its parent and its last segment, and the search
                // pattern is that segment followed by \*. This lists the files inside the folder
                // itself.
                foreach (string sfile in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
                {
                    string[] strArr = null;
                    string strChildNode = "";
                    char[] charSeparator = new char[] { '\\' };
                    // The name is the text after the last backslash, up to its first dot. For
                    // example, ...\Tech.Stocks.xml gives Tech.
                    strarray = sfile.Split(charSeparator);
                    strfilename = strarray[strarray.Length - 1];
                    char[] charSeparator1 = new char[] { '.' };
                    strArr = strfilename.Split(charSeparator1);
                    strChildNode = strArr[0];

                    try
                    {
                        // Reading the text and loading it only checks that it is well-formed XML;
                        // any well-formed file counts as a profile.
                        xmldoc.LoadXml(File.ReadAllText(sfile));
                        // The flag is set true only when the text parses, and only then is the
                        // name listed.
                        bIsFileCorrupt = true;
                    }
                    catch (Exception Ex)
                    {
                        CErrorLog.WriteLog("CFrmOnlineBulkDeal", "AddInBulkDealComboBox()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR);
                        // In this folder, a file that is not well-formed XML is deleted. Other
                        // errors, such as a failed read, leave the file in place. A failed delete
                        // is only logged.
                        if (Ex is XmlException)
                        {
                            try { File.Delete(sfile); }
                            catch (Exception ExDel) { CErrorLog.WriteLog("CFrmOnlineBulkDeal", "AddInBulkDealComboBox()", ExDel.Message, (short)CErrorStatus.MessageStatus.ERROR); }
                        }
                        bIsFileCorrupt = false;
                    }

                    if (bIsFileCorrupt)
                    {
                        ((System.Windows.Forms.ComboBox)this.m_ComboBoxProfiles).Items.Add(strChildNode);
                        tagcount++;
                    }
                }
            }
            // The second source is TERMINAL_APP_STARTUP_PATH, then the user folder, then
            // Portfolio\Market Watch.
            string strPatforlio = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserFolderName + @"\Portfolio" + @"\Market Watch";
            if (Directory.Exists(strPatforlio))
            {
                foreach (string sfile in Directory.GetFiles(Path.GetDirectoryName(strPatforlio), Path.GetFileName(strPatforlio) + "\\*"))
                {
                    string[] strArr = null;
                    string strChildNode = "";
                    char[] charSeparator = new char[] { '\\' };
                    // Names are taken here by the same rule as in the first folder.
                    strarray = sfile.Split(charSeparator);
                    strfilename = strarray[strarray.Length - 1];
                    char[] charSeparator1 = new char[] { '.' };
                    strArr = strfilename.Split(charSeparator1);
                    strChildNode = strArr[0];

                    try
                    {
                        // Files here that fail to parse are only logged and skipped, never
                        // deleted.
                        xmldoc.LoadXml(File.ReadAllText(sfile));
                        bIsFileCorrupt = true;
                    }
                    catch (Exception Ex)
                    {
                        CErrorLog.WriteLog("CFrmOnlineBulkDeal", "AddInBulkDealComboBox()", Ex.Message, (short)CErrorStatus.MessageStatus.ERROR);
                        bIsFileCorrupt = false;
                    }

                    if (bIsFileCorrupt)
                    {
                        // A name already in the combo, whether from the first folder or added
                        // earlier here, is not added again.
                        if (!((System.Windows.Forms.ComboBox)this.m_ComboBoxProfiles).Items.Contains(strChildNode))
                        {
                            ((System.Windows.Forms.ComboBox)this.m_ComboBoxProfiles).Items.Add(strChildNode);
                            tagcount++;
                        }
                    }
                }
            }
            // tagcount counts the names added from both folders. With none found, the selection is
            // left as set above.
            if (tagcount == 0)
                return;
            // From a workspace the saved description wins; otherwise the current PortfolioName is
            // shown. If the chosen one is empty, the blank first entry is selected.
            if (m_bIsComingFromWorkSpace)
            {
                if (Descr != null && Descr != "")
                {
                    ((System.Windows.Forms.Control)this.m_ComboBoxProfiles).Text = Descr;
                }
                else
                {
                    ((System.Windows.Forms.ListControl)this.m_ComboBoxProfiles).SelectedIndex = 0;
                }
            }
            else
            {
                if (PortfolioName != "")
                {
                    ((System.Windows.Forms.Control)this.m_ComboBoxProfiles).Text = PortfolioName;
                }
                else
                {
                    ((System.Windows.Forms.ListControl)this.m_ComboBoxProfiles).SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// Tears down every entry of m_objEventBCastHash. Each key is split on '|' and, when vq is
        /// set, vq is called with the major tag plus either 0 and 0, or the minor tag and 1,
        /// depending on the tags.
        /// </summary>
        public void DeInitializeBulkDeal()
        {
            // Grid data is cleared before the subscription keys are walked.
            m_objDataSet.Clear();

            foreach (DictionaryEntry dic in m_objEventBCastHash)
            {
                string strKey = (string)dic.Key;
                string[] sepKeyParam = strKey.Split('|');
                switch (Convert.ToInt32(sepKeyParam[0]))
                {
                    #region EXCH_BSECM
                    // BSECM passes 0 and 0 whatever the minor tag is.
                    case (int)CCommonConstants.MajorTag.BSECM:
                        if (vq != null)
                            vq(Convert.ToInt32(sepKeyParam[0]), 0, 0);
                        break;
                    #endregion end EXCH_BSECM

                    #region EXCH_NSECM
                    case (int)CCommonConstants.MajorTag.NSECM:
                        switch (Convert.ToInt32(sepKeyParam[1]))
                        {
                            #region NSECM.eMinorTag.TICK_BY_TICK
                            // Under NSECM only tick-by-tick and open interest are handled; any
                            // other minor tag calls nothing for that key.
                            case (int)CCommonConstants.NSECM.eMinorTag.TICK_BY_TICK:
                                if (vq != null)
                                    vq(Convert.ToInt32(sepKeyParam[0]), 0, 0);
                                break;
                            #endregion NSECM.eMinorTag.TICK_BY_TICK

                            #region NSECM.eMinorTag.OPEN_INTEREST
                            case (int)CCommonConstants.NSECM.eMinorTag.OPEN_INTEREST:
                                if (vq != null)
                                    vq(Convert.ToInt32(sepKeyParam[0]), Convert.ToInt32(sepKeyParam[1]), 1);
                                break;
                            #endregion NSECM.eMinorTag.OPEN_INTEREST
                        }
                        break;
                    #endregion end EXCH_NSECM

                    #region EXCH_NCDEX
                    // NCDEX, like MCX and NSECD below, passes the key's own minor tag with 1.
                    case (int)CCommonConstants.MajorTag.NCDEX:
                        if (vq != null)
                            vq(Convert.ToInt32(sepKeyParam[0]), Convert.ToInt32(sepKeyParam[1]), 1);
                        break;
                    #endregion end EXCH_NCDEX

                    #region EXCH_MCX_SX
                    case (int)CCommonConstants.MajorTag.MCXSX:
                        switch (Convert.ToInt32(sepKeyParam[1]))
                        {
                            #region MCX_SX_FO
                            // MCXSX tick-by-tick passes 0 and 0 like BSECM, while the USD and
                            // open-interest minors pass their minor tag and 1. Other MCXSX minors
                            // call nothing.
                            case (int)CCommonConstants.MCXSX.eMinorTag.TICK_BY_TICK:
                                if (vq != null)
                                    vq(Convert.ToInt32(sepKeyParam[0]), 0, 0);
                                break;
                            #endregion

                            #region MCX_SX_CD_USD
                            case (int)CCommonConstants.MCXSX.eMinorTag.TICK_BY_TICK_USD:
                                if (vq != null)
                                    vq(Convert.ToInt32(sepKeyParam[0]), Convert.ToInt32(sepKeyParam[1]), 1);
                                break;
                            #endregion

                            #region MCX_SX_OPEN_INTEREST
                            case (int)CCommonConstants.MCXSX.eMinorTag.OPEN_INTEREST:
                                if (vq != null)
                                    vq(Convert.ToInt32(sepKeyParam[0]), Convert.ToInt32(sepKeyParam[1]), 1);
                                break;
                            #endregion
                        }
                        break;
                    #endregion end EXCH_MCX_SX

                    #region EXCH_MCX
                    case (int)CCommonConstants.MajorTag.MCX:
                        if (vq != null)
                            vq(Convert.ToInt32(sepKeyParam[0]), Convert.ToInt32(sepKeyParam[1]), 1);
                        break;
                    #endregion end EXCH_MCX

                    #region EXCH_NSECD
                    case (int)CCommonConstants.MajorTag.NSECD:
                        if (vq != null)
                            vq(Convert.ToInt32(sepKeyParam[0]), Convert.ToInt32(sepKeyParam[1]), 1);
                        break;
                    #endregion end EXCH_NSECD
                }
            }
            // Clearing waits until the loop ends, because a Hashtable cannot be changed while it
            // is being enumerated.
            m_objEventBCastHash.Clear();
        }

        /// <summary>
        /// The list is rebuilt on every hover, so profile files added or removed on disk appear
        /// without reopening the form.
        /// </summary>
        private void m_ComboBoxProfiles_MouseEnter(object sender, EventArgs e)
        {
            AddInBulkDealComboBox();
        }

        /// <summary>
        /// Appends the values, not the keys, of m_objEventBCastHash as strings. The caller's list
        /// is not cleared first, and a Hashtable gives no fixed order.
        /// </summary>
        public void GetKeyCollection(ref ArrayList f_objArrayKeyCollection)
        {
            foreach (DictionaryEntry dic in m_objEventBCastHash)
                f_objArrayKeyCollection.Add(Convert.ToString(dic.Value));
        }

        /// <summary>
        /// Enter in the profile combo acts as the Apply button, called with a null sender and null
        /// arguments.
        /// </summary>
        private void m_ComboBoxProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                m_BtnApply_Click(null, null);
        }


        /// <summary>
        /// This is for making the Event for the Bulkdeal
        /// </summary>
        private void m_ToolStripMenuItemScripPortfolio_Click(object sender, EventArgs e)
        {
            try
            {
                // vn is called only when set; it receives this form, a null second argument and
                // the text Bulk Deal.
                if (vn != null)
                    vn(this, null, "Bulk Deal", new System.EventArgs());
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOnlineBulkDeal", "m_ToolStripMenuItemScripPortfolio_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS);
            }
        }

        /// <summary>
        /// Handle the Events
        /// </summary>
        private void m_ToolStripMenuItemConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the same dialog as the Configuration button and wires it to the same apply
                // handler.
                CFrmBulkDealConfig l_objFrmBulkDealConfig = new CFrmBulkDealConfig(m_objBulkDealConfig);
                l_objFrmBulkDealConfig.m_eventApplyBulkDealConfig += new CFrmBulkDealConfig.m_objApplyBulkDealConfig(l_objFrmBulkDealConfig_m_eventApplyBulkDealConfig);
                l_objFrmBulkDealConfig.TopMost = true;
                l_objFrmBulkDealConfig.ShowDialog();
            }
            catch (Exception Ex) { CErrorLog.WriteLog("CFrmOnlineBulkDeal", "m_ToolStripMenuItemConfiguration_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS); }
        }

        //\\ This event is called when we right click on an item in DataGridView and Selecting predefined Portfolio
        private void m_ToolStripMenuItemPredefinedPortfolio_Click(object sender, EventArgs e)
        {
            // Nothing happens, not even activation, when vn is unset. Otherwise the form is
            // activated and vn is called with Predefined Bulk Deal. PortfolioName, as it stands
            // after that call, is then copied into the combo, the filter criteria description and
            // the window title.
            if (vn != null)
            {
                this.Activate();
                vn(this, null, "Predefined Bulk Deal", new System.EventArgs());
                ((System.Windows.Forms.Control)this.m_ComboBoxProfiles).Text = PortfolioName;
                m_stFilterCriteria.m_strDescr = PortfolioName;
                if (PortfolioName != null && PortfolioName != "")
                {
                    // Tag and Text both become title - name; for example, title T and portfolio P
                    // give T - P. A null or empty name leaves just the title.
                    this.Tag = m_strTitle + " - " + PortfolioName;
                    this.Text = m_strTitle + " - " + PortfolioName;
                }
                else
                {
                    this.Tag = this.Text = m_strTitle;
                }
            }
        }

        private void m_ComboBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps PortfolioName in step with the combo text on each selection change.
            PortfolioName = ((System.Windows.Forms.Control)m_ComboBoxProfiles).Text;
        }

        private void m_ComboBoxProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            // Brings the form above its sibling windows after a mouse button is released over the
            // combo.
            this.BringToFront();
        }

        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // The menu item and the link button share one toggle, so both leave the flag, image
            // and tooltip in the same state.
            m_ButtonLinkUnlink_Click(null, null);
        }

        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            #region Check if already Linked
            // This toggles the link state and raises m_delLinked on link or m_delUnlinked on unlink. The button then
            // shows the opposite action.
            if (this.IsLinkOnlineBulkDeal == false) // Link BulkDeal
            {
                this.IsLinkOnlineBulkDeal = true;
                // The flag is set before the delegate runs, so a subscriber reading
                // IsLinkOnlineBulkDeal already sees the linked state; the same order holds on
                // unlink.
                if (m_delLinked != null)
                    m_delLinked(this);

                ((System.Windows.Forms.Control)this.m_ButtonLinkUnlink).BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                ((System.Windows.Forms.Control)this.m_ButtonLinkUnlink).BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip((System.Windows.Forms.Control)this.m_ButtonLinkUnlink, "Unlink");
            }
            else if (this.IsLinkOnlineBulkDeal == true)
            {
                this.IsLinkOnlineBulkDeal = false;
                if (m_delUnlinked != null)
                    m_delUnlinked(this);

                ((System.Windows.Forms.Control)this.m_ButtonLinkUnlink).BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                ((System.Windows.Forms.Control)this.m_ButtonLinkUnlink).BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip((System.Windows.Forms.Control)this.m_ButtonLinkUnlink, "Link");
            }
            #endregion
        }

        #region m_dgvGridView_DoubleClick(object sender, EventArgs e)
        /// <summary>
        /// A double-click is forwarded to m_DgvControl_DoubleClick only while the window is linked;
        /// when unlinked it does nothing.
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.IsLinkOnlineBulkDeal == true)
                    m_DgvControl_DoubleClick(sender, e);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmOnlineBulkDeal", "m_dgvGridView_DoubleClick()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS);
            }
        }
        #endregion end m_dgvGridView_DoubleClick(object sender, EventArgs e)

        /// <summary>
        /// for filling filter
        /// </summary>
        private void FillFilter()
        {

            // Adds six items in a fixed order: Equity, FUTURE, NEAR, NEXT, FAR, OPTION. Each
            // item's value is the item count at the moment it is added, which is its index as long
            // as the combo starts empty. SetItemChecked later relies on that index.
            CTPCheckComboBoxItemMVT lv_FilterDefault = new CTPCheckComboBoxItemMVT("Equity", m_TPComboBoxFilter.Items.Count);
            lv_FilterDefault.Name = "Equity".ToUpper();
            lv_FilterDefault.Tag = "Equity";
            m_TPComboBoxFilter.Items.Add(lv_FilterDefault);

            CTPCheckComboBoxItemMVT lv_FilterDefaultFut = new CTPCheckComboBoxItemMVT("FUTURE", m_TPComboBoxFilter.Items.Count);
            // Tag is the key every other method matches on. Name can differ from it, as
            // FUTURES-ALL does for FUTURE.
            lv_FilterDefaultFut.Name = "FUTURES-ALL";
            lv_FilterDefaultFut.Tag = "FUTURE";
            m_TPComboBoxFilter.Items.Add(lv_FilterDefaultFut);

            CTPCheckComboBoxItemMVT lv_FilterDefaultNear = new CTPCheckComboBoxItemMVT("NEAR", m_TPComboBoxFilter.Items.Count);
            lv_FilterDefaultNear.Name = "NEAR";
            lv_FilterDefaultNear.Tag = "NEAR";
            m_TPComboBoxFilter.Items.Add(lv_FilterDefaultNear);


            CTPCheckComboBoxItemMVT lv_FilterDefaultNext = new CTPCheckComboBoxItemMVT("NEXT", m_TPComboBoxFilter.Items.Count);
            lv_FilterDefaultNext.Name = "NEXT";
            lv_FilterDefaultNext.Tag = "NEXT";
            m_TPComboBoxFilter.Items.Add(lv_FilterDefaultNext);

            CTPCheckComboBoxItemMVT lv_FilterDefaultFar = new CTPCheckComboBoxItemMVT("FAR", m_TPComboBoxFilter.Items.Count);
            lv_FilterDefaultFar.Name = "FAR";
            lv_FilterDefaultFar.Tag = "FAR";
            m_TPComboBoxFilter.Items.Add(lv_FilterDefaultFar);

            CTPCheckComboBoxItemMVT lv_FilterDefaultOpt = new CTPCheckComboBoxItemMVT("OPTION", m_TPComboBoxFilter.Items.Count);
            lv_FilterDefaultOpt.Name = "OPTIONS";
            lv_FilterDefaultOpt.Tag = "OPTION";
            m_TPComboBoxFilter.Items.Add(lv_FilterDefaultOpt);
            // When a workspace is loading, the saved m_strFilters decides which items start
            // checked. Otherwise every item is checked, and the list and string are rebuilt from
            // them.
            if (CheckWorkSpaceLoad == true)
            {


                if (m_strFilters != "" && m_strFilters != null)
                {
                    // Each '^'-separated number maps 0 to 5 onto NEAR, NEXT, FAR, FUTURE, OPTION
                    // and Equity. The matching eFilterMode is added to m_ArrReqFilterList and the
                    // item with that tag is checked. FillFilterArray writes eFilterMode values, so
                    // a string it saved reads back to the same items only while those values
                    // follow this order.
                    string[] strFilter = m_strFilters.Split('^');
                    string strTag = "";

                    foreach (string strFilt in strFilter)
                    {
                        switch (Convert.ToInt32(strFilt))
                        {
                            case 0:
                                strTag = "NEAR";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.NEAR);
                                break;
                            case 1:
                                strTag = "NEXT";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.NEXT);
                                break;
                            case 2:
                                strTag = "FAR";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.FAR);
                                break;
                            case 3:
                                strTag = "FUTURE";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.FUTURE);
                                break;
                            case 4:
                                strTag = "OPTION";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.OPTION);
                                break;
                            case 5:
                                strTag = "Equity";
                                m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.Equity);
                                break;
                        }

                        // Finds the item by its tag, checks it through its stored index, and stops
                        // at the first match.
                        for (int nCnt = 0; nCnt < this.m_TPComboBoxFilter.Items.Count; nCnt++)
                        {
                            CTPCheckComboBoxItemMVT lv_FilterCnt = (CTPCheckComboBoxItemMVT)this.m_TPComboBoxFilter.Items[nCnt];
                            if (strTag == lv_FilterCnt.Tag.ToString())
                            {
                                this.m_TPComboBoxFilter.SetItemChecked(lv_FilterCnt.Value, true);
                                break;
                            }
                        }
                    }
                }

                else
                {
                    // A workspace with no saved filters starts with every item checked, just as a
                    // new window does.
                    m_TPComboBoxFilter.selectAllItems();
                    this.FillFilterArray();
                }
            }
            else
            {
                m_TPComboBoxFilter.selectAllItems();
                this.FillFilterArray();
            }
        }

        /// <summary>
        /// Rebuilds m_ArrReqFilterList from the checked items in combo order, not in the order they
        /// were checked, then stores it in m_strFilters. For example, with Equity and NEAR checked,
        /// the list holds Equity then NEAR, and the string is those two numbers joined by '^'. With
        /// nothing checked, both are empty.
        /// </summary>
        private void FillFilterArray()
        {

            m_ArrReqFilterList.Clear();
            StringBuilder strfilter = new StringBuilder();
            foreach (CTPCheckComboBoxItemMVT Value in this.m_TPComboBoxFilter.Items)
            {
                if (this.m_TPComboBoxFilter.CheckedItems.Contains(Value))
                {
                    // Tags are compared case-sensitively, so Equity must keep this exact spelling
                    // in FillFilter as well.
                    if (Value.Tag.ToString() == "NEAR")
                        m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.NEAR);

                    else if (Value.Tag.ToString() == "NEXT")
                        m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.NEXT);

                    else if (Value.Tag.ToString() == "FAR")
                        m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.FAR);

                    else if (Value.Tag.ToString() == "FUTURE")
                        m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.FUTURE);

                    else if (Value.Tag.ToString() == "OPTION")
                        m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.OPTION);

                    else if (Value.Tag.ToString() == "Equity")
                        m_ArrReqFilterList.Add((int)CCommonConstants.eFilterMode.Equity);

                }
            }
            for (int i = 0; i < m_ArrReqFilterList.Count; i++)
            {
                // A separator goes before every entry except the first, so three entries give
                // a^b^c with no trailing '^'.
                if (i != 0)
                {
                    strfilter.Append('^');
                }
                strfilter.Append(m_ArrReqFilterList[i].ToString());
            }

            this.m_strFilters = strfilter.ToString();
        }

        #region  m_TPComboBoxFilter_CheckStateChanged(object sender, ItemCheckEventArgs e)
        /// <summary>
        /// Keeps FUTURE consistent with the expiry items. Touching NEAR, NEXT or FAR unchecks
        /// FUTURE, and checking FUTURE checks all three. The handler detaches itself first because
        /// SetItemChecked raises ItemCheck again and would re-enter here; it reattaches at the end.
        /// </summary>
        private void m_TPComboBoxFilter_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    m_TPComboBoxFilter.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                    CheckedListBox cbx = (CheckedListBox)sender;

                    // The item acted on is taken from SelectedItem, not from the event's index, so
                    // it is the highlighted entry.
                    if (cbx.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT item = (CTPCheckComboBoxItemMVT)cbx.SelectedItem;
                        // For NEAR, NEXT or FAR, FUTURE is unchecked whichever way the item
                        // changes. For example, unchecking NEXT while all are checked leaves NEAR
                        // and FAR checked and FUTURE cleared.
                        if (item.Tag.ToString() != "FUTURE" && item.Tag.ToString() != "OPTION" && item.Tag.ToString() != "Equity")
                        {
                            for (int nCnt = 0; nCnt < m_TPComboBoxFilter.Items.Count; nCnt++)
                            {
                                CTPCheckComboBoxItemMVT kk = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[nCnt];

                                if (kk.Tag.ToString() == "FUTURE" && m_TPComboBoxFilter.CheckedIndices.Contains(kk.Value))
                                {
                                    m_TPComboBoxFilter.SetItemChecked(kk.Value, false);
                                }

                            }
                        }
                        else if (item.Tag.ToString() == "FUTURE" && e.NewValue == CheckState.Checked)
                        {
                            for (int nCnt = 0; nCnt < m_TPComboBoxFilter.Items.Count; nCnt++)
                            {
                                CTPCheckComboBoxItemMVT kk = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[nCnt];
                                if (kk.Tag.ToString() != "OPTION" && kk.Tag.ToString() != "FUTURE" && kk.Tag.ToString() != "Equity")
                                {
                                    if (!m_TPComboBoxFilter.CheckedIndices.Contains(kk.Value))
                                        m_TPComboBoxFilter.SetItemChecked(kk.Value, true);
                                }

                            }
                        }
                    }
                    m_TPComboBoxFilter.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmEventTracker", "m_TPComboBoxExchange_CheckStateChanged()", Ex.Message, (short)CErrorStatus.MessageStatus.OTHERS);
            }
        }
        #endregion  m_TPComboBoxFilter_CheckStateChanged(object sender, ItemCheckEventArgs e)

        /// <summary>
        /// Shows Stop in place of Start, moves focus to it and clears m_bStopOnlineBulkDeal; the
        /// Stop handler below does the reverse and sets the flag.
        /// </summary>
        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)this.m_BtnStop).Visible = true;
            ((System.Windows.Forms.Control)this.m_BtnStart).Visible = false;
            ((System.Windows.Forms.Control)this.m_BtnStop).Focus();
            m_bStopOnlineBulkDeal = false;
        }

        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)this.m_BtnStart).Visible = true;
            ((System.Windows.Forms.Control)this.m_BtnStop).Visible = false;
            ((System.Windows.Forms.Control)this.m_BtnStart).Focus();
            m_bStopOnlineBulkDeal = true;
        }

        /// <summary>
        /// Method to load frmconfig
        /// </summary>
        private void m_BtnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Any earlier event-tracker configuration form is disposed before a new one is
                // built on this form and m_objEventTrackerConfiguration. The new one stays in the
                // field after its modal run.
                if (m_objFrmEventTrackerConfiguration != null)
                    m_objFrmEventTrackerConfiguration.Dispose();
                m_objFrmEventTrackerConfiguration = new CFrmEventTrackerConfiguration(this, m_objEventTrackerConfiguration);
                m_objFrmEventTrackerConfiguration.m_EventConfApply += new CFrmEventTrackerConfiguration.m_objConfigurationApply(m_objEventTrackerConfiguration_m_EventConfApply);
                m_objFrmEventTrackerConfiguration.TopMost = true;
                m_objFrmEventTrackerConfiguration.ShowDialog();
            }
            catch (Exception Ex) { CErrorLog.WriteLog(m_strFormName, "m_BtnConfig_Click()", Ex.Message, (short)CErrorStatus.MessageStatus.SCRIP_LIST); }
        }
        #endregion end events


    }
}
