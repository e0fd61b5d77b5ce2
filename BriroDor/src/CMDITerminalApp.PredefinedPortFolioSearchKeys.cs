/*
 * Resolves one predefined portfolio into instrument key strings and appends them to the caller's
 * ArrayList, one string per instrument found. The portfolio header's segment id picks the exchange
 * branch and its instrument type picks the sub-branch. Each branch fetches scrip records from the
 * matching data-info member, filters them, and joins chosen fields with
 * CTPConstants.SEPERATOR_CHARACTER. Cash branches expand an index FT code into its constituent
 * scrips. Derivative branches pick contracts either through GetContractTypeRecords or by an inline
 * pass over sorted expiry lists checked against m_nTimeStamp, and may prefix each key with the
 * contract type and "@@".
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Media;
namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{
      /// <summary>
      /// Returns 0 when the switch finishes. That includes a segment id or instrument type that
      /// matches no case, which adds nothing. Returns -1, after logging, as soon as a lookup or
      /// GetContractTypeRecords returns -1. In every branch each -1 return comes before that branch
      /// appends a key, so a failed call leaves f_objKeyCollection exactly as it was on entry. The
      /// collection is only appended to, never cleared or searched, so entries already present from
      /// earlier calls stay and duplicates are not filtered.
      /// </summary>
      private short PredefinedPortFolioSearch(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_objKeyCollection)
            {
                // Only five segment ids are handled: BSE cash, NSE cash, MCX-SX cash, MCX
                // derivatives and NCDEX. Any other segment skips every case and falls through to
                // the final return 0 with no keys added.
                switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
                {
                    // In the BSE cash segment only the CM instrument type is handled; any other
                    // instrument type leaves the collection unchanged and still returns 0.
                    case TickerPlant_Common.CTPConstants.TP_SEGMENT_BSECM:
                        switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                        {
                            case TickerPlant_Common.CTPConstants.CM:

                                // A zero m_nIndexFTCode means there is no index to expand. BSE CM
                                // portfolios without one produce no keys at all, because this case
                                // has no direct-lookup fallback like the NSE FUTIDX case has.
                                if (f_objTickerPlantPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    // A fresh list is handed over by ref, so the lookup can fill
                                    // it or replace it. Both a -1 return and a null list after the
                                    // call abort with -1, so the loop below only runs on a
                                    // non-null list.
                                    TickerPlant_Common.CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new TickerPlant_Common.CLINKLIST();
                                    if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objTickerPlantPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    if (l_objGarnoTecFTCodeLinkMasterList == null)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    // The bound "<= GetNoOfNodes() - 1" is the same as "<
                                    // GetNoOfNodes()". For an empty list it reads 0 <= -1, so the
                                    // body never runs and the method still returns 0 with nothing
                                    // added.
                                    for (int l_nCounter = 0; l_nCounter <= l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes() - 1; l_nCounter++)
                                    {
                                        // Each node is cast to CTerminalGarnoTecFTCodeMasterInfo,
                                        // and the constituent FT code is read from its nested
                                        // detail object. A node of any other type would throw
                                        // InvalidCastException here, which this method does not
                                        // catch.
                                        int l_nScripFTCode = ((TickerPlant_BSE.CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(l_nCounter)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;
                                        TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objBseeqScripDetail = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();

                                        // BSE keys take the segment id and instrument type from
                                        // the portfolio header itself, not from a scrip lookup,
                                        // and the FT code is not tested for zero, so each
                                        // constituent node yields exactly one key. Fields in
                                        // order: segment, instrument type, a literal 1, FT code.
                                        // If the header held 10 and 20, the separator were S and
                                        // the FT code were 500, the key would read "10S20S1S500".
                                        f_objKeyCollection.Add(Convert.ToString(f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + Convert.ToString(f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + Convert.ToString(l_nScripFTCode));
                                    }

                                }
                                break;
                        }

                        break;
                    // The NSE cash segment handles CM, which expands an index into equity keys,
                    // and FUTIDX, which builds futures keys either from index constituents or
                    // straight from the portfolio.
                    case TickerPlant_Common.CTPConstants.TP_SEGMENT_NSECM:
                        switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                        {
                            case TickerPlant_Common.CTPConstants.CM:

                                // As in the BSE branch, a zero index FT code skips this case
                                // entirely and nothing is added.
                                if (f_objTickerPlantPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    TickerPlant_Common.CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new TickerPlant_Common.CLINKLIST();
                                    // A -1 return or a null list aborts with -1 before any NSE key
                                    // is added, as in the BSE branch.
                                    if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objTickerPlantPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    if (l_objNSEIndexFTCodeLinkMasterList == null)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    for (int l_nCounter = 0; l_nCounter <= l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes() - 1; l_nCounter++)
                                    {
                                        // The constituent FT code comes from the nested detail
                                        // object of a CTerminalNSEIndexFTCodeMasterInfo node; a
                                        // node of another type throws at this cast.
                                        int l_nScripFTCode = ((TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nCounter)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                                        TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objNseEQScripDetail = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                                        // The series starts as the portfolio's byte field with
                                        // trailing null characters stripped. When that leaves an
                                        // empty string, the series stored for this constituent's
                                        // FT code is fetched instead. So a portfolio without a
                                        // series lets each scrip use its own, while a portfolio
                                        // with one forces the same series on every constituent.
                                        string l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
                                        // This 3-byte buffer is kept only if l_strSeries is null
                                        // after the lookup. Otherwise it is replaced by the ASCII
                                        // bytes of the series string, whose length then follows
                                        // the string rather than being 3.
                                        byte[] l_btSeries = new byte[3];
                                        if (l_strSeries == "")
                                        {
                                            m_objNSEDataInfo.GetSeriesForFTCode(l_nScripFTCode, ref l_strSeries);
                                        }

                                        if (l_strSeries != null)
                                            l_btSeries = Encoding.ASCII.GetBytes(l_strSeries);

                                        // GetNSEEQScrip fills the fresh scrip object by ref from
                                        // the FT code, the series bytes and a literal 0. Its
                                        // return value is not checked; the test below skips any
                                        // scrip whose filled FT code is 0, so a constituent the
                                        // lookup could not match adds no key.
                                        m_objNSEDataInfo.GetNSEEQScrip(l_nScripFTCode, l_btSeries, 0, ref l_objNseEQScripDetail);
                                        //add id to Index Collection
                                        if (l_objNseEQScripDetail.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            // NSE keys take the segment id and instrument type
                                            // from the looked-up scrip's header, not from the
                                            // portfolio, and add the series as a fifth field,
                                            // rebuilt from the same bytes sent to the lookup. With
                                            // FT code 500, series text AB and separator S, the key
                                            // ends "S1S500SAB".
                                            f_objKeyCollection.Add(l_objNseEQScripDetail.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseEQScripDetail.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseEQScripDetail.m_objScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSeries));
                                        }
                                    }

                                }
                                break;
                            // FUTIDX has two paths chosen by m_nIndexFTCode. A nonzero value
                            // expands the index into constituents and gathers futures records for
                            // each one. Zero asks GetNSEFAOScrip for the portfolio's own records.
                            // Both paths then pass the list through GetContractTypeRecords and
                            // format the same two key shapes.
                            case TickerPlant_Common.CTPConstants.FUTIDX:

                                TickerPlant_Common.CLINKLIST l_objFaoRecords;
                                // This list is created once, before the branch, and both paths
                                // share it. In the index path every constituent's
                                // GetNSEFAOIDXScrip call receives this same list by ref.
                                l_objFaoRecords = new TickerPlant_Common.CLINKLIST();
                                if (f_objTickerPlantPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    TickerPlant_Common.CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new TickerPlant_Common.CLINKLIST();
                                    if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objTickerPlantPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    if (l_objNSEIndexFTCodeLinkMasterList == null)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    for (int l_nCounter = 0; l_nCounter <= l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes() - 1; l_nCounter++)
                                    {
                                        int l_nScripFTCode = ((TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nCounter)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                                        TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objNseEQScripDetail = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                                        TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objNseFAOScripInfo = (TickerPlant_NSE.CTickerPlantNSEFAOScripInfo)l_objFaoRecords.GetNode(l_nCounter);
                                        string l_btSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
                                        if (l_btSeries == "")
                                        {
                                            m_objNSEDataInfo.GetSeriesForFTCode(l_nScripFTCode, ref l_btSeries);
                                        }

                                        if (l_btSeries != null)
                                            Encoding.ASCII.GetBytes(l_btSeries);
                                        // Each call gets one constituent's FT code, the whole
                                        // portfolio info and the shared record list by ref. Its
                                        // return value is not checked, so a constituent that
                                        // yields no records simply adds nothing and the loop goes
                                        // on.
                                        m_objNSEDataInfo.GetNSEFAOIDXScrip(l_nScripFTCode, f_objTickerPlantPortFolioInfo, ref l_objFaoRecords);
                                    }

                                    //pick up records for latest Contract 
                                    if (-1 == GetContractTypeRecords(f_objTickerPlantPortFolioInfo, ref l_objFaoRecords))
                                    {
                                        // Reached when GetContractTypeRecords returns -1. It runs
                                        // once, after every constituent has been gathered, so it
                                        // works on the combined list, and the abort happens before
                                        // any FUTIDX key is added.
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }

                                    //Add Records to Market Watch for given folio
                                    for (int l_nCounter = 0; l_nCounter <= l_objFaoRecords.GetNoOfNodes() - 1; l_nCounter++)
                                    {

                                        // Whatever GetContractTypeRecords left in l_objFaoRecords
                                        // is walked here. Each node must be a
                                        // CTickerPlantNSEFAOScripInfo, and records whose FT code
                                        // is 0 are skipped.
                                        TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objNseFAOScripInfo = (TickerPlant_NSE.CTickerPlantNSEFAOScripInfo)l_objFaoRecords.GetNode(l_nCounter);

                                        if (l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                                        {
                                            // A positive m_nContractType puts the contract type
                                            // number and "@@" in front of the key; zero or a
                                            // negative value gives the bare key. With contract
                                            // type 2, segment 10 and separator S, the key starts
                                            // "2@@10S".
                                            if (f_objTickerPlantPortFolioInfo.m_nContractType > 0)
                                            {
                                                // After the literal 1 and the FT code come the
                                                // instrument name with trailing nulls removed, the
                                                // expiry date, the strike price and the option type.
                                                // The two integers are appended with default
                                                // ToString formatting, so they appear exactly as
                                                // stored, with no scaling or date formatting.
                                                f_objKeyCollection.Add(f_objTickerPlantPortFolioInfo.m_nContractType + "@@" + l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType));
                                            }
                                            else
                                            {
                                                // Holds the same fields in the same order as the
                                                // prefixed form, so the two differ only in the
                                                // leading "type@@" part.
                                                f_objKeyCollection.Add(l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType));
                                            }

                                        }
                                    }

                                }
                                else
                                {
                                    //Now we have to show predefined portfolio scrip on to generic MW
                                    if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(f_objTickerPlantPortFolioInfo, ref l_objFaoRecords))
                                    {
                                        // Reached when GetNSEFAOScrip returns -1. This path runs
                                        // only for a zero index FT code and fills the list
                                        // directly from the portfolio info, with no index
                                        // expansion. It aborts with -1 before any key is added.
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetNSEFAOScrip() Failed .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    //pick up records for latest Contract 
                                    if (-1 == GetContractTypeRecords(f_objTickerPlantPortFolioInfo, ref l_objFaoRecords))
                                    {
                                        // Same rule as in the index path: a -1 from
                                        // GetContractTypeRecords aborts with -1 before any key is
                                        // added, and on success its output list drives the loop
                                        // below.
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }

                                    //Add Records to Market Watch for given folio
                                    for (int l_nCounter = 0; l_nCounter <= l_objFaoRecords.GetNoOfNodes() - 1; l_nCounter++)
                                    {

                                        // Each node must be a CTickerPlantNSEFAOScripInfo; a node
                                        // of another type would throw at this cast.
                                        TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objNseFAOScripInfo = (TickerPlant_NSE.CTickerPlantNSEFAOScripInfo)l_objFaoRecords.GetNode(l_nCounter);

                                        // A zero FT code marks a record that produces no key, as
                                        // in the index path.
                                        if (l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                                        {
                                            // A positive contract type adds the "type@@" prefix;
                                            // otherwise the bare key is used. The fields match the
                                            // index path, so the same instrument gives the same
                                            // key by either path.
                                            if (f_objTickerPlantPortFolioInfo.m_nContractType > 0)
                                            {
                                                f_objKeyCollection.Add(f_objTickerPlantPortFolioInfo.m_nContractType + "@@" + l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType));
                                            }
                                            else
                                            {
                                                f_objKeyCollection.Add(l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNseFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType));
                                            }

                                        }
                                    }

                                }
                                break;
                        }

                        break;
                    // In the MCX-SX cash segment, instrument types are matched as the literals 3
                    // and 4. The first expands an index the way the NSE CM case does; the second
                    // loads derivative records for the portfolio.
                    case TickerPlant_Common.CTPConstants.TP_SEGMENT_MCXSXCM:
                        switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                        {
                            case 3:

                                // A zero index FT code skips this case, and nothing is added for
                                // it.
                                if (f_objTickerPlantPortFolioInfo.m_nIndexFTCode != 0)
                                {
                                    TickerPlant_Common.CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new TickerPlant_Common.CLINKLIST();
                                    // A -1 return or a null list aborts with -1 before any key
                                    // from this case is added.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objTickerPlantPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeLinkMasterList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    if (l_objMCXSEIndexFTCodeLinkMasterList == null)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objMCXSEIndexFTCodeLinkMasterList null found .", TickerPlant_Common.EnumPriority.Low);
                                        return -1;
                                    }
                                    for (int l_nCounter = 0; l_nCounter <= l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes() - 1; l_nCounter++)
                                    {
                                        // Here the FT code is read straight from the master node's
                                        // own m_nFTCode, not from a nested detail object as in the
                                        // BSE and NSE loops.
                                        int l_nScripFTCode = ((TickerPlant_MCX_SE.CTerminalMCXSEIndexFTCodeMasterInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(l_nCounter)).m_nFTCode;
                                        TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objBseeqScripDetail = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
                                        // The series rule matches NSE CM: the portfolio's series
                                        // is used unless it is empty after trimming, in which case
                                        // m_objMCXSEDataInfo supplies the series for this FT code.
                                        string l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
                                        byte[] l_btSeries = new byte[3];
                                        if (l_strSeries == "")
                                        {
                                            m_objMCXSEDataInfo.GetSeriesForFTCode(l_nScripFTCode, ref l_strSeries);
                                        }

                                        // When the fetched series is null, the 3-byte buffer
                                        // declared above is passed on unchanged.
                                        if (l_strSeries != null)
                                            l_btSeries = Encoding.ASCII.GetBytes(l_strSeries);
                                        // This call passes the literal 2 where the NSE call passes
                                        // 0. The same literal is written into the key as an extra
                                        // field before the series, so these keys have six fields
                                        // instead of five.
                                        m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nScripFTCode, l_btSeries, 2, ref l_objBseeqScripDetail);
                                        //add id to Index Collection
                                        if (l_objBseeqScripDetail.m_objScripDetail.m_nFTCode != 0)
                                        {
                                            // With FT code 700, series text AB and separator S,
                                            // the key ends "S1S700S2SAB". Segment and instrument
                                            // type come from the looked-up scrip's header, and
                                            // scrips whose FT code is 0 are skipped by the test
                                            // above.
                                            f_objKeyCollection.Add(l_objBseeqScripDetail.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objBseeqScripDetail.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objBseeqScripDetail.m_objScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 2.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSeries));
                                        }
                                    }

                                }
                                break;
                            case 4:

                                TickerPlant_Common.CLINKLIST l_objMCXSEDERRecords;
                                // In case 4, m_nIndexFTCode is not consulted. Records come
                                // straight from GetMCXSEDERScrip for the whole portfolio info.
                                l_objMCXSEDERRecords = new TickerPlant_Common.CLINKLIST();
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(f_objTickerPlantPortFolioInfo, ref l_objMCXSEDERRecords))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetMCXSEDERScrip() Failed .", TickerPlant_Common.EnumPriority.Low);
                                    // A failed load returns -1 before GetContractTypeRecords is
                                    // called or any key is added.
                                    return -1;
                                }
                                //pick up records for latest Contract 
                                if (-1 == GetContractTypeRecords(f_objTickerPlantPortFolioInfo, ref l_objMCXSEDERRecords))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", TickerPlant_Common.EnumPriority.Low);
                                    // Reached when GetContractTypeRecords returns -1 for the
                                    // MCX-SX derivative list; nothing has been added yet.
                                    return -1;
                                }

                                //Add Records to Market Watch for given folio
                                for (int l_nCounter = 0; l_nCounter <= l_objMCXSEDERRecords.GetNoOfNodes() - 1; l_nCounter++)
                                {
                                    // Each filtered node must be a CTickerPlantMCXSEDERScripInfo.
                                    // Records with FT code 0 give no key.
                                    TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objMcxSeDerScripInfo = (TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo)l_objMCXSEDERRecords.GetNode(l_nCounter);
                                    if (l_objMcxSeDerScripInfo.m_objScripDetail.m_nFTCode != 0)
                                    {
                                        // A positive m_nContractType adds the "type@@" prefix, as
                                        // in the NSE FUTIDX case.
                                        if (f_objTickerPlantPortFolioInfo.m_nContractType > 0)
                                        {
                                            // After the FT code these keys hold the underlying
                                            // unique identifier, the option type, the expiry date
                                            // and the strike price, in that order. The option type
                                            // comes before the dates here, while NSE futures keys
                                            // put it last.
                                            f_objKeyCollection.Add(f_objTickerPlantPortFolioInfo.m_nContractType + "@@" + l_objMcxSeDerScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMcxSeDerScripInfo.m_objScripDetail.m_btOptionType) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nStrikePrice);
                                        }
                                        else
                                        {
                                            // Same fields as the prefixed form; only the leading
                                            // "type@@" part is missing.
                                            f_objKeyCollection.Add(l_objMcxSeDerScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMcxSeDerScripInfo.m_objScripDetail.m_btOptionType) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxSeDerScripInfo.m_objScripDetail.m_nStrikePrice);
                                        }
                                    }
                                }
                                break;
                        }

                        break;
                    // MCX derivatives handle only FUT. Contract selection is done inline here, by
                    // pruning each instrument's sorted expiry list, instead of through
                    // GetContractTypeRecords.
                    case TickerPlant_Common.CTPConstants.TP_SEGMENT_MCXDER:
                        switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                        {
                            case TickerPlant_Common.CTPConstants.FUT:

                                TickerPlant_Common.CLINKLIST l_objMCXDERrecords;
                                l_objMCXDERrecords = new TickerPlant_Common.CLINKLIST();
                                //here should fetch rescords from base for MCX DERIVATIVES
                                if (-1 == m_objMCXDataInfo.GetMCXFUTScrip(f_objTickerPlantPortFolioInfo, ref l_objMCXDERrecords))
                                {
                                    // Reached when GetMCXFUTScrip returns -1. On success, every
                                    // node of l_objMCXDERrecords must be a SortedList<int,
                                    // CTickerPlantMCXScripInfo>, as the casts below require.
                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetMCXFUTScrip() Failed .", TickerPlant_Common.EnumPriority.Low);
                                    return -1;
                                }

                                string l_strInstrument = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

                                TickerPlant_Common.CLINKLIST l_objmcxderecords;
                                // This list collects at most one record per node of
                                // l_objMCXDERrecords. If m_nContractType equals none of enmLatest,
                                // enmNext or enmFar, no branch below runs, this list stays empty,
                                // and the case adds no keys.
                                l_objmcxderecords = new TickerPlant_Common.CLINKLIST();
                                if (f_objTickerPlantPortFolioInfo.m_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.enmLatest))
                                {
                                    // l_nIter holds the node count, read once. The walk uses the
                                    // linked list's own cursor, calling GetFirstNode on the first
                                    // pass and GetNextNode afterwards, so nodes are visited in
                                    // list order. Nothing else may move that cursor during the
                                    // loop.
                                    for (int l_nIter = l_objMCXDERrecords.GetNoOfNodes(), objcounter = 0; objcounter <= l_nIter - 1; objcounter++)
                                    {
                                        //get the sortedlist from record link list
                                        System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objExpiryDateList = new System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                        // The empty SortedList created just above is discarded;
                                        // from here on the loop works on the node's own list.
                                        if (objcounter == 0)
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXDERrecords.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXDERrecords.GetNextNode();
                                        }
                                        //----remove expired expiry date of each record for futures from link_list
                                        ArrayList l_arraylist = new ArrayList();
                                        // Each entry is checked against m_nTimeStamp, using its
                                        // key and its delivery start date. Keys to drop are
                                        // gathered first and removed in a second pass. Removing
                                        // inside this index loop would shift later entries down
                                        // one place, so the entry after each removal would be
                                        // skipped.
                                        for (int iCounter = 0; iCounter <= l_objExpiryDateList.Count - 1; iCounter++)
                                        {
                                            // The flag starts at 1, so an entry is kept unless
                                            // CheckForExpiry sets the flag to some other value. A
                                            // -1 return is only logged; the entry's fate still
                                            // follows the flag.
                                            short _ReturnValue_CheckForExpiry = 1;
                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(TickerPlant_Common.CTPConstants.TP_SEGMENT_MCXDER, m_nTimeStamp, l_objExpiryDateList.Keys[iCounter], l_objExpiryDateList.Values[iCounter].m_objScripDetail.m_nDeliveryStartDate, ref _ReturnValue_CheckForExpiry))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", TickerPlant_Common.EnumPriority.Low);
                                            }
                                            if (_ReturnValue_CheckForExpiry != 1)
                                            {
                                                l_arraylist.Add(l_objExpiryDateList.Keys[iCounter]);
                                            }
                                        }
                                        // Each gathered key is removed once. Keys are unique in a
                                        // SortedList, so no removal can miss an entry.
                                        foreach (int eachKey in l_arraylist)
                                        {
                                            l_objExpiryDateList.Remove(eachKey);
                                        }

                                        // SortedList keeps its keys in ascending order, so
                                        // Values[0] is the surviving entry with the smallest key.
                                        // With keys 100, 200 and 300, where 100 is flagged, 200's
                                        // record is taken. A node with no survivors contributes
                                        // nothing.
                                        if (l_objExpiryDateList.Count > 0)
                                        {
                                            l_objmcxderecords.AddNode(l_objExpiryDateList.Values[0]);
                                        }
                                    }
                                }
                                else if (f_objTickerPlantPortFolioInfo.m_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.enmNext))
                                {
                                    // The enmNext branch repeats the same cursor walk and pruning;
                                    // only the index it picks afterwards differs.
                                    for (int l_nIter = l_objMCXDERrecords.GetNoOfNodes(), objcounter = 0; objcounter <= l_nIter - 1; objcounter++)
                                    {
                                        //get the sortedlist from record link list
                                        System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objExpiryDateList = new System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                        if (objcounter == 0)
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXDERrecords.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXDERrecords.GetNextNode();
                                        }
                                        //----remove expired expiry date of each record for futures from link_list
                                        ArrayList l_arraylist = new ArrayList();
                                        for (int iCounter = 0; iCounter <= l_objExpiryDateList.Count - 1; iCounter++)
                                        {
                                            short _ReturnValue_CheckForExpiry = 1;
                                            // Same expiry check as in the enmLatest branch. A
                                            // logged -1 does not by itself drop the entry; only a
                                            // flag value other than 1 does.
                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(TickerPlant_Common.CTPConstants.TP_SEGMENT_MCXDER, m_nTimeStamp, l_objExpiryDateList.Keys[iCounter], l_objExpiryDateList.Values[iCounter].m_objScripDetail.m_nDeliveryStartDate, ref _ReturnValue_CheckForExpiry))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", TickerPlant_Common.EnumPriority.Low);
                                            }
                                            if (_ReturnValue_CheckForExpiry != 1)
                                            {
                                                l_arraylist.Add(l_objExpiryDateList.Keys[iCounter]);
                                            }
                                        }
                                        foreach (int eachKey in l_arraylist)
                                        {
                                            l_objExpiryDateList.Remove(eachKey);
                                        }
                                        // Values[1] is the second-smallest surviving key, so at
                                        // least two entries must survive. With survivors 200, 300
                                        // and 400, the record for 300 is taken; with 200 alone,
                                        // nothing is added for this node.
                                        if (l_objExpiryDateList.Count > 1)
                                        {
                                            l_objmcxderecords.AddNode(l_objExpiryDateList.Values[1]);
                                        }
                                    }
                                }
                                else if (f_objTickerPlantPortFolioInfo.m_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.enmFar))
                                {
                                    // The enmFar branch is the same walk and pruning again, with
                                    // selection by the third position.
                                    for (int l_nIter = l_objMCXDERrecords.GetNoOfNodes(), objcounter = 0; objcounter <= l_nIter - 1; objcounter++)
                                    {
                                        //get the sortedlist from record link list
                                        System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objExpiryDateList = new System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                        if (objcounter == 0)
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXDERrecords.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objMCXDERrecords.GetNextNode();
                                        }
                                        //----remove expired expiry date of each record for futures from link_list
                                        ArrayList l_arraylist = new ArrayList();
                                        for (int iCounter = 0; iCounter <= l_objExpiryDateList.Count - 1; iCounter++)
                                        {
                                            short _ReturnValue_CheckForExpiry = 1;
                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(TickerPlant_Common.CTPConstants.TP_SEGMENT_MCXDER, m_nTimeStamp, l_objExpiryDateList.Keys[iCounter], l_objExpiryDateList.Values[iCounter].m_objScripDetail.m_nDeliveryStartDate, ref _ReturnValue_CheckForExpiry))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", TickerPlant_Common.EnumPriority.Low);
                                            }
                                            if (_ReturnValue_CheckForExpiry != 1)
                                            {
                                                l_arraylist.Add(l_objExpiryDateList.Keys[iCounter]);
                                            }
                                        }
                                        foreach (int eachKey in l_arraylist)
                                        {
                                            l_objExpiryDateList.Remove(eachKey);
                                        }

                                        // Values[2] needs at least three survivors. With survivors
                                        // 200, 300 and 400, the record for 400 is taken; with only
                                        // two survivors, this node adds nothing.
                                        if (l_objExpiryDateList.Count > 2)
                                        {
                                            l_objmcxderecords.AddNode(l_objExpiryDateList.Values[2]);
                                        }
                                    }

                                }

                                //Add Records to Market Watch for given folio
                                for (int l_nIter = 0; l_nIter <= l_objmcxderecords.GetNoOfNodes() - 1; l_nIter++)
                                {

                                    // Each selected record is a CTickerPlantMCXScripInfo. Its key
                                    // carries m_nOriginalExpiryDate, which is a field of the
                                    // record, not the sorted-list key that the pruning used.
                                    TickerPlant_MCX.CTickerPlantMCXScripInfo l_objMcxScripInfo = (TickerPlant_MCX.CTickerPlantMCXScripInfo)l_objmcxderecords.GetNode(l_nIter);
                                    if (l_objMcxScripInfo.m_objScripDetail.m_nFTCode != 0)
                                    {
                                        // A positive contract type adds the "type@@" prefix. After
                                        // the FT code come the underlying identifier, the original
                                        // expiry date, the strike price and the option type.
                                        if (f_objTickerPlantPortFolioInfo.m_nContractType > 0)
                                        {
                                            f_objKeyCollection.Add(f_objTickerPlantPortFolioInfo.m_nContractType + "@@" + l_objMcxScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nOriginalExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nStrikePrice + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMcxScripInfo.m_objScripDetail.m_btOptionType));
                                        }
                                        else
                                        {
                                            f_objKeyCollection.Add(l_objMcxScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMcxScripInfo.m_objScripDetail.m_btOptionType) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nOriginalExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nStrikePrice);
                                            f_objKeyCollection.Add(f_objTickerPlantPortFolioInfo.m_nContractType.ToString() + "@@" + l_objMcxScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMcxScripInfo.m_objScripDetail.m_btOptionType) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nOriginalExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objMcxScripInfo.m_objScripDetail.m_nStrikePrice);
                                        }

                                    }
                                }
                                break;
                        }

                        break;
                    // NCDEX handles only FUT, through the same inline sorted-list pruning as MCX,
                    // with the delivery date taken from m_nNoDeliveryStartDate.
                    case TickerPlant_Common.CTPConstants.TP_SEGMENT_NCDEXCM:
                        switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                        {
                            case TickerPlant_Common.CTPConstants.FUT:

                                TickerPlant_Common.CLINKLIST l_objNCDEXRScrip;
                                l_objNCDEXRScrip = new TickerPlant_Common.CLINKLIST();
                                //here should fetch rescords from base for NCDEX DERIVATIVES
                                if (-1 == m_objNCDEXDataInfo.GetNCDEXRScripPredefinedPortFolio(f_objTickerPlantPortFolioInfo, ref l_objNCDEXRScrip))
                                {
                                    // Reached when GetNCDEXRScripPredefinedPortFolio returns -1;
                                    // nothing has been added. On success, its nodes must be
                                    // SortedList<int, CTickerPlantNCDEXScripInfo>.
                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetMCXFUTScrip() Failed .", TickerPlant_Common.EnumPriority.Low);
                                    return -1;
                                }

                                TickerPlant_Common.CLINKLIST l_objncdexrscrip;
                                // As in MCX, a contract type that matches none of the three enum
                                // values leaves this list empty, and the case adds no keys.
                                l_objncdexrscrip = new TickerPlant_Common.CLINKLIST();
                                if (f_objTickerPlantPortFolioInfo.m_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.enmLatest))
                                {
                                    // l_nIter holds the node count, read once. The cursor walk
                                    // uses GetFirstNode first and GetNextNode afterwards, so the
                                    // list's cursor must not be moved elsewhere meanwhile.
                                    for (int l_nIter = l_objNCDEXRScrip.GetNoOfNodes(), objcounter = 0; objcounter <= l_nIter - 1; objcounter++)
                                    {
                                        //get the sortedlist from record link list
                                        System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objExpiryDateList = new System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                        if (objcounter == 0)
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objNCDEXRScrip.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objNCDEXRScrip.GetNextNode();
                                        }
                                        //----remove expired expiry date of each record for futures from link_list
                                        ArrayList l_arraylist = new ArrayList();
                                        // Each entry is checked with the NCDEX segment id. Flagged
                                        // keys are collected here and removed after the loop, so
                                        // index positions stay stable while checking.
                                        for (int iCounter = 0; iCounter <= l_objExpiryDateList.Count - 1; iCounter++)
                                        {
                                            short _ReturnValue_CheckForExpiry = 1;
                                            // The flag starts at 1, so an entry is kept unless
                                            // CheckForExpiry sets the flag otherwise. A -1 return
                                            // is only logged.
                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(TickerPlant_Common.CTPConstants.TP_SEGMENT_NCDEXCM, m_nTimeStamp, l_objExpiryDateList.Keys[iCounter], l_objExpiryDateList.Values[iCounter].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref _ReturnValue_CheckForExpiry))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", TickerPlant_Common.EnumPriority.Low);
                                            }
                                            if (_ReturnValue_CheckForExpiry != 1)
                                            {
                                                l_arraylist.Add(l_objExpiryDateList.Keys[iCounter]);
                                            }
                                        }
                                        foreach (int eachKey in l_arraylist)
                                        {
                                            l_objExpiryDateList.Remove(eachKey);
                                        }

                                        // The enmLatest branch takes the smallest surviving key.
                                        // With keys 100, 200 and 300, where 100 is expired, the
                                        // record for 200 is picked.
                                        if (l_objExpiryDateList.Count > 0)
                                        {
                                            l_objncdexrscrip.AddNode(l_objExpiryDateList.Values[0]);
                                        }
                                    }
                                }
                                else if (f_objTickerPlantPortFolioInfo.m_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.enmNext))
                                {
                                    for (int l_nIter = l_objNCDEXRScrip.GetNoOfNodes(), objcounter = 0; objcounter <= l_nIter - 1; objcounter++)
                                    {
                                        //get the sortedlist from record link list
                                        System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objExpiryDateList = new System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                        if (objcounter == 0)
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objNCDEXRScrip.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objNCDEXRScrip.GetNextNode();
                                        }
                                        //----remove expired expiry date of each record for futures from link_list
                                        ArrayList l_arraylist = new ArrayList();
                                        for (int iCounter = 0; iCounter <= l_objExpiryDateList.Count - 1; iCounter++)
                                        {
                                            short _ReturnValue_CheckForExpiry = 1;
                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(TickerPlant_Common.CTPConstants.TP_SEGMENT_NCDEXCM, m_nTimeStamp, l_objExpiryDateList.Keys[iCounter], l_objExpiryDateList.Values[iCounter].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref _ReturnValue_CheckForExpiry))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", TickerPlant_Common.EnumPriority.Low);
                                            }
                                            if (_ReturnValue_CheckForExpiry != 1)
                                            {
                                                l_arraylist.Add(l_objExpiryDateList.Keys[iCounter]);
                                            }
                                        }
                                        foreach (int eachKey in l_arraylist)
                                        {
                                            l_objExpiryDateList.Remove(eachKey);
                                        }
                                        // The enmNext branch needs two survivors and takes the
                                        // second-smallest; for example, 300 out of 200, 300 and
                                        // 400.
                                        if (l_objExpiryDateList.Count > 1)
                                        {
                                            l_objncdexrscrip.AddNode(l_objExpiryDateList.Values[1]);
                                        }
                                    }
                                }
                                else if (f_objTickerPlantPortFolioInfo.m_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.enmFar))
                                {
                                    for (int l_nIter = l_objNCDEXRScrip.GetNoOfNodes(), objcounter = 0; objcounter <= l_nIter - 1; objcounter++)
                                    {
                                        //get the sortedlist from record link list
                                        System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objExpiryDateList = new System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                        if (objcounter == 0)
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objNCDEXRScrip.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objExpiryDateList = (System.Collections.Generic.SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objNCDEXRScrip.GetNextNode();
                                        }
                                        //----remove expired expiry date of each record for futures from link_list
                                        ArrayList l_arraylist = new ArrayList();
                                        for (int iCounter = 0; iCounter <= l_objExpiryDateList.Count - 1; iCounter++)
                                        {
                                            short _ReturnValue_CheckForExpiry = 1;
                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(TickerPlant_Common.CTPConstants.TP_SEGMENT_NCDEXCM, m_nTimeStamp, l_objExpiryDateList.Keys[iCounter], l_objExpiryDateList.Values[iCounter].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref _ReturnValue_CheckForExpiry))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", TickerPlant_Common.EnumPriority.Low);
                                            }
                                            if (_ReturnValue_CheckForExpiry != 1)
                                            {
                                                l_arraylist.Add(l_objExpiryDateList.Keys[iCounter]);
                                            }
                                        }
                                        foreach (int eachKey in l_arraylist)
                                        {
                                            l_objExpiryDateList.Remove(eachKey);
                                        }
                                        // The enmFar branch needs three survivors and takes the
                                        // third-smallest; for example, 400 out of 200, 300 and
                                        // 400.
                                        if (l_objExpiryDateList.Count > 2)
                                        {
                                            l_objncdexrscrip.AddNode(l_objExpiryDateList.Values[2]);
                                        }
                                    }

                                }

                                //Add Records to Market Watch for given folio
                                for (int l_nIter = 0; l_nIter <= l_objncdexrscrip.GetNoOfNodes() - 1; l_nIter++)
                                {

                                    // Each selected record is a CTickerPlantNCDEXScripInfo. A zero
                                    // FT code gives no key.
                                    TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objNcdexScripInfo = (TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo)l_objncdexrscrip.GetNode(l_nIter);
                                    if (l_objNcdexScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                                    {

                                        // NCDEX keys always carry the "type@@" prefix. Since keys
                                        // are only built when m_nContractType matched one of the
                                        // three enum values, the prefix is always that value's
                                        // integer. The letter N is appended as text, because
                                        // string concatenation adds a char as its character, not
                                        // its code. The symbol, with trailing nulls removed, is
                                        // the last field.
                                        f_objKeyCollection.Add(f_objTickerPlantPortFolioInfo.m_nContractType + "@@" + l_objNcdexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNcdexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 1.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNcdexScripInfo.m_objTickerPlantSCripDetail.m_nFTCode.ToString() + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNcdexScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNcdexScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + l_objNcdexScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNcdexScripInfo.m_objTickerPlantSCripDetail.m_btOptionType) + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + 'N' + TickerPlant_Common.CTPConstants.SEPERATOR_CHARACTER + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNcdexScripInfo.m_objTickerPlantSCripDetail.m_btSymbol));
                                    }
                                }
                                break;
                        }

                        break;
                }

                // Reached after any handled case completes, and also when no case matched, so 0
                // does not mean that any key was added.
                return 0;
            }
	}

}
