/*
 * Routes the symbol selected in the terminal's quick-watch controls into one of two bond
 * calculator forms. Both methods read the exchange, instrument type, symbol and related combo
 * boxes, reject a symbol that is not among the symbol combo's items, and choose one of four feeds:
 * NSE WDM, CCIL NDSOM, FIMMDA Benchmark Index or NSE CORP BOND. Each branch looks the scrip up in
 * the matching data-info member, takes its FT code and identifying bytes, and builds a string key
 * with that feed's CreateKey. The key goes with the segment and exchange codes to the form's
 * ShowInfoFromQuickWatch. The two methods differ only in the form type they cast to and in log
 * text, and every failure returns -1.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration.Install;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_INTL_FOREX;
using TickerPlant_ICEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_LME;
using TickerPlant_FBIL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_Insurance;
using TickerPlant_Tullett;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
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
using TickerPlant_GBOT;
using TickerPlant_SMX;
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
using DalvaRix;



namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        ///     function to add script to bond sensitive analysis
        /// </summary>
        private short BondSensitiveAnalysisAdd(object f_objBondCalculator)
        {
            // Reads the quick-watch selection, resolves it to a feed key for one of four bond
            // feeds and passes that key to the CFrmBondCalculator given as f_objBondCalculator.
            // Returns -1 on any failure, including the exception thrown by the cast when the
            // argument is some other type, and FUNCTION_SUCCESS otherwise.
            try
            {
                // The symbol is trimmed before the membership check below, so spaces typed around
                // it do not cause a miss; the other selections are used as they stand, except the
                // group series, which the CCIL branch trims.
                System.String l_strSymbol = m_ComboBoxSymbol.Text.Trim();
                System.String l_strInstrument = m_ComboBoxInstrument.Text;
                System.String l_strExchange = m_ComboBoxExchange.Text;                          
                System.String l_strInstrumentType = m_ComboBoxInstrumentType.Text;
                System.String l_strOptionType = m_ComboBoxOptionType.Text;
                System.String l_strStrikePrice = m_TextBoxStrikePrice.Text;

                // Every branch uses the symbol, while the instrument, option type and session
                // indicator are passed only to the CCIL lookup; the branch tests read the exchange
                // and instrument-type combos directly.
                System.String l_strSessionIndicator = m_ComboBoxSessionIndicator.Text;               
                System.String l_strExpDate = m_ComboBoxExpiryDate.Text;
                System.String l_strLMEUniqueInfo = m_ComboBoxLMEUniqueInfo.Text;
    
                // Rejects free text: the trimmed symbol must equal one of the combo's items
                // exactly, or the method returns -1 with no log entry and the form is left alone.
                // An item "GS2030" matches a typed " GS2030 " but not "gs2030", because string
                // equality is case-sensitive.
                if (false == m_ComboBoxSymbol.Items.Contains(l_strSymbol)) return -1;

                // The cast throws when the caller passes an object of another type, and the catch
                // below turns that into -1 before any lookup runs.
                TickerPlant_UI.CFrmBondCalculator l_objFrmBondCalc = (TickerPlant_UI.CFrmBondCalculator)f_objBondCalculator;

                // The matching branch fills in these values and the key. If no branch matches they
                // keep their defaults and nothing is sent to the form.
                int    l_nSegmentIndicator = 0; 
                int    l_nExchangeCode = 0;         
                int    l_nFTCode = 0;
                String l_strKey = "";

                // NSE WDM: the symbol combo shows a description, which is mapped to the feed's
                // scrip symbol before the scrip record is fetched.
                if ((m_ComboBoxExchange.Text == "NSE") && (m_ComboBoxInstrumentType.Text == "WDM"))  //NSE WDM
                {
                    // WDM scrips are keyed under the local-client segment with the plain NSE
                    // exchange code. NSE CORP BOND below uses the same segment but the
                    // NSE_CORPBOND code.
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.LOCAL_CLIENT;
                    l_nExchangeCode = (int)TickerPlant_Common.EnumExchangeCode.NSE;


                    System.String l_strNSEWDMScripSymbol = "";    
                    // A -1 here means the description has no matching WDM symbol. It is logged as
                    // fatal and ends the method before any scrip lookup.
                    if (-1 == m_objNSEDataInfo.GetNSEWDMSymbolFromDesc(l_strSymbol, ref l_strNSEWDMScripSymbol))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "GetNSEWDMSymbolFromDesc() Failed .", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
              
                    // From here on l_strSymbol holds the scrip symbol, not the description shown
                    // in the combo.
                    l_strSymbol = l_strNSEWDMScripSymbol;
                    TickerPlant_NSE.CTickerPlantNSEWDMScripInfo l_objTouchlineInfo = new TickerPlant_NSE.CTickerPlantNSEWDMScripInfo();     
                    // A failed scrip fetch returns -1 without a log entry, unlike the description
                    // lookup above.
                    if (-1 == m_objNSEDataInfo.GetNSEWDMScripForQuickWatch(l_strSymbol, ref l_objTouchlineInfo)) return -1;
           
                    // When the FT code is set, this 26-byte buffer is replaced by the scrip's
                    // symbol array, so its length does not limit what CreateKey receives.
                    byte[] l_btSymbol = new byte[26];
                   
                    // An FT code of 0 counts as absent. The scrip cannot be keyed, so the branch
                    // logs and returns -1 rather than building a key from it.
                    if (l_objTouchlineInfo.m_objScripDetail.m_nFTCode != 0)
                    {             
                        l_nFTCode = (int)l_objTouchlineInfo.m_objScripDetail.m_nFTCode;
                        l_btSymbol = (byte[])l_objTouchlineInfo.m_objScripDetail.m_btSymbol;
                    }
                    else
                    {                
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "NSE WDM FT CODE IS NULL", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // The key combines segment, exchange, FT code and symbol bytes. The form
                    // receives only this key and the two codes to identify the scrip.
                    if (-1 == TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(l_nSegmentIndicator, l_nExchangeCode, l_nFTCode,
                        l_btSymbol, ref l_strKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "CNSEWDMTouchlineDetail.CreateKey() Failed", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }                  
                    
                    // Reached only once the key is built, so any earlier failure in this branch
                    // leaves the form unchanged.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);
                                     
                }
                else if ((m_ComboBoxExchange.Text == "CCIL") && (m_ComboBoxInstrumentType.Text == "NDSOM"))
                {
                    // CCIL NDSOM is keyed under the central-client segment with the CCIL exchange
                    // code. Its scrip is looked up by instrument, group series, option type,
                    // session indicator and symbol together.
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.CENTRAL_CLIENT;
                    l_nExchangeCode        = (int)TickerPlant_Common.EnumExchangeCode.CCIL;

                    // Group series is trimmed like the symbol and is read only in this branch.
                    System.String l_strGrpSeries = m_ComboBoxGroupSeries.Text.Trim();

                    // Maps the option type shown in the UI to the feed's code. REGULAR and WI
                    // REGULAR both become RGLR, ODDLOT and WI ODDLOT both become ODDX, and any
                    // other text passes unchanged. So a WI REGULAR selection is looked up with the
                    // same code as REGULAR.
                    switch (l_strOptionType)
                    {
                        case "REGULAR":
                            {
                                l_strOptionType = "RGLR";
                                break;
                            }

                        case "ODDLOT":
                            {
                                l_strOptionType = "ODDX";
                                break;
                            }

                        case "WI REGULAR":
                            {
                                l_strOptionType = "RGLR";
                                break;
                            }

                        case "WI ODDLOT":
                            {
                                l_strOptionType = "ODDX";
                                break;
                            }

                        default:
                            {
                                break;
                            }
                    }

                    TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo l_objTouchlineInfo = new TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo();
                    // A -1 from the lookup returns -1 without logging. On success
                    // l_objTouchlineInfo carries the scrip detail whose fields make up the key.
                    if (-1 == m_objCCILDataInfo.GetCCILRBINDSOMQuickWatch(l_strInstrument, 
                                                                        l_strGrpSeries, 
                                                                        l_strOptionType, 
                                                                        l_strSessionIndicator, 
                                                                        l_strSymbol, 
                                                                        ref l_objTouchlineInfo)
                                                                        ) return -1;

                    // These buffers are reassigned just below from the scrip detail, so the sizes
                    // given here are not what CreateKey sees.
                    byte[] l_btISIN = new byte[101];
                    byte[] l_btInstrument = new byte[5];
                    byte[] l_btSettlementIndicator = new byte[5];
                    byte[] l_btInstrumentShortDescription = new byte[21];
                    byte[] l_btTypeOfMarket = new byte[5];
                    byte[] l_btBookIndicator = new byte[5];

                    l_btISIN                        = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN;
                    l_btInstrument                  = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument;
                    l_btSettlementIndicator         = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator;
                    l_btInstrumentShortDescription  = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription; 
                    l_btTypeOfMarket                = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket;
                    l_btBookIndicator               = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator;
                 

                    // The symbol type is a single byte, not an array. Together with the FT code it
                    // completes the inputs CreateKey needs.
                    byte l_btSymbolType = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType;
                    l_nFTCode = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode;

                    // Maturity is held as seconds counted from 01/01/1980, and adding them yields
                    // the calendar date. For example, 86400 seconds is one day, which gives
                    // 02/01/1980 and formats as 02JAN1980 under an English culture. The base
                    // string reads the same whether a culture puts day or month first, because
                    // both are 01.
                    System.DateTime l_strMaturitydate = Convert.ToDateTime("01/01/1980");
                    l_strMaturitydate = l_strMaturitydate.AddSeconds(l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate);
                    System.String l_strMaturityDate = l_strMaturitydate.Date.ToString("ddMMMyyyy").ToUpper();             //01JAN1980 logic is applied to get current full date in this formate
                  
                    // The type-of-market bytes and the symbol-type byte go through
                    // RemoveTrailingNullChar before they reach CreateKey.
                    TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btTypeOfMarket);
                    TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbolType);

                    // CreateKey takes the segment, exchange, FT code, the six byte fields and the
                    // symbol type. A -1 from it is logged and ends the method.
                    if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(l_nSegmentIndicator, 
                                                                                    l_nExchangeCode, 
                                                                                    l_nFTCode, 
                                                                                    l_btISIN, 
                                                                                    l_btInstrument,
                                                                                    l_btSettlementIndicator,
                                                                                    l_btInstrumentShortDescription,
                                                                                    l_btTypeOfMarket,
                                                                                    l_btBookIndicator,
                                                                                    l_btSymbolType,
                                                                                    ref l_strKey))
                    {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                            return -1;
                    }

                    // Same hand-off as the WDM branch, here with the central-client segment and
                    // the CCIL code.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);
                                       
                }
             
                else if ((m_ComboBoxExchange.Text == "FIMMDA") && (m_ComboBoxInstrumentType.Text == "Benchmark Index"))
                {
                    // FIMMDA Benchmark Index: as with WDM, the combo text is a description that is
                    // first mapped to the feed symbol, and both the segment and the exchange code
                    // are FIMMDA.
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.FIMMDA;
                    l_nExchangeCode = (int)TickerPlant_Common.EnumExchangeCode.FIMMDA;

                    System.String l_strFIMMDASymbol = "";
                    // No benchmark symbol for the description: the branch logs and returns -1.
                    if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkSymbolFromDesc(l_strSymbol, ref l_strFIMMDASymbol))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "GetFIMMDABenchmarkSymbolFromDesc() Failed .", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    // The mapped symbol replaces the description for the index lookup that
                    // follows.
                    l_strSymbol = l_strFIMMDASymbol;
                    TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo l_objTickerPlantFIMMDAScripInfo = new TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo();
                    ///here "Benchmark Index" : mentions that benchmark instrument type and scrip count has to be matched 
                    m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexForQuickWatch("Benchmark Index", l_strSymbol, ref l_objTickerPlantFIMMDAScripInfo);

                    byte[] l_btSymbol;
                    // The ref object is checked for null after the lookup. A null leaves no FT
                    // code or symbol to key on, so the branch logs and returns -1. A non-null
                    // object supplies both directly, with no zero test on the FT code as in the
                    // WDM branch.
                    if (null != l_objTickerPlantFIMMDAScripInfo)
                    {
                        l_nFTCode = l_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode;
                        l_btSymbol = l_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol;
                    }
                    else
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", " l_objTickerPlantFIMMDAScripInfo is null", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    // Builds the index key from the same four inputs as the WDM key, using the
                    // FIMMDA codes.
                    if (-1 == TickerPlant_FIMMDA.CFIMMDABenchmarkIndexScripInfo.CreateKey(l_nSegmentIndicator, l_nExchangeCode, l_nFTCode, l_btSymbol, ref l_strKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "CFIMMDABenchmarkIndexScripDetail.CreateKey() Failed", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // Hands the FIMMDA key to the calculator form.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);
                }
                else if ((m_ComboBoxExchange.Text == "NSE") && (m_ComboBoxInstrumentType.Text == "CORP BOND"))  //NSE CORP BOND
                {
                    // NSE CORP BOND has no description mapping; the trimmed combo symbol goes
                    // straight to the scrip lookup. Keys use the local-client segment with the
                    // NSE_CORPBOND exchange code.
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.LOCAL_CLIENT;
                    l_nExchangeCode = (int)TickerPlant_Common.EnumExchangeCode.NSE_CORPBOND;

                    TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo l_objTickerPlantNSECORPBONDScripInfo = new TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo();
                    // A failed scrip lookup is logged and returns -1.
                    if (-1 == m_objNSEDataInfo.GetNSECORPBONDScripForQuickWatch(l_strSymbol, ref l_objTickerPlantNSECORPBONDScripInfo))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "GetFIMMDABenchmarkSymbolFromDesc() Failed .", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    byte[] l_btSymbol;
                    // Null check on the ref object, as in the FIMMDA branch.
                    if (null != l_objTickerPlantNSECORPBONDScripInfo)
                    {
                        // The key symbol is built rather than taken as is. RemoveTrailingNullChar
                        // turns the FIM symbol bytes into a string, and "@NSE" is appended before
                        // encoding. A FIM symbol read as "ABC" becomes "ABC@NSE", 7 bytes.
                        System.String l_strBondSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol);
                        l_strBondSymbol += "@NSE";
                        // ASCII encoding writes one byte per character and replaces any non-ASCII
                        // character with '?'.
                        l_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_strBondSymbol);
                        l_nFTCode = l_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode;
                    }
                    else
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", " l_objTickerPlantNSECORPBONDScripInfo is null", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    // Takes the same four inputs as the WDM CreateKey, but the symbol bytes carry
                    // the @NSE suffix.
                    if (-1 == TickerPlant_NSE.CNSECORPBONDTouchlineDetail.CreateKey(l_nSegmentIndicator,
                                                                                    l_nExchangeCode,
                                                                                    l_nFTCode, l_btSymbol,
                                                                                    ref l_strKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "CFIMMDABenchmarkIndexScripDetail.CreateKey() Failed", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // Sends the CORP BOND key with its segment and exchange codes to the form.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception in the steps above is logged with its message and reported as -1.
                // This covers the cast and the calls into the data-info objects, the CreateKey
                // methods and the form.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", ex.Message, (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                return -1;
            }
            // Also returned when the exchange and instrument type match none of the four branches,
            // in which case nothing reaches the form. The return value alone does not tell that
            // case apart from a completed hand-off.
            return (short)TickerPlant_Common.Constants.FUNCTION_SUCCESS;
        }

       

        private short BondSensitiveAnalysisViewAdd(object f_objBondCalculator)
        {
            // Resolves the selection exactly as BondSensitiveAnalysisAdd does, but hands the key
            // to a CFrmBondCalcView. A caller that passes a CFrmBondCalculator here, or a view to
            // the other method, gets -1 from the failed cast. Log entries name this method, except
            // in the CORP BOND branch.
            try
            {
                // Trimmed for the same reason as in the other method: the membership test below
                // compares exact strings.
                System.String l_strSymbol = m_ComboBoxSymbol.Text.Trim();
                System.String l_strInstrument = m_ComboBoxInstrument.Text;
                System.String l_strExchange = m_ComboBoxExchange.Text;
                System.String l_strInstrumentType = m_ComboBoxInstrumentType.Text;
                System.String l_strOptionType = m_ComboBoxOptionType.Text;
                System.String l_strStrikePrice = m_TextBoxStrikePrice.Text;

                System.String l_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
                System.String l_strExpDate = m_ComboBoxExpiryDate.Text;
                System.String l_strLMEUniqueInfo = m_ComboBoxLMEUniqueInfo.Text;

                // Any text not present as an item returns -1 before the form is cast or any lookup
                // is made, and nothing is logged.
                if (false == m_ComboBoxSymbol.Items.Contains(l_strSymbol)) return -1;

                // Only the view form type is accepted here; any other type throws and is caught
                // below.
                TickerPlant_UI.CFrmBondCalcView l_objFrmBondCalc = (TickerPlant_UI.CFrmBondCalcView)f_objBondCalculator;

                // Stay at their defaults, and the form is never called, when no branch below
                // matches.
                int l_nSegmentIndicator = 0;
                int l_nExchangeCode = 0;
                int l_nFTCode = 0;
                String l_strKey = "";

                // NSE WDM: description to symbol, then scrip record, then key, with the same
                // segment and exchange codes as in the other method.
                if ((m_ComboBoxExchange.Text == "NSE") && (m_ComboBoxInstrumentType.Text == "WDM"))  //NSE WDM
                {
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.LOCAL_CLIENT;
                    l_nExchangeCode = (int)TickerPlant_Common.EnumExchangeCode.NSE;


                    System.String l_strNSEWDMScripSymbol = "";
                    // No WDM symbol for the description is logged and returns -1.
                    if (-1 == m_objNSEDataInfo.GetNSEWDMSymbolFromDesc(l_strSymbol, ref l_strNSEWDMScripSymbol))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", "GetNSEWDMSymbolFromDesc() Failed .", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // The description is replaced by the scrip symbol for the fetch below.
                    l_strSymbol = l_strNSEWDMScripSymbol;
                    TickerPlant_NSE.CTickerPlantNSEWDMScripInfo l_objTouchlineInfo = new TickerPlant_NSE.CTickerPlantNSEWDMScripInfo();
                    // A fetch failure returns -1 silently.
                    if (-1 == m_objNSEDataInfo.GetNSEWDMScripForQuickWatch(l_strSymbol, ref l_objTouchlineInfo)) return -1;

                    // Replaced by the scrip's symbol array once the FT code is confirmed, so the
                    // 26 bytes here are not a limit.
                    byte[] l_btSymbol = new byte[26];

                    // An FT code of 0 is treated as no code, and the branch stops with -1 instead
                    // of keying on it.
                    if (l_objTouchlineInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        l_nFTCode = (int)l_objTouchlineInfo.m_objScripDetail.m_nFTCode;
                        l_btSymbol = (byte[])l_objTouchlineInfo.m_objScripDetail.m_btSymbol;
                    }
                    else
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", "NSE WDM FT CODE IS NULL", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // Key from segment, exchange, FT code and symbol bytes; failure is logged and
                    // returns -1.
                    if (-1 == TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(l_nSegmentIndicator, l_nExchangeCode, l_nFTCode,
                        l_btSymbol, ref l_strKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", "CNSEWDMTouchlineDetail.CreateKey() Failed", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // The view receives the two codes and the key and nothing else about the
                    // scrip.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);

                }
                else if ((m_ComboBoxExchange.Text == "CCIL") && (m_ComboBoxInstrumentType.Text == "NDSOM"))
                {
                    // CCIL NDSOM under the central-client segment and CCIL code, looked up by the
                    // five UI selections together.
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.CENTRAL_CLIENT;
                    l_nExchangeCode = (int)TickerPlant_Common.EnumExchangeCode.CCIL;

                    // Trimmed before it becomes part of the lookup.
                    System.String l_strGrpSeries = m_ComboBoxGroupSeries.Text.Trim();

                    // UI labels to feed codes: REGULAR and WI REGULAR map to RGLR, ODDLOT and WI
                    // ODDLOT map to ODDX, and other text passes through. An ODDLOT and a WI ODDLOT
                    // selection are therefore looked up with the same code.
                    switch (l_strOptionType)
                    {
                        case "REGULAR":
                            {
                                l_strOptionType = "RGLR";
                                break;
                            }

                        case "ODDLOT":
                            {
                                l_strOptionType = "ODDX";
                                break;
                            }

                        case "WI REGULAR":
                            {
                                l_strOptionType = "RGLR";
                                break;
                            }

                        case "WI ODDLOT":
                            {
                                l_strOptionType = "ODDX";
                                break;
                            }

                        default:
                            {
                                break;
                            }
                    }

                    TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo l_objTouchlineInfo = new TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo();
                    // A lookup failure ends the method with -1 and no log entry.
                    if (-1 == m_objCCILDataInfo.GetCCILRBINDSOMQuickWatch(l_strInstrument,
                                                                        l_strGrpSeries,
                                                                        l_strOptionType,
                                                                        l_strSessionIndicator,
                                                                        l_strSymbol,
                                                                        ref l_objTouchlineInfo)
                                                                        ) return -1;

                    // Reassigned below from the scrip detail before use, so these lengths do not
                    // reach CreateKey.
                    byte[] l_btISIN = new byte[101];
                    byte[] l_btInstrument = new byte[5];
                    byte[] l_btSettlementIndicator = new byte[5];
                    byte[] l_btInstrumentShortDescription = new byte[21];
                    byte[] l_btTypeOfMarket = new byte[5];
                    byte[] l_btBookIndicator = new byte[5];

                    l_btISIN = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN;
                    l_btInstrument = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument;
                    l_btSettlementIndicator = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator;
                    l_btInstrumentShortDescription = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription;
                    l_btTypeOfMarket = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket;
                    l_btBookIndicator = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator;


                    // The single-byte symbol type and the FT code complete the key inputs
                    // alongside the byte fields above.
                    byte l_btSymbolType = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType;
                    l_nFTCode = l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode;

                    // Counts m_nMaturityDate seconds from 01/01/1980. For example, 172800 seconds
                    // is two days, giving 03/01/1980, which the format below renders as 03JAN1980
                    // under an English culture.
                    System.DateTime l_strMaturitydate = Convert.ToDateTime("01/01/1980");
                    l_strMaturitydate = l_strMaturitydate.AddSeconds(l_objTouchlineInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate);
                    System.String l_strMaturityDate = l_strMaturitydate.Date.ToString("ddMMMyyyy").ToUpper();             //01JAN1980 logic is applied to get current full date in this formate

                    // Both values pass through RemoveTrailingNullChar before CreateKey is called.
                    TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btTypeOfMarket);
                    TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_btSymbolType);

                    // Eleven inputs make up the CCIL key. A -1 result is logged under this
                    // method's name and returns -1.
                    if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(l_nSegmentIndicator,
                                                                                    l_nExchangeCode,
                                                                                    l_nFTCode,
                                                                                    l_btISIN,
                                                                                    l_btInstrument,
                                                                                    l_btSettlementIndicator,
                                                                                    l_btInstrumentShortDescription,
                                                                                    l_btTypeOfMarket,
                                                                                    l_btBookIndicator,
                                                                                    l_btSymbolType,
                                                                                    ref l_strKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // The view gets the CCIL key with the central-client segment and the CCIL
                    // code.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);

                }

                else if ((m_ComboBoxExchange.Text == "FIMMDA") && (m_ComboBoxInstrumentType.Text == "Benchmark Index"))
                {
                    // FIMMDA Benchmark Index, with FIMMDA as both segment and exchange code.
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.FIMMDA;
                    l_nExchangeCode = (int)TickerPlant_Common.EnumExchangeCode.FIMMDA;

                    System.String l_strFIMMDASymbol = "";
                    // The description must map to a benchmark symbol, or the branch logs and
                    // returns -1.
                    if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkSymbolFromDesc(l_strSymbol, ref l_strFIMMDASymbol))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", "GetFIMMDABenchmarkSymbolFromDesc() Failed .", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    // The lookup below uses the mapped symbol, not the description.
                    l_strSymbol = l_strFIMMDASymbol;
                    TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo l_objTickerPlantFIMMDAScripInfo = new TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo();
                    ///here "Benchmark Index" : mentions that benchmark instrument type and scrip count has to be matched 
                    m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexForQuickWatch("Benchmark Index", l_strSymbol, ref l_objTickerPlantFIMMDAScripInfo);

                    byte[] l_btSymbol;
                    // A null scrip object after the lookup stops the branch with a log entry.
                    // Otherwise the FT code and symbol bytes come straight from its detail.
                    if (null != l_objTickerPlantFIMMDAScripInfo)
                    {
                        l_nFTCode = l_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode;
                        l_btSymbol = l_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol;
                    }
                    else
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", " l_objTickerPlantFIMMDAScripInfo is null", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    // Same four-input key as in the other method; failure is logged and returns
                    // -1.
                    if (-1 == TickerPlant_FIMMDA.CFIMMDABenchmarkIndexScripInfo.CreateKey(l_nSegmentIndicator, l_nExchangeCode, l_nFTCode, l_btSymbol, ref l_strKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", "CFIMMDABenchmarkIndexScripDetail.CreateKey() Failed", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // Hands the FIMMDA key to the view.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);
                }
                else if ((m_ComboBoxExchange.Text == "NSE") && (m_ComboBoxInstrumentType.Text == "CORP BOND"))  //NSE CORP BOND
                {
                    // NSE CORP BOND: the trimmed combo symbol is used directly, under the
                    // local-client segment with the NSE_CORPBOND code.
                    l_nSegmentIndicator = (int)TickerPlant_Common.EnumSegmentIndicator.LOCAL_CLIENT;
                    l_nExchangeCode = (int)TickerPlant_Common.EnumExchangeCode.NSE_CORPBOND;

                    TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo l_objTickerPlantNSECORPBONDScripInfo = new TickerPlant_NSE.CTickerPlantNSECORPBONDScripInfo();
                    // A failed lookup is logged and returns -1.
                    if (-1 == m_objNSEDataInfo.GetNSECORPBONDScripForQuickWatch(l_strSymbol, ref l_objTickerPlantNSECORPBONDScripInfo))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "GetFIMMDABenchmarkSymbolFromDesc() Failed .", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    byte[] l_btSymbol;
                    // Guards against a null scrip object before its detail is read.
                    if (null != l_objTickerPlantNSECORPBONDScripInfo)
                    {
                        // Turns the FIM symbol bytes into a string with RemoveTrailingNullChar and
                        // adds "@NSE". A FIM symbol read as "XYZ" becomes "XYZ@NSE".
                        System.String l_strBondSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_btFIMSymbol);
                        l_strBondSymbol += "@NSE";
                        // ASCII-encodes the suffixed symbol, one byte per character, with '?' for
                        // any non-ASCII character.
                        l_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_strBondSymbol);
                        l_nFTCode = l_objTickerPlantNSECORPBONDScripInfo.m_objScripDetail.m_nFTCode;
                    }
                    else
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", " l_objTickerPlantNSECORPBONDScripInfo is null", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }
                    // The CORP BOND key uses the suffixed symbol bytes with the segment, exchange
                    // and FT code; a -1 result is logged and returns -1.
                    if (-1 == TickerPlant_NSE.CNSECORPBONDTouchlineDetail.CreateKey(l_nSegmentIndicator,
                                                                                    l_nExchangeCode,
                                                                                    l_nFTCode, l_btSymbol,
                                                                                    ref l_strKey))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisAdd()", "CFIMMDABenchmarkIndexScripDetail.CreateKey() Failed", (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                        return -1;
                    }

                    // Final hand-off of the CORP BOND key to the view.
                    l_objFrmBondCalc.ShowInfoFromQuickWatch(l_nSegmentIndicator, l_nExchangeCode, l_strKey);
                }
            }
            catch (System.Exception ex)
            {
                // Every exception raised above, from the cast onward, is logged with its message
                // and mapped to -1.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "BondSensitiveAnalysisViewAdd()", ex.Message, (short)TickerPlant_Common.Constants.LOG_FATAL_ERROR);
                return -1;
            }
            // Returned both after a hand-off to the view and when no branch matched the exchange
            // and instrument type.
            return (short)TickerPlant_Common.Constants.FUNCTION_SUCCESS;
        }

    }
}
