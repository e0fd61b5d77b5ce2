/*
 * Decides whether a chart key names a near-month contract, registers add-chart requests from
 * select, performance and custom-index chart windows, and opens the alert editor for a
 * market-watch row or an alert-list entry. The chart handlers split the incoming key with
 * GetKeyFromChartKey and GetMsgTypeFromChartKey, then call the matching Process...ChartInfo
 * method. They act only once m_nAppInitialised and m_nLoginStatus are set. The two alert handlers
 * share m_objHashAlertRecords (alert key to enabled flag), m_bAlertSet, m_objFrmCreateAlerts and
 * m_objFrmAlerts. Each shows its dialogs modally, then writes the alert data table with
 * WriteAlertData and reloads it with LoadAlertData.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;    

using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CBOT;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using SelveLor;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using VelviNor;
using TickerPlant_MCX_SE;
using NorviNor;
using TickerPlant_FIMMDA;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using DalvaRix;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TordaVia;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TorveZo;
using Tickerplant_SpreadSymbol;
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        #region "IsNearContract"
        /// <summary>
        /// Decides from the exchange code, message type and exchange-specific fields of a chart key
        /// whether the contract is near-month, and writes the answer into the ref flag. The
        /// branches for exchange codes 66, 68, 69 and 64 assign the flag on every path. Elsewhere,
        /// unmatched message types, unmatched prefixes, failed scrip lookups and unlisted exchange
        /// codes return with the flag still holding whatever the caller passed in.
        /// </summary>
        private void IsNearMonthContract(string f_strChartKey, ref bool IsnearMonthContract)
        {
            string Exch;
            string MsgType;
            string Segment;
            string Contract;
            string expday;
            // Fields of the reduced key are [0] exchange code, [1] message type, [2] segment, and
            // from [3] on fields whose meaning depends on the exchange. There is no try block, so
            // a non-numeric exchange code or message type throws FormatException out of this
            // method, and a key with too few fields throws IndexOutOfRangeException.
            string strKey = GetKeyFromChartKey(f_strChartKey);
            ArrayList expdateList = new ArrayList();
            SortedList monyr_htable = new SortedList();
            string[] arrKey;
            arrKey = strKey.Split('|'); ;
            Exch = arrKey[0];
            MsgType = arrKey[1];
            Segment = arrKey[2];
            int nPartitionId;
            string[] arrPartkey;
            // The partition id is the third field of the full chart key, not of the reduced key.
            // It is parsed before any branch, so it must be numeric even for exchanges that never
            // test it.
            arrPartkey = f_strChartKey.Split('|'); ;
            nPartitionId = System.Convert.ToInt32(arrPartkey[2]);


            // Exchange 5, message type 1: a contract field starting with "F" sets true, and any
            // other prefix leaves the flag unchanged. For example, arrKey[3] = "FUTIDX" returns
            // true at once.
            if (System.Convert.ToInt32(Exch) == 5)
            {
                if (System.Convert.ToInt32(MsgType) == 1)
                {

                    arrKey[3].ToString();
                    Contract = arrKey[3].ToString();
                    if (Contract.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }


                }
            }
            else if (System.Convert.ToInt32(Exch) == 8)
            {
                // Exchange 8 applies the same "F" prefix test to message type 1.
                if (System.Convert.ToInt32(MsgType) == 1)
                {

                    arrKey[3].ToString();
                    Contract = arrKey[3].ToString();
                    if (Contract.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }


                }
            }
            else if (System.Convert.ToInt32(Exch) == 4)
            {
                // Exchange 4: FUTIDX or FUTSTK gives true under message type 2 and false under
                // message type 8. Any other instrument leaves the flag unchanged.
                if (System.Convert.ToInt32(MsgType) == 2)
                {
                    if ((arrKey[3] == "FUTIDX") || (arrKey[3] == "FUTSTK"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }

                }
                if (System.Convert.ToInt32(MsgType) == 8)
                {
                    if ((arrKey[3] == "FUTIDX") || (arrKey[3] == "FUTSTK"))
                    {
                        IsnearMonthContract = false;
                        return;
                    }

                }
            }
            else if (System.Convert.ToInt32(Exch) == 66)
            {
                // For exchange 66 only message type 1 is near-month, and every other message type
                // is explicitly set false.
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }

                IsnearMonthContract = false;
                return;
            }
            else if (System.Convert.ToInt32(Exch) == 34)
            {
                // Exchange 34: message types 4 and 1 need the seventh key field to be the text
                // "0". Message type 2 is always near-month.
                if ((System.Convert.ToInt32(MsgType) == 4) || (System.Convert.ToInt32(MsgType) == 1))
                {
                    if (arrKey[6] == "0")
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
                else if (System.Convert.ToInt32(MsgType) == 2)
                {
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 69)
            {
                // Exchange 69 follows the same rule as 66: message type 1 gives true, everything
                // else false.
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }

                IsnearMonthContract = false;
                return;
            }
            else if (System.Convert.ToInt32(Exch) == 68)
            {
                // Exchange 68 follows the same rule as 66 and 69.
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }

                IsnearMonthContract = false;
                return;
            }
            else if (System.Convert.ToInt32(Exch) == 35)
            {
                // Exchange 35: for message types 1 and 2, every instrument except OPTCUR in the
                // fourth field is near-month.
                if ((System.Convert.ToInt32(MsgType) == 1) || (System.Convert.ToInt32(MsgType) == 2))
                {
                    expday = arrKey[3].ToString();
                    if (expday == "OPTCUR")
                    {
                        IsnearMonthContract = false;
                        return;
                    }
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 2)
            {
                // Exchanges 2 and 9 consider only partitions 0 and 5 with message type 1. A record
                // gets false only when its option type [5] is nonzero and its expiry field [6] is
                // not "XX". The comparison is made after ToUpper, so "xx" also matches. Example:
                // option type 0 gives true whatever [6] holds, and option type 3 with "xx" also
                // gives true.
                if (((nPartitionId == 0) || (nPartitionId == 5)) && (System.Convert.ToInt32(MsgType) == 1))
                {
                    int nOptionType = System.Convert.ToInt32(arrKey[5]);
                    string strFutExp = arrKey[6].ToString();
                    if ((nOptionType != 0) && (strFutExp.ToUpper() != "XX"))
                    {
                        IsnearMonthContract = false;
                        return;
                    }
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 9)
            {
                // Same option-type and expiry test as exchange 2, applied to exchange 9.
                if (((nPartitionId == 0) || (nPartitionId == 5)) && (System.Convert.ToInt32(MsgType) == 1))
                {
                    int nOptionType = System.Convert.ToInt32(arrKey[5]);
                    string strFutExp = arrKey[6].ToString();
                    if ((nOptionType != 0) && (strFutExp.ToUpper() != "XX"))
                    {
                        IsnearMonthContract = false;
                        return;
                    }
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 48)
            {
                // Exchange 48: the expiry lookup runs for message types 1 and 2 before the "F"
                // prefix test decides the flag.
                if ((System.Convert.ToInt32(MsgType) == 1) || (System.Convert.ToInt32(MsgType) == 2))
                {
                    Contract = arrKey[3].ToString();
                    m_objfrmPortfolio_m_eventGetExpiry(System.Convert.ToInt32(Exch), System.Convert.ToInt32(MsgType), Contract, System.Convert.ToInt32(Segment), ref monyr_htable);
                    if (Contract.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (System.Convert.ToInt32(Exch) == 15)
            {
                // Exchanges 15 and 54 accept every message-type-1 contract without reading further
                // fields.
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 46)
            {
                // Exchange 46: message types 1 and 2 use the "F" prefix test, while 3 and 4 look
                // up scrip details instead.
                if ((System.Convert.ToInt32(MsgType) == 2) || (System.Convert.ToInt32(MsgType) == 1))
                {
                    Contract = arrKey[3].ToString();
                    if (Contract.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
                else if (System.Convert.ToInt32(MsgType) == 3)
                {
                    // Message type 3 uses the segment field as the index and passes the symbol as
                    // ASCII bytes to GetICEEUROPEFAOScripInfo, which fills objICEFutureScripInfo.
                    // A -1 return is logged and the flag left unchanged. An instrument id of 1
                    // marks the contract near-month.
                    int nIndex;
                    nIndex = System.Convert.ToInt32(Segment);

                    string strSymbol = arrKey[3].ToString();
                    byte[] bySymNm = System.Text.Encoding.ASCII.GetBytes(strSymbol);

                    CTickerPlantICEFutureScripInfo objICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                    if (-1 == m_objICEDataInfo.GetICEEUROPEFAOScripInfo(nIndex, bySymNm, objICEFutureScripInfo))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "IsNearMonthContract()", " GetICEEUROPEFAOScripInfo() Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    if (objICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
                else if (System.Convert.ToInt32(MsgType) == 4)
                {
                    // Message type 4 follows the same steps through
                    // GetICEEUROPECommodityScripInfo.
                    int nIndex;
                    nIndex = System.Convert.ToInt32(Segment);

                    string strSymbol = arrKey[3].ToString();
                    byte[] bySymNm = System.Text.Encoding.ASCII.GetBytes(strSymbol);

                    CTickerPlantICEFutureScripInfo objICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();

                    if (-1 == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(nIndex, bySymNm, objICEFutureScripInfo))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "IsNearMonthContract()", " GetICEEUROPEFAOScripInfo() Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    if (objICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }//end ICE
            else if (System.Convert.ToInt32(Exch) == 49)
            {
                // Exchange 49 uses the "F" prefix test for message types 1 and 2.
                if ((System.Convert.ToInt32(MsgType) == 1) || (System.Convert.ToInt32(MsgType) == 2))
                {
                    Contract = arrKey[3].ToString();
                    if (Contract.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (System.Convert.ToInt32(Exch) == 50)
            {
                // Exchange 50 uses the "F" prefix test for message types 1 through 4.
                if ((System.Convert.ToInt32(MsgType) == 1) || (System.Convert.ToInt32(MsgType) == 2)
                    || (System.Convert.ToInt32(MsgType) == 3) || (System.Convert.ToInt32(MsgType) == 4))
                {
                    Contract = arrKey[3].ToString();
                    if (Contract.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (System.Convert.ToInt32(Exch) == 52)
            {
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    // Exchange 52, message type 1: [3] instrument type, [4] time period, [5] dated
                    // and [6] symbol are parsed and passed with the segment to GetSMXFAOScripInfo.
                    // Instrument id 1 in the result means near-month. A -1 return is logged and
                    // the flag stays unchanged.
                    int nSegmentId = System.Convert.ToInt32(Segment);
                    //
                    int nInstrumentType;

                    string strInstrumentType = arrKey[3].ToString();
                    nInstrumentType = System.Convert.ToInt32(strInstrumentType);
                    //
                    string strSymName = arrKey[6].ToString();
                    //
                    int nDated, nTimePeriod;

                    string strTimePeriod = arrKey[4].ToString();
                    nTimePeriod = System.Convert.ToInt32(strTimePeriod);
                    //
                    string strDated = arrKey[5].ToString();
                    nDated = System.Convert.ToInt32(strDated);
                    //
                    byte[] bySymName = System.Text.Encoding.ASCII.GetBytes(strSymName);
                    CTickerPlantSMXScripInfo objICEFutureScripInfo = new CTickerPlantSMXScripInfo();

                    if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(nSegmentId, nInstrumentType, nTimePeriod, nDated, bySymName, objICEFutureScripInfo))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "IsNearMonthContract()", " GetSMXFAOScripInfo() Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    if (objICEFutureScripInfo.m_objSMXFAOScripDetail.m_nInstrumentId == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }//end SMX
            else if (System.Convert.ToInt32(Exch) == 54)
            {
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 10)
            {
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    // Exchange 10, message type 1: [3] instrument type, [4] option type, [5]
                    // strike price and [6] symbol go to GetDGCXFAOScripInfo. Here the instrument
                    // id field is m_nInstrumentID, and a value of 1 gives true.
                    int nSegmentId = System.Convert.ToInt32(Segment);
                    //
                    string strSymName = arrKey[6].ToString();
                    byte[] bySymName = System.Text.Encoding.ASCII.GetBytes(strSymName);
                    //
                    int nStrikePrice;
                    string strStrikePrice = arrKey[5].ToString();
                    nStrikePrice = System.Convert.ToInt32(strStrikePrice);
                    //
                    int nInsttype;
                    string strInsttype = arrKey[3];
                    nInsttype = (int)System.Convert.ToInt32(strInsttype);
                    //
                    int nOptiontype;
                    string stroptiontype = arrKey[4].ToString();

                    CTickerPlantDGCXScripInfo objICEFutureScripInfo = new CTickerPlantDGCXScripInfo();
                    nOptiontype = System.Convert.ToInt32(stroptiontype);

                    if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(nSegmentId, nInsttype, nOptiontype, nStrikePrice, bySymName, objICEFutureScripInfo))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "IsNearMonthContract()", " GetDGCXFAOScripInfo() Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    if (objICEFutureScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
                else if (System.Convert.ToInt32(MsgType) == 2)
                {
                    // Message type 2 instead passes [3] and [4] as ASCII bytes to
                    // GetDGCXFNOScripInfo, again treating instrument id 1 as near-month.
                    int nSegmentId = System.Convert.ToInt32(Segment);
                    //
                    byte[] bySymName = System.Text.Encoding.ASCII.GetBytes(arrKey[3]);
                    byte[] bySymCode = System.Text.Encoding.ASCII.GetBytes(arrKey[4]);
                    //
                    CTickerPlantDGCXFNOScripInfo objICEFutureScripInfo = new CTickerPlantDGCXFNOScripInfo();

                    if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(nSegmentId, bySymName, bySymCode, objICEFutureScripInfo))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "IsNearMonthContract()", " GetDGCXFNOScripInfo() Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    if (objICEFutureScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }//end DGCX
            else if (System.Convert.ToInt32(Exch) == 56)
            {
                if (((nPartitionId == 0) || (nPartitionId == 5)) && (System.Convert.ToInt32(MsgType) == 1))
                {
                    // Exchange 56, partitions 0 or 5 with message type 1: [3] instrument type, [4]
                    // option type, [5] strike and [6] symbol go to GetBFXFAOScripInfo. Instrument
                    // id 1 gives true, and a failed lookup is logged with the flag unchanged.
                    int nSegmentId = System.Convert.ToInt32(Segment);
                    //
                    int nInstrumentType;

                    string strInstrumentType = arrKey[3].ToString();
                    nInstrumentType = System.Convert.ToInt32(strInstrumentType);
                    //
                    string strSymName = arrKey[6].ToString();
                    //
                    int nOptionType;

                    string strOptionType = arrKey[4].ToString();
                    nOptionType = System.Convert.ToInt32(strOptionType);
                    //
                    int nStrikePrice;

                    string strStrikePrice = arrKey[5].ToString();
                    nStrikePrice = System.Convert.ToInt32(strStrikePrice);
                    //
                    byte[] bySymName = System.Text.Encoding.ASCII.GetBytes(strSymName);
                    CTickerPlantBFXScripInfo objICEFutureScripInfo = new CTickerPlantBFXScripInfo();

                    if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(nSegmentId, nInstrumentType, nOptionType, nStrikePrice, bySymName, objICEFutureScripInfo))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "IsNearMonthContract()", " GetBFXFAOScripInfo() Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    if (objICEFutureScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }//end BFX
            else if (System.Convert.ToInt32(Exch) == 55)
            {
                if (((nPartitionId == 0) || (nPartitionId == 5)) && (System.Convert.ToInt32(MsgType) == 1))
                {
                    // Exchange 55 uses the same field layout and steps through
                    // GetGBOTFAOScripInfo.
                    int nSegmentId = System.Convert.ToInt32(Segment);
                    //
                    int nInstrumentType;

                    string strInstrumentType = arrKey[3].ToString();
                    nInstrumentType = System.Convert.ToInt32(strInstrumentType);
                    //
                    string strSymName = arrKey[6].ToString();
                    //
                    int nOptionType;

                    string strOptionType = arrKey[4].ToString();
                    nOptionType = System.Convert.ToInt32(strOptionType);
                    //
                    int nStrikePrice;

                    string strStrikePrice = arrKey[5].ToString();
                    nStrikePrice = System.Convert.ToInt32(strStrikePrice);
                    //
                    byte[] bySymName = System.Text.Encoding.ASCII.GetBytes(strSymName);
                    CTickerPlantGBOTScripInfo objICEFutureScripInfo = new CTickerPlantGBOTScripInfo();

                    if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(nSegmentId, nInstrumentType, nOptionType, nStrikePrice, bySymName, objICEFutureScripInfo))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "IsNearMonthContract()", " GetGBOTFAOScripInfo() Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    if (objICEFutureScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId == 1)
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }//end GBOT
            else if (System.Convert.ToInt32(Exch) == 36)
            {
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    // Exchange 36 applies the OPTCUR exclusion to the fifth field rather than the
                    // fourth.
                    expday = arrKey[4].ToString();
                    if (expday == "OPTCUR")
                    {
                        IsnearMonthContract = false;
                        return;
                    }
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 57)
            {
                // Exchange 57 uses the "F" prefix test for message type 1.
                if (System.Convert.ToInt32(MsgType) == 1)
                {
                    arrKey[3].ToString();
                    Contract = arrKey[3].ToString();
                    if (Contract.StartsWith("F"))
                    {
                        IsnearMonthContract = true;
                        return;
                    }
                }
            }
            else if (System.Convert.ToInt32(Exch) == 60)
            {
                // Exchange 60 treats every partition 0 or 5, message type 1 key as near-month
                // without reading more fields.
                if (((nPartitionId == 0) || (nPartitionId == 5)) && (System.Convert.ToInt32(MsgType) == 1))
                {
                    IsnearMonthContract = true;
                    return;
                }
            }
            else if (System.Convert.ToInt32(Exch) == 64)
            {
                // Exchange 64 never parses the message type. A seventh field starting with "FUT"
                // gives true, and anything else gives false.
                Contract = arrKey[6].ToString();
                if (Contract.StartsWith("FUT"))
                {
                    IsnearMonthContract = true;
                    return;
                }
                IsnearMonthContract = false;
            }
        }
        #endregion
        /// <summary>
        /// Handles an add-chart request from a select-chart window. It logs and returns if the
        /// application is not initialised or not logged in, and ignores an empty chart key. The
        /// message type read from the chart key is raised by one before ProcessSelectChartInfo, so
        /// "2" is passed as 3.
        /// </summary>
        private void l_objfrmSelectChart_m_objSentAddReqForChartEvent(object f_objWindow, string f_strChartKey, string f_strChartTitle)
        {
            if (m_nAppInitialised == (short)GLOBALS.Boolean.FALSE)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objfrmSelectChart_m_objSentAddReqForChartEvent()", " Application not initialised.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                return;
            }
            if (m_nLoginStatus == (short)GLOBALS.Boolean.FALSE)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objfrmSelectChart_m_objSentAddReqForChartEvent()", " m_nLoginStatus Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                return;
            }
            try
            {
                if (f_strChartKey != "")
                {

                    string strKey = GetKeyFromChartKey(f_strChartKey);
                    string strChartMsgType = GetMsgTypeFromChartKey(f_strChartKey);
                    // f_objWindow is cast to CFrmSelectChart inside the try, so a window of
                    // another type throws InvalidCastException and ends up in the catch log.
                    if (-1 == ProcessSelectChartInfo((CFrmSelectChart)f_objWindow, strKey, System.Convert.ToInt32(strChartMsgType) + 1))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_WORK_SPACE_APP, "l_objfrmSelectChart_m_objSentAddReqForChartEvent()", " ProcessSelectChartInfo()", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }

                    // A title is stored only after a successful ProcessSelectChartInfo and only
                    // once per reduced key, so a later request for the same key keeps the first
                    // title.
                    if (!m_objChartInfoHashTable.Contains(strKey))
                    {
                        m_objChartInfoHashTable.Add(strKey, f_strChartTitle);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a failed cast or a non-numeric message type, is logged
                // and the request dropped.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmSelectChart_m_objSentAddReqForChartEvent()", e.Message, (short)GLOBALS.ARGUMENT_EXCEPTION);
            }
        }
        /// <summary>
        /// Uses the same gating and message-type increment as the select-chart handler, but routes
        /// to ProcessPerformanceChartInfo. The chart title is not used here.
        /// </summary>
        private void l_objfrmPerformanceChart_m_objSentAddReqForChartEvent(object f_objWindow, string f_strChartKey, string f_strChartTitle)
        {
            if (m_nAppInitialised == (short)GLOBALS.Boolean.FALSE)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objfrmPerformanceChart_m_objSentAddReqForChartEvent()", " Application not initialised.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                return;
            }
            if (m_nLoginStatus == (short)GLOBALS.Boolean.FALSE)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objfrmPerformanceChart_m_objSentAddReqForChartEvent()", " m_nLoginStatus Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                return;
            }
            try
            {
                if (f_strChartKey != "")
                {

                    string strKey = GetKeyFromChartKey(f_strChartKey);
                    string strChartMsgType = GetMsgTypeFromChartKey(f_strChartKey);
                    // On -1 the method returns before recording anything. On success, the window's
                    // own m_objChartHashTable maps the full chart key to the reduced key, and a
                    // key already present is skipped.
                    if (-1 == ProcessPerformanceChartInfo((CFrmPerformanceChart)f_objWindow, strKey, System.Convert.ToInt32(strChartMsgType) + 1))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_WORK_SPACE_APP, "l_objfrmPerformanceChart_m_objSentAddReqForChartEvent()", " ProcessPerformanceChartInfo()", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        return;
                    }
                    //
                    if (!((CFrmPerformanceChart)f_objWindow).m_objChartHashTable.ContainsKey(f_strChartKey))
                    {
                        ((CFrmPerformanceChart)f_objWindow).m_objChartHashTable.Add(f_strChartKey, strKey);
                    }
                    //
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmPerformanceChart_m_objSentAddReqForChartEvent()  --- 1", e.Message, (short)GLOBALS.ARGUMENT_EXCEPTION);
            }
        }
        /// <summary>
        /// Handles an add-chart request from a custom-index chart window, with the same gating and
        /// message-type increment as the other chart handlers.
        /// </summary>
        private void l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent(object f_objWindow, string f_strChartKey, string f_strChartTitle)
        {
            if (m_nAppInitialised == (short)GLOBALS.Boolean.FALSE)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent()", " Application not initialised.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                return;
            }
            if (m_nLoginStatus == (short)GLOBALS.Boolean.FALSE)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent()", " m_nLoginStatus Failed.", (short)GLOBALS.ARGUMENT_EXCEPTION);
                return;
            }
            try
            {
                if (f_strChartKey != "")
                {

                    string strKey = GetKeyFromChartKey(f_strChartKey);
                    string strChartMsgType = GetMsgTypeFromChartKey(f_strChartKey);
                    // The chart key is added to the window's m_objChartHashTable on both the -1
                    // path and the success path, so the window lists the key whatever
                    // ProcessCustomIndexChartInfo returned.
                    if (-1 == ProcessCustomIndexChartInfo((CFrmCustomIndexChart)f_objWindow, strKey, System.Convert.ToInt32(strChartMsgType) + 1))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_WORK_SPACE_APP, "l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent()", " ProcessPerformanceChartInfo()", (short)GLOBALS.ARGUMENT_EXCEPTION);
                        //
                        if (!((CFrmCustomIndexChart)f_objWindow).m_objChartHashTable.ContainsKey(f_strChartKey))
                        {
                            ((CFrmCustomIndexChart)f_objWindow).m_objChartHashTable.Add(f_strChartKey, strKey);
                        }
                        return;
                        //
                    }
                    if (!((CFrmCustomIndexChart)f_objWindow).m_objChartHashTable.ContainsKey(f_strChartKey))
                    {
                        ((CFrmCustomIndexChart)f_objWindow).m_objChartHashTable.Add(f_strChartKey, strKey);
                    }





                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmCustomIndexChart_m_objSentAddReqForChartEvent()  --- 1", e.Message, (short)GLOBALS.ARGUMENT_EXCEPTION);
            }
        }
        /// <summary>
        /// The body is empty, so activating a select-chart form has no effect here.
        /// </summary>
        private void m_objfrmSelectChart_m_eventChartFormActivated(object f_nWindow)
        {
        }

        /// <summary>
        /// Passes the changed market-watch visual settings object to WritrVisualSettingIntoXML.
        /// </summary>
        private void f_objfrmMarketWatch_VisualSettingsChangedEvent(object f_objFrmVisualSettings)
        {
            WritrVisualSettingIntoXML(f_objFrmVisualSettings);
        }

        /// <summary>
        /// Passes the market-depth visual setting value to WritrVisualSettingIntoXML.
        /// </summary>
        private void f_objFrmMarketDepth_m_eventMarketDepthVisualSettingsProcess(TickerPlant_UI.CFrmMarketDepth.tagMarketDepthVisualSetting f_stMarketDepthVisualSetting)
        {            
            WritrVisualSettingIntoXML(f_stMarketDepthVisualSetting);
        }
        /// <summary>
        /// Opens the alert editor for a market-watch row. m_objHashAlertRecords maps each alert key
        /// to an enabled flag. At most 100 records may exist, and GetEnabledRecordsCount holds
        /// enabled ones under 100. The editor, and the alert list when m_bShowAlertsDetails is set,
        /// are shown modally, so this method blocks until the user closes them.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventProcessAlerts(string f_strKey, int f_nMessageType)
        {
            string strOldKey = "";
            string[] arrOldKey = f_strKey.Split('|');

            // Builds the alert key by inserting the message type as a new third field and keeping
            // every original field after it. For example, "a|b|c|d" with message type 7 becomes
            // "a|b|7|c|d". Because the loop starts at index 2, field c is kept, not replaced. A
            // key with fewer than two fields throws here.
            strOldKey = arrOldKey[0] + '|' + arrOldKey[1] + '|' + f_nMessageType.ToString();

            for (int i = 2; i < arrOldKey.Length; i++)
            {
                strOldKey = strOldKey + '|' + arrOldKey[i];
            }


            // An existing record sets m_bAlertSet so that it is kept after the dialog. A disabled
            // record is re-enabled only while fewer than 100 records are enabled. Otherwise the
            // user is warned and the editor opens with false, matching the record's stored flag.
            if (m_objHashAlertRecords.ContainsKey(strOldKey))
            {
                m_bAlertSet = true;
                if ((bool)m_objHashAlertRecords[strOldKey] == true)
                {
                    m_objFrmCreateAlerts = new TickerPlant_UI.CFrmCreateAlerts(strOldKey, true);
                }
                else
                {
                    if (GetEnabledRecordsCount() < 100)
                    {
                        m_objHashAlertRecords[strOldKey] = true;
                        m_objFrmCreateAlerts = new TickerPlant_UI.CFrmCreateAlerts(strOldKey, true);
                    }
                    else
                    {
                        TickerPlant_Common.CTopMostMessageBox.Show("Maximum Limit for Enabled Records Exceeded", "MarketWatch - Alerts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_objFrmCreateAlerts = new TickerPlant_UI.CFrmCreateAlerts(strOldKey, false);
                    }
                }
            }
            else
            {
                // Once 100 records exist, a new key is refused with a warning and no dialog.
                // Otherwise it is added enabled, or disabled if the enabled cap is reached, and
                // m_bAlertSet is cleared.
                if (m_objHashAlertRecords.Count >= 100)
                {
                    TickerPlant_Common.CTopMostMessageBox.Show("Maximum Limit for Records Exceeded", "MarketWatch - Alerts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    m_bAlertSet = false;
                    if (GetEnabledRecordsCount() < 100)
                    {
                        m_objHashAlertRecords.Add(strOldKey, true);
                        m_objFrmCreateAlerts = new TickerPlant_UI.CFrmCreateAlerts(strOldKey, true);
                    }
                    else
                    {
                        TickerPlant_Common.CTopMostMessageBox.Show("Maximum Limit for Enabled Records Exceeded", "MarketWatch - Alerts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_objHashAlertRecords.Add(strOldKey, false);
                        m_objFrmCreateAlerts = new TickerPlant_UI.CFrmCreateAlerts(strOldKey, false);
                    }
                }
            }
            // The editor's events are wired before ShowDialog, which blocks until the editor
            // closes. Handlers attached afterwards would miss anything raised while the editor was
            // open.
            m_objFrmCreateAlerts.m_eventGetSymbolInfo += new TickerPlant_UI.CFrmCreateAlerts.m_objGetSymbolInfo(m_objFrmCreateAlerts_m_eventGetSymbolInfo);
            m_objFrmCreateAlerts.m_eventAddAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objAddAlertData(m_objFrmCreateAlerts_m_eventAddAlertData);
            m_objFrmCreateAlerts.m_eventRemoveAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objRemoveAlertData(m_objFrmCreateAlerts_m_eventRemoveAlertData);
            m_objFrmCreateAlerts.m_eventProcessAlertsForm += new TickerPlant_UI.CFrmCreateAlerts.m_objProcessAlertsForm(m_objFrmCreateAlerts_m_eventProcessAlertsForm);
            m_objFrmCreateAlerts.m_eventWriteAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objWriteAlertData(m_objFrmCreateAlerts_m_eventWriteAlertData);
            m_objFrmCreateAlerts.m_eventGetAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objGetAlertData(m_objFrmCreateAlerts_m_eventGetAlertData);

            // When m_bShowAlertsDetails is set and no alert list is visible, a new CFrmAlerts is
            // built over m_objHashTableAlertData, owned by m_objfrmPortfolio, and shown modally
            // before the editor appears. An already visible list is left as it is.
            if (m_bShowAlertsDetails == true)
            {
                if (m_objFrmAlerts == null || (m_objFrmAlerts.Visible == false))
                {
                    m_objFrmAlerts = null;
                    m_objFrmAlerts = new TickerPlant_UI.CFrmAlerts(m_objHashTableAlertData);
                    m_objFrmAlerts.m_eventAddAlertData += new TickerPlant_UI.CFrmAlerts.m_objAddAlertData(m_objFrmAlerts_m_eventAddAlertData);
                    m_objFrmAlerts.m_eventRemoveAlertData += new TickerPlant_UI.CFrmAlerts.m_objRemoveAlertData(m_objFrmAlerts_m_eventRemoveAlertData);
                    m_objFrmAlerts.m_eventWriteAlertData += new TickerPlant_UI.CFrmAlerts.m_objWriteAlertData(m_objFrmAlerts_m_eventWriteAlertData);
                    m_objFrmAlerts.m_eventProcessAlerts += new TickerPlant_UI.CFrmAlerts.m_objProcessAlerts(m_objFrmAlerts_m_eventProcessAlerts);
                    m_objFrmAlerts.Owner = m_objfrmPortfolio;
                    m_objFrmAlerts.TopMost = true;
                    m_objFrmAlerts.ShowDialog();
                }
            }
            m_objFrmCreateAlerts.TopMost = true;
            m_objFrmCreateAlerts.ShowDialog();
            m_objFrmCreateAlerts.Dispose();

            // If m_bAlertSet is true when the editor closes, the profile is written. Otherwise the
            // key is removed from m_objHashAlertRecords, which undoes the add made above for a new
            // key.
            if (m_bAlertSet == true)
            {
                WriteAlertProfile();
            }
            else
            {
                m_objHashAlertRecords.Remove(strOldKey);
            }

            // The alert data table is written and reloaded. ProcessAlertInfo then runs for the
            // same composed key used in m_objHashAlertRecords, and ProcessAlertReminders follows
            // last.
            WriteAlertData(m_objHashTableAlertData);
            LoadAlertData(false);
            ProcessAlertInfo(strOldKey);

            ProcessAlertReminders();
        }


        /// <summary>
        /// Opens the alert editor for an entry chosen in the alert list. f_strKeyInfo is used as
        /// the record key exactly as given, with no message-type insertion, and f_strSelectedKey is
        /// passed to the editor with it. For a known record, m_bAlertSet is set and the editor flag
        /// follows the record's enabled state, with no re-enabling and no record limits applied.
        /// </summary>
        private void m_objFrmAlerts_m_eventProcessAlerts(string f_strKeyInfo, string f_strSelectedKey)
        {

            if (m_objHashAlertRecords.ContainsKey(f_strKeyInfo))
            {
                m_bAlertSet = true;
                if ((bool)m_objHashAlertRecords[f_strKeyInfo] == true)
                {
                    m_objFrmCreateAlerts = new TickerPlant_UI.CFrmCreateAlerts(f_strKeyInfo, f_strSelectedKey, true);
                }
                else
                {
                    m_objFrmCreateAlerts = new TickerPlant_UI.CFrmCreateAlerts(f_strKeyInfo, f_strSelectedKey, false);
                }
            }
            // As in the market-watch path, the editor's events are wired before the blocking
            // ShowDialog call.
            m_objFrmCreateAlerts.m_eventGetSymbolInfo += new TickerPlant_UI.CFrmCreateAlerts.m_objGetSymbolInfo(m_objFrmCreateAlerts_m_eventGetSymbolInfo);
            m_objFrmCreateAlerts.m_eventAddAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objAddAlertData(m_objFrmCreateAlerts_m_eventAddAlertData);
            m_objFrmCreateAlerts.m_eventRemoveAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objRemoveAlertData(m_objFrmCreateAlerts_m_eventRemoveAlertData);
            m_objFrmCreateAlerts.m_eventProcessAlertsForm += new TickerPlant_UI.CFrmCreateAlerts.m_objProcessAlertsForm(m_objFrmCreateAlerts_m_eventProcessAlertsForm);
            m_objFrmCreateAlerts.m_eventWriteAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objWriteAlertData(m_objFrmCreateAlerts_m_eventWriteAlertData);
            m_objFrmCreateAlerts.m_eventGetAlertData += new TickerPlant_UI.CFrmCreateAlerts.m_objGetAlertData(m_objFrmCreateAlerts_m_eventGetAlertData);

            // An alert list is opened only when m_bShowAlertsDetails is set and no list is
            // currently visible.
            if (m_bShowAlertsDetails == true)
            {
                if (m_objFrmAlerts == null || (m_objFrmAlerts.Visible == false))
                {
                    m_objFrmAlerts = null;
                    m_objFrmAlerts = new TickerPlant_UI.CFrmAlerts(m_objHashTableAlertData);
                    m_objFrmAlerts.m_eventAddAlertData += new TickerPlant_UI.CFrmAlerts.m_objAddAlertData(m_objFrmAlerts_m_eventAddAlertData);
                    m_objFrmAlerts.m_eventRemoveAlertData += new TickerPlant_UI.CFrmAlerts.m_objRemoveAlertData(m_objFrmAlerts_m_eventRemoveAlertData);
                    m_objFrmAlerts.m_eventWriteAlertData += new TickerPlant_UI.CFrmAlerts.m_objWriteAlertData(m_objFrmAlerts_m_eventWriteAlertData);
                    m_objFrmAlerts.m_eventProcessAlerts += new TickerPlant_UI.CFrmAlerts.m_objProcessAlerts(m_objFrmAlerts_m_eventProcessAlerts);
                    m_objFrmAlerts.Owner = m_objfrmPortfolio;
                    m_objFrmAlerts.TopMost = true;
                    m_objFrmAlerts.ShowDialog();
                }
            }
            m_objFrmCreateAlerts.TopMost = true;
            m_objFrmCreateAlerts.ShowDialog();
            m_objFrmCreateAlerts.Dispose();

            // When the editor closes, the profile is written if m_bAlertSet is true, otherwise the
            // key is removed from m_objHashAlertRecords.
            if (m_bAlertSet == true)
            {
                WriteAlertProfile();
            }
            else
            {
                m_objHashAlertRecords.Remove(f_strKeyInfo);
            }


            // The alert data is then written and reloaded as in the market-watch path, but neither
            // ProcessAlertInfo nor ProcessAlertReminders is called here.
            WriteAlertData(m_objHashTableAlertData);
            LoadAlertData(false);
        }
    }
}
