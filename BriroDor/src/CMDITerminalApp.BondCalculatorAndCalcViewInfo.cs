/*
 * Turns one pipe-separated key from a bond calculator or bond calc view form into a touchline
 * request for an NSE WDM, NSE corporate bond, CCIL or FIMMDA instrument. When the form still holds
 * that key, it also builds a profile request for the same instrument. Each of the three methods
 * splits the key and picks a branch from its first two fields. It then checks the user's privilege
 * for that pair, resolves or decodes the scrip, and calls the matching touchline method with the
 * form. The profile request is gathered in a local list and handed to that feed's
 * control-broadcast method with 1 as its second argument; since one key selects one branch, each
 * call sends at most one broadcast. All three return 0 on success, on a denied privilege or on
 * codes they do not handle, and -1 when a logged lookup, touchline or broadcast step fails.
 */
using System;
using System.Collections;



using System.IO.Ports;

using System.Windows.Forms;

using System.Configuration.Install;

namespace BriroDor
{
	public partial class CMDITerminalApp:System.Windows.Forms.Form
    {
        /************************************************************************/
        /*                      BOND CALCULATOR                                 */
        /************************************************************************/
       
        public short ProcessBondCalculatorInfo(TickerPlant_UI.CFrmBondCalculator f_objBondCalculator, string f_strKeys)
        {


            // ProcessBondCalculatorInfo reads the key as exchange code, FT code, exchange ID and
            // then one or more scrip fields; for example "4|4|17|ABC" gives nExh 4, nFTCode 4,
            // exchange ID 17 and the ASCII bytes of "ABC". One request list per feed is declared
            // here, but only the list of the branch the key selects can receive an entry.
            TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq tagNSEWDMProfileData;
            ArrayList objArrayListNSEWDMProfileReq = new ArrayList();

            ArrayList objArrayListCCILRBINDSOMProfileReq = new ArrayList();

            TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq tagCCILRBINDSOMProfileData;


            ArrayList ObjArrayListFIMMDAProfileReq = new ArrayList();
           
            TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq tagFIMMDAProfileData;



            ArrayList objArrayNSECORPBONDProfileReq = new ArrayList();

            TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq tagNSECORPBONDProfileData;

            string strkeys = f_strKeys;

            string[] words;
            int nExh, nFTCode;

            // Split keeps empty fields, so "4||17|ABC" yields an empty words[1], and
            // Convert.ToInt32 throws FormatException on it. A key with fewer fields than the
            // chosen branch reads throws IndexOutOfRangeException. Neither exception is caught in
            // this method.
            words = strkeys.Split('|');
            nExh = Convert.ToInt32(words[0].ToString());
            nFTCode = Convert.ToInt32(words[1].ToString());




            // An exchange code that matches no case, like case 25 below, skips straight to the
            // flush phase with every list empty, so the method returns 0 without touching the
            // form.
            switch(nExh)
            {

                /************* NSE-WDM ********************/

                case 4:

                    // Under exchange 4, FT code 4 takes the WDM route and FT code 5 the corporate
                    // bond route; any other FT code leaves every list empty and ends in a plain
                    // return of 0.
                    switch(nFTCode)
                    {
                        case 4:

                            // A denied privilege returns 0, the same value as success, so the
                            // caller cannot tell the two apart from the result; in that case the
                            // form gets no touchline and nothing is broadcast.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) == 0)
                            {

                                return 0;
                            }

                            int nNSEWDMExchID;
                            byte[] btNSEWDMScripName;

                            // words[2] is the exchange ID used for both the scrip lookup and the
                            // touchline call. words[3] is encoded as ASCII, so any non-ASCII
                            // character becomes '?' before the lookup compares it.
                            nNSEWDMExchID = Convert.ToInt32(words[2]);
                            btNSEWDMScripName = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            TickerPlant_NSE.CTickerPlantNSEWDMScripInfo objNSEWDMScripInfo = new TickerPlant_NSE.CTickerPlantNSEWDMScripInfo();

                            // The lookup fills objNSEWDMScripInfo through ref; the touchline and
                            // profile steps below read its symbol and FT code, so they must stay
                            // after this check.
                            if (-1 == m_objNSEDataInfo.GetNSEWDMScrip(nNSEWDMExchID, btNSEWDMScripName, ref objNSEWDMScripInfo))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "GetNSEWDMScrip()", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                            // The touchline call uses the symbol held by the looked-up scrip, not
                            // the raw bytes taken from the key.
                            if (-1 == ProcessNSEWDMTouchlineScrip(f_objBondCalculator, nNSEWDMExchID, objNSEWDMScripInfo.m_objScripDetail.m_btSymbol))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessNSEWDMTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                            tagNSEWDMProfileData = new TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq();


                            // The profile FT code comes from the scrip detail rather than from any
                            // field of the key.
                            tagNSEWDMProfileData.FTCode = objNSEWDMScripInfo.m_objScripDetail.m_nFTCode;

                            tagNSEWDMProfileData.Symbol = objNSEWDMScripInfo.m_objScripDetail.m_btSymbol;

                            // The touchline has already been requested by this point; the profile
                            // request is queued only if the form still holds this exact key
                            // string, otherwise the method ends with 0 and no broadcast.
                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                objArrayListNSEWDMProfileReq.Add(tagNSEWDMProfileData);
                            }

                           

                            break;


                        case 5:

                            // Same privilege gate as the WDM route, checked with FT code 5; a
                            // denial returns 0 before the key's remaining fields are parsed.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 5) == 0)
                            {

                                return 0;
                            }

                           

                            int nNSECORPBONDExchID;
                            byte[] btNSECORPBONDScripName;

                            nNSECORPBONDExchID = Convert.ToInt32(words[2]);
                            btNSECORPBONDScripName = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo objNSECORPBONDScripInfo = new TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo();

                            // The corporate bond lookup mirrors the WDM one: a -1 is logged and
                            // returned before any touchline is requested.
                            if (-1 == m_objNSEDataInfo.GetNSECORPBONDScrip(nNSECORPBONDExchID, btNSECORPBONDScripName, ref objNSECORPBONDScripInfo))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "GetNSECORPBONDScrip()", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                
                                return -1;
                            }

                            // This route passes m_btFIMSymbol, and the profile Symbol below takes
                            // the same field, so the touchline and the profile request name the
                            // instrument the same way.
                            if (-1 == ProcessNSECORPBONDTouchlineScrip(f_objBondCalculator, nNSECORPBONDExchID, objNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessNSECORPBONDTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                               
                                return -1;
                            }

                            tagNSECORPBONDProfileData = new TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq();

                            // As on the WDM route, the FT code is taken from the looked-up scrip
                            // detail, not from the key.
                            tagNSECORPBONDProfileData.FTCode = objNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode;

                            tagNSECORPBONDProfileData.Symbol = objNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol;

                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                objArrayNSECORPBONDProfileReq.Add(tagNSECORPBONDProfileData);
                            }

                            break;
                    }
                    break;
/*****************************************************************/

/*************************  CCIL  **********************************/

