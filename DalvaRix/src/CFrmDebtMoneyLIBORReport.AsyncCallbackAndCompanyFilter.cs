/*
 * Handles a report form's menu, button and date events and its two-phase data refresh.
 * ProcessFunctionAsync runs off the UI thread: it reads the combo choice through Invoke, fills the
 * shared m_objDataSet through the base class and blanks zero values for most choices.
 * CallBackOnMainThread then runs on the UI thread, holding the same lock on m_objDataSet, and uses
 * it to fill the currency list or bind the matrix grid, build the last-update title, bind the main
 * grid and restart the refresh timer. The same twelve price and curve choices decide both the zero
 * blanking and how export keys are gathered. The calendar button and the field selector open modal
 * dialogs and act on their results after they close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Collections;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_UI;
using TickerPlant_CCIL;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_GeneralFeed;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_UI;
using TickerPlant_FIMMDA;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_FIMMDA;
using TickerPlant_UI;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {
        #region Event Handler
        /// <summary>
        /// This event handeler is responsible export all the records in the grid.
        /// The user can export a single record or multiple records to be poush to 
        /// the market watch User Control. 
        /// </summary>
        /// <param name="sender">Pushes an object which is an instance of the 
        /// class CFrmDebtMoneyLIBORReport.cs.</param>
        /// <param name="e">Pushes an EventArgs instance for parameter event arguments.
        /// </param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            // Collects distinct, non-blank key values from the grid into m_objKeyArrayList and
            // passes them to the base export event. The way keys are gathered depends on the combo
            // choice. An empty grid returns before anything is cleared or fired.
            try
            {

                // These twelve choices (SDL/SPL daily and monthly prices, and the four yield and
                // four ZCYC curve sets) have no single key column. Every cell from column index 2
                // onward is treated as a key instead.
                if (m_ComboBoxCurrency.Text == Global.SDLPrices_Daily || m_ComboBoxCurrency.Text == Global.SPLPrices_Daily
                   || m_ComboBoxCurrency.Text == Global.SPLPrices_Monthly || m_ComboBoxCurrency.Text == Global.SDLPrices_Monthly
                    || m_ComboBoxCurrency.Text == Global.YieldCurvesBANKAN || m_ComboBoxCurrency.Text == Global.YieldCurvesCORPAN
                    || m_ComboBoxCurrency.Text == Global.YieldCurvesNBFCAN || m_ComboBoxCurrency.Text == Global.YieldCurvesPSUFIAN
                    || m_ComboBoxCurrency.Text == Global.ZCYCCurvesBANKAN || m_ComboBoxCurrency.Text == Global.ZCYCCurvesCORPAN
                    || m_ComboBoxCurrency.Text == Global.ZCYCCurvesNBFCAN || m_ComboBoxCurrency.Text == Global.ZCYCCurvesPSUFIAN)
                {
                    if (m_dgvGridView.RowCount > 0)
                    {
                        // The list is a field shared across clicks, so it starts empty here to
                        // stop keys from a previous export leaking in.
                        m_objKeyArrayList.Clear();
                        for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                        {

                            // Columns 0 and 1 are skipped. Every later cell in every row is a
                            // candidate, so a grid of 5 rows by 6 columns checks 20 cells.
                            for (int j = 2; j < m_dgvGridView.Columns.Count; j++)
                            {
                                // Null cells and cells whose text is empty are skipped. The
                                // Contains check below drops values already gathered, so the same
                                // key appearing in several cells is exported once.
                                if (m_dgvGridView.Rows[i].Cells[j].Value != null && m_dgvGridView.Rows[i].Cells[j].Value.ToString() != "")
                                {
                                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells[j].Value))
                                    {
                                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells[j].Value);
                                    }
                                }
                            }

                            
                        }
                        
                    }
                    else  return;
                }
                else
                {
                    if (m_dgvGridView.RowCount > 0)
                    {
                        m_objKeyArrayList.Clear();
                        for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                        {
                            // For every other choice the key comes from the column named by
                            // Global.KEY. This check lets a grid without that column yield no key
                            // from this step instead of throwing.
                            if (m_dgvGridView.Columns.Contains(Global.KEY))
                            {
                                if (m_dgvGridView.Rows[i].Cells[Global.KEY].Value != null && m_dgvGridView.Rows[i].Cells[Global.KEY].Value.ToString() != "")
                                {
                                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells[Global.KEY].Value))
                                    {
                                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells[Global.KEY].Value);
                                    }
                                }
                            }
                           
                            // Only the MIBID_MIBOR choice also contributes the second key column,
                            // so one row can give up to two distinct keys.
                            if (m_ComboBoxCurrency.Text == TickerPlant_GeneralFeed.Global.MIBID_MIBOR)
                            {
                                if (m_dgvGridView.Columns.Contains(Global.MIBORRTKEY))
                                {
                                    if (m_dgvGridView.Rows[i].Cells[Global.MIBORRTKEY].Value != null && m_dgvGridView.Rows[i].Cells[Global.MIBORRTKEY].Value.ToString() != "")
                                    {
                                        if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells[Global.MIBORRTKEY].Value))
                                        {
                                            m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells[Global.MIBORRTKEY].Value);
                                        }
                                    }
                                }
                            }
                           
                        }
                        
                    }
                    else return;
                }
                if (m_objKeyArrayList.Count != 0)
                {
                    // InsertMsgCode receives the list by reference and may change it before the
                    // base event publishes it. Nothing is fired when no key was found.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    base.fireEventExportToMarketWatch(m_objKeyArrayList);
                }
               
                // The list is cleared after firing, so it stays empty between exports.
                m_objKeyArrayList.Clear();
               

            }
            catch (Exception ex)
            {
                // Errors are logged as warnings and not rethrown, so a failed export leaves the
                // form running.
                CErrorLog.WriteLog("CFrmTopGainers", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, (short)severity.WARN);
            }
        }


        /// <summary>
        /// ProcessFunctionAsync function is responsible for getting the result
        /// for async Usercontrol in another thread.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Runs on a worker thread. Invoke blocks until the UI thread has copied the combo
            // text, so l_strCurrency is set before any comparison below.
            string l_strCurrency = "";
            this.Invoke((MethodInvoker)delegate { l_strCurrency = m_ComboBoxCurrency.Text; });
             
            
                // The lock is shared with CallBackOnMainThread, so the callback cannot read the
                // dataset while the base event is still writing into it.
                lock (m_objDataSet)
                {
                    // The request structure and the dataset go by reference to the base class,
                    // which fills the dataset with the report tables.
                    base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                  
                    

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // This is the same twelve-choice set as in the export handler. For all
                        // other choices, zero values in the first table are blanked before the UI
                        // thread binds it.
                        if (l_strCurrency != Global.SDLPrices_Daily && l_strCurrency != Global.SPLPrices_Daily
                           && l_strCurrency != Global.SPLPrices_Monthly && l_strCurrency != Global.SDLPrices_Monthly
                            && l_strCurrency != Global.YieldCurvesBANKAN && l_strCurrency != Global.YieldCurvesCORPAN
                            && l_strCurrency != Global.YieldCurvesNBFCAN && l_strCurrency != Global.YieldCurvesPSUFIAN
                            && l_strCurrency != Global.ZCYCCurvesBANKAN && l_strCurrency != Global.ZCYCCurvesCORPAN
                            && l_strCurrency != Global.ZCYCCurvesNBFCAN && l_strCurrency != Global.ZCYCCurvesPSUFIAN)
                        {
                            SetZeroToBlank(m_objDataSet.Tables[0]);
                        }
                    }
                    

                }

            


        }

        /// <summary>
        /// CallBackOnMainThread function does process on callback which updates the textbox on the form.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Runs on the UI thread after the async fetch. Grid work happens only when
            // m_bIsNormalReq is set. The refresh timer restarts on both the success and the
            // failure path, and the header panel is always re-enabled.
            try
            {



                lock (m_objDataSet)
                {


                    // m_bIsNormalReq is cleared at the end of this block, so each request's data
                    // is bound once and later callbacks only restart the timer.
                    if (m_bIsNormalReq)
                    {
                        if (ViewType == 1)
                        {
                            // The currency list is filled only while the combo holds one item, so
                            // repeated callbacks do not append the currencies again.
                            if (m_ComboBoxCurrency.Items.Count <= 1)
                            {
                                ArrayList l_objErList = new ArrayList();
                                DataSet l_objDataSetCopyCrTableIndex = new DataSet();
                                // The currency names are read from a copy of the dataset, not from
                                // the live one.
                                l_objDataSetCopyCrTableIndex = m_objDataSet.Copy();
                                if (l_objDataSetCopyCrTableIndex != null)
                                {
                                    // The currency names come from the third table, so the list
                                    // needs at least three tables, with rows, and an sCurrencyName
                                    // column.
                                    if (l_objDataSetCopyCrTableIndex.Tables.Count > 2)
                                    {
                                        if (l_objDataSetCopyCrTableIndex.Tables[2].Rows.Count > 0)
                                        {
                                            if (l_objDataSetCopyCrTableIndex.Tables[2].Columns.Contains("sCurrencyName"))
                                            {
                                                l_objErList.Clear();
                                                for (int nRowCtr = 0; nRowCtr < l_objDataSetCopyCrTableIndex.Tables[2].Rows.Count; nRowCtr++)
                                                {

                                                    l_objErList.Add(l_objDataSetCopyCrTableIndex.Tables[2].Rows[nRowCtr]["sCurrencyName"]);

                                                }
                                                // The names are sorted before being added, so the
                                                // combo shows them alphabetically after its one
                                                // existing item.
                                                l_objErList.Sort();
                                                if (m_ComboBoxCurrency.Items.Count == 1)
                                                {
                                                    for (int i = 0; i < l_objErList.Count; i++)
                                                    {

                                                        m_ComboBoxCurrency.Items.Add(l_objErList[i]);
                                                    }
                                                    // The stored Currency is selected only when it is
                                                    // neither null nor empty. Selecting a value that is
                                                    // not in the list leaves the selection unchanged.
                                                    if (!(Currency == null) & Currency != "")
                                                    {
                                                        m_ComboBoxCurrency.SelectedItem = Currency;
                                                    
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                              
            
                              

                            }
                            

                        }
                        else if (ViewType == 2)
                        {    
                            // View type 2 binds the first table straight to the matrix grid. The
                            // column tweaks below therefore act on the generated columns of that
                            // table.
                            m_dgvGridViewLiborMatrix.DataSource = m_objDataSet.Tables[0];
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("sSortOrder"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["sSortOrder"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("Category"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["Category"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            }
                            // Sorting and column reordering are disabled so the rows stay in the
                            // order the server sent and the columns stay in their set layout.
                            for (int nCounter = 0; nCounter < m_dgvGridViewLiborMatrix.Columns.Count; nCounter++)
                            {
                                 m_dgvGridViewLiborMatrix.Columns[nCounter].SortMode=DataGridViewColumnSortMode.NotSortable;
                               
                            }
                            m_dgvGridViewLiborMatrix.AllowUserToOrderColumns = false;
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("nSegmentId"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["nSegmentId"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("nInstrumentType"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["nInstrumentType"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("nFTCode"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["nFTCode"].Visible = false;
                            }
                            // These currency columns are hidden when present. A table without them
                            // is shown as it is.
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("CAD"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["CAD"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("AUD"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["AUD"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("DKK"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["DKK"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("NZD"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["NZD"].Visible = false;
                            }
                            if (m_dgvGridViewLiborMatrix.Columns.Contains("SEK"))
                            {
                                m_dgvGridViewLiborMatrix.Columns["SEK"].Visible = false;
                            }
                            // Each non-blank DATE value is rewritten in place in the bound table
                            // as day, three-letter month and four-digit year. A value
                            // Convert.ToDateTime cannot parse throws into the catch block.
                            if (m_objDataSet.Tables[0].Columns.Contains("DATE"))
                            {
                                for (int nCtr = 0; nCtr < m_objDataSet.Tables[0].Rows.Count; nCtr++)
                                {
                                    if (m_objDataSet.Tables[0].Rows[nCtr]["DATE"].ToString() != "")
                                    {

                                       m_objDataSet.Tables[0].Rows[nCtr]["DATE"] = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[nCtr]["DATE"].ToString()).ToString("dd-MMM-yyyy");

                                    }
                                }
                            }
                           
                        }

                            // When the fetch returned no tables, the footnotes are hidden. Both
                            // date boxes are set from the last-update string, and
                            // m_bIsTxtBoxUpdated stops the timestamp step below from overwriting
                            // them.
                            if (!(m_objDataSet.Tables.Count > 0))
                            {
                                m_bIsBinded = true;
                                m_PanelFootNotes.Visible = false;
                                m_bIsTxtBoxUpdated = true;
                                if (m_strLUT != "")
                                {
                                    m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strLUT).ToString("ddMMMyyy");
                                    m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strLUT).ToString("ddMMMyyy");
                                }
                            }
                            
                        // Only the first dataset received is kept for the period combo. The flag
                        // stops later refreshes from replacing it.
                        if (!m_bIsFirstCopy)
                        {
                            m_objDataSetFillPeriodCombo = m_objDataSet.Copy();
                            m_bIsFirstCopy = true;
                        }
                        // The last-update text comes from nMsgTimeStamp in the first row of the
                        // second table. This needs the first table to have rows as well. Otherwise
                        // m_strLastUpdateTime keeps its previous value.
                        if(m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables.Count > 1)
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            if (m_objDataSet.Tables[1].Columns.Count > 0)
                                            {
                                                if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                                {
                                                    if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                                    {
                                                        // The title form uses the full month name plus hours
                                                        // and minutes with an IST suffix. m_strMaxDataDate
                                                        // keeps only the compact day-month-year form.
                                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                                                        m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                        // The date boxes are filled from the data only on
                                                        // the first successful load. After that,
                                                        // m_bIsTxtBoxUpdated keeps whatever the user typed.
                                                        if (!m_bIsTxtBoxUpdated)
                                                        {
                                                            m_TPTextBoxToDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                            m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]).ToString("ddMMMyyyy");
                                                            m_bIsTxtBoxUpdated = true;
                                                            if (m_objDataSet.Tables[0].Columns.Contains("nDate"))
                                                            {
                                                                // Non-blank nDate values in the first table are
                                                                // rewritten in the same day, short month, year form
                                                                // as DATE.
                                                                for (int nCtr = 0; nCtr < m_objDataSet.Tables[0].Rows.Count; nCtr++)
                                                                {
                                                                    if (m_objDataSet.Tables[0].Rows[nCtr]["nDate"].ToString() != "")
                                                                    {
                                                                        m_objDataSet.Tables[0].Rows[nCtr]["nDate"] = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[nCtr]["nDate"].ToString()).ToString("dd-MMM-yyyy");
                                                                    }
                                                                }
                                                            }
                                                            // When nDate exists, the dates then move to the first
                                                            // row's nDate, replacing the timestamp date set above.
                                                            // This expects nDate to be parseable in row 0.
                                                            if (m_objDataSet.Tables[0].Columns.Contains("nDate"))
                                                            {
                                                                m_strMaxDataDate = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["nDate"]).ToString("ddMMMyyyy");
                                                                m_TPTextBoxFromDate.Text = m_strMaxDataDate;
                                                                m_TPTextBoxToDate.Text = m_strMaxDataDate;
                                                            }
                                                            // GetLastMsgTimeStamp is called only on this
                                                            // first-load path, after the date boxes hold their
                                                            // final values.
                                                            GetLastMsgTimeStamp();
                                                           
                                                           
                                                        }
                                                        // The prefix is added on every refresh that has a
                                                        // timestamp. When the timestamp is blank the suffix
                                                        // is emptied, so the title shows no stale time.
                                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                    }
                                                    else
                                                    {
                                                        m_strLastUpdateTime = "";
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }

                            }
                        }

                        // The form caption changes only when the base allows a title. Tag always
                        // receives the same text.
                        if (base.IsTitleVisible)
                        {
                            this.Text = m_strTitle + m_strLastUpdateTime;
                        }
                        Tag = m_strTitle + m_strLastUpdateTime;
                        BindGridView();
                        if (m_dgvGridView.DataSource == null)
                        {
                            m_bIsBinded = true;
                        }
                        
                        SetGridViewStyle();
                        // This needs the bound grid to have at least one column. If it has none,
                        // the exception goes to the catch block, which still resets the flags and
                        // restarts the timer.
                        m_dgvGridView.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
                        // These resets mark the request as handled. Workspace loading ends and the
                        // next callback will not rebind unless a new normal request sets
                        // m_bIsNormalReq again.
                        m_bIsComingFromWorkSpace = false;
                        base.CheckWorkSpaceLoad = false;
                        m_bIsNormalReq = false;
                        m_bIsBinded = false;
                    }
                    
                }
                // The refresh timer restarts here, or in the catch block when binding throws.
                m_bRefreshTimer = true;
                m_objRefreshTimer.Start();

            }
            catch (Exception ex)
            {
                // The catch mirrors the success path's flag resets and timer restart, so one bad
                // dataset does not stop periodic refreshing.
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)severity.EXCEPTION);
                m_bIsNormalReq = false;
                m_bIsBinded = false;
                m_bRefreshTimer = true;
                m_objRefreshTimer.Start();
            }

            finally
            {
                // The header panel is re-enabled on every path, including after an exception.
                m_PanelHeader.Enabled = true;
            }
         
        }
        /// <summary>
        /// Resolution event handler which resolves the textboxes with respective date format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnApplyFilter_Click(object sender, EventArgs e)
        {
            // Both box texts are stored in the filter fields before any check. Later code reads
            // these fields even when validation fails.
            m_strFilterDate = m_TPTextBoxFromDate.Text;
            m_strToFilterDate = m_TPTextBoxToDate.Text;
            bool l_bDateFlag=true;
            if (m_strFilterDate != "" && m_strToFilterDate != "")
            {
                
                // The 30-day range check applies only when a company filter other than ALL is
                // active. Both texts must parse as dates, or Convert.ToDateTime throws.
                if (m_strFilterCompany != "ALL")
                {
                    l_bDateFlag = FilterDateValidation(Convert.ToDateTime(m_strFilterDate), Convert.ToDateTime(m_strToFilterDate));
                } 
                else
                {
                    // With ALL and the To box disabled, the filter becomes a single day: the From
                    // date is copied into both the To box and m_strToFilterDate.
                    if (!(m_TPTextBoxToDate.Enabled))
                    {
                        m_TPTextBoxToDate.Text = m_TPTextBoxFromDate.Text;
                        m_strToFilterDate = m_strFilterDate;
                    }
                   
                }
                
            }
            else
            {
                // An empty From or To box counts as invalid input.
                l_bDateFlag = false;
            }
        }


        /// <summary>
        /// CheckedChanged event handler of the company search checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxSearchCompany_CheckedChanged(object sender, EventArgs e)
        {
          
        }



        /// <summary>
        /// key Press event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CompanyFilterComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }


        ///<summary>
        /// This function does the Validation with the From Date and To date.
        ///</summary>
        ///<returns>Returns a boolean value.</returns>
        ///<param name="dt_objFromDate"> Takes the FromDate  for validation with the Todate</param>
        ///<param name="dt_objToDate"> Takes the ToDate  for validation with the Fromdate</param>

        private bool FilterDateValidation(DateTime dt_objFromDate, DateTime dt_objToDate)
        {
            // The checks run in order and stop at the first failure, which shows a warning box and
            // returns false. The order is: From after To, range too long, then either date in the
            // future.
            if (dt_objFromDate.Date > dt_objToDate.Date)
            {
                MessageBox.Show("From Date should be smaller than To Date.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (dt_objFromDate.AddDays(29).Date < dt_objToDate.Date)
            {
                MessageBox.Show("Date range should not be greater than 30 days.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else if (dt_objFromDate.Date > System.DateTime.Now.Date || dt_objToDate.Date > System.DateTime.Now.Date)
            {
                MessageBox.Show("From/To Date should be less than or equal to Today's Date.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }



            // Reaching this point means From is not after To, the span is at most 30 days, and
            // neither date is after today.
            return true;
        }

        ///<summary>
        /// cTickerPlantTextBoxCaps_TextChanged for fromDate textbox
        ///</summary>
        ///<param name="sender" ></param>
        ///<param name="e"></param>
        private void cTickerPlantTextBoxCaps1_TextChanged(object sender, EventArgs e)
        {

        }

        ///<summary>
        /// TextChanged event handler of the from date textbox
        ///</summary>
        ///<param name="sender" ></param>
        ///<param name="e"></param>
        private void m_TPTextBoxFromDate_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// m_TPBtnFromDate_Click_1 for calendar button 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPBtnFromDate_Click_1(object sender, EventArgs e)
        {


            // Opens a modal calendar for the From date, then applies the picked date and issues a
            // new request. Any parse or request error is logged here and not rethrown.
            try
            {

                // The previous pick is cleared so a cancelled dialog does not reapply an old date.
                m_strSelectedFromDate = "";

                if (m_TPTextBoxFromDate.Text != "")
                {
                    // When the box holds a date, any earlier calendar form is disposed and a new
                    // one opens on that date. An unparseable text throws into the catch block.
                    DateTime objFromDateInBox = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                    if (null != m_objFrmCalenderFrom)
                        m_objFrmCalenderFrom.Dispose();
                    m_objFrmCalenderFrom = new CFrmCalender(objFromDateInBox);
                }
                // When the box was empty, an existing calendar form is reused as it is. Only when
                // none exists is one created below, starting from the last-update date or the
                // calendar's default.
                if (m_objFrmCalenderFrom != null)
                {
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(MousePosition.X, MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    // ShowDialog blocks until the calendar closes, so the static flags checked
                    // next already hold its result.
                    m_objFrmCalenderFrom.ShowDialog();

                }
                else
                {
                    if (m_strLUT != "")
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strLUT));
                    }
                    else
                    {
                        m_objFrmCalenderFrom = new CFrmCalender();
                    }
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(MousePosition.X, MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();


                }

                // Both static flags must be set for the pick to count as a From-date selection.
                // They are cleared at the end of this block so the next dialog starts fresh.
                if (frmUIBase.m_bCalenderDate == true && frmUIBase.m_bCalenderDateFrom == true)
                {

                    if (CUIFunctions.CalenderDate != null)
                    {
                        m_strSelectedFromDate = CUIFunctions.CalenderDate;
                        m_bIsDateFirstCheck = true;
                        m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                        int nErrorCode = 0;
                        // A fixed fallback date is used for any box left empty, so ValidateDate
                        // always receives two dates.
                        DateTime l_objDateFrm = Convert.ToDateTime("01/01/1980");
                        DateTime l_objDateTo = Convert.ToDateTime("01/01/1980");
                        if (m_TPTextBoxFromDate.Text != "")
                        {
                            l_objDateFrm = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        }
                        if (m_TPTextBoxToDate.Text != "")
                        {
                            l_objDateTo = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                        }
                        // m_bIsDateFirstCheck was set just above, so only m_bIsDateChecked decides
                        // whether a new request is sent.
                        if (m_bIsDateChecked == false && m_bIsDateFirstCheck == true)
                        {
                            
                            m_bLIBORDateFlag = false;
                            // A ValidateDate result of zero marks the form as bound before the
                            // request. In both cases the request is flagged as coming from the
                            // refresh timer.
                            if (ValidateDate(l_objDateFrm, l_objDateTo, ref nErrorCode) == 0)
                            {
                                m_bIsBinded = true;
                            }
                            m_bIsReqByRefreshTimer = true;

                            FormAndProcessRequest();
                        }
                        m_bIsDateFirstCheck = true;
                    }


                    frmUIBase.m_bCalenderDate = false;
                    frmUIBase.m_bCalenderDateFrom = false;
                }
                else
                {
                    

                    // With no usable pick, a known last-update date still triggers a fresh
                    // request, so closing the calendar refreshes the report.
                    if (m_strLUT != "")
                    {
                        m_bIsBinded = true;
                        m_bIsReqByRefreshTimer = true;
                        FormAndProcessRequest();
                    }
                }
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", ex.Message, (short)severity.EXCEPTION);
            }        
            
        }



        /// <summary>
        /// This event handeler is responsible to view the Select Fields window.
        /// </summary>
        /// <param name="sender">Pushes an object which is an instance of CFrmDebtMoneyLIBORReport.cs.</param>
        /// <param name="e">Pushes an EventArgs instance for parameter event arguments.</param>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            // Builds the current column profile from the grid and opens the field-selection dialog
            // with it and the form's default profile. Applying changes in the dialog comes back
            // through the subscribed event.
            try
            {

                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // FillColumnProfile reads the old m_objColumnInfo, so it must run before the next
                // line replaces that field with the grid-ordered result.
                this.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
                // The default profile is looked up by this form's Name. The dialog can therefore
                // compare the current layout against the form's defaults.
                base.ReturnDefaultProfile(ref l_objCurrentColumnInfo, base.Name);
                m_objFrmUISelectFields = new TickerPlant_UI.CFrmUISelectFields(l_objCurrentColumnInfo, this.m_objColumnInfo, this);
                this.m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(this.m_objFrmUISelectFields_m_eventApplySelectFields);
                this.m_objFrmUISelectFields.TopMost = true;
                this.m_objFrmUISelectFields.ShowDialog();
                // ShowDialog blocks, so the dialog is disposed only after the user closes it and
                // any apply event has already run.
                this.m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.GetType().Name, "m_MenuItemSelectFields_Click()", ex.Message, (short)severity.EXCEPTION);
            }
        }


        /// <summary>
        /// This function fills profile of columns in the front end (i.e. the grid) and the underlying
        /// columninfo so that it is in sync with the grid column order as well selected columns.
        /// </summary>
        /// <param name="f_objDataGridView">The data grid view that needs to be filled.</param>
        /// <param name="f_objColumnInfo">refrence to an instance of CUIColumnInfo</param>
        private void FillColumnProfile(DataGridView f_objDataGridView, ref CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the column attributes in on-screen order. For each grid column it finds the
            // matching attribute in m_objColumnInfo by name and stores it at the column's
            // DisplayIndex in f_objColumnInfo.
            string l_strName = "";
            int l_nCurrentPos = 0;

            foreach (DataGridViewColumn column in f_objDataGridView.Columns)
            {
                l_strName = "";
                l_strName = column.Name;
                l_nCurrentPos = 0;
                l_nCurrentPos = 0;
                // Linear search over the selected columns only. Names are compared after trailing
                // null characters are removed from the stored byte name.
                for (int nCounter = 0; nCounter < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
                {
                    if (CCommonFunctions.RemoveTrailingNullChar(this.m_objColumnInfo.m_objColumnAttr[nCounter].m_btName) == l_strName)
                    {
                        break;
                    }
                    // l_nCurrentPos counts the entries passed before a match. If no name matches,
                    // it ends equal to m_nNoOfSelectedColumns, and the entry just past the
                    // selected ones is copied.
                    l_nCurrentPos = l_nCurrentPos + 1;

                }

                // Placing by DisplayIndex follows the order the user sees. An attribute at index 3
                // whose column is shown first lands in slot 0.
                f_objColumnInfo.m_objColumnAttr[column.DisplayIndex] = this.m_objColumnInfo.m_objColumnAttr[l_nCurrentPos];
                //In case user changes the columns width this will persist the change amongst 
                //others.
                f_objColumnInfo.m_objColumnAttr[column.DisplayIndex].m_nWidth = this.m_objColumnInfo.m_objColumnAttr[l_nCurrentPos].m_nWidth;
                f_objColumnInfo.m_objColumnAttr[column.DisplayIndex].m_Alignment = this.m_objColumnInfo.m_objColumnAttr[l_nCurrentPos].m_Alignment;
            }

            // The selected-column count is carried over unchanged, since only the order of the
            // entries changes here.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = this.m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
        }

        /// <summary>
        /// When called with disposing true, the designer's components container is disposed before
        /// the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
