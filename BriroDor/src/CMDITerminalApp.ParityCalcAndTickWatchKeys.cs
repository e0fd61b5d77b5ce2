/*
 * Turns pipe-separated instrument keys into display text for parity entries, tick watch windows
 * and market profile windows. The parity path reads '#'-separated entries, either from the child
 * nodes of a profile XML node or from an in-memory list. Each key in an entry may carry a
 * "type@@key" prefix. Each key is resolved through GetSymbolInfoParityCalc, which switches on the
 * segment and scrip type and looks the scrip up in the matching m_obj...DataInfo member. Each
 * entry is rebuilt into a seven-field '#' string. The window paths handle only BSE and NSE equity
 * scrips, set the form's Text and Tag, and log failures instead of throwing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_NSEL;
using VelviNor;
using NorviNor;
using TickerPlant_UI;
using SelveLor;
using TorveZo;
using TickerPlant_Global;
using TordaVia;
using TickerPlant_MCX_SE;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using DalvaRix;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_USE;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
         /// <summary>
         /// Appends one seven-field entry per child node to the caller's list and never clears it
         /// first. A null node or a node with no children leaves the list untouched. There is no
         /// try/catch, so a parse or lookup exception reaches the caller.
         /// </summary>
         private void ProcessParityCalcKeys(XmlNode f_objProfileNode, ref ArrayList f_ArrayListKeys)
        {
            if (f_objProfileNode != null && f_objProfileNode.HasChildNodes)
            {
                string strParityCalc = "";
                string strMainKeySybol = "";
                string strSIP1KeySybol = "";
                string strMainSymbolInfo = "";
                string strSIP1SymbolInfo = "";
                string strSIP3SymbolInfo = "";
                string strSIP3KeySybol = "";
                string strSIP4KeySybol = "";
                int m_ContractType;

                // Each child's InnerText is one entry of the form main#SIP1[#SIP3[#SIP4]], and is
                // parsed again on every Split call.
                foreach (XmlNode item in f_objProfileNode.ChildNodes)
                {
                    strParityCalc = item.InnerText;
                    // The entry needs at least one '#'. With no '#', index 1 does not exist and an
                    // IndexOutOfRangeException is thrown.
                    strMainKeySybol = strParityCalc.Split('#')[0];
                    strSIP1KeySybol = strParityCalc.Split('#')[1];
                    // These values are reset for each entry. The SIP3 and SIP4 values are only set
                    // conditionally, so without the reset one entry's values would leak into the
                    // next entry's output.
                    strMainSymbolInfo = "";
                    strSIP1SymbolInfo = "";
                    strSIP3SymbolInfo = "";
                    strSIP3KeySybol = "";
                    strSIP4KeySybol = "";
                    // The optional third and fourth fields stay "" when absent, and the output
                    // then carries empty fields in those positions.
                    if (strParityCalc.Split('#').Length > 2)
                        strSIP3KeySybol = strParityCalc.Split('#')[2];
                    if (strParityCalc.Split('#').Length > 3)
                        strSIP4KeySybol = strParityCalc.Split('#')[3];

                    // The contract type is reset so that a value parsed for the previous entry is
                    // not reused for this key.
                    m_ContractType = 0;

                    // For a key such as "7@@K", the contract type becomes 7 and the key becomes K.
                    // The key is rewritten by ProcessContractTypeAndGenerateKey, resolved, and
                    // then written back as "7@@" plus the rewritten key.
                    if (strMainKeySybol.Contains("@@"))
                    {
                        // Convert.ToInt32 throws a FormatException if the prefix is not numeric.
                        // Only the text between the first and second "@@" is kept, so anything
                        // after a second "@@" is dropped.
                        m_ContractType = Convert.ToInt32(strMainKeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                        strMainKeySybol = strMainKeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        // The key is passed by ref, so the symbol lookup on the next line uses
                        // whatever key this call leaves behind, not the original text.
                        ProcessContractTypeAndGenerateKey(m_ContractType, ref strMainKeySybol);
                        GetSymbolInfoParityCalc(strMainKeySybol, ref strMainSymbolInfo);
                        // The prefix is put back so that the output entry still records the
                        // contract type alongside the resolved key.
                        strMainKeySybol = m_ContractType.ToString() + "@@" + strMainKeySybol;
                    }
                    else
                    {
                        // A key without "@@" is resolved exactly as written, with no contract-type
                        // rewriting.
                        GetSymbolInfoParityCalc(strMainKeySybol, ref strMainSymbolInfo);
                    }

                    // The contract type is reset before SIP1 so that the main key's type cannot be
                    // applied to a SIP1 key that has no prefix.
                    m_ContractType = 0;

                    if (strSIP1KeySybol.Contains("@@"))
                    {
                        m_ContractType = Convert.ToInt32(strSIP1KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                        strSIP1KeySybol = strSIP1KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        ProcessContractTypeAndGenerateKey(m_ContractType, ref strSIP1KeySybol);
                        GetSymbolInfoParityCalc(strSIP1KeySybol, ref strSIP1SymbolInfo);
                        strSIP1KeySybol = m_ContractType.ToString() + "@@" + strSIP1KeySybol;
                    }
                    else
                    {
                        GetSymbolInfoParityCalc(strSIP1KeySybol, ref strSIP1SymbolInfo);
                    }

                    // The third key is resolved only when present. When it is absent, both the
                    // SIP3 key and the SIP3 info stay "" in the output.
                    if (strSIP3KeySybol != "")
                    {
                        // This is a substring test, so any third key containing "OTHER" anywhere
                        // skips the lookup and keeps its text unchanged.
                        if (!strSIP3KeySybol.Contains("OTHER"))
                        {
                            m_ContractType = 0;

                            if (strSIP3KeySybol.Contains("@@"))
                            {
                                m_ContractType = Convert.ToInt32(strSIP3KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                strSIP3KeySybol = strSIP3KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                ProcessContractTypeAndGenerateKey(m_ContractType, ref strSIP3KeySybol);
                                GetSymbolInfoParityCalc(strSIP3KeySybol, ref strSIP3SymbolInfo);
                                strSIP3KeySybol = m_ContractType.ToString() + "@@" + strSIP3KeySybol;
                            }
                            else
                            {
                                GetSymbolInfoParityCalc(strSIP3KeySybol, ref strSIP3SymbolInfo);
                            }
                        }
                        else
                        {
                            // The "OTHER" marker becomes the info text, while the key field keeps
                            // the original text.
                            strSIP3SymbolInfo = "OTHER";
                        }

                    }
                    // The output order is: main key, SIP1 key, main info, SIP1 info, SIP3 key,
                    // SIP3 info, SIP4 key. Return codes from GetSymbolInfoParityCalc are ignored,
                    // so a failed lookup leaves its info as the "" set above. The fourth key is
                    // passed through without any lookup.
                    f_ArrayListKeys.Add(strMainKeySybol + '#' + strSIP1KeySybol + '#' + strMainSymbolInfo + '#' + strSIP1SymbolInfo + '#' + strSIP3KeySybol + '#' + strSIP3SymbolInfo + '#' + strSIP4KeySybol);

                }

            }
        }

        /// <summary>
        /// Writes display text for one key into f_strSymbolInfo. It returns -1 only when a data
        /// lookup fails, leaving the text untouched. Otherwise it returns 0. Several branches leave
        /// the text unchanged or build it from the incoming value, so callers pass "" in.
        /// </summary>
        public short GetSymbolInfoParityCalc(string f_strKey, ref string f_strSymbolInfo)
        {
            // The key needs at least three numeric '|' fields: segment, scrip type and exchange
            // type. Missing or non-numeric fields throw, and nothing here catches the exception.
            string[] astrKeyUnits = f_strKey.Split('|');
            int nSegmentType = Convert.ToInt32(astrKeyUnits[0]);
            int nScripType = Convert.ToInt32(astrKeyUnits[1]);
            int nExchangeType = Convert.ToInt32(astrKeyUnits[2]);
            byte[] strScripInfo = null;
            switch (nSegmentType)
            {
                // For MCX, NCX, NCDEX, ICEX and FIMMDA every branch is empty, so the text is
                // returned unchanged with 0. Because these segments match a case, they also skip
                // the segment prefix that the default branch adds.
                case CGlobalVariables.MCX:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:
                            break;

                        default: break;

                    }
                    break;

                case CGlobalVariables.NCX:

                    switch (nScripType)
                    {
                        case CGlobalVariables.FUTURES:
                        case CGlobalVariables.OPTIONS:
                            break;

                        default: break;

                    }
                    break;

                case CGlobalVariables.NCDEX:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:
                            break;

                        default: break;

                    }
                    break;

                case CGlobalVariables.ICEX:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:
                            break;

                        default: break;

                    }
                    break;

                case CGlobalVariables.COMEX:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:
                            CTickerPlantCOMEXScripInfo objCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
                            // The fourth key field is the scrip identifier, passed as ASCII bytes
                            // together with the exchange type.
                            strScripInfo = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[3]);
                            if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(nExchangeType, strScripInfo, ref objCOMEXScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoParityCalc()", "GetCOMEXFAOScripInfo() Failed . ",
                                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                // Returning here skips every assignment below, so the caller's
                                // text keeps whatever value it came in with.
                                return -1;
                            }

                            // Trailing null characters from the fixed-size symbol buffer are
                            // removed before display.
                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol);
                            int nCOMEXExpiry = objCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;
                            // The expiry is a count of seconds from 1 January 1980. For example,
                            // 86400 gives 2 January 1980, formatted as "02JAN1980". The month
                            // abbreviation follows the current culture before ToUpper. The "yyy"
                            // format prints at least three year digits, so four-digit years appear
                            // in full.
                            DateTime tObjCOMEXExpiry = DateTime.Parse("01/01/1980");
                            tObjCOMEXExpiry = tObjCOMEXExpiry.AddSeconds(nCOMEXExpiry);
                            string strCOMEXExpiryDate = tObjCOMEXExpiry.ToString("ddMMMyyy").ToUpper();

                            f_strSymbolInfo = f_strSymbolInfo + " " + strCOMEXExpiryDate;
                            // A symbol SYM with that expiry becomes the segment's text, a space,
                            // then "SYM 02JAN1980". The prefix is added only when the segment
                            // value is nonzero.
                            if (nSegmentType != 0)
                            {
                                f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegmentType) + " " + f_strSymbolInfo;
                            }
                            break;
                        default: break;

                    }
                    break;

                case CGlobalVariables.NYMEX:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:

                            // This branch follows the COMEX branch step for step, using the NYMEX
                            // lookup and detail record.
                            CTickerPlantNYMEXScripInfo objNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                            strScripInfo = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[3]);
                            if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(nExchangeType, strScripInfo, ref objNYMEXScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoParityCalc()", "GetNYMEXFAOScripInfo() Failed . ",
                                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                return -1;
                            }

                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol);
                            int nNYMEXExpiry = objNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate;
                            DateTime tObjNYMEXExpiry = DateTime.Parse("01/01/1980");
                            tObjNYMEXExpiry = tObjNYMEXExpiry.AddSeconds(nNYMEXExpiry);
                            string strNYMEXExpiryDate = tObjNYMEXExpiry.ToString("ddMMMyyy").ToUpper();

                            f_strSymbolInfo = f_strSymbolInfo + " " + strNYMEXExpiryDate;
                            if (nSegmentType != 0)
                            {
                                f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegmentType) + " " + f_strSymbolInfo;
                            }

                            break;

                        default: break;

                    }
                    break;

                case CGlobalVariables.PRECIOUSMETALS:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:
                            // Precious metals get only the trimmed symbol and segment prefix, with
                            // no expiry part.
                            CTickerPlantPreciousMetalScripInfo objPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                            strScripInfo = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[3]);
                            if (-1 == m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo(nExchangeType, strScripInfo, objPreciousMetalScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoParityCalc()", "GetPreciousMetalScripInfo() Failed . ",
                                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                return -1;
                            }
                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol);
                            if (nSegmentType != 0)
                            {
                                f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegmentType) + " " + f_strSymbolInfo;
                            }
                            break;
                        default: break;

                    }
                    break;


                case CGlobalVariables.FIMMDA:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:
                            break;
                        default: break;

                    }
                    break;

                case CGlobalVariables.TPContributor_FOREX:

                    switch (nScripType)
                    {
                        case CGlobalVariables.SCRIP:
                            // This lookup takes no exchange type. The result is the composite
                            // symbol without any segment prefix.
                            CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                            strScripInfo = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[3]);
                            if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(strScripInfo, objTPContributorsFOREXScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoParityCalc()", "GetTPContributorSpotScripInfo() Failed . ",
                                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                return -1;
                            }

                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol);
                            break;
                        default: break;

                    }
                    break;
                case CGlobalVariables.INTL_FOREX:
                    switch (nScripType)
                    {
                        case CGlobalVariables.INTERBANKSPOT:
                            // Only interbank spot scrips are resolved. The result is the bare
                            // symbol with no segment prefix.
                            CTickerPlantIntlFOREXScripInfo objIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                            strScripInfo = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[3]);
                            if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(nExchangeType, strScripInfo, objIntlFOREXScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoParityCalc()", "GetIntlFOREXSpotScripInfo() Failed . ",
                                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                return -1;
                            }

                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                            break;
                        default: break;
                    }
                    break;

                case CGlobalVariables.SMX:

                    #region"[ SMX ]"
                    // An SMX key carries extra fields: [3] series number, [4] expiry seconds, [5]
                    // underlying index and [6] symbol. It therefore needs at least seven '|'
                    // fields.
                    switch (nScripType)
                    {
                        case CGlobalVariables.FUTURES:

                            CTickerPlantSMXScripInfo objSMXScripInfo = new CTickerPlantSMXScripInfo();

                            int nSeriesNumber = Convert.ToInt32(astrKeyUnits[3]);
                            byte[] btSymbol = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[6]);
                            // The expiry shown is taken from the key itself, not from the
                            // looked-up record. Only the display symbol comes from the lookup.
                            int nExpiryDate = Convert.ToInt32(astrKeyUnits[4]);
                            int nUnderlyingIndex = Convert.ToInt32(astrKeyUnits[5]);

                            if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(nExchangeType, nSeriesNumber, nSegmentType, nUnderlyingIndex, btSymbol, objSMXScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoParityCalc()", "GetSMXFAOScripInfo() Failed . ",
                                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                return -1;
                            }

                            DateTime tObjStartDate = DateTime.Parse("01/01/1980");

                            f_strSymbolInfo = CCommonFunctions.RemoveTrailingNullChar(objSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol);
                            DateTime tObjSMXExpDate = tObjStartDate.AddSeconds(nExpiryDate);
                            // This format uses four year digits. The 1980 base is the same as for
                            // COMEX and NYMEX.
                            string strSMXExpiryDate = tObjSMXExpDate.ToString("ddMMMyyyy").ToUpper();
                            f_strSymbolInfo = f_strSymbolInfo + " " + strSMXExpiryDate;
                            if (nSegmentType != 0)
                            {
                                f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegmentType) + " " + f_strSymbolInfo;
                            }

                            break;
                        default: break;
                    }
                    #endregion "SMX"

                    break;

                // Intuitive indices, GBOT and CME futures and options set the text to "" without
                // any lookup.
                case CGlobalVariables.INTUITIVE:
                    switch (nScripType)
                    {
                        case CGlobalVariables.INDICES:
                            f_strSymbolInfo = "";
                            break;
                        default: break;
                    }
                    break;

                case CGlobalVariables.GBOT:
                    switch (nScripType)
                    {
                        case CGlobalVariables.FUTURES:
                        case CGlobalVariables.OPTIONS:
                            f_strSymbolInfo = "";
                            break;
                        default: break;
                    }
                    break;
                case CGlobalVariables.CME:
                    switch (nScripType)
                    {
                        case CGlobalVariables.FUTURES:
                        case CGlobalVariables.OPTIONS:
                            f_strSymbolInfo = "";
                            break;
                        default: break;
                    }
                    break;

                case CGlobalVariables.BFX:
                    switch (nScripType)
                    {
                        case CGlobalVariables.FUTURES:
                            // The BFX expiry comes from key field [5] and counts seconds from 1
                            // January 1970, not 1980. For example, 86400 gives "02JAN1970". The
                            // text holds only the date and segment prefix, never a symbol.
                            int nExpiry = Convert.ToInt32(astrKeyUnits[5]);
                            DateTime tObjStartDate = DateTime.Parse("01-01-1970");
                            DateTime tObjExpDate = tObjStartDate.AddSeconds(nExpiry);
                            f_strSymbolInfo = tObjExpDate.ToString("ddMMMyyyy").ToUpper();
                            if (nSegmentType != 0)
                            {
                                f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegmentType) + " " + f_strSymbolInfo;
                            }

                            // The inner switch has no default, so other BFX scrip types leave the
                            // text unchanged.
                            break;
                    }
                    break;


                case CGlobalVariables.DGCX:
                    switch (nScripType)
                    {
                        case CGlobalVariables.OPTIONS:
                        case CGlobalVariables.FUTURES:
                            CTickerPlantDGCXScripInfo objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                            CTickerPlantDGCXFNOScripInfo objDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
                            // DGCX keys carry the series number in field [3] and the symbol name
                            // in field [4], both passed as ASCII bytes.
                            byte[] btSeriesNumber = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[3]);
                            byte[] btSymbolName = System.Text.Encoding.ASCII.GetBytes(astrKeyUnits[4]);
                            if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(nExchangeType, btSeriesNumber, btSymbolName, objDGCXFNOScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "GetSymbolInfoforChart()", "GetDGCXFNOScripInfo() Failed . ",
                                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                return -1;
                            }
                            string futVal = "";
                            DateTime StartDate = new DateTime(1980, 1, 1);

                            // The text is the segment's text plus the looked-up expiry in
                            // ddMMMyyyy form, counted from 1980. The prefix is added here without
                            // the nonzero check, and the symbol name is not included.
                            futVal = CCommonFunctions.GetStringForSegment(nSegmentType) + " " + StartDate.AddSeconds(objDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();

                            f_strSymbolInfo = futVal;

                            break;
                        default: break;

                    }
                    break;
                // Any unlisted segment only gets the prefix. Because callers pass "", the result
                // is the segment's text followed by a trailing space.
                default:
                    if (nSegmentType != 0)
                    {
                        f_strSymbolInfo = CCommonFunctions.GetStringForSegment(nSegmentType) + " " + f_strSymbolInfo;
                    }
                    break;
            }


            // A scrip type that matched no inner case also reaches here, so 0 does not guarantee
            // the text was set.
            return 0;
        }
              
        /// <summary>
        /// Re-resolves an in-memory list of parity entries in place. The input holds at least
        /// main#SIP1, with optional [2] and [3] fields. The output uses the same seven-field layout
        /// as the XML overload. On any exception, the caller's list is left as it was.
        /// </summary>
        private void ProcessParityCalcKeys(ref ArrayList f_ArrayListKeys)
        {
            
            // Rebuilt entries are collected in a separate list, so the caller's list is only
            // replaced once every entry succeeds.
            ArrayList objAryListKeys = new ArrayList();
            try
            {
                string strParityCalc = "";
                string strMainKeySybol = "";
                string strSIP1KeySybol = "";
                string strSIP2KeySybol = "";
                string strSIP3KeySybol = "";
                string strSIP4KeySybol = "";
                string strMainSymbolInfo = "";
                string strSIP1SymbolInfo = "";
                int m_ContractType;
                // Each element is cast to string. A non-string element throws an
                // InvalidCastException, which the catch below handles.
                foreach (string item in f_ArrayListKeys)
                {
                    strParityCalc = item;
                    strMainKeySybol = strParityCalc.Split('#')[0];
                    strSIP1KeySybol = strParityCalc.Split('#')[1];
                    // Both optional fields are cleared per entry, so a short entry does not reuse
                    // the previous entry's third or fourth field.
                    strSIP2KeySybol = "";
                    strSIP3KeySybol = "";
                    if (strParityCalc.Split('#').Length > 2)
                        strSIP2KeySybol = strParityCalc.Split('#')[2];
                    if (strParityCalc.Split('#').Length > 3)
                        strSIP3KeySybol = strParityCalc.Split('#')[3];
                    strMainSymbolInfo = "";
                    strSIP1SymbolInfo = "";
                    strSIP4KeySybol = "";

                    // The contract-type handling matches the XML overload: strip "n@@", rewrite
                    // the key, resolve it, then restore the prefix.
                    m_ContractType = 0;

                    if (strMainKeySybol.Contains("@@"))
                    {
                        m_ContractType = Convert.ToInt32(strMainKeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                        strMainKeySybol = strMainKeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        ProcessContractTypeAndGenerateKey(m_ContractType, ref strMainKeySybol);
                        GetSymbolInfoParityCalc(strMainKeySybol, ref strMainSymbolInfo);
                        strMainKeySybol = m_ContractType.ToString() + "@@" + strMainKeySybol;
                    }
                    else
                    {
                        GetSymbolInfoParityCalc(strMainKeySybol, ref strMainSymbolInfo);
                    }

                    m_ContractType = 0;

                    if (strSIP1KeySybol.Contains("@@"))
                    {
                        m_ContractType = Convert.ToInt32(strSIP1KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                        strSIP1KeySybol = strSIP1KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        ProcessContractTypeAndGenerateKey(m_ContractType, ref strSIP1KeySybol);
                        GetSymbolInfoParityCalc(strSIP1KeySybol, ref strSIP1SymbolInfo);
                        strSIP1KeySybol = m_ContractType.ToString() + "@@" + strSIP1KeySybol;
                    }
                    else
                    {
                        GetSymbolInfoParityCalc(strSIP1KeySybol, ref strSIP1SymbolInfo);
                    }

                    // Input field [2] is resolved like SIP3 in the XML overload. Its info text is
                    // written into strSIP4KeySybol, which here holds info rather than a key.
                    if (strSIP2KeySybol != "")
                    {
                        // This is an exact comparison, unlike the substring test in the XML
                        // overload. A key that only contains "OTHER" is therefore looked up here.
                        if (strSIP2KeySybol != "OTHER")
                        {
                            m_ContractType = 0;

                            if (strSIP2KeySybol.Contains("@@"))
                            {
                                m_ContractType = Convert.ToInt32(strSIP2KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                strSIP2KeySybol = strSIP2KeySybol.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                ProcessContractTypeAndGenerateKey(m_ContractType, ref strSIP2KeySybol);
                                GetSymbolInfoParityCalc(strSIP2KeySybol, ref strSIP4KeySybol);
                                strSIP2KeySybol = m_ContractType.ToString() + "@@" + strSIP2KeySybol;
                            }
                            else
                            {
                                GetSymbolInfoParityCalc(strSIP2KeySybol, ref strSIP4KeySybol);
                            }
                        }
                        else
                        {
                            // Copying the key makes the info text "OTHER", which matches what the
                            // XML overload writes for this case.
                            strSIP4KeySybol = strSIP2KeySybol;
                        }

                    }
                    // The output follows the XML overload's order, and input field [3] passes
                    // through unchanged as the seventh field.
                    objAryListKeys.Add(strMainKeySybol + '#' + strSIP1KeySybol + '#' + strMainSymbolInfo + '#' + strSIP1SymbolInfo + '#' + strSIP2KeySybol + '#' + strSIP4KeySybol + '#' + strSIP3KeySybol);
                    
                }
            }
            catch (Exception ex)
            {
                // Returning here skips the assignment below, so any partly built list is
                // discarded.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ProcessParityCalcKeys()", ex.Message.ToString(),
                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                return;
            }
            // This runs only when every entry was processed, so a failure leaves the caller's
            // list as it was.
            f_ArrayListKeys = objAryListKeys;
            
        }
        /// <summary>
        /// Sets a tick watch form's Text and Tag from a key. Only BSE and NSE equity scrips are
        /// handled; every other key leaves the form unchanged. Failures are logged and never
        /// thrown.
        /// </summary>
        private void GetTickWatchSymbolDetailFromKey(CFrmScripWatch f_objScripWatch, string f_strKey)
        {
            try
            {
                // A null or empty key leaves the form unchanged.
                if (f_strKey == null || f_strKey == "")
                    return;
                string strKey = f_strKey;
                string[] strKeys = strKey.Split('|');
                // Keys with too few or non-numeric fields throw here, and the outer catch logs
                // them.
                int nSegmentType = Convert.ToInt32(strKeys[0]);
                int nScripType = Convert.ToInt32(strKeys[1]);
                int nScripCode = 0; 
                string strScripId = "";
                string strSeries = "";
                short shCount = 0;
                switch (nSegmentType)
                {
                    case CGlobalVariables.BSE:
                        switch (nScripType)
                        {
                            case CGlobalVariables.SCRIP:
                                CTickerPlantBSEEQScripInfo objScripInfo = new CTickerPlantBSEEQScripInfo();
                                nScripCode = Convert.ToInt32(strKeys[2]);
                                // A -1 from CreateKey stops the method before the lookup. The
                                // lookup itself uses the scrip code, not the rebuilt key.
                                if (-1 == CBSEEQScripInfo.CreateKey(nSegmentType, nScripType, nScripCode, ref strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", "CBSEEQScripInfo.CreateKey() Failed.",
                                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                    return;
                                }
                                // On success shCount and objScripInfo are filled. On failure the
                                // form keeps its previous Text and Tag.
                                if (-1 == m_objBSEDataInfo.GetBSEEQScrip(nScripCode, ref shCount, ref objScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", "CBSEEQScripInfo.GetBSEEQScrip() Failed.",
                                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                    return;
                                }
                                if (objScripInfo != null)
                                {
                                    strSeries = CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                                    // The scrip code shown comes from the looked-up record,
                                    // replacing the value parsed from the key.
                                    nScripCode = objScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode;
                                    strScripId = CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                    // Text changes only when the title is visible. Tag is always
                                    // set, so it holds the label even when Text is not updated.
                                    if (f_objScripWatch.IsTitleVisible)
                                    {
                                        f_objScripWatch.Text = "Tick Watch : BSE - " + strScripId + " -" + nScripCode + " -" + strSeries;
                                    }
                                    // The label has the form "Tick Watch : BSE - ABC -500001 -A"
                                    // for scrip id ABC, code 500001 and group A.
                                    f_objScripWatch.Tag = "Tick Watch : BSE - " + strScripId + " -" + nScripCode + " -" + strSeries;
                                }
                                break;

                            default: break;
                        }
                        break;
                    case CGlobalVariables.NSE:

                        switch (nScripType)
                        {
                            case CGlobalVariables.SCRIP:
                                nScripCode = Convert.ToInt32(strKeys[2]);
                                CTickerPlantNSEEQScripInfo objNSEScripInfo = new CTickerPlantNSEEQScripInfo();
                                // NSE keys carry the scrip code in field [2] and the symbol in
                                // field [3].
                                byte[] strSymbol = System.Text.Encoding.ASCII.GetBytes(strKeys[3]);
                                if (-1 == m_objNSEDataInfo.GetNSEEQScrip(nScripCode, strSymbol, Convert.ToByte('N'), ref objNSEScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", "GetNSEEQScrip() Failed.",
                                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                    return;
                                }
                                if (objNSEScripInfo != null)
                                {
                                    strScripId = CCommonFunctions.RemoveTrailingNullChar(objNSEScripInfo.m_objScripDetail.m_btSymbol);
                                    strSeries = CCommonFunctions.RemoveTrailingNullChar(objNSEScripInfo.m_objScripDetail.m_btSeries);
                                    // Null padding is trimmed first and whitespace second, so a
                                    // padded description reduces to its visible text.
                                    string strSecurityDesc = System.Text.Encoding.ASCII.GetString(
                                            objNSEScripInfo.m_objScripDetail.m_btSecurityDesc).Trim(new char[] { '\0' }).Trim();
                                    if (f_objScripWatch.IsTitleVisible)
                                    {
                                        // These four series get the short label, for example "Tick
                                        // Watch : NSE - XYZ -EQ". Any other series also appends
                                        // the security description after a space.
                                        if (strSeries == "EQ" || strSeries == "BE" || strSeries == "DR" || strSeries == "BZ")
                                        {
                                            f_objScripWatch.Text = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim();
                                        }
                                        else
                                        {
                                            f_objScripWatch.Text = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim() + " " + strSecurityDesc;
                                        }
                                    }
                                        
                                    // The Tag uses the same series rule as Text but is set whether
                                    // or not the title is visible.
                                    if (strSeries == "EQ" || strSeries == "BE" || strSeries == "DR" || strSeries == "BZ")
                                    {
                                        f_objScripWatch.Tag = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim();
                                    }
                                    else
                                    {
                                        f_objScripWatch.Tag = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim() + " " + strSecurityDesc;
                                    }                                  
                                 }
                                break;

                            default: break;
                        }
                        break;

                    default: break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. Anything already assigned to the form
                // stays as it is.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", ex.Message,
                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
            }
        }

        /// <summary>
        /// Applies the same BSE and NSE label rules to a market profile form. The labels it builds
        /// also begin with "Tick Watch".
        /// </summary>
        private void GetMarketProfileSymbolDetailFromKey(CFrmMarketProfile f_objMarketProfile, string f_strKey)
        {
            try
            {
                if (f_strKey == null || f_strKey == "")
                    return;
                string strKey = f_strKey;
                string[] strKeys = strKey.Split('|');
                int nSegmentType = Convert.ToInt32(strKeys[0]);
                int nScripType = Convert.ToInt32(strKeys[1]);
                int nScripCode = 0;
                string strScripId = "";
                string strSeries = "";
                short shCount = 0;
                switch (nSegmentType)
                {
                    case CGlobalVariables.BSE:
                        switch (nScripType)
                        {
                            case CGlobalVariables.SCRIP:
                                CTickerPlantBSEEQScripInfo objScripInfo = new CTickerPlantBSEEQScripInfo();
                                nScripCode = Convert.ToInt32(strKeys[2]);
                                if (-1 == CBSEEQScripInfo.CreateKey(nSegmentType, nScripType, nScripCode, ref strKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", "CBSEEQScripInfo.CreateKey() Failed.",
                                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                    return;
                                }
                                if (-1 == m_objBSEDataInfo.GetBSEEQScrip(nScripCode, ref shCount, ref objScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", "CBSEEQScripInfo.GetBSEEQScrip() Failed.",
                                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                    return;
                                }
                                // Text changes only when the title is visible, while Tag is always
                                // set, matching the tick watch logic.
                                if (objScripInfo != null)
                                {
                                    strSeries = CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                                    nScripCode = objScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode;
                                    strScripId = CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                    if (f_objMarketProfile.IsTitleVisible)
                                    {
                                        f_objMarketProfile.Text = "Tick Watch : BSE - " + strScripId + " -" + nScripCode + " -" + strSeries;
                                    }
                                    f_objMarketProfile.Tag = "Tick Watch : BSE - " + strScripId + " -" + nScripCode + " -" + strSeries;
                                }
                                break;

                            default: break;
                        }
                        break;
                    case CGlobalVariables.NSE:

                        switch (nScripType)
                        {
                            case CGlobalVariables.SCRIP:
                                nScripCode = Convert.ToInt32(strKeys[2]);
                                CTickerPlantNSEEQScripInfo objNSEScripInfo = new CTickerPlantNSEEQScripInfo();
                                byte[] strSymbol = System.Text.Encoding.ASCII.GetBytes(strKeys[3]);
                                if (-1 == m_objNSEDataInfo.GetNSEEQScrip(nScripCode, strSymbol, Convert.ToByte('N'), ref objNSEScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", "GetNSEEQScrip() Failed.",
                                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
                                    return;
                                }
                                if (objNSEScripInfo != null)
                                {
                                    strScripId = CCommonFunctions.RemoveTrailingNullChar(objNSEScripInfo.m_objScripDetail.m_btSymbol);
                                    strSeries = CCommonFunctions.RemoveTrailingNullChar(objNSEScripInfo.m_objScripDetail.m_btSeries);
                                    string strSecurityDesc = System.Text.Encoding.ASCII.GetString(
                                            objNSEScripInfo.m_objScripDetail.m_btSecurityDesc).Trim(new char[] { '\0' }).Trim();
                                    if (f_objMarketProfile.IsTitleVisible)
                                    {
                                        // The same four series get the short label, and all other
                                        // series include the security description.
                                        if (strSeries == "EQ" || strSeries == "BE" || strSeries == "DR" || strSeries == "BZ")
                                        {
                                            f_objMarketProfile.Text = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim();
                                        }
                                        else
                                        {
                                            f_objMarketProfile.Text = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim() + " " + strSecurityDesc;
                                        }
                                    }

                                    if (strSeries == "EQ" || strSeries == "BE" || strSeries == "DR" || strSeries == "BZ")
                                    {
                                        f_objMarketProfile.Tag = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim();
                                    }
                                    else
                                    {
                                        f_objMarketProfile.Tag = "Tick Watch : NSE - " + strScripId.Trim() + " -" + strSeries.Trim() + " " + strSecurityDesc;
                                    }
                                }
                                break;

                            default: break;
                        }
                        break;

                    default: break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "GetTickWatchSymbolDetailFromKey()", ex.Message,
                                (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
            }
        }

        /// <summary>
        /// Fills the caller's list in place from the NSE WDM issuer data.
        /// </summary>
        private void m_objfrmPortfolio_m_eventIssuerList(ref ArrayList f_nIssuerList)
        {
            // A failure is only logged. The list keeps whatever the call left in it, and nothing
            // is reported to the caller.
            if (-1 == m_objNSEDataInfo.GetNSEWDMIssuerList(ref f_nIssuerList))
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventIssuerList()", "GetNSEWDMIssuerList() Failed .",
                    (short)enumErrorLevel.CALLERS_LOG_LEVEL0);
            }
        }
    }
}
