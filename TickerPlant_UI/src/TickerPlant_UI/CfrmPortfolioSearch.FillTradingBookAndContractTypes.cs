/*
 * Fills the combo boxes of the portfolio search form and reacts to changes of exchange, symbol and
 * profile. Choosing an exchange clears the fields that depend on it. It then either shows the
 * insurance or ECOIND panel, or refills instrument types, instruments, option types, index and
 * sector lists in that order, because each fill reads the selection the one before it left.
 * Instrument types come from m_objTickerPlantSegmentAllowed's linked list, filtered by segment and
 * m_strProfileType, and some segments take extra entries from registered callbacks. For CCIL,
 * picking a symbol fills settlement deal types through m_eventCCILGetSettlementType.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;



namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        #region Event Handler

        /// <summary>
        /// Acts only when the exchange text is exactly "CCIL"; any other exchange or instrument
        /// type leaves the settlement deal type combo as it is. For NDSOM, NDS CALL MONEY, TREPS
        /// and CROMS, a real symbol clears, enables and refills the combo, while the " -SELECT- "
        /// entry clears and disables it. REPO always clears and disables it, whatever symbol is
        /// chosen.
        /// </summary>
        private void m_ComboSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            //clear the ComboBox Values
            if (m_ComboInstrumentType.Text == "NDSOM" && m_ComboExchange.Text == "CCIL")
            {
                // The comparison is exact, including the leading and trailing spaces, so a
                // placeholder spelled any other way is treated as a real symbol and triggers a
                // fill.
                if (m_ComboSymbol.Text != " -SELECT- ")
                {
                    // Clearing must come before the fill because FillSettlementDealType only
                    // appends; without it each symbol change would stack another copy of the list
                    // on the previous one.
                    m_ComboSettlementDealType.Items.Clear();
                    string strInstrumentType = m_ComboInstrumentType.Text;
                    m_ComboSettlementDealType.Enabled = true;
                    // The symbol is not passed as an argument; FillSettlementDealType reads
                    // m_ComboSymbol.Text itself, so the symbol combo must already hold the new
                    // selection when this runs.
                    FillSettlementDealType(m_objLorvaDexPortFolioInfo, strInstrumentType);
                    // Index 0 is set only when FillSettlementDealType added items, as in the NDS
                    // CALL MONEY and TREPS branches.
                    if (m_ComboSettlementDealType.Items.Count > 0)
                    {
                        m_ComboSettlementDealType.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_ComboSettlementDealType.Items.Clear();
                    m_ComboSettlementDealType.Enabled = false;
                }
            }
            else if (m_ComboInstrumentType.Text == "NDS CALL MONEY" && m_ComboExchange.Text == "CCIL")
            {
                if (m_ComboSymbol.Text != " -SELECT- ")
                {
                    m_ComboSettlementDealType.Items.Clear();
                    string strInstrumentType = m_ComboInstrumentType.Text;
                    m_ComboSettlementDealType.Enabled = true;
                    FillSettlementDealType(m_objLorvaDexPortFolioInfo, strInstrumentType);
                    if (m_ComboSettlementDealType.Items.Count > 0)
                    {
                        m_ComboSettlementDealType.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_ComboSettlementDealType.Items.Clear();
                    m_ComboSettlementDealType.Enabled = false;
                }
            }
            else if (m_ComboInstrumentType.Text == "TREPS" && m_ComboExchange.Text == "CCIL")
            {
                if (m_ComboSymbol.Text != " -SELECT- ")
                {
                    m_ComboSettlementDealType.Items.Clear();
                    string strInstrumentType = m_ComboInstrumentType.Text;
                    m_ComboSettlementDealType.Enabled = true;
                    FillSettlementDealType(m_objLorvaDexPortFolioInfo, strInstrumentType);
                    if (m_ComboSettlementDealType.Items.Count > 0)
                    {
                        m_ComboSettlementDealType.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_ComboSettlementDealType.Items.Clear();
                    m_ComboSettlementDealType.Enabled = false;
                }
            }
            else if (m_ComboInstrumentType.Text == "REPO" && m_ComboExchange.Text == "CCIL")
            {
                // REPO gets no settlement deal types here, so the combo stays empty and disabled
                // regardless of the symbol.
                m_ComboSettlementDealType.Items.Clear();
                m_ComboSettlementDealType.Enabled = false;
            }
            else if (m_ComboInstrumentType.Text == "CROMS" && m_ComboExchange.Text == "CCIL")
            {
                if (m_ComboSymbol.Text != " -SELECT- ")
                {
                    m_ComboSettlementDealType.Items.Clear();
                    string strInstrumentType = m_ComboInstrumentType.Text;
                    m_ComboSettlementDealType.Enabled = true;
                    FillSettlementDealType(m_objLorvaDexPortFolioInfo, strInstrumentType);
                    // As in the NDSOM branch, index 0 is set only when FillSettlementDealType
                    // returned at least one item.
                    if (m_ComboSettlementDealType.Items.Count > 0)
                    {
                        m_ComboSettlementDealType.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_ComboSettlementDealType.Items.Clear();
                    m_ComboSettlementDealType.Enabled = false;
                }
            }


       
        }
       


        #endregion Event Handler

        #region Fill ComboBox

        #region Instrument

        /// <summary>
        /// Rebuilds the instrument type combo for one segment id and returns 0 on every path.
        /// Linked-list entries are added first, then segment-specific callback entries, and finally
        /// EnableDisableSearchOptions is called with whatever item ends up selected.
        /// </summary>
        private short FillInstrumentType(string f_strSegmentId)
        {
            m_ComboInstrumentType.Items.Clear();
            CLINKLIST objInstrumentTypeLinklist = new CLINKLIST();

            // On -1 the method returns with the combo already cleared, so the callback segments
            // below and EnableDisableSearchOptions are skipped as well.
            if (-1 == m_objTickerPlantSegmentAllowed.GetInstrumentTypes(f_strSegmentId, objInstrumentTypeLinklist))
            {
                return 0;
            }

            if (objInstrumentTypeLinklist.GetNoOfNodes() > 0)
            {
                // Only CCIL gets the " -SELECT- " entry, so the index 0 selected later is the
                // placeholder for CCIL and the first real instrument type for every other segment.
                if (f_strSegmentId == "CCIL")
                    m_ComboInstrumentType.Items.Add(" -SELECT- ");


                for (int i = 0; i < objInstrumentTypeLinklist.GetNoOfNodes(); i++)
                {
                    // An entry already present in the combo is not added again, so a type that
                    // appears twice in the linked list shows once.
                    if (!m_ComboInstrumentType.Items.Contains(objInstrumentTypeLinklist.GetNode(i)))
                    {
                        // For the "Bulk Deal" and "Market Eye" profiles only the segments listed
                        // in the switch add anything from the linked list, each with its own
                        // exclusions; an unlisted segment adds nothing here. For example, NSE
                        // nodes A, WDM and DEBENTURES yield only A.
                        if (m_strProfileType == "Bulk Deal" || m_strProfileType == "Market Eye")
                        {
                            switch (f_strSegmentId)
                            {
                                case "ICEX":
                                    m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "BSE":
                                    m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "MCX":
                                    if (Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "SPOT")
                                        m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "NSE":
                                    if (Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "WDM"
                                        && Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "DEBENTURES"
                                        && Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "WARRANTS"
                                        && Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "PREFERENCE")
                                        m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "MCX-SX":
                                    if (Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "IRD")
                                        m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "NCDEX":
                                    if (Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "SPOT")
                                        m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "NSE-CUR":
                                    if (Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "IRD")
                                        m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "ACE":
                                    m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "NSEL":
                                    m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "NSECOM":
                                    m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                case "BSECOM":
                                    m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Every other profile uses one rule for all segments; unlike the NSE
                            // case above, WDM and IRD are kept here.
                            if (Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "DEBENTURES" && Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "WARRANTS" && Convert.ToString(objInstrumentTypeLinklist.GetNode(i)) != "PREFERENCE")
                            {
                                m_ComboInstrumentType.Items.Add(objInstrumentTypeLinklist.GetNode(i));
                            }
                        }
                    }
                }
            }

            // Selects the first entry when there is one, which for CCIL is the placeholder; an
            // empty combo keeps no selection.
            if (m_ComboInstrumentType.Items.Count > 0)
            {
                m_ComboInstrumentType.SelectedIndex = 0;
            }

            // MoneyMkt and FOREX entries come from the m_eventGetGeneralFeedInstrumentName and m_eventGetFOREXInstrumentName callbacks and are appended after
            // any linked-list entries. If a callback returns an empty list while the combo is also
            // empty, setting SelectedIndex to 0 throws.
            if (f_strSegmentId == "MoneyMkt")
            {
                // The callback fills the ArrayList passed by ref, and its entries are appended
                // after any linked-list entries rather than replacing them.
                if (m_eventGetGeneralFeedInstrumentName != null)
                {
                    ArrayList arrInstrumentType = new ArrayList();
                    m_eventGetGeneralFeedInstrumentName(ref arrInstrumentType);
                    m_ComboInstrumentType.Items.AddRange(arrInstrumentType.ToArray());
                    m_ComboInstrumentType.SelectedIndex = 0;
                }
            }

            if (f_strSegmentId == "FOREX")
            {
                if (m_eventGetFOREXInstrumentName != null)
                {
                    ArrayList arrInstrumentType = new ArrayList();
                    m_eventGetFOREXInstrumentName(ref arrInstrumentType);
                    m_ComboInstrumentType.Items.AddRange(arrInstrumentType.ToArray());
                    m_ComboInstrumentType.SelectedIndex = 0;
                }
            }

            if (f_strSegmentId == "CMDTY")
            {
                if (m_eventGetGeneralFeedCommodityInstrumentName != null)
                {
                    // CMDTY differs from MoneyMkt and FOREX: the combo is cleared first, so only
                    // the callback's entries remain, and a selection is made only when it returned
                    // at least one.
                    m_ComboInstrumentType.Items.Clear();
                    ArrayList arrInstrumentType = new ArrayList();
                    m_eventGetGeneralFeedCommodityInstrumentName(ref arrInstrumentType);
                    m_ComboInstrumentType.Items.AddRange(arrInstrumentType.ToArray());

                    if (m_ComboInstrumentType.Items.Count > 0)
                    {
                        m_ComboInstrumentType.SelectedIndex = 0;
                    }
                }
            }

            // Runs last so EnableDisableSearchOptions sees the final selection after every
            // segment-specific addition. The count check keeps SelectedItem from being read on an
            // empty combo.
            if (m_ComboInstrumentType.Items.Count > 0)
            {
                EnableDisableSearchOptions(f_strSegmentId,m_ComboInstrumentType.SelectedItem.ToString());
            }
           

            return 0;
        }

        #endregion

        #region Trading Type

        /// <summary>
        /// Loads fixed trading session lists for each foreign exchange segment; any other segment
        /// id leaves the combo empty. No item is selected here. LME is the only list with a
        /// "SELECT" entry, and it is written without the spaces used by the CCIL placeholder.
        /// </summary>
        private short FillTradingType(string f_strSegmentId)
        {
            m_ComboTradingType.Items.Clear();

            switch (f_strSegmentId)
            {

                case "LME":
                    m_ComboTradingType.Items.Add("SELECT");
                    m_ComboTradingType.Items.Add("RING");
                    m_ComboTradingType.Items.Add("KERB");
                    m_ComboTradingType.Items.Add("INTER OFFICE");
                    m_ComboTradingType.Items.Add("REPORT");
                    m_ComboTradingType.Items.Add("RING KERB");
                    break;

                case "COMEX":
                    m_ComboTradingType.Items.Add("ETH");
                    m_ComboTradingType.Items.Add("RTH");
                    break;
                case "NYMEX":
                    m_ComboTradingType.Items.Add("ETH");
                    m_ComboTradingType.Items.Add("RTH");
                    break;
                case "SGX":
                    m_ComboTradingType.Items.Add("ETH");
                    m_ComboTradingType.Items.Add("COMP");
                    break;
                case "ICE":
                    m_ComboTradingType.Items.Add("ETH");
                    m_ComboTradingType.Items.Add("RTH");
                    break;
                case "CBOT":
                    m_ComboTradingType.Items.Add("ETH");
                    m_ComboTradingType.Items.Add("RTH");
                    m_ComboTradingType.Items.Add("COMP");
                    break;
                case "CME":
                    m_ComboTradingType.Items.Add("ETH");
                    m_ComboTradingType.Items.Add("RTH");
                    m_ComboTradingType.Items.Add("COMP");
                    break;
                case "BURSAMALAYSIA":
                    m_ComboTradingType.Items.Add("RTH");
                    break;
                case "LIFFE":
                    m_ComboTradingType.Items.Add("RTH");
                    m_ComboTradingType.Items.Add("ETH");
                    break;
                case "DCE":
                    m_ComboTradingType.Items.Add("ETH");
                    m_ComboTradingType.Items.Add("RTH");
                    break;

            }

            return 0;
        }

        #endregion

        #region BookIndicator

        /// <summary>
        /// Function used to Fill the Book Indicator combo.
        /// </summary>
        /// <returns>0</returns>
        private short FillBookIndicator(string f_strInstrumentType)
        {
            // The same five entries are built on every call, whatever f_strInstrumentType holds.
            // ALL is found with IndexOf, so reordering the entries keeps ALL as the default.
            m_ComboBookIndicator.Items.Clear();
                
            m_ComboBookIndicator.Items.Add("ALL");           
            m_ComboBookIndicator.Items.Add("REGULAR");
            m_ComboBookIndicator.Items.Add("ODDLOT");
            m_ComboBookIndicator.Items.Add("WI REGULAR");
            m_ComboBookIndicator.Items.Add("WI ODDLOT");
              
            m_ComboBookIndicator.SelectedIndex = m_ComboBookIndicator.Items.IndexOf("ALL");
            return 0;
        }

        #endregion BookIndicator

        #region Contract Type

        /// <summary>
        /// Function used to Fill the Contract Type combo.
        /// </summary>
        /// <returns>0</returns>
        private short FillContractType()
        {
            // The three entries are always added, but index 0 is selected only when the combo is
            // enabled; a disabled combo keeps the entries with no selected index.
            m_ComboContractType.Items.Clear();

            m_ComboContractType.Items.Add("NEAR");
            m_ComboContractType.Items.Add("NEXT");
            m_ComboContractType.Items.Add("FAR");

            if ((m_ComboContractType.Enabled) && (m_ComboContractType.Items.Count > 0))
            {
                m_ComboContractType.SelectedIndex = 0;
            }
                  

            return 0;
        }


        #endregion Contract Type

        #region CCIL Settlement Type



        /// <summary>
        /// Function used to Fill the Settlement Type combo.
        /// </summary>
        /// <returns>0</returns>
        private short FillSettlementDealType(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, string f_strInstrumentType)
        {
            // Results are appended without clearing the combo, so callers clear it first, as
            // m_ComboSymbol_SelectedIndexChanged does. An instrument type outside the four cases
            // leaves the list empty and adds nothing.
            string strSymbol = m_ComboSymbol.Text;
            ArrayList arrSettlementDealType = new ArrayList();
            int nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            switch (f_strInstrumentType)
            {
                
                case "NDSOM":
                    // NDSOM and CROMS check the m_eventCCILGetSettlementType callback for null first. NDS CALL MONEY and
                    // TREPS call it directly, so they throw NullReferenceException when m_eventCCILGetSettlementType is not
                    // set.
                    if (m_eventCCILGetSettlementType != null )
                    {
                        m_eventCCILGetSettlementType(f_objLorvaDexPortFolioInfo, strSymbol, ref arrSettlementDealType);
                    }
                    break;
                case "NDS CALL MONEY":
                    m_eventCCILGetSettlementType(f_objLorvaDexPortFolioInfo, strSymbol, ref arrSettlementDealType);
                    break;
                case "TREPS":
                    m_eventCCILGetSettlementType(f_objLorvaDexPortFolioInfo, strSymbol, ref arrSettlementDealType);
                    break;
                case "CROMS":
                    if (m_eventCCILGetSettlementType != null)
                    {
                        m_eventCCILGetSettlementType(f_objLorvaDexPortFolioInfo, strSymbol, ref arrSettlementDealType);
                    }
                    break;
                default:
                    break;

            }

            // Each entry is converted with ToString, so the combo always holds strings; a null
            // entry in the callback's list would throw here.
            for (int i = 0; i < arrSettlementDealType.Count; i++)
            {
                string strSettlementDealType = arrSettlementDealType[i].ToString();
                m_ComboSettlementDealType.Items.Add(strSettlementDealType);
            }

            return 0;
        }

        #endregion CCIL Settlement Type


        #endregion

        /// <summary>
        /// First clears the expiry, group series, symbol text, option type and symbol fields so
        /// nothing from the previous exchange remains. The portfolio list view is cleared at the
        /// end on every path except the two early returns taken when FillInstrumentType or
        /// FillInstrument returns -1.
        /// </summary>
        private void m_ComboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strExchange = m_ComboExchange.Text;

            m_ComboExpiryDates.Items.Clear();
            m_ComboExpiryDates.Text = "";
            m_TxtBoxGroupSeries.Text = "";
            m_TxtBoxSymbol.Text = "";

            m_ComboOptionType.Items.Clear();
            m_ComboSymbol.Items.Clear();

            // INSURANCE and Mutual Fund share m_PanelInsurance and differ only in the label text
            // and which company list is filled. BringToFront on the exchange label, exchange combo
            // and search button keeps them above the panel.
            if (strExchange == "INSURANCE")
            {
                m_PanelInsurance.Visible = true;
                m_LblPolicyName.Text = "Policy Name";
                m_PanelInsurance.BringToFront();
                m_LabelExchange.BringToFront();
                m_ComboExchange.BringToFront(); 
                m_BtnPortFolioSearch.BringToFront();
                FillInsuranceCompanyDetails();  
                m_ChkBoxContractType.Visible = false;
                m_ComboContractType.Visible = false;
            }
            else if (strExchange == "Mutual Fund")
            {
                m_PanelInsurance.Visible = true;
                m_LblPolicyName.Text = "Scheme Name";       
                m_PanelInsurance.BringToFront();
                m_LabelExchange.BringToFront();
                m_ComboExchange.BringToFront();
                m_BtnPortFolioSearch.BringToFront();
                FillMutualFundCompanyDetails(); 
                m_ChkBoxContractType.Visible = false;
                m_ComboContractType.Visible = false;
            }
            else if (strExchange == "ECOIND")
            {
                m_PanelECOIND.Visible = true;
                m_PanelECOIND.BringToFront();
                m_LabelExchange.BringToFront();
                m_ComboExchange.BringToFront();
                m_LabelInstrumentType.BringToFront();
                m_ComboInstrumentType.BringToFront();
                m_BtnPortFolioSearch.BringToFront();
                // Instrument types are filled before FillECOINDCountryDetails because that call
                // receives the instrument type text selected by this fill.
                FillInstrumentType("ECOIND");
                FillECOINDCountryDetails(m_ComboInstrumentType.Text);
            }
            else
            {
                // Hides both panels and shows again the contract type controls that the insurance
                // and mutual fund branches hid.
                m_PanelInsurance.Visible = false;
                m_PanelECOIND.Visible = false;
                m_ChkBoxContractType.Visible = true;
                m_ComboContractType.Visible = true;

                if (-1 == FillInstrumentType(strExchange))
                {
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboExchange_SelectedIndexChanged()", "FillInstrumentType() Failed.", 3);
                    return;
                }

                // The text is empty when no instrument type was loaded, and FillInstrument is then
                // skipped. For CCIL the selected item is the " -SELECT- " placeholder, and that is
                // what FillInstrument receives.
                if (m_ComboInstrumentType.Text != "")
                {
                    string strInstrumentTypeCode = m_ComboInstrumentType.SelectedItem.ToString();
                    if (-1 == FillInstrument(strExchange, strInstrumentTypeCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboExchange_SelectedIndexChanged()", "FillInstrument() Failed.", 3);
                        return;
                    }
                }

                // These fills run after FillInstrumentType and FillInstrument, so each checks the
                // Enabled state those calls left behind.
                if (m_ComboOptionType.Enabled)
                {
                    FillOptionType(m_ComboExchange.Text);
                }

                if (m_ComboIndex.Enabled)
                {                  
                    FillIndexCombo(strExchange);
                }
                // Only BSE and NSE get a sector list.
                if ((m_ComboExchange.Text == "BSE") || (m_ComboExchange.Text == "NSE"))
                {
                    FillSectorCombo();
                }
            }
            m_ListViewPortfolio.Items.Clear();
        }

        /// <summary>
        /// Compares the typed text exactly against each item. Each match runs LoadProfileData and
        /// sets nFlag to 0, and the loop does not stop, so duplicate items load the profile once
        /// per copy. When nothing matches, for example a misspelt name, nFlag stays 1 and
        /// ClearControl resets the form. A -1 from LoadProfileData returns at once and nothing is
        /// cleared.
        /// </summary>
        private void m_ComboProfile_Leave(object sender, EventArgs e)
        {
            short nFlag = 1;

            for (int i = 0; i < m_ComboProfile.Items.Count; i++)
            {
                if (m_ComboProfile.Text == m_ComboProfile.Items[i].ToString())
                {
                    if (-1 == LoadProfileData(m_ComboProfile.Text))
                    {
                        return;
                    }
                    nFlag = 0;
                }
            }

            if (nFlag == 1)
            {
                if (-1 == ClearControl())
                {
                    CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "m_ComboProfile_Leave()", "ClearControl() Failed.", 3);
                }
            }
        }

        /// <summary>
        /// Runs after the form has closed, so the callback is told only after the window is gone.
        /// </summary>
        private void CfrmPortfolioSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The m_eventProcessMenutItemWindow callback is told the window closed with false. It is skipped when no callback
            // is registered.
            if(m_eventProcessMenutItemWindow != null)
                m_eventProcessMenutItemWindow(false);           
        }
    }
}
