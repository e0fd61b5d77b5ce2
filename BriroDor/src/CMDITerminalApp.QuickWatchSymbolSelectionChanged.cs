/*
 * Keeps the quick-watch selection combo boxes in step with each other and builds a CCIL portfolio
 * request from them. FillIssuerType refills the group/series combo through one of two delegate
 * fields, chosen by whether a real issuer was picked. FillOptionType loads option-type codes for a
 * segment, and FillPortFolioForCCIL copies the current combo texts, ASCII-encoded, into a
 * portfolio object according to the instrument type. The symbol selection handler resolves the
 * scrip code, ISIN or symbol data for each exchange and then clears the strike price inputs. The
 * m_bIsFrom* flags are shared between handlers and decide whether a change should reach
 * SymbolData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_Common;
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
using TickerPlant_Insurance;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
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
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;

namespace BriroDor
{
    /// <summary>
    /// Summary description for CMDITerminalApp
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Delegates
        #endregion Delegates

        #region Main function
        /// <summary>
        /// To Fill the Issuer Type based on the Issuer Type seletion
        /// </summary>
        /// <param name="f_strIssuer"></param>
        private void FillIssuerType(String f_strIssuer)
        {
            // The placeholder is compared exactly, including its leading and trailing spaces, so a
            // trimmed "-SELECT-" would be treated as a real issuer.
            if (f_strIssuer != " -SELECT- ")
            {
                // The delegate field is copied to a local before the null check, so the same
                // target is checked and invoked even if the field is reassigned in between.
                m_objIssuerTypeList l_objIssuerTypelist = m_delIssuerTypeList;
                if (l_objIssuerTypelist != null)
                {                    
                    ArrayList l_objReceivedlist = new ArrayList();
                    // The list is requested by the instrument combo's text; f_strIssuer only
                    // decides which branch runs.
                    l_objIssuerTypelist(m_ComboBoxInstrument.Text, ref l_objReceivedlist);
                    // The delegate gets the list by ref and may replace it, so the result is
                    // checked for null before the combo is touched.
                    if (l_objReceivedlist != null)
                    {
                        m_ComboBoxGroupSeries.Items.Clear();
                        // ArrayList.Sort uses the default comparer, so every returned item must be
                        // comparable with the others, for example all strings.
                        l_objReceivedlist.Sort();
                        m_ComboBoxGroupSeries.Items.AddRange(l_objReceivedlist.ToArray());

                        // When the change comes from ISIN selection, the method returns without
                        // choosing an item and leaves the choice to that path.
                        if (m_bIsFromISIN == true)
                            return;
                        else
                            m_ComboBoxGroupSeries.SelectedIndex = 0;
                    }
                   
                }                   
            }
            else
            {
                // With no issuer chosen, the full issuer type list is fetched with no instrument
                // filter.
                m_objGetIssuerTypeList l_objGetIssuerTypelist = m_delGetIssuerTypeList;
                if (l_objGetIssuerTypelist != null)
                {
                    ArrayList l_objReceivedlist = new ArrayList();
                    l_objGetIssuerTypelist(ref l_objReceivedlist);
                    // There is no null check on this branch, so this delegate is expected to leave
                    // a list in place.
                    l_objReceivedlist.Sort();
                    // The combo is cleared first so repeated calls do not append the same
                    // entries again.
                    m_ComboBoxGroupSeries.Items.Clear();
                    m_ComboBoxGroupSeries.Items.AddRange(l_objReceivedlist.ToArray());
                    // If the delegate returns an empty list, setting SelectedIndex to 0 throws
                    // ArgumentOutOfRangeException.
                    m_ComboBoxGroupSeries.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fill data required for the portfolio
        /// </summary>
        /// <param name="f_objLorvaDexPortfolio"></param>
        public void FillPortFolioForCCIL(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            // Any instrument type text not listed here leaves the portfolio unchanged.
            switch (m_ComboBoxInstrumentType.Text)
            {
                case "NDSOM":
                    {
                        f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = E_TickerPlantInstrumentTypes.CCIL_DS_OM;
                        // ASCII encoding turns any non-ASCII character into '?', one byte per
                        // character.
                        f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                        f_objLorvaDexPortfolio.m_btBookIndicator = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                        f_objLorvaDexPortfolio.m_btSettlementDealType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxGroupSeries.Text);

                        // The ISIN is copied only when a real ISIN is selected; otherwise the
                        // field keeps whatever value it already had.
                        if (m_ComboBoxISINNo.Text != " -SELECT- ")
                        {
                            f_objLorvaDexPortfolio.m_btISINNo = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxISINNo.Text);
                        }

                        if (m_ComboBoxSessionIndicator.Text != "")
                        {
                            // Convert.ToChar needs a string of exactly one character, so the
                            // indicator text must trim to a single character, for example " B "
                            // becomes 'B'.
                            char l_cSymbolType = Convert.ToChar(m_ComboBoxSessionIndicator.Text.Trim().ToString());
                            if (l_cSymbolType != '\0')
                                f_objLorvaDexPortfolio.m_btSymbolType = Convert.ToByte(l_cSymbolType);

                        }                        
                    }
                    break;
                case "NDS CALL MONEY":
                    {
                        String l_strExpiryDate = m_ComboBoxExpiryDate.Text.ToString();
                        f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = E_TickerPlantInstrumentTypes.CCIL_DS_CALL;
                        f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                        f_objLorvaDexPortfolio.m_btSettlementDealType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxGroupSeries.Text);  
                       
                    }
                    break;

                case "TREPS":
                    // TREPS sets only the instrument type and the settlement deal type from the
                    // group/series combo.
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = E_TickerPlantInstrumentTypes.CCIL_TREPS;
                    f_objLorvaDexPortfolio.m_btSettlementDealType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxGroupSeries.Text);
                    break;

                // REPO, CALL and FOREX set only the instrument type in the message header.
                case "REPO":
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = E_TickerPlantInstrumentTypes.CCIL_REPO;
                    break;

                case "CALL":
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = E_TickerPlantInstrumentTypes.CCIL_CALL;
                    break;
                case "FOREX":
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = E_TickerPlantInstrumentTypes.CCIL_FOREX;
                    break;
                case "CROMS":
                    {
                        f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = E_TickerPlantInstrumentTypes.CROMS_REPO;
                        // CROMS maps the combos differently from NDSOM: group/series goes to the
                        // instrument, the instrument combo to the REPO indicator, and the option
                        // type to the settlement deal type.
                        f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxGroupSeries.Text);
                        f_objLorvaDexPortfolio.m_btREPOIndicator = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                        f_objLorvaDexPortfolio.m_btSettlementDealType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    break;

            }
        }

        /// <summary>
        /// Fills Option Types
        /// </summary>
        /// <param name="f_strSegmentId"></param>
        public void FillOptionType(string f_strSegmentId)
        {
            // The list is cleared first, so it holds only this segment's codes, and a segment with
            // no case stays empty.
            m_ComboBoxOptionType.Items.Clear();
            switch (f_strSegmentId)
            {
                case "COMEX":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    break;
                case "NYMEX":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    break;
                case "LME":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    break;
                case "SGX":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    break;
                case "ICE":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    m_ComboBoxOptionType.Items.Add("CE");
                    m_ComboBoxOptionType.Items.Add("PE");
                    break;
                case "CBOT":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    break;
                case "CME":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    break;
                // SMX, GBOT and BFX fall through to the same four codes.
                case "SMX":
                case "GBOT":
                case "BFX":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    m_ComboBoxOptionType.Items.Add("CE");
                    m_ComboBoxOptionType.Items.Add("PE");
                    break;
                case "DGCX":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    m_ComboBoxOptionType.Items.Add("CE");
                    m_ComboBoxOptionType.Items.Add("PE");
                    break;
               
                case "LIFFE":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    m_ComboBoxOptionType.Items.Add("CE");
                    m_ComboBoxOptionType.Items.Add("PE");
                    break;

                 case "DCE":
                    m_ComboBoxOptionType.Items.Add("CA");
                    m_ComboBoxOptionType.Items.Add("PA");
                    break;
                // BSE-INX gets only CE and PE.
                case "BSE-INX":
                    m_ComboBoxOptionType.Items.Add("CE");
                    m_ComboBoxOptionType.Items.Add("PE");
                    break;
            }
            // A disabled or empty combo is left with no selection.
            if (m_ComboBoxOptionType.Enabled && m_ComboBoxOptionType.Items.Count > 0)
                m_ComboBoxOptionType.SelectedIndex = 0;
        }
        #endregion Main function


        #region Events

        /// <summary>
        /// To translate the symbol value received for select values and updating symbol list box values, also triggers
        /// Distiller to send data from Database for the selected symbol info
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
          
            // The trimmed text is used for hash and row lookups, and the untrimmed text for the
            // mutual fund lookup and the exact placeholder check.
            String l_strSymbol = m_ComboBoxSymbol.Text.Trim();
            String l_szSymbol = m_ComboBoxSymbol.Text;

            if (m_ComboBoxExchange.Text == "BSE")
            {

                // The series list is cleared unless the symbol is a known index name, which keeps
                // its existing series entries.
                if (m_objIndexNamesHash == null || !m_objIndexNamesHash.Contains(l_strSymbol))
                {
                    m_ComboBoxGroupSeries.Items.Clear();
                }
                // Index names and symbols in the MB set have no scrip code and show "N/A".
                if (m_objIndexNamesHash != null && m_objIndexNamesHash.Contains(l_strSymbol))
                {
                    m_ComboBoxScripCode.Text = "N/A";
                }
                else if (m_objMBSymbolsHash != null && m_objMBSymbolsHash.Contains(l_strSymbol))
                {
                    m_ComboBoxScripCode.Text = "N/A";
                }
                else if (l_strSymbol == " -SELECT- ".Trim())
                { 
                    m_ComboBoxScripCode.Text = " -SELECT- ";
                    m_ComboBoxISINNo.Text = " -SELECT- ";
                    return;
                }
                else if (m_dwQuickWatchScripInfo != null)
                {
                    // RowFilter stays set on the shared view, so later readers of
                    // m_dwQuickWatchScripInfo see only this symbol's rows.
                    m_dwQuickWatchScripInfo.RowFilter = "sBSESymbol='" + l_strSymbol + "'";
                    if (m_dwQuickWatchScripInfo.Count > 0)
                    {
                        // Only the first matching row is used when several share the symbol.
                        m_ComboBoxScripCode.Text = m_dwQuickWatchScripInfo[0]["nScripCode"].ToString();
                        //to avoid crash, when series is empty
                        if(m_ComboBoxGroupSeries.Items.Count == 0)
                            m_ComboBoxGroupSeries.Items.Insert(0, m_dwQuickWatchScripInfo[0]["sSeries"].ToString());
                    }
                    // Only selects when the series list has entries, since no row may have matched.
                    if (m_ComboBoxGroupSeries.Items.Count > 0)
                        m_ComboBoxGroupSeries.SelectedIndex = 0;
                }
            }
            else if (m_ComboBoxExchange.Text == "Mutual Fund")
            {
                //Mutual Fund
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)E_Exchanges.BSE_MUTUAL_FUND, (int)CONST_PRIVILEGES.INT_FEED))
                {
                    String sISIN = "";
                    // A -1 result is logged but not treated as fatal, and sISIN is shown as the
                    // lookup left it.
                    if (-1 == m_objMutualFundDataInfo.GetMutualFundISINForSchemeName(l_szSymbol, ref sISIN))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetMutualFundNameForISIN()", "GetMutualFundNameForISIN() failed", (short)TickerPlant_Common.E_AlertLevel.Major);
                    }
                    // For the placeholder, the ISIN box shows "-SELECT-" without the surrounding
                    // spaces.
                    if (l_szSymbol == " -SELECT- ")
                        sISIN = "-SELECT-";
                    m_ComboBoxISINNumber.Text = sISIN;
                }

            }
            else if (m_ComboBoxExchange.Text == "NSE" && m_ComboBoxInstrumentType.Text == "DEBT")
            {
                //to call SymbolData in NSE DEBT only when symbol is changed, not due to change in other parameters
                //ie set flag for symbol and call SymbolData
                if (!m_bIsFromInstrumentType && !m_bIsFromInstrument && !m_bIsFromISIN && m_ComboBoxSymbol.Text.ToString() != " -SELECT- ")
                {
                    // The flag is set before SymbolData runs so that the call can tell the change
                    // came from the symbol combo.
                    m_bIsFromSymbol = true;
                    // A -1 from SymbolData returns at once and leaves the strike price fields
                    // untouched.
                    if (-1 == SymbolData())
                        return;
                }
            }
            else if (-1 == SymbolData())
                return;
            // The strike price text and list are reset so a value from the previous symbol does
            // not carry over.
            if (m_TextBoxStrikePrice.Text != "")
                m_TextBoxStrikePrice.Text = "";

            m_ComboBoxStrikePrice.Items.Clear();
        }

        #endregion Events
    }
}