                case 24:

                    // Only FT code 1 is handled under exchange 24; any other FT code sends nothing
                    // and returns 0.
                    switch(nFTCode)
                    {
                            case 1:
                           
                           if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) == 0)
                            {

                                 return 0;
                             }

                            int nCCILExchID;
                            byte[] btscripISIN;
                            byte[] btScripInstrument;
                            byte[] btScripSettlementIndicator;
                            byte[] btScripISD;
                            byte[] btScripMarketType;
                            byte[] btScripBookIndicator;
                            Byte btSymboltype;
                            
                            
                            // The CCIL key carries the instrument fields themselves, in order:
                            // exchange ID, ISIN, instrument, settlement indicator, short
                            // description, market type, book indicator and symbol type, in
                            // words[2] to words[9]. No scrip lookup is done on this route, so the
                            // key must hold every field.
                            nCCILExchID = Convert.ToInt32(words[2]);

                            btscripISIN = new byte[101];
                            // After this line each array holds exactly as many bytes as its field
                            // has characters; the fixed sizes matter only for the profile copies
                            // made further down.
                            btscripISIN = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            btScripInstrument = new byte[5];
                            btScripInstrument = System.Text.Encoding.ASCII.GetBytes(words[4]);

                            btScripSettlementIndicator = new byte[5];
                            btScripSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(words[5]);

                            btScripISD = new byte[21];
                            btScripISD = System.Text.Encoding.ASCII.GetBytes(words[6]);

                            btScripMarketType = new byte[5];
                            btScripMarketType = System.Text.Encoding.ASCII.GetBytes(words[7]);

                            btScripBookIndicator = new byte[5];
                            btScripBookIndicator = System.Text.Encoding.ASCII.GetBytes(words[8]);

                            // Convert.ToChar(string) needs a field of exactly one character and
                            // throws FormatException otherwise. The char is then stored as its
                            // code, so "B" becomes 66, and a char above 255 makes Convert.ToByte
                            // throw OverflowException.
                            btSymboltype = Convert.ToByte(Convert.ToChar(words[9]));
                            
                            
                            short nCCILTouchlineIndex = 0;

                            // A failed CCIL touchline is logged and returns -1, as on the NSE path.
                            if (-1 == ProcessCCILRBINDSOMTouchlineScrip(f_objBondCalculator, nCCILExchID, btScripInstrument, btScripISD, btScripSettlementIndicator, btscripISIN, btScripMarketType, btScripBookIndicator, btSymboltype, ref nCCILTouchlineIndex))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessCCILRBINDSOMTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                        
                            // The profile request is built only after the touchline call has
                            // returned something other than -1.
                            tagCCILRBINDSOMProfileData = new TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq();
                            
                            // Unlike the NSE routes, the profile FT code is the exchange ID parsed
                            // from words[2], since there is no looked-up scrip to take one from.
                            tagCCILRBINDSOMProfileData.FTCode = nCCILExchID;

