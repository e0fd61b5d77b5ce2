/*
 * Two Windows Forms handlers for the MDI terminal form: one fills the symbol-lookup window for a
 * Get Quote request, and one fetches forward-rate company master data for a currency pair into a
 * DataSet. The lookup path gathers matching scrip records, pairs each with its FT description by
 * position, and hands both to m_objfrmSymbolLookup for display. The forward-rate path turns a
 * currency name into a segment, an instrument type and a pipe-delimited filter string. It then
 * sends a COMPANY_MASTER_DATA request through GetMessageFromWebServiceInterface.
 */
#region NameSpaces

using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_TPContributors;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_CCIL;
using TickerPlant_CSE;
using TickerPlant_NCX;
using NorviNor;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_UI;
using TickerPlant_ACE;
using TickerPlant_Common;
using VelviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using SelveLor;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_SGX;
using TickerPlant_NSEL;
using TorveZo;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using DalvaRix;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_NYMEX;
using Tickerplant_SpreadSymbol;
#endregion
namespace BriroDor
{
    /// <summary>
    /// MDI Form in which  all other child windows are being 
    /// embedded
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region GetQuote



        /// <summary>
        /// Returns 0 once the lookup window has been filled and focused, or -1 after logging which
        /// step failed. The matched list comes either from a catalog search or from a direct BSE
        /// scrip fetch, chosen by m_bStartWith.
        /// </summary>
        private Int16 SymbolLookupSearchforGetQuote(CTickerPlantPortFolioInfo f_objLorvaDexMarketDepthInfo, object sender)
        {
            CLINKLIST objLinkList = new CLINKLIST();
            CLINKLIST objMatchedLinkList = new CLINKLIST();
            byte[][] arrayID = null;
            // When m_bStartWith is false, the full company catalog is loaded into objLinkList
            // first, and SearchData then copies the matching entries into objMatchedLinkList.
            if (!f_objLorvaDexMarketDepthInfo.m_bStartWith)
            {
                if (-1 == m_objGlobalDataInfo.GetCompanyCatalogMaster(f_objLorvaDexMarketDepthInfo, objLinkList, false))
                {

					CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "SymbolLookupSearchforGetQuote()", "GetCompanyCatalogMaster() Failed.", (Int16)CErrorLog.ErrorLevel.ERROR);
                    return (-1);
                }
                if (-1 == SearchData(f_objLorvaDexMarketDepthInfo, objLinkList, objMatchedLinkList))
                {

					CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "SymbolLookupSearchforGetQuote()", "SearchData() Failed.", (Int16)CErrorLog.ErrorLevel.ERROR);
                    return (-1);
                }
            }
            else
            {
                // The start-with path fills the matched list only for the BSE BOLT segment. For
                // any other segment the list stays empty, arrayID gets zero length, and an empty
                // result is still passed to DisplaySymbolLookupInfo.
                int nSegmentID = f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                if (nSegmentID == (int)BSEConstants.SEGMENTCODE.SEGMENT_BSE_BOLT)
                {
                    if (-1 == m_objBSEDataInfo.GetBSEEQScripInfo(f_objLorvaDexMarketDepthInfo, objMatchedLinkList))
                    {
                        CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "SymbolLookupSearchforGetQuote()", "GetBSEEQScripInfo() Failed.", (Int16)CErrorLog.ErrorLevel.ERROR);
                        return (-1);
                    }
                }
            }

            //Create a two dimensional buffer and add all the FT code in that buffer to display the result
            arrayID = new byte[objMatchedLinkList.GetNoOfNodes()][];
            // The catalog list is no longer needed, so a fresh list is reused here to collect one
            // FT master record per match, in match order.
            objLinkList = new CLINKLIST();
            for (int i = 0; i < objMatchedLinkList.GetNoOfNodes(); i++)
            {
                object obj = objMatchedLinkList.GetNode(i);
                CTickerPlantBSEEQScripInfo objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                // This cast throws InvalidCastException if the matched list holds anything other
                // than CLorvaDexBSEEQScripInfo. The catalog and BSE paths must both fill it with
                // that type.
                objLorvaDexBSEEQScripInfo = (CTickerPlantBSEEQScripInfo)obj;

                // Each call looks up the FT code of match i, and the result is read back at index
                // i below. Descriptions therefore line up with matches by position, not by any
                // key.
                if (-1 == m_objGlobalDataInfo.GetFTDescription(objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, objLinkList))
                {
                    CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "SymbolLookupSearchforGetQuote()", "GetFTDescription() Failed.", (Int16)CErrorLog.ErrorLevel.ERROR);
                    return -1;
                }
                // If no record sits at index i, arrayID[i] stays null and that match is displayed
                // without a description.
                if (null != objLinkList.GetNode(i))
                {
                    object objNode = objLinkList.GetNode(i);
                    CTickerPlantFTMasterRecord objLorvaDexFTMasterRecord = new CTickerPlantFTMasterRecord();
                    objLorvaDexFTMasterRecord = (CTickerPlantFTMasterRecord)objNode;
                    arrayID[i] = objLorvaDexFTMasterRecord.m_btFTDescription;
                }
            }
            // The matched list and the jagged description array are passed together, so entry i of
            // each describes the same scrip.
            if (-1 == m_objfrmSymbolLookup.DisplaySymbolLookupInfo(objMatchedLinkList, arrayID))
            {
                CErrorLog.WriteLog(TERMINAL_GETQUOTE_APP_FILENAME, "SymbolLookupSearchforGetQuote()", "DisplaySymbolLookupInfo() Failed.", (Int16)CErrorLog.ErrorLevel.ERROR);
                return (-1);
            }
            m_objfrmSymbolLookup.Focus();
            // StartPosition affects placement only when the form is shown; setting it does not
            // move a window that is already visible.
            m_objfrmSymbolLookup.StartPosition = FormStartPosition.CenterScreen;
            return (0);
        }

        #endregion

        #region ExcelRTD
        /// <summary>
        /// This function is to get the forward rate company master data for the given currency
        /// from the web service.
        /// </summary>
        private void GetExcelDataFWRCFromDataBase(string f_strCurrencyName, ref DataSet f_objDataSet, string f_strFWRCType)
        {
            // Any exception is logged and swallowed. Because f_objDataSet is assigned only as the
            // last step, a failure leaves the caller's DataSet as it was passed in.
            try
            {
                // The currency and the rate type are also kept in form fields, so they outlive
                // this call.
                m_strCurrencyName = f_strCurrencyName;
                m_strFWRCMonthType = f_strFWRCType;
                int nSegmentCode = 0, nInstrumentType = 0;
                string strCompanyName = "", strFilterCriteria = "";
                // Unrecognised names hit the default case, which leaves segment and instrument at
                // 0 and the filter empty, and the request is still sent.
                switch (f_strCurrencyName)
                {
                    // USDINR sets only the segment and instrument type; its filter stays empty, so
                    // the request carries zero filter bytes.
                    case "USDINR":
                        nSegmentCode = (Int16)NSEConstants.SEGMENTCODE.SEGMENT_NSE_CURRENCY;
                        nInstrumentType = (Int16)NSEConstants.NSEInstrumentType.INST_TYPE_FUTCUR;
                        break;
                    case "EURINR":
                    case "JPYINR":
                    case "GBPINR":
                    case "AUDINR":
                    case "CHFINR":
                    case "NZDINR":
                    case "SGDINR":
                    case "NOKINR":
                    case "CADINR":
                    case "THBINR":
                    case "ZARINR":
                    case "AEDINR":
                    case "CNYINR":
                        // The company name is the pair plus a suffix, so "CHFINR" becomes
                        // "CHFINRCOMP".
                        strCompanyName = f_strCurrencyName  +"COMP";
                        nSegmentCode = (Int16)NSEConstants.SEGMENTCODE.SEGMENT_NSE_CURRENCY;
                        nInstrumentType = (Int16)NSEConstants.NSEInstrumentType.INST_TYPE_FUTCUR;
                        // Only EURINR, GBPINR and JPYINR with "Month End Rates" get a value other
                        // than 1 for field 1079. For example, GBPINR month-end gives "|1079=
                        // 3|1081=GBPINRCOMP|", and the space after "=" is kept in the string.
                        if (f_strFWRCType == "Month End Rates" && f_strCurrencyName == "EURINR")
                        {
                            strFilterCriteria = "|" + 1079 + "= 2" + "|" + 1081 + "=" + strCompanyName + "|";
                        }
                        else if (f_strFWRCType == "Month End Rates" && f_strCurrencyName == "GBPINR")
                        {
                            strFilterCriteria = "|" + 1079 + "= 3" + "|" + 1081 + "=" + strCompanyName + "|";
                        }
                        else if (f_strFWRCType == "Month End Rates" && f_strCurrencyName == "JPYINR")
                        {
                            strFilterCriteria = "|" + 1079 + "= 4" + "|" + 1081 + "=" + strCompanyName + "|";
                        }
                        else
                        {
                            // Every other INR cross, and these three for any other rate type, uses
                            // 1. For example, "ZARINR" gives "|1079= 1|1081=ZARINRCOMP|".
                            strFilterCriteria = "|" + 1079 + "= 1" + "|" + 1081 + "=" + strCompanyName + "|";

                        }


                        break;
                    case "EURUSD":
                    case "AUDUSD":
                    case "GBPUSD":
                    case "USDCHF":
                    case "USDCAD":
                    case "USDJPY":
                    case "NZDUSD":
                    case "USDSGD":
                    case "USDNOK":
                    case "USDMYR":
                    case "USDZAR":
                    case "USDPLN":
                    case "USDSEK":                  
                    case "AEDUSD":
                        // Pairs quoted against the US dollar use the ICEX currency segment, and
                        // their filter carries only field 1081 with the bare pair name, such as
                        // "|1081=USDJPY|".
                        nSegmentCode = (Int16)ICEXConstants.SEGMENTCODE.SEGMENT_ICEX_CURRENCY;
                        nInstrumentType = (Int16)ICEXConstants.ICEXInstrumentType.INST_TYPE_FUTCUR;
                        strFilterCriteria = "|" + 1081 + "=" + f_strCurrencyName + "|";

                        break;
                    case "NDFINR":
                        nSegmentCode = (Int16)NSEConstants.SEGMENTCODE.SEGMENT_NSE_CURRENCY;
                        nInstrumentType = (Int16)NSEConstants.NSEInstrumentType.INST_TYPE_FUTCUR;
                        // Unlike the INR crosses, NDFINR puts the bare currency name in field 1081
                        // without the COMP suffix.
                        strFilterCriteria = "|" + 1079 + "= 1" + "|" + 1081 + "=" + f_strCurrencyName + "|";
                        break;


                    default:
                        break;
                }

                tagInfoFeedRequestStructure objInfoRequestStructure = new tagInfoFeedRequestStructure();
                objInfoRequestStructure.l_btUserId = null;
                objInfoRequestStructure.l_btUserKey = null;
                // User id and key are left null, and the message code selects a company master
                // data request.
                objInfoRequestStructure.l_nMsgCode = System.Convert.ToInt16((WebServiceConstant.MsgCode)WebServiceConstant.MsgCode.COMPANY_MASTER_DATA);
                objInfoRequestStructure.l_nSegmentId = nSegmentCode;
                objInfoRequestStructure.l_nInstrumentType = nInstrumentType;
                // The filter is sent as ASCII bytes.
                objInfoRequestStructure.l_btFilterCriteria = System.Text.ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                DataSet dtSymbolMaster = new DataSet();

                // The interface is expected to fill dtSymbolMaster by reference. What it does with
                // a null first argument is decided inside that method.
                GetMessageFromWebServiceInterface(null, objInfoRequestStructure, ref dtSymbolMaster);
                // The caller receives a copy holding both the structure and the rows, not the
                // DataSet that was filled locally.
                f_objDataSet = dtSymbolMaster.Copy();

            }
            catch (Exception ex)
            {
                // The exception message is appended to the function-name argument and the message
                // argument is left empty, so log readers find the error text in that field.
                CErrorLog.WriteLog("ExcelRTDApp.cs", "GetExcelDataFWRCFromDataBase()" + ex.Message, "", (Int16)CErrorLog.ErrorLevel.ERROR);
            }
        }
        #endregion
    }
}
