/*
 * Builds the hidden subscription key and chart labels for the selected row of the commodity
 * statistics window, keeps its helper columns hidden when data arrives, and handles the
 * select-fields dialog. ProcessWebRequest re-applies the column profile, sets column visibility by
 * segment and hands off to the base's StartAsyncProcess. FillKeyInGridView reads the selected row
 * of the first table of m_objDataSet, picks the exchange from the exchange combo text and calls
 * that exchange's CreateKey. It writes the key and chart texts into the Key, SymbolForChart and
 * SeriesForChart columns of both the table and the grid. The menu click and the apply handler
 * share m_objColumnInfo, which the grid is rebuilt from before the filtered table is bound again.
 */
using System;
using System.Linq;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSECOM;
using TickerPlant_MCX;
using TickerPlant_NMCE;
using TickerPlant_DGCX;

namespace TickerPlant_UI
{
    /// <summary>
    /// ----------------------------------------------------------------------------
    /// Purpose    :   main display form that display commodity market statistics data
    /// ----------------------------------------------------------------------------
    /// </summary>

    public partial class CFrmCommodityMarketStatistics : frmUIBaseAsync
    {
        // m_TPComboBoxExchange: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        // m_dgvGridView: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        private bool                    m_bIsFirstTime = true;
        // m_objFrmUISelectFields: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.Designer.cs (this piece repeated it)
        private bool                    m_bCheckFormLoad = false;
        // m_strFormName: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.cs (this piece repeated it)
        // m_objDataSet: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.cs (this piece repeated it)
        // m_objArrayKeyCollection: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.cs (this piece repeated it)
        // m_objDataSetFilter: declared once, in TickerPlant_UI/CFrmCommodityMarketStatistics.cs (this piece repeated it)
        
        #region Methods
        
