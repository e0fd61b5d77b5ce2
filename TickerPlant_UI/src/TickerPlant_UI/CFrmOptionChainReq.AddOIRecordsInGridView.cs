/*
 * Updates the call and put grids of the option chain window when an open interest broadcast
 * arrives. Each of the two methods casts the message to its exchange's open interest type and
 * looks up the strike's grid row in m_objStrikepriceKeyValue. It routes "CE" messages to the call
 * grid and every other option type to the put grid, using one row index for both grids so a
 * strike's call and put values share a row. It writes the current open interest and keeps the
 * first value seen per row in the call or put OI map. If a previous close open interest is known
 * for the strike, it then fills the percent and net change columns, and any exception is logged
 * and swallowed.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_CCIL;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_LME;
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

namespace TickerPlant_UI
{
    /// <summary>
    /// This class is responsible for preparing the Option Chain Window.
    /// </summary>
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// This function adds the Record into the NSE Option Chain window's OI 
        /// column(Open Interest) based on the arrived FAO OI based on the given Strike Price.
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_nOnlineFlag"></param>
        /// <param name="f_strKeyInfo"></param>
        private void AddOIRecordsInGridView(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag, string f_strKeyInfo)
        {
            // Any exception in this block is caught below and logged, and cells already written
            // stay as they are. Examples are an invalid cast when the message is not an NSE FAO
            // open interest record, or a row index outside the grid.
            try
            {
                double nOpenInterest = 0;
                string strStrikePrice = "";
                string strOptionType = "";
                CMarketWatchDataInfo objMWDataInfo = new CMarketWatchDataInfo();

                //We have to check that the strike price received is present in the option chain list.
                CTickerPlantNSEFAOOpenInterestInfo objOpenInterest = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;

                // Open interest is held as a double so the later subtraction and division use
                // floating point; a value of zero is treated as no data and shown as an empty
                // cell.
                nOpenInterest = Convert.ToDouble(objOpenInterest.m_nOpenInterest);
                Convert.ToDouble(objOpenInterest.m_nStrikePrice);
                // The strike key is the plain ToString text of the message field, so it only
                // matches entries in m_objStrikepriceKeyValue that were stored in exactly the same
                // text form.
                strStrikePrice = objOpenInterest.m_nStrikePrice.ToString();
                // The option type bytes become a string here before the comparison with "CE"
                // below; any value other than exactly "CE", including an empty one, is handled as
                // a put.
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(objOpenInterest.m_btOptionType);              

                // Both the strike and the broadcast key must belong to this window or the open
                // interest cell is not touched; the net change block below repeats these checks on
                // its own.
                if (m_objStrikepriceKeyValue.Contains(strStrikePrice) &&
                    m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo)
                    )
                {
                    // The stored value is the grid row for this strike and indexes the call grid
                    // and the put grid alike.
                    int nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);

                    if (strOptionType == "CE")
                    {
                        // The RowCount check keeps an update from indexing into a call grid that
                        // has not been filled yet.
                        if (m_dgvGridView_Call.RowCount > 0)
                        {
                            // Zero open interest is shown as a blank cell rather than as 0.
                            if (nOpenInterest == 0)
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells["nOpenInterest"].Value = nOpenInterest.ToString();
                            }
                            // Only the first open interest seen for a row is stored, and later
                            // updates change the cell but not this entry. The ContainsKey check
                            // also avoids the exception Add throws on a duplicate key.
                            if (!(m_objCallOIKeyValue.ContainsKey(nIndex)))
                            {
                                m_objCallOIKeyValue.Add(nIndex, nOpenInterest);
                            }
                        }
                    }
                    else
                    {
                        // Every option type other than "CE" reaches this branch and writes to the
                        // put grid, guarded by the same row count check.
                        if (m_dgvGridView_Put.RowCount > 0)
                        {
                            if (nOpenInterest == 0)
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells["nOpenInterest"].Value = nOpenInterest.ToString();
                            }
                            // As on the call side, the put map keeps only the first open interest
                            // recorded for each row.
                            if (!(m_objPUTOIKeyValue.ContainsKey(nIndex)))
                            {
                                m_objPUTOIKeyValue.Add(nIndex, nOpenInterest);
                            }
                        }
                    }
                }

                //Code for showing %Net change and net Change starts							
                if (strOptionType == "CE")
                {
                    // The net change columns need the previous close open interest for this
                    // strike; without an entry in m_objCallPreOIKeyValue both columns are left as
                    // they were.
                    if (m_objCallPreOIKeyValue.ContainsKey(strStrikePrice) &&
                        m_objStrikepriceKeyValue.Contains(strStrikePrice) &&
                        m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo)
                        )
                    {
                        int nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
                        
                        double nPreClosingOpenInt = Convert.ToDouble(m_objCallPreOIKeyValue[strStrikePrice]);
                        double nPerChangeOpenInt = 0;
                        double nOpenIntDiff = 0;
                        double nOpenInt = 0;

                        // Worked example: a previous close of 2000 and a current value of 2500
                        // give a difference of 500.
                        nOpenInt = nOpenInterest - nPreClosingOpenInt;
                        // The difference is scaled by 100 only when the previous close is
                        // non-zero. With a zero previous close it stays 0, so the division below
                        // is 0/0 and yields NaN, which is blanked. Without this guard the result
                        // would be an infinity.
                        if (nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt / 100;
                        }
                        double nPreClosingOpenInt2 = Math.Abs(nPreClosingOpenInt) / 100;
                        // Both operands are divided by 100 and the result multiplied by 100, so
                        // this equals difference / |previous close| * 100: in the example 5 / 20 *
                        // 100 = 25. The absolute value keeps the sign of the difference.
                        nPerChangeOpenInt = nOpenIntDiff / nPreClosingOpenInt2 * 100;

                        // The percentage is rounded to two decimals, so a rise from 3000 to 3100
                        // gives 3.333... and is shown as 3.33.
                        nPerChangeOpenInt = Math.Round(nPerChangeOpenInt, 2);
                        string strPerChangeOpenInt = nPerChangeOpenInt.ToString();
                        // The NaN produced by a zero previous close is matched by its string form
                        // and shown as a blank cell.
                        if (strPerChangeOpenInt == "NaN")
                        {
                            if (m_dgvGridView_Call.RowCount > 0)
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                        }
                        else if (strPerChangeOpenInt == "0")
                        {
                            // A percentage that rounds to exactly 0 is also shown blank, so an
                            // unchanged open interest leaves the column empty.
                            m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                        }
                        else
                        {
                            if (m_dgvGridView_Call.RowCount > 0)
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = strPerChangeOpenInt;
                            }
                        }
                        // When the current or the previous close open interest is non-zero, the net
                        // change column shows the full unscaled difference, for example 500 in the
                        // case above.
                        if (nOpenInterest != 0 || nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt;
                        }
                        // When both values are zero the difference stays 0 and the net change cell
                        // is cleared. With a previous close of 0 and a current value of 300, the
                        // percent cell is blank but the net change shows 300.
                        string strOpenIntDiff = nOpenIntDiff.ToString();
                        if (strOpenIntDiff == "0")
                        {
                            m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                        }
                        else
                        {
                            m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = strOpenIntDiff.ToString();
                        }
                    }
                }
                else
                {
                    // The put side mirrors the call side, reading the previous close from
                    // m_objPUTPreOIKeyValue and writing to the put grid at the same shared row
                    // index.
                    if (m_objPUTPreOIKeyValue.ContainsKey(strStrikePrice) &&
                        m_objStrikepriceKeyValue.Contains(strStrikePrice) &&
                        m_objArrayListEqFAOBroadCastKeyNSE.Contains(f_strKeyInfo)
                        )
                    {
                        int nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
                        double nPreClosingOpenInt = Convert.ToDouble(m_objPUTPreOIKeyValue[strStrikePrice]);
                        double nPerChangeOpenInt = 0;
                        double nOpenIntDiff = 0;
                        double nOpenInt = 0;

                        // Example: a previous close of 4000 and a current value of 3000 give
                        // -1000, and the percentage below works out to -1000 / 4000 * 100 = -25.
                        nOpenInt = nOpenInterest - nPreClosingOpenInt;
                        if (nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt / 100;
                        }
                        // Math.Abs on the previous close means the sign of the percentage always
                        // follows the difference, so a fall in open interest shows as negative.
                        double nPreClosingOpenInt2 = Math.Abs(nPreClosingOpenInt) / 100;
                        nPerChangeOpenInt = nOpenIntDiff / nPreClosingOpenInt2 * 100;

                        nPerChangeOpenInt = Math.Round(nPerChangeOpenInt, 2);
                        string strPerChangeOpenInt = nPerChangeOpenInt.ToString();
                        if (strPerChangeOpenInt == "NaN")
                        {
                            if (m_dgvGridView_Put.RowCount > 0)
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                        }
                        else if (strPerChangeOpenInt == "0")
                        {
                            m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                        }
                        else
                        {
                            if (m_dgvGridView_Put.RowCount > 0)
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = strPerChangeOpenInt;
                            }
                        }
                        // As on the call side, the net change cell shows the full difference,
                        // -1000 in the example, not the value scaled by 100.
                        if (nOpenInterest != 0 || nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt;
                        }
                        string strOpenIntDiff = nOpenIntDiff.ToString();

                        // A zero net change is blanked the same way a zero open interest is, so
                        // the column shows only real movements.
                        if (strOpenIntDiff == "0")
                        {
                            m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                        }
                        else
                        {
                            m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = strOpenIntDiff.ToString();
                        }
                    }
                }
                //Code for showing %Net change and net Change ends							
            }
            catch(Exception objGeneralException)
            {
                // Only the exception message is logged, with this class and method name. The
                // exception is not rethrown, so the caller sees a normal return.
                CErrorLog.WriteLog("CFrmOptionChainReq", "AddOIRecordsInGridView()", 
                    objGeneralException.Message, 3);
            }
        }

        /// <summary>
        /// This function adds the Record into the NSECUR Option Chain window's OI 
        /// column(Open Interest) based on the arrived FAO OI based on the given Strike Price.
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <param name="f_nOnlineFlag"></param>
        /// <param name="f_strKeyInfo"></param>
        private void AddOIRecordsInGridViewForNSECUR(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag, string f_strKeyInfo)
        {
            // Same flow as AddOIRecordsInGridView, but the message is read as an NCX FAO open
            // interest record and the broadcast key is checked against
            // m_objHashTableEqFAOBroadCastKey instead of the NSE list.
            try
            {
                double nOpenInterest = 0;
                string strStrikePrice = "";
                string strOptionType = "";
                CMarketWatchDataInfo objMWDataInfo = new CMarketWatchDataInfo();

                //We have to check that the strike price received is present in the option chain list.
                CTickerPlantNCXFAOOpenInterestInfo objOpenInterest = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;

                // A message of any other type makes the cast above throw; that is logged below and
                // leaves both grids unchanged.
                nOpenInterest = Convert.ToDouble(objOpenInterest.m_nOpenInterest);
                Convert.ToDouble(objOpenInterest.m_nStrikePrice);
                // The strike text must match the form used when m_objStrikepriceKeyValue was
                // filled, or the update is silently dropped.
                strStrikePrice = objOpenInterest.m_nStrikePrice.ToString();
                strOptionType = CCommonFunctions.RemoveTrailingNullChar(objOpenInterest.m_btOptionType);                

                // Updates for strikes or broadcast keys this window did not request are dropped
                // here.
                if (m_objStrikepriceKeyValue.Contains(strStrikePrice) &&
                    m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo)
                    )
                {
                    // One row index serves both grids, so the call and put values for a strike
                    // stay side by side.
                    int nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);

                    if (strOptionType == "CE")
                    {
                        // Without this check an empty call grid would make the row lookup below
                        // throw into the catch block.
                        if (m_dgvGridView_Call.RowCount > 0)
                        {
                            if (nOpenInterest == 0)
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells["nOpenInterest"].Value = nOpenInterest.ToString();
                            }
                            
                            // Later updates refresh the cell but leave this first stored value as
                            // it is.
                            if (!(m_objCallOIKeyValue.ContainsKey(nIndex)))
                            {
                                m_objCallOIKeyValue.Add(nIndex, nOpenInterest);
                            }
                        }
                    }
                    else
                    {
                        // Any non-"CE" option type, including an empty string, is written to the
                        // put grid.
                        if (m_dgvGridView_Put.RowCount > 0)
                        {
                            if (nOpenInterest == 0)
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells["nOpenInterest"].Value = "";
                            }
                            else
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells["nOpenInterest"].Value = nOpenInterest.ToString();
                            }
                            
                            // The put map also keeps the first open interest recorded per row and
                            // ignores later ones.
                            if (!(m_objPUTOIKeyValue.ContainsKey(nIndex)))
                            {
                                m_objPUTOIKeyValue.Add(nIndex, nOpenInterest);
                            }
                        }
                    }
                }

                //Code for showing %Net change and net Change starts							
                if (strOptionType == "CE")
                {
                    // All three lookups must succeed before the percent and net change cells are
                    // computed for the call grid.
                    if (m_objCallPreOIKeyValue.ContainsKey(strStrikePrice) &&
                        m_objStrikepriceKeyValue.Contains(strStrikePrice) &&
                        m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo)
                        )
                    {
                        int nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
                        
                        double nPreClosingOpenInt = Convert.ToDouble(m_objCallPreOIKeyValue[strStrikePrice]);
                        double nPerChangeOpenInt = 0;
                        double nOpenIntDiff = 0;
                        double nOpenInt = 0;

                        // Example: a previous close of 1000 and a current value of 900 give a
                        // difference of -100.
                        nOpenInt = nOpenInterest - nPreClosingOpenInt;
                        // Leaving the scaled difference at 0 when the previous close is 0 turns
                        // the division below into 0/0 (NaN) rather than an infinity.
                        if (nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt / 100;
                        }
                        double nPreClosingOpenInt2 = Math.Abs(nPreClosingOpenInt) / 100;
                        // In the example -100 / 100 = -1 over 1000 / 100 = 10, times 100, gives
                        // -10 percent.
                        nPerChangeOpenInt = nOpenIntDiff / nPreClosingOpenInt2 * 100;

                        nPerChangeOpenInt = Math.Round(nPerChangeOpenInt, 2);
                        string strPerChangeOpenInt = nPerChangeOpenInt.ToString();
                        // NaN from a zero previous close becomes a blank percent cell.
                        if (strPerChangeOpenInt == "NaN")
                        {
                            if (m_dgvGridView_Call.RowCount > 0)
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                        }
                        else if (strPerChangeOpenInt == "0")
                        {
                            // A rounded percentage of exactly 0 is shown blank.
                            m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                        }
                        else
                        {
                            if (m_dgvGridView_Call.RowCount > 0)
                            {
                                m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = strPerChangeOpenInt;
                            }
                        }
                        // With non-zero current or previous close open interest the net change
                        // column shows the full difference, for example -100 in the case above.
                        if (nOpenInterest != 0 || nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt;
                        }
                        // Only when both the current and previous close values are zero does the
                        // net change stay 0 and get cleared.
                        string strOpenIntDiff = nOpenIntDiff.ToString();
                        if (strOpenIntDiff == "0")
                        {
                            m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                        }
                        else
                        {
                            m_dgvGridView_Call.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = strOpenIntDiff.ToString();
                        }
                    }
                }
                else
                {
                    // The put side reads its previous close from m_objPUTPreOIKeyValue and
                    // otherwise follows the call calculation step for step.
                    if (m_objPUTPreOIKeyValue.ContainsKey(strStrikePrice) &&
                        m_objStrikepriceKeyValue.Contains(strStrikePrice) &&
                        m_objHashTableEqFAOBroadCastKey.Contains(f_strKeyInfo)
                        )
                    {
                        int nIndex = Convert.ToInt32(m_objStrikepriceKeyValue[strStrikePrice]);
                        double nPreClosingOpenInt = Convert.ToDouble(m_objPUTPreOIKeyValue[strStrikePrice]);
                        double nPerChangeOpenInt = 0;
                        double nOpenIntDiff = 0;
                        double nOpenInt = 0;

                        // Example: a previous close of 500 and a current value of 600 give 100, so
                        // the percentage below is 100 / 500 * 100 = 20.
                        nOpenInt = nOpenInterest - nPreClosingOpenInt;
                        if (nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt / 100;
                        }
                        // With a zero previous close both operands here are 0, so the percentage
                        // is NaN and the cell is blanked.
                        double nPreClosingOpenInt2 = Math.Abs(nPreClosingOpenInt) / 100;
                        nPerChangeOpenInt = nOpenIntDiff / nPreClosingOpenInt2 * 100;

                        nPerChangeOpenInt = Math.Round(nPerChangeOpenInt, 2);
                        string strPerChangeOpenInt = nPerChangeOpenInt.ToString();
                        if (strPerChangeOpenInt == "NaN")
                        {
                            if (m_dgvGridView_Put.RowCount > 0)
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                            }
                        }
                        else if (strPerChangeOpenInt == "0")
                        {
                            m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = "";
                        }
                        else
                        {
                            if (m_dgvGridView_Put.RowCount > 0)
                            {
                                m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NPERCENTCHGOI].Value = strPerChangeOpenInt;
                            }
                        }
                        // The net change cell shows the full difference, 100 in the example, not
                        // the scaled value.
                        if (nOpenInterest != 0 || nPreClosingOpenInt != 0)
                        {
                            nOpenIntDiff = nOpenInt;
                        }
                        string strOpenIntDiff = nOpenIntDiff.ToString();

                        if (strOpenIntDiff == "0")
                        {
                            m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = "";
                        }
                        else
                        {
                            m_dgvGridView_Put.Rows[nIndex].Cells[TERMINAL_COLUMN_NAME_NETCHGOI].Value = strOpenIntDiff.ToString();
                        }
                    }
                }
                //Code for showing %Net change and net Change ends							
            }
            catch(Exception objGeneralException)
            {
                // The exception is logged under this method's name and not rethrown, so the caller
                // sees a normal return.
                CErrorLog.WriteLog("CFrmOptionChainReq", "AddOIRecordsInGridViewForNSECUR()", 
                    objGeneralException.Message, 3);
            }
        }
    }
}
