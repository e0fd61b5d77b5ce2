/*
 * Prepares the parity calculator form and its combo boxes. SetAttributes restores the column and
 * visual settings, then enables each USD-INR source button only if the user has that privilege. It
 * fills the MCXSX and DGCX expiry combos through their event callbacks and restores the saved
 * source with its expiry or manual value. It then loads the gold and silver constants, binds a
 * copy of the data table to the grid and fills the symbol list. Both expiry fillers get expiries
 * keyed by seconds from a base date and store each built key in a hashtable twice: under
 * NEAR/NEXT/FAR and under its formatted date, the same strings shown in the combo. IsHashKeyExist
 * reads a count pair and a hashtable from m_objArrayListKeyCheck to decide whether a key may still
 * be accepted.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BFX;
using TickerPlant_BSEINX;
using TickerPlant_CBOT;
using TickerPlant_CCIL;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_DCE;
using TickerPlant_DGCX;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GBOT;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_INTL_FOREX;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_Tullett;
using TickerPlant_MoneyMarket;
using TickerPlant_TPContributors;
using TickerPlant_USE;
using ZedGraph;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_BSE;

namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
        #region Functions
        /// <summary>
        /// Order matters here: the expiry combos are filled before the saved Value is restored,
        /// because restoring MCXSX or DGCX sets the combo Text or SelectedIndex 0, which needs
        /// items to exist. Any exception skips all remaining steps and is only logged.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = "Parity Calculator";
                // Column info is read only on the first call; later calls reuse the cached object
                // and just reapply the profile to the grid.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // With VisualSettings set, the stored workspace setting is applied; otherwise
                // settings are read fresh and the same object is stored as both the current and
                // the workspace setting.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                m_TPComboBoxFineness.Items.Clear();
                // Fineness choices are the integers 989 through 999, eleven items, added as ints
                // rather than strings.
                for (int intCntr = 989; intCntr < 1000; intCntr++)
                {
                    m_TPComboBoxFineness.Items.Add(intCntr);
                }

                // The spot broadcast key is built only when the privilege check returns 1;
                // otherwise the button is disabled, so the restore logic below cannot select it.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(12, 2))
                {
                    CINTL_FOREXSpotTouchlineDetail.CreateKey(12, 2, INTL_FOREX_USDINR_SPOT_FTCODE, System.Text.Encoding.ASCII.GetBytes("SUSDINR"), ref m_strBCastKeyforUSDINRSpot);
                }
                else
                {
                    m_rdoBtnValuefromBCast.Enabled = false;
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(17, 1))
                {
                    CTPContributorSpotTouchlineDetail.CreateKey(17, 1, INTL_FOREX_USDINR_SPOT_FTCODE, System.Text.Encoding.ASCII.GetBytes("USDINRCOMP"), ref m_strBCastKeyforUSDINRCOMPSpot);
                }
                else
                {
                    m_rdobtnUSDINRCOMP.Enabled = false;
                }

                // The expiry combo is filled only with the privilege; a disabled button also
                // leaves its combo empty.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(34, 1))
                {
                    FillMCXSXExpiryCombo();
                }
                else                 //if user privilege is not allowed then mcx,sx button is not clickable
                {
                    m_rdobtnMCXSX.Enabled = false;	
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed(10, 2))
                {
                    FillDGCXExpiryCombo();
                }
                else                 //if user privilege is not allowed then dgcx button is not clickable
                {
                    m_rdobtnDGCX.Enabled = false;	
                }

                // The saved Value is matched against the button texts in this order, and only
                // enabled buttons can match, except the manual button, which has no privilege
                // gate.
                if (m_rdoBtnValuefromBCast.Enabled == true && Value == m_rdoBtnValuefromBCast.Text)
                {
                    m_rdoBtnValuefromBCast.Checked = true;
                }
                else if (m_rdobtnUSDINRCOMP.Enabled == true && Value == m_rdobtnUSDINRCOMP.Text)
                {
                    m_rdobtnUSDINRCOMP.Checked = true;
                }
                else if (m_rdobtnMCXSX.Enabled == true && Value == m_rdobtnMCXSX.Text)
                {
                    m_rdobtnMCXSX.Checked = true;
                    // For MCXSX, Currency holds the saved expiry text; when it is null or empty
                    // the first item is chosen, which is NEAR whenever at least one expiry was
                    // loaded.
                    if (Currency != "" && Currency != null)
                    {
                        m_TPComboBoxMCXSXExpiry.Text = Currency;
                    }
                    else
                    {
                        m_TPComboBoxMCXSXExpiry.SelectedIndex = 0;
                    }
                }
                else if (m_rdobtnDGCX.Enabled == true && Value == m_rdobtnDGCX.Text)
                {
                    // DGCX uses the same rule as MCXSX, with Currency as the expiry text for its
                    // own combo.
                    m_rdobtnDGCX.Checked = true;
                    if (Currency != "" && Currency != null)
                    {
                        m_TPComboBoxDGCXExpiry.Text = Currency;
                    }
                    else
                    {
                        m_TPComboBoxDGCXExpiry.SelectedIndex = 0;
                    }
                }
                else if (Value == m_rdoBtnManualUSDINRValue.Text)
                {
                    m_rdoBtnManualUSDINRValue.Checked = true;
                    m_TPTextBoxUSDINRValue.Visible = true;
                    m_bIsOnlineUSDINR = false;
                    if (Currency != "" && Currency != null)
                    {
                        m_TPTextBoxUSDINRValue.Text = Currency;
                        m_dbManualUSDINRValue = Convert.ToDouble(Currency);
                    }
                    else
                    {
                        m_TPTextBoxUSDINRValue.Text = "";
                    } 
                }
                else if (m_rdoBtnValuefromBCast.Enabled == true)
                {
                    m_rdoBtnValuefromBCast.Checked = true;
                }
                else if (m_rdobtnUSDINRCOMP.Enabled == true)
                {
                    m_rdobtnUSDINRCOMP.Checked = true;
                }
                else if (m_rdobtnMCXSX.Enabled == true)
                {
                    // The MCXSX fallback keeps the selection its filler left, index 0 when
                    // expiries were loaded.
                    m_rdobtnMCXSX.Checked = true;
                }
                else
                {
                    m_rdoBtnManualUSDINRValue.Checked = true;
                    m_TPTextBoxUSDINRValue.Visible = true;
                    m_TPTextBoxUSDINRValue.Text = "";
                    m_bIsOnlineUSDINR = false;
                }
                
                // Only the exact text MULTI ticks multi-currency; any other value leaves the
                // checkbox as it was.
                if (ReportType == "MULTI")
                {
                    m_CheckBoxMultiCurrency.Checked = true;
                }

                String l_strParityConstants = "";
                ReadXmlParityConstants(this.Name, ref l_strParityConstants);
                // The stored string is split on '|', with part 0 as the gold default and part 1 as
                // the silver default; "A|B" gives "A" and "B", while a string without '|' throws
                // on index 1 and is logged.
                string[] l_strParityConstantsPar = l_strParityConstants.Split('|');
                m_strGoldSetAsDefaultKey = l_strParityConstantsPar[0];
                m_strSilverSetAsDefaultKey = l_strParityConstantsPar[1];

                // A saved SpotGroup overrides the default gold key and is also copied into the
                // filter criteria; the default path leaves that filter field unchanged.
                if (SpotGroup != "" && SpotGroup != null)
                {
                    m_strGoldConstants = SpotGroup;
                    m_stFilterCriteria.m_strSpotGroup = m_strGoldConstants;
                }
                else
                {
                    m_strGoldConstants = m_strGoldSetAsDefaultKey;
                }
                // GroupName does the same for silver, including the write into m_strGroupName.
                if (GroupName != "" && GroupName != null)
                {
                    m_strSilverConstants = GroupName;
                    m_stFilterCriteria.m_strGroupName = m_strSilverConstants;
                }
                else
                {
                    m_strSilverConstants = m_strSilverSetAsDefaultKey;
                }
             
                DataTable dtTemp = new DataTable();
                // The grid is bound to a copy of the table, so edits made through the grid stay
                // out of m_objDataTable.
                dtTemp = m_objDataTable.Copy();
                m_dgvGridView.DataSource = dtTemp;


                // The key columns stay in the bound data but are hidden; the Contains checks keep
                // a table without them from throwing.
                if (m_dgvGridView.Columns.Contains("BaseContractKey"))
                {
                    m_dgvGridView.Columns["BaseContractKey"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("FutureContractKey"))
                {
                    m_dgvGridView.Columns["FutureContractKey"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_BASE_CURRENCY_KEY].Visible = false;           
                }

                // Fills the symbol list, which reads the saved Symbol and evaluates its own
                // privilege checks.
                FillSymbolComboBox();

                // The context menu check marks mirror the current header, title, float and label
                // flags.
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Both collections are replaced on every call, so keys from an earlier fill are dropped
        /// before the new expiries are read.
        /// </summary>
        public void FillMCXSXExpiryCombo()
        {
            try
            {
                m_TPComboBoxMCXSXExpiry.Items.Clear();
                m_objMCXSXExpiryDatesSortedList = new SortedList();
                m_objMCXSXExpiryHashTable = new Hashtable();
                DateTime objDateTemp = new DateTime();
                DateTime objDateTemp1 = new DateTime();
                int intExpiryDate = 0;
                string strExpiryDate = "";
                int intCntr = 0;

                // These constants are passed both to the expiry event and to CreateKey for every
                // expiry.
                int intExchCode = 34;
                int intExchInstType = 1;
                byte[] l_bytUnderlying = System.Text.Encoding.ASCII.GetBytes("XX");
                int intGeneralCode = 0;

                int intDataField = 200;

                int intFTCode = INTL_FOREX_USDINR_SPOT_FTCODE;

                // With no handler attached the list stays empty, and the count check below
                // returns.
                if (m_objEventGetMCXSXExpiryDates != null)
                {
                    m_objEventGetMCXSXExpiryDates.Invoke(intExchCode, intExchInstType,intDataField.ToString(),ref m_objMCXSXExpiryDatesSortedList);
                }

                // Returns with the combo cleared and no selection set, so callers that set
                // SelectedIndex 0 afterwards will throw into their own catch.
                if (m_objMCXSXExpiryDatesSortedList.Count <= 0)
                {
                    return;
                }

                // The labels depend on how many expiries exist: three or more give NEAR, NEXT,
                // FAR; two give NEAR, NEXT; one gives NEAR.
                if (m_objMCXSXExpiryDatesSortedList.Count >= 3)
                {
                    m_TPComboBoxMCXSXExpiry.Items.Add("NEAR");
                    m_TPComboBoxMCXSXExpiry.Items.Add("NEXT");
                    m_TPComboBoxMCXSXExpiry.Items.Add("FAR");
                }
                if (m_objMCXSXExpiryDatesSortedList.Count == 2)
                {
                    m_TPComboBoxMCXSXExpiry.Items.Add("NEAR");
                    m_TPComboBoxMCXSXExpiry.Items.Add("NEXT");
                }
                else if (m_objMCXSXExpiryDatesSortedList.Count == 1)
                {
                    m_TPComboBoxMCXSXExpiry.Items.Add("NEAR");
                }

                // Each expiry key is a number of seconds added to this base, so 86400 lands one
                // day after it.
                objDateTemp = DateTime.Parse("01/01/1970"); 

                IDictionaryEnumerator myEnumerator = m_objMCXSXExpiryDatesSortedList.GetEnumerator();
                intCntr = 0;
                // SortedList enumerates keys in ascending order, so the earliest expiry becomes
                // NEAR, the second NEXT and the third FAR; the fourth and later get only a date
                // entry.
                while (myEnumerator.MoveNext())
                {
                    intExpiryDate = (int)myEnumerator.Key;
                    string l_strMCXSXKey = "";
                    // intCntr advances only when CreateKey does not return -1, so an expiry whose
                    // key cannot be built does not take a NEAR/NEXT/FAR slot.
                    if (-1 != CMCXSEFAOTouchlineDetail.CreateKey(intExchCode, intExchInstType, intFTCode, intDataField, l_bytUnderlying, intExpiryDate, intGeneralCode,ref l_strMCXSXKey))
                    {
                        objDateTemp1 = objDateTemp.AddSeconds(intExpiryDate);
                        if (intCntr == 0)
                        {
                            if (!m_objMCXSXExpiryHashTable.ContainsKey("NEAR"))
                            {
                                m_objMCXSXExpiryHashTable.Add("NEAR", l_strMCXSXKey);
                            }
                            intCntr = intCntr + 1;
                        }
                        else if (intCntr == 1)
                        {
                            if (!m_objMCXSXExpiryHashTable.ContainsKey("NEXT"))
                            {
                                m_objMCXSXExpiryHashTable.Add("NEXT", l_strMCXSXKey);
                            }
                            intCntr = intCntr + 1;
                        }
                        else if (intCntr == 2)
                        {
                            if (!m_objMCXSXExpiryHashTable.ContainsKey("FAR"))
                            {
                                m_objMCXSXExpiryHashTable.Add("FAR", l_strMCXSXKey);
                            }
                            intCntr = intCntr + 1;
                        }

                        // The date text is ddMMMyyyy upper-cased, with the month name from the
                        // current culture; the ContainsKey check keeps one combo item per distinct
                        // date string.
                        strExpiryDate = objDateTemp1.ToString("ddMMMyyyy").ToUpper();
                        if (!m_objMCXSXExpiryHashTable.ContainsKey(strExpiryDate))
                        {
                            m_objMCXSXExpiryHashTable.Add(strExpiryDate, l_strMCXSXKey);

                            m_TPComboBoxMCXSXExpiry.Items.Add(strExpiryDate);
                        }
                    }
                }
                
                // Labels were added before dates, so index 0 selects NEAR.
                m_TPComboBoxMCXSXExpiry.SelectedIndex = 0;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillMCXSXExpiryCombo()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Follows the same steps as FillMCXSXExpiryCombo, but with a different base date and with
        /// the instrument name built into the key.
        /// </summary>
        public void FillDGCXExpiryCombo()
        {
            try
            {
                m_TPComboBoxDGCXExpiry.Items.Clear();
                m_objDGCXExpiryDatesSortedList = new SortedList();
                m_objDGCXExpiryHashTable = new Hashtable();
                DateTime objDateTemp = new DateTime();
                DateTime objDateTemp1 = new DateTime();
                int intExpiryDate = 0;
                string strExpiryDate = "";
                int intCntr = 0;

                byte[] filler = System.Text.Encoding.ASCII.GetBytes("XX");
                byte[] bytInstrumentPar = System.Text.Encoding.ASCII.GetBytes("DINR");
                int intExchCode = 10;
                int intExchInstType = 2;
                byte[] bytInstrument;
                // The identifier passed to CDGCXFNOTouchlineDetail.CreateKey for every expiry.
                int intIdentQInt = DGCX_INDIANRUPEE_IDENTIFIEROFUNDERLYING;

                if (m_objEventGetDGCXExpiryDates != null)
                {
                    // The instrument text "DINR" is passed as the lookup filter, where the MCXSX
                    // filler passes a data field number.
                    m_objEventGetDGCXExpiryDates.Invoke(intExchCode, intExchInstType,"DINR", ref m_objDGCXExpiryDatesSortedList);
                }

                if (m_objDGCXExpiryDatesSortedList.Count <= 0)
                {
                    return;
                }
                
                if (m_objDGCXExpiryDatesSortedList.Count >= 3)
                {
                    m_TPComboBoxDGCXExpiry.Items.Add("NEAR");
                    m_TPComboBoxDGCXExpiry.Items.Add("NEXT");
                    m_TPComboBoxDGCXExpiry.Items.Add("FAR");
                }
                if (m_objDGCXExpiryDatesSortedList.Count == 2)
                {
                    m_TPComboBoxDGCXExpiry.Items.Add("NEAR");
                    m_TPComboBoxDGCXExpiry.Items.Add("NEXT");
                }
                else if (m_objDGCXExpiryDatesSortedList.Count == 1)
                {
                    m_TPComboBoxDGCXExpiry.Items.Add("NEAR");
                }

                // DGCX expiry seconds are counted from this base date, not from the MCXSX one.
                objDateTemp = DateTime.Parse("01/01/1980");

                IDictionaryEnumerator myEnumerator = m_objDGCXExpiryDatesSortedList.GetEnumerator();
                intCntr = 0;

                while (myEnumerator.MoveNext())
                {
                    intExpiryDate = (int)myEnumerator.Key;
                    // The instrument name for the key is "DINR-" plus the expiry as yyyyMMdd;
                    // strExpiryDate is overwritten with the display form further down.
                    strExpiryDate = "DINR-" + objDateTemp.AddSeconds(intExpiryDate).ToString("yyyyMMdd");
                    bytInstrument = System.Text.Encoding.ASCII.GetBytes(strExpiryDate);

                    String l_strDGCXKey = "";

                    // As in the MCXSX loop, a return of -1 skips the expiry without using up a
                    // NEAR/NEXT/FAR slot.
                    if (-1 != CDGCXFNOTouchlineDetail.CreateKey(intExchCode, intExchInstType, intIdentQInt, bytInstrument, bytInstrumentPar, ref l_strDGCXKey))
                    {
                        objDateTemp1 = objDateTemp.AddSeconds(intExpiryDate);
                        if (intCntr == 0)
                        {
                            if (!m_objDGCXExpiryHashTable.ContainsKey("NEAR"))
                            {
                                m_objDGCXExpiryHashTable.Add("NEAR", l_strDGCXKey);
                            }
                            intCntr = intCntr + 1;
                        }
                        else if (intCntr == 1)
                        {
                            if (!m_objDGCXExpiryHashTable.ContainsKey("NEXT"))
                            {
                                m_objDGCXExpiryHashTable.Add("NEXT", l_strDGCXKey);
                            }
                            intCntr = intCntr + 1;
                        }
                        else if (intCntr == 2)
                        {
                            if (!m_objDGCXExpiryHashTable.ContainsKey("FAR"))
                            {
                                m_objDGCXExpiryHashTable.Add("FAR", l_strDGCXKey);
                            }
                            intCntr = intCntr + 1;
                        }

                        strExpiryDate = objDateTemp1.ToString("ddMMMyyyy").ToUpper();
                        if (!m_objDGCXExpiryHashTable.ContainsKey(strExpiryDate))
                        {
                            m_objDGCXExpiryHashTable.Add(strExpiryDate, l_strDGCXKey);

                            m_TPComboBoxDGCXExpiry.Items.Add(strExpiryDate);
                        }
                    }
                }

                // Index 0 is NEAR here too, because the labels precede the dates.
                m_TPComboBoxDGCXExpiry.SelectedIndex = 0;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDGCXExpiryCombo()", f_objException.Message, 3);
            }
        }

        //identify which privilege user is allowed to see & fill ComboBox accordingly
        public void FillSymbolComboBox()
        {
            try
            {
                // These flags are only ever set to true here, never reset, so a flag already true
                // from an earlier call stays true.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(13, 1))
                {
                    m_bIsIntlSpotPrivilegeAllowed = true;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(5, 1))
                {
                    m_bIsCOMEXPrivilegeAllowed = true;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(2, 1))
                {
                    m_bIsMCXPrivilegeAllowed = true;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(9, 1))
                {
                    m_bIsNCDEXPrivilegeAllowed = true;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(8, 1))
                {
                    m_bIsNYMEXPrivilegeAllowed = true;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(52, 1))
                {
                    m_bIsSMXPrivilegeAllowed = true;
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(7, 1))
                {
                    m_bIsLMEMetalPrivilegeAllowed = true;
                }
                
                // Each symbol needs at least one flag from each parenthesised group; COMEX with
                // NCDEX yields GOLD and SILVER, while COMEX with MCX also adds COPPER.
                m_TPComboBoxSymbol.Items.Clear();
                //Gold
                if ((m_bIsIntlSpotPrivilegeAllowed == true || m_bIsCOMEXPrivilegeAllowed == true || m_bIsSMXPrivilegeAllowed == true) && (m_bIsMCXPrivilegeAllowed == true || m_bIsNCDEXPrivilegeAllowed == true))
                {
                    m_TPComboBoxSymbol.Items.Add("GOLD");
                }
                //Silver
                if ((m_bIsIntlSpotPrivilegeAllowed == true || m_bIsCOMEXPrivilegeAllowed == true) && (m_bIsMCXPrivilegeAllowed == true || m_bIsNCDEXPrivilegeAllowed == true))
                {
                    m_TPComboBoxSymbol.Items.Add("SILVER");
                }
                //Copper
                if ((m_bIsCOMEXPrivilegeAllowed == true || m_bIsLMEMetalPrivilegeAllowed == true) && m_bIsMCXPrivilegeAllowed == true)
                {
                    m_TPComboBoxSymbol.Items.Add("COPPER");
                }
                //Platinum
                if (m_bIsIntlSpotPrivilegeAllowed == true && (m_bIsMCXPrivilegeAllowed == true || m_bIsNCDEXPrivilegeAllowed == true))
                {
                    m_TPComboBoxSymbol.Items.Add("PLATINUM");
                }
                //Crude
                if ((m_bIsNYMEXPrivilegeAllowed == true || m_bIsSMXPrivilegeAllowed) && m_bIsMCXPrivilegeAllowed == true)
                {
                    m_TPComboBoxSymbol.Items.Add("CRUDEOIL");
                }
                //NaturalGas, Gasoline, HeatingOil
                if (m_bIsNYMEXPrivilegeAllowed == true && m_bIsMCXPrivilegeAllowed == true)
                {
                    m_TPComboBoxSymbol.Items.Add("NATURALGAS");
                    m_TPComboBoxSymbol.Items.Add("GASOLINE");
                    m_TPComboBoxSymbol.Items.Add("HEATINGOIL");
                }

                if (m_bIsLMEMetalPrivilegeAllowed == true && m_bIsMCXPrivilegeAllowed == true)
                {
                    m_TPComboBoxSymbol.Items.Add("ALUMINIUM");
                    m_TPComboBoxSymbol.Items.Add("ZINC");
                    m_TPComboBoxSymbol.Items.Add("NICKEL");
                    m_TPComboBoxSymbol.Items.Add("LEAD");
                    m_TPComboBoxSymbol.Items.Add("TIN");
                }
                
                   
                // The saved Symbol is restored only if it is in the list; otherwise the first item
                // is chosen. With no qualifying privileges the list is empty, and SelectedIndex 0
                // throws ArgumentOutOfRangeException, which is logged.
                if (Symbol != "" && Symbol!=null)
                {
                    if (m_TPComboBoxSymbol.Items.Contains(Symbol))
                    {
                        m_TPComboBoxSymbol.Text = Symbol;
                    }
                    else
                    {
                        m_TPComboBoxSymbol.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_TPComboBoxSymbol.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", ex.Message, 3);
            }
        }

        //This functions is use for check key exist in hash or not based on list count & key count
        public bool IsHashKeyExist(string f_strKey)
        {
            // m_objArrayListKeyCheck must hold the list count at index 0, the key count at index 1
            // and the hashtable of keys seen at index 2.
            try
            {
                // Element 0 goes through ToString, so any numeric type converts; element 1 is
                // unboxed directly and must be a boxed int, or the cast throws and false is
                // returned.
                int ll_ListCount = Convert.ToInt32(m_objArrayListKeyCheck[0].ToString());
                int ll_KeyCount = (int)m_objArrayListKeyCheck[1];
                Hashtable l_objHashTable = new Hashtable();
                l_objHashTable = (Hashtable)m_objArrayListKeyCheck[2];
                int l_intCntr = 0;

                // When the key count is below the list count (key count ≤ list count − 1), true is
                // returned without looking at the key.
                if (ll_KeyCount > ll_ListCount - 1)
                {
                    // A key missing from the hashtable counts as one more key.
                    if (!l_objHashTable.Contains(f_strKey))
                    {
                        l_intCntr = l_intCntr + 1;
                    }
                }
                else
                {
                    return true;
                }
                //check all key got rq value
                if ((ll_ListCount - (ll_KeyCount + l_intCntr)) >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "IsHashKeyExist()", f_objException.Message, 3);
                // Any failure, such as fewer than three elements, is logged and reported as false.
                return false;
            }
        }
        #endregion Functions
    }
}
