/*
 * Builds and manages the two list views of the portfolio search form: the search results in
 * m_ListViewPortfolio and the portfolio being assembled in m_ListViewCreatePortfolio.
 * InitializeListViewControlColumns sets up the shared column layout in m_objColumnInfo, whose
 * saved positions the row builders rely on, and adds a button column when the profile type is
 * "Alerts". DisplayDGCXFNOScripInfo turns DGCX contract records from a CLINKLIST into rows, each
 * identified by a pipe-joined key stored in the item's Name. AddSelectedRow copies chosen rows
 * into the portfolio under a size cap that depends on m_strProfileType, and uses ValidateEntry's
 * lookup on that Name key to reject duplicates. ProcessProfileSearchInfo wraps FillData and
 * toggles the Add All and Remove All buttons, while m_nPortfolioCheck is set to 1 whenever the
 * portfolio content or a contract type changes.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TorveZo;

using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;

using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;

using TickerPlant_ICEX;
using TickerPlant_SMX;

using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;

using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;

using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;

using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
namespace TickerPlant_UI
{
    /// <summary>
    /// Portfolio search form used to search scrips and build portfolios
    /// for market watch, bulk deal, market eye, ticker, excel watch and alerts.
    /// </summary>
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        #region Display
        /// <summary>
        /// Displays the contents of data into UI controls.
        /// </summary>
        /// <remarks>
        /// Function to display the info from DGCXFNOScrip to all regions of UI
        /// </remarks>
        /// <returns>
        /// Error code
        /// Return Success or Failure 
        /// </returns>
        private Int16 DisplayDGCXFNOScripInfo(CLINKLIST f_objLinkListDGCXFNOScripInfo,CListViewControl f_objListView)
        {
            // A raised m_nExecutedFlag turns this call into a no-op that only clears the flag, so
            // the next call after the flag is set adds no rows and runs no sort.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int l_nListViewIndex = 0;
            // Rows are appended after any already in the view. Items.Add always puts the new row
            // at the end, so l_nListViewIndex is the index of the row just added, provided it is
            // incremented only when a row is really added.
            l_nListViewIndex = f_objListView.Items.Count;
            string l_strListViewName = f_objListView.Name;
            string l_strStrikePrice = "";
            string l_strOptionType = "";
            string l_strInstumentType = "";
            // Nodes are read by index through GetNoOfNodes and GetNode. An empty list adds
            // nothing, but the sort at the end still runs if the view already held rows.
            for (int l_nUnderlyingScripCntr = 0; l_nUnderlyingScripCntr < f_objLinkListDGCXFNOScripInfo.GetNoOfNodes(); ++l_nUnderlyingScripCntr)
            {
                object l_Object;
                // The type test uses GetType equality, so only objects of exactly
                // CTickerPlantDGCXFNOScripInfo are shown and any other node is silently skipped.
                l_Object = f_objLinkListDGCXFNOScripInfo.GetNode(l_nUnderlyingScripCntr);
                //if underlying scrip is there then only can extend the option list of not then no option info is there
                if (l_Object.GetType() == (new CTickerPlantDGCXFNOScripInfo()).GetType())
                {
                    // Both the expiry and the server time are counts of seconds after midnight on
                    // 01/01/1980, and both are added to this base.
                    DateTime l_TreatAsZeroDtTime = Convert.ToDateTime("01/01/1980");
                    DateTime l_dtScripExpiryDate = Convert.ToDateTime("01/01/1980");
                    string l_strConvertedDate = "";
                    // Stays 0 when the m_eventGetTimeStamp delegate is not set, which makes the business date the
                    // 01/01/1980 base itself and lets every contract with a later expiry pass the
                    // expiry check.
                    int t_nServerTime = 0;
                    string l_strTime = "";
                    double l_dblStrikePrice = 0.00;
                    //to get the time stamp calling delegate
                    if (m_eventGetTimeStamp != null)
                    {
                        // The delegate fills t_nServerTime by reference with the current server
                        // time in seconds.
                        m_eventGetTimeStamp(ref t_nServerTime);
                    }
                    CTickerPlantDGCXFNOScripInfo l_TickerPlantScrip = new CTickerPlantDGCXFNOScripInfo();
                    
                    // The cast replaces the empty object created just above, so all later fields
                    // come from the linked-list node.
                    l_TickerPlantScrip = (CTickerPlantDGCXFNOScripInfo)l_Object;

                    // A record whose FT code is 0 is skipped completely and adds no row in either
                    // branch below.
                    if (l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode != 0)
                    {
                        // Maps the numeric instrument id to the text shown in the "Inst." column.
                        switch (l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId)
                        {
                            case (short)EnumInstrumentId.FUTURES:
                                l_strInstumentType = "FUTURES";
                                break;
                            case (short)EnumInstrumentId.OPTIONS:
                                l_strInstumentType = "OPTION";
                                break;
                            case (short)EnumInstrumentId.SPOT:
                                l_strInstumentType = "SPOT";
                                break;
                            case (short)EnumInstrumentId.SPREAD:
                                l_strInstumentType = "SPREAD";
                                break;
                        }
                        //Check whether the server date is not later than the scrip
                        //expiry date, only then should it be added
                        DateTime l_Time = l_TreatAsZeroDtTime.AddSeconds(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate);
                        // Expiry seconds become a date and are then formatted as upper-case
                        // ddMMMyyyy. For example, 86400 seconds gives 02 Jan 1980, which is shown
                        // as "02JAN1980".
                        l_strConvertedDate = l_Time.ToString("ddMMMyyyy").ToUpper();
                        // Parsing the display text back gives a DateTime at midnight, so the
                        // comparison below looks at the expiry day only.
                        l_dtScripExpiryDate = Convert.ToDateTime(l_strConvertedDate);
                        // The base date now holds the server timestamp, and only its Date part is
                        // compared with the expiry.
                        l_TreatAsZeroDtTime = l_TreatAsZeroDtTime.AddSeconds(t_nServerTime);
                        DateTime t_Time = l_TreatAsZeroDtTime.Date;
                        string l_strBusinessDate = t_Time.ToString();
                        l_strStrikePrice = "";
                        // A strike of 0 leaves the strike column blank.
                        if (l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice != 0)
                        {
                            // The raw strike is scaled by 100 and kept to four decimals. For
                            // example, 12345 becomes 123.45 and is shown as "123.4500".
                            l_dblStrikePrice =
                            Math.Round((double)l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice / 100, 4);
                            l_strStrikePrice = l_dblStrikePrice.ToString("0.0000");
                        }
                        l_strOptionType = "";
                        // The option type "XX" is shown as a blank; any other value is shown with
                        // trailing null characters removed.
                        if (CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType) != "XX")
                        {
                            l_strOptionType =
                            CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType);
                        }
                        t_Time = Convert.ToDateTime(l_strBusinessDate);
                        // CompareTo returns a value of zero or less when the server date is on or
                        // before the expiry day, so a contract that expires today is still listed.
                        int l_nRes = l_TreatAsZeroDtTime.Date.CompareTo(l_dtScripExpiryDate.Date);
                        // The Group column gets the commodity group through l_strListViewName.
                        // List-name checks below read f_objListView.Name directly, so reusing this
                        // variable does not affect them.
                        l_strListViewName = CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btCommodityGroup);
                        if (l_nRes < 0 || l_nRes == 0)
                        {
                            //Add the Scrip that have Expiry after current date
                            f_objListView.Items.Add("DGCX");
                            // Subitems follow the column order from
                            // InitializeListViewControlColumns: instrument, symbol, group, expiry,
                            // strike and option type. The trailing blank fills index 7, which in
                            // Alerts mode is the button column MARKETWATCH_CLOSE_POS.
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(l_strInstumentType);
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(l_strListViewName);
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(l_strConvertedDate);
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(l_strStrikePrice);
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(l_strOptionType);
                            f_objListView.Items[l_nListViewIndex].SubItems.Add("");
                            //set the contract type for dealer at the time of adding.
                            if (f_objListView.Name == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                            {
                                // The combo selection is matched by the position of the texts
                                // NEAR, NEXT and FAR. Any other choice leaves Tag null.
                                // AddSelectedRow later reads this int Tag and passes it to
                                // ValidateEntry.
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[l_nListViewIndex].Tag =
                                            Convert.ToInt32((int)CCommonConstants.ContractType.NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[l_nListViewIndex].Tag =
                                            Convert.ToInt32((int)CCommonConstants.ContractType.NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[l_nListViewIndex].Tag =
                                            Convert.ToInt32((int)CCommonConstants.ContractType.FAR);
                                }
                            }
                            // The Name key joins the segment, the message instrument type, the
                            // fixed DGCX_DGCXFNOUNDERLYINGSCRIPS code, the FT code, the unique
                            // identifier and the symbol with '|'. ValidateEntry finds rows by this
                            // key, so two rows with the same key count as duplicates.
                            f_objListView.Items[l_nListViewIndex].Name =
                                                        l_TickerPlantScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                        l_TickerPlantScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                        ((short)CCommonConstants.EnumInstrumentType.DGCX_DGCXFNOUNDERLYINGSCRIPS).ToString() + '|' +
                                                        l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode.ToString() + '|' +
                                                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier).ToString() + '|' +
                                                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol).ToString();
                            // Outside Alerts mode, a row placed straight into the portfolio list
                            // stores ContractType as text in Tag rather than as the int used in
                            // the search list.
                            if (f_objListView.Name == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[l_nListViewIndex].Tag = ContractType.ToString();
                            }
                            //to add alerts column
                            if (f_objListView.Name == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                // In Alerts mode the row gets a flat button whose colours all
                                // match the list background, so only the Alert2 image is visible.
                                // The button is docked into the MARKETWATCH_CLOSE_POS column of
                                // this row.
                                Button l_ButtonSet = new Button();
                                l_ButtonSet.Size = new Size(25, 20);
                                l_ButtonSet.FlatStyle = FlatStyle.Flat;
                                l_ButtonSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                                // AccessibleName carries the row key, which lets l_BtnSet_Click
                                // tell which row's button was pressed.
                                l_ButtonSet.AccessibleName = f_objListView.Items[l_nListViewIndex].Name;
                                l_ButtonSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(l_ButtonSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nListViewIndex, DockStyle.None);
                            }
                            // Incremented only after an add, so l_nListViewIndex keeps pointing at
                            // the next appended row.
                            l_nListViewIndex++;
                        }
                        else if (l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == 4)
                        {
                            // for spot
                            f_objListView.Items.Add("DGCX");
                            // A record with instrument id 4 is added even when its expiry is past.
                            // Group, expiry, strike and option type are left blank, but the same
                            // eight positions are still filled.
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(l_strInstumentType);
                            f_objListView.Items[l_nListViewIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[l_nListViewIndex].SubItems.Add("");
                            f_objListView.Items[l_nListViewIndex].SubItems.Add("");
                            f_objListView.Items[l_nListViewIndex].SubItems.Add("");
                            f_objListView.Items[l_nListViewIndex].SubItems.Add("");
                            f_objListView.Items[l_nListViewIndex].SubItems.Add("");
                            if (f_objListView.Name == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[l_nListViewIndex].Tag =
                                            Convert.ToInt32((int)CCommonConstants.ContractType.NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[l_nListViewIndex].Tag =
                                            Convert.ToInt32((int)CCommonConstants.ContractType.NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[l_nListViewIndex].Tag =
                                            Convert.ToInt32((int)CCommonConstants.ContractType.FAR);
                                }
                            }
                            // This key uses the DGCX_DGCXFNOSCRIPINFO code instead of the
                            // underlying-scrip code. In place of the symbol it appends the raw
                            // expiry seconds, the unscaled strike and the option type.
                            f_objListView.Items[l_nListViewIndex].Name =
                                                         l_TickerPlantScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                         l_TickerPlantScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                         ((short)CCommonConstants.EnumInstrumentType.DGCX_DGCXFNOSCRIPINFO).ToString() + '|' +
                                                         l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nFTCode.ToString() + '|' +
                                                         CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier) + '|' +
                                                         l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate.ToString() + '|' +
                                                         l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice.ToString() + '|' +
                                                         CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantScrip.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType);
                            if (f_objListView.Name == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[l_nListViewIndex].Tag = ContractType.ToString();
                            }
                            //to add alerts column
                            if (f_objListView.Name == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                Button l_ButtonSet = new Button();
                                l_ButtonSet.Size = new Size(25, 20);
                                l_ButtonSet.FlatStyle = FlatStyle.Flat;
                                l_ButtonSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                l_ButtonSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                                // As in the other branch, the button's AccessibleName is the row
                                // key that l_BtnSet_Click uses to find its row.
                                l_ButtonSet.AccessibleName = f_objListView.Items[l_nListViewIndex].Name;
                                l_ButtonSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(l_ButtonSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nListViewIndex, DockStyle.None);
                            }
                            l_nListViewIndex++;
                        }


                    }
                }
            }
            //Once all future options put in ListView then sort them by TimeStamp.
            if (f_objListView.Name == "PortfolioSearch" && l_nListViewIndex != 0)
            {
                // The static time-sorting flag is set before sorting on column 4, which is the
                // Expiry column. l_nListViewIndex also counts rows that were present before this
                // call.
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                //Sorting on Time
                f_objListView.SortingOnColumn(4,SortOrder.Ascending);
            }
            // Always returns 0; nothing in this method reports a failure.
            return 0;
        }
        #endregion
        #region Initilaization
        /// <summary>
        /// To initialize ListViewControl Columns
        /// </summary>
        public Int16 InitializeListViewControlColumns(CListViewControl f_objListViewControl)
        {
            // Declaration Of c#ColumnInfo class object.
            m_objColumnInfo = new CColumnInfo();
            // Declaration counter as integer.
            int l_nCntr = 0;
            //portfolio exchange name
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.CHAR;
            // Width is in pixels. Each block fills one m_objColumnAttr slot and then advances
            // l_nCntr, so the slot order is the display order.
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 80;
            // Header text is stored as ASCII bytes in m_btName.
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("Exch.");
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Left;
            // The saved position is read later by name, for example MARKETWATCH_CLOSE_POS when
            // buttons are embedded.
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_EXCHANGE_POS = l_nCntr;
            l_nCntr++;
            //instrument type
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.CHAR;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 120;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("Inst.");
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Left;
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS = l_nCntr;
            l_nCntr++;
            //instrument symbol
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.CHAR;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 100;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("Symbol");
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Left;
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS = l_nCntr;
            l_nCntr++;
            //instrument group
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.CHAR;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 60;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("Group");
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Left;
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_SER_GROUP_POS = l_nCntr;
            l_nCntr++;
            // expiry date
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.CHAR;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 100;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("Expiry");
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Left;
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS = l_nCntr;
            l_nCntr++;
            // strike price
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.FLOAT;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 60;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("Stk Price");
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Right;
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_STRIKE_PRICE_POS = l_nCntr;
            l_nCntr++;
            // option type
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.CHAR;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 60;
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("Opt. Type");
            m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Left;
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_OPTION_TYPE_POS = l_nCntr;
            l_nCntr++;
            // At this point seven columns are defined, indexes 0 to 6.
            m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCntr;
            //member fuction for adding columns in list view
            m_ListViewPortfolio.AddColumns(m_objColumnInfo,this.GetType().Name);
            if (m_strProfileType == "Alerts")
            {
                // The Alerts-only column takes index 7 with a blank header and width 30. Both
                // DisplayDGCXFNOScripInfo and AddSelectedRow embed the alert buttons in it.
                m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nType = (Int16)CCommonConstants.DataType.CHAR;
                m_objColumnInfo.m_objColumnAttr[l_nCntr].m_nWidth = 30;
                m_objColumnInfo.m_objColumnAttr[l_nCntr].m_btName = Encoding.ASCII.GetBytes("");
                m_objColumnInfo.m_objColumnAttr[l_nCntr].m_Alignment = HorizontalAlignment.Center;
                m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS = l_nCntr;
                // Full-row selection is turned off and checkboxes are turned on. ItemChecked is
                // routed to m_ListViewCreatePortfolio_ItemChecked.
                m_ListViewCreatePortfolio.FullRowSelect = false;
                l_nCntr++;
                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCntr;
                m_ListViewCreatePortfolio.CheckBoxes = true;
                m_ListViewCreatePortfolio.ItemChecked += new ItemCheckedEventHandler(this.m_ListViewCreatePortfolio_ItemChecked);
            }
            //member fuction for adding columns in list view
            m_ListViewCreatePortfolio.AddColumns(m_objColumnInfo,this.GetType().Name);
            // Always returns 0.
            return 0;
        }
        #endregion
        #region Operations
        /// <summary>
        /// To add Selected row to portfolio window
        /// </summary>
        public Int16 AddSelectedRow(Int16 f_nSelectAll)
        {
            
            // l_nLimit is the number of source rows to walk: every row for select-all, otherwise
            // only the selected ones.
            int l_nLimit = 0;
            int l_nTagValue = 0;
            //if sekect all  is true then add all 
            if (f_nSelectAll == 1)
            {
                l_nLimit = m_ListViewPortfolio.Items.Count;
            }
            else
            {
                //otherwise add only the selected items
                l_nLimit = m_ListViewPortfolio.SelectedItems.Count;
            }

            // Running portfolio size. It serves both as the value checked against the cap and as
            // the index of the next appended row.
            int  l_nPortfolioCount = m_ListViewCreatePortfolio.Items.Count;
            // check for the validation condition for create portfolio
            for (int i = 0; i < l_nLimit; ++i)
            {
                // Reset for each item, so a row with a null Tag passes 0, which ValidateEntry
                // ignores when updating contract types.
                l_nTagValue = 0;
                //For Market Watch
                if  (m_strProfileType == "Market Watch")
                {
                    // The cap is checked before each item. For example, with 599 rows one more is
                    // added, and the next item shows the warning and returns. Rows added earlier
                    // in the call stay in the portfolio.
                    if (l_nPortfolioCount >= 600)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }

                    if (f_nSelectAll == 1)
                    {
                        if (m_ListViewPortfolio.Items[i].Tag != null)
                        {
                            // The int Tag here is the contract type that DisplayDGCXFNOScripInfo
                            // stored from the NEAR/NEXT/FAR combo.
                            l_nTagValue = Convert.ToInt32(m_ListViewPortfolio.Items[i].Tag);
                        }
                        // A result of 0 means the key is not yet in the portfolio. A duplicate is
                        // not added, but may have its contract type Tag updated.
                        if (ValidateEntry(m_ListViewPortfolio.Items[i].Name, l_nTagValue) == 0)
                        {
                            // A clone is added, and its Name is then set explicitly to the source
                            // key so later IndexOfKey lookups find it. Items[l_nPortfolioCount]
                            // relies on Add appending at the end.
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.Items[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.Items[i].Name;
                            // Marks the portfolio as changed.
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                    else
                    {
                        // In the selected-items branch, index i runs over SelectedItems, not over
                        // all rows.
                        if (m_ListViewPortfolio.SelectedItems[i].Tag != null)
                        {
                            l_nTagValue = Convert.ToInt32(m_ListViewPortfolio.SelectedItems[i].Tag);
                        }
                        if (ValidateEntry(m_ListViewPortfolio.SelectedItems[i].Name, l_nTagValue) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.SelectedItems[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.SelectedItems[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                }
                else
                //For Bulk Deal
                if (m_strProfileType == "Bulk Deal")
                {
                    // Bulk Deal uses the same 600-row cap and the same contract type handling as
                    // Market Watch.
                    if (l_nPortfolioCount >= 600)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }

                    if (f_nSelectAll == 1)
                    {
                        // addded if for checking condition
                        if (m_ListViewPortfolio.Items[i].Tag != null)
                        {
                            l_nTagValue = Convert.ToInt32(m_ListViewPortfolio.Items[i].Tag);
                        }
                        if (ValidateEntry(m_ListViewPortfolio.Items[i].Name, l_nTagValue) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.Items[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.Items[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                    else
                    {
                        // addded if for checking condition
                        if (m_ListViewPortfolio.SelectedItems[i].Tag != null)
                        {
                            l_nTagValue = Convert.ToInt32(m_ListViewPortfolio.SelectedItems[i].Tag);
                        }
                        if (ValidateEntry(m_ListViewPortfolio.SelectedItems[i].Name, l_nTagValue) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.SelectedItems[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.SelectedItems[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                }
                else
                //For Market Eye
                if (m_strProfileType == "Market Eye")
                {
                    // Market Eye also caps at 600 rows and passes the contract type Tag.
                    if (l_nPortfolioCount >= 600)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }

                    if (f_nSelectAll == 1)
                    {
                        // addded if for checking condition
                        if (m_ListViewPortfolio.Items[i].Tag != null)
                        {
                            l_nTagValue = Convert.ToInt32(m_ListViewPortfolio.Items[i].Tag);
                        }
                        if (ValidateEntry(m_ListViewPortfolio.Items[i].Name, l_nTagValue) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.Items[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.Items[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                    else
                    {
                        // addded if for checking condition
                        if (m_ListViewPortfolio.SelectedItems[i].Tag != null)
                        {
                            l_nTagValue = Convert.ToInt32(m_ListViewPortfolio.SelectedItems[i].Tag);
                        }
                        if (ValidateEntry(m_ListViewPortfolio.SelectedItems[i].Name, l_nTagValue) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.SelectedItems[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.SelectedItems[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                }
                else
                if (m_strProfileType == "Ticker")
                {
                    // The Ticker cap comes from CUIFunctions.MaxSymbolAllowedInTicker.
                    if (l_nPortfolioCount >= CUIFunctions.MaxSymbolAllowedInTicker)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }

                    if (f_nSelectAll == 1)
                    {
                        // The one-argument ValidateEntry ignores Tag, so a duplicate is just
                        // skipped, with no contract type update.
                        if (ValidateEntry(m_ListViewPortfolio.Items[i].Name) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.Items[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.Items[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                    else
                    {
                        if (ValidateEntry(m_ListViewPortfolio.SelectedItems[i].Name) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.SelectedItems[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.SelectedItems[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                }
                else
                if (m_strProfileType == "ExcelWatch")
                {
                    // ExcelWatch caps the portfolio at 25 rows and does only the plain duplicate
                    // check.
                    if (l_nPortfolioCount >= 25)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }

                    if (f_nSelectAll == 1)
                    {
                        if (ValidateEntry(m_ListViewPortfolio.Items[i].Name) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.Items[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.Items[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                    else
                    {
                        if (ValidateEntry(m_ListViewPortfolio.SelectedItems[i].Name) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.SelectedItems[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.SelectedItems[i].Name;
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                }
                else
                    if (m_strProfileType == "Alerts")
                {
                    // Alerts caps the portfolio at 100 rows.
                    if (l_nPortfolioCount >= 100)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 0;
                    }

                    if (f_nSelectAll == 1)
                    {
                        if (ValidateEntry(m_ListViewPortfolio.Items[i].Name) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.Items[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.Items[i].Name;
                            Button l_BtnSet;
                            l_BtnSet = new Button();
                            // Each row added in Alerts mode gets its own flat alert button, built
                            // the same way as in DisplayDGCXFNOScripInfo.
                            l_BtnSet.Size = new Size(25, 20);
                            l_BtnSet.FlatStyle = FlatStyle.Flat;
                            l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            // The key is taken from the newly added portfolio row, so the click
                            // handler can find it by Name.
                            l_BtnSet.AccessibleName = m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name;
                            l_BtnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            // The button is embedded in the MARKETWATCH_CLOSE_POS column, which
                            // exists only when InitializeListViewControlColumns ran in Alerts
                            // mode.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.
                            m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nPortfolioCount, DockStyle.None);
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                    else
                    {
                        if (ValidateEntry(m_ListViewPortfolio.SelectedItems[i].Name) == 0)
                        {
                            m_ListViewCreatePortfolio.Items.Add((ListViewItem)m_ListViewPortfolio.SelectedItems[i].Clone());
                            m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name = m_ListViewPortfolio.SelectedItems[i].Name;
                            Button l_BtnSet;
                            l_BtnSet = new Button();
                            l_BtnSet.Size = new Size(25, 20);
                            l_BtnSet.FlatStyle = FlatStyle.Flat;
                            l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            l_BtnSet.AccessibleName = m_ListViewCreatePortfolio.Items[l_nPortfolioCount].Name;
                            l_BtnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.
                            m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nPortfolioCount, DockStyle.None);
                            m_nPortfolioCheck = 1;
                            ++l_nPortfolioCount;
                        }
                    }
                }
            }
            // Returns 0 whether rows were added, the cap stopped the loop, or the profile type
            // matched none of the branches.
            return 0;
        }
        /// <summary>
        /// To validate Entry
        /// </summary>
        public Int16 ValidateEntry(string f_strListViewSelectedItemName, int f_nContractType)
        {
            // An empty portfolio accepts the entry without a lookup.
            if (m_ListViewCreatePortfolio.Items.Count == 0)
            {
                return 0;
            }
            // IndexOfKey matches the item Name, which is the pipe-joined key, and returns -1 when
            // the key is absent.
            int l_nIndexValue = m_ListViewCreatePortfolio.Items.IndexOfKey(f_strListViewSelectedItemName);
            if (l_nIndexValue >= 0)
            {
                // For a duplicate, a NEAR, NEXT or FAR contract type replaces the existing row's
                // Tag, marking the portfolio changed when it differs, but the entry is still
                // rejected with -1 so no second row is added.
                if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.FAR) ||
                    f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR) ||
                    f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
                {
                    // For example, if the existing row's Tag is NEAR and FAR arrives, the
                    // portfolio is marked changed and the Tag becomes FAR. If NEAR arrives again,
                    // only the Tag is rewritten.
                    if (f_nContractType != Convert.ToInt32(m_ListViewCreatePortfolio.Items[l_nIndexValue].Tag))
                    {
                        m_nPortfolioCheck = 1;
                    }
                    m_ListViewCreatePortfolio.Items[l_nIndexValue].Tag = f_nContractType;
                }
                return (Int16)(-1);
            }
            return 0;
        }
        /// <summary>
        /// To validate Entry
        /// </summary>
        public Int16 ValidateEntry(string f_strListViewSelectedItemName)
        {
            // Plain duplicate check used by the Ticker, ExcelWatch and Alerts profiles; it never
            // touches Tag or m_nPortfolioCheck.
            if (m_ListViewCreatePortfolio.Items.Count == 0)
            {
                return 0;
            }
            int l_nIndexValue = m_ListViewCreatePortfolio.Items.IndexOfKey(f_strListViewSelectedItemName);
            if (l_nIndexValue >= 0)
            {
                // A key already in the portfolio is rejected with -1.
                return (Int16)(-1);
            }
            return 0;
        }
 
        /// <summary>
        /// Process the profile search info.
        /// </summary>
        /// <returns>
        /// return 0 on success 
        /// </returns>
        /// 
        public Int16 ProcessProfileSearchInfo(int f_nSegmentId, int f_nInstrumentType, CLINKLIST f_objLinkList)
        {
            //to disable the Add all button in portfolio and remove all button in create portfolio
            if (m_ListViewPortfolio.Items.Count <= 0)
            {
                // Add All is disabled before filling when the search list is empty, and is enabled
                // again below only if rows are present afterwards.
                m_BtnAddAll.Enabled = false;
            }
            if (m_ListViewCreatePortfolio.Items.Count <= 0)
            {
                m_BtnRemoveAll.Enabled = false;
            }
            // FillData receives the segment, the instrument type and the record list. On -1 the
            // error is logged and -1 is returned before the buttons are re-enabled.
            if (FillData(f_nSegmentId, f_nInstrumentType, f_objLinkList) == -1)
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "ProcessProfileSearchInfo()",
                    "FillData() failed.", (short)CENUM_LOGFILE_SEVERITY.ERROR);
                return -1;
            }
            //to show a message when no search/search by string found
            if (f_objLinkList.GetNoOfNodes() == 0)
            {
                // The "No Record(s) Found" warning appears only in the Search view type, and only
                // when the record list itself has zero nodes.
                if (m_strViewType == "Search")
                {
                    CTopMostMessageBox.Show("No Record(s) Found", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            // to enable the Add allbuton in portfolio window if contents are present 
            if (m_ListViewPortfolio.Items.Count > 0)
            {
                // Add All is enabled when the search list now has rows.
                m_BtnAddAll.Enabled = true;
            }
            // to enable the remove all button in create portfolio window if contents are present 
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                // Remove All is enabled when the portfolio list has rows.
                m_BtnRemoveAll.Enabled = true;
            }
            // Returns 0 once FillData has succeeded.
            return 0;
        }
        
        #endregion
    }
}
