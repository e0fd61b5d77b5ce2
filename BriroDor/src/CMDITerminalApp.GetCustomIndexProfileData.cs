/*
 * Turns a search key for a custom index portfolio into one equity scrip or market breadth record
 * and hands it to the custom index window. The key may carry a table type before "@@"; the rest is
 * split on '|' into exchange, segment and product type fields, and the exchange id picks the BSE,
 * NSE or MCXSX branch. Each branch checks the user's privilege, looks the scrip up in that
 * exchange's data object and falls back to a market breadth master record, collecting any hit in a
 * linked list. The list, the exchange and segment ids and the table type then go to
 * m_objfrmCustomIndexPortfolio when that window is set.
 */
using System;
using System.Windows.Forms;
using System.Timers;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_CCIL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;

using TickerPlant_DowJonesNews;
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
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using TickerPlant_UI;
using SelveLor;
using DalvaRix;
using System.Data;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        //**************************************************************************
        // Summary	:	Gets the Profile Data based on the 'SearchKey' paramter passed
        // Input	:	The value of the SearchKey paramter can have 2 types
        //			1.	'exchangeid|segmentid|1|Scripcode', eg. BSE's exchangeid = 3, segmentid = 1
        //				which can be passed as seaerchkey like 3|1|1|541401
        //				results into showing the Data for the BSE Equity Scrip with 541401 code
        //
        //			2.	'Blank' string
        //				results into displaying blank entry
        // Returns	: if the processing is successful returns 0 else returns -1
        //**************************************************************************

        private Int16 GetCustomIndexProfileData(String f_strSearhKey)
        {
            Int32 l_intExchangeId = 0;
            Int32 l_intSegmentId = 0;
            Int32 l_intProductTypeId = 0;

            Int32 l_intScripCode = 0;

            // Passed by ref to the BSE lookups, which report through it whether a record was
            // found; only the value 1 counts as a hit.
            Int16 l_bytResultCode = 0;

            // An empty key returns success without touching the custom index window, unlike a
            // "Blank" key, which still asks it to show a blank item.
            if (f_strSearhKey == "")
                return 0;

            String[] l_strarrSearchKey;

            // Stays 0 unless the key has an "@@" prefix, and is always written to the window's
            // ContractType at the end, so keys without the prefix set that property to 0.
            Int32 l_intIndicesTableType = 0;

            // Blank entries go to the custom index window used at the end, when it exists.
            if (f_strSearhKey.StartsWith("Blank"))
            {
                if (m_objfrmCustomIndexPortfolio != null)
                    m_objfrmCustomIndexPortfolio.DisplayBlankItem();
                return 0;
            }

            if (f_strSearhKey.Contains("@@".ToString()))
            {
                // For a key such as "2@@3|1|1|541401" the part before "@@" gives table type 2 and
                // the part after becomes the key parsed below; with more than one "@@" only the
                // first two pieces are used.
                l_intIndicesTableType = Convert.ToInt32(f_strSearhKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0].ToString());
                f_strSearhKey = f_strSearhKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1].ToString();
            }

            // Fields 0 to 2 are always read and later fields depend on the exchange, so a key with
            // too few fields or a non-numeric field throws an IndexOutOfRangeException or
            // FormatException out of this method.
            l_strarrSearchKey = f_strSearhKey.Split('|');

            l_intExchangeId = Convert.ToInt32(l_strarrSearchKey[0]);
            l_intSegmentId = Convert.ToInt32(l_strarrSearchKey[1]);
            l_intProductTypeId = Convert.ToInt32(l_strarrSearchKey[2]);

            // Holds at most one record per call, because each branch adds either the scrip or the
            // market breadth record but never both.
            CLINKLIST l_objDataList = new CLINKLIST();

            l_bytResultCode = 0;
            // Only exchange ids 3, 4 and 34 are handled; any other id leaves the list empty, yet
            // the empty list still reaches the window with its exchange and segment ids.
            switch (l_intExchangeId)
            {
                case 3:
                    // In this branch the product type field, not the segment field, is compared
                    // with the equity code, and the scrip code comes from field 3.
                    if (l_intProductTypeId == CGlobalVariables.BSE_SEGMENT_CODE_EQUITY)
                    {
                        // A zero from the privilege check skips the lookup, so the method still
                        // returns 0 and the window gets an empty list.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CGlobalVariables.BSE, (short)CGlobalVariables.BSE_EQUITY) != 0)
                        {
                            CTickerPlantBSEEQScripInfo l_objEQScripInfo = new CTickerPlantBSEEQScripInfo();
                            // A -1 return aborts the whole call with -1 before the window is
                            // updated; otherwise the result code chooses between using the scrip
                            // and trying a market breadth record.
                            if (m_objBSEDataInfo.GetBSEEQScrip(Convert.ToInt32(l_strarrSearchKey[3]), ref l_bytResultCode, ref l_objEQScripInfo) == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetProfileData()", "GetBSEEQScrip() Failed .", 1);
                                return -1;
                            }
                            else if (1 == l_bytResultCode)
                            {
                                if (l_objEQScripInfo != null)
                                {
                                    l_objDataList.AddNode(l_objEQScripInfo);
                                }
                            }
                            else
                            {
                                // When the scrip is not found, the same code is looked up as a
                                // market breadth master record, and that lookup sets the result
                                // code again.
                                CTickerPlantEquityMarketBreadthIndicatorInfo l_objEQMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                if (m_objBSEDataInfo.GetBSEEQMarketBreadthMasterRecord(Convert.ToInt32(l_strarrSearchKey[3]), ref l_bytResultCode, ref l_objEQMarketBreadthIndicatorInfo) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetProfileData()", "GetBSEEQMarketBreadthMasterRecord() Failed .", 1);
                                    return -1;
                                }

                                // The breadth record is added only when this second lookup also
                                // sets the result code to 1.
                                if (1 == l_bytResultCode && l_objEQScripInfo != null)
                                {
                                    l_objDataList.AddNode(l_objEQMarketBreadthIndicatorInfo);
                                }
                            }
                        }
                    }
                    break;

                case 4:
                    // Unlike the BSE branch, NSE needs the segment field to match and then checks
                    // the product type separately; keys here need at least five fields, with the
                    // company name in field 4.
                    if (l_intSegmentId == CGlobalVariables.NSE_SEGMENT_CODE_EQUITY && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CGlobalVariables.NSE, (short)CGlobalVariables.NSE_EQUITY) != 0)
                    {
                        if (l_intProductTypeId == CGlobalVariables.NSE_PRODUCT_CODE_EQ)
                        {
                            l_intScripCode = Convert.ToInt32(l_strarrSearchKey[3]);
                            // The company name is passed as ASCII bytes, so any non-ASCII
                            // character becomes a question mark.
                            byte[] l_bytCompanyName = System.Text.Encoding.ASCII.GetBytes(l_strarrSearchKey[4]);

                            CTickerPlantNSEEQScripInfo l_objEQScripInfo = new CTickerPlantNSEEQScripInfo();
                            // Any -1 from the scrip lookup leads to the market breadth fallback;
                            // the call returns -1 only when that fallback also returns -1.
                            if (m_objNSEDataInfo.GetNSEEQScrip(l_intScripCode, l_bytCompanyName, Convert.ToByte('N'), ref l_objEQScripInfo) == -1)
                            {
                                CTickerPlantEquityMarketBreadthIndicatorInfo l_objEQMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                if (m_objNSEDataInfo.GetNSEEQMarketBreadthMasterRecord(Convert.ToInt32(l_strarrSearchKey[3]), l_bytCompanyName, ref l_objEQMarketBreadthIndicatorInfo) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetProfileData()", "GetNSEEQScrip() Failed .", 1);
                                    return -1;
                                }
                                if (l_objEQMarketBreadthIndicatorInfo != null)
                                {
                                    l_objDataList.AddNode(l_objEQMarketBreadthIndicatorInfo);
                                }
                            }
                            else if (l_objEQScripInfo != null)
                            {
                                l_objDataList.AddNode(l_objEQScripInfo);
                            }
                        }
                    }
                    break;

                case 34: //exchange id for MCXSX


                    // Both the segment comparison and the privilege check use the MCXSX equity
                    // segment code.
                    if (l_intSegmentId == CGlobalVariables.MCXSX_SEGMENT_CODE_EQUITY
                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CGlobalVariables.MCXSX_EXCHANGEID, (short)CGlobalVariables.MCXSX_SEGMENT_CODE_EQUITY) != 0)
                    {
                        if (l_intProductTypeId == CGlobalVariables.MCXSX_PRODUCT_CODE_EQUITY)
                        {
                            // MCXSX keys need six fields: scrip code in field 3, instrument id in
                            // field 4 and company name in field 5, so their layout differs from
                            // NSE keys.
                            l_intScripCode = Convert.ToInt32(l_strarrSearchKey[3]);
                            Byte[] l_bytCompanyName = System.Text.Encoding.ASCII.GetBytes(l_strarrSearchKey[5]);
                            Int16 ls_shrInstrumentID = Convert.ToInt16(l_strarrSearchKey[4]);

                            CTickerPlantMCXSEEQScripInfo l_objEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                            // As with NSE, a -1 here falls back to the market breadth master
                            // record, and only a second -1 makes the method return -1.
                            if (m_objMCXSEDataInfo.GetMCXSEEQScrip(l_intScripCode, l_bytCompanyName, ls_shrInstrumentID, ref l_objEQScripInfo) == -1)
                            {
                                CTickerPlantEquityMarketBreadthIndicatorInfo l_objEQMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                if (m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthMasterRecord(Convert.ToInt32(l_strarrSearchKey[3]), l_bytCompanyName, ref l_objEQMarketBreadthIndicatorInfo) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetProfileData()", "GetMCXSEEQMarketBreadthMasterRecord() Failed .", 1);
                                    return -1;
                                }
                                if (l_objEQMarketBreadthIndicatorInfo != null)
                                {
                                    l_objDataList.AddNode(l_objEQMarketBreadthIndicatorInfo);
                                }
                            }
                            else
                            {
                                if (l_objEQScripInfo != null)
                                {
                                    l_objDataList.AddNode(l_objEQScripInfo);
                                }
                            }
                        }
                    }
                    break;
            }

            if (m_objfrmCustomIndexPortfolio != null)
            {
                // Set before ProcessProfileSearchInfo is called, so the table type from this key
                // is already in place when the window handles the list.
                m_objfrmCustomIndexPortfolio.ContractType = l_intIndicesTableType;

                m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo(l_intExchangeId, l_intSegmentId, l_objDataList);
            }
            // Also reached when nothing was found or the privilege check failed, so 0 means no
            // lookup returned -1, not that a record was added.
            return 0;
        }
    }
}
