/*
 * Handles the intraday history window's watch-group, display and window settings. When a profile
 * is picked, its .pf XML file is read, the distinct DATA entries are collected and handed to
 * m_objEventGetProfileData. ProcessProfileSearchInfo and FillData route a segment and instrument
 * pair to a Display*ScripInfo method. Each such method turns CLINKLIST nodes into rows of
 * m_objDataTable and appends one key per row to m_objArrayGridViewDataList, so that list must be
 * recreated before rows arrive. Visual settings go out to CFrmUIVisualSettings through
 * FillSettingStructure and come back through m_objVisualSettings_SetNewVisualSettings while that
 * dialog is modal.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace TickerPlant_UI
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using TickerPlant_BSE;
    using TickerPlant_BSECOM;
    using TickerPlant_BSEINX;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_CBOT;
    using TickerPlant_CCIL;
    using TickerPlant_CME;
    using TickerPlant_COMEX;
    using TickerPlant_Common;
    using TickerPlant_CSE;
    using TickerPlant_DCE;
    using TickerPlant_DGCX;
    using TickerPlant_DowJonesNews;
    using TickerPlant_ECOIND;
    using TickerPlant_FBIL;
    using TickerPlant_FIMMDA;
    using TickerPlant_GeneralFeed;
    using TickerPlant_Global;
    using TickerPlant_GlobalIndices;
    using TickerPlant_ICE;
    using TickerPlant_ICEX;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_LIFFE;
    using TickerPlant_LME;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_MCX;
    using TickerPlant_MoneyMarket;
    using TickerPlant_MutualFund;
    using TickerPlant_NCDEX;
    using TickerPlant_NCX;
    using TickerPlant_NMCE;
    using TickerPlant_NSE;
    using TickerPlant_NSECOM;
    using TickerPlant_NSEL;
    using TickerPlant_NYMEX;
    using TickerPlant_SGX;
    using TickerPlant_SMX;
    using TickerPlant_NorviNor;
    using TickerPlant_TPContributors;
    using TickerPlant_Tullett;
    using FennoRel;
    using TickerPlant_USE;

    public partial class CFrmIntradayHistory : frmUIBase
    {
        #region Fields
        /// <summary>
        /// Holds the settings dialog only while it is shown. It is created and disposed on each
        /// menu click, and the apply handler closes the dialog through this field, so the field is
        /// valid only during that ShowDialog call.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

        /// <summary>
        /// Event to use on Seect of watchgroup combobox 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxSelectProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The filter is reset only on a user pick; while a workspace is loading, the criteria
            // restored from it are kept.
            if(CheckWorkSpaceLoad == false)
            {
                ResetFilterCriteria();
            }

            // The filter's symbol field carries the profile name, not a scrip symbol, from here
            // on.
            m_stFilterCriteria.m_strSymbol = m_TPComboBoxSelectProfile.Text;

            string PFFileName = string.Empty;
            try
            {
                // If "all scrips" mode is on, picking a profile leaves it: the day options are
                // unticked, the date combos are refilled with a single "-" placeholder, the time
                // combos go back to their first entries and the panel is disabled before the grid
                // is enabled again.
                if (m_TPChkBoxAllScrips.Checked == true)
                {
                    m_TPChkBoxSelectDays.Checked = false;
                    m_TPChkBoxSevenDaysData.Checked = false;
                    m_TPComboBoxFromDate.Items.Clear();
                    m_TPComboBoxToDate.Items.Clear();
                    m_TPComboBoxFromDate.Items.Add("-");
                    m_TPComboBoxFromDate.SelectedIndex = 0;
                    m_TPComboBoxToDate.Items.Add("-");
                    m_TPComboBoxToDate.SelectedIndex = 0;
                    m_TPComboBoxTimeFrom.SelectedIndex = 0;
                    m_TPComboBoxToTime.SelectedIndex = 0;
                    m_TPComboBoxFromTimeFormat.SelectedIndex = 0;
                    m_TPComboBoxToTimeFormat.SelectedIndex = 0;
                    m_PanelScripsDaysDetails.Enabled = false;
                    m_TPChkBoxAllScrips.Checked = false;
                    m_dgvGridView.Enabled = true;
                }
                // Rows from the previously shown profile are cleared before any new rows are
                // added, so the grid never mixes two profiles.
                m_objDataTable.Rows.Clear();
                XmlDocument PFFile = new XmlDocument();
                string strSelectedProfileFile = m_TPComboBoxSelectProfile.Text;

                // The file name is the folder, a backslash, the combo text and ".pf"; a profile
                // named "Metals" reads "<folder>\Metals.pf".
                PFFileName = m_strPortFolioFolderPath + "\\" + strSelectedProfileFile + ".pf";
                // A name whose file no longer exists is removed from the combo and the text is
                // blanked, so it cannot be picked again; in this case no lookup is raised and the
                // grid is just rebound with no rows.
                if (File.Exists(PFFileName) == false)
                {
                    if (strSelectedProfileFile != string.Empty)
                    {
                        m_TPComboBoxSelectProfile.Items.Remove(strSelectedProfileFile);
                        m_TPComboBoxSelectProfile.Text = string.Empty;
                    }
                }
                else
                {
                    // Through a stream: Mono's Load(string) takes a path holding backslashes as a URL.
                    using (FileStream objStream = new FileStream(PFFileName, FileMode.Open, FileAccess.Read))
                    {
                        PFFile.Load(objStream);
                    }

                    // A fresh list is made for every selection, so entries of the old profile
                    // never reach the lookup.
                    m_objArrayCommonTouchLineProfileData = new ArrayList();
                    if (strSelectedProfileFile != "")
                    {
                        //load the scrip code based on segment and symbol 

                        if (PFFile.HasChildNodes == true)
                        {
                            // The profile's entries must sit under an element whose tag equals the
                            // profile name; when there are zero or several such elements nothing
                            // is collected and the lookup is not raised.
                            XmlNodeList NodeList = PFFile.GetElementsByTagName(strSelectedProfileFile);
                            if (NodeList.Count == 1)
                            {
                                XmlNode profileNode;

                                profileNode = NodeList[0];

                                for (int i = 0; i < profileNode.ChildNodes.Count; i++)
                                {
                                    // Only DATA children count; any other child element is
                                    // skipped.
                                    if (profileNode.ChildNodes[i].Name == "DATA")
                                    {
                                        // Duplicate entries are dropped by their text, so two DATA
                                        // nodes with the same text give one lookup entry and one
                                        // set of rows.
                                        if (false == m_objArrayCommonTouchLineProfileData.Contains(profileNode.ChildNodes[i].InnerText))
                                        {
                                            // Entries that begin with the advance/decline blank
                                            // marker are separators, not scrips, and are left out
                                            // of the lookup.
                                            if ((profileNode.ChildNodes[i].InnerText).StartsWith(TICKERPLANT_ADVANCE_DECLINE_COLUMN_BLANK) == false)
                                            {
                                                m_objArrayCommonTouchLineProfileData.Add(profileNode.ChildNodes[i].InnerText);
                                            }
                                        }

                                    }
                                } 
                            }
                        }

                        //Method m_objEventGetProfileData will give the previlege list.
                        if (m_objEventGetProfileData != null)
                        {
                            // With no usable entries the lookup is skipped, and the previous
                            // privilege and grid key lists stay as they were.
                            if (m_objArrayCommonTouchLineProfileData.Count > 0)
                            {
                                m_objArrayPrevilagedList = new ArrayList();

                                m_objArrayGridViewDataList = new ArrayList();

                                // m_objEventGetProfileData receives the de-duplicated profile entries and
                                // fills m_objArrayPrevilagedList by reference. The grid list is
                                // recreated here so that rows from the previous watch group are
                                // not kept beside the new ones.
                                m_objEventGetProfileData(m_objArrayCommonTouchLineProfileData, this, ref m_objArrayPrevilagedList);                           
                            }
                        }
                    }
                }

                if (m_objDataTable != null)
                {
                    // The table is rebound after every selection, whether or not rows were added.
                    m_dgvGridView.DataSource = m_objDataTable;
                    for (int k = 0; k < m_dgvGridView.Columns.Count; k++)
                    {
                        // Sorting is switched off for every column, so the on-screen row order
                        // stays the insertion order that m_objArrayGridViewDataList follows.
                        m_dgvGridView.Columns[k].SortMode = DataGridViewColumnSortMode.NotSortable;
                        // Every column except the one headed "Select" becomes read-only, so the
                        // tick box is the only cell a user can edit.
                        if (m_dgvGridView.Columns[k].HeaderText != "Select")
                        {
                            m_dgvGridView.Columns[k].ReadOnly = true;
                        }
                    }
                }
                // The fixed columns are placed only when the grid has at least three columns. With
                // ten columns, Select shows first, Delay at position 8 and Sort at position 9,
                // whatever the data columns are.
                if (m_dgvGridView.Columns.Count >= 3)
                {
                    m_ColumnSelect.DisplayIndex = 0;
                    m_ColumnDelay.DisplayIndex = m_dgvGridView.Columns.Count - 2;
                    m_ColumnSort.DisplayIndex = m_dgvGridView.Columns.Count - 1;
                }                
            }
            catch (System.Exception CatchExceptionObj)
            {
                // Any exception from file access, XML parsing, the lookup or the binding ends the
                // handler silently, and rows added before the failure stay in the table.
                ;   // File not found or invalid
            }
        }
      
        /// <summary>
        /// Event to Use for Esacape key when Child window is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmIntradayHistory_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Escape closes the window from anywhere in it.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }

        }


        /// <summary>
        /// This function will be called from normal propagate info through OnAskedPropogateInfo.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_objPortfolioInfo"></param>
        /// <returns></returns>
        public Int16 ProcessProfileSearchInfo(int f_nSegmentId, int f_nInstrumentType, string f_strSearhKey, CLINKLIST f_objLinkList)
        {
            // The caller sees -1 only when FillData reports -1; otherwise it gets 0, even when no
            // display method matched.
            if (-1 == FillData(f_nSegmentId, f_nInstrumentType, f_strSearhKey, f_objLinkList))
            {
                return -1;
            }
            return 0;

        }
        /// <summary>
        /// Routes on two levels, first the exchange instance id and then the instrument type within
        /// it, and calls the one display method that appends rows for that pair. A pair that
        /// matches no case adds nothing and still returns 0. Some cases are written as bare numbers
        /// rather than named constants, and those values must match what the feed sends.
        /// </summary>
        private Int16 FillData(int f_nSegmentId, int f_nInstrumentType, string f_strKey, CLINKLIST f_objPortfolioInfo)
        {
            switch (f_nSegmentId)
            {
                // The BSE branch handles only the equity instrument type; other BSE types fall
                // through without rows.
                case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMBSEQT_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_EQUITY_SEGMENT:
                            DisplayBSEEQScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
                case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMMCXFO_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FO_SEGMENT:
                            DisplayMCXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_SPOT_SEGMENT:
                            DisplayMCXSpotScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
                case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMNCDEXFO_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FO_SEGMENT:
                            DisplayNCDEXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_SPOT_SEGMENT:
                            DisplayNCDEXSpotScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                     }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMCOMEX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FO_SEGMENT:
                            DisplayCOMEXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                     }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMNYMEX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FO_SEGMENT:
                            DisplayNYMEXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                     }
                    break;
				 // NSE takes three instrument types: equity and WDM by constant and F&O by the
				 // bare value 2.
				 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMNSECM_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_EQUITY_SEGMENT:
                            DisplayNSEEQScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                        case 2:
                            DisplayNSEFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
						  case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_WDM_SEGMENT:
                            DisplayNSEWDMScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                     }
                    break;
				 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMUNITED_NATIONAL_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            DisplayPRECIOUSMETALScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                     }
                    break;
           
                  case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMINTL_FOREX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FWD_SEGMENT:
                            DisplayINTL_FOREXFwdScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_SPOT_SEGMENT:
                            DisplayINTL_FOREXSpotScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                    }
                    break;
                  
                  case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMLME_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_METALS_SEGMENT:
                            DisplayLMEMetalScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                   
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FOR_PLASTIC_SEGMENT:
                            DisplayLMEPlasticScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                   
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FOR_STEEL_SEGMENT:
                            DisplayLMESteelScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                    }
                    break;
                  // The contributors feed reuses the international forex forward and spot display
                  // methods for its forward and spot groups, so rows from both sources look alike.
                  case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMTPCONTRIBUTORS_MDFXOPEN_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TICKERPLANT_CONTRIBUTORS_FOREXTOKEN.TICKERPLANT_CONTRIBUTORS_FOREX_FORWARDS_GROUP:
                            DisplayINTL_FOREXFwdScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                        
                        case (int)TICKERPLANT_CONTRIBUTORS_FOREXTOKEN.TICKERPLANT_CONTRIBUTORS_FOREX_SPOT_GROUP:
                            DisplayINTL_FOREXSpotScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TICKERPLANT_CONTRIBUTORS_FOREXTOKEN.TICKERPLANT_CONTRIBUTORS_FOREX_FIFO_GROUP:
                            DisplayTPContributorsFOREXMIFORScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TICKERPLANT_CONTRIBUTORS_FOREXTOKEN.TICKERPLANT_CONTRIBUTORS_FOREX_LIFOISS_GROUP:
                            DisplayTPContributorsFOREXMIOISScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TICKERPLANT_CONTRIBUTORS_FOREXTOKEN.TICKERPLANT_CONTRIBUTORS_CROSS_CURRENCY_GROUP:
                            DisplayTPContributorsCrossCurrencyScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
                  // For this exchange the currency segment uses a constant, while the equity and
                  // derivatives cases use the bare values 3 and 4.
                  case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMMCXSX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_CURRENCY_SEGMENT:
                            DisplayMCXSEScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case 3:
                            DisplayMCXSEEQScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case 4:
                            DisplayMCXSEDERScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                    }
                    break;
                  case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMNCX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_Multi_Commodity_FAO_Segment:
                            DisplayNCXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                     }
                    break;
           
                 // CCIL has the most instrument types here; the forex spot case is the bare value
                 // 7 and the rest use named constants.
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMCCIL_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_RBINDSOM_SEGMENT:
                            DisplayCCILRBINDSOMScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_RBINDSCALLMONEY_SEGMENT:
                            DisplayCCILRBINDSCALLMONEYScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_RBINCDBLO_SEGMENT:
                            DisplayCCILCBLOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_RBINDSREPO_SEGMENT :
                            DisplayCCILREPOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_RBINDSCALL_SEGMENT :
                            DisplayCCILCALLScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    
                        case 7:
                            DisplayCCILFOREXSPOTScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_CROMS_SEGMENT:
                            DisplayCCILCROMSScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                    }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMMONEY_MARKET_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_MM_SEGMENT:
                            DisplayMoneyMarketScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                     }
                    break;
                 // Tullett's money market case is the bare value 3 between the named forex and
                 // bond cases.
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMTULLETT_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FOREX_FWD_SEGMENT:
                            DisplayTullettForexFWDScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FOREX_SPOT_SEGMENT:
                            DisplayTullettForexSpotScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case 3:
                            DisplayTullettMMScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_BOND_SEGMENT:
                            DisplayTullettBondScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                        
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FX_OPTIONS_SEGMENT:
                            DisplayTullettFXOptionScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMFIMMDA_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_BENCHMARK_INDEX_SEGMENT:
                            DisplayFIMMDABenchmarkIndexScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                     }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMSGX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FAO_SEGMENT:
                            DisplaySGXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                     }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMGENERALFEED_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_RBI_REF_RATE_SEGMENT:
                            DisplayGeneralFeedRBIRefRateScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                       
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_MONEY_MARKET_SEGMENT:
                            DisplayGeneralFeedMoneyMarketsScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_COMMODITIES_SEGMENT:
                            DisplayGeneralFeedCommodityScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                    }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMNMCE_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_DERIVATIVES_SEGMENT:
                            DisplayNMCEFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                     }
                    break;
                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMCBOT_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FX_INDEX_SEGMENT:
                            DisplayCBOTFXIDXScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                       
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_COMMODITIESGOLD_SEGMENT:
                            DisplayCBOTCommodityScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;

                 case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMCME_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_CURRENCIES_FUTURE_OPTIONS_SEGMENT:
                            DisplayCMECURFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_INTEREST_RATES_DERIVATIVES_SEGMENT:
                            DisplayCMECURIRDScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMBURSAMALAYSIA_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_COMMODITIES_FAO_SEGMENT:
                            DisplayBURSAMALAYSIACOMMODITYFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                        
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_COMMODITIES_SPREAD_SEGMENT:
                            DisplayBURSAMALAYSIACOMMODITYSPREADScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                   
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FINANCIAL_FAO_SEGMENT:
                            DisplayBURSAMALAYSIAFINANCIALFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                  
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FINANCIAL_SPREAD_SEGMENT:
                            DisplayBURSAMALAYSIAFINANCIALSPREADScripInfo(f_objPortfolioInfo, f_strKey);
                            break;


                    }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMICE_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FOR_ENERGY_FUTURES_SEGMENT:
                            DisplayICEFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                        
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FOR_METALS_FUTURES_SEGMENT:
                            DisplayICECommodityScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_ICE_EURO_FUTURES_SEGMENT:
                            DisplayICEEUROPEFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_ICE_EURO_SOFTS_SEGMENT:
                            DisplayICEEUROPECommodityScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                     }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMSINGAPORE_MERCANTILE_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_Commodities_FAO_SEGMENT:
                            DisplaySMXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;

                    }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMLIFFE_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {

                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FAO_SEGMENT:
                            DisplayLIFFEFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMDGCX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_DGCX_FUTURES_SEGMENT:
                            DisplayDGCXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                       
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_DGCX_CURRENCY:
                            DisplayDGCXFNOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMGBOT_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_Global_Index_FUTURES_SEGMENT:
                            DisplayGBOTFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMBFX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_FAO_SEGMENT:
                            DisplayBFXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;

             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMBCX_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_Commodity_FAO_SEGMENT:
                            DisplayBCXFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
             case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMDCE_ExchangeInstance:
                    switch (f_nInstrumentType)
                    {
                        case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_DCE_FUTURES_SEGMENT:
                            DisplayDCEFAOScripInfo(f_objPortfolioInfo, f_strKey);
                            break;
                    }
                    break;
              // CSE shows only equity, like the BSE branch.
              case (int)TickerPlant_CommonConstants.TickerPlant_Exchange_Ids.CTERMCSE_ExchangeInstance:
                switch (f_nInstrumentType)
                {
                    case (int)TickerPlant_CommonConstants.TickerPlant_Instrument_Ids.CTERM_EQUITY_SEGMENT:
                        DisplayCSEEQScripInfo(f_objPortfolioInfo, f_strKey);
                        break;
                }
                break;

            }
            return 0;
        }

        /// <summary>
        /// Handling visual settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            // With no grid there is nothing to style, so the dialog is not opened.
            if (m_dgvGridView != null)
            {
                // A new dialog is built for each click and seeded from the grid's current look, so
                // it always starts from what the user sees now.
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // The apply callback is hooked before the modal ShowDialog call and unhooked after
                // it returns, so the handler can fire only while this dialog is open.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);                
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.IntializeNewVisualSettings -= new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                // Disposing here pairs with the new instance made above; the field keeps a
                // reference to a disposed form until the next click.
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies a stored settings structure to the grid and label, using fallbacks where values
        /// are missing. The even-row colour also becomes the grid background, one fore colour is
        /// shared by plain and alternating rows, and empty label colours fall back to the market
        /// watch defaults from CUIConstants.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font NewFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = NewFont;

            // Color.IsEmpty is true for an unset Color, so a settings record without label colours
            // still gives a visible label.
            if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            // A missing font name or a zero size stands for an unset label font; it becomes Tahoma
            // 12 with style 1, which is FontStyle.Bold.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font NewLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = NewLblFont;
            }
            else
            {
                Font NewLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = NewLblFont;
            }
            // Empty header colours leave the grid's current header colours as they are instead of
            // clearing them.
            if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // The label panel is resized after the new label font is set, so a larger font is not
            // clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Reads the grid and label look back into a new settings structure, which is the reverse
        /// of the apply methods. Only the plain row fore colour is read, since both row kinds share
        /// it, and the grid background is not read because applying it copies the even-row colour.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
            objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;

            objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
            objVisualSetting.m_nFontSize = m_dgvGridView.Font.Size;
            objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
            objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
            objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return objVisualSetting;
        }

        /// <summary>
        /// Called by the dialog when the user applies. Unlike SetVisualSetting it has no fallbacks,
        /// so empty colours and the label font are applied exactly as given. The grid font is set
        /// three times with separate Font objects: on the grid, its default cell style and its
        /// header style.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings,bool f_bSave)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            // Each Font is built from name, size and style; with the same values, the rows and
            // headers end up looking the same.
            Font NewFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = NewFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle); 
            
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            // The label panel follows the label height after the font change, as in
            // SetVisualSetting.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // The applied settings become the workspace copy, so a later workspace save uses them
            // even if f_bSave is false.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // The dialog is closed from inside its own callback, which ends the ShowDialog call in
            // the click handler and leads to the unhook and Dispose there.
            m_objVisualSettings.Close();
            if (f_bSave == true)
            {
                 // Settings are written under this form's Name, so every window with the same Name
                 // shares one saved entry.
                 WriteXMLVisualSettings(this.Name,f_objVisualSettings);
            }
        }
      

        /// <summary>
        /// Event to use on float ToolStripMenu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            // Floating saves the current location, detaches the form from its MDI parent and
            // records the state before FloatChildWindow does the rest.
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                t_LocationPoint = Location;

                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                // Docking again puts back the location saved when the window was floated, before
                // FloatChildWindow(false) runs.
                Location = t_LocationPoint;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Event to use on title ToolStripMenu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                ControlBox = true;
                // The caption comes from Tag, so Tag must be set before the title is turned on; a
                // null Tag throws here.
                Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                // An empty caption with no control box hides the title; the flag records the
                // choice for the workspace.
                Text = string.Empty;
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // The size captured when the context menu opened is put back, so the window keeps the
            // size it had before the toggle.
            Size = t_Size;
        }

        /// <summary>
        /// Event to use on header toolstrip menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            // The flag mirrors the header panel's visibility so that the state can be read back
            // when the window layout is stored.
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        #region "scrollbar settings"

        /// <summary>
        /// Sets the grid's scroll bars and the form's own ScrollBars value, then ticks the one
        /// matching menu item so the entries act as a radio group. Every item in the drop-down must
        /// be a ToolStripMenuItem, because the foreach casts each one and anything else throws
        /// InvalidCastException.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
		{
			m_dgvGridView.ScrollBars = f_objScrollBar;
			foreach(ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems) 
			{ objMenuItem.Checked=false;}
			ScrollBars = f_objScrollBar;
			switch(f_objScrollBar)
			{
				case ScrollBars.Both:
						m_ToolStripMenuItemScrollBarBoth.Checked = true; break;
				case ScrollBars.None:
						m_ToolStripMenuItemScrollBarNone.Checked = true; break;
				case ScrollBars.Horizontal:
						m_ToolStripMenuItemScrollBarHorizontal.Checked = true; break;
				case ScrollBars.Vertical:
						m_ToolStripMenuItemScrollBarVertical.Checked = true; break;
			}
		}

		private void m_ToolStripMenuItemScrollBars_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Each of the four menu items passes its own ScrollBars value to SetScrollBars, which
		/// handles both the grid and the ticks.
		/// </summary>
		private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(ScrollBars.None);
		}

		private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(ScrollBars.Horizontal);
		}

		private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(ScrollBars.Vertical);
		}

		private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(ScrollBars.Both);
		}

		#endregion

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The form size is recorded each time the context menu opens, for the title toggle to
            // restore afterwards.
            t_Size = Size;
        }

        private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A mouse-up inside the grid raises this window above its siblings, as a click on the
            // header does below.
            this.BringToFront();
        }

        private void m_PanelHeader_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BringToFront();
        }
       #region
        /// <summary>
        /// Method to Fill BSE EQ Scrip Info
        /// </summary>
        /// <param name="f_objLinkListBSEEQScripInfo"></param>
        private Int16 DisplayBSEEQScripInfo(CLINKLIST f_objLinkListBSEEQScripInfo,string f_strKey)
        {
            string Segment = "";
            string Symbol = "";
            string Series = "";
            string Intrument = "";
            string Strike = "";
            string Type = "";
            string Tick = "";

            for (int i = 0; i < f_objLinkListBSEEQScripInfo.GetNoOfNodes(); i++)
            {
                object t_ScripInfo = f_objLinkListBSEEQScripInfo.GetNode(i);

                // The new instance only supplies the type for the exact-type check; the cast below
                // replaces it.
                CTickerPlantBSEEQScripInfo objScripInfo = new CTickerPlantBSEEQScripInfo();
                
                if (t_ScripInfo.GetType() == objScripInfo.GetType())
                {

                    objScripInfo = (CTickerPlantBSEEQScripInfo)t_ScripInfo;
                    if (objScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode != 0)
                    {
                        // The group name with trailing NULs removed goes into the instrument
                        // column.
                        string temp = CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                        Segment  = "BSE".ToString();
                        // The scrip id bytes are read as ASCII and then NUL characters are trimmed
                        // from both ends, so a fixed-width padded field becomes a plain symbol.
                        Symbol = Encoding.ASCII.GetString(objScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                        char[] TrimChar = {(char)0x0000};
                        Symbol=Symbol.Trim(TrimChar);
                        Series = "EQUITY".ToString();
                        Intrument = temp;                     
                        Strike = string.Empty;
                        Type = string.Empty;
                        Tick = string.Empty;
                        // Values are added by position, so the table must have Segment, Symbol,
                        // Series, Instrument, Strike, Type and Tick as its first seven columns in
                        // this order.
                        DataRow commold = m_objDataTable.Rows.Add(Segment, Symbol, Series, Intrument, Strike, Type, Tick);
                        // One key per added row keeps m_objArrayGridViewDataList in step with the
                        // table rows, and the list must already exist.
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else
                {
                    // Index master nodes have no FT code check here, so every one of them becomes
                    // a row with only the index name filled in.
                    CTerminalGarnoTecMasterInfo objScripInfo1 = new CTerminalGarnoTecMasterInfo();
                    objScripInfo1 = (CTerminalGarnoTecMasterInfo)f_objLinkListBSEEQScripInfo.GetNode(i);
                    Segment = "BSE".ToString();
                    Symbol = Encoding.ASCII.GetString(objScripInfo1.m_objTerminalGarnoTecMaster.m_btIndexName);
                    char[] TrimChar1 = { (char)0x0000 };
                    Symbol = Symbol.Trim(TrimChar1);
                    Series = "EQUITY".ToString();
                    Intrument = string.Empty;                    
                    Strike = string.Empty;
                    Type = string.Empty;
                    Tick = string.Empty;
                    DataRow commold = m_objDataTable.Rows.Add(Segment, Symbol, Series, Intrument, Strike, Type, Tick);
                    m_objArrayGridViewDataList.Add(f_strKey);
                }                
            }
            return 0;
        }

        /// <summary>
        /// Method to Fill MCX FAO Scrip Info
        /// </summary>
        /// <param name="f_objLinkListMCXFAOScripInfo"></param>
        private Int16 DisplayMCXFAOScripInfo(CLINKLIST f_objLinkListMCXFAOScripInfo, string f_strKey)
        {
            string Segment = "";
            string Symbol = "";
            string Series = "";
            string Intrument = "";
            string Strike = "";
            string Type = "";
            string Tick = "";

            for (int i = 0; i < f_objLinkListMCXFAOScripInfo.GetNoOfNodes(); i++)
            {
                object t_ScripInfo = f_objLinkListMCXFAOScripInfo.GetNode(i);

                CTickerPlantMCXScripInfo objScripInfo = new CTickerPlantMCXScripInfo();
                
                if (t_ScripInfo.GetType() == objScripInfo.GetType())
                {

                    DateTime oldDtTime = new DateTime(1970, 1, 1);
                    DateTime newDtTime = new DateTime(1980, 1, 1);
                    Type = "";
                    int nTemp = 0;
                    string strTemp = "";
                    // With no subscriber the timestamp stays 0, so the current date is the 1980
                    // base itself and no contract whose expiry date falls on or after it is
                    // filtered out.
                    if (m_eventGetTimeStamp != null)
                        m_eventGetTimeStamp(ref nTemp); 
                    objScripInfo = (CTickerPlantMCXScripInfo)t_ScripInfo;
                    if (objScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // The expiry is stored as seconds from 1 Jan 1970, while the current time
                        // from m_eventGetTimeStamp counts from 1 Jan 1980. Both are reduced
                        // to a date before they are compared. For example, an expiry of 86400
                        // seconds gives the day after the 1970 base.
                        DateTime dtExpiryDate = oldDtTime.AddSeconds(objScripInfo.m_objScripDetail.m_nOriginalExpiryDate);
                        // The expiry is written as upper-case ddMMMyyyy text, which is reused
                        // below as the Strike column and the symbol suffix.
                        Type = dtExpiryDate.ToString("ddMMMyyyy").ToUpper();                        
                        DateTime ExpireDate = Convert.ToDateTime(Type);
                        newDtTime = newDtTime.AddSeconds(nTemp);
                        DateTime newDtTimeDate = newDtTime.Date;
                        strTemp =newDtTimeDate.ToString(); 
                        Convert.ToDateTime(strTemp);
                        // Only dates are compared, so a contract expiring today is still shown; it
                        // is dropped only from the day after its expiry.
                        int nRetVal = newDtTime.Date.CompareTo(ExpireDate.Date);
                        if (nRetVal < 0 || nRetVal == 0)
                        {
                            Segment = "MCX".ToString();
                            Symbol = CCommonFunctions.RemoveTrailingNullChar(objScripInfo.m_objScripDetail.m_btInstrumentCode);
                            Series = "F&O".ToString();
                            Intrument =String.Empty ;                          
                            // The Strike column carries the expiry text instead of a strike price,
                            // and Type is cleared after the expiry has been copied.
                            Strike = Type; 
                            // The symbol shown is the instrument code, a space and the expiry
                            // text, so contracts of one code with different expiries get distinct
                            // symbols.
                            Symbol = Symbol +" "+ Type;
                            Type = String.Empty ;
                            Tick = String.Empty ;
                           DataRow commold = m_objDataTable.Rows.Add(Segment, Symbol, Series, Intrument, Strike, Type, Tick);
                              m_objArrayGridViewDataList.Add(f_strKey);
                      }
                    }
                   
                }
                else
                {
                    CTerminalMCXIndexMasterInfo objScripInfo1 = new CTerminalMCXIndexMasterInfo();
                    objScripInfo1 = (CTerminalMCXIndexMasterInfo)f_objLinkListMCXFAOScripInfo.GetNode(i);
                    // Index nodes with an FT code of 0 are skipped, and those that pass have no
                    // expiry filter.
                    if (objScripInfo1.m_objTerminalMCXIndexMaster.m_nFTCode != 0)
                    {
                        Segment = "MCX".ToString();
                        // The index name is shown with only the trailing NULs removed; strike,
                        // type and tick are left empty.
                        Symbol = CCommonFunctions.RemoveTrailingNullChar(objScripInfo1.m_objTerminalMCXIndexMaster.m_btMCXIndexName);
                        Series = "F&O".ToString();
                        Intrument = string.Empty;
                        Strike = string.Empty;
                        Type = string.Empty;
                        Tick = string.Empty;
                        DataRow commold = m_objDataTable.Rows.Add(Segment, Symbol, Series, Intrument, Strike, Type, Tick);
                        m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }
         #endregion
    }
}
