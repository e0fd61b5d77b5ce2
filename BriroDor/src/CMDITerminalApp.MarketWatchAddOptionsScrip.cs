/*
 * Opens a market watch window filled with option rows around the reference price of one
 * underlying, which is picked from a market watch key. f_objfrmMarketWatch_m_eventAddOptionsScrip
 * splits the key and asks the exchange's data object for live expiries. It picks the near, next or
 * far one and loads that expiry's strike list. On the first pass it creates the window, joins it
 * to the shared data and news pump delegates, and adds a row for the underlying, whose previous
 * close becomes the reference price. It then adds up to ten strikes around that price, each as a
 * touchline row plus a broadcast profile request. For "ALLOPTIONS" it repeats the strike pass with
 * the call type after the put type.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Configuration.Install;
using System.IO;
using System.Resources;
using System.Xml;
using Microsoft.Win32;
using System.Text;
using Microsoft.CSharp;

using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CBOT;
using TickerPlant_BSE;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_NYMEX;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_BSEINX;
using TickerPlant_GBOT;
using TickerPlant_MCX_SE;
using TickerPlant_SMX;
using TickerPlant_BFX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LME;
using TickerPlant_NMCE;
using TickerPlant_TPContributors;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_ECOIND;
using TickerPlant_DowJonesNews;
using TickerPlant_MCX_SE;
using TickerPlant_DCE;
using TickerPlant_Global;
using TickerPlant_CMOTSNews;
using TickerPlant_ACE;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_INTL_FOREX;
using TickerPlant_Insurance;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns 0 when it finishes, and also when it stops early without error: no usable
        /// expiry, no strikes, window limit reached, subscription limit reached, or the reference
        /// price not located. Returns -1 when a lookup or send fails or any exception is thrown.
        /// f_strKey is a '|'-separated key whose first three fields are read as integers: exchange
        /// code, instrument type and the ft_code handed to the data objects. Later fields are read
        /// per exchange. f_nContractType picks the expiry and f_strOptionType the option type or
        /// "ALLOPTIONS".
        /// </summary>
        public short f_objfrmMarketWatch_m_eventAddOptionsScrip(string f_strKey, int f_nMsgType, int f_nContractType, string f_strOptionType, string f_strSymbol)
        {
            // Underlying identifier for the exchange code 2 and 34 requests. It is read from the
            // fourth key field for code 2, and is filled per strike through a ref lookup for code
            // 34.
            int token = 0;
            // Symbol of the underlying row with trailing nulls removed. The exchange code 2 strike
            // loop passes it to the per-strike identifier lookup and to
            // ProcessMCXFAOTouchlineScrip.
            string idx_symbol = "";
            // Reference price the strike window is centred on, taken from the underlying row's
            // previous close or previous closing index. It stays 0 when no underlying branch below
            // sets it.
            int ltp = 0;
            // Stays null until the first pass creates the window. The call pass of ALLOPTIONS
            // finds it set and adds its strike rows to that same window.
            CfrmMarketWatch objFrmMW = null;
            // Marks a request for all options. It makes the loop run a second time with the call
            // option type, and it is cleared before that pass so the loop stops after it.
            bool blnAllOptionsClicked = false;
            try
            {
                // A key with fewer than three fields, or with non-numeric leading fields, throws
                // here or just below and ends in the outer catch with -1.
                string[] info = f_strKey.Split('|');
                int exch_code = Convert.ToInt32(info[0]);
                // For ALLOPTIONS the first pass uses a put type and the second pass the matching
                // call type, set near the end of the loop. Exchange code 4 uses PA for message
                // type 1 and PE for message type 2. Codes 34, 35, 2 and 9 use PE. For any other
                // code the string stays ALLOPTIONS.
                if (f_strOptionType == "ALLOPTIONS")
                {
                    if (4 == exch_code)
                    {
                        if (1 == f_nMsgType) f_strOptionType = "PA";
                        else if (2 == f_nMsgType) f_strOptionType = "PE";
                    }
                    else if (34 == exch_code) f_strOptionType = "PE";
                    else if (35 == exch_code) f_strOptionType = "PE";
                    else if (2 == exch_code) f_strOptionType = "PE";
                    else if (9 == exch_code) f_strOptionType = "PE";
                    blnAllOptionsClicked = true;
                }

                // Runs once, or twice for ALLOPTIONS. Every local below is rebuilt at the top of
                // each pass, so the expiry list, strike list and byte buffers of the put pass do
                // not carry over into the call pass.
                while (true)
                {
                    // Instrument type and ft_code are read again on each pass from the same key
                    // fields, so both passes use the same underlying.
                    int instr_type = Convert.ToInt32(info[1]);
                    int ft_code = Convert.ToInt32(info[2]);
                    int iStrikePrice = 0, expiry = 0;
                    string strInstrument = "";
                    // Fixed-size defaults for the byte fields. Most branches replace them with the
                    // ASCII bytes of a string, and the length then follows that string rather than
                    // these sizes.
                    byte[] btInstrument = new byte[7];
                    byte[] btOptionType = new byte[3];
                    byte[] btSymbol = new byte[7];
                    byte[] btSeries = new byte[3];
                    // Holds expiries that CheckForExpiry flags as not usable. They are removed
                    // only after the scan, because an ArrayList cannot be changed while foreach
                    // walks it.
                    ArrayList lstRemoveExpiryDates = new ArrayList();
                    ArrayList lstStrikeprice = new ArrayList();
                    // The byte value of 'N'. It is copied into the NSE equity, NSE FAO and NCX
                    // profile requests and passed to the NCDEX lookups.
                    byte MarketType = Convert.ToByte('N');

                    string strPortfolioIdentification = "";
                    // The caller's contract type. It is compared with
                    // CCommonConstants.ContractType NearMonth, NextMonth and FarMonth to choose
                    // the first, second or third live expiry, and later passed to several
                    // touchline calls.
                    int IdentifierOfTheUnderlying = f_nContractType;

                    // The window title is built from the symbol, " - ", a contract label and then
                    // an option label. For example, a NearMonth put request for X gives "X - Near
                    // Put Options".
                    string sSubTitle = f_strSymbol + " - ";
                    // Series bytes taken from the key. For exchange code 4 with message type 1
                    // this is the fourth key field, and it later serves as the series in the
                    // equity touchline lookup and profile request.
                    byte[] temp = new byte[2];

                    short marketType = 0;

                    // Each exchange branch loads the live expiry list, picks one expiry by
                    // contract type and fills lstStrikeprice with that expiry's strikes. An
                    // exchange code or instrument type with no branch leaves lstStrikeprice empty,
                    // so the method returns 0 right after the switch.
                    switch (exch_code)
                    {
                        case 4:
                            switch (instr_type)
                            {
                                // Instrument types 1 and 2 share one path. Message type 1 reads
                                // OPTSTK unless the fourth key field is FUTIDX, which switches it
                                // to OPTIDX. Message type 2 always uses OPTIDX. Any other message
                                // type leaves strInstrument empty.
                                case 1:
                                case 2:
                                    if (1 == f_nMsgType)
                                    {
                                        strInstrument = "OPTSTK";
                                        if (info[3] == "FUTIDX")
                                        {
                                            strInstrument = "OPTIDX";
                                        }
                                        // The fourth key field is kept as series bytes only for
                                        // message type 1. Message type 2 keeps the two-byte zero
                                        // default.
                                        temp = Encoding.ASCII.GetBytes(info[3]);
                                    }
                                    else if (2 == f_nMsgType)
                                    {
                                        strInstrument = "OPTIDX";
                                    }
                                    // Bytes of the instrument string; they go into
                                    // CNSEFAOTouchlineDetail.CreateKey and the seven-byte
                                    // Instrument field of each strike's profile request.
                                    btInstrument = Encoding.ASCII.GetBytes(strInstrument);
                                    btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                                    string strNSEOptionType = "";
                                    ArrayList lstNSEExpiryDates = new ArrayList();
                                    // A failed expiry lookup is only logged. The list may then be
                                    // empty, which leads to the return 0 in the contract type
                                    // checks below.
                                    if (-1 == m_objNSEDataInfo.GetExpiryDates(ft_code, strInstrument, ref lstNSEExpiryDates))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "EventApp()", "NSE DERIVATIVE GetExpiryDates() Failed .", (short)EnumErrorLogType.CRITICAL);
                                    }
                                    foreach (int tmp_expiry in lstNSEExpiryDates)
                                    {
                                        // flag starts at 1 for each expiry, and CheckForExpiry may
                                        // change it through ref. Any expiry whose flag is no
                                        // longer 1 is dropped. A -1 result from the call is only
                                        // logged, and the flag is still used as it stands.
                                        short flag = 1;
                                        if (-1 == CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, tmp_expiry, ref flag))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)EnumErrorLogType.CRITICAL);
                                        }
                                        if (1 != flag)
                                        {
                                            lstRemoveExpiryDates.Add(tmp_expiry);
                                        }
                                    }
                                    // Removal by value drops every queued expiry from the live
                                    // list after the scan has finished.
                                    foreach (int tmp_expiry in lstRemoveExpiryDates)
                                    {
                                        lstNSEExpiryDates.Remove(tmp_expiry);
                                    }
                                    // Sorted ascending so that indexes 0, 1 and 2 are the nearest,
                                    // next and farthest remaining expiries. For example, live
                                    // expiries E3, E1, E2 sort to E1, E2, E3, and NextMonth picks
                                    // E2.
                                    lstNSEExpiryDates.Sort();
                                    // Stays false when the contract type matches none of the
                                    // three. The strike lookup is then skipped, lstStrikeprice
                                    // stays empty and the method returns 0 after the switch.
                                    bool blnExpirySelected = false;
                                    // Each choice needs enough expiries: NearMonth needs at least
                                    // one, NextMonth two and FarMonth three. With fewer, the
                                    // method returns 0 at once and adds nothing more.
                                    if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NearMonth))
                                    {
                                        sSubTitle += "Near";
                                        if (lstNSEExpiryDates.Count > 0)
                                        {
                                            expiry = Convert.ToInt32(lstNSEExpiryDates[0]);
                                            blnExpirySelected = true;
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NextMonth))
                                    {
                                        sSubTitle += "Next";
                                        if (lstNSEExpiryDates.Count > 1)
                                        {
                                            expiry = Convert.ToInt32(lstNSEExpiryDates[1]);
                                            blnExpirySelected = true;
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.FarMonth))
                                    {
                                        sSubTitle += "Far";
                                        if (lstNSEExpiryDates.Count > 2)
                                        {
                                            expiry = Convert.ToInt32(lstNSEExpiryDates[2]);
                                            blnExpirySelected = true;
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    // The strike lookup also reports, through strNSEOptionType,
                                    // the option type string used by the data object. That string
                                    // replaces the caller's type in btOptionType for the keys and
                                    // requests built in the strike loop. A -1 result aborts the
                                    // method with -1.
                                    if (blnExpirySelected && -1 == m_objNSEDataInfo.GetStrikePriceForExpiryDate(ft_code, strInstrument, f_strOptionType, expiry, ref lstStrikeprice, ref strNSEOptionType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    btOptionType = Encoding.ASCII.GetBytes(strNSEOptionType);
                                    break;
                            }
                            break;
                        case 35:
                            // Only instrument type 1 is handled for code 35. Unlike the other
                            // branches, expiry is first taken from the fifth key field and kept
                            // when the list has too few entries. A contract type of 0 keeps that
                            // date and appends it to the title as ddMMMyyyy in upper case.
                            if (1 == instr_type)
                            {
                                // The seventh key field is read here, so a code 35 key needs at
                                // least seven fields or the outer catch returns -1.
                                string strNCXOptionType = info[6];
                                strInstrument = "OPTCUR";
                                btInstrument = Encoding.ASCII.GetBytes(strInstrument);
                                btSymbol = Encoding.ASCII.GetBytes(strInstrument);
                                expiry = Convert.ToInt32(info[4]);
                                btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                                btSeries = Encoding.ASCII.GetBytes(strNCXOptionType);
                                ArrayList lstNCXExpiryDates = new ArrayList();
                                // A failed NCX expiry lookup is only logged. The empty list then
                                // leaves expiry at the key's date.
                                if (-1 == m_objNCXDataInfo.GetExpiryDates(ft_code, strInstrument, ref lstNCXExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "EventApp()", "NSE DERIVATIVE GetExpiryDates() Failed .", (short)EnumErrorLogType.CRITICAL);
                                }
                                foreach (int tmp_expiry in lstNCXExpiryDates)
                                {
                                    short flag = 1;
                                    if (-1 == CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, tmp_expiry, ref flag))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)EnumErrorLogType.CRITICAL);
                                    }
                                    if (1 != flag)
                                    {
                                        lstRemoveExpiryDates.Add(tmp_expiry);
                                    }
                                }
                                foreach (int tmp_expiry in lstRemoveExpiryDates)
                                {
                                    lstNCXExpiryDates.Remove(tmp_expiry);
                                }
                                // Same ascending sort as the other branches, so indexes 0 to 2
                                // stand for near, next and far. Because there is no else branch
                                // with a return, a short list silently keeps the key's expiry.
                                lstNCXExpiryDates.Sort();
                                if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NearMonth))
                                {
                                    sSubTitle += "Near";
                                    if (lstNCXExpiryDates.Count > 0)
                                    {
                                        expiry = Convert.ToInt32(lstNCXExpiryDates[0]);
                                    }
                                }
                                else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NextMonth))
                                {
                                    sSubTitle += "Next";
                                    if (lstNCXExpiryDates.Count > 1)
                                    {
                                        expiry = Convert.ToInt32(lstNCXExpiryDates[1]);
                                    }
                                }
                                else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.FarMonth))
                                {
                                    sSubTitle += "Far";
                                    if (lstNCXExpiryDates.Count > 2)
                                    {
                                        expiry = Convert.ToInt32(lstNCXExpiryDates[2]);
                                    }
                                }
                                else if (IdentifierOfTheUnderlying == 0)
                                {
                                    // ConvertDate turns the key's integer expiry into a DateTime
                                    // for the title text only. The integer itself is what the
                                    // strike lookup receives.
                                    sSubTitle += ConvertDate(expiry).ToString("ddMMMyyyy").ToUpper();
                                }
                                // This strike lookup is keyed by the symbol passed in rather than
                                // by ft_code. A -1 result aborts the method with -1.
                                if (-1 == m_objNCXDataInfo.GetNCXFAOStrikePrice(f_strSymbol, strInstrument, f_strOptionType, expiry, ref lstStrikeprice))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                                    return (-1);
                                }
                                btSeries = Encoding.ASCII.GetBytes(f_strOptionType);
                            }
                            break;
                        case 34:
                            // Code 34 handles only instrument type 3. Message type 1 reads OPTSTK
                            // and takes series bytes from the fifth key field. Message type 2 uses
                            // OPTIDX. This expiry lookup also filters by option type.
                            if (3 == instr_type)
                            {
                                if (1 == f_nMsgType)
                                {
                                    marketType = Convert.ToInt16(info[3]);
                                    strInstrument = "OPTSTK";
                                    temp = Encoding.ASCII.GetBytes(info[4]);
                                }
                                else if (2 == f_nMsgType)
                                {
                                    strInstrument = "OPTIDX";
                                }
                                btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                                ArrayList lstMCXSEExpiryDates = new ArrayList();
                                // A failed expiry lookup is only logged. An empty list then ends
                                // the method with 0 in the contract type checks.
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEDERExpiryDates(ft_code, strInstrument, f_strOptionType, ref lstMCXSEExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "EventApp()", "MCXSE DERIVATIVE GetExpiryDates() Failed .", (short)EnumErrorLogType.CRITICAL);
                                }
                                foreach (int tmp_expiry in lstMCXSEExpiryDates)
                                {
                                    short flag = 1;
                                    if (-1 == CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, tmp_expiry, ref flag))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)EnumErrorLogType.CRITICAL);
                                    }
                                    if (1 != flag)
                                    {
                                        lstRemoveExpiryDates.Add(tmp_expiry);
                                    }
                                }
                                foreach (int tmp_expiry in lstRemoveExpiryDates)
                                {
                                    lstMCXSEExpiryDates.Remove(tmp_expiry);
                                }
                                // Sorted ascending. The near, next and far rules are the same as
                                // in the code 4 branch, with a return of 0 when the list is too
                                // short.
                                lstMCXSEExpiryDates.Sort();
                                if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NearMonth))
                                {
                                    sSubTitle += "Near";
                                    if (lstMCXSEExpiryDates.Count > 0)
                                    {
                                        expiry = Convert.ToInt32(lstMCXSEExpiryDates[0]);
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }
                                else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NextMonth))
                                {
                                    sSubTitle += "Next";
                                    if (lstMCXSEExpiryDates.Count > 1)
                                    {
                                        expiry = Convert.ToInt32(lstMCXSEExpiryDates[1]);
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }
                                else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.FarMonth))
                                {
                                    sSubTitle += "Far";
                                    if (lstMCXSEExpiryDates.Count > 2)
                                    {
                                        expiry = Convert.ToInt32(lstMCXSEExpiryDates[2]);
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }
                                // The leading 4 is a fixed argument here. The same value goes to
                                // CreateKey and ProcessMCXSEDERTouchlineScrip in the code 34
                                // strike loop.
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEDERStrikePriceForExpiryDate(4, ft_code, strInstrument, f_strOptionType, expiry, ref lstStrikeprice))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                                    return (-1);
                                }
                                btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                            }
                            break;
                        case 2:
                            switch (instr_type)
                            {
                                // Code 2 handles only instrument type 1 and reads expiries and
                                // strikes by symbol and instrument. Only message type 1 sets
                                // OPTFUT. Otherwise strInstrument stays empty and is passed on as
                                // it is.
                                case 1:
                                    if (1 == f_nMsgType)
                                    {
                                        strInstrument = "OPTFUT";
                                    }

                                    btInstrument = Encoding.ASCII.GetBytes(strInstrument);
                                    btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                                    ArrayList lstExpiryDatestr = new ArrayList();
                                    // The true argument is passed through unchanged. Unlike the
                                    // code 4 and 34 branches, a failed expiry lookup here aborts
                                    // with -1.
                                    if (-1 == m_objMCXDataInfo.GetExpiryDates(strInstrument, f_strOptionType, f_strSymbol, true, ref lstExpiryDatestr))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "MCX GetExpiryDates() failed", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    foreach (int tmp_expiry in lstExpiryDatestr)
                                    {
                                        short flag = 1;
                                        // The result of CheckForExpiry is not checked here, so
                                        // only the flag decides whether an expiry is kept.
                                        CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, tmp_expiry, ref flag);
                                        if (1 != flag)
                                        {
                                            lstRemoveExpiryDates.Add(tmp_expiry);
                                        }
                                    }
                                    foreach (int tmp_expiry in lstRemoveExpiryDates)
                                    {
                                        lstExpiryDatestr.Remove(tmp_expiry);
                                    }
                                    // Sorted ascending, then indexes 0, 1 and 2 are chosen by
                                    // contract type. A list too short for the requested position
                                    // returns 0.
                                    lstExpiryDatestr.Sort();
                                    if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NearMonth))
                                    {
                                        sSubTitle += "Near";
                                        if (lstExpiryDatestr.Count > 0)
                                        {
                                            expiry = Convert.ToInt32(lstExpiryDatestr[0]);
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NextMonth))
                                    {
                                        sSubTitle += "Next";
                                        if (lstExpiryDatestr.Count > 1)
                                        {
                                            expiry = Convert.ToInt32(lstExpiryDatestr[1]);
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }
                                    else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.FarMonth))
                                    {
                                        sSubTitle += "Far";
                                        if (lstExpiryDatestr.Count > 2)
                                        {
                                            expiry = Convert.ToInt32(lstExpiryDatestr[2]);
                                        }
                                        else
                                        {
                                            return 0;
                                        }
                                    }


                                    // The strike lookup uses the caller's symbol, instrument,
                                    // option type and the chosen expiry. A -1 result aborts with
                                    // -1.
                                    if (-1 == m_objMCXDataInfo.GetMCXFAOStrikePriceForExpiryDate(f_strSymbol, strInstrument, f_strOptionType, expiry, ref lstStrikeprice))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetMCXFAOStrikePriceForExpiryDate()", "CMCXFAOTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                                    break;
                            }
                            break;
                        case 9:
                            // Code 9 follows the code 2 branch using m_objNCDEXDataInfo: the same
                            // OPTFUT choice for message type 1, the same expiry filter and
                            // selection, and a -1 return when the expiry or strike lookup fails.
                            if (1 == instr_type)
                            {
                                if (1 == f_nMsgType)
                                {
                                    strInstrument = "OPTFUT";
                                }

                                btInstrument = Encoding.ASCII.GetBytes(strInstrument);
                                btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                                ArrayList lstNCDEXExpiryDates = new ArrayList();
                                if (-1 == m_objNCDEXDataInfo.GetExpiryDates(strInstrument, f_strOptionType, f_strSymbol, true, ref lstNCDEXExpiryDates))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "NCDEX GetExpiryDates() failed", (short)EnumErrorLogType.CRITICAL);
                                    return (-1);
                                }
                                foreach (int tmp_expiry in lstNCDEXExpiryDates)
                                {
                                    short flag = 1;
                                    CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, tmp_expiry, ref flag);
                                    if (1 != flag)
                                    {
                                        lstRemoveExpiryDates.Add(tmp_expiry);
                                    }
                                }
                                foreach (int tmp_expiry in lstRemoveExpiryDates)
                                {
                                    lstNCDEXExpiryDates.Remove(tmp_expiry);
                                }
                                lstNCDEXExpiryDates.Sort();
                                if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NearMonth))
                                {
                                    sSubTitle += "Near";
                                    if (lstNCDEXExpiryDates.Count > 0)
                                    {
                                        expiry = Convert.ToInt32(lstNCDEXExpiryDates[0]);
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }
                                else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.NextMonth))
                                {
                                    sSubTitle += "Next";
                                    if (lstNCDEXExpiryDates.Count > 1)
                                    {
                                        expiry = Convert.ToInt32(lstNCDEXExpiryDates[1]);
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }
                                else if (IdentifierOfTheUnderlying == Convert.ToInt32(CCommonConstants.ContractType.FarMonth))
                                {
                                    sSubTitle += "Far";
                                    if (lstNCDEXExpiryDates.Count > 2)
                                    {
                                        expiry = Convert.ToInt32(lstNCDEXExpiryDates[2]);
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }

                                // Strikes for the chosen expiry are looked up by symbol. A failure
                                // returns -1 before any window is made on the first pass.
                                if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOStrikePriceForExpiryDate(f_strSymbol, strInstrument, f_strOptionType, expiry, ref lstStrikeprice))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "GetNCDEXFAOStrikePriceForExpiryDate()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                                    return (-1);
                                }
                                btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                            }
                            break;
                    }
                    // With no strikes there is nothing to place around a reference price, so the
                    // method stops with 0. On the first pass this happens before any window
                    // exists.
                    if (lstStrikeprice.Count == 0) return 0;

                    // The option label follows the current type. The ALLOPTIONS flag wins; PA and
                    // PE read as put, CA and CE as call, and any other string adds no label.
                    if (blnAllOptionsClicked)
                    {
                        sSubTitle += " All Options";
                    }
                    else if (f_strOptionType == "CA")
                    {
                        sSubTitle += " Call Options";
                    }
                    else if (f_strOptionType == "PA")
                    {
                        sSubTitle += " Put Options";
                    }
                    else if (f_strOptionType == "PE")
                    {
                        sSubTitle += " Put Options";
                    }
                    else if (f_strOptionType == "CE")
                    {
                        sSubTitle += " Call Options";
                    }

                    // Window setup happens only while objFrmMW is still null, that is on the first
                    // pass. The call pass of ALLOPTIONS skips creation, the title and the
                    // underlying row, and goes straight to the strike rows.
                    if (null == objFrmMW)
                    {
                        // A -1 from CheckMaxWindowsLimitInWorkSheet stops the method with 0 before
                        // any window or subscription is made.
                        if ((short)-1 == CheckMaxWindowsLimitInWorkSheet())
                        {
                            return 0;
                        }

                        XmlDocument XmlDocListMarketWatchProfile = new XmlDocument();
                        string strProfileOnPreferenceStartUp = "";
                        string sProfileNameInPreference = "";

                        // Preferences.dat sits in a folder named after the logged-on user id, with
                        // trailing null characters stripped, under the terminal's startup path.
                        string sPreferencefilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";

                        if (System.IO.File.Exists(sPreferencefilename))
                        {
                            try
                            {
                                // The file is parsed as XML. Only a ColumnProfile element whose
                                // first child is Setting is read, and its DefaultColumnProfile
                                // attribute becomes the profile name. Other elements are ignored,
                                // and a later ColumnProfile overwrites an earlier one.
                                XmlDocListMarketWatchProfile.LoadXml(File.ReadAllText(sPreferencefilename));
                                XmlElement elm = XmlDocListMarketWatchProfile.DocumentElement;
                                if (elm.ChildNodes.Count > 0)
                                {
                                    for (int iRowCount = 0; iRowCount < elm.ChildNodes.Count; iRowCount++)
                                    {
                                        switch (elm.ChildNodes[iRowCount].Name)
                                        {
                                            case "ColumnProfile":
                                                if (elm.ChildNodes[iRowCount].HasChildNodes && elm.ChildNodes[iRowCount].ChildNodes[0].Name == "Setting")
                                                {
                                                    // If the Setting node lacks this attribute, reading
                                                    // Value throws, and the catch below treats the file
                                                    // as unreadable.
                                                    sProfileNameInPreference = elm.ChildNodes[iRowCount].ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                                }
                                                break;
                                        }
                                    }//for  end
                                }//if(elm.ChildNodes.Count   end 
                            }
                            catch (Exception ex)
                            {
                                // A file that fails to load or read is logged and deleted. The
                                // window then opens with an empty column profile name.
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketwatch_Click()",
                                ex.Message, (short)EnumErrorLogType.CRITICAL);
                                System.IO.File.Delete(sPreferencefilename);
                            }
                        }
                        // Empty and NONE both mean no profile, which leaves the profile name empty
                        // for CColumnProfileReader and for the window attributes.
                        if (sProfileNameInPreference != "" && sProfileNameInPreference != "NONE" && strProfileOnPreferenceStartUp == "")
                            strProfileOnPreferenceStartUp = sProfileNameInPreference;


                        // Window attributes start with an empty portfolio name and then take the
                        // profile name and the global grid setting from CUIFunctions.
                        CMarketWatchAttribute stMarketWatchAttribute = new CMarketWatchAttribute();
                        stMarketWatchAttribute.PortFolioName = "";
                        stMarketWatchAttribute.ColumnProfileName = "";

                        CColumnInfo stColumnInfo = new CColumnInfo();

                        // The reader fills stColumnInfo for the chosen profile. The same name is
                        // stored in the window attributes, so the columns and the attributes come
                        // from one profile.
                        CColumnProfileReader objColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, strProfileOnPreferenceStartUp);
                        objColumnProfileReader.GetColumnInfo(strProfileOnPreferenceStartUp, ref stColumnInfo);

                        stMarketWatchAttribute.ColumnProfileName = strProfileOnPreferenceStartUp;
                        stMarketWatchAttribute.ShowGrid = CUIFunctions.ShowGrid;
                        // The window is created with the FROM_MARKET_WATCH startup flag and the
                        // shared m_stMarketWatchProperties, then parented to this MDI form with
                        // the global tick background colour.
                        objFrmMW = new TickerPlant_UI.CfrmMarketWatch(stColumnInfo, stMarketWatchAttribute, (Int16)(e_StartUpFlag.FROM_MARKET_WATCH), m_stMarketWatchProperties);

                        objFrmMW.MdiParent = this;
                        objFrmMW.TickColorForBackGround = CUIFunctions.MktWatchTickColorForBackGround;

                        // Adds the window's WindowStateMaximised handler to m_evntWindowsMiniMaxi,
                        // so each later raise of that event reaches this window as well.
                        m_evntWindowsMiniMaxi += new m_objDelegateToPumpDataToMWForMiniMaxi(objFrmMW.WindowStateMaximised);

                        // m_objMasterDelegateToPumpData is one multicast delegate shared by the
                        // open windows. The first window creates it and later ones are combined
                        // onto it, so each pumped message reaches every window's ProcessMessage.
                        // The combined delegate keeps a reference to this window.
                        if (m_objMasterDelegateToPumpData == null) m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(objFrmMW.ProcessMessage);
                        else
                        {
                            m_objDelegateToPumpData objDelegateToPump = null;
                            objDelegateToPump = new m_objDelegateToPumpData(objFrmMW.ProcessMessage);
                            m_objMasterDelegateToPumpData += objDelegateToPump;
                        }

                        // News pumping follows the same rule: create the multicast delegate if it
                        // is null, otherwise combine this window's ProcessNewsMessage onto it.
                        if (m_objMasterDelegateToPumpNewsData == null) m_objMasterDelegateToPumpNewsData = new m_objDelegateToPumpNewsData(objFrmMW.ProcessNewsMessage);
                        else
                        {
                            m_objDelegateToPumpNewsData objDelegateToPumpNews = null;
                            objDelegateToPumpNews = new m_objDelegateToPumpNewsData(objFrmMW.ProcessNewsMessage);
                            m_objMasterDelegateToPumpNewsData += objDelegateToPumpNews;
                        }

                        // Both news add requests are sent with type FNLNEWS and the value 1 each
                        // time a window is created here.
                        SendDJNewsAddRequestToInfofeedServer((short)ENUM_DJ_NEWS_TYPE.FNLNEWS, (ushort)1);
                        SendTPNewsAddRequestToInfofeedServer((short)ENumTPNewsTypesFromClientToServer.FNLNEWS, (ushort)1);

                        // The window's events are hooked before the title is set and before any
                        // row is added.
                        AttachMarketWatchEvents(objFrmMW);

                        objFrmMW.SetMarketWatchTitle(sSubTitle);

                        // A key with fewer than six fields whose first field is "4" names an
                        // underlying by token only. Longer keys, and every other exchange, take
                        // the else branch, which reads expiry, instrument and option fields from
                        // the key.
                        if (info.Length < 6 && info[0] == "4")
                        {//here if only token is available
                            // A key already present in the new window is logged as a failure and
                            // returns -1 before any row or subscription is added.
                            if (1 == objFrmMW.IsKeyExistsInMarketWatch(f_strKey, IdentifierOfTheUnderlying))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "IsKeyExistsInMarketWatch() Failed during adding the EQ scrip ", (short)EnumErrorLogType.CRITICAL);
                                return (-1);
                            }

                            if (4 == exch_code)
                            {
                                CTickerPlantNSEEQTouchline objNSEEQTouchlineRecord = new CTickerPlantNSEEQTouchline();
                                CTickerPlantNSEEQMultipleIndicesBcast objNSEIndexRecord = new CTickerPlantNSEEQMultipleIndicesBcast();
                                // Message type 1 adds the equity underlying: fetch the touchline
                                // by ft_code, series bytes and market type, check the subscription
                                // cap, add the row, then send one profile request.
                                if (1 == f_nMsgType)
                                {
                                    if (-1 == m_objNSEDataInfo.GetNSEEQTouchlineRecord(ft_code, temp, MarketType, objNSEEQTouchlineRecord))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "GetNSEEQTouchlineRecord() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }

                                    tagInfoFeedNSEEQProfileReq stNSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();
                                    stNSEEQProfileReq.FTCode = ft_code;
                                    stNSEEQProfileReq.MarketType = MarketType;
                                    stNSEEQProfileReq.Series = new byte[3];
                                    // The series field is three bytes, so temp must be at most
                                    // three bytes long. A longer series makes BlockCopy throw, and
                                    // the outer catch returns -1.
                                    System.Buffer.BlockCopy(temp, 0, stNSEEQProfileReq.Series, 0, temp.Length);

                                    // Subscription cap rule used before every send. A key already
                                    // broadcast passes. A new key is refused when one more would
                                    // exceed m_nMaxBCastLimitFoMarketwatch. For example, with a
                                    // limit of 200 and 200 already sent, a new key gives 201 >
                                    // 200, shows the warning and returns 0.
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return (0);
                                    }
                                    ArrayList alFeedStream = new ArrayList();
                                    alFeedStream.Add(stNSEEQProfileReq);

                                    // The row is added before the profile request is sent, so when
                                    // adding fails nothing is sent and the method returns -1.
                                    if (-1 == ProcessNSEEQTouchlineScrip(objFrmMW, ft_code, temp, MarketType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessNSEEQTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    if (alFeedStream.Count > 0)
                                    {
                                        if (-1 == ProcessNSEEQCntrlBCast(alFeedStream, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessNSEEQCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                            return (-1);
                                        }
                                        alFeedStream.Clear();
                                    }
                                    // The underlying's symbol and previous close become idx_symbol
                                    // and ltp, the centre of the strike window below.
                                    idx_symbol = CCommonFunctions.RemoveTrailingNullChar(objNSEEQTouchlineRecord.m_btSymbol);
                                    ltp = objNSEEQTouchlineRecord.m_nPreviousClosePrice;
                                }
                                else if (2 == f_nMsgType)
                                {
                                    // Message type 2 adds an index underlying. Its record is
                                    // fetched, the row added, and a one-record indices broadcast
                                    // request sent for segment exch_code and this instrument type.
                                    // The reference price is the previous closing index.
                                    if (-1 == m_objNSEDataInfo.GetNSEEQIndexRecord(ft_code, objNSEIndexRecord))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", " GetNSEIndexMasterRecord() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    if (-1 == ProcessNSEEQIndexRecord(objFrmMW, ft_code))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", " ProcessNSEEQIndexRecord() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }

                                    // The segment describes exactly one index record, identified
                                    // by ft_code within this exchange code and instrument type.
                                    CIndicesSegment objIndicesSegment = new CIndicesSegment();
                                    objIndicesSegment.m_nSegmentId = exch_code;
                                    objIndicesSegment.m_nInstrumentType = instr_type;
                                    objIndicesSegment.m_nNoOfRecords = 1;
                                    objIndicesSegment.m_nFTCode = ft_code;

                                    if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return (0);
                                    }
                                    // The broadcast request is skipped when ft_code is 0. The row
                                    // added above stays in the window either way.
                                    if (objIndicesSegment.m_nFTCode != 0 && -1 == ProcessNSEEQIndicesBCastRequest(objIndicesSegment, 1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndicesBCastRequest() Failed", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    idx_symbol = CCommonFunctions.RemoveTrailingNullChar(objNSEIndexRecord.m_btIndexName);
                                    ltp = objNSEIndexRecord.m_nPreviousClosingIndex;
                                }
                            }
                        }
                        else
                        {
                            // Same duplicate rule as the token-only path: a key already in the
                            // window returns -1 before anything is added.
                            if (1 == objFrmMW.IsKeyExistsInMarketWatch(f_strKey, IdentifierOfTheUnderlying))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "IsKeyExistsInMarketWatch() Failed during adding the EQ scrip ", (short)EnumErrorLogType.CRITICAL);
                                return (-1);
                            }

                            if (4 == exch_code)
                            {
                                CTickerPlantNSEFAOTouchline objNSEFAOTouchlineRecord = new CTickerPlantNSEFAOTouchline();
                                CTickerPlantNSEEQMultipleIndicesBcast objNSEIndexRecord = new CTickerPlantNSEEQMultipleIndicesBcast();
                                if (1 == f_nMsgType)
                                {
                                    // For message type 1 the underlying is a future. The fourth
                                    // key field gives its instrument and the fifth its expiry,
                                    // while strike price 0 and option type XX name the future in
                                    // the lookup, profile request and row.
                                    int nFutExpiry = Convert.ToInt32(info[4]);
                                    byte[] btFutInstrument = Encoding.ASCII.GetBytes(info[3]);
                                    if (-1 == m_objNSEDataInfo.GetNSEFAOTouchlineRecord(ft_code, btFutInstrument, nFutExpiry, iStrikePrice, Encoding.ASCII.GetBytes("XX"), objNSEFAOTouchlineRecord))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "GetNSEEQTouchlineRecord() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }

                                    tagInfoFeedNSEFAOProfileReq stNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();
                                    stNSEFAOProfileReq.Instrument = new byte[7];
                                    stNSEFAOProfileReq.MarketType = MarketType;
                                    stNSEFAOProfileReq.OptionType = new byte[3];
                                    stNSEFAOProfileReq.FTCode = ft_code;
                                    stNSEFAOProfileReq.ExpiryDate = nFutExpiry;
                                    stNSEFAOProfileReq.StrikePrice = iStrikePrice;
                                    System.Buffer.BlockCopy(btFutInstrument, 0, stNSEFAOProfileReq.Instrument, 0, btFutInstrument.Length);
                                    // The three-byte OptionType field receives the bytes of "XX",
                                    // sized by the length of btOptionType.
                                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes("XX"), 0, stNSEFAOProfileReq.OptionType, 0, btOptionType.Length);

                                    if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return (0);
                                    }
                                    ArrayList alFeedStream = new ArrayList();
                                    alFeedStream.Add(stNSEFAOProfileReq);

                                    // The future's contract type is shifted from the option
                                    // contract type by comparing expiries. A gap up to 2678400
                                    // shifts it by one and a larger gap by two, upward if the
                                    // future expires later and downward if earlier. For example,
                                    // NearMonth options with a future expiring 3000000 later give
                                    // NearMonth + 2. An equal expiry keeps the option's type.
                                    int nContractType = IdentifierOfTheUnderlying;
                                    if (nFutExpiry > expiry)
                                    {
                                        if (nFutExpiry - expiry > 2678400) nContractType = IdentifierOfTheUnderlying + 2;
                                        else nContractType = IdentifierOfTheUnderlying + 1;
                                    }
                                    else if (nFutExpiry < expiry)
                                    {
                                        if (expiry - nFutExpiry > 2678400) nContractType = IdentifierOfTheUnderlying - 2;
                                        else nContractType = IdentifierOfTheUnderlying - 1;
                                    }

                                    // The adjusted contract type, not the caller's, is passed with
                                    // the future's row.
                                    if (-1 == ProcessNSEFAOTouchlineScrip(objFrmMW, ft_code, btFutInstrument, nFutExpiry, iStrikePrice, Encoding.ASCII.GetBytes("XX"), nContractType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessNSEEQTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    if (alFeedStream.Count > 0)
                                    {
                                        if (-1 == ProcessNSEFAOCntrlBCast(alFeedStream, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessNSEEQCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                            return (-1);
                                        }
                                        alFeedStream.Clear();
                                    }
                                    idx_symbol = CCommonFunctions.RemoveTrailingNullChar(objNSEFAOTouchlineRecord.m_btSymbol);
                                    ltp = objNSEFAOTouchlineRecord.m_nPreviousClosePrice;
                                }
                                else if (2 == f_nMsgType)
                                {
                                    idx_symbol = CCommonFunctions.RemoveTrailingNullChar(objNSEIndexRecord.m_btIndexName);
                                    ltp = objNSEIndexRecord.m_nPreviousClosingIndex;
                                }
                            }
                            if (2 == exch_code)
                            {
                                // Code 2 underlying: the fourth key field is the token and the
                                // fifth the expiry. For message type 1 the seventh field gives the
                                // option type for the touchline lookup. The profile request and
                                // row are built for every message type, with strike price 0.
                                CTickerPlantMCXTouchline objMCXTouchlineRecord = new CTickerPlantMCXTouchline();
                                int expiry_date = Convert.ToInt32(info[4]);
                                token = Convert.ToInt32(info[3]);

                                if (1 == f_nMsgType)
                                {
                                    token = Convert.ToInt32(info[3]);
                                    btOptionType = Encoding.ASCII.GetBytes(info[6]);
                                    if (-1 == m_objMCXDataInfo.GetMCXFAOTouchlineRecord(ft_code, token, expiry_date, iStrikePrice, btOptionType, objMCXTouchlineRecord))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "GetMCXFAOTouchlineRecord() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                }

                                // The profile request copies btOptionType into a three-byte field
                                // from the start and carries the token as
                                // IdentifierOfTheUnderlying.
                                tagInfoFeedMCXFAOProfileReq stMCXFAOProfileReq = new tagInfoFeedMCXFAOProfileReq();
                                stMCXFAOProfileReq.MCXOptionType = new byte[3];
                                stMCXFAOProfileReq.FTCode = ft_code;
                                stMCXFAOProfileReq.MCXContractExpiry = expiry_date;
                                stMCXFAOProfileReq.MCXStrikePrice = iStrikePrice;
                                stMCXFAOProfileReq.IdentifierOfTheUnderlying = token;
                                System.Buffer.BlockCopy(btOptionType, 0, stMCXFAOProfileReq.MCXOptionType, 0, btOptionType.Length);
                                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return (0);
                                }
                                ArrayList alFeedStream = new ArrayList();
                                alFeedStream.Add(stMCXFAOProfileReq);
                                // The row is added with an empty symbol here, while the strike
                                // loop passes idx_symbol. A failure returns -1 before the profile
                                // request is sent.
                                if (-1 == ProcessMCXFAOTouchlineScrip(objFrmMW, ft_code, token, expiry_date, iStrikePrice, btOptionType, IdentifierOfTheUnderlying, ""))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessMCXFAOTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                    return (-1);
                                }
                                if (alFeedStream.Count > 0)
                                {
                                    if (-1 == ProcessMCXFAOCntrlBCast(alFeedStream, 1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessMCXFAOCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    alFeedStream.Clear();
                                }
                                // The underlying's MCX symbol and previous close rate become
                                // idx_symbol and ltp. The strike loop then uses idx_symbol for
                                // each per-strike identifier lookup.
                                idx_symbol = CCommonFunctions.RemoveTrailingNullChar(objMCXTouchlineRecord.m_btMCXSymbol);
                                ltp = objMCXTouchlineRecord.m_nMCXPreviousCloseRate;
                            }
                            if (9 == exch_code)
                            {
                                // Code 9 underlying: key fields four, five, seven and nine give
                                // the instrument, expiry, option type and symbol, so such a key
                                // needs at least nine fields. A failed touchline lookup returns -1
                                // without logging.
                                CTickerPlantNCDEXFAOTouchline objNCDEXTouchlineRecord = new CTickerPlantNCDEXFAOTouchline();
                                int expiry_date = Convert.ToInt32(info[4]);
                                strInstrument = info[3];
                                byte[] btSymbol_itc8 = Encoding.ASCII.GetBytes(info[8]);
                                if (1 == f_nMsgType)
                                {
                                    btOptionType = Encoding.ASCII.GetBytes(info[6]);
                                    btInstrument = Encoding.ASCII.GetBytes(strInstrument);
                                    MarketType = Convert.ToByte('N');

                                    if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOTouchlineRecord(ft_code, btInstrument, expiry_date, iStrikePrice, btOptionType, MarketType, btSymbol_itc8, objNCDEXTouchlineRecord))
                                    {
                                        return (-1);
                                    }
                                }

                                tagInfoFeedNCDEXFAOProfileReq stNCDEXFAOProfileReq = new tagInfoFeedNCDEXFAOProfileReq();
                                stNCDEXFAOProfileReq.FTCode = ft_code;
                                stNCDEXFAOProfileReq.Instrument = new byte[7];
                                System.Buffer.BlockCopy(btInstrument, 0, stNCDEXFAOProfileReq.Instrument, 0, btInstrument.Length);
                                stNCDEXFAOProfileReq.ExpiryDate = expiry_date;
                                stNCDEXFAOProfileReq.StrikePrice = iStrikePrice;
                                stNCDEXFAOProfileReq.OptionType = new byte[3];
                                // The symbol field is eleven bytes, so a key symbol longer than
                                // that makes BlockCopy throw and the outer catch returns -1.
                                stNCDEXFAOProfileReq.Symbol = new byte[11];
                                System.Buffer.BlockCopy(btOptionType, 0, stNCDEXFAOProfileReq.OptionType, 0, btOptionType.Length);
                                System.Buffer.BlockCopy(btSymbol_itc8, 0, stNCDEXFAOProfileReq.Symbol, 0, btSymbol_itc8.Length);

                                stNCDEXFAOProfileReq.MarketType = Convert.ToByte('N');

                                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return (0);
                                }
                                ArrayList alFeedStream = new ArrayList();
                                alFeedStream.Add(stNCDEXFAOProfileReq);

                                // This row is added with f_nContractType, which is the same value
                                // as IdentifierOfTheUnderlying.
                                if (-1 == ProcessNCDEXFAOTouchlineScrip(objFrmMW, ft_code, btInstrument, expiry_date, iStrikePrice, btOptionType, MarketType, btSymbol_itc8, f_nContractType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessNCDEXFAOTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                    return (-1);
                                }
                                if (alFeedStream.Count > 0)
                                {
                                    if (-1 == ProcessNCDEXFAOCntrlBCast(alFeedStream, 1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "ProcessMCXFAOCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    alFeedStream.Clear();
                                }
                                idx_symbol = CCommonFunctions.RemoveTrailingNullChar(objNCDEXTouchlineRecord.m_btSymbol);
                                ltp = objNCDEXTouchlineRecord.m_nPreviousClosingPrice;
                            }
                            if (35 == exch_code)
                            {
                                // Code 35 underlying: the fourth and fifth key fields give the
                                // instrument and expiry, and option type XX is used for the
                                // lookup, request and row. For message types other than 1, the
                                // instrument stays a zero-filled seven-byte array.
                                CTickerPlantNCXFAOTouchline objNCXTouchlineRecord = new CTickerPlantNCXFAOTouchline();
                                byte[] btNCXInstrument = new byte[7];
                                int nNCXExpiry = Convert.ToInt32(info[4]);
                                if (1 == f_nMsgType)
                                {
                                    btNCXInstrument = Encoding.ASCII.GetBytes(info[3]);
                                    if (-1 == m_objNCXDataInfo.GetNCXFAOTouchlineRecord(ft_code, btNCXInstrument, nNCXExpiry, iStrikePrice, Encoding.ASCII.GetBytes("XX"), objNCXTouchlineRecord))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionsScrip()", "GetNSEEQTouchlineRecord() Failed.", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                }

                                // Unlike the strike requests below, this request takes the
                                // instrument array itself rather than a padded copy, and it sets
                                // no strike price or market type.
                                tagInfoFeedNCXFAOProfileReq stNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                                stNCXFAOProfileReq.FTCode = ft_code;
                                stNCXFAOProfileReq.ExpiryDate = nNCXExpiry;
                                stNCXFAOProfileReq.Instrument = btNCXInstrument;
                                stNCXFAOProfileReq.OptionType = Encoding.ASCII.GetBytes("XX");

                                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return (0);
                                }
                                ArrayList alFeedStream = new ArrayList();
                                alFeedStream.Add(stNCXFAOProfileReq);

                                // The NCX row receives the caller's contract type and instrument
                                // type. A failure returns -1 before the profile request goes out.
                                if (-1 == ProcessNCXFAOTouchlineScrip(objFrmMW, ft_code, btNCXInstrument, nNCXExpiry, iStrikePrice, Encoding.ASCII.GetBytes("XX"), IdentifierOfTheUnderlying, instr_type))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCXFAOTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                    return (-1);
                                }
                                if (alFeedStream.Count > 0)
                                {
                                    if (-1 == ProcessNCXFAOCntrlBCast(alFeedStream, 1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCXFAOCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                        return (-1);
                                    }
                                    alFeedStream.Clear();
                                }
                                idx_symbol = CCommonFunctions.RemoveTrailingNullChar(objNCXTouchlineRecord.m_btSymbol);
                                ltp = objNCXTouchlineRecord.m_nPreviousClosePrice;
                            }
                        }
                    }


                    // The strike window is centred on ltp. ltp is added to the list if absent, the
                    // list is sorted, ltp is located, and the added value is removed again, so idx
                    // then points at the first strike above ltp. For example, strikes 100, 110,
                    // 120, 130 with ltp 115 become 100, 110, 115, 120, 130; idx is 2, and after
                    // the removal idx 2 is 120.
                    bool blnExists = true;
                    if (!lstStrikeprice.Contains(ltp))
                    {
                        lstStrikeprice.Add(ltp);
                        blnExists = false;
                    }
                    lstStrikeprice.Sort();
                    int idx = lstStrikeprice.BinarySearch(ltp);
                    // A negative index means ltp was not located even after insertion. The method
                    // then returns 0 and adds no strike rows.
                    if (idx < 0)
                    {
                        return (0);
                    }
                    if (!blnExists)
                    {
                        lstStrikeprice.RemoveAt(idx);
                    }
                    // Rows run from idx-5 up to but not including idx+5, clamped to the list: at
                    // most ten strikes, five below the centre plus the centre and four above. In
                    // the 115 example, StartIndex -3 becomes 0 and EndIndex 7 becomes 4, so all
                    // four strikes are added.
                    int StartIndex = idx - 5, EndIndex = idx + 5;
                    if (StartIndex < 0) StartIndex = 0;
                    if (EndIndex > lstStrikeprice.Count) EndIndex = lstStrikeprice.Count;

                    // No underlying branch above handles code 34, so ltp stays 0 there. With
                    // positive strikes the window then starts at the lowest strike: idx is 0 and
                    // at most the first five strikes are added.
                    if (exch_code == 34)
                    {
                        for (int r = StartIndex; r < EndIndex; r++)
                        {
                            iStrikePrice = Convert.ToInt32(lstStrikeprice[r]);
                            // The token is looked up for each strike from ft_code, instrument,
                            // option type and expiry. Its return value is not checked, so token
                            // keeps its earlier value if the lookup does not set it.
                            m_objMCXSEDataInfo.GetMCXSEDERUnderlyingUniqueIdentifier(ft_code, strInstrument, f_strOptionType, expiry, ref token);
                            // A CreateKey failure is logged and the loop moves to the next strike.
                            // A strike whose key comes back empty, or is already in the window, is
                            // skipped.
                            if (-1 == TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(exch_code, 4, ft_code, token, btOptionType, expiry, iStrikePrice, ref strPortfolioIdentification))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                            }
                            else
                            {
                                if (!strPortfolioIdentification.Equals("") && (1 != objFrmMW.IsKeyExistsInMarketWatch(strPortfolioIdentification)))
                                {
                                    tagInfoFeedMCXSEDERVProfileReq stMCXSEDERVProfileReq = new tagInfoFeedMCXSEDERVProfileReq();
                                    stMCXSEDERVProfileReq.UnderlyingUniqueIdentifier = token;
                                    stMCXSEDERVProfileReq.OptionType = new byte[3];
                                    stMCXSEDERVProfileReq.FTCode = ft_code;
                                    stMCXSEDERVProfileReq.ExpiryDate = expiry;
                                    stMCXSEDERVProfileReq.StrikePrice = iStrikePrice;
                                    System.Buffer.BlockCopy(btOptionType, 0, stMCXSEDERVProfileReq.OptionType, 0, btOptionType.Length);
                                    // The cap check returns 0 in the middle of the loop, so
                                    // strikes added before it stay in the window and the window is
                                    // not shown again by this call.
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(strPortfolioIdentification) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return (0);
                                    }
                                    ArrayList alFeedStream = new ArrayList();
                                    alFeedStream.Add(stMCXSEDERVProfileReq);

                                    // The row is added before its profile request, and the request
                                    // is sent only if the row was added. A failure for either is
                                    // logged, and the loop continues with the next strike.
                                    if (-1 == ProcessMCXSEDERTouchlineScrip(objFrmMW, ft_code, token, expiry, iStrikePrice, btOptionType, 0, 4))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessMCXSEDERTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                    }
                                    else
                                    {
                                        if (alFeedStream.Count > 0)
                                        {
                                            if (-1 == ProcessMCXSEDERCntrlBCast(alFeedStream, 1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessMCXSEDERCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                            }
                                            else alFeedStream.Clear();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This if starts a separate chain for codes 35, 4, 2 and 9, so the code 34
                    // block above runs on its own.
                    if (exch_code == 35)
                    {
                        for (int r = StartIndex; r < EndIndex; r++)
                        {
                            iStrikePrice = Convert.ToInt32(lstStrikeprice[r]);
                            // Keys use the instrument and option type bytes from the code 35
                            // expiry branch, where btOptionType holds the requested option type.
                            if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(exch_code, 1, ft_code, btInstrument, expiry, iStrikePrice, btOptionType, ref strPortfolioIdentification))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                            }
                            else
                            {
                                // Each new strike gets a padded seven-byte instrument and a
                                // three-byte option type in its profile request, plus the expiry
                                // chosen above and the strike itself.
                                if (!strPortfolioIdentification.Equals("") && (1 != objFrmMW.IsKeyExistsInMarketWatch(strPortfolioIdentification)))
                                {
                                    tagInfoFeedNCXFAOProfileReq stNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                                    stNCXFAOProfileReq.Instrument = new byte[7];
                                    stNCXFAOProfileReq.MarketType = MarketType;
                                    stNCXFAOProfileReq.OptionType = new byte[3];
                                    stNCXFAOProfileReq.FTCode = ft_code;
                                    stNCXFAOProfileReq.ExpiryDate = expiry;
                                    stNCXFAOProfileReq.StrikePrice = iStrikePrice;
                                    System.Buffer.BlockCopy(btInstrument, 0, stNCXFAOProfileReq.Instrument, 0, btInstrument.Length);
                                    System.Buffer.BlockCopy(btOptionType, 0, stNCXFAOProfileReq.OptionType, 0, btOptionType.Length);
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(strPortfolioIdentification) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return (0);
                                    }
                                    ArrayList alFeedStream = new ArrayList();
                                    alFeedStream.Add(stNCXFAOProfileReq);
                                    // NCX strike rows pass the caller's contract type and
                                    // instrument type, while the NSE strike rows below pass 0 as
                                    // the contract type.
                                    if (-1 == ProcessNCXFAOTouchlineScrip(objFrmMW, ft_code, btInstrument, expiry, iStrikePrice, btOptionType, IdentifierOfTheUnderlying, instr_type))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                    }
                                    else
                                    {
                                        if (alFeedStream.Count > 0)
                                        {
                                            if (-1 == ProcessNCXFAOCntrlBCast(alFeedStream, 1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                            }
                                            else alFeedStream.Clear();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (exch_code == 4)
                    {
                        for (int r = StartIndex; r < EndIndex; r++)
                        {
                            iStrikePrice = Convert.ToInt32(lstStrikeprice[r]);
                            // Keys use btInstrument and the btOptionType set in the code 4 expiry
                            // branch, so the option type here is the one returned by the strike
                            // lookup.
                            if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(exch_code, 2,
                                    ft_code, btInstrument, expiry, iStrikePrice, btOptionType, ref strPortfolioIdentification))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)EnumErrorLogType.CRITICAL);
                            }
                            else
                            {
                                if (!strPortfolioIdentification.Equals("") && (1 != objFrmMW.IsKeyExistsInMarketWatch(strPortfolioIdentification)))
                                {
                                    tagInfoFeedNSEFAOProfileReq stNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();
                                    stNSEFAOProfileReq.Instrument = new byte[7];
                                    stNSEFAOProfileReq.MarketType = MarketType;
                                    stNSEFAOProfileReq.OptionType = new byte[3];
                                    stNSEFAOProfileReq.FTCode = ft_code;
                                    stNSEFAOProfileReq.ExpiryDate = expiry;
                                    stNSEFAOProfileReq.StrikePrice = iStrikePrice;
                                    System.Buffer.BlockCopy(btInstrument, 0, stNSEFAOProfileReq.Instrument, 0, btInstrument.Length);
                                    System.Buffer.BlockCopy(btOptionType, 0, stNSEFAOProfileReq.OptionType, 0, btOptionType.Length);
                                    // The cap is checked against the strike's own key, so a strike
                                    // already broadcast passes even when the count is at the
                                    // limit.
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(strPortfolioIdentification) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return (0);
                                    }
                                    ArrayList alFeedStream = new ArrayList();
                                    alFeedStream.Add(stNSEFAOProfileReq);
                                    // A failed row is logged and its profile request is not sent.
                                    // A failed send is logged and the loop continues.
                                    if (-1 == ProcessNSEFAOTouchlineScrip(objFrmMW, ft_code, btInstrument, expiry, iStrikePrice, btOptionType, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                    }
                                    else
                                    {
                                        if (alFeedStream.Count > 0)
                                        {
                                            if (-1 == ProcessNSEFAOCntrlBCast(alFeedStream, 1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                            }
                                            else alFeedStream.Clear();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (exch_code == 2)
                    {
                        for (int r = StartIndex; r < EndIndex; r++)
                        {
                            iStrikePrice = Convert.ToInt32(lstStrikeprice[r]);
                            // Code 2 rebuilds the option type bytes for every strike from the
                            // caller's type.
                            btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                            int nIdentifierOfTheUnderlying = 0;
                            // The per-strike identifier comes from ft_code, idx_symbol, option
                            // type, strike and expiry. It starts at 0 and keeps that value unless
                            // the lookup sets it.
                            m_objMCXDataInfo.GetMCXFAOIdentifierOfTheUnderlyingAndOptType(ft_code, idx_symbol, f_strOptionType, iStrikePrice, expiry, ref nIdentifierOfTheUnderlying);
                            if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(2, 1,
                                ft_code, nIdentifierOfTheUnderlying, expiry, iStrikePrice, btOptionType, ref strPortfolioIdentification))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CMCXFAOTouchlineDetail.CreateKey() Failed", (short)EnumErrorLogType.CRITICAL);
                                // Unlike codes 34, 35 and 4, a CreateKey failure here returns -1
                                // at once, and strikes already added stay in the window.
                                return (-1);
                            }
                            else
                            {
                                if (!strPortfolioIdentification.Equals("") && (1 != objFrmMW.IsKeyExistsInMarketWatch(strPortfolioIdentification)))
                                {
                                    tagInfoFeedMCXFAOProfileReq stMCXFAOProfileReq = new tagInfoFeedMCXFAOProfileReq();
                                    stMCXFAOProfileReq.FTCode = ft_code;
                                    stMCXFAOProfileReq.IdentifierOfTheUnderlying = nIdentifierOfTheUnderlying;
                                    stMCXFAOProfileReq.MCXContractExpiry = expiry;
                                    stMCXFAOProfileReq.MCXOptionType = btOptionType;
                                    stMCXFAOProfileReq.MCXStrikePrice = iStrikePrice;
                                    // MCXOptionType ends as a fresh three-byte array holding the
                                    // option type bytes copied from the start.
                                    stMCXFAOProfileReq.MCXOptionType = new byte[3];
                                    System.Buffer.BlockCopy(btOptionType, 0, stMCXFAOProfileReq.MCXOptionType, 0, btOptionType.Length);
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(strPortfolioIdentification) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return (0);
                                    }
                                    ArrayList alFeedStream = new ArrayList();
                                    alFeedStream.Add(stMCXFAOProfileReq);

                                    // Each strike row is added with the caller's contract type and
                                    // the underlying symbol kept as idx_symbol.
                                    if (-1 == ProcessMCXFAOTouchlineScrip(objFrmMW, ft_code, nIdentifierOfTheUnderlying, expiry, iStrikePrice, btOptionType, IdentifierOfTheUnderlying, idx_symbol))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessMCXFAOTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                    }
                                    else
                                    {
                                        if (alFeedStream.Count > 0)
                                        {
                                            if (-1 == ProcessMCXFAOCntrlBCast(alFeedStream, 1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                            }
                                            else alFeedStream.Clear();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (exch_code == 9)
                    {
                        // Code 9 uses OPTFUT, market type N and the caller's symbol for every
                        // strike. A CreateKey failure returns -1 at once.
                        for (int r = StartIndex; r < EndIndex; r++)
                        {
                            iStrikePrice = Convert.ToInt32(lstStrikeprice[r]);
                            btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);
                            // The symbol field is eleven bytes, so an f_strSymbol longer than that
                            // makes BlockCopy throw and the outer catch returns -1.
                            byte[] btNCDEXSymbol = Encoding.ASCII.GetBytes(f_strSymbol);
                            MarketType = Convert.ToByte('N');
                            strInstrument = "OPTFUT";
                            btInstrument = Encoding.ASCII.GetBytes(strInstrument);
                            if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(9, 1, ft_code, btInstrument, expiry, iStrikePrice, btOptionType, MarketType, btNCDEXSymbol, ref strPortfolioIdentification))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed", (short)EnumErrorLogType.CRITICAL);
                                return (-1);
                            }
                            // An empty key or a strike already in the window is skipped without a
                            // request.
                            if (!strPortfolioIdentification.Equals("") && (1 != objFrmMW.IsKeyExistsInMarketWatch(strPortfolioIdentification)))
                            {
                                tagInfoFeedNCDEXFAOProfileReq stNCDEXFAOProfileReq = new tagInfoFeedNCDEXFAOProfileReq();
                                stNCDEXFAOProfileReq.FTCode = ft_code;
                                stNCDEXFAOProfileReq.Instrument = new byte[7];
                                System.Buffer.BlockCopy(btInstrument, 0, stNCDEXFAOProfileReq.Instrument, 0, btInstrument.Length);
                                stNCDEXFAOProfileReq.ExpiryDate = expiry;
                                stNCDEXFAOProfileReq.StrikePrice = iStrikePrice;
                                stNCDEXFAOProfileReq.OptionType = new byte[3];
                                stNCDEXFAOProfileReq.Symbol = new byte[11];
                                System.Buffer.BlockCopy(btOptionType, 0, stNCDEXFAOProfileReq.OptionType, 0, btOptionType.Length);
                                System.Buffer.BlockCopy(btNCDEXSymbol, 0, stNCDEXFAOProfileReq.Symbol, 0, btNCDEXSymbol.Length);
                                stNCDEXFAOProfileReq.MarketType = Convert.ToByte('N');
                                if (m_objControlBCastMonitor.IsBCastKeyExist(strPortfolioIdentification) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return (0);
                                }
                                ArrayList alFeedStream = new ArrayList();
                                alFeedStream.Add(stNCDEXFAOProfileReq);
                                // Rows use the caller's contract type. A failed row skips its
                                // profile request, and a failed send is only logged.
                                if (-1 == ProcessNCDEXFAOTouchlineScrip(objFrmMW, ft_code, btInstrument, expiry, iStrikePrice, btOptionType, MarketType, btNCDEXSymbol, IdentifierOfTheUnderlying))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCDEXFAOTouchlineScrip() Failed", (short)EnumErrorLogType.CRITICAL);
                                }
                                else
                                {
                                    if (alFeedStream.Count > 0)
                                    {
                                        if (-1 == ProcessNCDEXFAOCntrlBCast(alFeedStream, 1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCDEXFAOCntrlBCast() Failed", (short)EnumErrorLogType.CRITICAL);
                                        }
                                        else alFeedStream.Clear();
                                    }
                                }
                            }
                        }
                    }

                    // Repaints the main form and shows the window after each pass, so the put rows
                    // are visible before the call pass of ALLOPTIONS begins.
                    this.Refresh();
                    objFrmMW.Show();

                    // Without ALLOPTIONS the loop ends here. Otherwise the flag is cleared, so the
                    // next pass is the last, and the type switches to the call form matching the
                    // put form used first: CA after PA, CE after PE. The title keeps the " All
                    // Options" label set on the first pass.
                    if (!blnAllOptionsClicked) break;
                    else
                    {
                        blnAllOptionsClicked = false;

                        if (4 == exch_code)
                        {
                            if (1 == f_nMsgType) f_strOptionType = "CA";
                            else if (2 == f_nMsgType) f_strOptionType = "CE";
                        }
                        else if (34 == exch_code) f_strOptionType = "CE";
                        else if (35 == exch_code) f_strOptionType = "CE";
                        else if (2 == exch_code) f_strOptionType = "CE";
                        else if (9 == exch_code) f_strOptionType = "CE";

                    }
                }
                // The window's m_bPortfolioChanged flag is set only on this normal exit. Early
                // returns of 0 or -1 leave it as it was.
                this.Refresh();
                objFrmMW.Show();

                objFrmMW.m_bPortfolioChanged = true;

                return 0;
            }
            catch (Exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objfrmMarketWatch_m_eventAddOptionsScrip()",
                "f_objfrmMarketWatch_m_eventAddOptionsScrip() Failed", (short)EnumErrorLogType.CRITICAL);
            }
            return (-1);
        }


    }
}
