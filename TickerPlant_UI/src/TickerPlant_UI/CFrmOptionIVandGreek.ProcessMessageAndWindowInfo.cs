/*
 * Builds and maintains the option-chain grid for the IV and Greeks window and feeds it live market
 * data. CreateChartKey runs over the put/call DataSet under a lock and gives every row a touchline
 * key, a second key built from the "Strike Price" column, and chart labels. It then copies those
 * keys into the per-exchange key lists, the broadcast key collections and the strike and key
 * lists. ProcessMessage receives each incoming message, rebuilds the same kind of key from the
 * message fields, and sends it to the matching grid add or update routine. It also refreshes the
 * spot price and the label above the grid. m_dicOptionList ties the two paths together: offline
 * messages add option keys to it, and online messages compare against it to decide whether a row
 * is updated.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_NCX;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_TPContributors;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Functions

        /// <summary>
        /// Key building for every row of m_objDataSetPutCallValues.Tables[0]. The rows must already
        /// be loaded, because the pass reads only columns that exist and adds the four key and
        /// chart columns itself. A failed CreateKey returns at once, so the rows after it and all
        /// the list filling below are skipped. Any exception is caught and ignored, so on failure
        /// the rows and lists stay in whatever state they had reached.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                int l_nSegmentId;
                int l_nInstrumentType;
                string l_str_Instrument_name = "";
                int l_nfocode;
                string l_str_Series = "";
                string l_strKey = "";
                string l_strDelKey = "";
                int l_nEXpiry_Date;
                double l_nStrikePrice;
                double l_nPreviousStrikePrice;
                string l_strOptionType = "";
                string l_strExpiry = "";
                string l_strSymbolName = "";
                string l_strCompanyName = "";

                int l_nNSECounter;

                // Only the per-row pass runs under this lock. The exchange-key loops and the
                // strike-list loop further down read the same table after the lock has been
                // released.
                lock (m_objDataSetPutCallValues)
                {
                    // m_objArrryList is cleared even when the table has no rows. The key and
                    // delete-key lists below are cleared only when there are rows, so with an
                    // empty table they keep their previous contents.
                    m_objArrryList.Clear();

                    l_nSegmentId = 0;
                    l_nInstrumentType = 0;
                    l_str_Instrument_name = "";
                    l_nfocode = 0;
                    l_str_Series = "";
                    l_strKey = "";
                    l_strDelKey = "";
                    l_nEXpiry_Date = 0;
                    l_nStrikePrice = 0;
                    l_nPreviousStrikePrice = 0;
                    l_strOptionType = "";
                    l_strExpiry = "";
                    l_strSymbolName = "";
                    l_strCompanyName = "";
                    // With zero rows the whole per-row block is skipped, and the later loops run
                    // zero times.
                    if (m_objDataSetPutCallValues.Tables[0].Rows.Count > 0)
                    {
                        // The lists are rebuilt from scratch on each call with rows. The NSE and
                        // NCX delete lists are refilled after the lock, according to the exchange
                        // combo.
                        m_objKeyArrayList.Clear();
                        m_objNSEFAODeleteKeyArrayList.Clear();
                        m_objNCXFAODeleteKeyArrayList.Clear();
                        // The key, delete-key and two chart columns are added on demand. The later
                        // writes to these columns can then run without checking that the columns
                        // exist.
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_KEY))
                            m_objDataSetPutCallValues.Tables[0].Columns.Add(CTickerPlantConstants.TERMINAL_COLUMN_KEY);
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_DELKEY))
                            m_objDataSetPutCallValues.Tables[0].Columns.Add(CTickerPlantConstants.TERMINAL_COLUMN_DELKEY);

                        // SYMBOLFORCHART is filled from sSymbol. SERIESFORCHART first gets the raw
                        // series and is overwritten later with the expiry-based label.
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SYMBOLFORCHART))
                            m_objDataSetPutCallValues.Tables[0].Columns.Add(CTickerPlantConstants.TERMINAL_COLUMN_SYMBOLFORCHART);
                        if (!m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SERIESFORCHART))
                            m_objDataSetPutCallValues.Tables[0].Columns.Add(CTickerPlantConstants.TERMINAL_COLUMN_SERIESFORCHART);

                        // A row whose column is missing keeps the value read for the previous row,
                        // because the locals are reset only once, before the loop. The contract
                        // code and the company name behave this way.
                        for (l_nNSECounter = 0; l_nNSECounter < m_objDataSetPutCallValues.Tables[0].Rows.Count; l_nNSECounter++)
                        {
                            // With no sSymbol column, l_strSymbolName stays "" for every row, and
                            // the chart symbol column stays empty.
                            if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("sSymbol"))
                            {
                                l_strSymbolName = m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter]["sSymbol"].ToString();
                                m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SYMBOLFORCHART] = l_strSymbolName;
                            }
                            if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SCOMPANY_NAME))
                            {
                                l_strCompanyName = m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SCOMPANY_NAME].ToString();
                            }
                            // The first comparison below checks l_strSymbolName against itself, so
                            // it always holds and every row goes through key building. The
                            // company-name comparison never decides anything.
                            string m_StrSelectedDataSetRow = l_strSymbolName;
                            if ((l_strSymbolName.Equals(m_StrSelectedDataSetRow)) || (l_strCompanyName.Equals(m_StrSelectedDataSetRow)))
                            {
                                // The segment column value is stored in the form fields
                                // m_strSegmentId and m_nSegmentID, so after the loop they hold the
                                // last row's segment. Convert.ToInt32 runs before the string
                                // comparison, so text that is not a number throws and ends the
                                // method through the catch.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_NSEGMENTID))
                                {
                                    m_strSegmentId = m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_NSEGMENTID].ToString();
                                    m_nSegmentID = Convert.ToInt32(m_strSegmentId);
                                    l_nSegmentId = Convert.ToInt32(m_strSegmentId);
                                    // The segment is normalised to NSE F&O or NCX F&O when either
                                    // the text matches the exchange combo item or the number
                                    // matches the segment constant. Any other segment builds no
                                    // key for the row.
                                    if (m_strSegmentId == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE || l_nSegmentId == TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT)
                                    {
                                        l_nSegmentId = TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT;
                                    }
                                    else
                                        if (m_strSegmentId == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE || l_nSegmentId == CCommonInfoGlobalDefines.NCX_FO_SEGMENT)
                                        {
                                            l_nSegmentId = CCommonInfoGlobalDefines.NCX_FO_SEGMENT;
                                        }
                                }
                                // The contract code comes from the NFTCODE column when it exists,
                                // otherwise from the WELNORIX code column. If neither exists, it
                                // keeps the value from the previous row.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_NFTCODE))
                                {
                                    l_nfocode = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_NFTCODE]);
                                }
                                else if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CCommonConstants.TERMINAL_COLUMN_TPILCODE))
                                {
                                    l_nfocode = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CCommonConstants.TERMINAL_COLUMN_TPILCODE]);
                                }

                                // The instrument name is passed to CreateKey as ASCII bytes, so
                                // characters outside ASCII become '?'.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SINSTRUMENT_NAME))
                                {
                                    l_str_Instrument_name = m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                                }

                                // A missing strike column or a DBNull strike both give a strike of
                                // 0. A strike of 0 later selects the expiry-only chart label.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_NSTRIKE_PRICE))
                                {
                                    if (Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        l_nStrikePrice = 0;
                                    }
                                    else
                                    {
                                        double sdsdsd = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        l_nStrikePrice = sdsdsd;
                                    }
                                }
                                else { l_nStrikePrice = 0; }
                                // The expiry must convert to an int, and a missing column gives 0.
                                // A non-numeric value throws and ends the method.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SEXPIRY_DATE_))
                                {
                                    l_nEXpiry_Date = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                }
                                else
                                {
                                    l_nEXpiry_Date = 0;
                                }
                                // A missing option-type column falls back to OPTION_TYPE_XX, the
                                // same value futures rows carry. The label logic below and the
                                // DBNull cleanup at the end of the loop both test for it.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SOPTIONTYPE))
                                {
                                    l_strOptionType = m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SOPTIONTYPE].ToString();
                                }
                                else
                                {
                                    l_strOptionType = CConstants.OPTION_TYPE_XX;
                                }
                                // The display expiry string is used only to build the chart series
                                // label. It keeps the previous row's value when the column is
                                // missing.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                {
                                    l_strExpiry = m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                }

                                // SERIESFORCHART gets the raw series here, but both segment
                                // branches below overwrite it. The raw value therefore survives
                                // only for rows outside the two F&O segments.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SERIES))
                                {
                                    l_str_Series = m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SERIES].ToString();
                                    m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SERIESFORCHART] = l_str_Series;
                                }

                                // The "Strike Price" column feeds the delete key. When it is
                                // DBNull, the value from the previous row is reused.
                                if (m_objDataSetPutCallValues.Tables[0].Columns.Contains("Strike Price"))
                                {
                                    if (!Convert.IsDBNull(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter]["Strike Price"]))
                                    {
                                        double ddd = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter]["Strike Price"]);
                                        // Convert.ToInt32 rounds to the nearest integer, and an
                                        // exact half goes to the even neighbour. For example,
                                        // 17250.5 becomes 17250 and 17251.5 becomes 17252.
                                        l_nPreviousStrikePrice = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter]["Strike Price"]);
                                    }
                                }
                                // Each segment branch builds two keys, which differ only in the
                                // strike. The main key uses the strike column, and the delete key
                                // uses the "Strike Price" value, both rounded to int.
                                if (l_nSegmentId == TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT)
                                {
                                    // A -1 from CreateKey returns from the whole method while
                                    // still inside the lock. The lock is released on return, but
                                    // the remaining rows and every list built after the loop are
                                    // left unfilled.
                                    l_nInstrumentType = TickerPlant_NSE.GLOBALDEFINES.FUT_OPT_INST_TYPE;
                                    //if the key creation fails return from the function
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nfocode, Encoding.ASCII.GetBytes(l_str_Instrument_name), l_nEXpiry_Date, Convert.ToInt32(l_nStrikePrice), Encoding.ASCII.GetBytes(l_strOptionType), ref l_strKey))
                                        return;

                                    m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY] = l_strKey;
                                    //Delete key for NSE FAO
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nfocode, Encoding.ASCII.GetBytes(l_str_Instrument_name), l_nEXpiry_Date, Convert.ToInt32(l_nPreviousStrikePrice), Encoding.ASCII.GetBytes(l_strOptionType), ref l_strDelKey))
                                        return;
                                    // The delete key is stored beside the main key so that both
                                    // can be read back from the row later.
                                    m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_DELKEY] = l_strDelKey;
                                    // The key list holds each distinct key only once, so rows that
                                    // yield the same key add a single entry.
                                    if (!m_objKeyArrayList.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY])))
                                    {
                                        m_objKeyArrayList.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY]));
                                    }
                                    // InsertMsgCode receives the whole list by ref once per row,
                                    // not once after the loop. The count is always above zero
                                    // here, because the current key has just been checked or
                                    // added.
                                    if (m_objKeyArrayList.Count > 0)
                                    {
                                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                                    }

                                    // For options, the label becomes "<expiry> <strike to 2
                                    // decimals> <type>". For example, strike 17500 and type "CE "
                                    // give "<expiry> 17500.00 CE". Futures and zero-strike rows
                                    // show the expiry alone.
                                    if ((l_nStrikePrice != 0) && (l_strOptionType != CConstants.OPTION_TYPE_XX))
                                    {
                                        double ccc = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_NSTRIKE_PRICE]);

                                        m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SERIESFORCHART] = l_strExpiry + " " + ccc.ToString("0.00") + " " + l_strOptionType.Trim();
                                    }
                                    else
                                    {
                                        // This replaces the raw series written earlier, so futures
                                        // rows show only the expiry text in the chart series.
                                        m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SERIESFORCHART] = l_strExpiry;
                                    }
                                }
                                else if (l_nSegmentId == CCommonInfoGlobalDefines.NCX_FO_SEGMENT)
                                {

                                    // The NCX branch repeats the NSE steps but uses the NCX
                                    // instrument type and CNCXFAOTouchlineDetail.CreateKey. It
                                    // follows the same early return on -1.
                                    l_nInstrumentType = (int)CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST;
                                    //if the key creation fails return from the function
                                    if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nfocode, Encoding.ASCII.GetBytes(l_str_Instrument_name), l_nEXpiry_Date, Convert.ToInt32(l_nStrikePrice), Encoding.ASCII.GetBytes(l_strOptionType), ref l_strKey))
                                        return;

                                    // The main key is written to the row before the delete key is
                                    // attempted. A later failure therefore leaves this row with a
                                    // key but no delete key.
                                    m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY] = l_strKey;
                                    //Delete key for NCX FAO
                                    if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nfocode, Encoding.ASCII.GetBytes(l_str_Instrument_name), l_nEXpiry_Date, Convert.ToInt32(l_nPreviousStrikePrice), Encoding.ASCII.GetBytes(l_strOptionType), ref l_strDelKey))
                                        return;
                                    // As in the NSE branch, the delete key differs from the main
                                    // key only by the rounded "Strike Price" value.
                                    m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_DELKEY] = l_strDelKey;
                                    // The same deduplication is applied to the key list, so a key
                                    // repeated across rows is listed once.
                                    if (!m_objKeyArrayList.Contains(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY])))
                                    {
                                        m_objKeyArrayList.Add(Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY]));

                                    }
                                    // InsertMsgCode again runs for every NCX row against the
                                    // growing list.
                                    if (m_objKeyArrayList.Count > 0)
                                    {
                                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                                    }

                                    // The strike is read again straight from the strike column.
                                    // This read is safe because a nonzero l_nStrikePrice means the
                                    // column exists and is not DBNull.
                                    if ((l_nStrikePrice != 0) && (l_strOptionType != CConstants.OPTION_TYPE_XX))
                                    {
                                        double ccc1 = Convert.ToDouble(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SERIESFORCHART] = l_strExpiry + " " + ccc1.ToString("0.00") + " " + l_strOptionType.Trim();
                                    }
                                    else
                                    {
                                        m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SERIESFORCHART] = l_strExpiry;
                                    }

                                }
                            }

                            // This cleanup runs for every row, inside the symbol branch or not. An
                            // option type of OPTION_TYPE_XX, upper or lower case, is replaced by
                            // DBNull so that futures rows show a blank type. It runs after keys
                            // are built, so the key still saw the XX value.
                            if (m_objDataSetPutCallValues.Tables[0].Columns.Contains(CTickerPlantConstants.TERMINAL_COLUMN_SOPTIONTYPE))
                            {
                                if ((Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SOPTIONTYPE]) == CConstants.OPTION_TYPE_XX) || (Convert.ToString(m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SOPTIONTYPE]) == CConstants.OPTION_TYPE_XX.ToLower()))
                                {
                                    m_objDataSetPutCallValues.Tables[0].Rows[l_nNSECounter][CTickerPlantConstants.TERMINAL_COLUMN_SOPTIONTYPE] = System.DBNull.Value;
                                }
                            }
                        }
                    }
                }
                // The exchange combo text, not each row's segment, decides which delete list and
                // broadcast collection receive the keys.
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    for (int l_nCounter = 0; l_nCounter < m_objDataSetPutCallValues.Tables[0].Rows.Count; l_nCounter++)
                    {
                        m_strArrayKey[l_nCounter] = m_objDataSetPutCallValues.Tables[0].Rows[l_nCounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY].ToString();
                        m_objNSEFAODeleteKeyArrayList.Add(m_objDataSetPutCallValues.Tables[0].Rows[l_nCounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY].ToString());
                        m_objArrayListEqFAOBroadCastKeyNSE.Add(m_objDataSetPutCallValues.Tables[0].Rows[l_nCounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY].ToString());
                    }
                }
                else if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                {
                    // m_strArrayKey is indexed by row, so it must have at least as many slots as
                    // the table has rows, or the catch ends the method. The broadcast collections
                    // are not cleared here, so repeated calls keep adding keys to them.
                    for (int l_nCounter = 0; l_nCounter < m_objDataSetPutCallValues.Tables[0].Rows.Count; l_nCounter++)
                    {
                        m_strArrayKey[l_nCounter] = m_objDataSetPutCallValues.Tables[0].Rows[l_nCounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY].ToString();
                        m_objNCXFAODeleteKeyArrayList.Add(m_objDataSetPutCallValues.Tables[0].Rows[l_nCounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY].ToString());
                        m_objHashTableEqFAOBroadCastKey.Add(m_objDataSetPutCallValues.Tables[0].Rows[l_nCounter][CTickerPlantConstants.TERMINAL_COLUMN_KEY].ToString());
                    }
                }

                // These lists are rebuilt in row order, so index i of m_strArrayStrikePrice and
                // index i of m_strArrayListKey describe the same row.
                int l_nStrikePriceD = 0;
                string l_strStrikeKey = "";
                m_strArrayListKey.Clear();
                m_strArrayStrikePrice.Clear();
                // This loop runs outside the lock and reads the strike column of every row.
                for (int l_nCount = 0; l_nCount < m_objDataSetPutCallValues.Tables[0].Rows.Count; l_nCount++)
                {
                    // Convert.ToInt32 is applied to the text form of the strike. A DBNull gives ""
                    // and a value with a fractional part such as "17500.5" gives non-integer text,
                    // and both throw. The catch then stops the loop with the lists only partly
                    // filled.
                    l_nStrikePriceD = Convert.ToInt32(m_objDataSetPutCallValues.Tables[0].Rows[l_nCount][CTickerPlantConstants.TERMINAL_COLUMN_NSTRIKE_PRICE].ToString());
                    m_strArrayStrikePrice.Add(l_nStrikePriceD);
                    l_strStrikeKey = m_objDataSetPutCallValues.Tables[0].Rows[l_nCount][CTickerPlantConstants.TERMINAL_COLUMN_KEY].ToString();
                    m_strArrayListKey.Add(l_strStrikeKey);

                }
            }
            catch (Exception e)
            {


            }
        }

        #endregion


        #region IGeneralUIWindow Members

        /// <summary>
        /// The window is identified by a fixed name, the same string that GetOptionGreekString
        /// returns without needing an instance.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmOptionIVandGreek";
        }
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// This lets callers get the window name from the type without creating the form, and it
        /// matches GetWindowName.
        /// </summary>
        public static string GetOptionGreekString()
        {
            return ("CFrmOptionIVandGreek");
        }

        /// <summary>
        /// Returns true and sets f_dtThreeThirty to the session end time with seconds and smaller
        /// units dropped. For example, 15:30:45.123 becomes 15:30:00. Returns false and leaves the
        /// ref argument unchanged when no session end time is set.
        /// </summary>
        public bool CheckSession(ref DateTime f_dtThreeThirty)
        {

            // The repeated casts show that m_dtSessionEndTime can hold null, and only then is the
            // false path taken.
            if (m_dtSessionEndTime != null)
            {
                DateTime l_dt330TM;
                // The date is rebuilt field by field so that seconds and milliseconds are cut off.
                l_dt330TM = new DateTime(((DateTime)m_dtSessionEndTime).Year, ((DateTime)m_dtSessionEndTime).Month, ((DateTime)m_dtSessionEndTime).Day, ((DateTime)m_dtSessionEndTime).Hour, ((DateTime)m_dtSessionEndTime).Minute, 00);
                // The value goes to text with ToString and back with Convert.ToDateTime, both
                // using the current culture. The result is the same minute-precision time.
                f_dtThreeThirty = Convert.ToDateTime(l_dt330TM.ToString());
                return true;
            }
            // Callers treat false as "no session end known" and broadcast without any time check.
            return false;
        }


        /// <summary>
        /// This is used to process the incoming messages.
        /// </summary>
        /// <param name="f_objGeneralMessage">Abstract Touchline.</param>
        ///  <param name="f_nOnlineFlag">the flag to indicate online refresh.</param>      
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            // Returns -1 only when a key cannot be built. Every other path, including messages for
            // segments, instrument types or codes that are not handled, returns 0. Exceptions are
            // also swallowed and return 0.
            try
            {
                Int32 l_nSegmentId = f_objGeneralMessage.GetSegmentId();
                Int32 l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                Int32 l_nMessageCode = f_objGeneralMessage.GetMsgCode();
                // l_nChartFtCode is the FT code of the selected underlying. Equity, index and
                // forex messages affect the spot price only when their FT code equals it.
                Int32 l_nChartFtCode = m_nFTCode;

                // The dispatch is segment first, then instrument type, then message code.
                // Combinations not listed fall through without action.
                switch (l_nSegmentId)
                {
                    case TickerPlant_NSE.GLOBALDEFINES.NSEFO_SEGMENT:
                        switch (l_nInstrumentType)
                        {
                            case TickerPlant_NSE.GLOBALDEFINES.FUT_OPT_INST_TYPE:
                                switch (l_nMessageCode)
                                {
                                    // Open-interest messages build the same kind of key as
                                    // touchlines, so the grid routine can find the row by that
                                    // key.
                                    case TickerPlant_NSE.GLOBALDEFINES.OI_INFO_MSG_CODE:
                                        String l_StrVarOIKey = "";
                                        CTickerPlantNSEFAOOpenInterestInfo l_objLorvaDexNSEOpenInterestInfo;
                                        l_objLorvaDexNSEOpenInterestInfo = (CTickerPlantNSEFAOOpenInterestInfo)(f_objGeneralMessage);

                                        // The key is built from the message's own fields, so it
                                        // matches the KEY column that CreateChartKey wrote for the
                                        // same contract and strike.
                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_objLorvaDexNSEOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexNSEOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                              l_objLorvaDexNSEOpenInterestInfo.m_nFTCode, l_objLorvaDexNSEOpenInterestInfo.m_btInstrument, l_objLorvaDexNSEOpenInterestInfo.m_nExpiryDate,
                                                                              l_objLorvaDexNSEOpenInterestInfo.m_nStrikePrice, l_objLorvaDexNSEOpenInterestInfo.m_btOptionType, ref l_StrVarOIKey))
                                        {
                                            return -1;
                                        }
                                        AddOIRecordsInGridView(f_objGeneralMessage, f_nOnlineFlag, l_StrVarOIKey);
                                        break;

                                    // An NSE F&O touchline is added to the grid when it arrives
                                    // offline. When it arrives online, it updates the grid only
                                    // under the checks below.
                                    case TickerPlant_NSE.GLOBALDEFINES.TOUCHLINE_MSG_CODE:
                                        String l_StrVarKey;
                                        CTickerPlantNSEFAOTouchline l_objLorvaDexNSEFAOTouchline;
                                        l_objLorvaDexNSEFAOTouchline = (CTickerPlantNSEFAOTouchline)(f_objGeneralMessage);
                                        double lTempQty;
                                        l_StrVarKey = "";
                                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                              l_objLorvaDexNSEFAOTouchline.m_nFTCode, l_objLorvaDexNSEFAOTouchline.m_btInstrument, l_objLorvaDexNSEFAOTouchline.m_nExpiryDate,
                                                                              l_objLorvaDexNSEFAOTouchline.m_nStrikePrice, l_objLorvaDexNSEFAOTouchline.m_btOptionType, ref l_StrVarKey))
                                        {
                                            return -1;
                                        }

                                        // An offline message is treated as an initial snapshot,
                                        // and every such touchline is added to the grid.
                                        if (f_nOnlineFlag == CTPUBConstants.OFFLINE)
                                        {

                                            // Keys ending in OPTION_TYPE_XX are futures. They are
                                            // added to the grid without being tracked in
                                            // m_dicOptionList.
                                            if (l_StrVarKey.EndsWith(CConstants.OPTION_TYPE_XX))
                                            {

                                                AddValuesInGrid(f_objGeneralMessage, f_nOnlineFlag);
                                            }
                                            else
                                            {
                                                // Only the first offline traded quantity for an
                                                // option key is stored. Later offline messages for
                                                // the same key do not replace it.
                                                if (m_dicOptionList.ContainsKey(l_StrVarKey) == false)
                                                {
                                                    m_dicOptionList.Add(l_StrVarKey, Convert.ToDouble(l_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty));
                                                }

                                                AddValuesInGrid(f_objGeneralMessage, f_nOnlineFlag);
                                            }

                                        }
                                        else
                                        {
                                            //LOGIC :
                                            //To check whether touchline is updated or not.
                                            //touchline is updated only if it is of Strike Type != 0,
                                            //total total traded quantity is changed and Refresh button is clicked.

                                            if (!l_StrVarKey.EndsWith(CConstants.OPTION_TYPE_XX))
                                            {
                                                // TryGetValue sets lTempQty to 0 when the key was
                                                // never stored. An option with any nonzero traded
                                                // quantity then counts as changed.
                                                lTempQty = 0;
                                                m_dicOptionList.TryGetValue(l_StrVarKey, out lTempQty);
                                                // An update needs the apply flag and a traded
                                                // quantity that differs from the stored one. An
                                                // identical quantity, or no apply yet, leaves the
                                                // row as it is.
                                                if (m_bApplyButton && lTempQty != Convert.ToDouble(l_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty))
                                                {
                                                    UpdateRecordsInGridView(f_objGeneralMessage, f_nOnlineFlag, l_StrVarKey);
                                                }
                                            }
                                        }

                                        // The label shows the typed underlying value whenever it
                                        // is filled in and apply is set, overriding the spot price
                                        // text.
                                        if (m_bApplyButton && m_txtUnderlying.Text != "")
                                        {
                                            m_TPLabelCurrentValue.Text = m_TPComboBoxSymbol.Text + " : " + m_txtUnderlying.Text;
                                        }
                                        break;
                                }
                                break;

                            case TickerPlant_NSE.GLOBALDEFINES.EQ_CASH_INST_TYPE:
                                switch (l_nMessageCode)
                                {
                                    case TickerPlant_NSE.GLOBALDEFINES.TOUCHLINE_MSG_CODE:
                                        CTickerPlantNSEEQTouchline l_objLorvaDexNSETouchline;
                                        l_objLorvaDexNSETouchline = (CTickerPlantNSEEQTouchline)(f_objGeneralMessage);


                                        // Only the cash touchline of the selected underlying's FT
                                        // code changes the spot price. Touchlines for other
                                        // instruments are ignored.
                                        if (l_objLorvaDexNSETouchline.m_nFTCode == l_nChartFtCode)
                                        {
                                            // A zero last traded price leaves the previous spot
                                            // price in place and does not trigger a broadcast.
                                            if (l_objLorvaDexNSETouchline.m_nLastTradedPrice != 0)
                                            {
                                                // The price is scaled by 0.01. For example, 1745025
                                                // becomes a spot price of 17450.25.
                                                m_nSpotPrice = (l_objLorvaDexNSETouchline.m_nLastTradedPrice * 0.01);

                                                DateTime l_dt330TM = new DateTime();

                                                // CheckSession decides whether a broadcast is sent.
                                                // With no session end time the broadcast always
                                                // goes. Otherwise it goes only once the current time
                                                // is past the session end.
                                                bool l_bStatus = this.CheckSession(ref l_dt330TM);

                                                if ((l_bStatus == false))
                                                {
                                                    SendFAOBroadCast();
                                                }
                                                else
                                                    if (DateTime.Compare(System.DateTime.Now, l_dt330TM) > 0)
                                                    {
                                                        SendFAOBroadCast();
                                                    }
                                            }

                                            // The label is refreshed only after apply is set,
                                            // whether or not the spot price changed on this
                                            // message.
                                            if (m_bApplyButton == true)
                                            {
                                                // The symbol is captured into m_str once after
                                                // apply, and only when both the symbol and the
                                                // expiry combos have left their placeholder items.
                                                // The flag is reset either way, so a placeholder at
                                                // that moment leaves m_str unchanged.
                                                if (m_btnApplyValueLabelChange == true)
                                                {
                                                    if (m_TPComboBoxSymbol.Text != CPSoftConstants.TERMINAL_COMBO_FIRST_ITEM_SELECT && m_TPComboBoxExpiry.Text != CPSoftConstants.TERMINAL_COMBO_FIRST_ITEM_EXPIRY_SELECT)
                                                    {
                                                        m_str = m_TPComboBoxSymbol.Text;
                                                    }
                                                    m_btnApplyValueLabelChange = false;
                                                }
                                                // A typed underlying value takes priority over the
                                                // spot price in the label.
                                                if (m_txtUnderlying.Text != "")
                                                {
                                                    m_TPLabelCurrentValue.Text = m_TPComboBoxSymbol.Text + " : " + m_txtUnderlying.Text;
                                                }
                                                else
                                                {
                                                    m_TPLabelCurrentValue.Text = m_str + " : " + m_nSpotPrice.ToString("0.00");
                                                }


                                            }

                                        }

                                        break;
                                    // Index broadcasts follow the same path as equity touchlines,
                                    // but the spot price comes from the close index value.
                                    case TickerPlant_NSE.GLOBALDEFINES.MULTIPLE_INDICES_BCAST_MSG_CODE:
                                        CTickerPlantNSEEQMultipleIndicesBcast l_objLorvaDexNSEMultipleIndicesBcast;
                                        l_objLorvaDexNSEMultipleIndicesBcast = (CTickerPlantNSEEQMultipleIndicesBcast)(f_objGeneralMessage);

                                        //For Multiple Indices

                                        if (l_objLorvaDexNSEMultipleIndicesBcast.m_nFTCode == l_nChartFtCode)
                                        {
                                            // A zero close index value leaves the spot price
                                            // unchanged and skips the broadcast check.
                                            if (l_objLorvaDexNSEMultipleIndicesBcast.m_nCloseIndexValue != 0)
                                            {
                                                // The same 0.01 scaling applies. For example,
                                                // 2205550 gives 22055.50.
                                                m_nSpotPrice = (l_objLorvaDexNSEMultipleIndicesBcast.m_nCloseIndexValue * 0.01);

                                                DateTime l_dt330TM = new DateTime();
                                                bool l_bStatus = this.CheckSession(ref l_dt330TM);
                                                if ((l_bStatus == false))
                                                {
                                                    SendFAOBroadCast();
                                                }
                                                else if (DateTime.Compare(DateTime.Now, l_dt330TM) > 0)
                                                {
                                                    SendFAOBroadCast();
                                                }
                                            }
                                            if (m_bApplyButton == true)
                                            {
                                                if (m_btnApplyValueLabelChange == true)
                                                {
                                                    if (m_TPComboBoxSymbol.Text != CPSoftConstants.TERMINAL_COMBO_FIRST_ITEM_SELECT && m_TPComboBoxExpiry.Text != CPSoftConstants.TERMINAL_COMBO_FIRST_ITEM_EXPIRY_SELECT)
                                                    {
                                                        m_str = m_TPComboBoxSymbol.Text;
                                                    }
                                                    m_btnApplyValueLabelChange = false;
                                                }
                                                if (m_txtUnderlying.Text != "")
                                                {
                                                    m_TPLabelCurrentValue.Text = m_TPComboBoxSymbol.Text + " : " + m_txtUnderlying.Text;
                                                }
                                                else
                                                {
                                                    m_TPLabelCurrentValue.Text = m_str + " : " + m_nSpotPrice.ToString("0.00");
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;

                        }
                        break;
                    // NCX F&O mirrors the NSE branch with its own grid routines. The differences
                    // are how futures touchlines feed the shared spot-price table, and how the
                    // open-interest code is matched.
                    case CCommonInfoGlobalDefines.NCX_FO_SEGMENT:
                        switch (l_nInstrumentType)
                        {
                            case (int)CNCXConstants.InfoFeedNCXInstrumentTypes.INFOFEED_NCX_FAO_INST:
                                switch (l_nMessageCode)
                                {

                                    // The NCX touchline key is built by CNCXFAOTouchlineDetail,
                                    // the same builder that CreateChartKey used for NCX rows.
                                    case (int)CNCXConstants.TerminalNCXMsgTypes.TERMINAL_NCX_TOUCHLINE_MSG_CODE:
                                        String l_StrVarKey;
                                        CTickerPlantNCXFAOTouchline l_objLorvaDexNSEFAOTouchline;
                                        l_objLorvaDexNSEFAOTouchline = (CTickerPlantNCXFAOTouchline)(f_objGeneralMessage);
                                        double lTempQty;
                                        l_StrVarKey = "";

                                        if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                              l_objLorvaDexNSEFAOTouchline.m_nFTCode, l_objLorvaDexNSEFAOTouchline.m_btInstrument, l_objLorvaDexNSEFAOTouchline.m_nExpiryDate,
                                                                              l_objLorvaDexNSEFAOTouchline.m_nStrikePrice, l_objLorvaDexNSEFAOTouchline.m_btOptionType, ref l_StrVarKey))
                                        {
                                            return -1;
                                        }

                                        // Offline NCX touchlines go to the NSECUR grid routine,
                                        // for futures and options alike.
                                        if (f_nOnlineFlag == CTPUBConstants.OFFLINE)
                                        {

                                            if (l_StrVarKey.EndsWith(CConstants.OPTION_TYPE_XX))
                                            {

                                                // Futures keys are added without tracking, as in the
                                                // NSE branch.
                                                AddValuesInGridForNSECUR(f_objGeneralMessage, f_nOnlineFlag);
                                            }
                                            else
                                            {
                                                // Unlike NSE, the stored quantity here is 0. The
                                                // first online touchline with a nonzero traded
                                                // quantity therefore always counts as changed.
                                                if (m_dicOptionList.ContainsKey(l_StrVarKey) == false)
                                                {
                                                    // The value 0 is stored only for keys not already
                                                    // present, so an existing entry keeps its value.
                                                    m_dicOptionList.Add(l_StrVarKey, 0);
                                                }

                                                AddValuesInGridForNSECUR(f_objGeneralMessage, f_nOnlineFlag);
                                            }

                                        }
                                        else
                                        {
                                            //LOGIC :
                                            //To check whether touchline is updated or not.
                                            //touchline is updated only if it is of Strike Type != 0,
                                            //total total traded quantity is changed and Refresh button is clicked.

                                            if (l_StrVarKey.EndsWith(CConstants.OPTION_TYPE_XX))
                                            {

                                                // The first online futures touchline resets the
                                                // label to "Spot Price" and clears m_nSpotPriceNCX.
                                                // Only later ones update the label with a price.
                                                if (m_strFirstTime)
                                                {
                                                    m_strNCX = "Spot Price";
                                                    m_nSpotPriceNCX = 0;
                                                    m_TPLabelCurrentValue.Text = m_strNCX;
                                                    m_strFirstTime = false;

                                                    // The shared static table
                                                    // m_objHashTableSpotPriceNSECUR is written only when
                                                    // l_str_FUTKey is set. It is keyed by that futures
                                                    // key, not by this message's key.
                                                    if (l_str_FUTKey != "")
                                                    {
                                                        if (!CCommonFunctions.m_objHashTableSpotPriceNSECUR.ContainsKey(l_str_FUTKey))
                                                        {
                                                            // The NCX closing price is scaled by 0.0001. For
                                                            // example, 7452500 becomes 745.25.
                                                            CCommonFunctions.m_objHashTableSpotPriceNSECUR.Add(l_str_FUTKey, l_objLorvaDexNSEFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001);
                                                        }
                                                        else
                                                        {
                                                            CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey] = (l_objLorvaDexNSEFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // After the first message, a futures touchline with
                                                    // a zero last traded price changes nothing.
                                                    if (l_objLorvaDexNSEFAOTouchline.m_nLastTradedPrice != 0)
                                                    {
                                                        #region BugId: 45628 : This else part excuetes once Futkey is populated
                                                        // Only futures keys found among the values of
                                                        // m_objNCXFUTUREHashTable refresh the spot-price
                                                        // table and the label.
                                                        if (m_objNCXFUTUREHashTable.ContainsValue(l_StrVarKey).Equals(true))
                                                        {
                                                            if (l_str_FUTKey != "")
                                                            {
                                                                if (!CCommonFunctions.m_objHashTableSpotPriceNSECUR.ContainsKey(l_str_FUTKey))
                                                                {
                                                                    CCommonFunctions.m_objHashTableSpotPriceNSECUR.Add(l_str_FUTKey, l_objLorvaDexNSEFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001);
                                                                }
                                                                else
                                                                {
                                                                    CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey] = (l_objLorvaDexNSEFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice * 0.0001);
                                                                }
                                                            }

                                                            // The NCX symbol is captured into m_strNCX once,
                                                            // under the same placeholder check as the NSE m_str,
                                                            // and the flag is then cleared.
                                                            if (m_btnApplyValueLabelChangeNCX == true)
                                                            {
                                                                if (m_TPComboBoxSymbol.Text != CPSoftConstants.TERMINAL_COMBO_FIRST_ITEM_SELECT && m_TPComboBoxExpiry.Text != CPSoftConstants.TERMINAL_COMBO_FIRST_ITEM_EXPIRY_SELECT)
                                                                {
                                                                    m_strNCX = m_TPComboBoxSymbol.Text;
                                                                }
                                                                m_btnApplyValueLabelChangeNCX = false;
                                                            }

                                                            // The label is read back from the shared table under
                                                            // l_str_FUTKey. When that key is empty or missing,
                                                            // the cast fails and the catch ends processing of
                                                            // the message.
                                                            if (m_txtUnderlying.Text == "")
                                                            {
                                                                double l_fltSpotPriceForChart;
                                                                // The value is shown with four decimals, matching
                                                                // the 0.0001 scaling applied when it was stored.
                                                                l_fltSpotPriceForChart = (double)CCommonFunctions.m_objHashTableSpotPriceNSECUR[l_str_FUTKey];
                                                                m_TPLabelCurrentValue.Text = m_strNCX + " : " + l_fltSpotPriceForChart.ToString("0.0000");
                                                            }
                                                            else
                                                            {
                                                                m_TPLabelCurrentValue.Text = m_TPComboBoxSymbol.Text + " : " + m_txtUnderlying.Text;
                                                            }

                                                        }

                                                        #endregion
                                                    }
                                                }

                                            }
                                            // The option update check runs online for every
                                            // non-futures key, whether or not a futures message
                                            // was seen earlier.
                                            if (!l_StrVarKey.EndsWith(CConstants.OPTION_TYPE_XX))
                                            {
                                                lTempQty = 0;
                                                m_dicOptionList.TryGetValue(l_StrVarKey, out lTempQty);
                                                // m_nSpotPriceNCX is passed as the spot price. It is
                                                // 0 after the first futures message and changes only
                                                // through the forex branch below.
                                                if (m_bApplyButton && lTempQty != Convert.ToDouble(l_objLorvaDexNSEFAOTouchline.m_nTotalTradedQty))
                                                {
                                                    UpdateRecordsInGridViewForNSECUR(f_objGeneralMessage, f_nOnlineFlag, l_StrVarKey, m_nSpotPriceNCX);
                                                }
                                            }
                                        }
                                        break;

                                    // Message code 2 in this instrument type is treated as NCX
                                    // open-interest info and cast to that type.
                                    case 2:
                                        String l_StrVarOIKey = "";
                                        CTickerPlantNCXFAOOpenInterestInfo l_objLorvaDexNSEOpenInterestInfo;
                                        l_objLorvaDexNSEOpenInterestInfo = (CTickerPlantNCXFAOOpenInterestInfo)(f_objGeneralMessage);

                                        if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objLorvaDexNSEOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexNSEOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                              l_objLorvaDexNSEOpenInterestInfo.m_nFTCode, l_objLorvaDexNSEOpenInterestInfo.m_btInstrument, l_objLorvaDexNSEOpenInterestInfo.m_nExpiryDate,
                                                                              l_objLorvaDexNSEOpenInterestInfo.m_nStrikePrice, l_objLorvaDexNSEOpenInterestInfo.m_btOptionType, ref l_StrVarOIKey))
                                        {
                                            return -1;
                                        }
                                        AddOIRecordsInGridViewForNSECUR(f_objGeneralMessage, f_nOnlineFlag, l_StrVarOIKey);
                                        break;
                                }
                                break;
                        }
                        break;

                    // A forex spot touchline sets the NCX spot price and the label. This happens
                    // only when no underlying is typed in, the close price is nonzero, and the FT
                    // code matches the selected underlying.
                    case CTPCONTRIBUTORSConstants.TP_CONTRIBUTORS_SPOT_FOREX_SEGMENTID:
                        CLorvaDexTPContributorsFOREXTouchline l_objLorvaDexTPContributorsFOREXTouchline;
                        l_objLorvaDexTPContributorsFOREXTouchline = (CLorvaDexTPContributorsFOREXTouchline)(f_objGeneralMessage);
                        String l_StrVarKeyFOREX = "";

                        // The key is built from the composite symbol, and a failure is logged at
                        // high level before returning -1.
                        if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType,
                                                              l_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode, l_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol, ref l_StrVarKeyFOREX))
                        {
                            CErrorLog.WriteLog("CFrmOptionCalculator", "ProcessMessage()",
                                                "l_objLorvaDexTPContributorsFOREXTouchline.CreateKey() Failed.", (Int16)(CErrorLevel.High));

                            return -1;
                        }

                        // All three conditions must hold. A typed underlying value always takes
                        // priority over the forex close.
                        if ((m_txtUnderlying.Text == "") && (l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice != 0) && (l_nChartFtCode == l_objLorvaDexTPContributorsFOREXTouchline.m_nFTCode))
                        {
                            // The close price is scaled by 0.0001. For example, 832500 becomes
                            // 83.2500.
                            m_nSpotPriceNCX = (Convert.ToDouble(l_objLorvaDexTPContributorsFOREXTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice) * 0.0001);
                            // Trailing null characters are removed from the fixed-width symbol
                            // bytes before it is shown with the four-decimal price.
                            m_TPLabelCurrentValue.Text = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexTPContributorsFOREXTouchline.m_btCompositeSymbol) + " : " + m_nSpotPriceNCX.ToString("0.0000");
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                
            }
            // Reached after every handled or ignored message, and after any exception the catch
            // swallowed.
            return 0;
        }
        

        #endregion

    }
}
