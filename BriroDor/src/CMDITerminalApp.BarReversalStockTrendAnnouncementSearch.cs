/*
 * Expands a predefined portfolio, which refers to an index by its FT code, into market keys for
 * that index's member scrips and stores them on one of four report forms: bar reversal, stock
 * trend, and two BSE announcement views. Each overload reads the segment and instrument type from
 * the portfolio's message header and picks the matching exchange data store held by the main
 * terminal form. It then fetches the index's member FT codes, looks up each member's scrip record
 * and builds that member's key with the segment's key builder. Keys go into the form's
 * m_objProfileKeyCollection, skipping any already present, so that collection must exist before
 * the call. Each overload returns 0 when done or when nothing matches, and -1 at the first
 * failure, leaving keys added up to then in place.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_UI;
using SelveLor;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_Common;
using TickerPlant_COMEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSEL;
using TickerPlant_ICEX;
using TickerPlant_ICE;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        #region FunctionDefinations

        /// <summary>
        /// Fills the bar reversal form's key collection from a predefined portfolio. The header's
        /// segment chooses the exchange branch and its instrument type the sub-branch; any other
        /// pairing adds nothing and returns 0. A zero index FT code also returns 0 with nothing
        /// added. Returns -1 when the member list cannot be read or a member's scrip or key cannot
        /// be built; keys added before that point stay in the collection.
        /// </summary>
        private short PredefinedPortFolioSearch(CFrmBarReversal f_objBarReversalReport, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            // The header fields are cast to int so they can be matched against the int-cast
            // segment and instrument constants in the switches below.
            int l_nSegmentID = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nMsgInstrumentType = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // One string is reused for every member: each CreateKey call overwrites it through its
            // ref parameter before it is tested or added.
            string l_strMarketKey = ""; // "Key to insert in Common Collection"
            
            // Segments other than the three listed cases fall out of this switch untouched, and
            // the method returns 0.
            switch (l_nSegmentID)
            {
                ///////////////// BSE Capital and Index Market Watch ///////////////////
                case (int)CTerminalGlobalInfo.BSE_PREDEFINDEX_SEGMENT:
                    {
                        // Only equity is handled for the BSE index segment; any other instrument
                        // type hits the default and adds nothing.
                        switch (l_nMsgInstrumentType)
                        {
                            case (int)CTerminalGlobalInfo.PREDEFINSTRUMENT_EQUITY:
                                {
                                    // With a zero index FT code this branch does no lookup at all,
                                    // and the method still reports success with 0.
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        // A fresh list is handed to the data store by ref, and the
                                        // loop below reads its nodes as BSE index member records
                                        // carrying FT codes.
                                        CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                                        // A -1 from the store is logged at low level and aborts
                                        // the whole search; no key has been added in this call at
                                        // this point.
                                        if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        // The list goes in by ref and the store may replace it, so
                                        // a null list is treated as a failure in its own right
                                        // even when the call did not return -1.
                                        if (l_objGarnoTecFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        // GetNoOfNodes is read on each pass; an empty list skips
                                        // the loop and the method returns 0 with no keys added.
                                        for (int J = 0; J < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); J++)
                                        {
                                            // Each node is cast directly to the BSE index master
                                            // record, so a node of any other type would throw
                                            // InvalidCastException here rather than being skipped.
                                            int m_iFTCode = ((CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(J)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;

                                            // A new scrip record is made per member, so no field
                                            // from the previous member's lookup can carry into
                                            // this one.
                                            TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                            short ScClassId = 0;

                                            // In the BSE branch a member whose scrip cannot be
                                            // fetched stops the whole search with -1, so the
                                            // collection then holds only keys of the members
                                            // before it.
                                            if (-1 == m_objBSEDataInfo.GetBSEEQScrip(m_iFTCode, ref ScClassId, ref l_objLorvaDexBSEEQScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", (short)ERROR_LEVEL.LOW);
                                                return -1;
                                            }

                                            // The key is built from the segment, instrument type
                                            // and FT code of the fetched scrip record rather than
                                            // from the portfolio header.
                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,                                                                                        
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode,                            
                                                                                        ref l_strMarketKey))
                                            {
                                                // A key-building failure returns -1 without writing
                                                // to the error log, unlike the lookup failures
                                                // above.
                                                return -1;
                                            }

                                            // The Contains test keeps each key once: a member that
                                            // appears twice in the list, or whose key was added by
                                            // an earlier search into the same form, is not added
                                            // again, since nothing here clears the collection.
                                            if (f_objBarReversalReport.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                            {
                                                // Key and value are the same string, so the
                                                // collection acts as a set of market keys that can
                                                // be looked up by key.
                                                f_objBarReversalReport.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                            }
                                        }
                                    }
                                    break;
                                }
                                default: break;
                        }
                        break;
                    }
                // NSE index branch: the same index-to-members walk as BSE, but each member's
                // lookup also needs a series, and a member whose scrip record comes back empty is
                // skipped instead of ending the search.
                case (int) CTerminalGlobalInfo.NSE_PREDEFINDEX_SEGMENT:
                    {
                        // This inner switch lists only equity and has no default, so other
                        // instrument types pass through to the outer break and add nothing.
                        switch (l_nMsgInstrumentType)
                        {
                            case (int)CTerminalGlobalInfo.PREDEFINSTRUMENT_EQUITY:
                                {
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                        // Member FT codes for the NSE index come from the NSE
                                        // store; a failed read is logged and ends the search
                                        // before any NSE key is added.
                                        if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        // As in the BSE branch, a null list after the by-ref call
                                        // counts as failure and returns -1.
                                        if (l_objNSEIndexFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        for (int j = 0; j < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); j++)
                                        {
                                            // The NSE node type keeps the FT code one level down,
                                            // inside its master detail object, while the MCXSE
                                            // node type further down carries it directly.
                                            int m_iFTCode = ((CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(j)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                                            // The series comes from the portfolio, so the same
                                            // series is tried for every member; it is recomputed
                                            // on each pass, so a series fetched for one member
                                            // never carries over to the next.
                                            string m_strSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                            // This three-byte buffer is what the scrip lookup
                                            // receives only when the series string below ends up
                                            // null.
                                            byte[] inst = new byte[3];
                                            // Only when the portfolio carries no series is the
                                            // member's own equity series fetched from the NSE
                                            // store by its FT code.
                                            if (m_strSeries == "")
                                            {
                                                int ret;
                                                ret = m_objNSEDataInfo.GetNSEEquitySeries(m_iFTCode, ref m_strSeries);
                                            }
                                            // A non-null series is converted one byte per
                                            // character with ASCII, so the array length equals the
                                            // series length; for example a two-letter series gives
                                            // a two-byte array that replaces the three-byte
                                            // buffer.
                                            if (m_strSeries != null)
                                            {
                                                
                                                inst = System.Text.Encoding.ASCII.GetBytes(m_strSeries);
                                            }

                                            // Fresh record per member; whether the lookup filled
                                            // it is judged below by the record's own FT code.
                                            TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                                            int ret1;
                                            ret1 = m_objNSEDataInfo.GetNSEEQScrip(m_iFTCode, inst, (Byte)0, ref l_objLorvaDexNSEEQScripInfo);
                                            // A record left with FT code 0 is taken as not found
                                            // and that member is skipped without logging; the loop
                                            // moves on and the method can still return 0.
                                            if (l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                            {
                                                // The NSE key is built from the record's segment,
                                                // instrument type, FT code and series, plus
                                                // NSE_EQ_NORMAL converted to a byte; Convert.ToByte
                                                // throws OverflowException if that value lies
                                                // outside 0 to 255.
                                                if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                            l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                            l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                                                            l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries,
                                                                                            Convert.ToByte(CBriroDor.NSE_EQ_NORMAL),
                                                                                            ref l_strMarketKey))
                                                {
                                                    // As with BSE, a failed key build ends the search
                                                    // with -1 and no log entry, while keys from earlier
                                                    // members remain in the form's collection.
                                                    return -1;
                                                }
                                                // Same duplicate check as the BSE branch, applied to
                                                // the NSE key.
                                                if (f_objBarReversalReport.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                                {
                                                    f_objBarReversalReport.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                                }
                                            }
                                        }
                                    }
                                    
                                    break;
                                }
                        }
                        break;
                    }
                // MCX index branch, served by the MCXSE store; it mirrors the NSE branch step for
                // step, with its own member list, series lookup, scrip lookup and key builder.
                case (int) CTerminalGlobalInfo.MCX_PREDEFINDEX_SEGMENT:
                    {
                        switch (l_nMsgInstrumentType)
                        {
                            // Only instrument type 3 is handled here, given as a literal rather
                            // than a named constant; any other type adds nothing and the method
                            // returns 0.
                            case 3:
                                {
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                        // Failure to read the MCXSE member list is logged and
                                        // returns -1 before any MCX key is added.
                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        // The by-ref list is checked for null after the call, as
                                        // in the other two branches.
                                        if (l_objMCXSEIndexFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objMCXSEIndexFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        for (int j = 0; j < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); j++)
                                        {
                                            // The MCXSE master node exposes the FT code directly,
                                            // without the nested detail object used by the BSE and
                                            // NSE nodes.
                                            int m_iFTCode = ((CTerminalMCXSEIndexFTCodeMasterInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(j)).m_nFTCode;
                                            // Same per-member series rule as the NSE branch: the
                                            // portfolio series first, then the member's own series
                                            // from GetSeriesForFTCode only when the portfolio
                                            // series is empty.
                                            string m_strSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                            byte[] inst = new byte[3];
                                            if (m_strSeries == "")
                                            {
                                                int ret;
                                                ret = m_objMCXSEDataInfo.GetSeriesForFTCode(m_iFTCode, ref m_strSeries);
                                            }
                                            if (m_strSeries != null)
                                            {
                                                // ASCII conversion as in the NSE branch, so the byte
                                                // array is as long as the series string.
                                                inst = System.Text.Encoding.ASCII.GetBytes(m_strSeries);
                                            }

                                            TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objLorvaDexMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
                                            int ret1;
                                            // The MCXSE scrip lookup takes the same arguments in
                                            // the same order as the NSE one: FT code, series
                                            // bytes, then 0.
                                            ret1 = m_objMCXSEDataInfo.GetMCXSEEQScrip(m_iFTCode, inst, 0, ref l_objLorvaDexMCXSEEQScripInfo);


                                            // A zero FT code in the returned record skips this
                                            // member without logging, leaving the rest of the
                                            // members to be tried.
                                            if (l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                            {
                                                // The MCXSE key uses the record's instrument series
                                                // field, which is named differently from the NSE
                                                // series field, along with MCXSE_EQ_NORMAL converted
                                                // to a byte.
                                                if (-1 == CMCXSEEQTouchlineInfo.CreateKey(l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                            l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                            l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                                                            l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries,
                                                                                            System.Convert.ToByte(CBriroDor.MCXSE_EQ_NORMAL),
                                                                                            ref l_strMarketKey))
                                                {
                                                    return -1;
                                                }
                                                // Keys already present are not added twice, as in
                                                // the other branches.
                                                if (f_objBarReversalReport.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                                {
                                                    f_objBarReversalReport.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                                }
                                            }

                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
            // Reached after any branch completes or when segment and instrument type match no
            // branch, so 0 does not tell the caller whether any key was added.
            return 0;
        }

        /// <summary>
        /// Stock trend counterpart of the bar reversal overload: the same segment branches, lookups
        /// and failure rules, writing into the stock trend form's key collection instead. The logic
        /// is repeated, not shared, so a change to the search must be made in each overload that
        /// carries it.
        /// </summary>
        private short PredefinedPortFolioSearch(CFrmStockTrend f_objFrmStockTrend, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            int l_nSegmentID = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nMsgInstrumentType = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            string l_strMarketKey = ""; // "Key to insert in Common Collection"

            // The same three segments are recognised as in the bar reversal overload; any other
            // segment returns 0.
            switch (l_nSegmentID)
            {
                ///////////////// BSE Capital and Index Market Watch ///////////////////
                case (int)CTerminalGlobalInfo.BSE_PREDEFINDEX_SEGMENT:
                    {
                        switch (l_nMsgInstrumentType)
                        {
                            case (int)CTerminalGlobalInfo.PREDEFINSTRUMENT_EQUITY:
                                {
                                    // A zero index FT code leaves the stock trend form untouched
                                    // and still returns 0.
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                                        if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        if (l_objGarnoTecFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        // Each member of the BSE index contributes one key,
                                        // provided its scrip lookup and key build succeed.
                                        for (int J = 0; J < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); J++)
                                        {
                                            int m_iFTCode = ((CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(J)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;

                                            TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                            short ScClassId = 0;

                                            // One failed BSE scrip lookup ends the stock trend
                                            // search too, with -1 and a log entry.
                                            if (-1 == m_objBSEDataInfo.GetBSEEQScrip(m_iFTCode, ref ScClassId, ref l_objLorvaDexBSEEQScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", (short)ERROR_LEVEL.LOW);
                                                return -1;
                                            }

                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode,
                                                                                        ref l_strMarketKey))
                                            {
                                                return -1;
                                            }

                                            // The stock trend form's collection is added to here
                                            // without being cleared, so repeated searches into one
                                            // form accumulate keys.
                                            if (f_objFrmStockTrend.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                            {
                                                f_objFrmStockTrend.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                            }
                                        }
                                    }
                                    break;
                                }
                            default: break;
                        }
                        break;
                    }
                case (int)CTerminalGlobalInfo.NSE_PREDEFINDEX_SEGMENT:
                    {
                        switch (l_nMsgInstrumentType)
                        {
                            case (int)CTerminalGlobalInfo.PREDEFINSTRUMENT_EQUITY:
                                {
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                        if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            // A failed NSE member-list read is logged and returns
                                            // -1.
                                            return -1;
                                        }
                                        if (l_objNSEIndexFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        for (int j = 0; j < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); j++)
                                        {
                                            int m_iFTCode = ((CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(j)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;

                                            string m_strSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                            byte[] inst = new byte[3];
                                            // An empty portfolio series triggers a per-member
                                            // series lookup in the NSE store.
                                            if (m_strSeries == "")
                                            {
                                                int ret;
                                                ret = m_objNSEDataInfo.GetNSEEquitySeries(m_iFTCode, ref m_strSeries);
                                            }
                                            if (m_strSeries != null)
                                            {

                                                inst = System.Text.Encoding.ASCII.GetBytes(m_strSeries);
                                            }

                                            TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
                                            int ret1;
                                            ret1 = m_objNSEDataInfo.GetNSEEQScrip(m_iFTCode, inst, (Byte)0, ref l_objLorvaDexNSEEQScripInfo);
                                            // Members the NSE lookup could not resolve are left
                                            // out of the stock trend form, with no log entry.
                                            if (l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                            {
                                                // NSE key built from the record's fields and
                                                // NSE_EQ_NORMAL, exactly as in the bar reversal
                                                // overload.
                                                if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                            l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                            l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                                                            l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries,
                                                                                            Convert.ToByte(CBriroDor.NSE_EQ_NORMAL),
                                                                                            ref l_strMarketKey))
                                                {
                                                    return -1;
                                                }

                                                if (f_objFrmStockTrend.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                                {
                                                    f_objFrmStockTrend.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                                }
                                            }
                                        }
                                    }

                                    break;
                                }
                        }
                        break;
                    }
                case (int)CTerminalGlobalInfo.MCX_PREDEFINDEX_SEGMENT:
                    {
                        switch (l_nMsgInstrumentType)
                        {
                            // Literal instrument type 3, as in the bar reversal overload; no other
                            // MCX instrument type is searched.
                            case 3:
                                {
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new CLINKLIST();
                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        if (l_objMCXSEIndexFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objMCXSEIndexFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        for (int j = 0; j < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); j++)
                                        {
                                            int m_iFTCode = ((CTerminalMCXSEIndexFTCodeMasterInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(j)).m_nFTCode;

                                            string m_strSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                                            byte[] inst = new byte[3];
                                            // An empty portfolio series is replaced by the
                                            // member's series from the MCXSE store.
                                            if (m_strSeries == "")
                                            {
                                                int ret;
                                                ret = m_objMCXSEDataInfo.GetSeriesForFTCode(m_iFTCode, ref m_strSeries);
                                            }
                                            if (m_strSeries != null)
                                            {
                                                inst = System.Text.Encoding.ASCII.GetBytes(m_strSeries);
                                            }

                                            TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objLorvaDexMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
                                            int ret1;
                                            ret1 = m_objMCXSEDataInfo.GetMCXSEEQScrip(m_iFTCode, inst, 0, ref l_objLorvaDexMCXSEEQScripInfo);


                                            // MCXSE members whose record comes back with FT code 0
                                            // are skipped.
                                            if (l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                            {
                                                if (-1 == CMCXSEEQTouchlineInfo.CreateKey(l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                            l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                            l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                                                            l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries,
                                                                                            System.Convert.ToByte(CBriroDor.MCXSE_EQ_NORMAL),
                                                                                            ref l_strMarketKey))
                                                {
                                                    return -1;
                                                }

                                                // Keys already present in the stock trend form are
                                                // not added again.
                                                if (f_objFrmStockTrend.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                                {
                                                    f_objFrmStockTrend.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                                }
                                            }

                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
            // 0 once the branch has run or nothing matched, whether or not any key was added.
            return 0;
        }
       

        /// <summary>
        /// Fills the announcement-online form's key collection. Only the BSE index segment with
        /// equity instrument type is searched, so NSE and MCX portfolios leave the form's
        /// collection untouched and return 0.
        /// </summary>
        private short PredefinedPortFolioSearch(CFrmBSEAnnouncementOnline f_objFrmBSEAnnouncementOnline, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            int l_nSegmentID = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nMsgInstrumentType = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            string l_strMarketKey = ""; // "Key to insert in Common Collection"

            // BSE is the only case in this switch; any other segment goes straight to the return
            // of 0.
            switch (l_nSegmentID)
            {
                ///////////////// BSE Capital and Index Market Watch ///////////////////
                case (int)CTerminalGlobalInfo.BSE_PREDEFINDEX_SEGMENT:
                    {
                        switch (l_nMsgInstrumentType)
                        {
                            case (int)CTerminalGlobalInfo.PREDEFINSTRUMENT_EQUITY:
                                {
                                    // No member lookup happens when the portfolio's index FT code
                                    // is 0.
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                                        if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        if (l_objGarnoTecFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        // Every BSE index member is resolved and keyed in list
                                        // order, stopping at the first failure.
                                        for (int J = 0; J < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); J++)
                                        {
                                            int m_iFTCode = ((CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(J)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;

                                            TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                            short ScClassId = 0;

                                            // A failed scrip lookup is logged and stops the
                                            // search, leaving keys from earlier members in the
                                            // form.
                                            if (-1 == m_objBSEDataInfo.GetBSEEQScrip(m_iFTCode, ref ScClassId, ref l_objLorvaDexBSEEQScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", (short)ERROR_LEVEL.LOW);
                                                return -1;
                                            }

                                            // The key comes from the fetched record's segment,
                                            // instrument type and FT code.
                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode,
                                                                                        ref l_strMarketKey))
                                            {
                                                return -1;
                                            }
                                            // Duplicate keys are skipped, so the form's collection
                                            // holds each market key once.
                                            if (f_objFrmBSEAnnouncementOnline.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                            {
                                                f_objFrmBSEAnnouncementOnline.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                            }
                                        }
                                    }
                                    break;
                                }
                            default: break;
                        }
                        break;
                    }
            }
            // 0 on completion or when the portfolio is not a BSE equity index portfolio.
            return 0;
        }

        /// <summary>
        /// Same BSE-only search for the announcements form; its code matches the
        /// announcement-online overload apart from the form it writes to.
        /// </summary>
        private short PredefinedPortFolioSearch(CFrmBSEAnnouncements f_objFrmBSEAnnouncement, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            int l_nSegmentID = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nMsgInstrumentType = (int)f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            string l_strMarketKey = ""; // "Key to insert in Common Collection"

            switch (l_nSegmentID)
            {
                ///////////////// BSE Capital and Index Market Watch ///////////////////
                case (int)CTerminalGlobalInfo.BSE_PREDEFINDEX_SEGMENT:
                    {
                        switch (l_nMsgInstrumentType)
                        {
                            case (int)CTerminalGlobalInfo.PREDEFINSTRUMENT_EQUITY:
                                {
                                    // A zero index FT code leaves the announcements form
                                    // untouched.
                                    if (f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                                    {
                                        CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                                        if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        if (l_objGarnoTecFTCodeLinkMasterList == null)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", (short)ERROR_LEVEL.LOW);
                                            return -1;
                                        }
                                        // Members are read in list order; an empty list returns 0
                                        // with nothing added.
                                        for (int J = 0; J < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); J++)
                                        {
                                            int m_iFTCode = ((CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode(J)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;

                                            TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                            short ScClassId = 0;

                                            // One failed scrip lookup ends the search with -1
                                            // after logging.
                                            if (-1 == m_objBSEDataInfo.GetBSEEQScrip(m_iFTCode, ref ScClassId, ref l_objLorvaDexBSEEQScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", (short)ERROR_LEVEL.LOW);
                                                return -1;
                                            }

                                            // A failed key build returns -1 with no log entry.
                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                        l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode,
                                                                                        ref l_strMarketKey))
                                            {
                                                return -1;
                                            }
                                            // Keys already in the announcements form's collection
                                            // are not added again.
                                            if (f_objFrmBSEAnnouncement.m_objProfileKeyCollection.Contains(l_strMarketKey) == false)
                                            {
                                                f_objFrmBSEAnnouncement.m_objProfileKeyCollection.Add(l_strMarketKey, l_strMarketKey);
                                            }
                                        }
                                    }
                                    break;
                                }
                            default: break;
                        }
                        break;
                    }
            }
            // 0 once the BSE branch has run or when the segment or instrument type does not match.
            return 0;
        }
        #endregion FunctionDefinations
    }
}
