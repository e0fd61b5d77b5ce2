/*
 * Turns one pipe-separated chart key into a single profile request for one exchange feed and sends
 * it through that feed's broadcast routine. The key's first field picks the exchange and the
 * second the segment; the remaining fields fill the matching request type. Futures and options
 * paths first check the user's privilege and the contract's expiry against m_nTimeStamp, and stop
 * quietly if either fails. The request is put in a list of its own type, and after the switch each
 * non-empty list goes to its Process...CntrlBCast method, so only a failure there is reported as
 * an error.
 */
namespace BriroDor
{
    using System;
    using System.Collections;
    using System.Text;
    using System.Windows.Forms;

    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns 0 when the request is sent, when it is turned away by a privilege or expiry
        /// test, and when the exchange or segment matches no case. Returns -1 only when a broadcast
        /// call returns -1, after logging it. A key with too few fields or a non-numeric field
        /// throws from indexing or Convert rather than returning.
        /// </summary>
        public short ProcessChartInfo(string f_strKey)
        {
            // One list per request type, all created empty; a single call adds at most one request
            // to at most one of them, and the others stay empty and are skipped after the switch.
            ArrayList bseEquityList = new ArrayList();
            ArrayList mcxFaoList = new ArrayList();
            ArrayList mcxSpotList = new ArrayList();
            ArrayList ncdexFaoList = new ArrayList();
            ArrayList comexFaoList = new ArrayList();
            ArrayList nymexFaoList = new ArrayList();
            ArrayList ncdexSpotList = new ArrayList();
            string strKey = f_strKey;
            char[] separators = new char[] { '|' };
            // Field 0 is the exchange id and field 1 the segment id; what the later fields mean
            // depends on both. For example "3|1|500325" gives exchange 3, segment 1 and the code
            // 500325.
            string[] fields = strKey.Split(separators);
            int exchangeId = Convert.ToInt32(fields[0].ToString());
            int segmentId = Convert.ToInt32(fields[1].ToString());
            switch (exchangeId)
            {
                case 2:
                    switch (segmentId)
                    {
                        case 1:
                        {
                            // A zero from the privilege test ends the call with 0 before any other
                            // field is parsed, so no request is built or sent.
                            if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
                            {
                                return 0;
                            }
                            // Starts at 1 so that only CheckForExpiry setting it to 0 rejects the
                            // contract; a -1 return from the call rejects it as well.
                            short compare = 1;
                            int fTCode = Convert.ToInt32(fields[2]);
                            int underlyingId = Convert.ToInt32(fields[3]);
                            int contractExpiry = Convert.ToInt32(fields[4]);
                            int mCXStrikePrice = Convert.ToInt32(fields[5]);
                            // The option-type text is copied into a 3-byte array below, so it must
                            // be at most 3 ASCII bytes or BlockCopy throws; shorter text leaves
                            // the trailing bytes zero.
                            byte[] bytes = Encoding.ASCII.GetBytes(fields[6]);
                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(2, this.m_nTimeStamp, contractExpiry, ref compare)) || (compare == 0))
                            {
                                return 0;
                            }
                            TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq mcxFaoReq = new TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq();
                            mcxFaoReq.FTCode = fTCode;
                            mcxFaoReq.IdentifierOfTheUnderlying = underlyingId;
                            mcxFaoReq.MCXContractExpiry = contractExpiry;
                            mcxFaoReq.MCXStrikePrice = mCXStrikePrice;
                            // The array is created here because the request struct does not size
                            // it; the copy then fills it from the start.
                            mcxFaoReq.MCXOptionType = new byte[3];
                            Buffer.BlockCopy(bytes, 0, mcxFaoReq.MCXOptionType, 0, bytes.Length);
                            mcxFaoList.Add(mcxFaoReq);
                            break;
                        }
                        case 2:
                        {
                            // The spot path reads only fields 2 and 3 and runs neither a privilege
                            // nor an expiry test before adding the request.
                            int spotFTCode = Convert.ToInt32(fields[2]);
                            int instrumentId = Convert.ToInt32(fields[3]);
                            TickerPlant_MCX.tagInfoFeedMCXSpotProfileReq mcxSpotReq = new TickerPlant_MCX.tagInfoFeedMCXSpotProfileReq();
                            mcxSpotReq.FTCode = spotFTCode;
                            mcxSpotReq.InstrumentIdentifier = instrumentId;
                            mcxSpotList.Add(mcxSpotReq);
                            break;
                        }
                    }
                    break;