                            tagCCILRBINDSOMProfileData.ISIN= new byte[101];
                            // BlockCopy writes into a fresh zeroed array from offset 0, so a
                            // shorter field leaves trailing zeros; for example, a 12-character
                            // ISIN fills bytes 0 to 11 and leaves 12 to 100 as 0. A field longer
                            // than the target array makes BlockCopy throw ArgumentException.
                            Buffer.BlockCopy(btscripISIN, 0, tagCCILRBINDSOMProfileData.ISIN, 0, btscripISIN.Length);

                            tagCCILRBINDSOMProfileData.Instrument = new byte[5];
                            // Instrument, settlement indicator, market type and book indicator
                            // each get 5 bytes, so each of those fields may be at most 5 ASCII
                            // characters; "AB" becomes 65, 66, 0, 0, 0.
                            Buffer.BlockCopy(btScripInstrument, 0, tagCCILRBINDSOMProfileData.Instrument, 0,btScripInstrument.Length);

                            tagCCILRBINDSOMProfileData.SettlementIndicator = new byte[5];
                            Buffer.BlockCopy(btScripSettlementIndicator, 0, tagCCILRBINDSOMProfileData.SettlementIndicator, 0, btScripSettlementIndicator.Length);

                            tagCCILRBINDSOMProfileData.InstrumentShortDescription = new byte[21];
                            // The short description gets 21 bytes, so words[6] may be at most 21
                            // characters.
                            Buffer.BlockCopy(btScripISD, 0, tagCCILRBINDSOMProfileData.InstrumentShortDescription,0, btScripISD.Length);

                            tagCCILRBINDSOMProfileData.MarketType = new byte[5];
                            Buffer.BlockCopy(btScripMarketType, 0, tagCCILRBINDSOMProfileData.MarketType, 0, btScripMarketType.Length);

                            tagCCILRBINDSOMProfileData.BookIndicator = new byte[5];
                            Buffer.BlockCopy(btScripBookIndicator, 0, tagCCILRBINDSOMProfileData.BookIndicator, 0, btScripBookIndicator.Length);

                            tagCCILRBINDSOMProfileData.SymbolType = btSymboltype;

                            // The same key-exists gate as the NSE routes decides whether this
                            // profile request is broadcast.
                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                objArrayListCCILRBINDSOMProfileReq.Add(tagCCILRBINDSOMProfileData);
                            }

                            break;
                    }
                    break;
/*******************************************************************/

/***************************  FIMMDA  ******************************/



                case 26:
                    // FIMMDA handles FT code 2 only; any other FT code leaves the lists empty.
                    switch(nFTCode)
                    {
                        case 2:

                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2) == 0)
                            {

                                return 0;
                            }

                            int nFIMMDAExchID;
                            byte[] btScripSymbol;


                            nFIMMDAExchID = Convert.ToInt32(words[2]);
                            // The key's symbol bytes go straight to the touchline call, with no
                            // scrip lookup on this route.
                            btScripSymbol = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            // A failed FIMMDA touchline is also logged and returns -1.
                            if (-1 == ProcessFIMMDABenchmarkIndexTouchLineScrip(f_objBondCalculator, nFIMMDAExchID, btScripSymbol))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessFIMMDABenchmarkIndexTouchLineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                            tagFIMMDAProfileData = new TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq();

                            // Symbol is a 26-byte zero-padded copy of the key's symbol, so a
                            // symbol longer than 26 ASCII characters makes BlockCopy throw. FTCode
                            // again takes the exchange ID from words[2].
                            tagFIMMDAProfileData.Symbol = new byte[26];
                            tagFIMMDAProfileData.FTCode = nFIMMDAExchID;
                            Buffer.BlockCopy(btScripSymbol,0,tagFIMMDAProfileData.Symbol,0,btScripSymbol.Length);

                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                ObjArrayListFIMMDAProfileReq.Add(tagFIMMDAProfileData);
                            }

                            break;
                    }

                    break;

