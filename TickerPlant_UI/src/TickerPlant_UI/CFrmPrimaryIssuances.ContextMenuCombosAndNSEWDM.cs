/*
 * Handles the data grid's context-menu actions (chart, quote, time and sales, copy, cut and window
 * state), a BSE corporate-bond detail lookup on cell click, and the background fetch that fills
 * the grid's data set. ProcessFunctionAsync raises the base request event to fill either
 * m_objGlobalDSForNSEWDM or m_objDataSet. It then stamps each row with a '|'-separated key in the
 * "Key" column and, on the non-NSEWDM path, with an InstrumentDescription text. The chart, quote
 * and time-and-sales handlers later read that key from the selected row and pass it on, so they
 * have nothing to act on until a fetch has written keys. Window state is tracked in the shared
 * flags m_bMinimize, m_bMaximize and m_bCheckWorkSpaceLoad, which the minimize, maximize and
 * restore handlers read and update.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_ACE;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmPrimaryIssuances : frmUIBaseAsync
    {
        #region Variable declaration

        /// <summary>
        /// Name of the grid column that holds each row's composite key. CreateChartKeyForNSEWDM
        /// adds and fills it, and the chart, quote and time-and-sales handlers read it from the
        /// selected row. In the key, field 0 is the instrument type id and field 1 is the segment
        /// id.
        /// </summary>
        const string COLUMN_NAME_CHART_KEY = "Key";
        #endregion

        #region Methods


        #region Events


        #region  Chart Events
        /// <summary>
        /// Builds a chart request for the grid row of the first selected cell. It reads that row's
        /// key, splits it on '|', picks a view title from the instrument type and segment, and
        /// fires the chart event with the key and the title. When the row has no key, it returns
        /// without firing anything.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler only acts on a populated grid with more than three columns;
                // otherwise the click does nothing.
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 3)
                {
                    string strKey = "";
                    string strStock = "";
                    string strViewTitle = "";
                    int nSegment = 0;
                    int nInstrId = 0;
                    string strInstrGroupName = m_TPComboBoxInstrumentType.Text;
                    int nWDMCode = 0;
                    string strDate = "";
                    string strDMAG = "";
                    string strChartTitle = "";


                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        // Only the row of the first entry in SelectedCells is used. A right-click
                        // selects the clicked cell first (see m_dgvGridView_MouseDown), so this is
                        // normally the row under the cursor.
                        int nIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                        if (m_dgvGridView.Columns.Contains(COLUMN_NAME_CHART_KEY) && (m_dgvGridView.Rows[nIndex].Cells[COLUMN_NAME_CHART_KEY].Value != null & m_dgvGridView.Rows[nIndex].Cells[COLUMN_NAME_CHART_KEY].Value != ""))
                        {
                            strKey = Convert.ToString(m_dgvGridView.Rows[nIndex].Cells[COLUMN_NAME_CHART_KEY].Value);
                        }
                        // A row without a key cannot be charted, so no event is fired in that
                        // case.
                        if (strKey == "" || strKey == null)
                        {
                            return;
                        }

                        // SymbolForChart holds the InstrumentDescription copied in by
                        // CreateChartKeyForNSEWDM. When the column or value is absent, strStock
                        // stays empty and the titles below carry only their prefix.
                        if (m_dgvGridView.Columns.Contains("SymbolForChart") && m_dgvGridView.Rows[nIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nIndex].Cells["SymbolForChart"].Value != "")
                        {
                            strStock = m_dgvGridView.Rows[nIndex].Cells["SymbolForChart"].Value.ToString();
                        }

                        // A key with fewer than two fields makes arrKey[1] throw
                        // IndexOutOfRangeException. A non-numeric field makes Convert.ToInt32
                        // throw FormatException. In both cases the outer catch logs the error and
                        // no chart event fires.
                        string[] arrKey = strKey.Split('|');

                        nInstrId = Convert.ToInt32(arrKey[0]);

                        nSegment = Convert.ToInt32(arrKey[1]);

                        // Title prefixes are "NSE" for NSEWDM, "FIMMDA" for FIMMDA and "CCIL" for
                        // NDS. For any other instrument type or segment, strViewTitle stays empty,
                        // but the event below is still fired with the key.
                        switch (nInstrId)
                        {
                            case (int)CUIFunctions.enumInstrumentType.NSEWDM:
                                switch (nSegment)
                                {
                                    case (int)CUIFunctions.enumSegment.NSEWDM_DEPOSITS:
                                        strDMAG = "NSE";
                                        strViewTitle = strDMAG + " " + strStock.Trim() + " " + strDate;
                                        break;

                                    case (int)CUIFunctions.enumSegment.NSEWDM_NSEWDM:
                                        strDMAG = "NSE";
                                        strViewTitle = strDMAG + " " + strStock.Trim();
                                        break;
                                }//end of switch
                                break;

                            case (int)CUIFunctions.enumInstrumentType.FIMMDA:
                                switch (nSegment)
                                {
                                    case (int)CUIFunctions.enumSegment.FIMMDA_FIMMDA:
                                        strDMAG = "FIMMDA";
                                        // The delegate m_delFIMMDAGetChartTitle is only called when it is set and a
                                        // symbol exists; otherwise the title is just "FIMMDA "
                                        // with an empty chart title.
                                        if (m_delFIMMDAGetChartTitle != null && strStock != "")
                                        {
                                            // Only the text after the last '|' of the symbol is
                                            // passed to the delegate, which fills strChartTitle by
                                            // ref. For "A|B" that is "B". With no '|', LastIndexOf
                                            // gives -1, so the whole symbol is passed.
                                            m_delFIMMDAGetChartTitle.Invoke(strStock.Substring(strStock.LastIndexOf('|') + 1), ref strChartTitle);
                                        }
                                        strViewTitle = strDMAG + " " + strChartTitle;
                                        break;
                                }
                                break;

                            case (int)CUIFunctions.enumInstrumentType.NDS:
                                switch (nSegment)
                                {
                                    case (int)CUIFunctions.enumSegment.NDS_OM_DEPOSIT:
                                        strDMAG = "CCIL";
                                        nWDMCode = Convert.ToInt32(strKey[6]);
                                        // The date is the value's seconds counted from midnight on
                                        // 1 Jan 1980, the same reference
                                        // ConvertDateTimeToMsgTimeStamp uses. "ddMMMyyyy" with
                                        // ToUpper gives a two-digit day, an upper-case month
                                        // abbreviation and a four-digit year.
                                        DateTime dt = Convert.ToDateTime("01/01/1980");
                                        dt = dt.AddSeconds(nWDMCode);
                                        strDate = dt.Date.ToString("ddMMMyyyy").ToUpper();
                                        // Reading SeriesForChart throws if the column is missing
                                        // or the cell is null, and the outer catch then logs
                                        // without firing the chart event.
                                        strViewTitle = strDMAG + " " + m_dgvGridView.Rows[nIndex].Cells["SeriesForChart"].Value.ToString(); ;
                                        break;

                                    case (int)CUIFunctions.enumSegment.NDS_OM_PRIMARY:
                                        strDMAG = "CCIL";
                                        strViewTitle = strDMAG + " " + strStock.Trim();
                                        break;

                                    case (int)CUIFunctions.enumSegment.NDS_OM_SECONDERY_PRIMARYMARKET:
                                        strDMAG = "CCIL";
                                        strViewTitle = strDMAG + " " + strStock.Trim();
                                        break;

                                    case (int)CUIFunctions.enumSegment.NDS_OM_CURRENCY_OPTION:
                                        strDMAG = "CCIL";
                                        strViewTitle = strDMAG + " " + strStock.Trim();
                                        break;

                                    case (int)CUIFunctions.enumSegment.NDS_OM_SPCL_COUPON:
                                        string strCouponRate = "";
                                        string strExpiryDate = "";
                                        char chInterestBasis;

                                        // This segment needs a key with at least ten fields.
                                        // Convert.ToChar on field 9 also needs that field to be
                                        // exactly one character, or it throws FormatException.
                                        strCouponRate = arrKey[7].ToString();

                                        strExpiryDate = arrKey[8].ToString();

                                        chInterestBasis = Convert.ToChar(arrKey[9]);

                                        strDMAG = "CCIL";
                                        strViewTitle = strDMAG + " " + m_dgvGridView.Rows[nIndex].Cells["SeriesForChart"].Value.ToString();

                                        break;
                                    case (int)CUIFunctions.enumSegment.NDS_OM_NCD_DEBT:
                                        strDate = "";
                                        // The NCD debt segment takes its symbol from key field 3,
                                        // so the key needs at least four fields.
                                        strStock = arrKey[3].ToString();
                                        strDMAG = "CCIL";
                                        strViewTitle = strDMAG + " " + m_dgvGridView.Rows[nIndex].Cells["SeriesForChart"].Value.ToString();
                                        break;
                                }
                                break; ;
                        }
                    }
                    // The form's message type and view type go out with the key and title, so the
                    // receiver can tell which kind of view asked for the chart.
                    fireApplychartevent(m_nMsgType, m_strViewType, strKey, strViewTitle);


                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the user sees no error and no chart opens.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message);
            }
        }
        #endregion Chart Events


        #region Get Quote
        /// <summary>
        /// Sends a get-quote request for the selected row's key, with the form itself as the source
        /// and type 0. It returns quietly when the row has no key.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 3)
                {
                    int nType = 0;
                    string strKey = "";
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int nIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                        if (m_dgvGridView.Columns.Contains(COLUMN_NAME_CHART_KEY) && (m_dgvGridView.Rows[nIndex].Cells[COLUMN_NAME_CHART_KEY].Value != null & m_dgvGridView.Rows[nIndex].Cells[COLUMN_NAME_CHART_KEY].Value != ""))
                        {
                            strKey = Convert.ToString(m_dgvGridView.Rows[nIndex].Cells[COLUMN_NAME_CHART_KEY].Value);
                        }
                    }
                    if (strKey == "" || strKey == null)
                    {
                        return;
                    }
                    AttachGetQuoteEvent(this, strKey, nType);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", ex.Message);
            }
        }
        #endregion Get Quote

        #region TimeAndSales
        /// <summary>
        /// Opens time and sales for the selected row's key with type 0. Unlike the chart and quote
        /// handlers, the cell value is not checked for null before ToString. A null key cell
        /// therefore throws, and the catch logs it, so nothing opens.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 3)
                {

                    int nType = 0;
                    string strKey = "";
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int nIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        if (m_dgvGridView.Columns.Contains(COLUMN_NAME_CHART_KEY))
                        {
                            strKey = m_dgvGridView.Rows[nIndex].Cells[COLUMN_NAME_CHART_KEY].Value.ToString();
                        }
                    }
                    if (strKey == "" || strKey == null)
                    {
                        return;
                    }
                    AttachTimeAndSalesEvent(strKey, nType);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTimeAndSales_Click()", ex.Message);
            }
        }
        #endregion TimeandSales


        #endregion

        private short FillInstrumentNameComboBox(string f_strInstrumentType)
        {
            return (int) enumApiReturnCodes.FUNCTION_SUCCESS;
        }

        private short FillREPOIndicatorCombo()
        {
            return (int) enumApiReturnCodes.FUNCTION_SUCCESS;
        }

        private short FillBookIndicatorCombBox()
        {
            return (int) enumApiReturnCodes.FUNCTION_SUCCESS;
        }

        private string GetFilterCondition()
        {
            try
            {
                string strInstrumentTypeName = "";
                string strBookIndicatorName = "";
                StringBuilder objStringBuilder = new StringBuilder("");

               

                //In case of Book Indicator All do nothing
                if (strBookIndicatorName != "")
                {
                    if (strBookIndicatorName == "REGULAR")
                    {
                        // The 'WHIS' market type splits the choices. REGULAR and ODDLOT exclude
                        // it, while WI REGULAR and WI ODDLOT require it. NOT LIKE with no wildcard
                        // matches exactly like an inequality test.
                        objStringBuilder.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE + "' AND [sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if (strBookIndicatorName == "ODDLOT")
                    {
                        objStringBuilder.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + "' AND [sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if (strBookIndicatorName == "WI REGULAR")
                    {
                        objStringBuilder.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE + "' AND [sMarketType] ='WHIS'");
                    }
                    else if (strBookIndicatorName == "WI ODDLOT")
                    {
                        objStringBuilder.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + "' AND [sMarketType] ='WHIS'");
                    }
                }

                //In case of Instrument Name All do nothing
                if (strInstrumentTypeName != "ALL" && strInstrumentTypeName != "")
                {
                    // The "and" joiner is added only when a book-indicator clause already exists,
                    // so an instrument clause on its own has no leading conjunction.
                    if (objStringBuilder.ToString() == "")
                    {
                        objStringBuilder.Append("sInstrumentValue = '" + strInstrumentTypeName + "'");
                    }
                    else
                    {
                        objStringBuilder.Append("and sInstrumentValue = '" + strInstrumentTypeName + "'");
                    }
                }
                return objStringBuilder.ToString();

            }
            catch (Exception)
            {
                // Any exception while building the filter yields an empty string, which means no
                // filtering.
                return "";
            }
        }

        #endregion Methods

        #region Events
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    int nCount = m_dgvGridView.Rows.Count;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the event fires, so any code reacting to the copy event
                // already sees a cut/copy in progress.
                m_bIsCutCopyOperation = true;
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (int)enumErrorLevel.RELEASE);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // As with copy, the flag is raised before the cut event fires.
                m_bIsCutCopyOperation = true;
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (int)enumErrorLevel.RELEASE);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizing marks m_bMinimize and clears m_bMaximize. The restore handler reads both
        /// flags to decide what to do next.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // On this path, the minimize flag is cleared, the form is marked maximized, and
            // Maximise(this) resizes it.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Restore handling has three cases. Right after a workspace load, it applies the default
        /// size and location once and clears the load flag. When minimized but not maximized, it
        /// maximizes. When maximized, it puts back the saved size and location and clears both
        /// flags. With neither flag set, it does nothing.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = this.m_objDefaultSize;
                this.Location = this.m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion Events

        /// <summary>
        /// On a right-click, this prepares the context menu and selects the cell under the cursor.
        /// The menu handlers read SelectedCells[0], so they then act on the row that was clicked.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                //Check if MouseButtons.Right has been pressed or not
                if (e.Button == MouseButtons.Right)
                {
                    // The Opening handler is called directly with null sender and args, so it must
                    // not depend on either.
                    m_ContextMenuStrip_Opening(null, null);

                    // Get the row and column index of the cell on which right mouse button was pressed
                    DataGridView.HitTestInfo objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);

                    //If cell has been selected
                    if (objHitTestInfo.RowIndex >= 0)
                    {
                        //Select cell on which right mouse button was pressed
                        m_dgvGridView[Math.Max(objHitTestInfo.ColumnIndex, 0), objHitTestInfo.RowIndex].Selected = true;
                    }

                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (int)enumErrorLevel.HIGH);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clicking a cell in the first column of a BSE grid with CORPORATE BONDS selected shows
        /// the bond details through the delegate m_delCorporateBondDetail. Every other click returns early.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string strSegmentName = m_TPComboBoxExchange.Text;
                // Only real cells of column 0 pass. Row and column headers (index -1) and every
                // other column return at once.
                if (e.ColumnIndex > 0 || e.ColumnIndex == -1 || e.RowIndex == -1)
                {
                    return;
                }
                if (strSegmentName != "BSE")
                {
                    return;
                }
                // A null cell value throws here, and the catch logs it without showing details.
                string strScripID = m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
                DataSet objDataSetLocal = new DataSet();
                DataTable objDataTable;
                int nSegmentId = 0;
                int nInstrumentType = 0;
                DataView objDataView = m_objDataSet.Tables[0].DefaultView;
                // Doubling single quotes keeps the RowFilter literal intact: a scrip id AB'C
                // becomes 'AB''C'. The filter stays set on the table's DefaultView after this
                // method returns.
                objDataView.RowFilter = "sScripId ='" + strScripID.Replace("'", "''") + "'";
                // A fresh request structure replaces the shared one on every click. If the
                // corporate-bond check below fails, the structure is still sent, but with default
                // field values.
                m_stRequestStructure = new tagInfoFeedRequestStructure();

                if (strSegmentName != "")
                {
                    nSegmentId = CUIFunctions.GetSegmentIdForString(strSegmentName);
                }

                string strInstrumentType = m_TPComboBoxInstrumentType.Text.ToString();
                if (strSegmentName == "BSE" && strInstrumentType == "CORPORATE BONDS" && objDataView.Count > 0)
                {
                    nInstrumentType = (int)CUIFunctions.enumInstrumentType.BSECOM;
                    m_stRequestStructure.l_nSegmentId = nSegmentId;
                    m_stRequestStructure.l_nInstrumentType = nInstrumentType;
                    m_stRequestStructure.l_nMsgCode = Convert.ToInt16((int)WebServiceConstant.MsgCode.TERMINAL_TOUCHLINE_DATA);
                    string strfilter ="";
                    // The filter has the form "|colId=value|colId=value|colId=value|". It carries
                    // the primary-issuance-debt scrip group, the scrip id, and the ISIN taken from
                    // the first matching view row. ASCII encoding turns any non-ASCII character
                    // into '?'.
                    strfilter = "|" + (int)CUIFunctions.enumColName.BSECOM_COL_ScripGroup + "=" + (short)enumBSECOM_ScripGroup.BSE_PRIMARY_ISSUANCE_DEBT + '|' + (int)CUIFunctions.enumColName.BSECOM_COL_ScripId + "=" + strScripID + '|' + (int)CUIFunctions.enumColName.BSECOM_COL_VI_INTERNATIONALISIN_NO + "=" + objDataView[0].Row[COLUMN_NAME_ISIN_NO].ToString().Trim() + '|';
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strfilter);
                }
                // RaiseBaseEvent fills objDataSetLocal by ref. Its first table is what the detail
                // delegate receives.
                RaiseBaseEvent(this, m_stRequestStructure, ref objDataSetLocal);
                ArrayList objParam;
                if (objDataSetLocal != null)
                {
                    if (objDataSetLocal.Tables.Count > 0)
                    {
                        objDataTable = objDataSetLocal.Tables[0];
                        if (m_delCorporateBondDetail != null)
                        {
                            objParam = new ArrayList();
                            // When the scrip is not in the view, m_delCorporateBondDetail is still called, but with an
                            // empty parameter list.
                            if (objDataView.Count > 0)
                            {
                                // The values are passed by position only: name, scrip id, face
                                // value, rating, coupon rate, maturity date, ISIN, last traded
                                // price, traded volume. Changing this order changes what each slot
                                // means to the receiver.
                                objParam.Add(objDataView[0].Row[TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString().Trim());//instrument Name
                                objParam.Add(strScripID);//Instrument ScripId
                                objParam.Add(objDataView[0].Row[COLUMN_NAME_FACE_VALUE].ToString().Trim());//Face Value
                                objParam.Add(objDataView[0].Row[COLUMN_NAME_RATING].ToString().Trim());//Rating
                                objParam.Add(objDataView[0].Row["nCouponRate"].ToString().Trim());//Coupon rate
                                objParam.Add(objDataView[0].Row[TERMINAL_COLUMN_CCIL_MATURITY_DATE_VALUE].ToString().Trim());//maturity date
                                objParam.Add(objDataView[0].Row[COLUMN_NAME_ISIN_NO].ToString().Trim());//ISIN NO
                                objParam.Add(objDataView[0].Row["nLastTradedPrice"].ToString().Trim());//LTP
                                objParam.Add(objDataView[0].Row["nTradedVolume"].ToString().Trim());//LTT Value
                            }
                            m_delCorporateBondDetail.Invoke(nSegmentId,objDataTable,objParam);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_dgvGridView_CellClick()", ex.Message, (int)enumErrorLevel.RELEASE);
            }
        }
        /// <summary>
        /// Converts date type value into int32
        /// </summary>
        /// <param name="f_dtDateTime"></param>
        /// <returns></returns>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                // The reference point is midnight on 1 Jan 1980. Results are seconds since then.
                DateTime objRefDate = new DateTime(1980, 1, 1, 0, 0, 0);
                long nSeconds = 0;

                // Dates before the reference return the conversion error code rather than a
                // negative count.
                if (f_dtDateTime.Date < objRefDate.Date)
                {
                    return (int)CUIFunctions.enumNSEFOMessages.INFO_FEED_ERROR_IN_CONVERSION; ;
                }
                // The time of day is dropped through .Date. Ticks are 100 ns units, so dividing by
                // 10,000,000 gives whole seconds; one day after the reference gives 86,400.
                nSeconds = (f_dtDateTime.Date.Ticks - objRefDate.Ticks) / 10000000;
                // Past int.MaxValue seconds (about 68 years after the reference), Convert.ToInt32
                // throws OverflowException. The catch then returns the same error code.
                return Convert.ToInt32(nSeconds);
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "ConvertDateTimeToMsgTimeStamp()", ex.Message, (int)enumErrorLevel.HIGH);
                return (int)CUIFunctions.enumNSEFOMessages.INFO_FEED_ERROR_IN_CONVERSION;
            }
        }

        private void m_ButtonApplyNSEWDM_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker texts are copied as displayed, so the request carries dates in
                // whatever format the pickers show.
                m_stFilterCriteria.m_strFromdate = m_DateTimeDealtDate.Text;
                m_stFilterCriteria.m_strToDate = m_DateTimeDealtToDate.Text;

                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ButtonApplyNSEWDM_Click()", ex.Message, (int)enumErrorLevel.RELEASE);
            }
        }

        /// <summary>
        /// Adds the Key, SymbolForChart and SeriesForChart columns to the first table and gives
        /// each row a key built by CNSEWDMTouchlineDetail.CreateKey. Each key is also collected in
        /// m_objArrayKeyCollection. The parameter is named m_objDataSet and hides the field of the
        /// same name, so every use here, including the lock, refers to the set passed in.
        /// </summary>
        private void CreateChartKeyForNSEWDM(DataSet m_objDataSet)
        {
            try
            {
                lock (m_objDataSet)
                {
                    int nSegmentId = 0;
                    int nInstrumentType = 0;

                    string strSegmentvalue = "";
                    string strInstrgroupName = "";

                    string strSymbol = "";
                    string strInstrumentDescription = "";


                    int nWDMCode = 0;
                    string strKey = "";


                    // The key collection is emptied first, so after the call it holds only keys
                    // from this set. It ends up empty when the set has no rows.
                    m_objArrayKeyCollection.Clear();

                    int nCount = m_dgvGridView.RowCount;

                    #region GCHart and SymbolForChart

                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {

                        // Columns are added only when absent, because DataColumnCollection.Add
                        // throws DuplicateNameException on a repeated name when the same set is
                        // processed again.
                        if (!m_objDataSet.Tables[0].Columns.Contains(COLUMN_NAME_CHART_KEY))
                        {
                            m_objDataSet.Tables[0].Columns.Add(COLUMN_NAME_CHART_KEY);
                        }

                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }

                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }

                        for (int nIndex = 0; nIndex < m_objDataSet.Tables[0].Rows.Count; nIndex++)
                        {
                            strSegmentvalue = m_TPComboBoxExchange.Text;
                            strInstrgroupName = m_TPComboBoxInstrumentType.Text;
                            // Keys are produced only when the exchange combo reads "NSE". For any
                            // other text, rows keep an empty Key and the collection stays empty.
                            switch (strSegmentvalue)
                            {
                                case "NSE":
                                    // The segment is always NSEWDM_DEPOSITS here. The
                                    // instrument-type argument becomes NSEWDM_NSEWDM only for the
                                    // "WDM" group and otherwise stays 0.
                                    nSegmentId = (int)CUIFunctions.enumSegment.NSEWDM_DEPOSITS;
                                    if (strInstrgroupName == "WDM")
                                    {
                                        nInstrumentType = (int)CUIFunctions.enumSegment.NSEWDM_NSEWDM;
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                    {
                                        // A DBNull code cell makes Convert.ToInt32 throw
                                        // InvalidCastException. The catch then stops the loop,
                                        // leaving later rows without keys.
                                        nWDMCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nIndex][TERMINAL_COLUMN_NFTCODE]);
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                                    {
                                        strSymbol = m_objDataSet.Tables[0].Rows[nIndex]["sSymbol"].ToString();
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
                                    {
                                        strInstrumentDescription = m_objDataSet.Tables[0].Rows[nIndex]["InstrumentDescription"].ToString().Trim();
                                        m_objDataSet.Tables[0].Rows[nIndex]["SymbolForChart"] = strInstrumentDescription;//Added for charts
                                    }

                                    // A -1 from CreateKey ends the whole method. Rows before it
                                    // keep their keys, rows after it get none, and the collection
                                    // holds only the keys made so far.
                                    if (-1 == TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nWDMCode,System.Text.Encoding.ASCII.GetBytes(strSymbol), ref strKey))
                                    {
                                        return;
                                    }
                                    // Each row's key and the collection entry are written in the
                                    // same row order.
                                    m_objDataSet.Tables[0].Rows[nIndex][COLUMN_NAME_CHART_KEY] = strKey;
                                    m_objArrayKeyCollection.Add(strKey);
                                    break;
                            }
                        }
                    }
                    #endregion GChart and SymbolForChart
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CreateChartKeyForNSEWDM()", ex.Message, (int)enumErrorLevel.HIGH);
            }
        }

        /// <summary>
        /// Runs the pending request and post-processes the reply. The NSEWDM path refills
        /// m_objGlobalDSForNSEWDM and builds its keys. The other path refills m_objDataSet, builds
        /// keys through CreateChartKey, and adds InstrumentDescription text. Each path locks the
        /// set it refills while doing so.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
           if (m_bIsNSEWDMRequest)
            {
                lock (m_objGlobalDSForNSEWDM)
                {

                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objGlobalDSForNSEWDM);

                    // Only the first NSEWDM reply is stored as the issuer-type set. Later replies
                    // leave it alone because the flag stays true, and the assignment shares the
                    // object reference rather than copying it.
                    if (m_bIssuerTypeFlag == false)
                    {
                        m_objDataSetIssuerType = m_objGlobalDSForNSEWDM;
                        m_bIssuerTypeFlag = true;
                    }
                    
                    CreateChartKeyForNSEWDM(m_objGlobalDSForNSEWDM);
                }
            }
            else
            {
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    {
                        CreateChartKey();

                        {
                            // Descriptions are computed only when the InstrumentDescription column
                            // has to be added. If a set already carries that column, this whole
                            // block is skipped and its values are left as they are.
                            if (!m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
                            {
                                m_objDataSet.Tables[0].Columns.Add(new DataColumn("InstrumentDescription"));
                                if (m_objDataSet.Tables[0].Columns.Count > 0)
                                {
                                    // Descriptions depend on the instrument type. NDSOM types join
                                    // six fields, TREPS and NDS CALL MONEY join name and
                                    // settlement indicator, and CALL uses the instrument name.
                                    // Other non-BSE segments use the CCIL instrument name alone,
                                    // and BSE gets no description.
                                    if (m_stFilterCriteria.m_strInstrumentType == "NDSOM" || m_stFilterCriteria.m_strInstrumentType == "NDSOM-OTCR")
                                    {
                                        // All six columns must exist; if any is missing, every
                                        // description in this branch stays empty.
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME) && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_VALUE) && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SMARKET_TYPE) && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SBOOK_INDICATOR) && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                // The per-row try/catch keeps one bad row from
                                                // stopping the rest; a failed row simply has no
                                                // description.
                                                try
                                                {
                                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_CSYMBOLTYPE))
                                                    {
                                                        // Symbol type "P" joins the fields with single
                                                        // spaces. Type "Y" places "Y" directly after the
                                                        // instrument name, so name X gives "XY …" instead of
                                                        // "X …". Rows of any other type, or sets without the
                                                        // symbol-type column, get no description.
                                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]) == "P")
                                                        {
                                                            m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_VALUE].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SMARKET_TYPE].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SBOOK_INDICATOR].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE].ToString();
                                                        }
                                                        else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_CSYMBOLTYPE]) == "Y")
                                                        {
                                                            m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString() + "Y " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_VALUE].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SMARKET_TYPE].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SBOOK_INDICATOR].ToString() + " " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE].ToString();
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }

                                    }
                                    else if (m_stFilterCriteria.m_strInstrumentType == "TREPS" || m_stFilterCriteria.m_strInstrumentType == "NDS CALL MONEY")
                                    {
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME) && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    // Two spaces separate the instrument name from the
                                                    // settlement indicator in this branch.
                                                    m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString() + "  " + m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_SETTLEMENT_INDICATOR_VALUE].ToString();
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }
                                    }
                                    else if (m_stFilterCriteria.m_strInstrumentType == "CALL")
                                    {
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }
                                    }
                                    else if (m_stFilterCriteria.m_strSegmentName != "BSE")
                                    {
                                        // Any segment other than BSE that reaches this point uses
                                        // the CCIL instrument name alone as its description.
                                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME))
                                        {
                                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CCIL_INSTRUMENT_NAME].ToString();
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
         
        }


    }
}
