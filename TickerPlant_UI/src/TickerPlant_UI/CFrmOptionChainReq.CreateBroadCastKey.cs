/*
 * Builds and sends market-data subscription requests for an option chain. It picks one of three
 * exchange paths from the text of m_TPComboBoxExchange. Each path first subscribes the underlying
 * (an equity touchline, an index segment or a future contract) and stores a key for removing that
 * subscription later. It then walks the rows of m_objDataSetCopy and builds one subscribe request
 * and one delete-side request per strike row. Requests go out through event delegates, while the
 * delete-side requests and keys collect in form-level lists. All of this runs under one lock, and
 * any exception is logged instead of rethrown.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using ZedGraph;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_LME;

using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;

using TickerPlant_ICE;
using TickerPlant_ACE;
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

using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;

using TickerPlant_SGX;

using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;


using TickerPlant_LIFFE;
using Tickerplant_SpreadSymbol;
using TickerPlant_TPContentsNews;
using ZALVORIX;

using TorveZo;
using TickerPlant_ECOIND;
using TickerPlant_DCE;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {


        /// <summary>
        /// Reads combo boxes, m_objDataSetCopy and many form fields. Writes subscription lists,
        /// delete keys, m_strSegmentId and m_nExpiryDateForFutureExcel. It returns nothing, so
        /// callers learn of a failure only through the error log. In the first exchange path, a
        /// failed delete-key build returns early, and the option rows of that call are never sent.
        /// </summary>
        private void CreateBroadCastKey()
        {
            try
            {
                // Any other code that locks m_objDataSetPutCallValues waits until this whole build
                // is done, including every event handler invoked below, because those handlers run
                // while the lock is held.
                lock (m_objDataSetPutCallValues)
                {
                    // First exchange path: the underlying is an equity touchline or an index
                    // segment, and the option rows use the NSE request types.
                    if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                    {
                        // Filled through ref by CreateKeyDelcast or CreateKeyDelFUTIDXcast. It is
                        // then stored as the delete key for the underlying subscription.
                        string objResetDataChart3D = "";
                        // Segment number of the underlying, passed unchanged to the key builders.
                        // It stays 0 when table 0 has no segment column.
                        int nInstrumentType = 0;
                        // Code of the underlying, read from row 0. It stays 0 when no code column
                        // or no row exists, and that 0 then goes into the delete key.
                        int nFtCode = 0;

                        // A new request object is created on each call, so values from an earlier
                        // chain do not reach the first option row. Later rows reuse this object
                        // and overwrite it field by field.
                        m_stInfoFeedNSEFAOProfileReq = new TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq();
                        // Set Broadcast for underlaying -----------------------

                        if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                        {
                            // Equity underlying: one touchline request is built from row 0 of
                            // table 0 and sent, and then its delete key is stored.
                            l_stInfoFeedNSEEQProfileReq = new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq();
                            TickerPlant_NSE.CTickerPlantNSEEQScripInfo unused = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                            // FTCode comes from TERMINAL_COLUMN_NFTCODE when present. Otherwise it
                            // comes from WELNORIXCode. The same pair of fallbacks is repeated in
                            // every branch below. If neither column exists, FTCode keeps its
                            // default and nFtCode stays 0.
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                // With zero rows, neither FTCode nor nFtCode is set, and the
                                // request is sent with the FTCode default.
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    l_stInfoFeedNSEEQProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
                                    // nFtCode is read from a column literally named "FTCode". That
                                    // column must exist alongside TERMINAL_COLUMN_NFTCODE, or the
                                    // row lookup throws and the call ends in the catch.
                                    nFtCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["FTCode"]);
                                }
                            }
                            else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    l_stInfoFeedNSEEQProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
                                    nFtCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
                                }
                            }

                            // 78 is the ASCII code of 'N', the same value the option rows get from
                            // Convert.ToByte('N').
                            l_stInfoFeedNSEEQProfileReq.MarketType = 78; // 'N';

                            // The segment text is parsed as an integer before any comparison, so
                            // it must hold a number; text such as "BSE" makes Convert.ToInt32
                            // throw first. Numbers 3, 4 and 34 are kept, and any other number
                            // passes through unchanged: "4" gives 4 and "17" gives 17. Row 0 is
                            // read here without a row-count check, so an empty table also throws.
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                m_strSegmentId = m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSEGMENTID].ToString();
                                nInstrumentType = System.Convert.ToInt32(m_strSegmentId);
                                if (m_strSegmentId == "BSE" || nInstrumentType == 3)
                                {
                                    nInstrumentType = 3;
                                }
                                else if (m_strSegmentId == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE || nInstrumentType == 4)
                                {
                                    nInstrumentType = 4;
                                }
                                else if (m_strSegmentId == "MCX-SX" || nInstrumentType == 34)
                                {
                                    nInstrumentType = 34;
                                }
                            }

                            // The 3-byte array is replaced at once, so Series ends as the 2-byte
                            // ASCII array for "EQ".
                            l_stInfoFeedNSEEQProfileReq.Series = new byte[3];
                            l_stInfoFeedNSEEQProfileReq.Series = System.Text.Encoding.ASCII.GetBytes("EQ");

                            // The request is queued before the send decision, so the list given to
                            // m_eventOptionchainEQBcast contains it. The list is cleared only
                            // after the delete key has been built and stored.
                            l_objNSEEQTouchlineArrayList.Add(l_stInfoFeedNSEEQProfileReq);
                            // When m_bUnderLyingPriceTextBoxValue is set and m_txtUnderlying shows
                            // a price, a delete call is made instead of a new subscription. The
                            // delete list is cleared just before that call, so it is empty when
                            // the handler receives it. The new key is added only after
                            // CreateKeyDelcast succeeds.
                            if (m_bUnderLyingPriceTextBoxValue && ((System.Windows.Forms.Control)m_txtUnderlying).Text != "")
                            {
                                l_objNSEEQDeleteTouchlineArrayList.Clear();
                                m_eventOptionchainEQDelcast(l_objNSEEQDeleteTouchlineArrayList, 1);
                            }

                            else
                            {
                                // Subscribe case: the delete list is emptied first, so after this
                                // call it holds only the key added below.
                                l_objNSEEQDeleteTouchlineArrayList.Clear();

                                m_eventOptionchainEQBcast(l_objNSEEQTouchlineArrayList, 1);
                            }
                            // A -1 result means no key was built. The method returns at once, so
                            // no option row requests go out, and l_objNSEEQTouchlineArrayList
                            // keeps the request added above.
                            if (-1 == CreateKeyDelcast(nInstrumentType, 1, nFtCode, ref objResetDataChart3D))
                            {

                                return;
                            }
                            // Stored so that a later delete call can name the underlying
                            // subscription made here.
                            l_objNSEEQDeleteTouchlineArrayList.Add(objResetDataChart3D);
                            l_objNSEEQTouchlineArrayList.Clear();
                        }

                        // Index underlying: the subscription is described by a CIndicesSegment
                        // rather than a touchline request, and it has its own delete-key list.
                        if (((System.Windows.Forms.Control)m_TPComboBoxInstrument).Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                        {
                            // Cleared before the key is rebuilt, so l_objNSEFAODeleteFUTIDX holds
                            // at most the single key from this call.
                            l_objNSEFAODeleteFUTIDX.Clear();
                            CIndicesSegment nInstrumentDetail = new CIndicesSegment();
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    m_stInfoFeedNSEFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
                                    nFtCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["FTCode"]);
                                    // nInstrumentDetail carries the code, the segment and fixed
                                    // counts to m_eventOptionchainBcastEQIndex. If no code column
                                    // exists, it keeps its constructor default.
                                    nInstrumentDetail.m_nFTCode = nFtCode;
                                }

                            }
                            else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    l_stInfoFeedNSEEQProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
                                    nFtCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
                                    nInstrumentDetail.m_nFTCode = nFtCode;
                                }
                            }
                            // Unlike the equity path, the segment text is refreshed only when
                            // table 0 has rows. With zero rows, m_strSegmentId keeps the value
                            // from an earlier call, and that value is still parsed and mapped.
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    m_strSegmentId = m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSEGMENTID].ToString();
                                }

                                nInstrumentType = System.Convert.ToInt32(m_strSegmentId);
                                if (m_strSegmentId == "BSE" || nInstrumentType == 3)
                                {
                                    nInstrumentType = 3;
                                }
                                else if (m_strSegmentId == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE || nInstrumentType == 4)
                                {
                                    nInstrumentType = 4;
                                }
                                else if (m_strSegmentId == "MCX-SX" || nInstrumentType == 34)
                                {
                                    nInstrumentType = 34;
                                }
                            }
                            // Without a segment column, 0 is stored as the segment.
                            nInstrumentDetail.m_nSegmentId = nInstrumentType;

                            if (m_objDataSetCopy.Tables[0].Columns.Contains("nInstrumentType"))
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["nInstrumentType"]);
                                }
                            }

                            // Describes one record of instrument type 1, matching the single
                            // underlying code being subscribed.
                            nInstrumentDetail.m_nInstrumentType = 1;
                            nInstrumentDetail.m_nNoOfRecords = 1;

                            // Passed to CreateKeyDelFUTIDXcast as the subscribe type and not
                            // changed in between.
                            int nSubscribeType = 1;
                            // This uses the same condition as the equity path, but the delete call
                            // receives l_objNSEEQDeleteTouchlineArrayList as it stands, with
                            // whatever keys it holds at this point. The index send passes 2 as its
                            // second argument, while the other sends in this method pass 1.
                            if (m_bUnderLyingPriceTextBoxValue && ((System.Windows.Forms.Control)m_txtUnderlying).Text != "")
                            {
                                m_eventOptionchainEQDelcast(l_objNSEEQDeleteTouchlineArrayList, 1);
                            }
                            else
                            {
                                m_eventOptionchainBcastEQIndex(nInstrumentDetail, 2);
                            }
                            // As in the equity path, a -1 result ends the method before any option
                            // row is built.
                            if (-1 == CreateKeyDelFUTIDXcast(nInstrumentType, nSubscribeType, nFtCode, ref objResetDataChart3D))
                            {

                                return;
                            }
                            // Stored for a later delete of the index subscription.
                            l_objNSEFAODeleteFUTIDX.Add(objResetDataChart3D);
                        }

                        // Set Broadcast for underlaying - End -----------
                        // Send Request for Symbols ..
                        if (m_objDataSetCopy.Tables.Count > 0)
                        {
                            // Option rows from table 0: each row becomes one subscribe request and
                            // one delete-side request. All rows are then sent together in one
                            // event call.
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                // Clearing here limits the touchline list to this call's rows.
                                // m_objNSEEQTouchlineDeleteBroadcastArrayList is only appended to
                                // in this method, so it grows with every call.
                                m_objNSEFAOTouchlineArrayList.Clear();
                                for (int nRow = 0; nRow < m_objDataSetCopy.Tables[0].Rows.Count; nRow++)
                                {
                                    // Inside this loop the Rows.Count > 0 checks always pass,
                                    // because the loop runs only while rows exist.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                    {
                                        if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                        {
                                            // The request and the delete-side request are two
                                            // fields that receive the same code, market type,
                                            // expiry, option type and instrument. They differ only
                                            // in how the strike price is filled.
                                            m_stInfoFeedNSEFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                            m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                        }

                                    }
                                    else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
                                    {
                                        if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                        {
                                            m_stInfoFeedNSEFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow]["WELNORIXCode"]);
                                            m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow]["WELNORIXCode"]);
                                        }
                                    }
                                    // Convert.ToByte('N') gives 78, the same byte the equity
                                    // request uses.
                                    m_stInfoFeedNSEFAOProfileReq.MarketType = System.Convert.ToByte('N');
                                    m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.MarketType = System.Convert.ToByte('N');

                                    // Without an expiry column, both requests carry 0 as the
                                    // expiry on every row.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                    {
                                        if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                        {
                                            // The cell is converted straight to an int, so it must
                                            // already hold a whole number or numeric text. A date
                                            // string would throw here.
                                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                            m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.ExpiryDate = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                        }
                                    }
                                    else
                                    {

                                        m_stInfoFeedNSEFAOProfileReq.ExpiryDate = 0;
                                        m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.ExpiryDate = 0;
                                    }
                                    // Fields are reused across rows. When this cell is DBNull or
                                    // the column is absent, StrikePrice keeps the previous row's
                                    // value, or the value from before the loop on the first row.
                                    // Convert.ToInt32 on a double or decimal cell rounds half to
                                    // even, so 150.5 becomes 150 and 151.5 becomes 152.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && m_objDataSetCopy.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_stInfoFeedNSEFAOProfileReq.StrikePrice = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }

                                    // The delete-side strike comes from a separate "Strike Price"
                                    // column. It is multiplied by 100, and the int cast drops any
                                    // remaining fraction: 150.5 gives 15050. When the column is
                                    // missing or the cell is DBNull, the previous value stays.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains("Strike Price") && m_objDataSetCopy.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRow]["Strike Price"]))
                                    {
                                        double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRow]["Strike Price"]);
                                        m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.StrikePrice = (int)Convert.ToDouble(nStrikerPrice * 100);
                                    }

                                    // The zero-filled 7-byte and 3-byte arrays survive only when
                                    // the matching column is missing. Otherwise they are replaced
                                    // below by arrays as long as the cell text.
                                    m_stInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                                    m_stInfoFeedNSEFAOProfileReq.OptionType = new byte[3];

                                    m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.Instrument = new byte[7];
                                    m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.OptionType = new byte[3];

                                    // Encoding.ASCII writes one byte per character and turns each
                                    // non-ASCII character into '?'. A DBNull cell gives an empty
                                    // string and so an empty array.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains("sOptionType") && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                    {
                                        m_stInfoFeedNSEFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow]["sOptionType"].ToString());
                                        m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow]["sOptionType"].ToString());
                                    }
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                    {
                                        m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                        m_stInfoFeedNSEFAOProfileReqDeleteBroadcast.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                    }

                                    // Both lists receive the current state of the reused fields
                                    // once per row, in row order.
                                    m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                                    m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReqDeleteBroadcast);
                                }
                                // One send covers all rows of table 0, with 1 as the second
                                // argument.
                                m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
                            }

                            // Second pass over table 1, taken only when the data set has fewer
                            // than three tables. Tables[1] is read without an existence check, so
                            // a one-table set raises an exception here that the catch logs.
                            if (m_objDataSetCopy.Tables.Count < 3)
                            {
                                // Cleared so that this send carries only the table 1 rows; the
                                // table 0 rows were sent above.
                                m_objNSEFAOTouchlineArrayList.Clear();
                                for (int nRow = 0; nRow < m_objDataSetCopy.Tables[1].Rows.Count; nRow++)
                                {
                                    // No row-count checks are needed here, because the loop bounds
                                    // already keep nRow within existing rows. If neither code
                                    // column exists, FTCode keeps the last value from the table 0
                                    // pass.
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                        m_stInfoFeedNSEFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                    else if (m_objDataSetCopy.Tables[1].Columns.Contains("WELNORIXCode"))
                                        m_stInfoFeedNSEFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow]["WELNORIXCode"]);
                                    m_stInfoFeedNSEFAOProfileReq.MarketType = System.Convert.ToByte('N');
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                    {
                                        m_stInfoFeedNSEFAOProfileReq.ExpiryDate = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                    }
                                    else
                                    {

                                        m_stInfoFeedNSEFAOProfileReq.ExpiryDate = 0;
                                    }
                                    // This pass reads only nStrikePrice. No "Strike Price" column
                                    // is consulted and no ×100 strike is built here.
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && !Convert.IsDBNull(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_stInfoFeedNSEFAOProfileReq.StrikePrice = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }

                                    m_stInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                                    m_stInfoFeedNSEFAOProfileReq.OptionType = new byte[3];

                                    if (m_objDataSetCopy.Tables[1].Columns.Contains("sOptionType"))
                                    {
                                        m_stInfoFeedNSEFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow]["sOptionType"].ToString());
                                    }
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                                    {
                                        m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                    }

                                    m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                                    // The request built for subscription is also the entry added
                                    // to the delete-side list, so table 1 entries there carry the
                                    // unscaled strike and the request's instrument and option
                                    // bytes.
                                    m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                                }
                                // Sent even when table 1 has no rows, in which case the list
                                // passed is empty.
                                m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
                            }
                        }
                    }
                    else if (((System.Windows.Forms.Control)m_TPComboBoxExchange).Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                    {
                        // Second exchange path, matched against the third combo constant. A future
                        // contract is subscribed as the underlying, and then the NCX option rows
                        // are built. Only the instrument tested next leads to any send.
                        m_stInfoFeedNCXFAOProfileReq = new TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq();
                        if (((System.Windows.Forms.Control)m_TPComboBoxInstrument).Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                        {
                            TickerPlant_NCX.CTickerPlantNCXFAOTouchline l_cLorvaDexNCXFAOTouchline = new TickerPlant_NCX.CTickerPlantNCXFAOTouchline();
                            //For setting the broadcast we need to take FTCode of Exchange Underlying info
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    // m_stInfoFeedNCXFAOProfile is filled here but not created in
                                    // this method, so fields not set below keep their earlier
                                    // values.
                                    m_stInfoFeedNCXFAOProfile.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
                                    System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["FTCode"]);
                                }
                            }
                            else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    m_stInfoFeedNCXFAOProfile.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
                                    System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0]["WELNORIXCode"]);
                                }
                            }
                            // The future request gets MarketType 78, the byte for 'N'.
                            m_stInfoFeedNCXFAOProfile.MarketType = System.Convert.ToByte('N');

                            //-------------------------------
                            int lExpDate = 0;
                            // For USDINR, the expiry comes from the future-expiry list and not
                            // from the combo text directly. The combo text is split on spaces, and
                            // its second part is compared with the second part of each future
                            // expiry. For example, with "a b c" against "x b z", both have "b", so
                            // that future date is converted. The loop does not stop at a match, so
                            // the last match wins; with no match, lExpDate stays 0. The combo text
                            // must have at least two parts.
                            if (((System.Windows.Forms.Control)m_TPComboBoxSymbol).Text == "USDINR")
                            {
                                String sExpDate = ((System.Windows.Forms.Control)m_TPComboBoxExpiry).Text;
                                String[] arrayExpDate = ((System.Windows.Forms.Control)m_TPComboBoxExpiry).Text.Split(' ');
                                // m_eventNCXFutureExpiry fills m_ObjExpiryDateNCXFuture through
                                // ref, and FillExpiry builds m_objExpiryDateFuture from it with
                                // 35. Unlike the third path, neither list is cleared first here.
                                m_eventNCXFutureExpiry(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_FUTURE_INSTRUMENT, ((System.Windows.Forms.Control)m_TPComboBoxSymbol).Text, ref m_ObjExpiryDateNCXFuture);
                                FillExpiry(35, m_ObjExpiryDateNCXFuture, ref m_objExpiryDateFuture);
                                for (int j = 0; j < m_objExpiryDateFuture.Count; j++)
                                {
                                    String strExpDate = m_objExpiryDateFuture[j].ToString();
                                    String[] arrayExpDate1 = strExpDate.Split(' ');
                                    if (arrayExpDate[1] == arrayExpDate1[1])
                                    {
                                        DateTime selectedDate = Convert.ToDateTime(strExpDate);
                                        lExpDate = ConvertDateTimeToMsgTimeStamp(selectedDate);
                                        m_nExpiryDateForFutureExcel = lExpDate;
                                    }
                                }

                            }
                            else
                            {
                                // For any other symbol, the expiry combo text must parse as a
                                // date. A parse failure throws, and the catch logs it.
                                DateTime selectedDate = Convert.ToDateTime(((System.Windows.Forms.Control)m_TPComboBoxExpiry).Text);
                                lExpDate = ConvertDateTimeToMsgTimeStamp(selectedDate);
                                m_nExpiryDateForFutureExcel = lExpDate;
                            }
                            // Holds 0 when the USDINR search found no month match.
                            m_stInfoFeedNCXFAOProfile.ExpiryDate = lExpDate;
                            m_stInfoFeedNCXFAOProfile.Instrument = new byte[7];
                            m_stInfoFeedNCXFAOProfile.OptionType = new byte[3];
                            string TradingSymbol;
                            string sOptionType;
                            // These fixed values, together with the code and expiry, make up the
                            // future request and, below, its key: the future instrument constant,
                            // option type "XX" and strike 0.
                            TradingSymbol = LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_FUTURE_INSTRUMENT;
                            sOptionType = "XX";
                            m_stInfoFeedNCXFAOProfile.Instrument = System.Text.Encoding.ASCII.GetBytes(TradingSymbol);
                            m_stInfoFeedNCXFAOProfile.OptionType = System.Text.Encoding.ASCII.GetBytes(sOptionType);
                            m_stInfoFeedNCXFAOProfile.StrikePrice = 0;
                            //-------------------------------


                            l_objNCXFUTURETouchlineArrayList.Add(m_stInfoFeedNCXFAOProfile);
                            // The future is subscribed only when no underlying price is shown.
                            // When a price is shown, nothing is sent, and the request stays queued
                            // in l_objNCXFUTURETouchlineArrayList for the next call.
                            if (!m_bUnderLyingPriceTextBoxValue || ((System.Windows.Forms.Control)m_txtUnderlying).Text == "")
                            {
                                m_eventOptionChainBcastNSECURFUT(l_objNCXFUTURETouchlineArrayList, 1);
                                l_objNCXFUTURETouchlineArrayList.Clear();
                                m_objNCXFUTUREDelKeyArraylist.Clear();
                            }
                            string strKey = "";
                            // The key uses 35, subscribe type 1 and the same fields that were
                            // sent, so it names the subscribed future. On -1 the failure is only
                            // logged, and the method carries on with strKey as CreateKey left it.
                            if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(35, 1, m_stInfoFeedNCXFAOProfile.FTCode, m_stInfoFeedNCXFAOProfile.Instrument, m_stInfoFeedNCXFAOProfile.ExpiryDate, m_stInfoFeedNCXFAOProfile.StrikePrice, m_stInfoFeedNCXFAOProfile.OptionType, ref strKey))
                            {

                                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "CreateBroadCastKey()", "CreateBroadCastKey.CreateKey() Failed", 1);
                            }

                            // l_str_FUTKey holds only the latest future key. The delete-key list
                            // and the hash table also keep it, the table under the symbol text.
                            l_str_FUTKey = strKey;
                            m_objNCXFUTUREDelKeyArraylist.Add(strKey);
                            m_objNCXFUTUREHashTable.Add(((System.Windows.Forms.Control)m_TPComboBoxSymbol).Text, strKey);
                            //-------------------------------


                            if (m_objDataSetCopy.Tables.Count > 0)
                            {
                                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                {
                                    // NCX option rows from table 0 follow the same rules as the
                                    // first path. Each row gets a code, 'N', the expiry or 0, a
                                    // rounded nStrikePrice for the request and a ×100 truncated
                                    // "Strike Price" for the delete side, plus ASCII option type
                                    // and instrument bytes.
                                    m_objNCXFAOTouchlineArrayList.Clear();
                                    for (int nRow = 0; nRow < m_objDataSetCopy.Tables[0].Rows.Count; nRow++)
                                    {
                                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                        {
                                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                            {
                                                // If neither code column exists, both FTCode fields
                                                // keep their values from earlier rows or calls.
                                                m_stInfoFeedNCXFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                            }

                                        }
                                        else if (m_objDataSetCopy.Tables[0].Columns.Contains("WELNORIXCode"))
                                        {
                                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                            {
                                                m_stInfoFeedNCXFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow]["WELNORIXCode"]);
                                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow]["WELNORIXCode"]);
                                            }
                                        }
                                        m_stInfoFeedNCXFAOProfileReq.MarketType = System.Convert.ToByte('N');
                                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.MarketType = System.Convert.ToByte('N');
                                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                        {
                                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                            {
                                                m_stInfoFeedNCXFAOProfileReq.ExpiryDate = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                                m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                            }
                                        }
                                        else
                                        {

                                            m_stInfoFeedNCXFAOProfileReq.ExpiryDate = 0;
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = 0;
                                        }
                                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && m_objDataSetCopy.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                        {
                                            double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                            // Same half-to-even rounding as in the first path:
                                            // 151.5 gives 152.
                                            m_stInfoFeedNCXFAOProfileReq.StrikePrice = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        }

                                        if (m_objDataSetCopy.Tables[0].Columns.Contains("Strike Price") && m_objDataSetCopy.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRow]["Strike Price"]))
                                        {
                                            double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRow]["Strike Price"]);
                                            // For example, a "Strike Price" of 150.5 becomes 15050
                                            // on the delete-side request.
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.StrikePrice = (int)Convert.ToDouble(nStrikerPrice * 100);
                                        }

                                        m_stInfoFeedNCXFAOProfileReq.Instrument = new byte[7];
                                        m_stInfoFeedNCXFAOProfileReq.OptionType = new byte[3];

                                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = new byte[7];
                                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = new byte[3];

                                        if (m_objDataSetCopy.Tables[0].Columns.Contains("sOptionType") && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                        {
                                            m_stInfoFeedNCXFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow]["sOptionType"].ToString());
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow]["sOptionType"].ToString());
                                        }
                                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME) && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                        {
                                            m_stInfoFeedNCXFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                        }
                                        m_objNCXFAOTouchlineArrayList.Add(m_stInfoFeedNCXFAOProfileReq);
                                        // m_objNCXFAODelKeyArrayList is only appended to in this
                                        // method, so delete-side requests from each call
                                        // accumulate.
                                        m_objNCXFAODelKeyArrayList.Add(m_stInfoFeedNCXFAOProfileReqDeleteBroadcast);
                                    }
                                    // One send through m_eventOptionChainBcastNSECUR covers all
                                    // table 0 rows.
                                    m_eventOptionChainBcastNSECUR(m_objNCXFAOTouchlineArrayList, 1);
                                }
                                
                                // Table 1 is read only for sets with fewer than three tables; a
                                // one-table set throws on Tables[1] and ends in the catch. Unlike
                                // the first path, the delete-side request here gets its own ×100
                                // strike.
                                if (m_objDataSetCopy.Tables.Count < 3)
                                {
                                    m_objNCXFAOTouchlineArrayList.Clear();
                                    for (int nRow = 0; nRow < m_objDataSetCopy.Tables[1].Rows.Count; nRow++)
                                    {
                                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                        {
                                            m_stInfoFeedNCXFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                        }
                                        else if (m_objDataSetCopy.Tables[1].Columns.Contains("WELNORIXCode"))
                                        {
                                            m_stInfoFeedNCXFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow]["WELNORIXCode"]);
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow]["WELNORIXCode"]);
                                        }
                                        m_stInfoFeedNCXFAOProfileReq.MarketType = System.Convert.ToByte('N');
                                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.MarketType = System.Convert.ToByte('N');
                                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                        {
                                            m_stInfoFeedNCXFAOProfileReq.ExpiryDate = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                        }
                                        else
                                        {

                                            m_stInfoFeedNCXFAOProfileReq.ExpiryDate = 0;
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.ExpiryDate = 0;
                                        }
                                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && !Convert.IsDBNull(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                        {
                                            double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                            m_stInfoFeedNCXFAOProfileReq.StrikePrice = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        }

                                        // Rows.Count > 0 always holds inside this loop.
                                        if (m_objDataSetCopy.Tables[1].Columns.Contains("Strike Price") && m_objDataSetCopy.Tables[1].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[1].Rows[nRow]["Strike Price"]))
                                        {
                                            double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[nRow]["Strike Price"]);
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.StrikePrice = (int)Convert.ToDouble(nStrikerPrice * 100);
                                        }

                                        m_stInfoFeedNCXFAOProfileReq.Instrument = new byte[7];
                                        m_stInfoFeedNCXFAOProfileReq.OptionType = new byte[3];

                                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = new byte[7];
                                        m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = new byte[3];
                                        if (m_objDataSetCopy.Tables[1].Columns.Contains("sOptionType"))
                                        {
                                            m_stInfoFeedNCXFAOProfileReq.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow]["sOptionType"].ToString());
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.OptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow]["sOptionType"].ToString());
                                        }

                                        if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                                        {
                                            m_stInfoFeedNCXFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                            m_stInfoFeedNCXFAOProfileReqDeleteBroadcast.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                                        }

                                        m_objNCXFAOTouchlineArrayList.Add(m_stInfoFeedNCXFAOProfileReq);
                                        m_objNCXFAODelKeyArrayList.Add(m_stInfoFeedNCXFAOProfileReqDeleteBroadcast);
                                    }
                                    // Sent even when table 1 has no rows.
                                    m_eventOptionChainBcastNSECUR(m_objNCXFAOTouchlineArrayList, 1);
                                }
                            }
                        }
                    }
                    else if (((System.Windows.Forms.Control)m_TPComboBoxExchange).Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
                    {
                        // Third exchange path, matched against the second combo constant. A future
                        // contract is chosen from the first future expiry together with an
                        // underlying identifier that is looked up, and then the MCX option rows
                        // follow.
                        int nFtCode = 0;
                        int nIdentifierOfTheUnderlying = 0;
                        m_stInfoFeedMCXFAOProfileReq = new TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq();
                        new TickerPlant_MCX.CTickerPlantMCXTouchline();
                        // Only TERMINAL_COLUMN_NFTCODE is checked here. With no such column or no
                        // rows, nFtCode stays 0 and FTCode keeps its earlier value.
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE) && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                        {
                            m_stInfoFeedMCXFAOProfile.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
                            nFtCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NFTCODE]);
                        }

                        //-------------------------------
                        int exp = 0;
                        String dr = ((System.Windows.Forms.Control)m_TPComboBoxExpiry).Text;
                        String[] strArray = ((System.Windows.Forms.Control)m_TPComboBoxExpiry).Text.Split(' ');
                        // Both expiry lists are emptied before refilling, so m_objExpiryDateFuture
                        // holds only this symbol's expiries.
                        if (m_ObjExpiryDateMCXFuture.Count > 0)
                            m_ObjExpiryDateMCXFuture.Clear();

                        // m_eventMCXFutureExpiry receives the symbol text and true, and fills
                        // m_ObjExpiryDateMCXFuture through ref. FillExpiry then converts that list
                        // using 2.
                        m_eventMCXFutureExpiry(((System.Windows.Forms.Control)m_TPComboBoxSymbol).Text, true, ref m_ObjExpiryDateMCXFuture);

                        if (m_objExpiryDateFuture.Count > 0)
                            m_objExpiryDateFuture.Clear();
                        FillExpiry(2, m_ObjExpiryDateMCXFuture, ref m_objExpiryDateFuture);
                       

                        DateTime selectedDate1;

                        // The first entry of the filled list becomes the future's expiry, whatever
                        // the expiry combo shows. An empty list makes the index throw, and the
                        // call ends in the catch.
                        String str1 = m_objExpiryDateFuture[0].ToString();
                        selectedDate1 = Convert.ToDateTime(str1);
                        exp = ConvertDateTimeToMsgTimeStamp(selectedDate1);
                        
                        m_nExpiryDateForFutureExcel = exp;

                        // The same converted value feeds the request, the identifier lookup and
                        // the key below.
                        m_stInfoFeedMCXFAOProfile.MCXContractExpiry = exp;
                        m_stInfoFeedMCXFAOProfile.MCXOptionType = new byte[3];
                        
                        string sOptionType;
                        sOptionType = "XX";
                        m_stInfoFeedMCXFAOProfile.MCXOptionType = System.Text.Encoding.ASCII.GetBytes(sOptionType);
                        m_stInfoFeedMCXFAOProfile.MCXStrikePrice = 0;
                        // The lookup fills nIdentifierOfTheUnderlying through ref from the code,
                        // symbol and expiry. If it leaves the value untouched, the request and key
                        // carry 0.
                        m_objMCXDataInfo.GetMCXIdentifierForOptionChain(nFtCode,((System.Windows.Forms.Control)m_TPComboBoxSymbol).Text, exp, ref nIdentifierOfTheUnderlying);
                        m_stInfoFeedMCXFAOProfile.IdentifierOfTheUnderlying = nIdentifierOfTheUnderlying;
                        //-------------------------------


                        l_objMCXFUTURETouchlineArrayList.Add(m_stInfoFeedMCXFAOProfile);
                        // When an underlying price is shown, the stored future delete keys from
                        // earlier calls are sent and then dropped, and no new subscription is
                        // made. The new key is still added below, and the request stays in
                        // l_objMCXFUTURETouchlineArrayList.
                        if (m_bUnderLyingPriceTextBoxValue && ((System.Windows.Forms.Control)m_txtUnderlying).Text != "")
                        {
                            m_eventOptionChainDelBcastMCXFUT(m_objMCXFUTUREDelKeyArraylist, 1);
                            m_objMCXFUTUREDelKeyArraylist.Clear();
                        }

                        else
                        {
                            // Otherwise the future is subscribed, the request list is emptied, and
                            // the stored delete keys are discarded without a delete call.
                            m_eventOptionChainBcastMCX(l_objMCXFUTURETouchlineArrayList, 1);
                            l_objMCXFUTURETouchlineArrayList.Clear();
                            m_objMCXFUTUREDelKeyArraylist.Clear();
                        }
                        string strKey = "";
                        // The key uses 2, subscribe type 1 and the future fields sent above. A -1
                        // result is only logged, and strKey is stored as CreateKey left it.
                        if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(2, 1, m_stInfoFeedMCXFAOProfile.FTCode, m_stInfoFeedMCXFAOProfile.IdentifierOfTheUnderlying, m_stInfoFeedMCXFAOProfile.MCXContractExpiry, m_stInfoFeedMCXFAOProfile.MCXStrikePrice, m_stInfoFeedMCXFAOProfile.MCXOptionType, ref strKey))
                        {

                            TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "CreateBroadCastKey()", "CreateBroadCastKey.CreateKey() Failed", 1);
                        }

                        l_str_FUTKey = strKey;
                        m_objMCXFUTUREDelKeyArraylist.Add(strKey);
                        m_objMCXFUTUREHashTable.Add(((System.Windows.Forms.Control)m_TPComboBoxSymbol).Text, strKey);
                        //-------------------------------

                        if (m_objDataSetCopy.Tables.Count > 0)
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                // MCX option rows set no MarketType or instrument bytes. They
                                // carry the code, the underlying identifier, the expiry, the
                                // strike and the option type, each read from its own column.
                                m_objMCXFAOTouchlineArrayList.Clear();
                                for (int nRow = 0; nRow < m_objDataSetCopy.Tables[0].Rows.Count; nRow++)
                                {
                                    // There is no WELNORIXCode fallback on this path, so without
                                    // TERMINAL_COLUMN_NFTCODE both code fields keep earlier
                                    // values.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                        if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                        {
                                            m_stInfoFeedMCXFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                            m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                        }
                                    // When this column is missing, the identifier carries over
                                    // from earlier rows or calls.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING) && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                    {
                                        m_stInfoFeedMCXFAOProfileReq.IdentifierOfTheUnderlying = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.IdentifierOfTheUnderlying = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                    }
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                    {
                                        if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                        {
                                            m_stInfoFeedMCXFAOProfileReq.MCXContractExpiry = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                            m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXContractExpiry = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                        }
                                    }
                                    else
                                    {

                                        m_stInfoFeedMCXFAOProfileReq.MCXContractExpiry = 0;
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXContractExpiry = 0;
                                    }
                                    // Same split as the other paths: a rounded nStrikePrice for
                                    // the request, and "Strike Price" ×100 truncated for the
                                    // delete side, so 150.5 becomes 15050.
                                    if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && m_objDataSetCopy.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_stInfoFeedMCXFAOProfileReq.MCXStrikePrice = System.Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }

                                    if (m_objDataSetCopy.Tables[0].Columns.Contains("Strike Price") && m_objDataSetCopy.Tables[0].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[nRow]["Strike Price"]))
                                    {
                                        double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[nRow]["Strike Price"]);
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXStrikePrice = (int)Convert.ToDouble(nStrikerPrice * 100);
                                    }
                                    m_stInfoFeedMCXFAOProfileReq.MCXOptionType = new byte[3];
                                    m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXOptionType = new byte[3];

                                    if (m_objDataSetCopy.Tables[0].Columns.Contains("sOptionType") && m_objDataSetCopy.Tables[0].Rows.Count > 0)
                                    {
                                        m_stInfoFeedMCXFAOProfileReq.MCXOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow]["sOptionType"].ToString());
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[nRow]["sOptionType"].ToString());
                                    }

                                    m_objMCXFAOTouchlineArrayList.Add(m_stInfoFeedMCXFAOProfileReq);
                                    // m_objMCXFAODelKeyArrayList is only appended to in this
                                    // method.
                                    m_objMCXFAODelKeyArrayList.Add(m_stInfoFeedMCXFAOProfileReqDeleteBroadcast);
                                }
                                // Sent through m_eventOptionChainBcastMCX, the same event used for
                                // the future above, once for all table 0 rows.
                                m_eventOptionChainBcastMCX(m_objMCXFAOTouchlineArrayList, 1);
                            }
                            // Table 1 pass for sets with fewer than three tables, with the same
                            // field rules as the table 0 pass. A one-table set throws on
                            // Tables[1].
                            if (m_objDataSetCopy.Tables.Count < 3)
                            {
                                m_objMCXFAOTouchlineArrayList.Clear();
                                for (int nRow = 0; nRow < m_objDataSetCopy.Tables[1].Rows.Count; nRow++)
                                {
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                    {
                                        m_stInfoFeedMCXFAOProfileReq.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.FTCode = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NFTCODE]);
                                    }
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING) && m_objDataSetCopy.Tables[1].Rows.Count > 0)
                                    {
                                        m_stInfoFeedMCXFAOProfileReq.IdentifierOfTheUnderlying = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.IdentifierOfTheUnderlying = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NIDENTIFIER_OF_UNDERLYING]);
                                    }
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                    {
                                        if (m_objDataSetCopy.Tables[1].Rows.Count > 0)
                                        {
                                            m_stInfoFeedMCXFAOProfileReq.MCXContractExpiry = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                            m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXContractExpiry = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                        }
                                    }
                                    else
                                    {

                                        m_stInfoFeedMCXFAOProfileReq.MCXContractExpiry = 0;
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXContractExpiry = 0;
                                    }
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE) && !Convert.IsDBNull(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                    {
                                        double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                        m_stInfoFeedMCXFAOProfileReq.MCXStrikePrice = System.Convert.ToInt32(m_objDataSetCopy.Tables[1].Rows[nRow][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    }

                                    if (m_objDataSetCopy.Tables[1].Columns.Contains("Strike Price") && m_objDataSetCopy.Tables[1].Rows.Count > 0 && !Convert.IsDBNull(m_objDataSetCopy.Tables[1].Rows[nRow]["Strike Price"]))
                                    {
                                        double nStrikerPrice = System.Convert.ToDouble(m_objDataSetCopy.Tables[1].Rows[nRow]["Strike Price"]);
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXStrikePrice = (int)Convert.ToDouble(nStrikerPrice * 100);
                                    }

                                    m_stInfoFeedMCXFAOProfileReq.MCXOptionType = new byte[3];
                                    m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXOptionType = new byte[3];
                                    if (m_objDataSetCopy.Tables[1].Columns.Contains("sOptionType") && m_objDataSetCopy.Tables[1].Rows.Count > 0)
                                    {
                                        m_stInfoFeedMCXFAOProfileReq.MCXOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow]["sOptionType"].ToString());
                                        m_stInfoFeedMCXFAOProfileReqDeleteBroadcast.MCXOptionType = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[1].Rows[nRow]["sOptionType"].ToString());
                                    }

                                    m_objMCXFAOTouchlineArrayList.Add(m_stInfoFeedMCXFAOProfileReq);
                                    m_objMCXFAODelKeyArrayList.Add(m_stInfoFeedMCXFAOProfileReqDeleteBroadcast);
                                }
                                // Sent even when table 1 has no rows.
                                m_eventOptionChainBcastMCX(m_objMCXFAOTouchlineArrayList, 1);
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception from any path ends here and is logged at level 3, including
                // parse, index and missing-column errors and exceptions from event handlers. The
                // method then returns normally, leaving lists, keys and fields as far as they got.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmOptionChainReq", "CreateBroadCastKey()", e.Message, 3);
            }
        }
    }
}