/********************************************************************/





                case 25:
                    // Case 25 is listed but does nothing, so such a key reaches the flush phase
                    // with every list empty and returns 0.
                    break;

            }






            // Flush phase: each non-empty list goes to its feed's control-broadcast method with 1
            // as the second argument. Because the switch above fills at most one list, at most one
            // of these four blocks runs per call.
            if(objArrayListNSEWDMProfileReq.Count>0)
            {
                if (-1 == ProcessNSEWDMCntrlBCast(objArrayListNSEWDMProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessNSEWDMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    // A failed broadcast is logged and returns -1 at once; the touchline already
                    // requested for the key is not undone.
                    return -1;
                }

                // The list is cleared only after a successful send.
                objArrayListNSEWDMProfileReq.Clear();
            }

            // The corporate bond list has its own broadcast method; only this method and
            // ProcessBondCalcViewInfo carry this list.
            if (objArrayNSECORPBONDProfileReq.Count > 0)
            {
                if (-1 == ProcessNSECORPBONDCntrlBCast(objArrayNSECORPBONDProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessNSEWDMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                    
                    return -1;
                }

                objArrayNSECORPBONDProfileReq.Clear();
            }


            // The CCIL request carries the padded byte fields and symbol type built in the CCIL
            // branch.
            if (objArrayListCCILRBINDSOMProfileReq.Count > 0)
            {
                if (-1 == ProcessCCILRBINDSOMCntrlBCast(objArrayListCCILRBINDSOMProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessCCILRBINDSOMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    return -1;
                }

                objArrayListCCILRBINDSOMProfileReq.Clear();
            }


            // The FIMMDA request carries the 26-byte symbol and the exchange ID stored as its FT
            // code.
            if (ObjArrayListFIMMDAProfileReq.Count > 0)
            {
                if (-1 == ProcessFIMMDABenchmarkIndexCntrlBCast(ObjArrayListFIMMDAProfileReq, 1))

                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessFIMMDABenchmarkIndexCntrlBCast() Failed  .", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    return -1;
                }
                ObjArrayListFIMMDAProfileReq.Clear();
            }

        // Reaching here means the chosen branch's steps all returned something other than -1, or
        // no branch matched the key's codes.
        return 0;
        }

        /// <summary>
        /// ProcessBondCalcViewInfo repeats ProcessBondCalculatorInfo step for step for a
        /// CFrmBondCalcView form, with the same key layout, privilege pairs and flush order. The
        /// one difference in outcome is the FIMMDA touchline, whose -1 result returns 0 here with
        /// no log entry.
        /// </summary>
        public short ProcessBondCalcViewInfo(TickerPlant_UI.CFrmBondCalcView f_objBondCalculator, string f_strKeys)
        {


            TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq tagNSEWDMProfileData;
            ArrayList objArrayListNSEWDMProfileReq = new ArrayList();

            ArrayList objArrayListCCILRBINDSOMProfileReq = new ArrayList();

            TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq tagCCILRBINDSOMProfileData;


            ArrayList ObjArrayListFIMMDAProfileReq = new ArrayList();
           
            TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq tagFIMMDAProfileData;



            ArrayList objArrayNSECORPBONDProfileReq = new ArrayList();

            TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq tagNSECORPBONDProfileData;

            string strkeys = f_strKeys;

            string[] words;
            int nExh, nFTCode;

            // As in the calculator method, words[0] and words[1] choose the branch, and a missing
            // or non-numeric field throws before any privilege check runs.
            words = strkeys.Split('|');
            nExh = Convert.ToInt32(words[0].ToString());
            nFTCode = Convert.ToInt32(words[1].ToString());




            switch (nExh)
            {

                /************* NSE-WDM ********************/

                case 4:

                    // FT codes 4 and 5 under exchange 4 are routed exactly as in
                    // ProcessBondCalculatorInfo.
                    switch (nFTCode)
                    {
                        case 4:

                            // A denial returns 0, so the view form simply gets no data for this
                            // key.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) == 0)
                            {

                                return 0;
                            }

                            int nNSEWDMExchID;
                            byte[] btNSEWDMScripName;

                            nNSEWDMExchID = Convert.ToInt32(words[2]);
                            btNSEWDMScripName = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            TickerPlant_NSE.CTickerPlantNSEWDMScripInfo objNSEWDMScripInfo = new TickerPlant_NSE.CTickerPlantNSEWDMScripInfo();

                            // The WDM lookup must succeed before the view form is given a
                            // touchline; on -1 nothing has been sent yet.
                            if (-1 == m_objNSEDataInfo.GetNSEWDMScrip(nNSEWDMExchID, btNSEWDMScripName, ref objNSEWDMScripInfo))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "GetNSEWDMScrip()", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                            // The view form is passed in the place where the calculator method
                            // passes its calculator form.
                            if (-1 == ProcessNSEWDMTouchlineScrip(f_objBondCalculator, nNSEWDMExchID, objNSEWDMScripInfo.m_objScripDetail.m_btSymbol))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessNSEWDMTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                            tagNSEWDMProfileData = new TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq();


                            tagNSEWDMProfileData.FTCode = objNSEWDMScripInfo.m_objScripDetail.m_nFTCode;

                            tagNSEWDMProfileData.Symbol = objNSEWDMScripInfo.m_objScripDetail.m_btSymbol;

                            // IsKeyExist is asked of the view form, so whether a profile request
                            // is sent depends on that form's own set of keys.
                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                objArrayListNSEWDMProfileReq.Add(tagNSEWDMProfileData);
                            }

                           

                            break;


                        case 5:

                            // The corporate bond route is gated by the privilege pair 4 and 5, as
                            // in the calculator method.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 5) == 0)
                            {

                                return 0;
                            }

                           

                            int nNSECORPBONDExchID;
                            byte[] btNSECORPBONDScripName;

                            nNSECORPBONDExchID = Convert.ToInt32(words[2]);
                            btNSECORPBONDScripName = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo objNSECORPBONDScripInfo = new TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo();

                            if (-1 == m_objNSEDataInfo.GetNSECORPBONDScrip(nNSECORPBONDExchID, btNSECORPBONDScripName, ref objNSECORPBONDScripInfo))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "GetNSECORPBONDScrip()", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                
                                return -1;
                            }

                            // The FIM symbol from the looked-up scrip is used for both the
                            // touchline and the profile Symbol.
                            if (-1 == ProcessNSECORPBONDTouchlineScrip(f_objBondCalculator, nNSECORPBONDExchID, objNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessNSECORPBONDTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                               
                                return -1;
                            }

                            tagNSECORPBONDProfileData = new TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq();

                            tagNSECORPBONDProfileData.FTCode = objNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode;

                            tagNSECORPBONDProfileData.Symbol = objNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol;

                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                objArrayNSECORPBONDProfileReq.Add(tagNSECORPBONDProfileData);
                            }

                            break;
                    }
                    break;
                /*****************************************************************/

                /*************************  CCIL  **********************************/

                case 24:

                    // The CCIL route reads its fields from words[2] to words[9], like
                    // ProcessBondCalculatorInfo.
                    switch (nFTCode)
                    {
                        case 1:

                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) == 0)
                            {

                                return 0;
                            }

                            int nCCILExchID;
                            byte[] btscripISIN;
                            byte[] btScripInstrument;
                            byte[] btScripSettlementIndicator;
                            byte[] btScripISD;
                            byte[] btScripMarketType;
                            byte[] btScripBookIndicator;
                            Byte btSymboltype;


                            // Here the exchange ID comes from words[2]; the most-active variant
                            // below reads it from words[3].
                            nCCILExchID = Convert.ToInt32(words[2]);

                            btscripISIN = new byte[101];
                            btscripISIN = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            btScripInstrument = new byte[5];
                            btScripInstrument = System.Text.Encoding.ASCII.GetBytes(words[4]);

                            btScripSettlementIndicator = new byte[5];
                            btScripSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(words[5]);

                            btScripISD = new byte[21];
                            btScripISD = System.Text.Encoding.ASCII.GetBytes(words[6]);

                            btScripMarketType = new byte[5];
                            btScripMarketType = System.Text.Encoding.ASCII.GetBytes(words[7]);

                            btScripBookIndicator = new byte[5];
                            btScripBookIndicator = System.Text.Encoding.ASCII.GetBytes(words[8]);

                            // The symbol-type field must be a single character whose code fits in
                            // a byte, or the conversion throws.
                            btSymboltype = Convert.ToByte(Convert.ToChar(words[9]));


                            short nCCILTouchlineIndex = 0;

                            if (-1 == ProcessCCILRBINDSOMTouchlineScrip(f_objBondCalculator, nCCILExchID, btScripInstrument, btScripISD, btScripSettlementIndicator, btscripISIN, btScripMarketType, btScripBookIndicator, btSymboltype, ref nCCILTouchlineIndex))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessCCILRBINDSOMTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }


                            // This profile is built only when the CCIL touchline call did not
                            // return -1.
                            tagCCILRBINDSOMProfileData = new TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq();

                            // The parsed exchange ID doubles as the profile FT code on this route.
                            tagCCILRBINDSOMProfileData.FTCode = nCCILExchID;

                            tagCCILRBINDSOMProfileData.ISIN = new byte[101];
                            // Each copy zero-pads to its fixed size (101, 5, 5, 21, 5, 5) and
                            // throws if the ASCII field is longer.
                            Buffer.BlockCopy(btscripISIN, 0, tagCCILRBINDSOMProfileData.ISIN, 0, btscripISIN.Length);

                            tagCCILRBINDSOMProfileData.Instrument = new byte[5];
                            Buffer.BlockCopy(btScripInstrument, 0, tagCCILRBINDSOMProfileData.Instrument, 0, btScripInstrument.Length);

                            tagCCILRBINDSOMProfileData.SettlementIndicator = new byte[5];
                            Buffer.BlockCopy(btScripSettlementIndicator, 0, tagCCILRBINDSOMProfileData.SettlementIndicator, 0, btScripSettlementIndicator.Length);

                            tagCCILRBINDSOMProfileData.InstrumentShortDescription = new byte[21];
                            Buffer.BlockCopy(btScripISD, 0, tagCCILRBINDSOMProfileData.InstrumentShortDescription, 0, btScripISD.Length);

                            tagCCILRBINDSOMProfileData.MarketType = new byte[5];
                            Buffer.BlockCopy(btScripMarketType, 0, tagCCILRBINDSOMProfileData.MarketType, 0, btScripMarketType.Length);

                            tagCCILRBINDSOMProfileData.BookIndicator = new byte[5];
                            Buffer.BlockCopy(btScripBookIndicator, 0, tagCCILRBINDSOMProfileData.BookIndicator, 0, btScripBookIndicator.Length);

                            tagCCILRBINDSOMProfileData.SymbolType = btSymboltype;

                            // A profile request is queued only while the view form still holds the
                            // key.
                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                objArrayListCCILRBINDSOMProfileReq.Add(tagCCILRBINDSOMProfileData);
                            }

                            break;
                    }
                    break;
                /*******************************************************************/

                /***************************  FIMMDA  ******************************/



                case 26:
                    // The FIMMDA route reads the exchange ID and symbol from words[2] and
                    // words[3].
                    switch (nFTCode)
                    {
                        case 2:

                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2) == 0)
                            {

                                return 0;
                            }

                            int nFIMMDAExchID;
                            byte[] btScripSymbol;


                            nFIMMDAExchID = Convert.ToInt32(words[2]);
                            btScripSymbol = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            if (-1 == ProcessFIMMDABenchmarkIndexTouchLineScrip(f_objBondCalculator, nFIMMDAExchID, btScripSymbol))
                            {
                                // A -1 from the FIMMDA touchline returns 0 here with nothing
                                // logged, so the caller sees the same result as success, and no
                                // profile request is queued or broadcast.
                                return 0;
                            }

                            tagFIMMDAProfileData = new TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq();

                            // The symbol is zero-padded to 26 bytes; a longer symbol makes
                            // BlockCopy throw.
                            tagFIMMDAProfileData.Symbol = new byte[26];
                            tagFIMMDAProfileData.FTCode = nFIMMDAExchID;
                            Buffer.BlockCopy(btScripSymbol, 0, tagFIMMDAProfileData.Symbol, 0, btScripSymbol.Length);

                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                ObjArrayListFIMMDAProfileReq.Add(tagFIMMDAProfileData);
                            }

                            break;
                    }

                    break;
                /********************************************************************/


                case 25:
                    // Case 25 sends nothing and returns 0 through the empty flush below.
                    break;

            }






            // The flush order and the argument 1 match ProcessBondCalculatorInfo; only the one
            // list filled above can be non-empty.
            if (objArrayListNSEWDMProfileReq.Count > 0)
            {
                if (-1 == ProcessNSEWDMCntrlBCast(objArrayListNSEWDMProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessNSEWDMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    // The -1 is returned after the touchline for the key was already requested.
                    return -1;
                }

                objArrayListNSEWDMProfileReq.Clear();
            }

            // The corporate bond list is sent with its own broadcast method, separate from the WDM
            // one.
            if (objArrayNSECORPBONDProfileReq.Count > 0)
            {
                if (-1 == ProcessNSECORPBONDCntrlBCast(objArrayNSECORPBONDProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessNSEWDMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                    
                    return -1;
                }

                objArrayNSECORPBONDProfileReq.Clear();
            }


            // The CCIL list holds at most the one request built in the CCIL branch.
            if (objArrayListCCILRBINDSOMProfileReq.Count > 0)
            {
                if (-1 == ProcessCCILRBINDSOMCntrlBCast(objArrayListCCILRBINDSOMProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessCCILRBINDSOMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    return -1;
                }

                objArrayListCCILRBINDSOMProfileReq.Clear();
            }


            // The FIMMDA list is empty whenever the FIMMDA touchline failed, because that branch
            // returns early.
            if (ObjArrayListFIMMDAProfileReq.Count > 0)
            {
                if (-1 == ProcessFIMMDABenchmarkIndexCntrlBCast(ObjArrayListFIMMDAProfileReq, 1))

                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessFIMMDABenchmarkIndexCntrlBCast() Failed  .", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    return -1;
                }
                ObjArrayListFIMMDAProfileReq.Clear();
            }

            // 0 is also returned when no branch matched or the form no longer held the key.
            return 0;
        }


        /// <summary>
        /// ProcessBondCalcViewInfoForMostActive follows ProcessBondCalcViewInfo with two
        /// differences. It has no NSE corporate bond route, and its CCIL keys carry one extra
        /// field, so the instrument data is read from words[3] to words[10] and words[2] is never
        /// read on that route. Only three request lists are declared because of the missing
        /// corporate bond route.
        /// </summary>
        public short ProcessBondCalcViewInfoForMostActive(TickerPlant_UI.CFrmBondCalcView f_objBondCalculator, string f_strKeys)
        {


            TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq tagNSEWDMProfileData;
            ArrayList objArrayListNSEWDMProfileReq = new ArrayList();

            ArrayList objArrayListCCILRBINDSOMProfileReq = new ArrayList();

            TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq tagCCILRBINDSOMProfileData;


            ArrayList ObjArrayListFIMMDAProfileReq = new ArrayList();
           
            TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq tagFIMMDAProfileData;

            string strkeys = f_strKeys;

            string[] words;
            int nExh, nFTCode;

            // The key is split on '|' as in the other two methods; the first two fields still
            // choose the branch.
            words = strkeys.Split('|');
            nExh = Convert.ToInt32(words[0].ToString());
            nFTCode = Convert.ToInt32(words[1].ToString());




            // Exchange codes 4, 24 and 26 have branches; 25 and any other code fall to the flush
            // with nothing queued.
            switch (nExh)
            {

                /************* NSE-WDM ********************/

                case 4:

                    // Only FT code 4 is handled here; a key with FT code 5, which the other two
                    // methods send to the corporate bond feed, leaves every list empty and returns
                    // 0.
                    switch (nFTCode)
                    {
                        case 4:

                            // The WDM privilege pair is checked before any field beyond the first
                            // two is parsed.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) == 0)
                            {

                                return 0;
                            }

                            int nNSEWDMExchID;
                            byte[] btNSEWDMScripName;

                            nNSEWDMExchID = Convert.ToInt32(words[2]);
                            btNSEWDMScripName = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            TickerPlant_NSE.CTickerPlantNSEWDMScripInfo objNSEWDMScripInfo = new TickerPlant_NSE.CTickerPlantNSEWDMScripInfo();

                            // The scrip is resolved from words[2] and words[3], as in the other
                            // methods.
                            if (-1 == m_objNSEDataInfo.GetNSEWDMScrip(nNSEWDMExchID, btNSEWDMScripName, ref objNSEWDMScripInfo))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "GetNSEWDMScrip()", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                            // The looked-up WDM symbol, not the key text, is what the touchline
                            // call receives.
                            if (-1 == ProcessNSEWDMTouchlineScrip(f_objBondCalculator, nNSEWDMExchID, objNSEWDMScripInfo.m_objScripDetail.m_btSymbol))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", " ProcessNSEWDMTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                return -1;
                            }

                            tagNSEWDMProfileData = new TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq();


                            tagNSEWDMProfileData.FTCode = objNSEWDMScripInfo.m_objScripDetail.m_nFTCode;

                            tagNSEWDMProfileData.Symbol = objNSEWDMScripInfo.m_objScripDetail.m_btSymbol;

                            // The profile request is sent only while the view form still holds the
                            // key.
                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                objArrayListNSEWDMProfileReq.Add(tagNSEWDMProfileData);
                            }
                            break;
                    }
                    break;


                 /*****************************************************************/
                /*************************  CCIL  **********************************/

                             case 24:

                                 // Only FT code 1 is handled for exchange 24.
                                 switch (nFTCode)
                                     {
                                             case 1:
                           
                                             if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) == 0)
                                                 {

                                                            return 0;
                                                 }

                                                     int nCCILExchID;
                                                     byte[] btscripISIN;
                                                     byte[] btScripInstrument;
                                                     byte[] btScripSettlementIndicator;
                                                     byte[] btScripISD;
                                                     byte[] btScripMarketType;
                                                     byte[] btScripBookIndicator;
                                                     Byte btSymboltype;
                            
                            
                                                     // For example, in "24|1|A|9|..." nCCILExchID is 9
                                                     // and "A" is never read, so these keys need at least
                                                     // 11 fields.
                                                     nCCILExchID = Convert.ToInt32(words[3]);

                                                     btscripISIN = new byte[101];
                                                     // ISIN, instrument, settlement indicator, short
                                                     // description, market type and book indicator come
                                                     // from words[4] to words[9], one position later than
                                                     // in the other methods.
                                                     btscripISIN = System.Text.Encoding.ASCII.GetBytes(words[4]);

                                                     btScripInstrument = new byte[5];
                                                     btScripInstrument = System.Text.Encoding.ASCII.GetBytes(words[5]);

                                                     btScripSettlementIndicator = new byte[5];
                                                     btScripSettlementIndicator = System.Text.Encoding.ASCII.GetBytes(words[6]);

                                                     btScripISD = new byte[21];
                                                     btScripISD = System.Text.Encoding.ASCII.GetBytes(words[7]);

                                                     btScripMarketType = new byte[5];
                                                     btScripMarketType = System.Text.Encoding.ASCII.GetBytes(words[8]);

                                                     btScripBookIndicator = new byte[5];
                                                     btScripBookIndicator = System.Text.Encoding.ASCII.GetBytes(words[9]);

                                                     // The symbol type is read from words[10]; it must be
                                                     // a single character with a code no greater than
                                                     // 255.
                                                     btSymboltype = Convert.ToByte(Convert.ToChar(words[10]));
                            
                            
                                        short nCCILTouchlineIndex = 0;

                                             // A failed CCIL touchline here is logged and
                                             // returns -1, as in the other methods.
                                             if (-1 == ProcessCCILRBINDSOMTouchlineScrip(f_objBondCalculator, nCCILExchID, btScripInstrument, btScripISD, btScripSettlementIndicator, btscripISIN, btScripMarketType, btScripBookIndicator, btSymboltype, ref nCCILTouchlineIndex))
                                                    {
                                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalcViewInfoForMostActive()", " ProcessCCILRBINDSOMTouchlineScrip() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);
                                                        return -1;
                                                    }

                        
                                                    // The profile is built from the same shifted fields
                                                    // that were sent to the touchline call.
                                                    tagCCILRBINDSOMProfileData = new TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq();
                            
                                                    // FT code is the exchange ID from words[3] on this
                                                    // route.
                                                    tagCCILRBINDSOMProfileData.FTCode = nCCILExchID;

                                                    tagCCILRBINDSOMProfileData.ISIN = new byte[101];
                                                    // Each BlockCopy zero-pads into its fixed-size array
                                                    // and throws if the field is longer than that array.
                                                    Buffer.BlockCopy(btscripISIN, 0, tagCCILRBINDSOMProfileData.ISIN, 0, btscripISIN.Length);

                                                    tagCCILRBINDSOMProfileData.Instrument = new byte[5];
                                                    Buffer.BlockCopy(btScripInstrument, 0, tagCCILRBINDSOMProfileData.Instrument, 0, btScripInstrument.Length);

                                                    tagCCILRBINDSOMProfileData.SettlementIndicator = new byte[5];
                                                    Buffer.BlockCopy(btScripSettlementIndicator, 0, tagCCILRBINDSOMProfileData.SettlementIndicator, 0, btScripSettlementIndicator.Length);

                                                    tagCCILRBINDSOMProfileData.InstrumentShortDescription = new byte[21];
                                                    Buffer.BlockCopy(btScripISD, 0, tagCCILRBINDSOMProfileData.InstrumentShortDescription,0, btScripISD.Length);

                                                    tagCCILRBINDSOMProfileData.MarketType = new byte[5];
                                                    Buffer.BlockCopy(btScripMarketType, 0, tagCCILRBINDSOMProfileData.MarketType, 0, btScripMarketType.Length);

                                                    tagCCILRBINDSOMProfileData.BookIndicator = new byte[5];
                                                    Buffer.BlockCopy(btScripBookIndicator, 0, tagCCILRBINDSOMProfileData.BookIndicator, 0, btScripBookIndicator.Length);

                                                    tagCCILRBINDSOMProfileData.SymbolType = btSymboltype;

                                                    // Queued only if the view form still holds the full
                                                    // key string, including the extra field.
                                                    if (f_objBondCalculator.IsKeyExist(f_strKeys))
                                                        {
                                                            objArrayListCCILRBINDSOMProfileReq.Add(tagCCILRBINDSOMProfileData);
                                                        }

                            break;
                    }
                    break;
                /*******************************************************************/

                /***************************  FIMMDA  ******************************/



                case 26:
                    // The FIMMDA key is not shifted: the exchange ID and symbol still come from
                    // words[2] and words[3].
                    switch (nFTCode)
                    {
                        case 2:

                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2) == 0)
                            {

                                return 0;
                            }

                            int nFIMMDAExchID;
                            byte[] btScripSymbol;


                            nFIMMDAExchID = Convert.ToInt32(words[2]);
                            btScripSymbol = System.Text.Encoding.ASCII.GetBytes(words[3]);

                            if (-1 == ProcessFIMMDABenchmarkIndexTouchLineScrip(f_objBondCalculator, nFIMMDAExchID, btScripSymbol))
                            {
                                // As in ProcessBondCalcViewInfo, a -1 from the FIMMDA touchline
                                // returns 0 with no log entry and nothing queued.
                                return 0;
                            }

                            tagFIMMDAProfileData = new TickerPlant_FIMMDA.tagInfoFeedFIMMDAProfileReq();

                            // The symbol is zero-padded to 26 bytes, and a longer symbol makes
                            // BlockCopy throw.
                            tagFIMMDAProfileData.Symbol = new byte[26];
                            tagFIMMDAProfileData.FTCode = nFIMMDAExchID;
                            Buffer.BlockCopy(btScripSymbol, 0, tagFIMMDAProfileData.Symbol, 0, btScripSymbol.Length);

                            if (f_objBondCalculator.IsKeyExist(f_strKeys))
                            {
                                ObjArrayListFIMMDAProfileReq.Add(tagFIMMDAProfileData);
                            }

                            break;
                    }

                    break;

                /********************************************************************/

                case 25:
                    // Case 25 queues nothing and ends with 0.
                    break;
            }






            // Only three lists are flushed here; with at most one filled, at most one broadcast
            // runs.
            if (objArrayListNSEWDMProfileReq.Count > 0)
            {
                if (-1 == ProcessNSEWDMCntrlBCast(objArrayListNSEWDMProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessNSEWDMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    // On a failed WDM broadcast, the later blocks are skipped and the method
                    // returns -1.
                    return -1;
                }

                objArrayListNSEWDMProfileReq.Clear();
            }

            // The CCIL request built from the shifted key fields is sent here.
            if (objArrayListCCILRBINDSOMProfileReq.Count > 0)
            {
                if (-1 == ProcessCCILRBINDSOMCntrlBCast(objArrayListCCILRBINDSOMProfileReq, 1))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessCCILRBINDSOMCntrlBCast() Failed.", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    return -1;
                }

                objArrayListCCILRBINDSOMProfileReq.Clear();
            }


            // The FIMMDA request, if one was queued, is sent last.
            if (ObjArrayListFIMMDAProfileReq.Count > 0)
            {
                if (-1 == ProcessFIMMDABenchmarkIndexCntrlBCast(ObjArrayListFIMMDAProfileReq, 1))

                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBondCalculatorInfo()", "ProcessFIMMDABenchmarkIndexCntrlBCast() Failed  .", (short)TickerPlant_Common.ENUM_ERROR_TYPE.ERROR_TYPE_MINOR);

                    return -1;
                }
                ObjArrayListFIMMDAProfileReq.Clear();
            }
            // 0 covers success, a denied privilege, a FIMMDA touchline failure and unhandled codes
            // alike.
            return 0;
        }
	}
}
