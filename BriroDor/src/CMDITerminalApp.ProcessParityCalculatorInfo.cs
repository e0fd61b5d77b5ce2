/*
 * Turns one parity-calculator key into a market-data subscription for a single instrument. The
 * pipe-separated key holds an exchange code, a segment code and then the fields that identify the
 * instrument. The matching branch checks the user's privilege and, for most feeds, looks up the
 * scrip. It then wires the touchline to the calculator form through that feed's
 * Process...TouchlineScrip method and builds the feed's profile-request struct. The request is
 * queued in a local list only if the form still holds the key. After the switch, each non-empty
 * list is sent through the matching Process...CntrlBCast method with a second argument of 1. Only
 * one branch runs per call, so at most one list is ever sent.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
//For DDE.
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns 0 in several cases: the subscription is sent, the user lacks the privilege, the
        /// key's exchange or segment has no branch, or a branch skips the instrument (an MCX key
        /// with a non-zero strike, or a DGCX scrip with instrument id 4). Returns -1 as soon as a
        /// lookup, touchline or broadcast step reports -1, after writing one error-log entry; later
        /// steps are not attempted. Malformed keys are not caught: a missing field indexes past the
        /// split array and a non-numeric field makes Convert.ToInt32 throw.
        /// </summary>
        public short ProcessParityCalculatorInfo(CFrmParityCalculator f_objParityCalculator, string f_strKeys)
        {
            // One list per feed, each holding that feed's profile-request structs. Only the list
            // of the branch that runs can receive an item, so at most one of them is non-empty
            // when the broadcast section at the end is reached.
            ArrayList objList = new ArrayList();
            TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalProfileReq tagPreciousMetalInfo;
            ArrayList objCOMEXFOList = new ArrayList();
            TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq tagCOMEXFAOProfileReq;
            ArrayList objNYMEXFOList = new ArrayList();
            TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq tagNYMEXFAOProfileReq;
            ArrayList objIntlFOREXList = new ArrayList();
            TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotProfileReq tagIntlFOREXSpotProfileReq;
            ArrayList objTPContributorsFOREXList = new ArrayList();
            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotProfileReq tagTPContributorsFOREXProfileReq;
            ArrayList objMCXFOList = new ArrayList();
            TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq tagMCXFAOProfileReq;
            ArrayList objSMXFOList = new ArrayList();
            TickerPlant_SMX.tagInfoFeedSMXFAOProfileReq tagSMXFAOProfileReq;
            ArrayList objNCDEXFOList = new ArrayList();
            TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq tagNCDEXFAOProfileReq;
            ArrayList objMCXSEFOList = new ArrayList();
            TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq tagMCXSEFAOProfileReq;
            ArrayList objLMEMetalList = new ArrayList();
            TickerPlant_LME.tagInfoFeedLMEMetalProfileReq tagLMEMetalProfileReq;
            ArrayList objDGCXFOList = new ArrayList();

            string strTemp = f_strKeys;
            TickerPlant_DGCX.tagInfoFeedDGCXFNOProfileReq tagDGCXFNOProfileReq;
            int nTemp1;
            int nTemp2;
            string[] strTemp3;
            // Field 0 is the exchange code and field 1 the segment code; the remaining fields
            // depend on the branch. For example, "13|1|101|GOLD" splits into four fields and
            // selects the PRECIOUSMETAL branch with FT code 101 and symbol GOLD.
            strTemp3 = strTemp.Split('|');
            nTemp1 = Convert.ToInt32(strTemp3[0].ToString());
            nTemp2 = Convert.ToInt32(strTemp3[1].ToString());
            // An exchange code with no case, or a segment code with no inner case, runs nothing,
            // leaves every list empty and falls through to return 0.
            switch (nTemp1)
            {
                case 13:
                    {
                        switch (nTemp2)
                        {

                            case 1://PRECIOUSMETAL
                                {
                                    // The privilege pair matches the case labels (exchange 13,
                                    // segment 1). A result of 0 means not allowed and ends the
                                    // call with 0, so no touchline or subscription is created and
                                    // nothing is logged.
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, 1))
                                    {
                                        return 0;
                                    }
                                    TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo objPreciousMetalScripInfo = new TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo();
                                    int nFTCode;
                                    byte[] btBytes;
                                    // Key layout for this branch: FT code in field 2 and exchange
                                    // symbol in field 3. The symbol is turned into ASCII bytes,
                                    // and Encoding.ASCII replaces any non-ASCII character with
                                    // '?'.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    btBytes = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                    // The lookup fills objPreciousMetalScripInfo, but only its -1
                                    // result is used here. It confirms the scrip is known before
                                    // the touchline is set up with the raw key values.
                                    if (-1 == m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo(nFTCode, btBytes, objPreciousMetalScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "GetPreciousMetalScripInfo()", (short)1);
                                        return -1;
                                    }
                                    // Touchline setup must succeed before the request is built. A
                                    // failed touchline returns -1 before anything is queued, so no
                                    // subscription is sent for an instrument the form cannot show.
                                    if (-1 == ProcessPRECIOUSMETALTouchlineScrip(f_objParityCalculator, nFTCode, btBytes))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessPRECIOUSMETALTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }
                                    tagPreciousMetalInfo = new TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalProfileReq();
                                    tagPreciousMetalInfo.FTCode = nFTCode;

                                    // The symbol is padded into a fixed 21-byte buffer. BlockCopy
                                    // puts the ASCII bytes at the front and the rest stay zero;
                                    // for example, GOLD fills bytes 0 to 3 and leaves 17 zero
                                    // bytes. A symbol longer than 21 bytes makes BlockCopy throw,
                                    // so the key's symbol must fit.
                                    tagPreciousMetalInfo.ExchangeSymbol = new byte[21];
                                    Buffer.BlockCopy(btBytes, 0, tagPreciousMetalInfo.ExchangeSymbol, 0, btBytes.Length);
                                    // The request is queued only if the form still holds this
                                    // exact key string. The touchline above has already been
                                    // processed either way.
                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objList.Add(tagPreciousMetalInfo);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 5:
                    {
                        switch (nTemp2)
                        {
                            case 1://COMEX-FAO
                                {
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    TickerPlant_COMEX.CTickerPlantCOMEXScripInfo objCOMEXScripInfo = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();
                                    byte[] btBytes;
                                    // COMEX F&O uses the same key layout as PRECIOUSMETAL: FT code
                                    // in field 2, symbol in field 3.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    btBytes = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                    if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(nFTCode, btBytes, ref objCOMEXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "GetCOMEXFAOScripInfo()", (short)1);
                                        return -1;
                                    }
                                    // From here on, the lookup's scrip detail supplies the values,
                                    // not the key text. It gives the symbol for the touchline and
                                    // both the symbol and the FT code of the request, so the
                                    // subscription carries what is stored for the scrip. The
                                    // trailing 0 is a fixed argument for this branch.
                                    if (-1 == ProcessCOMEXFAOTouchlineScrip(f_objParityCalculator, nFTCode, objCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessCOMEXFAOTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }
                                    tagCOMEXFAOProfileReq = new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq();
                                    tagCOMEXFAOProfileReq.ExchangeSymbol = objCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol;
                                    tagCOMEXFAOProfileReq.FTCode = objCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objCOMEXFOList.Add(tagCOMEXFAOProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 8:
                    {
                        switch (nTemp2)//NYMEX-FAO
                        {
                            case 1:
                                {
                                    // NYMEX F&O mirrors the COMEX branch step for step: privilege
                                    // pair (8, 1), FT code and symbol from fields 2 and 3, a
                                    // lookup by reference, then a touchline and request built from
                                    // the looked-up detail.
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo objNYMEXScripInfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
                                    byte[] btBytes;
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    btBytes = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                    if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(nFTCode, btBytes, ref objNYMEXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "GetNYMEXFAOScripInfo()", (short)1);
                                        return -1;
                                    }
                                    if (-1 == ProcessNYMEXFAOTouchlineScrip(f_objParityCalculator, nFTCode, objNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessNYMEXFAOTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }
                                    // The request's symbol and FT code come from the looked-up
                                    // detail rather than from fields 2 and 3 of the key.
                                    tagNYMEXFAOProfileReq = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq();
                                    tagNYMEXFAOProfileReq.ExchangeSymbol = objNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol;
                                    tagNYMEXFAOProfileReq.FTCode = objNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode;

                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objNYMEXFOList.Add(tagNYMEXFAOProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 2://MCXFAO
                    {
                        switch (nTemp2)
                        {
                            case 1:
                                {
                                    // MCX F&O makes no scrip lookup and works from the key alone.
                                    // After the two codes it reads five fields: FT code,
                                    // underlying identifier, contract expiry, strike price and
                                    // option type, in fields 2 to 6.
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    int nIdentifierOfTheUnderlying;
                                    int nMCXContractExpiry;
                                    int nMCXStrikePrice;
                                    byte[] btMCXOptionType;
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    nIdentifierOfTheUnderlying = Convert.ToInt32(strTemp3[3]);
                                    nMCXContractExpiry = Convert.ToInt32(strTemp3[4]);                                    
                                    nMCXStrikePrice = Convert.ToInt32(strTemp3[5]);
                                    btMCXOptionType = System.Text.Encoding.ASCII.GetBytes(strTemp3[6].ToString());

                                    // Only a strike of 0 is handled. A key whose field 5 is "0"
                                    // goes on to the touchline, while a non-zero value such as
                                    // "2500" skips the touchline and the request, and the call
                                    // returns 0 with nothing sent.
                                    if (nMCXStrikePrice == 0)
                                    {
                                        if (-1 == ProcessMCXFAOTouchlineScrip(f_objParityCalculator, nFTCode, nIdentifierOfTheUnderlying, nMCXContractExpiry, nMCXStrikePrice, btMCXOptionType, 0, ""))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessMCXFAOTouchlineScrip() Failed.", (short)1);
                                            return -1;
                                        }
                                        // The request is filled straight from the parsed key
                                        // values, so it matches what was passed to the touchline.
                                        // The option type array is the encoded bytes themselves,
                                        // with no fixed-size padding as in the symbol-based
                                        // branches.
                                        tagMCXFAOProfileReq = new TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq();
                                        tagMCXFAOProfileReq.FTCode = nFTCode;
                                        tagMCXFAOProfileReq.IdentifierOfTheUnderlying = nIdentifierOfTheUnderlying;
                                        tagMCXFAOProfileReq.MCXContractExpiry = nMCXContractExpiry;
                                        tagMCXFAOProfileReq.MCXOptionType = btMCXOptionType;
                                        tagMCXFAOProfileReq.MCXStrikePrice = nMCXStrikePrice;

                                        if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                        {
                                            objMCXFOList.Add(tagMCXFAOProfileReq);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 52://SMXFAO
                    {
                        switch (nTemp2)
                        {
                            case 1:
                                {
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(52, 1))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    TickerPlant_SMX.CTickerPlantSMXScripInfo objSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
                                    int nIdentifierOfTheUnderlying;
                                    int nExpiryDate;
                                    int nStrikePrice;
                                    byte[] btOptionType;
                                    // SMX F&O reads the same five-field layout as MCX, but unlike
                                    // MCX it resolves the values through GetSMXFAOScripInfo before
                                    // use.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    nIdentifierOfTheUnderlying = Convert.ToInt32(strTemp3[3]);
                                    nExpiryDate = Convert.ToInt32(strTemp3[4]);
                                    nStrikePrice = Convert.ToInt32(strTemp3[5]);
                                    btOptionType = System.Text.Encoding.ASCII.GetBytes(strTemp3[6].ToString());
                                    // The lookup takes the FT code and all four parsed contract
                                    // values. A -1 means the combination was not resolved, so the
                                    // call logs and returns -1 before any touchline is set up.
                                    if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(nFTCode, nIdentifierOfTheUnderlying, nExpiryDate, nStrikePrice, btOptionType, objSMXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " GetSMXFAOScripInfo() Failed.", (short)1);
                                        return -1;
                                    }
                                    // The touchline and the request take the underlying, expiry,
                                    // strike and option type from the returned scrip detail rather
                                    // than from the parsed key. Whatever the lookup stored is what
                                    // gets subscribed; only the FT code comes from the key.
                                    if (-1 == ProcessSMXFAOTouchlineScrip(f_objParityCalculator, nFTCode, objSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier, objSMXScripInfo.m_objSMXFAOScripDetail.m_nExpiryProcessDate, objSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice, objSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessSMXFAOTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }

                                    tagSMXFAOProfileReq = new TickerPlant_SMX.tagInfoFeedSMXFAOProfileReq();
                                    tagSMXFAOProfileReq.FTCode = nFTCode;
                                    tagSMXFAOProfileReq.IdentifierOfTheUnderlying = objSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
                                    tagSMXFAOProfileReq.ExpiryDate = objSMXScripInfo.m_objSMXFAOScripDetail.m_nExpiryProcessDate;
                                    tagSMXFAOProfileReq.OptionType = objSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType;
                                    tagSMXFAOProfileReq.StrikePrice = objSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice;
                                   
                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objSMXFOList.Add(tagSMXFAOProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 12:
                    {

                        switch (nTemp2)
                        {
                            // International FOREX is matched on segment 2, not 1, and the
                            // privilege check uses the same pair (12, 2).
                            case 2://INTL_FOREX
                                {
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    byte[] btBytes;
                                    // Key layout: FT code in field 2 and spot symbol in field 3,
                                    // both used by the lookup and the touchline.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    btBytes = new byte[21];
                                    btBytes = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                    TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo objIntlFOREXScripInfo = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();

                                    if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(nFTCode, btBytes, objIntlFOREXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", "GetIntlFOREXSpotScripInfo()", (short)1);
                                        return -1;
                                    }

                                    // As in PRECIOUSMETAL, the touchline receives the raw key
                                    // symbol bytes. The request then pads the same bytes into a
                                    // 21-byte ExchangeSymbol, so the symbol must be at most 21
                                    // ASCII bytes or BlockCopy throws.
                                    if (-1 == ProcessIntlFOREXSpotTouchlineScrip(f_objParityCalculator, nFTCode, btBytes))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFWDCalculatorInfo()", " ProcessIntlFOREXSpotTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }

                                    tagIntlFOREXSpotProfileReq = new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotProfileReq();
                                    tagIntlFOREXSpotProfileReq.FTCode = nFTCode;
                                    tagIntlFOREXSpotProfileReq.ExchangeSymbol = new byte[21];
                                    Buffer.BlockCopy(btBytes, 0, tagIntlFOREXSpotProfileReq.ExchangeSymbol, 0, btBytes.Length);

                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objIntlFOREXList.Add(tagIntlFOREXSpotProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 9://NCDEX-FAO
                    {
                        switch (nTemp2)
                        {
                            case 1://AGRI_FORWARDS
                                {
                                    // NCDEX F&O needs privilege pair (9, 1) and makes no scrip
                                    // lookup; every request value comes from the key or from the
                                    // fixed market type.
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    byte[] byInstrument;
                                    int nExpiryDate;
                                    int nStrikePrice;
                                    byte[] btOptionType;
                                    byte[] bySymbol;

                                    // Reads FT code, instrument, expiry, strike, option type and
                                    // symbol from fields 2, 3, 4, 5, 6 and 8. Field 7 is not read,
                                    // but the key still needs at least nine fields or reading
                                    // field 8 throws.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    byInstrument = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                    nExpiryDate = Convert.ToInt32(strTemp3[4]);
                                    nStrikePrice = Convert.ToInt32(strTemp3[5]);
                                    btOptionType = System.Text.Encoding.ASCII.GetBytes(strTemp3[6].ToString());
                                    bySymbol = System.Text.Encoding.ASCII.GetBytes(strTemp3[8].ToString());

                                    // The literal 78 is passed as the market type to the touchline
                                    // and also written to the request's MarketType, so both must
                                    // be changed together. The trailing 0 is a fixed argument.
                                    if (-1 == ProcessNCDEXFAOTouchlineScrip(f_objParityCalculator, nFTCode, byInstrument, nExpiryDate, nStrikePrice, btOptionType, 78, bySymbol, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessNCDEXFAOTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }
                                    // The request carries the key values unchanged, with the
                                    // instrument, option type and symbol as unpadded encoded
                                    // bytes.
                                    tagNCDEXFAOProfileReq = new TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq();
                                    tagNCDEXFAOProfileReq.ExpiryDate = nExpiryDate;
                                    tagNCDEXFAOProfileReq.FTCode = nFTCode;
                                    tagNCDEXFAOProfileReq.Instrument = byInstrument;
                                    tagNCDEXFAOProfileReq.MarketType = 78;
                                    tagNCDEXFAOProfileReq.OptionType = btOptionType;
                                    tagNCDEXFAOProfileReq.StrikePrice = nStrikePrice;
                                    tagNCDEXFAOProfileReq.Symbol = bySymbol;

                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objNCDEXFOList.Add(tagNCDEXFAOProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 17://TPContributors
                    {
                        switch (nTemp2)
                        {
                            case 1://FOREX
                                {
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    byte[] btBytes;
                                    // This feed is keyed by a composite symbol. The lookup takes
                                    // only the symbol bytes, while the FT code from field 2 is
                                    // used for the touchline and the request.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    btBytes = new byte[41];
                                    btBytes = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                    TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo objTPContributorsFOREXScripInfo = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();

                                    if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(btBytes, objTPContributorsFOREXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "GetTPContributorsFWDScripInfo()", (short)1);
                                        return -1;
                                    }

                                    if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objParityCalculator, nFTCode, btBytes))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessTPContributorFOREXSpotTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }

                                    tagTPContributorsFOREXProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotProfileReq();
                                    tagTPContributorsFOREXProfileReq.FTCode = nFTCode;
                                    // The composite symbol is padded to 41 bytes, wider than the
                                    // 21 used by the exchange-symbol branches. A symbol longer
                                    // than 41 ASCII bytes makes BlockCopy throw.
                                    tagTPContributorsFOREXProfileReq.CompositeSymbol= new byte[41];
                                    Buffer.BlockCopy(btBytes, 0, tagTPContributorsFOREXProfileReq.CompositeSymbol, 0, btBytes.Length);

                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objTPContributorsFOREXList.Add(tagTPContributorsFOREXProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 34://MCXSX
                    {
                        switch (nTemp2)
                        {
                            case 1:
                                {
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1))
                                    {
                                        return 0;
                                    }
                                    int nFTCode;
                                    int nIdentifierOfTheUnderlying;
                                    int nMCXSEContractExpiry;
                                    int nMCXSEStrikePrice;
                                    byte[] btMCXSEOptionType;

                                    // The MCXSX key order differs from MCX: option type is in
                                    // field 4, and expiry and strike follow in fields 5 and 6. A
                                    // key built in MCX order would be misread here.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    nIdentifierOfTheUnderlying = Convert.ToInt32(strTemp3[3]);
                                    nMCXSEContractExpiry = Convert.ToInt32(strTemp3[5]);
                                    nMCXSEStrikePrice = Convert.ToInt32(strTemp3[6]);
                                    btMCXSEOptionType = System.Text.Encoding.ASCII.GetBytes(strTemp3[4].ToString());
                                    TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo objMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();

                                    // The leading 1 is a fixed argument to the lookup. The
                                    // touchline call below also receives the segment code nTemp2,
                                    // which is 1 whenever this case runs.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1, nFTCode, nIdentifierOfTheUnderlying, btMCXSEOptionType, nMCXSEContractExpiry, nMCXSEStrikePrice, ref objMCXSEScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "GetMCXSEScripInfo()", (short)1);
                                        return -1;
                                    }
                                    if (-1 == ProcessMCXSEFAOTouchlineScrip(f_objParityCalculator, nFTCode, nIdentifierOfTheUnderlying, nMCXSEContractExpiry, nMCXSEStrikePrice, btMCXSEOptionType, 0, nTemp2))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessMCXSEFAOTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }
                                    tagMCXSEFAOProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq();
                                    tagMCXSEFAOProfileReq.FTCode = nFTCode;
                                    tagMCXSEFAOProfileReq.IdentifierOfTheUnderlying = nIdentifierOfTheUnderlying;
                                    tagMCXSEFAOProfileReq.MCXSEContractExpiry = nMCXSEContractExpiry;
                                    tagMCXSEFAOProfileReq.MCXSEStrikePrice = nMCXSEStrikePrice;
                                    // The option type is copied into a 3-byte buffer, so the key's
                                    // option type may be at most 3 ASCII bytes; shorter values
                                    // leave trailing zeros.
                                    tagMCXSEFAOProfileReq.MCXSEOptionType = new byte[3];
                                    Buffer.BlockCopy(btMCXSEOptionType, 0, tagMCXSEFAOProfileReq.MCXSEOptionType, 0, btMCXSEOptionType.Length);
                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objMCXSEFOList.Add(tagMCXSEFAOProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 7://LMEMETAL
                    {
                        switch (nTemp2)
                        {
                            case 1://LME_SPOT
                                {
                                    // LME metals need privilege pair (7, 1) and make no scrip
                                    // lookup.
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1))
                                    {
                                        return 0;
                                    }

                                    int nFTCode;
                                    byte[] btBytes;

                                    // The key's FT code and symbol go straight to the touchline
                                    // and then into a 21-byte padded request. The same 21-byte
                                    // limit applies as in the other symbol branches.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    btBytes = new byte[21];
                                    btBytes = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                                                       
                                    if (-1 == ProcessLMEMetalTouchlineScrip(f_objParityCalculator, nFTCode, btBytes))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", " ProcessLMEMetalTouchlineScrip() Failed.", (short)1);
                                        return -1;
                                    }

                                    tagLMEMetalProfileReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq();
                                    tagLMEMetalProfileReq.FTCode = nFTCode;
                                    tagLMEMetalProfileReq.ExchangeSymbol = new byte[21];
                                    Buffer.BlockCopy(btBytes, 0, tagLMEMetalProfileReq.ExchangeSymbol, 0, btBytes.Length);

                                    if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                    {
                                        objLMEMetalList.Add(tagLMEMetalProfileReq);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case 10://DGCX-CD
                    {
                        switch (nTemp2)
                        {
                            // DGCX is matched on segment 2, and the privilege pair (10, 2) must be
                            // allowed.
                            case 2://DERIVATIVE
                                {
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2))
                                    {
                                        return 0;
                                    }
                                    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2))
                                    {
                                        return 0;
                                    }

                                    TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo objDGCXScripDetail = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
                                    int nFTCode;
                                    byte[] btBytes1;
                                    byte[] btBytes2;

                                    // Fields 3 and 4 are two byte strings. The first goes into the
                                    // request's 65-byte UniqueIdentifier and the second into its
                                    // 33-byte Symbol, which caps them at 65 and 33 ASCII bytes.
                                    nFTCode = Convert.ToInt32(strTemp3[2]);
                                    btBytes1 = System.Text.Encoding.ASCII.GetBytes(strTemp3[3].ToString());
                                    btBytes2 = System.Text.Encoding.ASCII.GetBytes(strTemp3[4].ToString());
                                    // The lookup must succeed before the instrument id is read,
                                    // because the filter below depends on the detail it fills in.
                                    if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(nFTCode, btBytes1, btBytes2, objDGCXScripDetail))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGetQuoteInfo()", " GetDGCXFNOScripInfo() Failed.", (short)1);
                                        return -1;
                                    }

                                    // A scrip whose looked-up instrument id is 4 gets no touchline
                                    // and no request, and the call then returns 0 as if it had
                                    // succeeded. Every other instrument id continues.
                                    if (objDGCXScripDetail.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId != 4)
                                    {
                                        if (-1 == ProcessDGCXFNOTouchlineScrip(f_objParityCalculator, nFTCode, btBytes1, btBytes2, 0))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()", " ProcessDGCXFNOTouchlineScrip() Failed.", (short)1);
                                            return -1;
                                        }
                                        
                                        tagDGCXFNOProfileReq = new TickerPlant_DGCX.tagInfoFeedDGCXFNOProfileReq();
                                        tagDGCXFNOProfileReq.FTCode = nFTCode;

                                        tagDGCXFNOProfileReq.UniqueIdentifier = new byte[65];
                                        Buffer.BlockCopy( btBytes1, 0, tagDGCXFNOProfileReq.UniqueIdentifier, 0, btBytes1.Length);
                                        tagDGCXFNOProfileReq.Symbol = new byte[33];
                                        Buffer.BlockCopy(btBytes2, 0, tagDGCXFNOProfileReq.Symbol, 0, btBytes2.Length);
                                        if (f_objParityCalculator.IsKeyExist(f_strKeys))
                                        {
                                            objDGCXFOList.Add(tagDGCXFNOProfileReq);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }

            // Broadcast section: each list that received a request is passed to its feed's
            // control-broadcast method with 1 as the second argument, then cleared. Only one
            // branch can have queued anything, so the order of these blocks does not change what
            // is sent.
            if (objList.Count > 0)
            {
                if (-1 == ProcessPRECIOUSMETALCntrlBCast(objList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessPRECIOUSMETALCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objList.Clear();
            }

            // A -1 from any broadcast returns -1 at once, and the list is left uncleared. The
            // lists are local, so nothing carries over to the next call.
            if (objTPContributorsFOREXList.Count > 0)
            {
                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(objTPContributorsFOREXList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessTPContributorFOREXSpotCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objTPContributorsFOREXList.Clear();
            }

            if (objNCDEXFOList.Count > 0)
            {
                if (-1 == ProcessNCDEXFAOCntrlBCast(objNCDEXFOList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessNCDEXFAOCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objNCDEXFOList.Clear();
            }

            if (objCOMEXFOList.Count > 0)
            {
                if (-1 == ProcessCOMEXFAOCntrlBCast(objCOMEXFOList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessCOMEXFAOCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objCOMEXFOList.Clear();
            }
            if (objNYMEXFOList.Count > 0)
            {
                if (-1 == ProcessNYMEXFAOCntrlBCast(objNYMEXFOList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessNYMEXFAOCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objNYMEXFOList.Clear();
            }
            // MCX requests reach this list only for keys with a strike of 0.
            if (objMCXFOList.Count > 0)
            {
                if (-1 == ProcessMCXFAOCntrlBCast(objMCXFOList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessMCXFAOCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objMCXFOList.Clear();
            }
            
            if (objSMXFOList.Count > 0)
            {
                if (-1 == ProcessSMXFAOCntrlBCast(objSMXFOList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessSMXFAOCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objSMXFOList.Clear();
            }
            
            if (objIntlFOREXList.Count > 0)
            {
                if (-1 == ProcessIntlFOREXSpotCntrlBCast(objIntlFOREXList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessIntlFOREXSpotCntrlBCast() Failed.", (short)1);
                    return -1;
                }
                objIntlFOREXList.Clear();
            }
            if (objMCXSEFOList.Count > 0)
            {
                if (-1 == ProcessMCXSEFAOCntrlBCast(objMCXSEFOList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessMCXSEFAOCntrlBCast() Failed .", (short)1);
                    return -1;
                }
                objMCXSEFOList.Clear();
            }
            if (objLMEMetalList.Count > 0)
            {
                if (-1 == ProcessLMEMetalCntrlBCast(objLMEMetalList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessLMEMetalCntrlBCast() Failed .", (short)1);
                    return -1;
                }
                objLMEMetalList.Clear();
            }
            // DGCX requests reach this list only for scrips whose instrument id is not 4.
            if (objDGCXFOList.Count > 0)
            {
                if (-1 == ProcessDGCXFNOCntrlBCast(objDGCXFOList, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessParityCalculatorInfo()", "ProcessDGCXFNOCntrlBCast() Failed .", (short)1);
                    return -1;
                }
                objDGCXFOList.Clear();
            }
            // Reaching here means one of three things: a request was broadcast, the form no longer
            // held the key so nothing was queued, or the key matched no case.
            return 0;
        }
	}	
}
