/*
 * Turns a saved portfolio profile into touchline keys for the pivot point report forms. One method
 * handles NSE and MCXSX rows and the other handles MCX and NCDEX rows. Each method finds the
 * user's .pf file under the Bulk Deal folder, falling back to Market Watch, loads it as XML and
 * walks the DATA children of the element named after the portfolio. Each DATA text is an optional
 * load type and "@@" followed by pipe-separated fields; rows the user has no privilege for, or
 * whose expiry check fails, are skipped. Surviving contract rows add an exchange-specific key to
 * the form's m_objProfileKeyCollection and a segment|instrument pair, once, to the caller's list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Diagnostics;
using System.Data.OleDb;


using TickerPlant_Common;

using TickerPlant_UI;

using TickerPlant_NSE;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using NorviNor;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Process Report Portfolio

        /// <summary>
        /// Reads the named portfolio and collects keys only for NSE rows whose instrument is
        /// NSEInstrument.FUTIDX and MCXSX rows whose instrument is MCXSXInstrument.FUTCUR, and only
        /// when field 2 of the row is 1. Results go into
        /// f_objFrmPivotPointReport.m_objProfileKeyCollection and f_objKeyArrayList. Because the
        /// list is passed by ref and never cleared, entries from earlier calls stay and are not
        /// added again.
        /// </summary>
        public short ProcessFAOPivotPointReportPortfolioInfo(CFrmFAOPivotPointReport f_objFrmPivotPointReport, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            // Working values overwritten by each DATA row; nExpiryDateOrCPCode is read only in the
            // MCXSX branch.
            int nSegmentId = 0, nInstrumentType = 0, nFTCode, nExpiryDateOrCPCode = 0;
            string strKey = "";
            System.Xml.XmlDocument objXMLPortfolioProfile = new System.Xml.XmlDocument();
            System.Xml.XmlNodeList objPortfolioNode;
            System.Xml.XmlNode objFoundNode;
            int nLoadType = 0;
            string strDataTemp;
            string[] objDataArray;
            string strUniqueKey;
            // Keeps the original field 2 value for the inner switch, because both branches
            // overwrite nFTCode with field 3 before building a key.
            int nTempFTCode;

            // Path is startup path, user id, Portfolio\Bulk Deal, then the name plus ".pf"; for
            // example a portfolio "P1" gives ...\<user>\Portfolio\Bulk Deal\P1.pf.
            string strPortfolioProfile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";

            // An empty name skips this block, so no existence check or Market Watch fallback is
            // made for it and the Bulk Deal path built above is read as is.
            if ((f_strPortfolioName != "") && (System.IO.File.Exists(strPortfolioProfile) == false))
            {
                strPortfolioProfile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";

                if (System.IO.File.Exists(strPortfolioProfile) == false)
                {
                    // A profile found in neither folder is logged as an error and the method
                    // returns 0 without touching the form or the key list.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointReportPortfolioInfo()", "Profile XML Not Exist .", (short)Enums.MessageType.ERROR);
                    return 0;
                }
            }
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while it is parsed.
            objXMLPortfolioProfile.XmlResolver = null;
            // The whole file is read and parsed at once; text that is not well-formed XML throws
            // from LoadXml, and nothing in this method catches it.
            objXMLPortfolioProfile.LoadXml(System.IO.File.ReadAllText(strPortfolioProfile));
            if (objXMLPortfolioProfile.HasChildNodes)
            {
                // Tag lookup searches the whole document; only the first element with the
                // portfolio's name is used, and only if it has children.
                objPortfolioNode = objXMLPortfolioProfile.GetElementsByTagName(f_strPortfolioName);
                if (objPortfolioNode.Count > 0)
                {
                    objFoundNode = objPortfolioNode.Item(0);
                    if ((f_strPortfolioName == objFoundNode.Name) && objFoundNode.HasChildNodes)
                    {
                        // Walks the direct children of that element; children not named DATA are
                        // ignored.
                        foreach (System.Xml.XmlNode objChildNode in objFoundNode)
                        {
                            if (objChildNode.Name == "DATA")
                            {
                                // Reset per row so a load type or key from the previous DATA node
                                // cannot carry over to this one.
                                strUniqueKey = "";
                                nLoadType = 0;

                                strDataTemp = objChildNode.InnerText;

                                // Rows whose text begins with "Blank" are skipped entirely.
                                if (strDataTemp.StartsWith("Blank") == false)
                                {
                                    // For text "1@@a|b|c" the load type becomes 1 and the row text
                                    // becomes "a|b|c"; only the parts before the first and second
                                    // "@@" are kept, and a non-numeric prefix throws from
                                    // Convert.ToInt32.
                                    if (objChildNode.InnerText.Contains("@@") == true)
                                    {
                                        nLoadType = Convert.ToInt32(strDataTemp.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        strDataTemp = strDataTemp.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }
                                    // An empty row, or one that is just "~" after the prefix is
                                    // removed, produces no key.
                                    if ((strDataTemp != "") && (strDataTemp != "~"))
                                    {
                                        // Fields 0, 1 and 2 are segment, instrument type and the
                                        // FT code used to pick the inner case; the indices read
                                        // after these depend on the branch, and a row with too few
                                        // fields throws IndexOutOfRangeException.
                                        objDataArray = strDataTemp.Split('|');

                                        nFTCode = Convert.ToInt32(objDataArray[2]);
                                        nInstrumentType = Convert.ToInt32(objDataArray[1]);
                                        nSegmentId = Convert.ToInt32(objDataArray[0]);
                                        nTempFTCode = nFTCode;
                                        // Built from the raw field text, so "7|2|1|..." gives
                                        // "7|2"; every row with the same segment and instrument
                                        // shares one entry in f_objKeyArrayList however many
                                        // contracts it holds.
                                        strUniqueKey = objDataArray[0] + Convert.ToString('|') + objDataArray[1];

                                        // Only NSE and MCXSX segments are handled here; rows from
                                        // any other segment fall through and add nothing.
                                        switch (nSegmentId)
                                        {
                                            case (int)Enums.SegmentName.NSE:
                                                if (nInstrumentType == (int)Enums.NSEInstrument.FUTIDX)
                                                {
                                                    // A nonzero result from the privilege check means
                                                    // the user may see this segment and instrument; zero
                                                    // drops the row silently.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Enums.SegmentName.NSE, (int)Enums.NSEInstrument.FUTIDX) != 0)
                                                    {
                                                        // Only rows whose field 2 is 1 are processed; any
                                                        // other value matches no case and adds nothing.
                                                        switch (nTempFTCode)
                                                        {
                                                            case 1:
                                                                // NSE row layout from here: field 3 is the FT code
                                                                // passed to CreateKey, 4 the underlying name, 5 the
                                                                // expiry date, 6 the strike price and 7 the option
                                                                // type.
                                                                nFTCode = Convert.ToInt32(objDataArray[3]);

                                                                // Underlying name and option type are passed to
                                                                // CreateKey as ASCII bytes, while the string form of
                                                                // the name is kept for the expiry lookup below.
                                                                byte[] strUnderlyingName = (System.Text.Encoding.ASCII.GetBytes(objDataArray[4]));
                                                                int nExpiryDate = Convert.ToInt32(objDataArray[5]);
                                                                int nStrikePrice = Convert.ToInt32(objDataArray[6]);
                                                                byte[] strOptionType = (System.Text.Encoding.ASCII.GetBytes(objDataArray[7]));


                                                                string strPortfolioUnderlyingName = objDataArray[4].ToString ();

                                                                // A positive load type replaces the saved expiry
                                                                // with one picked from the list that
                                                                // m_objfrmPortfolio_m_eventGetExpiry fills for this
                                                                // underlying and FT code. For a list [e0, e1, e2],
                                                                // NEAR picks e0, FAR e1 and NEXT e2. If the list is
                                                                // too short for the chosen position, or the load
                                                                // type matches none of the three, the saved field 5
                                                                // value is kept.
                                                                if (nLoadType > 0)
                                                                {
                                                                    ArrayList objExpiryArr = new ArrayList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, strPortfolioUnderlyingName, nFTCode, ref objExpiryArr);

                                                                    if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                                    {
                                                                        if (objExpiryArr.Count > 0)
                                                                            nExpiryDate = Convert.ToInt32(objExpiryArr[0]);
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                    {
                                                                        if (objExpiryArr.Count > 1)
                                                                            nExpiryDate = Convert.ToInt32(objExpiryArr[1]);
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                    {
                                                                        if (objExpiryArr.Count > 2)
                                                                            nExpiryDate = Convert.ToInt32(objExpiryArr[2]);
                                                                    }
                                                                }
                                                                // Starts at 1 so the row is dropped for expiry only
                                                                // if CheckForExpiry returns -1 or sets this flag to
                                                                // 0.
                                                                short sIsContractExp = 1;
                                                                // The continue moves straight to the next DATA node,
                                                                // so an expired or unchecked contract never reaches
                                                                // CreateKey.
                                                                if (-1 == CCommonFunctions.CheckForExpiry((short)Enums.CheckContractType.NSE, m_nTimeStamp, nExpiryDate, ref sIsContractExp) || sIsContractExp == 0)
                                                                    continue;


                                                                // A -1 from CreateKey means no key was built, and
                                                                // then neither the form's collection nor the
                                                                // caller's list changes for this row.
                                                                if (-1 != CNSEFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, strUnderlyingName, nExpiryDate, nStrikePrice, strOptionType, ref strKey))
                                                                {
                                                                    // Checked first so a key that appears in several
                                                                    // rows, or is already present from an earlier call,
                                                                    // is stored once.
                                                                    if (false == f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(strKey))
                                                                        f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(strKey, strKey);
                                                                    // The continue and the break below both end work on
                                                                    // this row; the segment|instrument pair is appended
                                                                    // only when it is not already present.
                                                                    if (true == f_objKeyArrayList.Contains(strUniqueKey))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strUniqueKey);
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }
                                                break;
                                            // MCXSX rows use a different layout: field 3 is the FT
                                            // code, 4 the expiry-or-CP code, 5 the option type, 6
                                            // the expiry date and 7 the open interest.
                                            case (int)Enums.SegmentName.MCXSX:
                                                if (nInstrumentType == (int)Enums.MCXSXInstrument.FUTCUR)
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Enums.SegmentName.MCXSX, (int)Enums.MCXSXInstrument.FUTCUR) != 0)
                                                    {
                                                        switch (nTempFTCode)
                                                        {
                                                            case 1:
                                                                nFTCode = Convert.ToInt32(objDataArray[3]);
                                                                // The field 4 value is passed to CreateKey, and its
                                                                // text is also the lookup key for the expiry list.
                                                                nExpiryDateOrCPCode = Convert.ToInt32(objDataArray[4]);
                                                                int nExpiryDate = Convert.ToInt32(objDataArray[6]);
                                                                byte[] strOptionType = (System.Text.Encoding.ASCII.GetBytes(objDataArray[5]));
                                                                int nOpenInterest = Convert.ToInt32(objDataArray[7]);

                                                                if (nLoadType > 0)
                                                                {
                                                                    ArrayList objExpiryArr = new ArrayList();
                                                                    // This lookup uses the overload without an FT code,
                                                                    // keyed only by segment, instrument and the field 4
                                                                    // text; NEAR, FAR and NEXT then pick positions 0, 1
                                                                    // and 2 as in the NSE branch.
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, nExpiryDateOrCPCode.ToString(), ref objExpiryArr);

                                                                    if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                                    {
                                                                        if (objExpiryArr.Count > 0)
                                                                            nExpiryDate = Convert.ToInt32(objExpiryArr[0]);
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                    {
                                                                        if (objExpiryArr.Count > 1)
                                                                            nExpiryDate = Convert.ToInt32(objExpiryArr[1]);
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                    {
                                                                        if (objExpiryArr.Count > 2)
                                                                            nExpiryDate = Convert.ToInt32(objExpiryArr[2]);
                                                                    }
                                                                }
                                                                short sIsContractExp = 1;
                                                                // As in the NSE branch, a contract is added only
                                                                // when the check does not return -1 and
                                                                // sIsContractExp does not report it as expired.
                                                                if (-1 != CCommonFunctions.CheckForExpiry((short)Enums.CheckContractType.MCXSX, m_nTimeStamp, nExpiryDate, ref sIsContractExp) && sIsContractExp != 0)
                                                                {
                                                                    // The key includes the option type bytes, the expiry
                                                                    // chosen above and the open interest from field 7.
                                                                    if (-1 != CMCXSEFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nFTCode, nExpiryDateOrCPCode, strOptionType, nExpiryDate, nOpenInterest, ref strKey))
                                                                    {
                                                                        if (false == f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(strKey))
                                                                            f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(strKey, strKey);
                                                                        // Written as the inverse of the NSE test but with
                                                                        // the same effect: the pair is added only if it is
                                                                        // absent.
                                                                        if (false == f_objKeyArrayList.Contains(strUniqueKey))
                                                                            f_objKeyArrayList.Add(strUniqueKey);
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }

                                                break;

                                        }// Segment Check

                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns 0 whether or not any key was added; results reach the caller only through
            // the form's collection and f_objKeyArrayList.
            return 0;
        }

        /// <summary>
        /// Same profile walk as the FAO method, but for MCX and NCDEX rows whose instrument is
        /// FUTCOM. Rows with field 2 equal to 1 are single contracts and add keys to the form's
        /// m_objProfileKeyCollection and to f_objKeyArrayList. Rows with field 2 equal to 2 are
        /// index rows and only build CIndicesSegment entries in lists local to this call.
        /// </summary>
        public short ProcessCommodityFAOPivotPointPortfolioInfo(CFrmCommodityPivotPoint f_objFrmPivotPointReport, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            // Created fresh on each call and filled only by the index-row cases, one list per
            // exchange.
            ArrayList objMCXSegments = new ArrayList();
            ArrayList objNCDEXSegments = new ArrayList();
            CIndicesSegment objIndicesSegment;


            // Per-row working values; nFTCode is reassigned in the index cases and nTempFTCode
            // keeps the field 2 value that picks the case.
            int nSegmentId = 0, nInstrumentType = 0, nFTCode;
            string strKey = "";
            System.Xml.XmlDocument objXMLPortfolioProfile = new System.Xml.XmlDocument();
            System.Xml.XmlNodeList objPortfolioNode;
            System.Xml.XmlNode objFoundNode;
            int nLoadType = 0;
            string strDataTemp;
            string[] objDataArray;
            string strUniqueKey;
            int nTempFTCode;

            // Same lookup order as the FAO method: the Bulk Deal folder first, then Market Watch
            // when the name is not empty.
            string strPortfolioProfile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";

            if ((f_strPortfolioName != "") && (System.IO.File.Exists(strPortfolioProfile) == false))
            {
                strPortfolioProfile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";

                if (System.IO.File.Exists(strPortfolioProfile) == false)
                {
                    // A missing profile is logged and the method returns 0 with nothing added.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointReportPortfolioInfo()", "Profile XML Not Exist .", (short)Enums.MessageType.ERROR);
                    return 0;
                }
            }
            // External resources referenced by the profile are not resolved while it is parsed.
            objXMLPortfolioProfile.XmlResolver = null;
            objXMLPortfolioProfile.LoadXml(System.IO.File.ReadAllText(strPortfolioProfile));
            if (objXMLPortfolioProfile.HasChildNodes)
            {
                // Only the first element carrying the portfolio's name is walked, and only its
                // direct DATA children are read.
                objPortfolioNode = objXMLPortfolioProfile.GetElementsByTagName(f_strPortfolioName);
                if (objPortfolioNode.Count > 0)
                {
                    objFoundNode = objPortfolioNode.Item(0);
                    if ((f_strPortfolioName == objFoundNode.Name) && objFoundNode.HasChildNodes)
                    {
                        foreach (System.Xml.XmlNode objChildNode in objFoundNode)
                        {
                            if (objChildNode.Name == "DATA")
                            {
                                strUniqueKey = "";
                                // Reset per row so a previous row's load type cannot apply to a
                                // row without an "@@" prefix.
                                nLoadType = 0;

                                strDataTemp = objChildNode.InnerText;

                                if (strDataTemp.StartsWith("Blank") == false)
                                {
                                    if (objChildNode.InnerText.Contains("@@") == true)
                                    {
                                        // The text before "@@" becomes the load type and the text
                                        // after it becomes the pipe-separated row.
                                        nLoadType = Convert.ToInt32(strDataTemp.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        strDataTemp = strDataTemp.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }
                                    if ((strDataTemp != "") && (strDataTemp != "~"))
                                    {
                                        // Fields 0 to 2 are segment, instrument type and the case
                                        // selector; the remaining indices differ between MCX and
                                        // NCDEX.
                                        objDataArray = strDataTemp.Split('|');

                                        nFTCode = Convert.ToInt32(objDataArray[2]);
                                        nInstrumentType = Convert.ToInt32(objDataArray[1]);
                                        nSegmentId = Convert.ToInt32(objDataArray[0]);
                                        nTempFTCode = nFTCode;
                                        // The caller's list is keyed by segment and instrument
                                        // only, for example "5|3" for a row starting "5|3|1|".
                                        strUniqueKey = objDataArray[0] + Convert.ToString('|') + objDataArray[1];

                                        #region MCX Case
                                        switch (nSegmentId)
                                        {
                                            case (int)Enums.SegmentName.MCX:
                                                if (nInstrumentType == (int)Enums.MCXInstrument.FUTCOM)
                                                {
                                                    // A zero result from the privilege check skips the
                                                    // row without logging.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Enums.SegmentName.MCX, (int)Enums.MCXInstrument.FUTCOM) != 0)
                                                    {
                                                        switch (nTempFTCode)
                                                        {
                                                            case 1:
                                                                // MCX contract layout: field 3 is a second
                                                                // instrument type passed to CreateKey, 4 the value
                                                                // named nUnderlyingClosePrice, which also keys the
                                                                // expiry lookup, 5 the expiry, 6 the strike and 7
                                                                // the option type.
                                                                int nTempInstrumentType = Convert.ToInt32(objDataArray[3]);
                                                                int nUnderlyingClosePrice = Convert.ToInt32(objDataArray[4]);
                                                                int nExpiryDate = Convert.ToInt32(objDataArray[5]);
                                                                int nStrikePrice = Convert.ToInt32(objDataArray[6]);
                                                                byte[] strOptionType = (System.Text.Encoding.ASCII.GetBytes(objDataArray[7]));

                                                                // Here the expiry event fills a SortedList, whose
                                                                // keys stay in ascending order, so GetKey(0),
                                                                // GetKey(1) and GetKey(2) are the smallest, second
                                                                // and third keys. Each value is an object array
                                                                // whose element 0 replaces nUnderlyingClosePrice.
                                                                // For keys E1 < E2 holding [101] and [102], FAR sets
                                                                // the expiry to E2 and the value to 102. A short
                                                                // list keeps the saved fields.
                                                                if (nLoadType > 0)
                                                                {
                                                                    SortedList objExpiryList = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, nUnderlyingClosePrice.ToString(), ref objExpiryList);

                                                                    if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                                    {
                                                                        if (objExpiryList.Count > 0)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(0));
                                                                            // The value is fetched again by the converted
                                                                            // expiry, so the integer key and the stored key have
                                                                            // to match for the array lookup to find the entry.
                                                                            nUnderlyingClosePrice = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                    {
                                                                        if (objExpiryList.Count > 1)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(1));
                                                                            nUnderlyingClosePrice = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                    {
                                                                        if (objExpiryList.Count > 2)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(2));
                                                                            nUnderlyingClosePrice = Convert.ToInt32(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                }
                                                                // The flag begins at 1, so only a -1 return or a
                                                                // flag set to 0 drops the contract.
                                                                short sIsContractExp = 1;
                                                                // An expired contract skips to the next DATA node
                                                                // before any key is built.
                                                                if (-1 == CCommonFunctions.CheckForExpiry((short)Enums.CheckContractType.MCX, m_nTimeStamp, nExpiryDate, ref sIsContractExp) || sIsContractExp == 0)
                                                                    continue;


                                                                // Both the second instrument type and the value that
                                                                // may have been replaced from the expiry list go
                                                                // into the key.
                                                                if (-1 != CMCXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nTempInstrumentType, nUnderlyingClosePrice, nExpiryDate, nStrikePrice, strOptionType, ref strKey))
                                                                {
                                                                    // The existence check keeps each key in the
                                                                    // collection once across rows and calls.
                                                                    if (false == f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(strKey))
                                                                        f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(strKey, strKey);
                                                                    // The pair is appended only when absent; the
                                                                    // continue and the break both end this row.
                                                                    if (true == f_objKeyArrayList.Contains(strUniqueKey))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strUniqueKey);
                                                                }

                                                                break;
                                                            // Index rows get no load type handling and no expiry
                                                            // check, and they add nothing to the form's
                                                            // collection or to f_objKeyArrayList.
                                                            case 2: //Select Contract Index
                                                                nFTCode = Convert.ToInt32(objDataArray[2]);

                                                                // Only when CMCXIndexInfo.CreateKey succeeds is a
                                                                // CIndicesSegment with one record appended to
                                                                // objMCXSegments.
                                                                if (-1 != CMCXIndexInfo.CreateKey(nSegmentId, nInstrumentType, nFTCode, ref strKey))
                                                                {
                                                                    objIndicesSegment = (new CIndicesSegment());

                                                                    objIndicesSegment.m_nFTCode = nFTCode;
                                                                    objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                                                    objIndicesSegment.m_nSegmentId = nSegmentId;
                                                                    objIndicesSegment.m_nNoOfRecords = 1;
                                                                    objMCXSegments.Add(objIndicesSegment);
                                                                }
                                                                break;

                                                        }
                                                    }
                                                }

                                                break;

                                            #endregion

                                            #region NCDEX case
                                            case (int)Enums.SegmentName.NCDEX:

                                                // NCDEX rows follow the same privilege and case
                                                // selection as MCX but use their own field layout
                                                // and key builder.
                                                if (nInstrumentType == (int)Enums.NCDEXInstrument.FUTCOM)
                                                {
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Enums.SegmentName.NCDEX, (int)Enums.NCDEXInstrument.FUTCOM) != 0)
                                                    {
                                                        switch (nTempFTCode)
                                                        {
                                                            case 1:
                                                                // NCDEX contract layout: field 3 is a second
                                                                // instrument type, 4 the underlying name, 5 the
                                                                // expiry, 6 the strike, 7 the option type and 9 the
                                                                // symbol name; field 8 is not read, so the row needs
                                                                // at least ten fields.
                                                                int nTempInstrumentType = Convert.ToInt32(objDataArray[3]);
                                                                byte[] strUnderlyingName = (System.Text.Encoding.ASCII.GetBytes(objDataArray[4]));
                                                                int nExpiryDate = Convert.ToInt32(objDataArray[5]);
                                                                int nStrikePrice = Convert.ToInt32(objDataArray[6]);
                                                                byte[] strOptionType = (System.Text.Encoding.ASCII.GetBytes(objDataArray[7]));

                                                                byte[] strSymbolName = System.Text.Encoding.ASCII.GetBytes(objDataArray[9]);
                                                                // Every NCDEX key here is built with the close price
                                                                // flag fixed at 'N'.
                                                                byte cClosePriceFlag = (byte)'N';


                                                                if (nLoadType > 0)
                                                                {
                                                                    // Trailing null characters are removed from the
                                                                    // symbol before it is used as the expiry lookup key.
                                                                    string strExpirySymbol = CCommonFunctions.RemoveTrailingNullChar(strSymbolName);
                                                                    SortedList objExpiryList = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, strExpirySymbol, ref objExpiryList);

                                                                    // NEAR, FAR and NEXT pick the first, second and
                                                                    // third smallest expiry keys, and element 0 of the
                                                                    // chosen value replaces the symbol bytes passed to
                                                                    // CreateKey; a short list keeps field 5 and field 9.
                                                                    if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                                                    {
                                                                        if (objExpiryList.Count > 0)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(0));
                                                                            strSymbolName = System.Text.Encoding.ASCII.GetBytes(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                                                    {
                                                                        if (objExpiryList.Count > 1)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(1));
                                                                            strSymbolName = System.Text.Encoding.ASCII.GetBytes(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                    else if (nLoadType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                                                    {
                                                                        if (objExpiryList.Count > 2)
                                                                        {
                                                                            nExpiryDate = Convert.ToInt32(objExpiryList.GetKey(2));
                                                                            strSymbolName = System.Text.Encoding.ASCII.GetBytes(((object[])objExpiryList[nExpiryDate])[0].ToString());
                                                                        }
                                                                    }
                                                                }
                                                                // The contract is skipped unless CheckForExpiry
                                                                // succeeds and leaves the flag nonzero.
                                                                short sIsContractExp = 1;
                                                                if (-1 == CCommonFunctions.CheckForExpiry((short)Enums.CheckContractType.NCDEX, m_nTimeStamp, nExpiryDate, ref sIsContractExp) || sIsContractExp == 0)
                                                                    continue;

                                                                // The key combines the underlying name, expiry,
                                                                // strike, option type, close price flag and the
                                                                // symbol, which may have come from the expiry list.
                                                                if (-1 != CNCDEXFAOTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nTempInstrumentType, strUnderlyingName, nExpiryDate, nStrikePrice, strOptionType, cClosePriceFlag, strSymbolName, ref strKey))
                                                                {
                                                                    // Stored once per distinct key, however many rows
                                                                    // produce it.
                                                                    if (false == f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(strKey))
                                                                        f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(strKey, strKey);
                                                                    // Each segment|instrument pair is appended to the
                                                                    // caller's list at most once.
                                                                    if (true == f_objKeyArrayList.Contains(strUniqueKey))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strUniqueKey);
                                                                }
                                                                break;
                                                            // As in the MCX index case, no expiry check runs and
                                                            // neither output collection changes.
                                                            case 2: //Select Contract Index
                                                                nFTCode = Convert.ToInt32(objDataArray[2]);

                                                                // A successful CNCDEXIndexInfo.CreateKey appends a
                                                                // CIndicesSegment with one record to
                                                                // objNCDEXSegments.
                                                                if (-1 != CNCDEXIndexInfo.CreateKey(nSegmentId, nInstrumentType, nFTCode, ref strKey))
                                                                {
                                                                    objIndicesSegment = (new CIndicesSegment());

                                                                    objIndicesSegment.m_nFTCode = nFTCode;
                                                                    objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                                                    objIndicesSegment.m_nSegmentId = nSegmentId;
                                                                    objIndicesSegment.m_nNoOfRecords = 1;
                                                                    objNCDEXSegments.Add(objIndicesSegment);
                                                                }
                                                                break;

                                                        }
                                                    }
                                                }
                                                break;
                                            #endregion

                                        }// Segment Check
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Returns 0 on every path that returns; the outputs are only the form's collection and
            // f_objKeyArrayList.
            return 0;
        }
        #endregion
    }
}
