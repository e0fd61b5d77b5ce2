/*
 * Takes one pipe-separated chart key and, if it names a chart subscription held in
 * m_objChartInfoHashTable, sends a delete-broadcast request for it. Field 0 picks the market group
 * and field 1 picks the segment within that group. Each branch then checks the user's privilege
 * through m_objUserPrivilegesInfo and reads its own field positions. Some branches also check the
 * expiry against m_nTimeStamp before building a lookup key with that segment's CreateKey. A key
 * found in the table goes into that segment's list, and each non-empty list is passed with 1 to
 * its Process...DelBCastRequest. Any failed step writes a CErrorLog entry and returns at once.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;
using System.Resources;         //resources
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_GeneralFeed;
using TickerPlant_INTL_FOREX; 
using TickerPlant_LME;
using TickerPlant_NMCE;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_ICE;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using NorviNor;
using TorveZo;
using SelveLor;
using DalvaRix;
using TordaVia;
namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{

        #region Chart application

        //Method handling broadcast request for CHart process
        private void ProcessChartDeleteBCastKey(string f_strChartKey)
        {
            // Field 0 of the key goes into nMsgType, which selects the market group in the outer
            // switch. Field 1 goes into nExchange, which selects the segment in each inner switch.
            int nMsgType;
            int nExchange;
            // Only the branches that need these values set them, and each branch reads them from
            // its own field positions. For example, nExpDate comes from field 4 for MCX FAO but
            // from field 6 for ICEX, and some branches get it from a data-info lookup instead.
            int nToken, nExpDate, nStrikePrice, nScripLen, nExchangeType;
            // CreateKey fills the lookup key through a ref argument. A later ContainsKey test
            // decides whether anything is queued for broadcast.
            string strKey = "";
            // nFlag is both input and output for CheckForExpiry. Branches that check expiry set it
            // to 1 first and treat 0 afterwards as a rejection, so they log and return without
            // queuing a key.
            short nFlag = 0;
            // There is one list per segment. Only one outer case and one inner case run per call,
            // and each adds to a single list, so at most one of these lists is non-empty when the
            // broadcast phase below runs.
            ArrayList arrBSEEQ = new ArrayList(); ArrayList arrMCXFAO = new ArrayList(); ArrayList arrMCXSpot = new ArrayList(); ArrayList arrNCDEXFAO = new ArrayList();
            ArrayList arrNCDEXSpot = new ArrayList(); ArrayList arrCOMEXFAO = new ArrayList(); ArrayList arrNYMEXFAO = new ArrayList(); ArrayList arrNSEEQ = new ArrayList();
            ArrayList arrNSEFAO = new ArrayList(); ArrayList arrPRECIOUSMETAL = new ArrayList(); ArrayList arrSMXFAO = new ArrayList(); ArrayList arrDGCXFAO = new ArrayList();
            ArrayList arrLIFFEFAO = new ArrayList(); ArrayList arrDCEFAO = new ArrayList(); ArrayList arrACEFAO = new ArrayList(); ArrayList arrNSELSpot = new ArrayList();
            ArrayList arrICEXFAO = new ArrayList(); ArrayList arrICEXSpot = new ArrayList();
            string strTokens = f_strChartKey;
            // Splitting on '|' yields positional fields. For example, "4|1|2885|ABC" gives
            // {"4","1","2885","ABC"}: NSE group, segment 1, token 2885, text field "ABC". A key
            // with too few fields throws IndexOutOfRangeException, and a non-numeric field throws
            // FormatException in Convert.ToInt32. Neither exception is caught here.
            string[] strArray = f_strChartKey.Split('|');
            // These hold the ASCII bytes of the text fields that the CreateKey methods take.
            // Encoding.ASCII turns characters above 127 into '?', and an empty field gives an
            // empty array.
            byte[] ByteArr;
            byte[] ByteArr1;
            byte[] ByteArr2;
            string strXChgCode = "";

            // Both codes must parse before any branch runs. A key such as "4" with no second field
            // therefore throws here, before the privilege checks.
            nMsgType = Convert.ToInt32(strArray[0]);
            nExchange = Convert.ToInt32(strArray[1]);
            // An unlisted group or segment falls to a default case that does nothing. All lists
            // then stay empty and the method ends without logging anything.
            switch (nMsgType)
            {
                case 2: //MCX
                    {
                        switch (nExchange)
                        {
                            // MCX FAO reads the token from field 2, the scrip length from field 3,
                            // the expiry from field 4, the strike price from field 5 and a text
                            // field from field 6. Fields 5 and 6 are read only after the expiry
                            // test passes.
                            case 1://MCX FAO Exchange
                                #region MCX FAO
                                {
                                    // IsUserPrivilegesAllowed takes the group and segment codes. A
                                    // result of 0 means not allowed, and the method logs and
                                    // returns before reading any further fields.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() Failed . ", 1);
                                        return;
                                    }
                                    // The flag is primed to 1 so that a 0 after CheckForExpiry can
                                    // only come from that call.
                                    nFlag = 1;
                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    nScripLen = Convert.ToInt32(strArray[3]);
                                    nExpDate = Convert.ToInt32(strArray[4]);
                                    // A -1 from CheckForExpiry means the check itself failed. This
                                    // is handled apart from the case where the check succeeds but
                                    // sets nFlag to 0.
                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, nExpDate, ref nFlag))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                            "CCommonFunctions.CheckForExpiry()<MCX FAO> Failed . ", 1);
                                        return;
                                    }
                                    if (nFlag == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                   "IsUserPrivilegesAllowed() <MCX FAO> Failed . ", 1);
                                        return;
                                    }
                                    // These fields are parsed only after the expiry test. A key
                                    // already rejected by that test therefore never reaches
                                    // Convert.ToInt32 on field 5.
                                    nStrikePrice = Convert.ToInt32(strArray[5]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[6]);
                                    // CreateKey combines the group, segment, token, scrip length,
                                    // expiry, strike and text bytes into a single string in
                                    // strKey. A -1 result aborts before any list is touched.
                                    if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, nScripLen, nExpDate, nStrikePrice, ByteArr, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CMCXFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // Only keys already registered in m_objChartInfoHashTable are
                                    // queued. An unknown key leaves arrMCXFAO empty, so no
                                    // broadcast follows.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        arrMCXFAO.Add(strKey);
                                    }
                                }
                                #endregion
                                break;
                            // MCX spot reads only the token from field 2 and an exchange type from
                            // field 3. It does no expiry check.
                            case 2://MCX SPOT  Exchange
                                #region MCX SPOT
                                {
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed()<MCX SPOT> Failed . ", 1);
                                        return;
                                    }
                                    // The ref target is cleared before the call so that CreateKey
                                    // writes into an empty string.
                                    strXChgCode = "";
                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    nExchangeType = Convert.ToInt32(strArray[3]);
                                    // A -1 from this CreateKey is logged and ends the call.
                                    if (-1 == TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(nMsgType, nExchange, nToken,
                                                                            nExchangeType, ref strXChgCode))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CMCXSpotTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // The entry is removed from m_objChartInfoHashTable before the
                                    // broadcast phase runs. A later failure of the delete request
                                    // does not put it back.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrMCXSpot.Add(strKey);
                                    }
                                }
                                #endregion
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 3: //BSE
                    {
                        switch (nExchange)
                        {
                            // BSE equity needs only the token in field 2. It does no expiry check
                            // and reads no text fields.
                            case 1://BSE EQ Exchange
                                #region BSE EQ
                                {
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() Failed . ", 1);
                                        return;
                                    }
                                    nToken = Convert.ToInt32(strArray[2]);
                                    // CBSEEQMarketPictureInfo.CreateKey builds the key from the
                                    // group, segment and token alone. A -1 result is logged and
                                    // ends the call.
                                    if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(nMsgType, nExchange, nToken, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                    "CBSEEQMarketPictureInfo.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // A key found in the table is added to arrBSEEQ for the BSE
                                    // delete request below.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {

                                        arrBSEEQ.Add(strKey);
                                    }
                                }
                                #endregion
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 4: //NSE
                    {
                        switch (nExchange)
                        {
                            //NSEEQ Exchange
                            case 1:
                                {
                                    // NSE equity reads the token from field 2 and the text field
                                    // from field 3, and does no expiry check.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() <NSE EQ> Failed . ", 1);
                                        return;
                                    }
                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr1 = Encoding.ASCII.GetBytes(strArray[3]);
                                    // Convert.ToByte('N') passes the character code 78 as a fixed
                                    // extra argument, so every NSE equity key is built with that
                                    // same byte.
                                    if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr1, Convert.ToByte('N'), ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CNSEEQTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // This branch removes the matched entry at once and queues the
                                    // key for ProcessNSEEQDelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrNSEEQ.Add(strKey);
                                    }
                                }
                                break;
                            //NSEFO  Exchange
                            case 2:
                                {
                                    // NSE F&O reads the token from field 2, a text field from
                                    // field 3, the expiry from field 4, the strike from field 5
                                    // and a text field from field 6. It does no expiry check.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() <NSE EQ> Failed . ", 1);
                                        return;
                                    }
                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    // These sized allocations are replaced by the GetBytes results
                                    // on the next two lines. The array lengths passed to CreateKey
                                    // therefore equal the lengths of fields 3 and 6, not 7 and 3.
                                    ByteArr = new byte[7];
                                    ByteArr1 = new byte[3];
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    ByteArr1 = Encoding.ASCII.GetBytes(strArray[6]);
                                    nStrikePrice = Convert.ToInt32(strArray[5]);
                                    nExpDate = Convert.ToInt32(strArray[4]);
                                    // The CreateKey arguments come in the order token, field-3
                                    // bytes, expiry, strike, field-6 bytes. This differs from the
                                    // field order in the key string.
                                    if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, nExpDate, nStrikePrice, ByteArr1, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CNSEEQTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // The matched entry is removed and the key is queued for
                                    // ProcessNSEFAODelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrNSEFAO.Add(strKey);
                                    }

                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 5: //COMEX
                    {
                        switch (nExchange)
                        {
                            //COMEX FAO Exchange
                            case 1:
                                {
                                    // COMEX FAO has no expiry field in the key. It reads the token
                                    // from field 2 and a text field from field 3, then asks
                                    // m_objCOMEXDataInfo for the expiry.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() <COMEX FAO> Failed . ", 1);
                                        return;
                                    }
                                    // nExpDate is zeroed before the lookup so that, if
                                    // GetExpiryDate does not set it, the value 0 skips the expiry
                                    // test.
                                    nFlag = 1;
                                    nExpDate = 0;

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    // GetExpiryDate fills nExpDate through ref from the token and
                                    // text bytes. A -1 result is logged and ends the call.
                                    if (-1 == m_objCOMEXDataInfo.GetExpiryDate(nToken, ByteArr, ref nExpDate))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                           "GetExpiryDate() <COMEX FAO>  Failed . ", 1);
                                        return;
                                    }
                                    // An expiry of 0 skips CheckForExpiry entirely, so nFlag stays
                                    // 1 and the key is built.
                                    if (nExpDate != 0)
                                    {
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, nExpDate, ref nFlag))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                "CCommonFunctions.CheckForExpiry() <COMEX FAO> Failed . ", 1);
                                            return;
                                        }

                                        if (nFlag == 0)
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                       "CCommonFunctions.CheckForExpiry() <COMEX FAO> Failed . ", 1);
                                            return;
                                        }
                                    }
                                    // The COMEX key uses only the group, segment, token and text
                                    // bytes. The expiry affects only whether this point is
                                    // reached.
                                    if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CCOMEXFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // The matched entry is removed and the key is queued for
                                    // ProcessCOMEXFAODelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrCOMEXFAO.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 8: //NYMEX
                    {
                        switch (nExchange)
                        {
                            //NYMEX FAO Exchange
                            case 1:
                                {
                                    // NYMEX FAO follows the COMEX flow but looks up the expiry in
                                    // m_objNYMEXDataInfo. Group code 8 goes to both the privilege
                                    // check and CheckForExpiry.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() <NYMEX FAO> Failed . ", 1);
                                        return;
                                    }
                                    nFlag = 1;
                                    nExpDate = 0;
                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    // GetExpiryDate returns -1 on failure. Otherwise it leaves the
                                    // expiry, possibly 0, in nExpDate.
                                    if (-1 == m_objNYMEXDataInfo.GetExpiryDate(nToken, ByteArr, ref nExpDate))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                           "GetExpiryDate() <NYMEX FAO> Failed . ", 1);
                                        return;
                                    }
                                    // A zero expiry bypasses the expiry test, as in COMEX, so the
                                    // key is still built and looked up.
                                    if (nExpDate != 0)
                                    {
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, nExpDate, ref nFlag))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                "CCommonFunctions.CheckForExpiry() <NYMEX FAO> Failed . ", 1);
                                            return;
                                        }

                                        if (nFlag == 0)
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                       "CCommonFunctions.CheckForExpiry() <NYMEX FAO> Failed . ", 1);
                                            return;
                                        }
                                    }
                                    // A -1 from CreateKey is logged and ends the call.
                                    if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CNYMEXFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrNYMEXFAO.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 9: //NCDEX
                    #region NCDEX
                    {
                        switch (nExchange)
                        {
                            //NCDEX FAO Exchange
                            case 1:
                                {
                                    // NCDEX FAO reads the token from field 2, a text field from
                                    // field 3, the expiry from field 4, the strike from field 5
                                    // and text fields from fields 6 and 8. Field 7 is never read,
                                    // but the key needs at least nine fields.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() <NCDEX FAO> Failed . ", 1);
                                        return;
                                    }
                                    nFlag = 1;
                                    strXChgCode = "";
                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    nExpDate = Convert.ToInt32(strArray[4]);
                                    // Here the expiry from field 4 is always checked, even when it
                                    // is 0. The DGCX and SMX branches skip the check for 0.
                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, nExpDate, ref nFlag))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                            "CCommonFunctions.CheckForExpiry() <NCDEX FAO> Failed . ", 1);
                                        return;
                                    }

                                    if (nFlag == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                   " CCommonFunctions.CheckForExpiry() <NCDEX FAO> Failed . ", 1);
                                        return;
                                    }
                                    // Fields 5, 6 and 8 are read only after the expiry test
                                    // passes, so a short key rejected by that test does not throw
                                    // here.
                                    nStrikePrice = Convert.ToInt32(strArray[5]);
                                    ByteArr1 = Encoding.ASCII.GetBytes(strArray[6]);
                                    ByteArr2 = Encoding.ASCII.GetBytes(strArray[8]);
                                    // Besides the parsed fields, the fixed byte 'N' (78) is passed
                                    // between the field-6 and field-8 bytes. The output goes
                                    // through the strXChgCode ref.
                                    if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, nExpDate, nStrikePrice, ByteArr1, Convert.ToByte('N'), ByteArr2, ref strXChgCode))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CNCDEXFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrNCDEXFAO.Add(strKey);
                                    }
                                }
                                break;
                            //NCDEX Spot Exchange
                            case 2:
                                {
                                    // NCDEX spot reads the token from field 2 and a text field
                                    // from field 3, and does no expiry check.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() ,<NCDEX SPOT> Failed . ", 1);
                                        return;
                                    }
                                    strXChgCode = "";

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    // CNCDEXSpotTouchlineDetail.CreateKey writes its output
                                    // through strXChgCode. A -1 result is logged and ends the
                                    // call.
                                    if (-1 == TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(nMsgType, nExchange, nToken,
                                                                            ByteArr, ref strXChgCode))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrNCDEXSpot.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                #endregion
                case 10: //DGCX
                    {
                        switch (nExchange)
                        {
                            // DGCX FAO uses the same field layout as MCX FAO: token, scrip length,
                            // expiry, strike and text in fields 2 to 6.
                            case 1: //DGCX FAO Exchange
                                {
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() Failed . ", 1);
                                        return;
                                    }
                                    nFlag = 1;

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    nScripLen = Convert.ToInt32(strArray[3]);
                                    nExpDate = Convert.ToInt32(strArray[4]);
                                    // The && short-circuits. With an expiry of 0, CheckForExpiry
                                    // is never called, nFlag stays 1, and the nFlag test below
                                    // passes. For example, "10|1|500|6|0|..." goes straight on to
                                    // the strike price.
                                    if (nExpDate != 0 && -1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(10, m_nTimeStamp, nExpDate, ref nFlag))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                            "CCommonFunctions.CheckForExpiry()<DGCX FAO> Failed . ", 1);
                                        return;
                                    }
                                    if (nFlag == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                   "IsUserPrivilegesAllowed() <DGXC FAO> Failed . ", 1);
                                        return;
                                    }
                                    nStrikePrice = Convert.ToInt32(strArray[5]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[6]);
                                    // The DGCX CreateKey takes the same arguments as the MCX FAO
                                    // one: group, segment, token, scrip length, expiry, strike and
                                    // text bytes.
                                    if (-1 == TickerPlant_DGCX.CDGCXFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, nScripLen, nExpDate, nStrikePrice, ByteArr, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CMCXFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // A key found in the table is added to arrDGCXFAO for
                                    // ProcessDGCXFAODelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        arrDGCXFAO.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 13: //Precious metal
                    {
                        switch (nExchange)
                        {
                            //PRECIOUSMETAL Exchange
                            case 1:
                                {
                                    // A 0 from the privilege check is logged and ends the call
                                    // before any fields are read.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() ,<PRECUIOUSMETAL> Failed . ", 1);
                                        return;
                                    }
                                    strXChgCode = "";

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    // The precious-metal key reads the token from field 2 and a
                                    // text field from field 3. CreateKey writes its output through
                                    // strXChgCode.
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    if (-1 == TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ref strXChgCode))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrPRECIOUSMETAL.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 40: //NSEL
                    {
                        switch (nExchange)
                        {
                            //NSEL SPOT Exchange
                            case 1:
                                {
                                    // NSEL spot reads the token from field 2, an exchange type
                                    // from field 3 and a text field from field 4, and does no
                                    // expiry check.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed()<NSEL SPOT> Failed . ", 1);
                                        return;
                                    }
                                    strXChgCode = "";

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    nExchangeType = Convert.ToInt32(strArray[3]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[4]);
                                    // This CreateKey takes both the numeric exchange type and the
                                    // text bytes. A -1 result is logged and ends the call.
                                    if (-1 == TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey(nMsgType, nExchange, nToken,
                                                                            nExchangeType, ByteArr, ref strXChgCode))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CMCXSpotTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrNSELSpot.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 52: //SMX
                    {
                        switch (nExchange)
                        {
                            case 1: //SMX FAO Exchange
                                {
                                    // SMX FAO uses the MCX FAO field layout of token, scrip
                                    // length, expiry, strike and text in fields 2 to 6.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(52, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() Failed . ", 1);
                                        return;
                                    }
                                    nFlag = 1;

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    nScripLen = Convert.ToInt32(strArray[3]);
                                    nExpDate = Convert.ToInt32(strArray[4]);
                                    // A zero expiry skips both CheckForExpiry and the nFlag test,
                                    // because both sit inside this block.
                                    if (nExpDate != 0)
                                    {
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(52, m_nTimeStamp, nExpDate, ref nFlag))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                "CCommonFunctions.CheckForExpiry()<SMX FAO> Failed . ", 1);
                                            return;
                                        }

                                        if (nFlag == 0)
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                       "IsUserPrivilegesAllowed() <SMX FAO> Failed . ", 1);
                                            return;
                                        }
                                    }
                                    nStrikePrice = Convert.ToInt32(strArray[5]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[6]);
                                    // The key is built from all parsed parts, as for MCX FAO.
                                    if (-1 == TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, nScripLen, nExpDate, nStrikePrice, ByteArr, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CSMXFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // A key found in the table is added to arrSMXFAO for
                                    // ProcessSMXFAODelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        arrSMXFAO.Add(strKey);
                                    }


                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 54: //LIFFE
                    {
                        switch (nExchange)
                        {
                            //LIFFE FAO Exchange
                            case 1:
                                {
                                    // LIFFE FAO reads the token from field 2 and a text field from
                                    // field 3. It takes the expiry from m_objLIFFEDataInfo rather
                                    // than from the key.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() <LIFFE FAO> Failed . ", 1);
                                        return;
                                    }
                                    nFlag = 1;
                                    nExpDate = 0;

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    if (-1 == m_objLIFFEDataInfo.GetExpiryDate(nToken, ByteArr, ref nExpDate))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                           "GetExpiryDate() <LIFFE FAO>  Failed . ", 1);
                                        return;
                                    }
                                    // As with COMEX and NYMEX, an expiry of 0 skips the expiry
                                    // test and the key is still built.
                                    if (nExpDate != 0)
                                    {
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(54, m_nTimeStamp, nExpDate, ref nFlag))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                "CCommonFunctions.CheckForExpiry() <LIFFE FAO> Failed . ", 1);
                                            return;
                                        }

                                        if (nFlag == 0)
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                       "CCommonFunctions.CheckForExpiry() <LIFFE FAO> Failed . ", 1);
                                            return;
                                        }
                                    }
                                    // The LIFFE key uses only the group, segment, token and text
                                    // bytes.
                                    if (-1 == TickerPlant_LIFFE.CLIFFEFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CLIFFEFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // The matched entry is removed and the key is queued for
                                    // ProcessLIFFEFAODelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrLIFFEFAO.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 57: //DCE
                    {
                        switch (nExchange)
                        {
                            //DCE FAO Exchange
                            case 1:
                                {
                                    // DCE FAO follows the COMEX flow: the token comes from field 2
                                    // and a text field from field 3, and the expiry comes from a
                                    // data-info lookup. Group code 57 goes to both the privilege
                                    // check and CheckForExpiry.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(57, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() <DCE FAO> Failed . ", 1);
                                        return;
                                    }
                                    nFlag = 1;
                                    nExpDate = 0;

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    if (-1 == m_objCOMEXDataInfo.GetExpiryDate(nToken, ByteArr, ref nExpDate))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                           "GetExpiryDate() <COMEX FAO>  Failed . ", 1);
                                        return;
                                    }
                                    // An expiry of 0 skips the expiry test, so the key is still
                                    // built and looked up.
                                    if (nExpDate != 0)
                                    {
                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(57, m_nTimeStamp, nExpDate, ref nFlag))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                "CCommonFunctions.CheckForExpiry() <DCE FAO> Failed . ", 1);
                                            return;
                                        }

                                        if (nFlag == 0)
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                       "CCommonFunctions.CheckForExpiry() <DCE FAO> Failed . ", 1);
                                            return;
                                        }
                                    }
                                    // The DCE key uses only the group, segment, token and text
                                    // bytes. A -1 result is logged and ends the call.
                                    if (-1 == TickerPlant_DCE.CDCEFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CDCEFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrDCEFAO.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 60: //ACE
                    {
                        switch (nExchange)
                        {
                            //ACE FAO Exchange
                            case 1:
                                {
                                    m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1);
                                    nFlag = 1;

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[3]);
                                    ByteArr1 = Encoding.ASCII.GetBytes(strArray[4]);
                                    // The expiry is fixed at 0 and still passed to CheckForExpiry.
                                    // The outcome therefore depends only on how that function
                                    // treats a zero expiry for group 60.
                                    nExpDate = 0;
                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(60, m_nTimeStamp, nExpDate, ref nFlag))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                            "CCommonFunctions.CheckForExpiry()<ACE FAO> Failed . ", 1);
                                        return;
                                    }
                                    if (nFlag == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                   "IsUserPrivilegesAllowed() <ACE FAO> Failed . ", 1);
                                        return;
                                    }
                                    // CreateKey receives both text arrays in field order 3 then 4.
                                    if (-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ByteArr1, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CACEFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // A key found in the table is added to arrACEFAO for
                                    // ProcessACEFAODelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        arrACEFAO.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case 66: //ICEX
                    {
                        switch (nExchange)
                        {
                            //ICEX FAO Exchange
                            case 1:
                                {
                                    // ICEX FAO reads the token from field 2, text fields from
                                    // fields 4 and 5, the expiry from field 6, the strike from
                                    // field 7 and a text field from field 8. Field 3 is never
                                    // read.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed() Failed . ", 1);
                                        return;
                                    }
                                    nFlag = 1;

                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    // The fields are read out of index order. Field 4 goes into
                                    // ByteArr and field 5 into ByteArr1, and CreateKey takes them
                                    // in that order, followed by the expiry and strike.
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[4]);
                                    nExpDate = Convert.ToInt32(strArray[6]);
                                    ByteArr1 = Encoding.ASCII.GetBytes(strArray[5]);
                                    // The expiry from field 6 is always checked here, including a
                                    // value of 0. The nFlag result gates reading the strike price
                                    // and field 8.
                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(66, m_nTimeStamp, nExpDate, ref nFlag))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                            "CCommonFunctions.CheckForExpiry()<MCX FAO> Failed . ", 1);
                                        return;
                                    }
                                    if (nFlag == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                                   "IsUserPrivilegesAllowed() <MCX FAO> Failed . ", 1);
                                        return;
                                    }
                                    nStrikePrice = Convert.ToInt32(strArray[7]);
                                    ByteArr2 = Encoding.ASCII.GetBytes(strArray[8]);
                                    // The ICEX key combines the token, the field-4 and field-5
                                    // bytes, the expiry, the strike and the field-8 bytes.
                                    if (-1 == TickerPlant_ICEX.CICEXFAOTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ByteArr1, nExpDate, nStrikePrice, ByteArr2, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()",
                                                            "CMCXFAOTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        arrICEXFAO.Add(strKey);
                                    }
                                }
                                break;
                            //ICEX Spot Exchange
                            case 2:
                                {
                                    // ICEX spot reads the same fields as ICEX FAO but does no
                                    // expiry check. All fields are parsed before CreateKey is
                                    // called.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 2) == 0)
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "IsUserPrivilegesAllowed()<MCX SPOT> Failed . ", 1);
                                        return;
                                    }
                                    //Get Informtion from Query String 
                                    nToken = Convert.ToInt32(strArray[2]);
                                    ByteArr = Encoding.ASCII.GetBytes(strArray[4]);
                                    nExpDate = Convert.ToInt32(strArray[6]);
                                    nStrikePrice = Convert.ToInt32(strArray[7]);
                                    ByteArr2 = Encoding.ASCII.GetBytes(strArray[8]);
                                    ByteArr1 = Encoding.ASCII.GetBytes(strArray[5]);
                                    // CICEXSpotTouchlineDetail.CreateKey takes the same argument
                                    // order as the FAO version. A -1 result is logged and ends the
                                    // call.
                                    if (-1 == TickerPlant_ICEX.CICEXSpotTouchlineDetail.CreateKey(nMsgType, nExchange, nToken, ByteArr, ByteArr1, nExpDate, nStrikePrice, ByteArr2, ref strKey))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "CMCXSpotTouchlineDetail.CreateKey() Failed . ", 1);
                                        return;
                                    }
                                    // The matched entry is removed and the key is queued for
                                    // ProcessICEXSpotDelBCastRequest.
                                    if (m_objChartInfoHashTable.ContainsKey(strKey))
                                    {
                                        m_objChartInfoHashTable.Remove(strKey); //Remove request from the hashtable
                                        arrICEXSpot.Add(strKey);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
            //BroadCast the Removed request to Server
            if (arrBSEEQ.Count > 0)
            {
                // Broadcast phase: each non-empty list goes to its segment's delete-request method
                // with 1 as the second argument. A -1 result logs and returns. Since at most one
                // list is non-empty, that early return never skips another pending list.
                if (-1 == ProcessBSEEQDelBCastRequest(arrBSEEQ, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessBSEEQDelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrMCXFAO.Count > 0)
            {
                // MCX FAO keys queued above go out through ProcessMCXFAODelBCastRequest. A -1
                // result is logged and ends the call.
                if (-1 == ProcessMCXFAODelBCastRequest(arrMCXFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessMCXFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrMCXSpot.Count > 0)
            {
                // This sends the MCX spot list. A failure returns before the remaining lists are
                // checked.
                if (-1 == ProcessMCXSpotDelBCastRequest(arrMCXSpot, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessMCXSpotDelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrNCDEXFAO.Count > 0)
            {
                // This sends the NCDEX F&O list to ProcessNCDEXFAODelBCastRequest.
                if (-1 == ProcessNCDEXFAODelBCastRequest(arrNCDEXFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessNCDEXFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrNCDEXSpot.Count > 0)
            {
                // This sends the NCDEX spot list. The return code convention is the same: -1 means
                // failure.
                if (-1 == ProcessNCDEXSpotDelBCastRequest(arrNCDEXSpot, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessNCDEXSpotDelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrCOMEXFAO.Count > 0)
            {
                // This sends the COMEX F&O list. Its entries were removed from the chart table
                // before this call.
                if (-1 == ProcessCOMEXFAODelBCastRequest(arrCOMEXFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessCOMEXFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrNYMEXFAO.Count > 0)
            {
                // This sends the NYMEX F&O list. A -1 result is logged and ends the call.
                if (-1 == ProcessNYMEXFAODelBCastRequest(arrNYMEXFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessNYMEXFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrNSEEQ.Count > 0)
            {
                // This sends the NSE equity list to ProcessNSEEQDelBCastRequest.
                if (-1 == ProcessNSEEQDelBCastRequest(arrNSEEQ, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessNSEEQDelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrNSEFAO.Count > 0)
            {
                // This sends the NSE F&O list to ProcessNSEFAODelBCastRequest.
                if (-1 == ProcessNSEFAODelBCastRequest(arrNSEFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessNSEFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrPRECIOUSMETAL.Count > 0)
            {
                // This sends the precious-metal list. Its log text differs only in spacing from
                // the others.
                if (-1 == ProcessPRECIOUSMETALDelBCastRequest(arrPRECIOUSMETAL, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessPRECIOUSMETALDelBCastRequest() Failed.", 1);
                    return;
                }
            }
            if (arrSMXFAO.Count > 0)
            {
                // This sends the SMX F&O list to ProcessSMXFAODelBCastRequest.
                if (-1 == ProcessSMXFAODelBCastRequest(arrSMXFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessSMXFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrDGCXFAO.Count > 0)
            {
                // This sends the DGCX F&O list to ProcessDGCXFAODelBCastRequest.
                if (-1 == ProcessDGCXFAODelBCastRequest(arrDGCXFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessDGCXFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrLIFFEFAO.Count > 0)
            {
                // This sends the LIFFE F&O list. A -1 result is logged and ends the call.
                if (-1 == ProcessLIFFEFAODelBCastRequest(arrLIFFEFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessLIFFEFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrDCEFAO.Count > 0)
            {
                // This sends the DCE F&O list to ProcessDCEFAODelBCastRequest.
                if (-1 == ProcessDCEFAODelBCastRequest(arrDCEFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessDCEFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrACEFAO.Count > 0)
            {
                // This sends the ACE F&O list to ProcessACEFAODelBCastRequest.
                if (-1 == ProcessACEFAODelBCastRequest(arrACEFAO, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessACEFAODelBCastRequest() Failed . ", 1);
                    return;
                }
            }
            if (arrNSELSpot.Count > 0)
            {
                // This is the last list checked. A failure is only logged, because the method ends
                // right after this block anyway.
                if (-1 == ProcessNSELSPOTDelBCastRequest(arrNSELSpot, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessChartDeleteBCastKey()", "ProcessNSELSPOTDelBCastRequest() Failed . ", 1);

                }
            }
        }
        #endregion

    }
}