                case 3:
                    // Exchange 3 handles only segment 1; any other segment falls through to break
                    // with every list empty, so the method returns 0.
                    if (segmentId == 1)
                    {
                        if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0)
                        {
                            return 0;
                        }
                        // Only field 2 is used on this path, and the request carries the code
                        // alone with no expiry test.
                        int bseFTCode = Convert.ToInt32(fields[2]);
                        TickerPlant_BSE.tagInfoFeedBSEEQProfileReq bseReq = new TickerPlant_BSE.tagInfoFeedBSEEQProfileReq {
                            FTCode = bseFTCode
                        };
                        bseEquityList.Add(bseReq);
                    }
                    break;

                case 5:
                    if (segmentId == 1)
                    {
                        if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) == 0)
                        {
                            return 0;
                        }
                        // comexExpiry is filled by GetExpiryDate from the code and symbol rather
                        // than parsed from the key.
                        int comexExpiry = 0;
                        short comexCompare = 1;
                        int exchangeCode = Convert.ToInt32(fields[2]);
                        byte[] src = new byte[0x15];
                        src = Encoding.ASCII.GetBytes(fields[3]);
                        // A -1 from the expiry lookup ends the call with 0, in the same way as a
                        // privilege refusal.
                        if (-1 == this.m_objCOMEXDataInfo.GetExpiryDate(exchangeCode, src, ref comexExpiry))
                        {
                            return 0;
                        }
                        // An expiry of 0 skips the date test, so a contract with no known expiry
                        // is still requested.
                        if ((comexExpiry != 0) && ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5, this.m_nTimeStamp, comexExpiry, ref comexCompare)) || (comexCompare == 0)))
                        {
                            return 0;
                        }
                        // The symbol buffer is 21 bytes, so the ASCII symbol from field 3 must fit
                        // in it for the copy below to succeed.
                        TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq comexReq = new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq {
                            FTCode = exchangeCode,
                            ExchangeSymbol = new byte[0x15]
                        };
                        Buffer.BlockCopy(src, 0, comexReq.ExchangeSymbol, 0, src.Length);
                        comexFaoList.Add(comexReq);
                    }
                    break;

                case 8:
                    if (segmentId == 1)
                    {
                        if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) == 0)
                        {
                            return 0;
                        }
                        int nymexExpiry = 0;
                        // Follows the same order as the exchange-5 path: privilege, expiry lookup
                        // from code and symbol, optional date test, then a 21-byte symbol copy.
                        int nymexCode = Convert.ToInt32(fields[2]);
                        byte[] nymexSymbol = Encoding.ASCII.GetBytes(fields[3]);
                        short nymexCompare = 1;
                        if (-1 == this.m_objNYMEXDataInfo.GetExpiryDate(nymexCode, nymexSymbol, ref nymexExpiry))
                        {
                            return 0;
                        }
                        // As with exchange 5, the date test runs only when the lookup returned a
                        // non-zero expiry.
                        if ((nymexExpiry != 0) && ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(8, this.m_nTimeStamp, nymexExpiry, ref nymexCompare)) || (nymexCompare == 0)))
                        {
                            return 0;
                        }
                        TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq nymexReq = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq {
                            FTCode = nymexCode,
                            ExchangeSymbol = new byte[0x15]
                        };
                        // Bytes after the symbol's length stay zero in the fixed 21-byte field.
                        Buffer.BlockCopy(nymexSymbol, 0, nymexReq.ExchangeSymbol, 0, nymexSymbol.Length);
                        nymexFaoList.Add(nymexReq);
                    }
                    break;

                case 9:
                    switch (segmentId)
                    {
                        case 1:
                        {
                            // The privilege check runs first; after it, only the expiry test below
                            // can reject the request.
                            if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
                            {
                                return 0;
                            }
                            // This path reads fields 2 to 6 and field 8; the expiry is taken
                            // straight from field 4, with no lookup.
                            int ncdexFTCode = Convert.ToInt32(fields[2]);
                            byte[] instrument = Encoding.ASCII.GetBytes(fields[3]);
                            int ncdexExpiry = Convert.ToInt32(fields[4]);
                            int strikePrice = Convert.ToInt32(fields[5]);
                            byte[] optionType = Encoding.ASCII.GetBytes(fields[6]);
                            byte[] symbol = Encoding.ASCII.GetBytes(fields[8]);
                            short ncdexCompare = 1;
                            if ((-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(9, this.m_nTimeStamp, ncdexExpiry, ref ncdexCompare)) || (ncdexCompare == 0))
                            {
                                return 0;
                            }
                            TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq ncdexFaoReq = new TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq {
                                FTCode = ncdexFTCode,
                                Instrument = new byte[7]
                            };
                            // The destination sizes are 7 bytes for the instrument, 3 for the
                            // option type and 11 for the symbol; each source text must fit its
                            // array or BlockCopy throws.
                            Buffer.BlockCopy(instrument, 0, ncdexFaoReq.Instrument, 0, instrument.Length);
                            ncdexFaoReq.ExpiryDate = ncdexExpiry;
                            ncdexFaoReq.StrikePrice = strikePrice;
                            ncdexFaoReq.OptionType = new byte[3];
                            ncdexFaoReq.Symbol = new byte[11];
                            Buffer.BlockCopy(optionType, 0, ncdexFaoReq.OptionType, 0, optionType.Length);
                            Buffer.BlockCopy(symbol, 0, ncdexFaoReq.Symbol, 0, symbol.Length);
                            // MarketType is set to the byte value of the character 'N' on every
                            // request built here.
                            ncdexFaoReq.MarketType = (byte) Convert.ChangeType('N', typeof(byte));
                            ncdexFaoList.Add(ncdexFaoReq);
                            break;
                        }
                        case 2:
                        {
                            // Like the exchange-2 spot path, this builds the request from fields 2
                            // and 3 only, copying the symbol into an 11-byte array, with no
                            // privilege or expiry test.
                            int ncdexSpotFTCode = Convert.ToInt32(fields[2]);
                            byte[] spotSymbol = Encoding.ASCII.GetBytes(fields[3]);
                            TickerPlant_NCDEX.tagInfoFeedNCDEXSpotProfileReq ncdexSpotReq = new TickerPlant_NCDEX.tagInfoFeedNCDEXSpotProfileReq {
                                FTCode = ncdexSpotFTCode,
                                Symbol = new byte[11]
                            };
                            Buffer.BlockCopy(spotSymbol, 0, ncdexSpotReq.Symbol, 0, spotSymbol.Length);
                            ncdexSpotList.Add(ncdexSpotReq);
                            break;
                        }
                    }
                    break;
            }
            // The lists are sent in a fixed order, and the first broadcast that returns -1 ends
            // the call, although only one list can be non-empty here. Each call passes 1 as its
            // second argument.
            if ((bseEquityList.Count > 0) && (-1 == this.ProcessBSECntrlBCast(bseEquityList, 1)))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessChartInfo : ProcessBSECntrlBCast()", "ProcessBSECntrlBCast Failed .", 1);
                return -1;
            }
            if (mcxFaoList.Count > 0)
            {
                if (-1 == this.ProcessMCXFAOCntrlBCast(mcxFaoList, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessChartInfo()", "ProcessMCXCntrlBCast Failed  . ", 1);
                    return -1;
                }
                // A list is cleared only after its broadcast succeeds; on failure the method
                // returns while the item is still in it.
                mcxFaoList.Clear();
            }
            if (mcxSpotList.Count > 0)
            {
                if (-1 == this.ProcessMCXSpotCntrlBCast(mcxSpotList, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessChartInfo()", "ProcessMCXSpotCntrlBCast() Failed   .", 1);
                    return -1;
                }
                mcxSpotList.Clear();
            }
            if (ncdexFaoList.Count > 0)
            {
                if (-1 == this.ProcessNCDEXFAOCntrlBCast(ncdexFaoList, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessChartInfo()", "ProcessNCDEXFAOCntrlBCast() Failed   .", 1);
                    return -1;
                }
                ncdexFaoList.Clear();
            }
            if (ncdexSpotList.Count > 0)
            {
                if (-1 == this.ProcessNCDEXSpotCntrlBCast(ncdexSpotList, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessChartInfo()", "ProcessNCDEXSpotCntrlBCast() Failed   .", 1);
                    return -1;
                }
                ncdexSpotList.Clear();
            }
            if (comexFaoList.Count > 0)
            {
                if (-1 == this.ProcessCOMEXFAOCntrlBCast(comexFaoList, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessChartInfo()", "ProcessCOMEXFAOCntrlBCast() Failed   .", 1);
                    return -1;
                }
                comexFaoList.Clear();
            }
            if (nymexFaoList.Count > 0)
            {
                if (-1 == this.ProcessNYMEXFAOCntrlBCast(nymexFaoList, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessChartInfo()", "ProcessNYMEXFAOCntrlBCast() Failed   .", 1);
                    return -1;
                }
                nymexFaoList.Clear();
            }
            // Reached after a successful send and also when every list was empty, so callers
            // cannot tell a sent request from one that was turned away.
            return 0;
        }
    }
}
