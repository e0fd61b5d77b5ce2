/*
 * Checks the quick-watch toolbar selection and, if it is complete, passes a normalised description
 * of the chosen instrument to ProcessMarketWatchKey. MarketWatchAdd acts only when the active MDI
 * child is one of a fixed set of windows. It then rejects placeholder or missing choices and sets
 * the window type from the index and marketboard symbol hashes. Next it reshapes the strike price,
 * symbol, exchange or expiry for each exchange. Strike values come from the strike combo's text,
 * or from a Hashtable kept in that combo's Tag. The toolbar combos, their Tag tables and the
 * lookup hashes must all be filled in before it is called.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Windows.Forms;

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
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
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
using VelviNor;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_ECOIND;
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


using NorviNor;
using SelveLor;
using TickerPlant_Common;
using Microsoft.Win32;
using DalvaRix;
#endregion
namespace BriroDor
{
    //------------------------------------------------------------------------------
    /// <summary>
    ///	This class implements MDI functionality for the LorvaDex Terminal
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
       

        ///<summary>
        /// This variable is used to hold the FIMDA arrays and constant 
        ///</summary>
        ///<returntype>LorvaDex_FIMMDA.CFIMMDADataInfo</returntype>
        private TickerPlant_FIMMDA.CFIMMDADataInfo m_objFIMMDADataInfo = null;

        ///<summary>
        /// This variable is used to hold the FBIL arrays and constant 
        ///</summary>
        ///<returntype>LorvaDex_FBIL.CFBILDataInfo</returntype>
        private TickerPlant_FBIL.CFBILDataInfo m_objFBILDataInfo = null;

        ///<summary>
        /// This variable is used to hold the Index Name Hash
        ///</summary>
        ///<returntype>System.Collections.Hashtable</returntype>
        private System.Collections.Hashtable m_objIndexNamesHash = null;

        ///<summary>
        /// This variable is used to hold the MarketBoards Symbols Hash.
        ///</summary>
        /// <returns>Hash of Symbols belonging to the MarketBoard</returns>
        private System.Collections.Hashtable m_objMBSymbolsHash = null;

        ///<summary>
        /// This variable is used to hold the FOREX Hash
        ///</summary>
        ///<returntype>System.Collections.Hashtable</returntype>
        private System.Collections.Hashtable m_objFOREXHash = null;

        
        #region ToolBar ComboBox & TextBox (formatting)

        ///<summary>
        /// This variable is used to hold the toolbar combobox for exchange.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxExchange;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for Instrument Type like Equity,Futures etc.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxInstrumentType;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for Instrument like MIDCAP,MidcapNifty etc.
        ///</summary>
        /// <returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxInstrument;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for Symbol.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxSymbol;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for expiry date.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxExpiryDate;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for Option type like FF,FFC,FFCE etc.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxOptionType;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for SessionIndicator like CO,FO,PO.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxSessionIndicator;

        ///<summary>
        /// This variable is used to hold the toolbar textbox for strike price.
        ///</summary>
        /// <returntype>System.Windows.Forms.ToolStripTextBox</returntype>
        private FennoRel.CLorvaDexQuickWatchTextBoxStrikePrice m_TextBoxStrikePrice;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for group series.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxGroupSeries;
        /// <summary>
        /// Holds the LME unique-info choice, which must be filled for LME. For SGX its text stands
        /// in for the expiry date, so for SGX it must also move off the placeholder before a symbol
        /// can be added.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxLMEUniqueInfo;

        ///<summary>
        /// This variable is used to hold the toolbar combobox for strike price.
        ///</summary>
        ///<returntype>System.Windows.Forms.ToolStripComboBox</returntype>
        private System.Windows.Forms.ToolStripComboBox m_ComboBoxStrikePrice;

       

        #endregion

        //------------------------------------------------------------------------------
        //##MODULE_ID=MD24040
        /// <summary>
        ///  This public function is used to Active a Market Watch Window.    	
        /// </summary>        
        /// <returns>VOID</returns>
        public void MarketWatchAdd()
        {
           
            // With no active MDI child there is no window to add the symbol to, so nothing
            // happens.
            if (ActiveMdiChild == null)
            {
                return;
            }
            // Goes on only when the active child's Name matches one of these window-name strings
            // or the news headlines filter list literal. For example, a child with any other name
            // makes the add a silent no-op.
            if ((ActiveMdiChild.Name != CfrmMarketWatch.GetMarketWatchString()) && (ActiveMdiChild.Name != CFrmSelectChart.GetSelectChartString()) && (ActiveMdiChild.Name != CFrmTimeSales.GetTimeSalesWindowName()) && (ActiveMdiChild.Name != CFrmPerformanceChart.GetPerformanceChartString()) && (ActiveMdiChild.Name != CFrmGetQuotes.GetGetQuoteString()) && (ActiveMdiChild.Name != CFrmMarketDepth.GetMarketDepthString()) && (ActiveMdiChild.Name != CFrmCustomIndexChart.GetCustomChartString()) && (ActiveMdiChild.Name != FrmForexQuote.GetFOREXQuoteString() && (ActiveMdiChild.Name != CFrmSpreadConfig.GetSpreadConfigString() && (ActiveMdiChild.Name != "CFrmNewsHeadlinesFilterList"))))
            {
                return;
            }
            
            if ((m_ComboBoxExchange.Text == "") && (m_ComboBoxInstrumentType.Text == "") && (m_ComboBoxSymbol.Text == "") && (m_ComboBoxExpiryDate.Text == "" ) )
            {

                if (m_ComboBoxSymbol.Text == " -SELECT- ")
                {
                    if (m_objIndexNamesHash != null)
                    {
                        if (!m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim()))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // " -SELECT- ", with its surrounding spaces, is the placeholder meaning no symbol was
            // picked. The untrimmed text is compared, so a trimmed "-SELECT-" would not match
            // here.
            if (m_ComboBoxSymbol.Text == " -SELECT- ")
            {
                return;
            }

            // SGX contracts are picked in the unique-info combo rather than the expiry combo,
            // because the switch below copies that text into the expiry date. A placeholder there
            // therefore stops the add.
            if (m_ComboBoxExchange.Text == "SGX")
            {
                if (m_ComboBoxLMEUniqueInfo.Text == " -SELECT- ")
                {
                    return;
                }
            }

            // The expiry checks run only while the expiry combo is shown. With "N/A" or the
            // placeholder, the add goes on only when the trimmed symbol is a key in
            // m_objIndexNamesHash. If that hash is null, every such selection is refused.
            if (this.m_ComboBoxExpiryDate.Visible == true)
            {
                if ((m_ComboBoxExpiryDate.Text == "N/A") || (m_ComboBoxExpiryDate.Text == " -SELECT- "))
                {
                    //Condition for Index 
                    if (m_objIndexNamesHash != null)
                    {
                        if (!m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim()))
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }           

            // The selection is captured once here. Only the symbol and group series are trimmed,
            // and the switch below may overwrite the exchange, symbol, strike, expiry and
            // instrument values before they are passed on.
            string strExchange = m_ComboBoxExchange.Text;
            string strInstrumentType = m_ComboBoxInstrumentType.Text;
            string strSymbol = m_ComboBoxSymbol.Text.Trim();
            string strInstrument = m_ComboBoxInstrument.Text;
            string strOptionType = m_ComboBoxOptionType.Text;
            string strStrikePrice = m_ComboBoxStrikePrice.Text;
            string strSessionIndicator = m_ComboBoxSessionIndicator.Text;
            string strExpiryDate = m_ComboBoxExpiryDate.Text;
            string strLMEUniqueInfo = m_ComboBoxLMEUniqueInfo.Text;
            string strGroupSeries = m_ComboBoxGroupSeries.Text.Trim();
            // The default of 1 is kept when m_objIndexNamesHash is null, even for a symbol that
            // would otherwise be an index.
            int nWindowType = 1; //QuickWatch(1), Index(2), Benchmark Index and Marketboard Index(3)            
            
            // The trimmed symbol must equal an entry of the combo's own item list. Text typed by
            // hand that is not in the list ends the add; for example, " ABC " passes only if the
            // list holds "ABC".
            if (false == m_ComboBoxSymbol.Items.Contains(strSymbol))
            {
                return;
            }

            // For LME, while the unique-info combo is visible, "N/A" or the placeholder counts as
            // no choice and ends the add.
            if (strExchange == "LME")
            {
                if((m_ComboBoxLMEUniqueInfo.Visible == true) && ((m_ComboBoxLMEUniqueInfo.Text == "N/A") || (m_ComboBoxLMEUniqueInfo.Text == " -SELECT- ")))
                {
                    return;
                }                
            }

            // An empty expiry text is refused for NYMEX even when the expiry combo is hidden, a
            // case the visibility-guarded check above lets through.
            if (strExchange == "NYMEX")
            {
                //If Contract is not selected, return from here
                if (m_ComboBoxExpiryDate.Text == "")
                {
                    return;
                }
            }
            

            // Index membership is tested first, so a symbol found in both hashes gets type 2. A
            // null marketboard hash simply sends non-index symbols to type 1.
            if (null != m_objIndexNamesHash)
            {
                if (true == m_objIndexNamesHash.Contains(strSymbol))
                {
                    nWindowType = 2;
                }
                else if ((m_objMBSymbolsHash != null) && m_objMBSymbolsHash.Contains(strSymbol))
                {
                    nWindowType = 3;
                }
                else
                {
                    nWindowType = 1;
                }
            }

            // This is the shared out variable for the strike conversions in the cases below.
            double dbStrikePrice;
            // The switch is on the exchange text as selected. Exchanges not listed here pass every
            // captured value through unchanged.
            switch (strExchange)
            {
                // For COMEX the combo's Tag is read as a Hashtable that maps the displayed strike
                // text to its value. That value is formatted with the shared four-decimal format.
                case "COMEX":
                    
                    Hashtable objStrikePriceHash = new Hashtable();
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        objStrikePriceHash = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        dbStrikePrice = Convert.ToDouble(objStrikePriceHash[m_ComboBoxStrikePrice.Text]);
                        strStrikePrice = dbStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);

                    }
                    else
                    {
                        // With no strike items loaded, strStrikePrice keeps the combo text read
                        // above and the list is emptied.
                        m_ComboBoxStrikePrice.Items.Clear();
                    }
                    break;
                // NYMEX uses the same text-keyed Tag lookup and four-decimal formatting as COMEX.
                case "NYMEX":
                    
                    Hashtable objStrikePriceHash1 = new Hashtable();
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        objStrikePriceHash1 = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        dbStrikePrice = Convert.ToDouble(objStrikePriceHash1[m_ComboBoxStrikePrice.Text]);
                        strStrikePrice = dbStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                    }
                    else
                    {
                        m_ComboBoxStrikePrice.Items.Clear();
                    }
                    break;
                // m_objFOREXHash maps a symbol to a category string. A "DOMESTIC FOREX" entry
                // changes the exchange that is passed on, while unknown symbols and other
                // categories keep "FOREX".
                case "FOREX":
                    if (true == m_objFOREXHash.Contains(strSymbol))
                    {
                        if ("FOREX" == (string)m_objFOREXHash[strSymbol])
                        {
                            strExchange = "FOREX";
                        }
                        else if ("DOMESTIC FOREX" == (string)m_objFOREXHash[strSymbol])
                        {
                            strExchange = "DOMESTIC FOREX";
                        }
                    }
                    break;
                case "LME":
                    // The add ends when the strike text box is visible with an empty strike, or
                    // whenever the unique-info text is empty, whatever the text box state.
                    if ((true == m_TextBoxStrikePrice.Visible)  && (strStrikePrice == "") || (strLMEUniqueInfo == "")) 
                    {
                        return;
                    }
                    if (strStrikePrice != "")
                    {
                        // The strike here is free-typed text, so non-numeric input is refused and
                        // the add is abandoned. Four-decimal formatting gives the
                        // key a single spelling, for example "1850.5" and "1850.50" map to the
                        // same text.
                        if (!double.TryParse(strStrikePrice, out dbStrikePrice))
                        {
                            return;
                        }
                        strStrikePrice = dbStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                    }
                    break;
                // CCIL treats its free-typed strike the same way as LME but has no unique-info
                // requirement. Non-numeric text ends the add instead of throwing.
                case "CCIL":
                    if ((true == m_TextBoxStrikePrice.Visible) && (strStrikePrice == ""))
                    {
                        return;
                    }
                   if (strStrikePrice != "")
                    {
                        if (!double.TryParse(strStrikePrice, out dbStrikePrice))
                        {
                            return;
                        }
                        strStrikePrice = dbStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                    }
                    break;
                case "NSE":
                    double dblstrStrikePrice = 0.0;
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        dblstrStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text);
                        strStrikePrice = dblstrStrikePrice.ToString(CCommon.TWO_DECIMAL_CONVERSION_FORMAT);
                    }
                    else
                    {
                        m_ComboBoxStrikePrice.Items.Clear();
                    }
                    //WDM
                    if (strInstrumentType == "WDM")
                    {
                        string strTempSymbol = "";
                        if (-1 == m_objNSEDataInfo.GetNSEWDMSymbolFromDesc(strSymbol, ref strTempSymbol))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetNSEFAOSymbolforQuickWatch() Failed .", 1);
                            return;
                        }
                        strSymbol = strTempSymbol;
                    }
                    break;
                // For FIMMDA benchmark indices the displayed description is replaced by its
                // info-source script code. Failure, signalled by -1, is logged and ends the add.
                // Other FIMMDA instrument types keep the symbol as shown.
                case "FIMMDA":
                    if (strInstrumentType == "Benchmark Index")
                    {
                        string strInfoSourceScriptCode = "";
                        if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkSymbolFromDesc(strSymbol, ref strInfoSourceScriptCode))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetFIMMDABenchmarkSymbolFromDesc() Failed .", 1);
                            return;
                        }
                        strSymbol = strInfoSourceScriptCode;
                    }
                    break;
                // FBIL follows the FIMMDA rule, using the FBIL data object for the
                // description-to-code lookup.
                case "FBIL":
                    if (strInstrumentType == "Benchmark Index")
                    {
                        string strInfoSourceScriptCode = "";
                        if (-1 == m_objFBILDataInfo.GetFBILBenchmarkSymbolFromDesc(strSymbol, ref strInfoSourceScriptCode))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetQuickWatch()", "GetFBILBenchmarkSymbolFromDesc() Failed .", 1);
                            return;
                        }
                        strSymbol = strInfoSourceScriptCode;
                    }
                    break;
                // SGX's contract identity travels in the expiry-date argument. It is taken from
                // the unique-info combo that was checked against the placeholder earlier.
                case "SGX":
                    strExpiryDate = m_ComboBoxLMEUniqueInfo.Text;
                    break;
                // ICE, CBOT, CME and BURSAMALAYSIA parse the strike and re-emit it with the
                // default double ToString, without fixed decimals. For example, "1850.50" becomes
                // "1850.5".
                case "ICE":
                    
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString();
                        
                    }
                    else
	                {
                        m_ComboBoxStrikePrice.Items.Clear();
	                }
                    
                    break;
                // CBOT uses the same parse and default formatting as ICE.
                case "CBOT":
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString();
                        
                    }
                    else
	                {
                        m_ComboBoxStrikePrice.Items.Clear();
	                }
                    
                    break;
                // CME uses the same parse and default formatting as ICE.
                case "CME":
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString();
                       
                    }
                    else
	                {
                        m_ComboBoxStrikePrice.Items.Clear();
	                }               
                    break;
                // BURSAMALAYSIA uses the same parse and default formatting as ICE.
                case "BURSAMALAYSIA":
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString();
                        
                    }
                    else
	                {
                        m_ComboBoxStrikePrice.Items.Clear();
	                }                                  
                    break;
                // For MCX-SX the Tag table is keyed by the strike as a double, not as text. The
                // combo text is parsed before the lookup, and the mapped value is written with the
                // default ToString.
                case"MCX-SX":

                    Hashtable objStrikePriceListMCXHash = new Hashtable();
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        objStrikePriceListMCXHash = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        double convertStrikePrice = Convert.ToDouble(objStrikePriceListMCXHash[Convert.ToDouble(m_ComboBoxStrikePrice.Text)]);
                        strStrikePrice = convertStrikePrice.ToString();
                    }
                    else
	                {
                        m_ComboBoxStrikePrice.Items.Clear();
	                }
                    break;
                // LIFFE uses the MCX-SX scheme: a double-keyed Tag lookup with default formatting.
                case "LIFFE":

                    Hashtable objStrikePriceHashLIFFE = new Hashtable();
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        objStrikePriceHashLIFFE = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        double convertStrikePriceLIFFE = Convert.ToDouble(objStrikePriceHashLIFFE[Convert.ToDouble(m_ComboBoxStrikePrice.Text)]);
                        strStrikePrice = convertStrikePriceLIFFE.ToString();
                    }
                    else
                    {
                        m_ComboBoxStrikePrice.Items.Clear();
                    }
                    break;

                // NSE-CUR uses the same double-keyed Tag lookup as MCX-SX.
                case "NSE-CUR":
                    Hashtable objStrikePriceHashNSE_CUR = new Hashtable();
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        objStrikePriceHashNSE_CUR = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        double convertStrikePriceNSE_CUR = Convert.ToDouble(objStrikePriceHashNSE_CUR[Convert.ToDouble(m_ComboBoxStrikePrice.Text)]);
                        strStrikePrice = convertStrikePriceNSE_CUR.ToString();
                    }
                    else
                        m_ComboBoxStrikePrice.Items.Clear();
                    break;
                // NSECOM uses the same double-keyed Tag lookup as MCX-SX.
                case "NSECOM":
                    Hashtable objStrikePriceHashNSECOM = new Hashtable();
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        objStrikePriceHashNSECOM = (Hashtable)m_ComboBoxStrikePrice.Tag;
                        double convertStrikePriceNSECOM = Convert.ToDouble(objStrikePriceHashNSECOM[Convert.ToDouble(m_ComboBoxStrikePrice.Text)]);
                        strStrikePrice = convertStrikePriceNSECOM.ToString();
                    }
                    else
                        m_ComboBoxStrikePrice.Items.Clear();
                    break;
                // DGCX options use a text-keyed Tag lookup whose value is passed through
                // Convert.ToString without numeric reformatting. A missing key gives an empty
                // string. Other DGCX instrument types parse the combo text and use four decimals.
                case "DGCX":
                    switch (strInstrumentType)
                    {
                        case "OPTION":
                            Hashtable objStrikePriceDGCX = new Hashtable();
                            if (m_ComboBoxStrikePrice.Items.Count > 0)
                            {
                                objStrikePriceDGCX = (Hashtable)m_ComboBoxStrikePrice.Tag;
                                strStrikePrice = Convert.ToString(objStrikePriceDGCX[m_ComboBoxStrikePrice.Text]);
                            }
                            else
                                m_ComboBoxStrikePrice.Items.Clear();
                            break;
                        default:
                            if (m_ComboBoxStrikePrice.Items.Count > 0)
                            {
                                double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                                strStrikePrice = dblConvertStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                            }
                            else
                                m_ComboBoxStrikePrice.Items.Clear();
                            break;
                    }
                    break;
                // SMX parses the combo text and formats the result with four decimals.
                case "SMX":
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);

                    }
                    else
                        m_ComboBoxStrikePrice.Items.Clear();

                    break;
                // GBOT and BFX share one branch: the combo text is parsed and formatted with four
                // decimals.
                case "GBOT":
                case "BFX":
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                    }
                    else
                        m_ComboBoxStrikePrice.Items.Clear();
                    break;

                // BSE-CUR parses the combo text and formats it with four decimals.
                case "BSE-CUR":
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                    }
                    else
                        m_ComboBoxStrikePrice.Items.Clear();
                    break;

                // DCE applies the same four-decimal parse of the combo text.
                case "DCE":
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        double dblConvertStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString());
                        strStrikePrice = dblConvertStrikePrice.ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                    }
                    else
                        this.m_ComboBoxStrikePrice.Items.Clear();
                    break;
                // BSE-INX sends the instrument-type text in the instrument argument as well, then
                // formats the strike with four decimals.
                case "BSE-INX":
                    strInstrument = m_ComboBoxInstrumentType.Text;
                    if (m_ComboBoxStrikePrice.Items.Count > 0)
                    {
                        strStrikePrice = Convert.ToDouble(m_ComboBoxStrikePrice.Text.ToString()).ToString(CCommon.FOUR_DECIMAL_CONVERSION_FORMAT);
                    }
                    else
                        m_ComboBoxStrikePrice.Items.Clear();
                    break;
                default:
                    break;
            }
            
            // The instrument-type argument is read straight from its combo, which is the same text
            // captured earlier. A result of -1 marks failure, but the method ends either way.
            if ( -1 == ProcessMarketWatchKey( strExchange , m_ComboBoxInstrumentType.Text , nWindowType, strInstrument , strSymbol , strGroupSeries , strExpiryDate , strOptionType , strStrikePrice , strSessionIndicator , strLMEUniqueInfo) )
            {
                return;
            }
        }              
    }
}
