/*
 * Fills the option calculator form from the Quick Watch selections. It reads the exchange, symbol,
 * instrument, option type, expiry and strike combo boxes, then branches on the exchange. Each
 * branch asks that exchange's data-info object for the matching contract record, which supplies
 * the FT code and, for MCX and MCX-SX, the underlying identifier. The branch also turns the expiry
 * text into seconds from the exchange's base date and works out the numeric strike and instrument
 * type. The collected values are then handed to the form's ShowInfoFromQuickWatch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using NorviNor;
using TickerPlant_MCX_SE;
using TordaVia;
using TorveZo;
using TickerPlant_BSE;
using TickerPlant_DGCX;
using VelviNor;
using TickerPlant_Global;
using TickerPlant_SGX;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        //Add the option calculator from Quick watch ..
        short OptionCalculatorAdd(object f_objOptionCalculator)
        {


            // These locals are copied from the combo boxes once, at the start of the try block;
            // some branches later overwrite the strike string with a value looked up from a table.
            string strStrikePrice_l;
            string strExpiryDate_l;
            string strSymbol_l;
            string strInstrument_l;
            string strOptionType_l;
            // Only the NSE branch updates this through GetSeriesForSymbol; every other exchange
            // passes "EQ" to the calculator unchanged.
            string strSeries = "EQ";

            // Instrument type is 2 for an OPTIDX instrument on NSE or MCX-SX F&O and 1 for every
            // other matched branch. It stays 0 when no branch sets it.
            int nInstrumentType = 0;
            int nContractId = 0;
            int nContractType = 0;


            double nStrikePrice = 0;
            // The underlying identifier is set only by the MCX and MCX-SX branches, so every other
            // exchange passes 0.
            int nFTCode = 0,nUnderlyingUniqueIdentifier=0;
            // Expiry in whole seconds from the branch's base date, which is midnight of the first
            // day of 1980 or 1970. A blank expiry leaves it at 0.
            int nExpiryDate = 0;
            // Any exception in this block, from a bad cast, unparsable date or number text, or a
            // null table, is logged and turned into a -1 result.
            try
            {
                strStrikePrice_l = m_ComboBoxStrikePrice.Text;
                strExpiryDate_l = m_ComboBoxExpiryDate.Text;
                strSymbol_l = m_ComboBoxSymbol.Text;
                strInstrument_l = m_ComboBoxInstrument.Text;
                strOptionType_l = m_ComboBoxOptionType.Text;


                // The argument must be a CFrmOptionCalculator. Any other object makes the cast
                // throw, and the method then returns -1.
                CFrmOptionCalculator objCFrmOptionCalculator = (CFrmOptionCalculator)f_objOptionCalculator;

                //checking for invalid symbol
                if (!m_ComboBoxSymbol.Items.Contains(strSymbol_l))
                {
                    return -1;
                }

                // An exchange text that matches none of the cases skips every lookup. The
                // calculator is then still filled, with zero FT code, zero strike and instrument
                // type 0.
                switch (m_ComboBoxExchange.Text)
                {
                    case "NSE":
                        nStrikePrice = 0;
                        nFTCode = 0;

                        // A null or empty expiry skips the conversion and sends 0 seconds to the
                        // lookup.
                        if ((strExpiryDate_l != null) && (strExpiryDate_l != ""))
                        {


                            // Convert.ToDateTime parses the text with the current culture. For
                            // example, an expiry one day after the base date gives 86400 seconds.
                            // The int cast also drops any fractional second.
                            DateTime dtExpiryDate = new System.DateTime(1980, 1, 1);
                            DateTime dtReadableExpiryDate = Convert.ToDateTime(strExpiryDate_l);
                            TimeSpan difference = dtReadableExpiryDate.Subtract(dtExpiryDate);
                            nExpiryDate = (int)difference.TotalSeconds;

                        }
                     // The series is fetched before the contract lookup, so an unknown symbol
                     // stops the method here with -1.
                     if (-1 == m_objNSEDataInfo.GetSeriesForSymbol(ref strSeries, strSymbol_l))
                                {
                                    return -1;
                                }

                        CTickerPlantNSEFAOScripInfo objTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();

                        // The lookup fills the passed-in object in place, and the FT code is read
                        // from it only after a successful call.
                        if (-1 == m_objNSEDataInfo.GetNSEFAOScripforQuickWatch(strSymbol_l, strInstrument_l, strOptionType_l, strStrikePrice_l, nExpiryDate, objTickerPlantNSEFAOScripInfo))
                        {
                            return -1;
                        }
                        nFTCode = objTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;



                        // Only the exact text "OPTIDX" gives type 2; any other instrument text
                        // gives 1.
                        if (strInstrument_l == "OPTIDX")
                        {
                            nInstrumentType = 2;
                        }
                        else
                        {
                            nInstrumentType = 1;
                        }
                        // The placeholder check comes after the lookup, so a placeholder symbol
                        // still reaches the data-info call before being rejected.
                        if (m_ComboBoxSymbol.Text == " -SELECT- ")
                        {
                            return -1;
                        }
                        // The strike is parsed straight from the displayed text here. An empty
                        // strike list leaves it at 0, and non-numeric text throws.
                        if (m_ComboBoxStrikePrice.Items.Count > 0)
                        {
                            nStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text);
                        }


                        break;


                    case "NSE-CUR":
                        nStrikePrice = 0;
                        nFTCode = 0;

                        if ((strExpiryDate_l != null) && (strExpiryDate_l != ""))
                        {


                            // NSE-CUR uses the same base date and conversion as NSE.
                            DateTime dtExpiryDate = new System.DateTime(1980, 1, 1);
                            DateTime dtReadableExpiryDate = Convert.ToDateTime(strExpiryDate_l);
                            TimeSpan difference = dtReadableExpiryDate.Subtract(dtExpiryDate);
                            nExpiryDate = (int)difference.TotalSeconds;

                        }
                        // The strike box's Tag must hold a Hashtable keyed by the displayed strike
                        // parsed as a double. If Tag is null, the indexer throws and the method
                        // returns -1.
                        Hashtable objCurrencyFutureStrikePriceTable = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        strStrikePrice_l = Convert.ToDouble(objCurrencyFutureStrikePriceTable[Convert.ToDouble(m_ComboBoxStrikePrice.Text)]).ToString();

                        CTickerPlantNCXFAOScripInfo objTickerPlantNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();

                        // The currency lookup goes through the NCX data-info object, using the
                        // strike string taken from the table.
                        if (-1 == m_objNCXDataInfo.GetNCXFAOScripforQuickWatch(strSymbol_l, strInstrument_l, strOptionType_l, strStrikePrice_l, nExpiryDate, objTickerPlantNCXFAOScripInfo))
                        {
                            return -1;
                        }
                        nFTCode = objTickerPlantNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;


                        // Every contract found here is sent as instrument type 1.
                        nInstrumentType = 1;
                        if (m_ComboBoxSymbol.Text == " -SELECT- ")
                        {
                            return -1;
                        }
                        // The numeric strike comes from the translated string, not the displayed
                        // text, so a blank translation keeps it at 0.
                        if (strStrikePrice_l.Trim() != "")
                        {
                            nStrikePrice = Convert.ToDouble(strStrikePrice_l.Trim());
                        }


                        break;


                    case "DGCX":
                        // Only the "OPTION" instrument type does any work. Any other type leaves
                        // every value at its default and still fills the calculator.
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case "OPTION":
                                CTickerPlantDGCXFNOScripInfo objTickerPlantDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
                                if (m_ComboBoxInstrumentType.Text == "OPTION")
                                {
                                    // This table is keyed by the strike text as shown, not by a
                                    // parsed number. A missing key gives an empty string through
                                    // Convert.ToString.
                                    Hashtable objTicker = new Hashtable();
                                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                                    {
                                        objTicker = (Hashtable)m_ComboBoxStrikePrice.Tag;
                                        strStrikePrice_l = Convert.ToString(objTicker[m_ComboBoxStrikePrice.Text]);
                                    }
                                }



                                // Reset so that each path below starts from 0 before it sets the
                                // expiry, either by conversion or from the chosen contract's key.
                                nExpiryDate = 0;

                                DateTime dtNow = new DateTime(1980, 1, 1);
                                CLINKLIST objContractTypeList = new CLINKLIST();
                                // NEAR, NEXT and FAR pick a contract by position among the
                                // unexpired expiries; any other text is read as a concrete expiry
                                // date.
                                if ((strExpiryDate_l != "NEAR") && (strExpiryDate_l != "NEXT") && (strExpiryDate_l != "FAR"))
                                {
                                    if ((strExpiryDate_l != null) && (strExpiryDate_l != ""))
                                    {
                                        DateTime dtExpiryDate = Convert.ToDateTime(strExpiryDate_l);
                                        TimeSpan difference = dtExpiryDate.Subtract(dtNow);
                                        nExpiryDate = (int)difference.TotalSeconds;
                                    }

                                    // On success the lookup replaces the scrip info object through
                                    // the ref argument.
                                    if (-1 == m_objDGCXDataInfo.GetDGCXFNOQuickWatch(strSymbol_l, nExpiryDate, m_ComboBoxInstrumentType.Text, strOptionType_l, strStrikePrice_l, ref objTickerPlantDGCXFNOScripInfo))
                                    {
                                        return -1;
                                    }
                                }
                                else
                                {

                                    // These numbers are compared below with the
                                    // CCommonConstants.ContractType values to choose a position in
                                    // the sorted list.
                                    if (strExpiryDate_l == "NEAR") nContractId = 1;
                                    else if (strExpiryDate_l == "NEXT") nContractId = 2;
                                    else if (strExpiryDate_l == "FAR") nContractId = 3;

                                    // A failure here is logged and the method returns -1. Otherwise
                                    // the contract list is walked, and if it is empty the method
                                    // ends through the count checks below.
                                    if (-1 == m_objDGCXDataInfo.GetFNOContractTypeRecordsWithSymbol(m_ComboBoxSymbol.Text, true, ref objContractTypeList))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "DGCX FNO GetDGCXFAOScripInfoForQuickWatch() Failed .", 1);
                                        return -1;
                                    }

                                    // The list is walked with GetFirstNode, then GetNextNode, so
                                    // the node order decides which list survives the loop.
                                    int nTotalNoOfNodesinList = objContractTypeList.GetNoOfNodes();
                                    // Keys act as expiry values, and the SortedList keeps them
                                    // ascending, so index 0 is the earliest expiry left.
                                    SortedList<int, CTickerPlantDGCXFNOScripInfo> objKeyListDGCX = new SortedList<int, CTickerPlantDGCXFNOScripInfo>();
                                    for (int i = 0; i < nTotalNoOfNodesinList; i++)
                                    {
                                        if (i == 0)
                                        {
                                            // Each node replaces objKeyListDGCX, so after the loop
                                            // the selection below works on the list from the last
                                            // node, minus its expired keys.
                                            objKeyListDGCX = (SortedList<int, CTickerPlantDGCXFNOScripInfo>)(objContractTypeList.GetFirstNode());
                                        }
                                        else
                                        {
                                            objKeyListDGCX = (SortedList<int, CTickerPlantDGCXFNOScripInfo>)(objContractTypeList.GetNextNode());
                                        }
                                      





                                        //==============Expiry date comparision===========================
                                        ArrayList listRecordsToBeRemoved_DGCX = new ArrayList();
                                        // Keys to drop are gathered first and removed afterwards.
                                        // Removing inside this loop would shift positions and skip
                                        // keys.
                                        for (int nTotalNoOfKeys = 0; nTotalNoOfKeys < objKeyListDGCX.Count; nTotalNoOfKeys++)
                                        {
                                            Int16 nDate_DGCX = 1;
                                            // The check starts from nDate_DGCX = 1. A failed call
                                            // is only logged, and the key is dropped only if the
                                            // value came back as something other than 1.
                                            if (-1 == CCommonFunctions.CheckForExpiry(10, m_nTimeStamp, objKeyListDGCX.Keys[nTotalNoOfKeys], ref nDate_DGCX))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for DGCX  Failed.", 1);

                                            }
                                            if (nDate_DGCX != 1)
                                            {
                                                listRecordsToBeRemoved_DGCX.Add(objKeyListDGCX.Keys[nTotalNoOfKeys]);

                                            }
                                        }
                                        foreach (int nKeyForRemove in listRecordsToBeRemoved_DGCX)
                                        {
                                            objKeyListDGCX.Remove(nKeyForRemove);
                                        }


                                    }



                                    // A position beyond the remaining count returns 0, not -1, and
                                    // the calculator is left untouched. For example, NEXT with one
                                    // unexpired expiry ends here.
                                    if (nContractId == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
                                    {
                                        if (objKeyListDGCX.Count > 0)
                                        {
                                            objTickerPlantDGCXFNOScripInfo = objKeyListDGCX.Values[0];
                                            // The chosen key becomes the expiry sent to the
                                            // calculator, in place of the NEAR, NEXT or FAR text's
                                            // 0.
                                            nExpiryDate = objKeyListDGCX.Keys[0];
                                        }
                                        else
                                            return 0;
                                    }
                                    else if (nContractId == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                                    {
                                        if (objKeyListDGCX.Count > 1)
                                        {
                                            objTickerPlantDGCXFNOScripInfo = objKeyListDGCX.Values[1];
                                            nExpiryDate = objKeyListDGCX.Keys[1];
                                        }
                                        else
                                            return 0;
                                    }
                                    else if (nContractId == Convert.ToInt32(CCommonConstants.ContractType.FAR))
                                    {
                                        if (objKeyListDGCX.Count > 2)
                                        {
                                            objTickerPlantDGCXFNOScripInfo = objKeyListDGCX.Values[2];
                                            nExpiryDate = objKeyListDGCX.Keys[2];
                                        }
                                        else
                                            return 0;
                                    }
                                }
                                // This check covers both the dated lookup and the positional pick.
                                // A zero FT code is treated as no usable contract and returns -1.
                                if (objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode == 0)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NSE FAO FT Code is 0 .", 1);
                                    return -1;
                                }
                                nFTCode = objTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode;
                                nInstrumentType = 1;
                                // The strike was set from the Tag table only when the strike list
                                // had items. Otherwise it is still the displayed text, and a blank
                                // one keeps the strike at 0.
                                if (strStrikePrice_l.Trim() != "")
                                {
                                    nStrikePrice = Convert.ToDouble(strStrikePrice_l.Trim());
                                }
                                break;
                        }
                        break;

                    // MCX-SX uses a 1970 base for expiry seconds, unlike the 1980 base of NSE,
                    // NSE-CUR, NCDEX and DGCX.
                    case "MCX-SX":


                        nStrikePrice = 0;
                        nFTCode = 0;

                        if ((strExpiryDate_l != null) && (strExpiryDate_l != ""))
                        {

                            DateTime dtExpiryDate = new System.DateTime(1970, 1, 1);
                            DateTime dtReadableExpiryDate = Convert.ToDateTime(strExpiryDate_l);
                            TimeSpan difference = dtReadableExpiryDate.Subtract(dtExpiryDate);
                            nExpiryDate = (int)difference.TotalSeconds;

                        }

                        // The strike translation runs before the inner switch, so it applies to
                        // both CDS and F&O. It also throws for an unparsable strike even when
                        // neither case matches.
                        Hashtable objOptionTable = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        strStrikePrice_l = Convert.ToDouble(objOptionTable[Convert.ToDouble(m_ComboBoxStrikePrice.Text)]).ToString();

                        // An instrument type other than CDS or F&O skips the lookup, leaves the FT
                        // code at 0 and still reaches the calculator.
                        switch (m_ComboBoxInstrumentType.Text)
                        {
                            case "CDS":
                                CTickerPlantMCXSEScripInfo objTickerPlantMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();

                                // The request type value selects the currency-derivatives segment,
                                // and the ref argument receives the record.
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo((int)CCommonConstant.REQUEST_TYPE_AND_EXCHANGE_SEGMENT.SCRIP_INFO_CDX, strSymbol_l, nExpiryDate, strInstrument_l, strOptionType_l, strStrikePrice_l, ref objTickerPlantMCXSEScripInfo))
                                {
                                    return -1;
                                }
                                nFTCode = objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                                // The underlying identifier comes from a field with a different
                                // name here than in the F&O record below.
                                nUnderlyingUniqueIdentifier = objTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
                                nInstrumentType = 1;
                                if (m_ComboBoxSymbol.Text == " -SELECT- ")
                                {
                                    return -1;
                                }
                                if (strStrikePrice_l.Trim() != "")
                                {
                                    nStrikePrice = Convert.ToDouble(strStrikePrice_l.Trim());
                                }
                                break;

                            case "F&O":
                                CTickerPlantMCXSEDERScripInfo objTickerPlantMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScripInfo((int)CCommonConstant.REQUEST_TYPE_AND_EXCHANGE_SEGMENT.SCRIP_INFO_DER, strSymbol_l, nExpiryDate, strInstrument_l, strOptionType_l, strStrikePrice_l, ref objTickerPlantMCXSEDERScripInfo))
                                {
                                    return -1;
                                }
                                nFTCode = objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nFTCode;
                                nUnderlyingUniqueIdentifier = objTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier;


                                // As on NSE, only OPTIDX gives type 2.
                                if (strInstrument_l == "OPTIDX")
                                {
                                    nInstrumentType = 2;
                                }
                                else
                                {
                                    nInstrumentType = 1;
                                }
                                if (m_ComboBoxSymbol.Text == " -SELECT- ")
                                {
                                    return -1;
                                }
                                if (strStrikePrice_l.Trim() != "")
                                {
                                    nStrikePrice = Convert.ToDouble(strStrikePrice_l.Trim());
                                }
                                break;


                        }

                        break;


            
                    // MCX shares MCX-SX's 1970 base but passes the displayed strike text to the
                    // lookup without translation.
                    case "MCX":


                        nStrikePrice = 0;
                        nFTCode = 0;

                        if ((strExpiryDate_l != null) && (strExpiryDate_l != ""))
                        {

                            DateTime dtExpiryDate = new System.DateTime(1970, 1, 1);
                            DateTime dtReadableExpiryDate = Convert.ToDateTime(strExpiryDate_l);
                            TimeSpan difference = dtReadableExpiryDate.Subtract(dtExpiryDate);
                            nExpiryDate = (int)difference.TotalSeconds;

                        }

                        CTickerPlantMCXScripInfo objTickerPlantMCXScripInfo = new CTickerPlantMCXScripInfo();

                        // The lookup argument order here is symbol, expiry, strike, then option
                        // type, which differs from the NSE call.
                        if (-1 == m_objMCXDataInfo.GetMCXOptionQuickWatch(strSymbol_l, nExpiryDate, strStrikePrice_l, strOptionType_l, ref objTickerPlantMCXScripInfo))
                        {
                            return -1;
                        }
                        nFTCode = objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode;

                        nInstrumentType = 1;
                        nUnderlyingUniqueIdentifier = objTickerPlantMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
                        if (m_ComboBoxSymbol.Text == " -SELECT- ")
                        {
                            return -1;
                        }
                        // The strike is parsed from the displayed text only when the list has
                        // items, so an empty list keeps it at 0.
                        if (m_ComboBoxStrikePrice.Items.Count > 0)
                        {
                            nStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text);
                        }


                        break;


                    // NCDEX follows the MCX pattern with a 1980 base date and no underlying
                    // identifier.
                    case "NCDEX":
                        nStrikePrice = 0;
                        nFTCode = 0;

                        if ((strExpiryDate_l != null) && (strExpiryDate_l != ""))
                        {


                            DateTime dtExpiryDate = new System.DateTime(1980, 1, 1);
                            DateTime dtReadableExpiryDate = Convert.ToDateTime(strExpiryDate_l);
                            TimeSpan difference = dtReadableExpiryDate.Subtract(dtExpiryDate);
                            nExpiryDate = (int)difference.TotalSeconds;

                        }

                        CTickerPlantNCDEXScripInfo objTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();

                        // The record is filled through the ref argument, and its FT code is read
                        // only after the call succeeds.
                        if (-1 == m_objNCDEXDataInfo.GetNCDEXOptionQuickWatch(strSymbol_l, nExpiryDate, strStrikePrice_l, strOptionType_l, ref objTickerPlantNCDEXScripInfo))
                        {
                            return -1;
                        }
                        nFTCode = objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;

                        nInstrumentType = 1;
                        if (m_ComboBoxSymbol.Text == " -SELECT- ")
                        {
                            return -1;
                        }
                        if (m_ComboBoxStrikePrice.Items.Count > 0)
                        {
                            nStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text);
                        }


                        break;
                }









                // The last argument is always the raw displayed strike, while nStrikePrice may
                // hold the translated table value. For NSE-CUR and MCX-SX the two can differ.
                objCFrmOptionCalculator.ShowInfoFromQuickWatch(m_ComboBoxExchange.Text, strSymbol_l, strOptionType_l, strExpiryDate_l, nStrikePrice, nInstrumentType, nFTCode, strInstrument_l, strSeries, nUnderlyingUniqueIdentifier, m_ComboBoxStrikePrice.Text);
            }
            catch (Exception exec)
            {
                // The exception message is logged under this method's name before the -1 return.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", exec.Message, 1);
                return -1;
            }
            // The method returns 0 on success. -1 is returned from the explicit checks and
            // when an exception occurs in the block above.
            return 0;

        }

    }
}
