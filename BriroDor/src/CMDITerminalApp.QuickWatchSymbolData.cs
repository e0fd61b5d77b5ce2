/*
 * Handles a change of the selected symbol on the quick-watch form. It reads the exchange,
 * instrument type, instrument and symbol combos, then runs one large switch on the exchange text.
 * Depending on the branch, it fetches expiry dates and hands them to FillExpiryDate, looks up an
 * ISIN and selects it in the ISIN combo, or refills the settlement-type and unique-info combos.
 * Many expiry branches repeat one sequence: guard against an empty or " -SELECT- " symbol,
 * normalise the option type, map a session indicator to a number, call GetExpiryDate and stop on
 * -1. The ISIN branches coordinate with the rest of the form through the m_bIsFromSymbol and
 * m_bIsFromISIN flags.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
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
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when the branch for the current combination finishes, including when no branch
        /// matches or the branch does nothing. Returns -1 when a lookup fails or the symbol combo
        /// holds no real selection, and the value alone does not tell those two causes apart. It
        /// takes no arguments and works only from the controls' current Text values and from
        /// fields. Combo contents change as a side effect, so each call runs the lookups again
        /// rather than reusing earlier results.
        /// </summary>
        public short SymbolData()
        {
            // The exchange, instrument type, instrument and symbol texts are captured once here.
            // Many branches still read m_ComboBoxSymbol.Text and m_ComboBoxInstrument.Text again
            // directly. The captured strSymbol is what the FIMMDA, FBIL, CCIL and TULLETT lookups
            // receive.
            string strExchangeType = m_ComboBoxExchange.Text;
            // A fresh list on every call, so entries gathered for a previous symbol never carry
            // over. Expiry branches pass it by ref to GetExpiryDate and then to FillExpiryDate.
            // The MoneyMkt branch reuses it for unique-info entries instead of dates.
            ArrayList objExpiryDateList = new ArrayList();
            string strInstrumentType = m_ComboBoxInstrumentType.Text;
            // Starts empty and is overwritten only by branches that read the option-type combo.
            // Branches that pass it without reading the combo send an empty string, not "XX".
            // These are ICEX, NSE SPREAD, and the IRD branches of MCX-SX and NSE-CUR.
            string strOptionType = "";
            string strInstrument = m_ComboBoxInstrument.Text;
            string strSymbol = m_ComboBoxSymbol.Text;
            // Method-level value that NYMEX passes as GetExpiryDate's sixth argument. ICE, CBOT,
            // CME, BURSAMALAYSIA and LIFFE pass it as the second argument. Each of those branches
            // assigns it before use, so the initial 0 only matters where it is never assigned.
            int iSeriesRTHIND = 0;

            // Matching is exact and case-sensitive on the combo text. An exchange not listed here,
            // or spelled or spaced differently, skips every branch, and the method returns 0 with
            // no combo changed.
            switch (strExchangeType)
            {
                case "BSECOM":
                    {
                        // For BSECOM only the FUTCOM instrument fetches expiries; any other
                        // instrument leaves the combos alone. There is no empty or " -SELECT- "
                        // symbol check here, so GetExpiryDate is called with whatever symbol text
                        // is present.
                        if (strInstrument == "FUTCOM")
                        {
                            // The option-type items are cleared before its Text is read. An empty
                            // or "N/A" text is then replaced by "XX", so a blank combo yields
                            // "XX", while any other remaining text passes through unchanged.
                            m_ComboBoxOptionType.Items.Clear();
                            strOptionType = m_ComboBoxOptionType.Text;
                            if (strOptionType == "N/A" || strOptionType == "")
                                strOptionType = "XX";
                            // Both the second and the sixth arguments are 0 here. On -1 the
                            // failure is logged and the method returns before FillExpiryDate. This
                            // branch never touches the expiry combo itself, so on failure that
                            // combo keeps whatever it held before.
                            if (GetExpiryDate((int)TickerPlantMessageConstants.BSECOM_Message, 0, m_ComboBoxSymbol.Text,
                                    strOptionType, m_ComboBoxInstrument.Text, 0, ref objExpiryDateList) == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for BSECOMFAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                return -1;
                            }
                            FillExpiryDate((int)TickerPlantMessageConstants.BSECOM_Message, objExpiryDateList);
                        }
                        break;
                    }
                    //end of case BSECOMFAO
                case "NSECOM":
                    {
                        // Same flow as the BSECOM branch, including clearing the option-type items
                        // before reading their text. Only the NSECOM message constant, passed to
                        // both GetExpiryDate and FillExpiryDate, and the log text differ.
                        if (strInstrument == "FUTCOM")
                        {
                            m_ComboBoxOptionType.Items.Clear();
                            strOptionType = m_ComboBoxOptionType.Text;
                            if (strOptionType == "N/A" || strOptionType == "")
                                strOptionType = "XX";
                            if (GetExpiryDate((int)TickerPlantMessageConstants.NSECOM_Message, 0, m_ComboBoxSymbol.Text,
                                    strOptionType, m_ComboBoxInstrument.Text, 0, ref objExpiryDateList) == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSECOMFAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                return -1;
                            }
                            FillExpiryDate((int)TickerPlantMessageConstants.NSECOM_Message, objExpiryDateList);
                        }
                        break;
                    }
                    //end of case NSECOMFAO
                case "ICEX":
                    {
                        // ICEX fetches expiries only for the F&O instrument type. strOptionType is
                        // never read from the combo here, so the empty initial value goes to
                        // GetExpiryDate together with the instrument text captured at the top.
                        if (strInstrumentType == "F&O")
                        {
                            // Symbol guard shared by many branches. An empty symbol, or the exact
                            // placeholder " -SELECT- " with one leading and one trailing space,
                            // clears the expiry items so no dates from the previous symbol remain.
                            // It then returns -1 without logging.
                            if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                            {
                                m_ComboBoxExpiryDate.Items.Clear();
                                return -1;
                            }
                            if (GetExpiryDate((int)TickerPlantMessageConstants.ICEX_Message, 0, m_ComboBoxSymbol.Text,
                                strOptionType, strInstrument, 0, ref objExpiryDateList) == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCX FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                return -1;
                            }
                            FillExpiryDate((int)TickerPlantMessageConstants.ICEX_Message, objExpiryDateList);
                        }
                        break;
                    }
                    //end of case ICEX_Message
                case "MCX":
                    {
                        // MCX fetches expiries only under F&O. After the symbol guard the call
                        // depends on the instrument: the two option instruments send a normalised
                        // option type, and every other instrument sends null.
                        if (strInstrumentType == "F&O")
                        {
                            if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                            {
                                m_ComboBoxExpiryDate.Items.Clear();
                                return -1;
                            }
                            // For OPTFUT or OPTCOM the option-type text is read and normalised, so
                            // a blank or "N/A" becomes "XX" before the call. Any other option text
                            // is sent as it is.
                            if (strInstrument == "OPTFUT" || strInstrument == "OPTCOM")
                            {
                                strOptionType = m_ComboBoxOptionType.Text;
                                if (strOptionType == "N/A" || strOptionType == "")
                                    strOptionType = "XX";
                                if (GetExpiryDate((int)TickerPlantMessageConstants.MCX_Message, 0, m_ComboBoxSymbol.Text,
                                    strOptionType, strInstrument, 0, ref objExpiryDateList) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCX FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                    return -1;
                                }
                            }
                            else
                            {
                                // Non-option instruments pass null as the option type rather than
                                // "" or "XX". Both paths pass strInstrument, the instrument text
                                // captured at the top of the method.
                                if (GetExpiryDate((int)TickerPlantMessageConstants.MCX_Message, 0, m_ComboBoxSymbol.Text,
                                    null, strInstrument, 0, ref objExpiryDateList) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCX FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                    return -1;
                                }
                            }
                            // Reached only when whichever of the two GetExpiryDate calls ran did
                            // not return -1.
                            FillExpiryDate((int)TickerPlantMessageConstants.MCX_Message, objExpiryDateList);
                        }


                        break;
                    }
                    //end of MCX_Message
                case "NCDEX":
                    {
                        // NCDEX handles F&O only and splits on OPTFUT. Each side repeats the
                        // symbol guard, so an unselected symbol always clears the expiry items and
                        // returns -1, whichever instrument is chosen.
                        if (strInstrumentType == "F&O")
                        {
                            if (strInstrument == "OPTFUT")
                            {
                                if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                {
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    return -1;
                                }
                                strOptionType = m_ComboBoxOptionType.Text;
                                if (strOptionType == "N/A" || strOptionType == "")
                                    strOptionType = "XX";
                                if (GetExpiryDate((int)TickerPlantMessageConstants.NCDEX_Message, 0, m_ComboBoxSymbol.Text,
                                    strOptionType, strInstrument, 0, ref objExpiryDateList) == -1)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCX FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                    return -1;
                                }
                                FillExpiryDate((int)TickerPlantMessageConstants.NCDEX_Message, objExpiryDateList);
                            }
                            else
                            {
                                if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                {
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    return -1;
                                }
                                // Non-OPTFUT instruments pass null for both option type and
                                // instrument, so only the symbol and the message constant shape
                                // the request. A -1 from this call returns directly, with no log
                                // entry written.
                                if (GetExpiryDate((int)TickerPlantMessageConstants.NCDEX_Message, 0, m_ComboBoxSymbol.Text,
                                    null, null, 0, ref objExpiryDateList) == -1)
                                {
                                    return -1;
                                }
                                FillExpiryDate((int)TickerPlantMessageConstants.NCDEX_Message, objExpiryDateList);
                            }
                        }

                        break;
                    }
                    //case NCDEX_Message
                case "NYMEX":
                    {
                        // For an unselected symbol, the NYMEX F&O guard clears both the expiry
                        // items and the strike-price items. Neither combo keeps entries that
                        // belonged to the previous symbol.
                        if (strInstrumentType == "F&O")
                        {
                            if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                            {
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxStrikePrice.Items.Clear();
                                return -1;
                            }
                            // The session combo is mapped to a number: exactly "RTH" gives 1, and
                            // anything else, including an empty text, gives 2. For example "ETH"
                            // yields 2. The value travels as GetExpiryDate's sixth argument while
                            // the second stays 0.
                            string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                            iSeriesRTHIND = 0;
                            strOptionType = m_ComboBoxOptionType.Text;
                            if (strOptionType == "N/A" || strOptionType == "")
                                strOptionType = "XX";

                            if (strSessionIndicator == "RTH")
                            {
                                iSeriesRTHIND = 1;
                            }
                            else
                            {
                                iSeriesRTHIND = 2;
                            }
                            if (GetExpiryDate((int)TickerPlantMessageConstants.NYMEX_Message, 0, m_ComboBoxSymbol.Text,
                                strOptionType, m_ComboBoxInstrument.Text, iSeriesRTHIND, ref objExpiryDateList) == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NYMEX FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                return -1;
                            }
                            FillExpiryDate((int)TickerPlantMessageConstants.NYMEX_Message, objExpiryDateList);
                        }
                        break;
                    }
                    // NYMEX_Message
                case "COMEX":
                    {

                        // COMEX repeats the NYMEX flow with its own message constant. It declares
                        // a separate local iSeriesRTHInd; C# names are case-sensitive, so the
                        // method-level iSeriesRTHIND is left untouched by this branch.
                        if (strInstrumentType == "F&O")
                        {
                            if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                            {
                                m_ComboBoxExpiryDate.Items.Clear();
                                m_ComboBoxStrikePrice.Items.Clear();
                                return -1;
                            }
                            strOptionType = m_ComboBoxOptionType.Text;
                            if (strOptionType == "N/A" || strOptionType == "")
                                strOptionType = "XX";
                            string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                            int iSeriesRTHInd = 0;
                            if (strSessionIndicator == "RTH")
                            {
                                iSeriesRTHInd = 1;
                            }
                            else
                            {
                                iSeriesRTHInd = 2;
                            }
                            if (GetExpiryDate((int)TickerPlantMessageConstants.COMEX_Message, 0, m_ComboBoxSymbol.Text,
                                strOptionType, m_ComboBoxInstrument.Text, iSeriesRTHInd, ref objExpiryDateList) == -1)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for COMEX FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                return -1;
                            }
                            FillExpiryDate((int)TickerPlantMessageConstants.COMEX_Message, objExpiryDateList);
                        }
                        break;
                    }
                //end of COMEX_Message

                case "NSE":
                    {
                        // NSE dispatches on instrument type. F&O and SPREAD fetch expiries. WDM,
                        // DEBT, EQUITY, CORP BOND, DEBENTURES, WARRANTS and PREFERENCE resolve an
                        // ISIN for the symbol. Any other type falls out of this inner switch, and
                        // the method returns 0.
                        switch (strInstrumentType)
                        {
                            case "F&O":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }

                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    // The option type has already been normalised to "XX" if it
                                    // was blank or "N/A". The call uses 0 for both the second and
                                    // the sixth arguments, with the instrument text read fresh
                                    // from its combo.
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.NSEFAO_Message, 0,
                                        m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, 0,
                                        ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSE FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.NSEFAO_Message, objExpiryDateList);
                                    break;
                                }
                            // SPREAD skips the option-type combo entirely, so "" is passed. It
                            // sends 8 as the second argument where F&O sends 0. The message
                            // constant and the FillExpiryDate step are the same as for F&O.
                            case "SPREAD":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.NSEFAO_Message, 8,
                                        m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, 0,
                                        ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSE FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }

                                    FillExpiryDate((int)TickerPlantMessageConstants.NSEFAO_Message, objExpiryDateList);
                                    break;
                                }

                            // WDM looks up an ISIN by instrument, group/series and symbol, then
                            // tries to select it in the ISIN combo.
                            case "WDM":
                                {
                                    // m_bIsFromSymbol is held true only while this block may write
                                    // the ISIN combo, and it is reset on both exits below. Setting
                                    // a ComboBox's Text raises its change events synchronously, so
                                    // any handler that runs during that write sees the flag as
                                    // true.
                                    m_bIsFromSymbol = true;
                                    string strInstrumentWDM = m_ComboBoxInstrument.Text;
                                    string strSeriesWDM = m_ComboBoxGroupSeries.Text;
                                    string strISINWDM = "";
                                    string strWDMSymbol = m_ComboBoxSymbol.Text;
                                    // Only the placeholder short-circuits here: the ISIN combo is
                                    // set to show the placeholder and 0 is returned. An empty
                                    // symbol text is not caught and goes on to the lookup.
                                    if (strWDMSymbol == " -SELECT- ")
                                    {
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                        m_bIsFromSymbol = false;
                                        return 0;
                                    }
                                    // A -1 from the lookup is logged but not treated as fatal.
                                    // Execution continues with strISINWDM, which stays "" unless
                                    // the lookup wrote to it, so a failed lookup normally leaves
                                    // the ISIN combo unchanged.
                                    if (m_objNSEDataInfo.GetNSEWDMISINForSymbol(strInstrumentWDM, strSeriesWDM,
                                        strWDMSymbol, ref strISINWDM) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "SymbolData() failed", (short)CErrorLog.enmErrorType.Info);
                                    }
                                    // The ISIN is applied only when it is non-empty and already
                                    // among the combo's items. Unlike the other NSE ISIN branches,
                                    // an empty result leaves the ISIN combo as it was instead of
                                    // resetting it to the placeholder.
                                    if (strISINWDM != "" && m_ComboBoxISINNo.Items.Contains(strISINWDM))
                                    {
                                        m_ComboBoxISINNo.Text = strISINWDM;
                                    }
                                    m_bIsFromSymbol = false;
                                    break;
                                }
                            // DEBT resolves the symbol to a list of identifiers and uses the first
                            // one as the value to select in the ISIN combo.
                            case "DEBT":
                                {
                                    string strDEBTScripID = "";
                                    string strDEBTSymbol = "";
                                    // This branch clears m_bIsFromISIN unconditionally, before any
                                    // check. EQUITY and the branches after it instead test that
                                    // flag first and return early when it is set.
                                    m_bIsFromSymbol = true;
                                    m_bIsFromISIN = false;
                                    ArrayList objSymbolISIN = new ArrayList();
                                    string strInstrumentDEBT = m_ComboBoxInstrument.Text;
                                    strDEBTSymbol = m_ComboBoxSymbol.Text;
                                    // A placeholder symbol resets the ISIN combo to the
                                    // placeholder, drops m_bIsFromSymbol and returns 0 before any
                                    // lookup.
                                    if (strDEBTSymbol == " -SELECT- ")
                                    {
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                        m_bIsFromSymbol = false;
                                        return 0;
                                    }
                                    if (m_objNSEDataInfo.GetNSEDEBTISINForSymbol(strInstrumentDEBT, strDEBTSymbol,
                                        ref objSymbolISIN) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "SymbolData() failed", (short)CErrorLog.enmErrorType.Info);
                                    }

                                    // Index 0 is read even if GetNSEDEBTISINForSymbol returned -1;
                                    // an empty list leaves the scrip ID empty.
                                    strDEBTScripID = objSymbolISIN.Count > 0 ? objSymbolISIN[0].ToString() : "";
                                    // Three outcomes follow. A non-empty ID present among the ISIN
                                    // items becomes the selection. A non-empty ID that is not
                                    // listed leaves the combo unchanged. An empty ID resets the
                                    // combo to " -SELECT- ".
                                    if (strDEBTScripID != "")
                                    {
                                        if (m_ComboBoxISINNo.Items.Contains(strDEBTScripID))
                                        {
                                            m_ComboBoxISINNo.Text = strDEBTScripID;
                                        }
                                    }
                                    else
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                    // Reset here and on the early return above, so both ways out
                                    // of this block leave m_bIsFromSymbol false.
                                    m_bIsFromSymbol = false;
                                    break;
                                }
                            // EQUITY, CORP BOND, DEBENTURES, WARRANTS and PREFERENCE share one
                            // pattern. Each raises m_bIsFromSymbol, returns early if m_bIsFromISIN
                            // is set, and looks up the symbol. It then selects the result if
                            // listed or resets the combo to the placeholder if the result is
                            // empty.
                            case "EQUITY":
                                {
                                    m_bIsFromSymbol = true;
                                    // When m_bIsFromISIN is already true, both flags are cleared
                                    // and 0 is returned without a lookup. A single raised
                                    // m_bIsFromISIN therefore suppresses exactly one pass through
                                    // this branch and then no longer applies.
                                    if (m_bIsFromISIN == true)
                                    {
                                        m_bIsFromISIN = false;
                                        m_bIsFromSymbol = false;
                                        return 0;

                                    }
                                    string strScripIDEquity = "";
                                    string strSeriesEquity = m_ComboBoxGroupSeries.Text;
                                    string strScripSymbol = m_ComboBoxSymbol.Text;
                                    // The equity lookup takes only the symbol; the group/series
                                    // text read just above is not passed. A -1 is logged but not
                                    // fatal, and the result string decides what happens next.
                                    if (m_objNSEDataInfo.GetNSEEquityISINForSymbol(strScripSymbol,
                                        ref strScripIDEquity) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEEquityISINForSymbol()", "GetNSEEquityISINForSymbol() failed", (short)CErrorLog.enmErrorType.Info);
                                    }
                                    // A non-empty ISIN is selected only if the combo already lists
                                    // it; otherwise the combo stays as it was. An empty result,
                                    // such as after a failed lookup that left the string
                                    // untouched, resets the combo to " -SELECT- ".
                                    if (strScripIDEquity != "")
                                    {
                                        if (m_ComboBoxISINNo.Items.Contains(strScripIDEquity))
                                        {
                                            m_ComboBoxISINNo.Text = strScripIDEquity;
                                        }
                                    }
                                    else
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    break;
                                }
                            case "CORP BOND":
                                {
                                    // CORP BOND follows the same flag handling and selection rules
                                    // as EQUITY. Only the lookup call that produces the ISIN
                                    // differs.
                                    m_bIsFromSymbol = true;
                                    if (m_bIsFromISIN == true)
                                    {
                                        m_bIsFromISIN = false;
                                        m_bIsFromSymbol = false;
                                        return 0;

                                    }
                                    string strScripIDCBBCAST = "";
                                    string strSeriesCBBCAST = m_ComboBoxGroupSeries.Text;
                                    string strScripSymbol = m_ComboBoxSymbol.Text;
                                    if (m_objNSEDataInfo.GetNSECORPBONDBCASTISINForSymbol(strScripSymbol,
                                        ref strScripIDCBBCAST) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEEquityISINForSymbol()", "GetNSEEquityISINForSymbol() failed", (short)CErrorLog.enmErrorType.Info);
                                    }
                                    if (strScripIDCBBCAST != "")
                                    {
                                        if (m_ComboBoxISINNo.Items.Contains(strScripIDCBBCAST))
                                        {
                                            m_ComboBoxISINNo.Text = strScripIDCBBCAST;
                                        }
                                    }
                                    else
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    break;
                                }
                            //Added for CB based on OPTIMISING
                            case "DEBENTURES":
                                {
                                    // DEBENTURES follows the same flag and selection rules using
                                    // the debentures lookup. As in EQUITY, the series text is
                                    // read, but only the symbol reaches the lookup.
                                    m_bIsFromSymbol = true;
                                    if (m_bIsFromISIN == true)
                                    {
                                        m_bIsFromISIN = false;
                                        m_bIsFromSymbol = false;
                                        return 0;

                                    }
                                    string strScripIDCBOP = "";
                                    string strSeriesCBOP = m_ComboBoxGroupSeries.Text;
                                    string strScripSymbol = m_ComboBoxSymbol.Text;

                                    if (m_objNSEDataInfo.GetNSEDebenturesISINForSymbol(strScripSymbol, 
                                        ref strScripIDCBOP) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEEquityISINForSymbol()", "GetNSEEquityISINForSymbol() failed", (short)CErrorLog.enmErrorType.Info);
                                    }
                                    if (strScripIDCBOP != "")
                                    {
                                        if (m_ComboBoxISINNo.Items.Contains(strScripIDCBOP))
                                        {
                                            m_ComboBoxISINNo.Text = strScripIDCBOP;
                                        }
                                    }
                                    else
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    break;
                                }//End of Case CB

                            //Added for WARRANTS based on OPTIMISING
                            case "WARRANTS":
                                {
                                    // WARRANTS repeats the pattern with the warrant lookup. An
                                    // ISIN missing from the combo's items leaves the current ISIN
                                    // text unchanged rather than clearing it.
                                    m_bIsFromSymbol = true;
                                    if (m_bIsFromISIN == true)
                                    {
                                        m_bIsFromISIN = false;
                                        m_bIsFromSymbol = false;
                                        return 0;

                                    }
                                    string strScripIDWTS = "";
                                    string strSeriesWTS = m_ComboBoxGroupSeries.Text;
                                    string strScripSymbol = m_ComboBoxSymbol.Text;

                                    if (m_objNSEDataInfo.GetNSEWarrantISINForSymbol(strScripSymbol, 
                                        ref strScripIDWTS) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEWarrantISINForSymbol()", "GetNSEWarrantISINForSymbol() failed", (short)CErrorLog.enmErrorType.Info);
                                    }

                                    if (strScripIDWTS != "")
                                    {
                                        if (m_ComboBoxISINNo.Items.Contains(strScripIDWTS))
                                        {
                                            m_ComboBoxISINNo.Text = strScripIDWTS;
                                        }
                                    }
                                    else
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    break;
                                }
                            //Added for PREFERENCE based on OPTIMISING
                            case "PREFERENCE":
                                {
                                    // PREFERENCE repeats the pattern with its own lookup. It has
                                    // the same early return when m_bIsFromISIN is set and the same
                                    // placeholder reset for an empty result.
                                    m_bIsFromSymbol = true;
                                    if (m_bIsFromISIN == true)
                                    {
                                        m_bIsFromISIN = false;
                                        m_bIsFromSymbol = false;
                                        return 0;

                                    }
                                    string strScripIDPREF = "";
                                    string strSeriesPREF = m_ComboBoxGroupSeries.Text;
                                    string strScripSymbol = m_ComboBoxSymbol.Text;
                                    if (m_objNSEDataInfo.GetNSEPreferenceISINForSymbol(strScripSymbol,
                                        ref strScripIDPREF) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetNSEPreferenceISINForSymbol()", "GetNSEPreferenceISINForSymbol() failed", (short)CErrorLog.enmErrorType.Info);
                                    }
                                    if (strScripIDPREF != "")
                                    {
                                        if (m_ComboBoxISINNo.Items.Contains(strScripIDPREF))
                                        {
                                            m_ComboBoxISINNo.Text = strScripIDPREF;
                                        }
                                    }
                                    else
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    break;
                                }
                        }//end of switch(InstrumentType.SelectedText)
                        // Leaves the NSE case after the inner instrument-type switch. Every inner
                        // branch that does not return early ends up here, and the method returns
                        // 0.
                        break;
                    }//end of NSE
                // FIMMDA and FBIL share one block and differ only in which data object answers the
                // benchmark ISIN lookup. Nothing happens unless the instrument type is exactly
                // "Benchmark Index".
                case "FIMMDA":
                case "FBIL":
                    {
                        if (strInstrumentType == "Benchmark Index")
                        {
                            // The lookup runs only when m_bIsFromISIN is not set and a real symbol
                            // is selected. m_bIsFromISIN is only read here, never cleared, so
                            // while it stays set this lookup keeps being skipped.
                            if (!m_bIsFromISIN &&
                                (m_ComboBoxSymbol.Text != " -SELECT- "))
                            {
                                m_bIsFromSymbol = true;
                                string strFIMMDABenchMarkISIN = "";

                                // The lookup receives the symbol captured at the start of the
                                // method, not a fresh read of the combo. Only the returned ISIN
                                // string is used; the call's return value plays no part.
                                if (strExchangeType == "FIMMDA")
                                    m_objFIMMDADataInfo.GetFIMMDABenchmarkISINForSymbol(strSymbol, ref strFIMMDABenchMarkISIN);
                                else
                                    m_objFBILDataInfo.GetFBILBenchmarkISINForSymbol(strSymbol, ref strFIMMDABenchMarkISIN);

                                // An empty ISIN becomes the placeholder, so the combo ends up
                                // showing either a found ISIN or " -SELECT- ". The value is
                                // written straight to Text without checking the combo's items,
                                // unlike the NSE branches.
                                if (strFIMMDABenchMarkISIN == "")
                                    strFIMMDABenchMarkISIN = " -SELECT- ";

                                m_ComboBoxISINNo.Text = strFIMMDABenchMarkISIN;
                                m_bIsFromSymbol = false;
                            }
                        }
                        break;
                    }
                // INTL.SPOT only guards the symbol. For SPOT with no symbol, the expiry items are
                // cleared and -1 is returned. A selected symbol returns 0 without fetching
                // anything.
                case "INTL.SPOT":
                    {
                        if (strInstrumentType == "SPOT")
                        {
                            if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                            {
                                m_ComboBoxExpiryDate.Items.Clear();
                                return -1;
                            }
                        }
                        break;
                    }


                // LME works through a portfolio object rather than GetExpiryDate. The instrument
                // decides whether expiry dates or unique-info entries are loaded.
                case "LME":
                    {
                        string strSessionIndicator = "";
                        strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                        // With no real symbol, the expiry items are cleared. For the forward,
                        // warehouse and spread instruments, the unique-info combo is also reset to
                        // a single selected "N/A" entry. -1 is returned for every instrument,
                        // including OPTION and TAPO, which only get the expiry clear.
                        if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                        {
                            m_ComboBoxExpiryDate.Items.Clear();
                            switch (strInstrument)
                            {
                                case "FWD OFFICIAL":
                                case "FWD OUTRIGHT":
                                case "FWD UNOFFICIAL":
                                case "WAREHOUSE":
                                case "SPREAD 3M":
                                case "SPREADS":
                                    {
                                        m_ComboBoxLMEUniqueInfo.Items.Clear();
                                        m_ComboBoxLMEUniqueInfo.Items.Insert(0, "N/A");
                                        m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                        m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                        break;
                                    }
                            }
                            return -1;
                        }

                        // The first option-type item is selected, when the list has any, before
                        // FillPortFolioForLME is called. The selection is therefore already in
                        // place when the portfolio is filled.
                        if (m_ComboBoxOptionType.Items.Count > 0)
                            m_ComboBoxOptionType.SelectedIndex = 0;

                        // A new portfolio object on every call. FillPortFolioForLME fills it, and
                        // both the expiry path and the unique-info path below read from this same
                        // object.
                        TickerPlant_Common.CTickerPlantPortFolioInfo portfolio = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                        // A -1 from filling the portfolio ends the method with -1 and no log
                        // entry, before either the expiry or the unique-info path runs.
                        if (FillPortFolioInfoForLME(portfolio) == -1)
                            return -1;

                        // OPTION and TAPO load expiry dates from the LME data object. The forward,
                        // warehouse and spread instruments load unique info from the same
                        // portfolio. Any other instrument stops once the portfolio is filled and
                        // returns 0.
                        switch (strInstrument)
                        {
                            case "OPTION":
                            case "TAPO":
                                {
                                    // The third argument is passed as false. On -1 the failure is
                                    // logged and -1 returned. Otherwise the list goes to
                                    // FillExpiryDate with the LME message constant, the same
                                    // hand-over other exchanges use.
                                    if (m_objLMEDataInfo.GetExpiryDates(portfolio, ref objExpiryDateList, false) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetExpiryDate()", "LME GetExpiryDates() failed", (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }

                                    FillExpiryDate((int)TickerPlantMessageConstants.LME_Message, objExpiryDateList);

                                    break;
                                }
                            case "FWD OFFICIAL":
                            case "FWD OUTRIGHT":
                            case "FWD UNOFFICIAL":
                            case "WAREHOUSE":
                            case "SPREAD 3M":
                            case "SPREADS":
                                {

                                    // These instruments take no expiry list here; FillUniqueInfo
                                    // receives the portfolio. Nothing from that call feeds back
                                    // into the return value, so this path returns 0.
                                    FillUniqueInfo(portfolio);
                                    break;
                                }
                        }
                        break;
                    }
                // MCX-SX branches on instrument type. CDS, IRD and F&O fetch expiries under the
                // same message constant, and DEBT resolves an ISIN. Of the expiry branches, only
                // F&O checks for an unselected symbol before calling GetExpiryDate.
                case "MCX-SX":
                    {
                        switch (strInstrumentType)
                        {
                            // CDS normalises the option type to "XX" when it is blank or "N/A".
                            // IRD below does not read the option combo and passes the initial
                            // empty string instead.
                            case "CDS":
                                {
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.MCXSE_EXPIRY_LIST_MESSAGE, 0,
                                        m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, 0,
                                        ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCXSE Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.MCXSE_EXPIRY_LIST_MESSAGE, objExpiryDateList);
                                    break;
                                }
                            case "IRD":
                                {
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.MCXSE_EXPIRY_LIST_MESSAGE, 0,
                                        m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, 0,
                                        ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for MCXSE Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.MCXSE_EXPIRY_LIST_MESSAGE, objExpiryDateList);
                                    break;
                                }
                            // F&O puts the usual symbol guard in front of a call that is otherwise
                            // identical to the CDS call.
                            case "F&O":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.MCXSE_EXPIRY_LIST_MESSAGE, 0,
                                        m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, 0,
                                        ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NSE FAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.MCXSE_EXPIRY_LIST_MESSAGE, objExpiryDateList);
                                    break;
                                }
                            case "DEBT":
                                {
                                    // An ISIN-driven change returns 0 at once. On that path
                                    // m_bIsFromISIN stays set and m_bIsFromSymbol is not touched,
                                    // unlike the NSE EQUITY-style branches, which clear both.
                                    if (m_bIsFromISIN == true)
                                    {
                                        return 0;
                                    }
                                    m_bIsFromSymbol = true;
                                    string strISINMCXSEDEBT = "";
                                    string strSymbolMCXSE = m_ComboBoxSymbol.Text;
                                    // The MCX-SX debt lookup takes only the symbol. Its result
                                    // follows the same three-way rule as NSE: select if listed,
                                    // keep the combo if unlisted, reset to the placeholder if
                                    // empty.
                                    if (m_objMCXSEDataInfo.GetMCXSEDEBTISINForSymbol(strSymbolMCXSE,
                                        ref strISINMCXSEDEBT) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetMCXSEDEBTISINForSymbol()", "GetMCXSEDEBTISINForSymbol() failed", (short)CErrorLog.enmErrorType.Info);
                                    }
                                    if (strISINMCXSEDEBT != "")
                                    {
                                        if (m_ComboBoxISINNo.Items.Contains(strISINMCXSEDEBT))
                                        {
                                            m_ComboBoxISINNo.Text = strISINMCXSEDEBT;
                                        }
                                    }
                                    else
                                        m_ComboBoxISINNo.Text = " -SELECT- ";
                                    m_bIsFromSymbol = false;
                                    break;
                                }
                        }
                        break;
                    }
                // NSE-CUR fetches expiries under the NCX message constant for F&O and IRD. Neither
                // branch guards against an unselected symbol, so the placeholder text can reach
                // GetExpiryDate.
                case "NSE-CUR":
                    {
                        switch (strInstrumentType)
                        {
                            case "F&O":
                                {
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.NCX_MESSAGE, 0,
                                        m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, 0,
                                        ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NCXFAO Failed .", (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.NCX_MESSAGE, objExpiryDateList);

                                    break;
                                }
                            // IRD sends the initial empty option type instead of reading the
                            // option combo; otherwise the call matches F&O.
                            case "IRD":
                                {

                                    if (GetExpiryDate((int)TickerPlantMessageConstants.NCX_MESSAGE, 0,
                                        m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, 0,
                                        ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NCXIRD Failed .", (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.NCX_MESSAGE, objExpiryDateList);

                                    break;
                                }
                        }
                        break;
                    }
                // MoneyMkt has no expiry dates. For MONEY, the symbol's unique-info entries are
                // loaded into the unique-info combo instead.
                case "MoneyMkt":
                    {
                        switch (strInstrumentType)
                        {
                            case "MONEY":
                                {
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objportfolio = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                                    // A placeholder symbol skips the lookup and leaves the
                                    // unique-info combo as it is; the method still returns 0.
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {
                                        // The symbol text is stored as ASCII bytes in the
                                        // portfolio's m_btCodeSymbol. Encoding.ASCII replaces any
                                        // non-ASCII character with '?', so such a symbol reaches
                                        // the lookup altered.
                                        objportfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                        // The lookup writes into objExpiryDateList even though its
                                        // entries are unique-info values. A -1 returns
                                        // immediately, with the unique-info combo untouched and
                                        // nothing logged.
                                        if (m_objMoneyMarketDataInfo.GetMoneymarketUniqueInfo(objportfolio, ref objExpiryDateList) == -1)
                                        {
                                            return -1;
                                        }

                                        // The results are added in one AddRange, and the
                                        // placeholder is then inserted at index 0, so the
                                        // placeholder comes first and the results follow in
                                        // returned order. Selecting index 0 therefore shows the
                                        // placeholder. SelectionLength 0 leaves no text
                                        // highlighted, and the combo is resized to 170 by 15.
                                        m_ComboBoxLMEUniqueInfo.Items.Clear();
                                        m_ComboBoxLMEUniqueInfo.Items.AddRange(objExpiryDateList.ToArray());
                                        m_ComboBoxLMEUniqueInfo.Items.Insert(0, " -SELECT- ");
                                        m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                        m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                                        m_ComboBoxLMEUniqueInfo.Size = new Size(170, 15);
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // CCIL loads settlement-type lists for the symbol. NDSOM, NDS CALL MONEY and TREPS
                // fill the group/series combo, while CROMS fills the option-type combo. None of
                // these branches calls GetExpiryDate.
                case "CCIL":
                    {
                        switch (strInstrumentType)
                        {
                            //CCIL-NDS-OM
                            case "NDSOM":
                                {
                                    // An ISIN-driven change returns 0 before the lists are
                                    // rebuilt, and m_bIsFromISIN stays set.
                                    if (m_bIsFromISIN)
                                    {
                                        return 0;
                                    }
                                    ArrayList objLookalikeInstrumentList = new ArrayList();

                                    int LookAlikeIDindex = -1;

                                    // The settlement types for the captured symbol are written
                                    // into a fresh list. The call's return value is not consulted,
                                    // so whatever the list holds afterwards, possibly nothing, is
                                    // what the combo shows.
                                    m_objCCILDataInfo.GetCCILRBINDSOMSettlementType(strSymbol, ref objLookalikeInstrumentList);

                                    m_ComboBoxGroupSeries.Items.Clear();
                                    m_ComboBoxGroupSeries.Items.AddRange(objLookalikeInstrumentList.ToArray());
                                    // With at least one entry, the combo is enabled, shown and set
                                    // to its first item; setting the index can raise
                                    // SelectedIndexChanged on the group/series combo right here.
                                    // With none, the combo is left empty, and its Enabled and
                                    // Visible state do not change.
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.Enabled = true;
                                        m_ComboBoxGroupSeries.Visible = true;
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }

                                    strOptionType = m_ComboBoxOptionType.Text;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;

                                    // Option types are collapsed to short codes. "ODDLOT" and "WI
                                    // ODDLOT" both become "ODDX", "REGULAR" and "WI REGULAR" both
                                    // become "RGLR", and any other text stays as read.
                                    switch (strOptionType)
                                    {
                                        case "ODDLOT":
                                            strOptionType = "ODDX";
                                            break;
                                        case "WI ODDLOT":
                                            strOptionType = "ODDX";
                                            break;
                                        case "WI REGULAR":
                                            strOptionType = "RGLR";
                                            break;
                                        case "REGULAR":
                                            strOptionType = "RGLR";
                                            break;
                                    }

                                    // The local instrument text gets "XX" appended, so an
                                    // instrument text ABC becomes ABCXX; m_ComboBoxInstrument
                                    // itself is not changed.
                                    strInstrument = strInstrument + "XX";
                                    break;
                                }
                            //end of case CCIL-NDS-OM

                            //CCIL-NDS-CALLMONEY
                            case "NDS CALL MONEY":
                                {
                                    // NDS CALL MONEY rebuilds the group/series combo from the
                                    // call-money settlement types. It has no ISIN-flag check, so
                                    // it runs even while m_bIsFromISIN is set.
                                    ArrayList objLookalikeInstrumentList = new ArrayList();

                                    int LookAlikeIDindex = -1;

                                    m_objCCILDataInfo.GetCCILRBINDSCALLMONEYSettlementType(strSymbol,
                                                        ref objLookalikeInstrumentList);

                                    m_ComboBoxGroupSeries.Items.Clear();

                                    m_ComboBoxGroupSeries.Items.AddRange(objLookalikeInstrumentList.ToArray());
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        // Sorted is switched on before index 0 is chosen. Setting
                                        // Sorted also sorts the items already added, so the
                                        // selected entry is the alphabetically first rather than
                                        // the first one returned by the lookup.
                                        m_ComboBoxGroupSeries.Sorted = true;
                                        m_ComboBoxGroupSeries.Enabled = true;
                                        m_ComboBoxGroupSeries.Visible = true;
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        // An empty result hides and disables the group/series
                                        // combo, so no blank series can be picked from it.
                                        m_ComboBoxGroupSeries.Enabled = false;
                                        m_ComboBoxGroupSeries.Visible = false;
                                    }
                                    break;
                                }
                            //end of case CCIL-NDS-CALLMONEY

                            //CCIL-TREPS
                            case "TREPS":
                                {
                                    // TREPS fills the group/series combo from its own
                                    // settlement-type lookup. It uses the same enable, show and
                                    // select-first rule as NDSOM but without the ISIN-flag check.
                                    ArrayList objLookalikeInstrumentList = new ArrayList();
                                    int LookAlikeIDindex = -1;
                                    m_objCCILDataInfo.GetCCILCBLOSettlementType(strSymbol, ref objLookalikeInstrumentList);

                                    m_ComboBoxGroupSeries.Items.Clear();
                                    m_ComboBoxGroupSeries.Items.AddRange(objLookalikeInstrumentList.ToArray());
                                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                                    {
                                        m_ComboBoxGroupSeries.Enabled = true;
                                        m_ComboBoxGroupSeries.Visible = true;
                                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                                    }
                                    break;
                                }
                            //CCIL-CROMS
                            case "CROMS":
                                {
                                    // CROMS places its settlement types in the option-type combo
                                    // rather than the group/series combo. It clears the previous
                                    // option types first and selects the first new one when there
                                    // are any.
                                    ArrayList objLookalikeInstrumentList = new ArrayList();
                                    int LookAlikeIDindex = -1;
                                    m_objCCILDataInfo.GetCCILCROMSSettlementType(strSymbol, ref objLookalikeInstrumentList);

                                    m_ComboBoxOptionType.Items.Clear();
                                    m_ComboBoxOptionType.Items.AddRange(objLookalikeInstrumentList.ToArray());
                                    if (m_ComboBoxOptionType.Items.Count > 0)
                                    {
                                        m_ComboBoxOptionType.Enabled = true;
                                        m_ComboBoxOptionType.Visible = true;
                                        m_ComboBoxOptionType.SelectedIndex = 0;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // TULLETT builds the expiry combo from long descriptions rather than dates, keyed
                // by instrument type, instrument, option type and symbol. It sets the combo to 180
                // by 15 whether or not a symbol is selected.
                case "TULLETT":
                    {
                        strOptionType = m_ComboBoxOptionType.Text;
                        ArrayList objExpiryDates = new ArrayList();
                        if (m_ComboBoxSymbol.Text != " -SELECT- ")
                        {
                            // The option type is passed exactly as read, with no "XX"
                            // substitution. The call's return value is not used; only the list
                            // contents matter.
                            m_objTullettDataInfo.GetTullettLongDescription(strInstrumentType, strInstrument,
                                strOptionType, strSymbol, ref objExpiryDates);
                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                            m_ComboBoxExpiryDate.Items.AddRange(objExpiryDates.ToArray());
                            // The placeholder is added before the descriptions, so the count is at
                            // least 1 and this block always runs. The combo is enabled, shown and
                            // set to the placeholder at index 0, followed by the descriptions in
                            // returned order.
                            if (m_ComboBoxExpiryDate.Items.Count > 0)
                            {
                                m_ComboBoxExpiryDate.Enabled = true;
                                m_ComboBoxExpiryDate.Visible = true;
                                m_ComboBoxExpiryDate.SelectedIndex = 0;
                            }
                            m_ComboBoxExpiryDate.Size = new Size(180, 15);
                        }
                        else
                        {
                            // A placeholder symbol still leaves the expiry combo enabled and
                            // visible, holding only " -SELECT- " as its selected item.
                            m_ComboBoxExpiryDate.Items.Clear();
                            m_ComboBoxExpiryDate.Visible = true;
                            m_ComboBoxExpiryDate.Enabled = true;
                            m_ComboBoxExpiryDate.Size = new Size(180, 15);
                            m_ComboBoxExpiryDate.Items.Add(" -SELECT- ");
                            m_ComboBoxExpiryDate.SelectedIndex = 0;

                        }
                        break;
                    }
                // SGX works only for F&O. It fills a portfolio and asks the SGX data object for
                // exchange symbols. The type of the first returned element decides whether the
                // list goes to FillSGXExpiryDate or is shown as names in the unique-info combo.
                case "SGX":
                    {
                        if (strInstrumentType == "F&O")
                        {
                            string strLMESessionIndicator = "";
                            string strSessionIndicator = "";
                            strSessionIndicator = m_ComboBoxSessionIndicator.Text;


                            // An unselected symbol resets the unique-info combo to a single
                            // selected placeholder. There is no return here, so processing
                            // continues to the portfolio and the lookup below.
                            if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                            {
                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                            }
                            strOptionType = m_ComboBoxOptionType.Text;
                            if (strOptionType == "N/A" || strOptionType == "")
                                strOptionType = "XX";

                            if (strSessionIndicator == "RTH")
                            {
                                strLMESessionIndicator = "RINGDEALING";

                            }
                            else
                            {
                                strLMESessionIndicator = "OUTRINGDEALING";

                            }
                            TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();

                            FillPortFolioForSGX(objPortFolioInfo);

                            ArrayList objFAOSymbolNames = new ArrayList();
                            // A -1 from the symbol lookup returns -1 without a log entry. The
                            // unique-info combo stays as the guard above may have left it.
                            if (m_objSGXDataInfo.GetSGXFAOExchangeSymbol(objPortFolioInfo, ref objFAOSymbolNames) == -1)
                                return -1;

                            // An Int32 first element sends the whole list to FillSGXExpiryDate. An
                            // empty list, or one starting with any other type, is shown as names
                            // instead. Count is tested first and && stops evaluation, so an empty
                            // list is never indexed.
                            if (objFAOSymbolNames.Count > 0 && objFAOSymbolNames[0] is Int32)
                            {

                                // Sorted is turned off and m_bCheckSGXExpiryFlag raised before
                                // FillSGXExpiryDate runs. That method is entered with the flag
                                // already true, and items later added to the unique-info combo
                                // keep their insertion order.
                                m_bCheckSGXExpiryFlag = true;
                                m_ComboBoxLMEUniqueInfo.Sorted = false;

                                FillSGXExpiryDate((int)TickerPlantMessageConstants.SGX_MESSAGE, objFAOSymbolNames);
                            }
                            else
                            {
                                // For names, Sorted is turned on before the items are rebuilt, so
                                // the placeholder and names are placed in sorted order as they are
                                // added. Index 0 is then the first in that order, and
                                // m_bCheckSGXExpiryFlag is lowered.
                                m_ComboBoxLMEUniqueInfo.Sorted = true;
                                m_bCheckSGXExpiryFlag = false;

                                m_ComboBoxLMEUniqueInfo.Items.Clear();
                                m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                m_ComboBoxLMEUniqueInfo.Items.AddRange(objFAOSymbolNames.ToArray());
                                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
                            }
                        }
                        break;
                    }

                // ICE splits into four instrument types, all using the ICE index message constant.
                // The second GetExpiryDate argument tells them apart: FXIDX-US 1, COMDTY-US 2,
                // FXIDX-EUR 3, COMDTY-EUR 4.
                case "ICE":
                    {
                        // One portfolio object serves whichever ICE branch runs. Each branch fills
                        // it through FillPortFolioForICE, and COMDTY-US then passes it to the
                        // commodity symbol lookup.
                        TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                        switch (strInstrumentType)
                        {
                            case "FXIDX-US":
                                {
                                    // For FXIDX-US, an unselected symbol leaves the expiry combo
                                    // holding a single selected "N/A" rather than empty, then
                                    // returns -1.
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                        return -1;
                                    }

                                    iSeriesRTHIND = 1;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    // ICE session mapping: exactly "RTH" gives 1, and anything
                                    // else gives 2. It goes out as the sixth argument, separate
                                    // from the 1-to-4 series value in the second.
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;

                                    }
                                    FillPortFolioForICE(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for ICE FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, objExpiryDateList);
                                    }
                                    // On paths that do not return early, the symbol combo is
                                    // resized to 110 by 15 by FXIDX-US, COMDTY-US and FXIDX-EUR.
                                    // COMDTY-EUR leaves the size alone.
                                    m_ComboBoxSymbol.Size = new Size(110, 15);
                                    break;
                                }
                            // COMDTY-US adds a commodity symbol lookup after the guard and the
                            // portfolio fill. The returned names replace the unique-info combo's
                            // items behind a placeholder, and only then are expiry dates fetched.
                            case "COMDTY-US":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }

                                    iSeriesRTHIND = 2;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";

                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;

                                    }
                                    FillPortFolioForICE(objPortFolioInfo);

                                    ArrayList objFAOSymbolNames = new ArrayList();

                                    // A -1 from the commodity symbol lookup returns -1 without
                                    // logging and before the unique-info combo is touched, so that
                                    // combo keeps its previous items.
                                    if (m_objICEDataInfo.GetICECommodityExchangeSymbol(objPortFolioInfo, ref objFAOSymbolNames) == -1)
                                        return -1;

                                    // The placeholder is added first and the names after it, so
                                    // index 0 is the placeholder; SelectionLength 0 leaves no text
                                    // highlighted.
                                    m_ComboBoxLMEUniqueInfo.Items.Clear();
                                    m_ComboBoxLMEUniqueInfo.Items.Add(" -SELECT- ");
                                    m_ComboBoxLMEUniqueInfo.Items.AddRange(objFAOSymbolNames.ToArray());
                                    m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                                    m_ComboBoxLMEUniqueInfo.SelectionLength = 0;

                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {
                                        if (GetExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for ICE FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, objExpiryDateList);
                                    }
                                    m_ComboBoxSymbol.Size = new Size(110, 15);
                                    break;
                                }
                            // FXIDX-EUR has no empty-symbol guard. With the placeholder selected,
                            // it fills the portfolio, skips GetExpiryDate, resizes the symbol
                            // combo and returns 0. An empty symbol text is not the placeholder, so
                            // it does reach GetExpiryDate.
                            case "FXIDX-EUR":
                                {
                                    iSeriesRTHIND = 3;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;

                                    }
                                    FillPortFolioForICE(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for ICE FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, objExpiryDateList);
                                    }
                                    m_ComboBoxSymbol.Size = new Size(110, 15);
                                    break;
                                }
                            // COMDTY-EUR mirrors FXIDX-EUR with series value 4 and without the
                            // symbol-combo resize.
                            case "COMDTY-EUR":
                                {
                                    iSeriesRTHIND = 4;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";

                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;

                                    }
                                    FillPortFolioForICE(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {
                                        if (GetExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for ICE FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.ICE_INDEX_MESSAGE, objExpiryDateList);
                                    }
                                    break;
                                }
                        }
                        break;
                    }


                // NMCE F&O sends null for both option type and instrument, so only the symbol and
                // the message constant shape the request. After a successful fill the symbol combo
                // is widened to 100 by 15.
                case "NMCE":
                    {
                        switch (strInstrumentType)
                        {
                            case "F&O":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        //Clear combo for first and subsequent hits
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.NMCE_Message, 0, m_ComboBoxSymbol.Text,
                                        null, null, 0, ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for NMCE FAO Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.NMCE_Message, objExpiryDateList);
                                    m_ComboBoxSymbol.Size = new Size(100, 15);
                                    break;
                                }
                        }
                        break;
                    }

                // CBOT uses the CBOT index message constant, with second argument 1 for FX IDX and
                // 2 for COMMODITY. Each branch fills a portfolio before checking whether a symbol
                // is selected.
                case "CBOT":
                    {
                        switch (strInstrumentType)
                        {
                            case "FX IDX":
                                {
                                    iSeriesRTHIND = 1;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";

                                    // CBOT recognises three session texts: "RTH" gives 1, "ETH"
                                    // gives 2 and "COMP" gives 0. Any other text, including empty,
                                    // keeps the initial 0, the same as COMP.
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "ETH")
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortFolioForCBOT(objPortFolioInfo);
                                    // A real symbol fetches expiries. The placeholder instead
                                    // leaves the expiry combo with one selected "N/A" entry and
                                    // returns 0, not -1. An empty symbol text is not the
                                    // placeholder and goes to GetExpiryDate.
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {
                                        if (GetExpiryDate((int)TickerPlantMessageConstants.CBOT_INDEX_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for CBOT FXIDX Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.CBOT_INDEX_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    // Both outcomes end by widening the symbol combo to 160 by 15.
                                    m_ComboBoxSymbol.Size = new Size(160, 15);
                                    break;
                                }
                            // COMMODITY differs from FX IDX only in sending 2 as the second
                            // argument. The session mapping, portfolio fill, "N/A" fallback and
                            // resize are identical.
                            case "COMMODITY":
                                {
                                    iSeriesRTHIND = 2;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "ETH")
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortFolioForCBOT(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {
                                        if (GetExpiryDate((int)TickerPlantMessageConstants.CBOT_INDEX_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for CBOT FXIDX Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.CBOT_INDEX_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    m_ComboBoxSymbol.Size = new Size(160, 15);
                                    break;
                                }
                        }
                        break;
                    }

                // CME follows CBOT's layout with its own message constant. CUR-FAO sends 1 and
                // CUR-IRD sends 2 as the second argument, and neither resizes the symbol combo.
                case "CME":
                    {
                        switch (strInstrumentType)
                        {
                            case "CUR-FAO":	//Changed for DATA_ON_DEMAND
                                {
                                    iSeriesRTHIND = 1;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    // CME's session mapping differs from CBOT's: "RTH" gives 1,
                                    // "COMP" gives 0, and every other text, including "ETH" and
                                    // empty, gives 2.
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;
                                    }

                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortFolioForCME(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.CME_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for ICE FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.CME_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    break;
                                }
                            case "CUR-IRD":
                                {
                                    iSeriesRTHIND = 2;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortFolioForCME(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.CME_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for ICE FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.CME_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // BURSAMALAYSIA first derives a combined instrument type from the pair of
                // instrument-type and instrument texts, then switches on that derived value.
                case "BURSAMALAYSIA":
                    {
                        // For example, COMMODITY with SPREAD becomes COMMODITYSPREAD, which later
                        // sends 2 as the second argument. A pair outside these four keeps the raw
                        // instrument-type text, which matches none of the inner cases, so the
                        // method returns 0 with nothing changed.
                        if (m_ComboBoxInstrumentType.Text == "COMMODITY" && m_ComboBoxInstrument.Text == "FUTURE")
                        {
                            strInstrumentType = "COMMODITYFAO";
                        }
                        else if (m_ComboBoxInstrumentType.Text == "COMMODITY" && m_ComboBoxInstrument.Text == "SPREAD")
                        {
                            strInstrumentType = "COMMODITYSPREAD";
                        }
                        else if (m_ComboBoxInstrumentType.Text == "FINANCIAL" && m_ComboBoxInstrument.Text == "FUTURE")
                        {
                            strInstrumentType = "FINANCIALFAO";
                        }
                        else if (m_ComboBoxInstrumentType.Text == "FINANCIAL" && m_ComboBoxInstrument.Text == "SPREAD")
                        {
                            strInstrumentType = "FINANCIALSPREAD";
                        }
                        switch (strInstrumentType)
                        {
                            case "COMMODITYFAO":
                                {
                                    // Series values for the four derived types are COMMODITYFAO 1,
                                    // COMMODITYSPREAD 2, FINANCIALFAO 3 and FINANCIALSPREAD 4. The
                                    // session mapping follows CME: "RTH" 1, "COMP" 0, anything
                                    // else 2.
                                    iSeriesRTHIND = 1;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortfolioForBURSAMALAYSIA(objPortFolioInfo);
                                    // The placeholder symbol gives a single selected "N/A" expiry
                                    // and a return of 0, as with CBOT and CME.
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, iSeriesRTHIND,
                                            m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator,
                                            ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for BURSAMALAYSIA COMMODITY FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    break;
                                }
                            case "COMMODITYSPREAD":
                                {
                                    // COMMODITYSPREAD repeats COMMODITYFAO with series value 2 and
                                    // its own log text.
                                    iSeriesRTHIND = 2;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortfolioForBURSAMALAYSIA(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, iSeriesRTHIND,
                                            m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text,
                                            iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for BURSAMALAYSIA COMMODITY SPREAD Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    break;
                                }
                            case "FINANCIALFAO":
                                {
                                    // FINANCIALFAO uses series value 3 and is otherwise identical
                                    // to the commodity branches.
                                    iSeriesRTHIND = 3;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortfolioForBURSAMALAYSIA(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, iSeriesRTHIND,
                                            m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text,
                                            iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for BURSAMALAYSIA FINANCIAL FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    break;

                                }
                            case "FINANCIALSPREAD":
                                {

                                    // FINANCIALSPREAD uses series value 4, the last of the four
                                    // derived types.
                                    iSeriesRTHIND = 4;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "COMP")
                                    {
                                        iSessionIndicator = 0;
                                    }
                                    else
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortfolioForBURSAMALAYSIA(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, iSeriesRTHIND,
                                            m_ComboBoxSymbol.Text, strOptionType, m_ComboBoxInstrument.Text,
                                            iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for BURSAMALAYSIA FINANCIAL SPREAD Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }
                                        FillExpiryDate((int)TickerPlantMessageConstants.BURSAMALAYSIA_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // SMX sends the instrument-type text, not the instrument text, as GetExpiryDate's
                // fifth argument. It uses the FUTIDX_EXPIRY_LIST_MESSAGE constant with a null
                // option type. FUTURE, OPTION and SPREAD share that path.
                case "SMX":
                    {
                        switch (strInstrumentType)
                        {
                            case "FUTURE": //Treat FUTURE as SPREAD
                            case "OPTION": //Treat OPTION as SPREAD
                            case "SPREAD":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.FUTIDX_EXPIRY_LIST_MESSAGE, 0, m_ComboBoxSymbol.Text,
                                        null, m_ComboBoxInstrumentType.Text, 0, ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for SMX FAO Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.FUTIDX_EXPIRY_LIST_MESSAGE, objExpiryDateList);
                                    break;

                                }
                            // SPOT has no expiries: both the expiry items and the expiry text are
                            // cleared, and 0 is returned.
                            case "SPOT":
                                {
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Text = "";
                                    break;
                                }
                        }
                        break;
                    }
                // LIFFE handles F&O only, sending 1 as the second argument with the LIFFE message
                // constant.
                case "LIFFE":
                    {
                        switch (strInstrumentType)
                        {
                            case "F&O":
                                {
                                    iSeriesRTHIND = 1;
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    int iSessionIndicator = 0;
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    // Session mapping: "RTH" gives 1, "ETH" gives 2, and anything
                                    // else stays 0; there is no separate COMP case here.
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSessionIndicator = 1;
                                    }
                                    else if (strSessionIndicator == "ETH")
                                    {
                                        iSessionIndicator = 2;
                                    }
                                    TickerPlant_Common.CTickerPlantPortFolioInfo objPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    FillPortFolioForLIFFE(objPortFolioInfo);
                                    if (m_ComboBoxSymbol.Text != " -SELECT- ")
                                    {

                                        if (GetExpiryDate((int)TickerPlantMessageConstants.LIFFE_MESSAGE, iSeriesRTHIND, m_ComboBoxSymbol.Text,
                                            strOptionType, m_ComboBoxInstrument.Text, iSessionIndicator, ref objExpiryDateList) == -1)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for LIFFE FAO Failed .",
                                                (short)CErrorLog.enmErrorType.Info);
                                            return -1;
                                        }

                                        FillExpiryDate((int)TickerPlantMessageConstants.LIFFE_MESSAGE, objExpiryDateList);
                                    }
                                    else
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Items.Add("N/A");
                                        m_ComboBoxExpiryDate.SelectedIndex = 0;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // DGCX matches two spellings of its instrument types, with and without a trailing
                // dot, with FUTURES as the undotted future. Both groups run the same code.
                // Matching is exact, so an undotted "FUTURE" or "SPOT" falls through to return 0.
                case "DGCX":
                    {
                        switch (strInstrumentType)
                        {

                            case "FUTURE.":			//Treat FUTURE as SPREAD
                            case "OPTION.":			//Treat OPTION as SPREAD
                            case "SPREAD.":
                                {
                                    // The strike-price items are cleared before the symbol guard,
                                    // so even an unselected symbol leaves that combo empty. The
                                    // guard also blanks the expiry text as well as its items.
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Text = "";
                                        return -1;
                                    }
                                    // As in SMX, the fifth argument is the instrument-type text
                                    // and the option type is null.
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.DGCX_FAO_MESSAGE, 0,
                                        m_ComboBoxSymbol.Text, null, m_ComboBoxInstrumentType.Text, 0, ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for DGCX Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.DGCX_FAO_MESSAGE, objExpiryDateList);
                                    break;

                                }
                            case "SPOT.":
                                {
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Text = "";
                                    break;
                                }
                            case "FUTURES":					//Treat FUTURE as SPREAD
                            case "OPTION":						//Treat OPTION as SPREAD
                            case "SPREAD":
                                {
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Text = "";
                                        return -1;
                                    }
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.DGCX_FAO_MESSAGE, 0, m_ComboBoxSymbol.Text,
                                        null, m_ComboBoxInstrumentType.Text, 0, ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for DGCX Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.DGCX_FAO_MESSAGE, objExpiryDateList);
                                    break;
                                }
                        }
                        break;
                    }
                // BSE-INX handles FUTURE and OPTION with the same strike-price clear, guard and
                // instrument-type argument as DGCX, under the BSEINX message constant.
                case "BSE-INX":
                    {
                        switch (strInstrumentType)
                        {
                            case "FUTURE": //Treat FUTURE as SPREAD
                            case "OPTION":
                                {
                                    m_ComboBoxStrikePrice.Items.Clear();
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxExpiryDate.Text = "";
                                        return -1;
                                    }
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.BSEINX_Message, 0, m_ComboBoxSymbol.Text,
                                        null, m_ComboBoxInstrumentType.Text, 0, ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for DGCX Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.BSEINX_Message, objExpiryDateList);
                                    break;

                                }
                        }
                        break;
                    }
                // GBOT and BFX share the guard, then switch on the exchange again to pick the
                // message constant: GBOT_FAO_MESSAGE for GBOT and BFX_INDEX_MESSAGE for BFX.
                case "GBOT":
                case "BFX":
                    {
                        switch (strInstrumentType)
                        {
                            case "FUTURE": //Treat FUTURE as SPREAD
                            case "OPTION": //Treat OPTION as SPREAD
                            case "SPREAD":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }
                                    // This block is reached only for GBOT or BFX, so one of the
                                    // two inner cases always runs.
                                    switch (strExchangeType)
                                    {
                                        case "GBOT":
                                            {
                                                if (GetExpiryDate((int)TickerPlantMessageConstants.GBOT_FAO_MESSAGE, 0,
                                                    m_ComboBoxSymbol.Text, null, m_ComboBoxInstrumentType.Text, 0,
                                                     ref objExpiryDateList) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for GBOT FAO Failed .",
                                                        (short)CErrorLog.enmErrorType.Info);
                                                    return -1;
                                                }
                                                FillExpiryDate((int)TickerPlantMessageConstants.GBOT_FAO_MESSAGE, objExpiryDateList);
                                                break;
                                            }
                                        case "BFX":
                                            {
                                                if (GetExpiryDate((int)TickerPlantMessageConstants.BFX_INDEX_MESSAGE, 0,
                                                    m_ComboBoxSymbol.Text, null, m_ComboBoxInstrumentType.Text, 0,
                                                    ref objExpiryDateList) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for BFX FAO Failed .",
                                                        (short)CErrorLog.enmErrorType.Info);
                                                    return -1;
                                                }
                                                FillExpiryDate((int)TickerPlantMessageConstants.BFX_INDEX_MESSAGE, objExpiryDateList);
                                                break;
                                            }
                                    }
                                }
                                // Leaves the instrument-type switch once the inner exchange switch
                                // has finished.
                                break;

                            // SPOT clears the expiry items and text without a lookup.
                            case "SPOT":
                                {
                                    m_ComboBoxExpiryDate.Items.Clear();
                                    m_ComboBoxExpiryDate.Text = "";
                                    break;
                                }
                        }
                        break;
                    }

                // BSE-CUR switches on the instrument rather than the instrument type. The four
                // listed instruments use the UCX message constant, with a null option type and the
                // instrument text as the fifth argument.
                case "BSE-CUR":
                    {
                        switch (strInstrument)
                        {
                            case "FUTCUR":
                            case "OPTCUR":
                            case "FUTIRT":
                            case "FUTIRD":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }
                                    // The inner switch repeats the exchange test, which always
                                    // matches inside the BSE-CUR case.
                                    switch (strExchangeType)
                                    {
                                        case "BSE-CUR":
                                            {
                                                if (GetExpiryDate((int)TickerPlantMessageConstants.UCX_MESSAGE, 0, m_ComboBoxSymbol.Text,
                                                    null, m_ComboBoxInstrument.Text, 0, ref objExpiryDateList) == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for USE Failed .",
                                                        (short)CErrorLog.enmErrorType.Info);
                                                    return -1;
                                                }
                                                FillExpiryDate((int)TickerPlantMessageConstants.UCX_MESSAGE, objExpiryDateList);
                                                break;
                                            }
                                    }
                                }
                                break;
                        }
                        break;
                    }

                // DCE F&O clears both the expiry and the strike-price items for an unselected
                // symbol, like NYMEX and COMEX.
                case "DCE":
                    {
                        switch (strInstrumentType)
                        {
                            case "F&O":
                                {
                                    int iSeriesRTHInd = 0;
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        m_ComboBoxStrikePrice.Items.Clear();
                                        return -1;
                                    }
                                    strOptionType = m_ComboBoxOptionType.Text;
                                    if (strOptionType == "N/A" || strOptionType == "")
                                        strOptionType = "XX";
                                    string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                                    // Session mapping: "RTH" gives 1, "ETH" gives 2, and anything
                                    // else keeps 0. The value goes in the sixth argument with 0 in
                                    // the second, as in NYMEX, but the fallback is 0 instead of 2.
                                    if (strSessionIndicator == "RTH")
                                    {
                                        iSeriesRTHInd = 1;
                                    }
                                    else if (strSessionIndicator == "ETH")
                                    {
                                        iSeriesRTHInd = 2;
                                    }
                                    // Here strOptionType is passed, not the raw option combo text.
                                    // The "XX" substitution above reaches this call.
                                    if (GetExpiryDate((int)TickerPlantMessageConstants.DCE_Message, 0, m_ComboBoxSymbol.Text,
                                        strOptionType, m_ComboBoxInstrument.Text, iSeriesRTHInd, ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for COMEX FAO Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.DCE_Message, objExpiryDateList);
                                    break;
                                }
                        }
                        break;
                    }
                // ACE treats F&O and Spot alike and sends null for both option type and
                // instrument. Spot is matched with that exact mixed-case spelling.
                case "ACE":
                    {
                        switch (strInstrumentType)
                        {
                            case "F&O":
                            case "Spot":
                                {
                                    if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == " -SELECT- ")
                                    {
                                        m_ComboBoxExpiryDate.Items.Clear();
                                        return -1;
                                    }

                                    if (GetExpiryDate((int)TickerPlantMessageConstants.ACE_MESSAGE, 0, m_ComboBoxSymbol.Text, null, null,
                                        0, ref objExpiryDateList) == -1)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "SymbolData()", "GetExpiryDate() for ACE FAO Failed .",
                                            (short)CErrorLog.enmErrorType.Info);
                                        return -1;
                                    }
                                    FillExpiryDate((int)TickerPlantMessageConstants.ACE_MESSAGE, objExpiryDateList);
                                    break;
                                }
                        }
                        break;
                    }
                // NSEL Spot takes no action here, so it reaches the final return 0 with every
                // combo unchanged.
                case "NSEL":
                    {
                        switch (strInstrumentType)
                        {
                           case "Spot":
                                {
                                    break;
                                }
                        }
                        break;
                    }
            }//End of switch(m_ComboBoxExchange.Text)
            // Every path that did not return early ends here, including unknown exchanges and
            // unmatched instrument types. A 0 therefore means no failure was reported, not that
            // any data was loaded.
            return 0;
        }//end of SymbolData()
    }
}