        /// <summary>
        /// It gets called, When Data from the Server arrives
        /// This events call overrides the Base form's methods, and there implements
        /// new functionality.
        /// </summary>
        /// <param name="f_stInfoFeedRequestStructure"></param>

        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Runs when server data arrives for a segment; any exception is only logged, so a
            // failure here leaves the grid with whatever visibility it had reached.
            try
            {
                // The profile is applied first because it can recreate or re-show columns, and the
                // visibility changes below must come after it to stick.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // NCDEX and BSECOM are treated apart: their helper columns are hidden only when
                // neither the form-load flag nor the workspace-load flag is set.
                if (f_stInfoFeedRequestStructure.l_nSegmentId == (int)enumExchange.NCDEX || f_stInfoFeedRequestStructure.l_nSegmentId == (int)enumExchange.BSECOM)
                {
                    // While the form or a workspace is loading, this branch leaves visibility as
                    // the profile set it.
                    if (m_bCheckFormLoad == false && m_bCheckWorkSpaceLoad == false)
                    {
                        if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key"))
                        {
                            (m_dgvGridView.m_dgvGridView).Columns["Key"].Visible = false;
                        }
                        if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart"))
                        {
                            (m_dgvGridView.m_dgvGridView).Columns["SymbolForChart"].Visible = false;
                        }
                        if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart"))
                        {
                            (m_dgvGridView.m_dgvGridView).Columns["SeriesForChart"].Visible = false;
                        }
                        if ((m_dgvGridView.m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                        {
                            (m_dgvGridView.m_dgvGridView).Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                        }
                    }
                }
                else
                {
                    // For any segment other than NCDEX or BSECOM the lifetime high and low columns
                    // are shown again, whatever the profile just applied said.
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NLT_HIGH))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns[TERMINAL_COLUMN_NLT_HIGH].Visible = true;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_NLT_LOW))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns[TERMINAL_COLUMN_NLT_LOW].Visible = true;
                    }
                    // Key, SymbolForChart and SeriesForChart carry data for charting and
                    // subscriptions, not for the user, so they stay hidden; each Contains check
                    // keeps a missing column from throwing.
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["Key"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SymbolForChart"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SeriesForChart"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                    }

                }
                
                // Both branches hide the same four columns, so after this block they are hidden
                // whatever m_bIsFirstTime holds, including during a form or workspace load.
                if (m_bIsFirstTime == true)
                {


                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["Key"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SymbolForChart"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SeriesForChart"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                    }
                }
                else
                {
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["Key"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SymbolForChart"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SeriesForChart"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                    }
                }
                // Hands control to the base class's asynchronous processing once the columns are
                // set up.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                // Logged at INFORMATION level with the exception message only, so the stack trace
                // is not kept.
                CErrorLog.WriteLog(m_strFormName,"ProcessWebRequest()",ex.Message,(short)enumErrorLevel.INFORMATION);
            }
        }

        /// <summary>
        ///  This method Fill the Key array list from Grid view
        /// </summary>
        private void FillKeyInGridView()
        {
            // Collects the fields of the selected row and turns them into a per-exchange key and
            // chart label; it has no try block, so parse or cast errors reach the caller.
            String m_strSeries = "";
            // Receives the key from the exchange's CreateKey through its ref parameter.
            String m_strWELNORIXCodeKey = "";
            String m_stSymbol ="";
            String m_strSeriesForChart = "";           
            String m_ExchangeSegment="";  
            
            // Stays 0 when the combo text matches none of the five exchange names, so no exchange
            // branch below runs.
            Int32 m_ExchangeSegmentID= 0 ;  
  
            Int32 m_nInstrumentType = 0;
            
            // Tenor code passed to every CreateKey call; 0 when neither source column exists.
            Int32 m_nWELNORIXCode = 0;
            Int32 m_nScripCode = 0;
            String m_sInstrumentName = "";
            
            
            
            Int32 m_nExpiry = 0;
            // Underlying identifier passed to the MCX key only; 0 when the column is absent.
            Int32 m_nIdentifierOfUnderlying = 0;
            

            Int32 m_nStrikePrice = 0;
            String m_strOptiontType = "";
            String m_strExpirationDate = "";
            // The key collection is emptied before anything else, even when the table turns out to
            // have no rows. The row index then comes from the first selected cell, so a cell must
            // be selected, and the same index is used for the grid row and the DataTable row,
            // which assumes both hold the rows in the same order.
            m_objArrayKeyCollection.Clear();
            //Give me the Index no of the Row on which double click has happen
            Int32 m_nRowIndex = m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;
            // With an empty first table nothing is written; the first table must exist, or the
            // indexer throws.
            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
                //For Key Filling
                if (m_objDataSet.Tables[0].Columns.Contains("Key") == false)
                {
                    // The three helper columns are added on demand so the assignments below never
                    // fail on a missing column; they persist in the table for later calls.
                    m_objDataSet.Tables[0].Columns.Add("Key");    
                }
                if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") == false)
                {
                    m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                }

                    

                if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") == false)
                {
                    m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                }

                //for the symbol used for the charting
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE) == true)
                {
                    // The chart symbol is the contract code; without that column it stays empty
                    // and is sent to the key functions as zero bytes.
                    m_stSymbol = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE].ToString();
                    m_objDataSet.Tables[0].Rows[m_nRowIndex]["SymbolForChart"] = m_stSymbol;
                }

              // Read from the same column as the chart symbol above.
              string m_stNSESymbol = "";
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCONTRACT_CODE) == true)
                {
                    m_stNSESymbol = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SCONTRACT_CODE].ToString();
                }
                if (m_stSymbol.Equals(m_stSymbol) || m_stNSESymbol.Equals(m_stSymbol))
                {
                    // The exchange is taken from the combo box text, not from the row, so every
                    // row is keyed for whichever exchange is currently selected.
                    m_ExchangeSegment = m_TPComboBoxExchange.Text;
                    // Matching is exact and case-sensitive: "MCX", "NCDEX", "BSECOM", "COMEX" and
                    // "NYMEX" map to their enum values; anything else leaves 0.
                    if (m_ExchangeSegment == "MCX")
                    {
                        m_ExchangeSegmentID = (int)enumExchange.MCX;
                    }
                    else if (m_ExchangeSegment == "NCDEX")
                    {
                        m_ExchangeSegmentID = (int)enumExchange.NCDEX;
                    }

                    else if (m_ExchangeSegment == "BSECOM")
                    {
                        m_ExchangeSegmentID = (int)enumExchange.BSECOM;     //69
                    }
                    else if (m_ExchangeSegment == "COMEX")
                    {
                        m_ExchangeSegmentID = (int)enumExchange.COMEX;
                    }
                    else if (m_ExchangeSegment == "NYMEX")
                    {
                        m_ExchangeSegmentID = (int)enumExchange.NYMEX;
                    }
                }


                // FOR KEY
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE) == true)
                {
                    // The tenor code is read from the TERMINAL_COLUMN_NFTCODE column if present,
                    // otherwise from "WELNORIXCode", otherwise it stays 0. Convert.ToInt32 throws
                    // on a DBNull cell.
                    m_nWELNORIXCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_NFTCODE]);
                }
                else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode") == true)
                {
                    // Convert.ToInt32 throws on a DBNull cell here as well.
                    m_nWELNORIXCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[m_nRowIndex]["WELNORIXCode"]);
                }

                // Convert.ToInt32 throws if this cell is DBNull, since unlike the strike price no
                // null check is made.
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING) == true)
                {
                    m_nIdentifierOfUnderlying = Convert.ToInt32(m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                }
               else
                {
                    m_nIdentifierOfUnderlying = 0;
                }

                // The strike is stored in hundredths: a cell of 250 becomes 25000 and the chart
                // text later shows 25000 / 100 = "250.00".
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) == true)
                {
                    // A null strike counts as 0, which the chart code treats as a future and
                    // leaves out the strike and option type.
                    if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_NSTRIKE_PRICE]) == true)
                    {
                        m_nStrikePrice = 0;
                    }
                    else
                    {
                        // Convert.ToInt32 rounds a fractional value to the nearest integer, halves
                        // to even, so 250.5 becomes 250 before the scaling.
                        m_nStrikePrice = Convert.ToInt32(m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                        // Unchecked int arithmetic: a strike above about 21.4 million no longer
                        // fits after multiplying by 100.
                        m_nStrikePrice = (m_nStrikePrice * 100);
                    }
                  
                }
                // A missing column or an empty cell both give "XX", so the key functions always
                // receive two option type bytes.
                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType") == true)
                {
                    m_strOptiontType = m_objDataSet.Tables[0].Rows[m_nRowIndex]["sOptionType"].ToString();
                    if (m_strOptiontType == "")
                    {
                        m_strOptiontType = "XX";
                    }
                }
                else
                {
                    m_strOptiontType = "XX";
                }
                // This generic read is used by exchanges that do not re-read the column
                // themselves; MCX reads it again below.
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_) == true)
                {
                    m_strExpirationDate = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) == true)
                {
                    // Empty when the column is missing; several exchange branches then substitute
                    // a default name.
                    m_sInstrumentName = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                }
                //Series 
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSERIES) == true)
                {
                    // SeriesForChart starts as the raw series; a successful exchange branch below
                    // overwrites it with a composed label.
                    m_strSeries = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SSERIES].ToString();
                    m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = m_strSeries;
                }
                // Passed as a single byte to the NCDEX key only; with the fixed 'N' every NCDEX
                // key uses the same indicator.
                Char m_cIndicator = 'N';
                // MCX: the key uses the underlying identifier, expiry seconds since 1970 and the
                // strike, and only the Key cell is written to the grid.
                if (m_ExchangeSegmentID == (int)enumExchange.MCX)
                {
                    // The instrument type is set only for "FUTCOM"; any other name leaves it 0 in
                    // the key.
                    if (m_sInstrumentName == "FUTCOM")
                    {
                        m_nInstrumentType = (int)enumCFDProductTypes.FUTCOM;
                    }
                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_) == true)
                    {


                        // The expiry is read again even though it was read above, so an absent
                        // column leaves m_nExpiry at 0 through the else branch.
                        m_strExpirationDate = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();
                        // An empty expiry skips the conversion and leaves m_nExpiry at 0.
                        if ((m_strExpirationDate != null) && (m_strExpirationDate != ""))
                        {
                            //Start Date
                            System.DateTime date1 = new System.DateTime(1970, 1, 1);
                            // Convert.ToDateTime parses with the current culture and throws
                            // FormatException on text it cannot read.
                            System.DateTime date2 = Convert.ToDateTime(m_strExpirationDate);
                            System.TimeSpan diff1 = date2.Subtract(date1);
                            // Seconds since 1 January 1970: "02-Jan-1970 00:00" gives 86400. Int32
                            // holds about 68 years of seconds, so later expiries do not fit in the
                            // cast.
                            m_nExpiry = (int)diff1.TotalSeconds;
                            //End Date   
                        }
                        

                    }
                    else
                    {
                        m_nExpiry = 0;
                    }



                    // A return of -1 ends the method early: the table keeps its helper columns and
                    // any SeriesForChart copied from the series, but Key is not written.
                    if (CMCXFAOTouchlineDetail.CreateKey(m_ExchangeSegmentID, m_nInstrumentType, m_nWELNORIXCode, m_nIdentifierOfUnderlying,
                        m_nExpiry, m_nStrikePrice, System.Text.Encoding.ASCII.GetBytes(m_strOptiontType), ref m_strWELNORIXCodeKey) == -1)
                        return;

                    // The key is stored in the DataTable row so it stays with the data when the
                    // grid is rebound.
                    m_objDataSet.Tables[0].Rows[m_nRowIndex]["Key"] = m_strWELNORIXCodeKey;
                    // A non-zero strike means an option, so the strike and option type are
                    // appended to the label.
                    if (m_nStrikePrice != 0)
                    {
                        // This local is only filled for options and is not written to the grid in
                        // the MCX branch.
                        m_strSeriesForChart = "MCX  " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                        // Example: symbol " GOLD ", expiry "05-Feb-2010", strike 25000, type "CE"
                        // gives "MCX  GOLD 05-Feb-2010 250.00 CE"; integer division drops any
                        // hundredths.
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "MCX  " + m_stSymbol.Trim() + " " + m_strExpirationDate + " " + Convert.ToString((m_nStrikePrice / 100)) + ".00 " + m_strOptiontType;
                    }
                    else
                    {
                        // Future label: exchange, two spaces, trimmed symbol and expiry text, for
                        // example "MCX  GOLD 05-Feb-2010".
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "MCX  " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    }
                    //Fill The grid Line Also initially , incase of un chec Click on first Row
                    //This may happen if there are more than one row in the grid view.
                    m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                }
                else if (m_ExchangeSegmentID == (int)enumExchange.NCDEX)
                {
                    // NCDEX: the key uses the instrument name, expiry seconds since 1980, strike,
                    // option type, indicator byte and symbol.
                    m_nInstrumentType = (int)enumNCDEXProductIndicator.FUTCOM;
                    // Read without a column check, so a table lacking the expiry column throws
                    // ArgumentException here.
                    m_strExpirationDate = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();
                    // An empty instrument name is sent to the key as "FUTCOM".
                    if (m_sInstrumentName == "") { m_sInstrumentName = "FUTCOM"; }
                    if ((m_strExpirationDate != null) && (m_strExpirationDate != ""))
                    {

                        //Start Date
                        System.DateTime date1 = new System.DateTime(1980, 1, 1);
                        // Parsed with the current culture; unparseable text throws FormatException
                        // to the caller.
                        System.DateTime date2 = Convert.ToDateTime(m_strExpirationDate);
                        System.TimeSpan diff1 = date2.Subtract(date1);
                        // Seconds since 1 January 1980, not 1970 as for MCX: "02-Jan-1980" gives
                        // 86400, and expiries more than about 68 years after 1980 do not fit in
                        // Int32.
                        m_nExpiry = (int)diff1.TotalSeconds;
                        //End Date   
                    }
                    
                    // On -1 the method returns before any grid cell is written, so the grid keeps
                    // its old Key value for this row.
                    if (CNCDEXFAOTouchlineDetail.CreateKey ( m_ExchangeSegmentID, m_nInstrumentType, 
                        m_nWELNORIXCode, System.Text.Encoding.ASCII.GetBytes(m_sInstrumentName), 
                        ( int )m_nExpiry, m_nStrikePrice, System.Text.Encoding.ASCII.GetBytes ( m_strOptiontType ),
                        Convert.ToByte(m_cIndicator),
                        System.Text.Encoding.ASCII.GetBytes(m_stSymbol), ref m_strWELNORIXCodeKey) == -1 )
                     return;

                    // Written to the DataTable only after the key was built successfully.
                    m_objDataSet.Tables[0].Rows[m_nRowIndex]["Key"] = m_strWELNORIXCodeKey;

                    // The grid copy of the label has one space after the exchange name and never
                    // includes the strike, while the table copy below has two spaces: symbol
                    // "GOLD", expiry "05-Feb-2010" gives "NCDEX GOLD 05-Feb-2010" in the grid and
                    // "NCDEX  GOLD 05-Feb-2010" in the table.
                    m_strSeriesForChart = "NCDEX " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    if (m_nStrikePrice != 0)
                    {
                        // Option label in the table: the strike is divided back by 100 and ".00"
                        // appended, so 25000 shows as "250.00".
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "NCDEX  " + m_stSymbol.Trim() + " " + m_strExpirationDate + " " + Convert.ToString((m_nStrikePrice / 100)) + ".00 " + m_strOptiontType;
                    }
                    else
                    {
                        // Future label in the table, with two spaces after the exchange name.
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "NCDEX  " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    }
                    //Fill The grid Line Also initially , incase of un chec Click on first Row
                    //This may happen if there are more than one row in the grid view.

                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("Key", "Key");
                        // A grid column is created only if the bound table did not supply it; its
                        // cell for the selected row is filled at once.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SymbolForChart", "SymbolForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SeriesForChart", "SeriesForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }
                    {
                        // All three cells of the selected row are written whether or not the
                        // columns were just added, so the grid matches the table for this row.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }
              
                }

                else if (m_ExchangeSegmentID == (int)enumExchange.BSECOM)
                {
                    // BSECOM: the key also needs the scrip code and the symbol, with expiry
                    // seconds since 1980.
                    m_nInstrumentType = (int)enumCFDProductTypes.FUTCOM;
                    // Like NCDEX, the expiry column must exist or the indexer throws.
                    m_strExpirationDate = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();
                    // A direct unboxing cast: the cell must hold a boxed Int32, so DBNull or any
                    // other numeric type throws InvalidCastException.
                    m_nScripCode = (int)m_objDataSet.Tables[0].Rows[m_nRowIndex]["nScripCode"];

                    // An empty instrument name is sent to the key as "FUTCOM".
                    if (m_sInstrumentName == "") { m_sInstrumentName = "FUTCOM"; }
                    if ((m_strExpirationDate != null) && (m_strExpirationDate != ""))
                    {

                        //Start Date
                        System.DateTime date1 = new System.DateTime(1980, 1, 1);
                        // Current-culture parse; unreadable text throws to the caller.
                        System.DateTime date2 = Convert.ToDateTime(m_strExpirationDate);
                        System.TimeSpan diff1 = date2.Subtract(date1);
                        m_nExpiry = (int)diff1.TotalSeconds;
                        //End Date   
                    }

                    // On -1 the method returns before Key is written to the table or the grid.
                    if (CBSECOMMarketPictureDetail.CreateKey(m_ExchangeSegmentID, m_nInstrumentType,
                        m_nWELNORIXCode, m_nScripCode, System.Text.Encoding.ASCII.GetBytes(m_sInstrumentName), System.Text.Encoding.ASCII.GetBytes(m_stSymbol),
                        (int)m_nExpiry, m_nStrikePrice, System.Text.Encoding.ASCII.GetBytes(m_strOptiontType), ref m_strWELNORIXCodeKey) == -1)
                        return;

                    m_objDataSet.Tables[0].Rows[m_nRowIndex]["Key"] = m_strWELNORIXCodeKey;

                    // Grid label without the strike; the table label below has two spaces after
                    // "BSECOM".
                    m_strSeriesForChart = "BSECOM " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    if (m_nStrikePrice != 0)
                    {
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "BSECOM  " + m_stSymbol.Trim() + " " + m_strExpirationDate + " " + Convert.ToString((m_nStrikePrice / 100)) + ".00 " + m_strOptiontType;
                    }
                    else
                    {
                        // Future label in the table when the strike is 0.
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "BSECOM  " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    }
                    //Fill The grid Line Also initially , incase of un chec Click on first Row
                    //This may happen if there are more than one row in the grid view.

                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("Key", "Key");
                        // The helper column is created in the grid only when missing and filled
                        // for the selected row.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SymbolForChart", "SymbolForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SeriesForChart", "SeriesForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }
                    {
                        // The three cells are rewritten for the selected row each time, including
                        // just after a column was created.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }


                }
                else if (m_ExchangeSegmentID == (int)enumExchange.COMEX)
                {
                    // COMEX: the key uses only segment, instrument type, tenor code and symbol, so
                    // expiry and strike affect only the chart label.
                    m_nInstrumentType = (int)enumCOMEXProductIndicator.FUTCOM;
                    m_strExpirationDate = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();

                    // An empty instrument name becomes "FUTURE" here, not "FUTCOM".
                    if (m_sInstrumentName == "") { m_sInstrumentName = "FUTURE"; }
                    if ((m_strExpirationDate != null) && (m_strExpirationDate != ""))
                    {

                        //Start Date
                        System.DateTime date1 = new System.DateTime(1980, 1, 1);
                        System.DateTime date2 = Convert.ToDateTime(m_strExpirationDate);
                        System.TimeSpan diff1 = date2.Subtract(date1);
                        m_nExpiry = (int)diff1.TotalSeconds;
                        //End Date   
                    }

                    // On -1 the method returns without writing Key to the table or the grid.
                    if (CCOMEXFAOTouchlineDetail.CreateKey(m_ExchangeSegmentID, m_nInstrumentType, m_nWELNORIXCode,
                         System.Text.Encoding.ASCII.GetBytes(m_stSymbol), ref m_strWELNORIXCodeKey) == -1)
                        return;

                    m_objDataSet.Tables[0].Rows[m_nRowIndex]["Key"] = m_strWELNORIXCodeKey;

                    // Grid label with one space and no strike; the table label below uses two
                    // spaces.
                    m_strSeriesForChart = "COMEX " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    if (m_nStrikePrice != 0)
                    {
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "COMEX  " + m_stSymbol.Trim() + " " + m_strExpirationDate + " " + Convert.ToString((m_nStrikePrice / 100)) + ".00 " + m_strOptiontType;
                    }
                    else
                    {
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "COMEX  " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    }
                    //Fill The grid Line Also initially , incase of un chec Click on first Row
                    //This may happen if there are more than one row in the grid view.

                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("Key", "Key");
                        // The helper column is created in the grid only when missing and filled
                        // for the selected row.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SymbolForChart", "SymbolForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SeriesForChart", "SeriesForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }
                    {
                        // The selected row's three cells are always rewritten so the grid matches
                        // the table.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }


                }
                else if (m_ExchangeSegmentID == (int)enumExchange.NYMEX)
                {
                    // NYMEX uses the COMEX product indicator enum for its instrument type.
                    m_nInstrumentType = (int)enumCOMEXProductIndicator.FUTCOM;
                    m_strExpirationDate = m_objDataSet.Tables[0].Rows[m_nRowIndex][TERMINAL_COLUMN_SEXPIRY_DATE_].ToString();

                    // An empty instrument name becomes "FUTURE".
                    if (m_sInstrumentName == "") { m_sInstrumentName = "FUTURE"; }
                    if ((m_strExpirationDate != null) && (m_strExpirationDate != ""))
                    {

                        //Start Date
                        System.DateTime date1 = new System.DateTime(1980, 1, 1);
                        System.DateTime date2 = Convert.ToDateTime(m_strExpirationDate);
                        System.TimeSpan diff1 = date2.Subtract(date1);
                        m_nExpiry = (int)diff1.TotalSeconds;
                        //End Date   
                    }

                    // The key is built from segment, instrument type, tenor code and symbol only;
                    // -1 ends the method before Key is written.
                    if (CNYMEXFAOTouchlineDetail.CreateKey(m_ExchangeSegmentID, m_nInstrumentType, m_nWELNORIXCode,
                         System.Text.Encoding.ASCII.GetBytes(m_stSymbol), ref m_strWELNORIXCodeKey) == -1)
                        return;

                    m_objDataSet.Tables[0].Rows[m_nRowIndex]["Key"] = m_strWELNORIXCodeKey;

                    // Grid label with one space and no strike; the table labels below use two
                    // spaces after "NYMEX".
                    m_strSeriesForChart = "NYMEX " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    if (m_nStrikePrice != 0)
                    {
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "NYMEX  " + m_stSymbol.Trim() + " " + m_strExpirationDate + " " + Convert.ToString((m_nStrikePrice / 100)) + ".00 " + m_strOptiontType;
                    }
                    else
                    {
                        m_objDataSet.Tables[0].Rows[m_nRowIndex]["SeriesForChart"] = "NYMEX  " + m_stSymbol.Trim() + " " + m_strExpirationDate;
                    }
                    //Fill The grid Line Also initially , incase of un chec Click on first Row
                    //This may happen if there are more than one row in the grid view.

                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("Key", "Key");
                        // The helper column is created in the grid only when missing and filled
                        // for the selected row.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SymbolForChart", "SymbolForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart") == false)
                    {
                        (m_dgvGridView.m_dgvGridView).Columns.Add("SeriesForChart", "SeriesForChart");
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }
                    {
                        // The selected row's three cells are always rewritten with the key, symbol
                        // and label built above.
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = m_strWELNORIXCodeKey;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = m_stSymbol;
                        m_dgvGridView.m_dgvGridView.Rows[m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = m_strSeriesForChart;
                    }


                }
            }
        }
        #endregion
        /// <summary>
        /// Opens the select-fields dialog with both the grid's current layout and the default
        /// profile, so the user can choose or reset columns.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                // The current column order, widths and visibility are read from the grid and
                // stored in m_objColumnInfo before the dialog sees them.
                CUIColumnInfo f_stColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView.m_dgvGridView, ref f_stColumnInfo);
                m_objColumnInfo = f_stColumnInfo;

                // Looked up under this.Name, so it finds the profile registered in the static
                // constructor only when Name matches that registration.
                CUIColumnInfo stUIColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref stUIColumnInfo, this.Name);

                // A new dialog is built on each click and the apply handler is attached to that
                // instance only.
                m_objFrmUISelectFields = new CFrmUISelectFields(stUIColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // ShowDialog blocks until the dialog closes; any apply the user makes runs the
                // handler before this returns.
                m_objFrmUISelectFields.ShowDialog();
                // Disposed right after it closes, so the handler subscription ends with the
                // instance.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                 // Only the message is logged, at ERROR level; the grid keeps its previous layout.
                 CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemSelectField_Click()", ex.Message, (short)enumErrorLevel.ERROR);
            }  
        }

        /// <summary>
        /// Applies the columns chosen in the dialog, then rebinds the filtered data so the layout
        /// takes effect on the rows.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Resets the grid's record count to 50 before rebinding.
                m_dgvGridView.TPNoOfRecords = 50;
                m_objColumnInfo = f_objColumnInfo;
                // The chosen profile is stored and applied before the data is bound, so the new
                // columns are in place when the rows load.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // With no table in the filtered set nothing is rebound; only the column visibility
                // below is applied.
                if (m_objDataSetFilter.Tables.Count > 0)
                {
                    m_dgvGridView.TPDataSource = m_objDataSetFilter.Tables[0];
                    // Runs after binding so it reads the rows now shown; the helper columns are
                    // then hidden because binding may show them.
                    FillKeyInArrayList();
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["Key"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SymbolForChart"].Visible = false;
                    }
                    if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart"))
                    {
                        (m_dgvGridView.m_dgvGridView).Columns["SeriesForChart"].Visible = false;
                    }
                }

                // Repeats the hiding outside the branch so the helper and indicator columns stay
                // hidden even when no data was rebound.
                if ((m_dgvGridView.m_dgvGridView).Columns.Contains("Key"))
                {
                    (m_dgvGridView.m_dgvGridView).Columns["Key"].Visible = false;
                }
                if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SymbolForChart"))
                {
                    (m_dgvGridView.m_dgvGridView).Columns["SymbolForChart"].Visible = false;
                }
                if ((m_dgvGridView.m_dgvGridView).Columns.Contains("SeriesForChart"))
                {
                    (m_dgvGridView.m_dgvGridView).Columns["SeriesForChart"].Visible = false;
                }
                if ((m_dgvGridView.m_dgvGridView).Columns.Contains(TERMINAL_COLUMN_SINDICATOR))
                {
                    (m_dgvGridView.m_dgvGridView).Columns[TERMINAL_COLUMN_SINDICATOR].Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged at ERROR level with the message only; changes already
                // applied to the grid stay.
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)enumErrorLevel.ERROR);
            }
        }

    }
}
