/*
 * Builds rows in a portfolio search or portfolio-creation list view from linked lists of ICEX, MCX
 * and NCDEX scrip master nodes. Each method walks its list and appends one row for each node whose
 * FT code is non-zero, and gives the row a pipe-delimited key in its Name. In the Alerts profile
 * of the create-portfolio view, the row also gets an embedded alert button that carries that key.
 * All four methods share m_nExecutedFlag: when it is 1, the next call clears it and adds nothing.
 * The F&O variants drop contracts whose expiry falls before the market-watch date from
 * m_eventGetTimeStamp, and most variants then sort a PortfolioSearch view on the expiry column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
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
using ZALVORIX;
using TorveZo;
using System.Data.OleDb;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends ICEX spot scrips to the list view and always returns 0. No expiry filtering is
        /// done, so every ICEX node with a non-zero FT code becomes a row, with a blank expiry
        /// column.
        /// </summary>
        private short DisplayICEXSpotScripInfo(CLINKLIST f_objLinkListMCXFAOScripInfo, CListViewControl f_objListView)
        {
            // A flag value of 1 makes this call a no-op that only resets it to 0, so exactly one
            // pending display is skipped and the following call runs normally.
            if (m_nExecutedFlag == 1)
            {
               m_nExecutedFlag = 0;
                return 0;
            }
            // Starts at the current row count because rows are appended after any existing ones;
            // it always equals the index of the item that the next Items.Add creates.
            int nItemIndex = f_objListView.Items.Count;
            string lvName;
            lvName = f_objListView.Name;
            // Nodes are fetched by position, so the list's node count is read again before each
            // pass.
            for (int nScripInfo = 0; nScripInfo < f_objLinkListMCXFAOScripInfo.GetNoOfNodes(); nScripInfo++)
            {
                object objNode = f_objLinkListMCXFAOScripInfo.GetNode(nScripInfo);
                CTickerPlantICEXScripInfo objLorvadexScripInfo = new CTickerPlantICEXScripInfo();

                // The type test is an exact runtime-type match against a fresh instance, so a
                // derived type would not match; in this method, non-matching nodes are skipped
                // without a row.
                if (objNode.GetType() == objLorvadexScripInfo.GetType())
                {
                    DateTime dtMarketWatchInitialTime = new DateTime(1980, 1, 1);
                    DateTime dtMarketWatchLastTime = new DateTime(1980, 1, 1);

                    string expiryinDate = "";
                    int marketWatchLastTime = 0;

                    // When m_eventGetTimeStamp is null, marketWatchLastTime stays 0. Spot rows do not use it, but
                    // the F&O variants then compare against 1 Jan 1980.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref marketWatchLastTime);
                    }
                    objLorvadexScripInfo = (CTickerPlantICEXScripInfo)objNode;
                    // Nodes with an FT code of 0 produce no row, and nItemIndex is not advanced
                    // for them.
                    if (objLorvadexScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Column layout is exchange, segment, symbol, a blank column, expiry
                        // (column 4), then two blank columns; later sorting relies on expiry being
                        // at index 4.
                        f_objListView.Items.Add("ICEX");
                        f_objListView.Items[nItemIndex].SubItems.Add("SPOT");
                        f_objListView.Items[nItemIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btSymbol));
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        // Still the initial empty string here, because spot rows never compute an
                        // expiry.
                        f_objListView.Items[nItemIndex].SubItems.Add(expiryinDate);
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");

                        // Only the PortfolioSearch view stores the contract-type combo choice in
                        // the row Tag, as an Int32.
                        if ((lvName) == "PortfolioSearch")
                        {
                            // With no combo selection (SelectedIndex of -1), the Tag is left unset
                            // for this row.
                            if (m_ComboContractType.SelectedIndex >= 0)
                            {

                                // If a label is missing from the combo items, IndexOf returns -1,
                                // which can never equal a SelectedIndex that is already known to
                                // be 0 or more, so that branch is simply not taken.
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                                }
                            }
                        }

                        // The row key is segment|instrument type|1|FT code|unique
                        // identifier|symbol|expiry seconds|strike|option type, with trailing nulls
                        // stripped from the byte fields; the literal 1 marks a scrip row, where
                        // index rows use 2.
                        f_objListView.Items[nItemIndex].Name = objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                    objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' +
                                    objLorvadexScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                    CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btUniqueIdentifier) + '|' +
                                    CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btSymbol) + '|' +
                                    objLorvadexScripInfo.m_objScripDetail.m_nExpiryDate.ToString() + '|' +
                                    objLorvadexScripInfo.m_objScripDetail.m_nStrikePrice.ToString() + '|' +
                                    CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btOptionType);

                        // In the create-portfolio view outside the Alerts profile, the Tag holds
                        // the ContractType member as a string, unlike the Int32 Tag used by
                        // PortfolioSearch.
                        if (lvName == "m_ListViewCreatePortfolio")
                        {
                            if (m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[nItemIndex].Tag = ContractType.ToString();
                            }
                        }

                        // In the Alerts profile, a small flat button is embedded in the row
                        // instead of setting a Tag.
                        if (lvName == "m_ListViewCreatePortfolio")
                        {
                            if (m_strProfileType == "Alerts")
                            {
                                Button BtnSet = new Button();
                                BtnSet.Size = new System.Drawing.Size(25, 20);
                                BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance appearance = BtnSet.FlatAppearance;
                                // Border, checked, pressed and hover colours all match the list
                                // background, so only the Alert2 image stays visible in every
                                // button state.
                                appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                // This must run after the row Name has been assigned, because the
                                // key is copied into AccessibleName so that l_BtnSet_Click can
                                // tell which row was clicked.
                                BtnSet.AccessibleName = f_objListView.Items[nItemIndex].Name;
                                BtnSet.Click += new EventHandler(this.l_BtnSet_Click);
                                // The button is placed in the MARKETWATCH_CLOSE_POS column of the
                                // row that was just added, addressed by nItemIndex.
                                m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nItemIndex, DockStyle.None);
                            }
                        }
                        // The index advances only when a row was actually added, which keeps it in
                        // step with Items.Count.
                        nItemIndex = nItemIndex + 1;
                    }
                }
            }
            if (lvName == "PortfolioSearch")
            {
                // nItemIndex holds the total row count including earlier rows, so the sort also
                // runs when this call added nothing to a list that was already non-empty.
                if (nItemIndex != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    // The static time-column flag is raised before sorting column 4, the expiry
                    // column, in ascending order.
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }

            return 0;
        }

        /// <summary>
        /// Appends ICEX futures and options to the list view, keeping only contracts whose expiry
        /// date is on or after the market-watch date; it always returns 0.
        /// </summary>
        private short DisplayICEXFAOScripInfo(CLINKLIST f_objLinkListMCXFAOScripInfo, CListViewControl f_objListView)
        {
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int nItemIndex = f_objListView.Items.Count;
            string lvName;
            lvName = f_objListView.Name;
            for (int nScripInfo = 0; nScripInfo < f_objLinkListMCXFAOScripInfo.GetNoOfNodes(); nScripInfo++)
            {
                object objNode = f_objLinkListMCXFAOScripInfo.GetNode(nScripInfo);
                CTickerPlantICEXScripInfo objLorvadexScripInfo = new CTickerPlantICEXScripInfo();

                if (objNode.GetType() == objLorvadexScripInfo.GetType())
                {
                    // Expiry values and the market-watch timestamp are both treated as seconds
                    // counted from midnight on 1 Jan 1980.
                    DateTime gregdtRefDateTime = new DateTime(1980, 1, 1);
                    DateTime dtMarketWatchLastTime = new DateTime(1980, 1, 1);

                    string expiryinDate = "";
                    int marketWatchLastTime = 0;
                    string lastTimeDate1 = "";

                    // If m_eventGetTimeStamp is null, the cutoff date stays 1 Jan 1980, so every contract with a
                    // later expiry passes the filter.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref marketWatchLastTime);
                    }
                    objLorvadexScripInfo = (CTickerPlantICEXScripInfo)objNode;

                    if (objLorvadexScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Example: an m_nExpiryDate of 86400 gives 2 Jan 1980 00:00.
                        DateTime curDate = gregdtRefDateTime.AddSeconds(objLorvadexScripInfo.m_objScripDetail.m_nExpiryDate);
                        // Formats the date as day, abbreviated month and year, upper-cased, for
                        // example "02JAN1980"; the month abbreviation comes from the current
                        // culture.
                        expiryinDate = curDate.ToString("ddMMMyyyy").ToUpper();
                        // The display string is parsed back into a DateTime so that only the
                        // calendar date takes part in the comparison.
                        DateTime dtexpiryDate = Convert.ToDateTime(expiryinDate);
                        // Example: a marketWatchLastTime of 172800 gives 3 Jan 1980.
                        dtMarketWatchLastTime = dtMarketWatchLastTime.AddSeconds(marketWatchLastTime);
                        DateTime dtLastDate = dtMarketWatchLastTime.Date;
                        lastTimeDate1 = dtLastDate.ToString();

                        DateTime dtlastTimeDate = Convert.ToDateTime(lastTimeDate1);

                        // The comparison uses dates only, so the time of day on either side is
                        // ignored.
                        int cmp = dtMarketWatchLastTime.Date.CompareTo(dtexpiryDate.Date);
                        // Rows are kept when the market-watch date is on or before the expiry
                        // date. In the example above, 3 Jan is later than 2 Jan, so cmp is
                        // positive and that contract is dropped.
                        if (cmp < 0 || cmp == 0)
                        {
                            f_objListView.Items.Add("ICEX");
                            // The layout matches the spot rows, except that the segment reads F&O
                            // and column 4 carries the formatted expiry.
                            f_objListView.Items[nItemIndex].SubItems.Add("F&O");
                            f_objListView.Items[nItemIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btSymbol));
                            f_objListView.Items[nItemIndex].SubItems.Add("");
                            f_objListView.Items[nItemIndex].SubItems.Add(expiryinDate);
                            f_objListView.Items[nItemIndex].SubItems.Add("");
                            f_objListView.Items[nItemIndex].SubItems.Add("");
                            if ((lvName) == "PortfolioSearch")
                            {
                                if (m_ComboContractType.SelectedIndex >= 0)
                                {
                                    if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                    {
                                        f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                    {
                                        f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                                    }
                                    else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                    {
                                        f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                                    }
                                }
                            }
                            // The key uses the same nine-field scrip format as ICEX spot rows, so
                            // both kinds are parsed alike downstream.
                            f_objListView.Items[nItemIndex].Name = objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                        objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' +
                                        objLorvadexScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btUniqueIdentifier) + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btSymbol) + '|' +
                                        objLorvadexScripInfo.m_objScripDetail.m_nExpiryDate.ToString() + '|' +
                                        objLorvadexScripInfo.m_objScripDetail.m_nStrikePrice.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btOptionType);
                            if (lvName == "m_ListViewCreatePortfolio")
                            {
                                if (m_strProfileType != "Alerts")
                                {
                                    f_objListView.Items[nItemIndex].Tag = ContractType.ToString();
                                }
                            }
                            if (lvName == "m_ListViewCreatePortfolio")
                            {
                                if (m_strProfileType == "Alerts")
                                {
                                    Button BtnSet = new Button();
                                    BtnSet.Size = new System.Drawing.Size(25, 20);
                                    BtnSet.FlatStyle = FlatStyle.Flat;
                                    FlatButtonAppearance appearance = BtnSet.FlatAppearance;
                                    appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                    appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                    appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                    appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                    BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                    BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                    BtnSet.AccessibleName = f_objListView.Items[nItemIndex].Name;
                                    BtnSet.Click += new EventHandler(this.l_BtnSet_Click);
                                    m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nItemIndex, DockStyle.None);
                                }
                            }
                            // The increment sits inside the expiry filter, so filtered-out
                            // contracts leave no gap in the row indices.
                            nItemIndex = nItemIndex + 1;
                        }
                    }
                }
            }
            // The sort runs whenever the PortfolioSearch view holds any rows at all, as in the
            // spot method.
            if (lvName == "PortfolioSearch")
            {
                if (nItemIndex != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends MCX spot scrips and MCX index master records to the list view and always returns
        /// 0; unlike the other variants, it never sorts the view and never sets a row Tag.
        /// </summary>
        private short DisplayMCXSpotScripInfo(CLINKLIST f_objLinkListMCXSpotScripInfo, CListViewControl f_objListView)
        {
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int nItemIndex = f_objListView.Items.Count;
            string lvName;
            lvName = f_objListView.Name;
            for (int nScripInfo = 0; nScripInfo < f_objLinkListMCXSpotScripInfo.GetNoOfNodes(); nScripInfo++)
            {
                object objNode = f_objLinkListMCXSpotScripInfo.GetNode(nScripInfo);
                CTickerPlantMCXScripInfo objLorvadexScripInfo = new CTickerPlantMCXScripInfo();
                // Nodes that are not exactly MCX scrip info take the else branch and are cast to
                // the MCX index master type, so the list is expected to hold only these two types.
                if (objNode.GetType() == objLorvadexScripInfo.GetType())
                {
                    objLorvadexScripInfo = (CTickerPlantMCXScripInfo)objNode;
                    if (objLorvadexScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("MCX");
                        f_objListView.Items[nItemIndex].SubItems.Add("SPOT");
                        // The symbol column shows the instrument code here, not a symbol field.
                        f_objListView.Items[nItemIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objScripDetail.m_btInstrumentCode));
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        // Expiry and strike stay blank for MCX spot rows, so column 4 is empty.
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        // The scrip key here is shorter: segment|instrument type|1|FT
                        // code|instrument identifier, with the identifier written as a number.
                        f_objListView.Items[nItemIndex].Name = objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                    objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' +
                                    objLorvadexScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                    objLorvadexScripInfo.m_objScripDetail.m_nInstrumentIdentifier.ToString();
                        // Only the Alerts profile of the create-portfolio view adds anything
                        // beyond the row itself.
                        if (lvName == "m_ListViewCreatePortfolio")
                        {
                            if (m_strProfileType == "Alerts")
                            {
                                Button BtnSet = new Button();
                                BtnSet.Size = new System.Drawing.Size(25, 20);
                                BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance appearance = BtnSet.FlatAppearance;
                                appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                BtnSet.AccessibleName = f_objListView.Items[nItemIndex].Name;
                                BtnSet.Click += new EventHandler(this.l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nItemIndex, DockStyle.None);
                            }
                        }
                        nItemIndex = nItemIndex + 1;
                    }
                }
                else
                {
                    // Index records are shown as SPOT rows that use the index name as the symbol.
                    CTerminalMCXIndexMasterInfo objLorvadexIndexInfo = (CTerminalMCXIndexMasterInfo)objNode;
                    if (objLorvadexIndexInfo.m_objTerminalMCXIndexMaster.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("MCX");
                        f_objListView.Items[nItemIndex].SubItems.Add("SPOT");
                        f_objListView.Items[nItemIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objLorvadexIndexInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName));
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        // Index keys end after the FT code and carry 2 in the third field, which
                        // tells them apart from scrip keys that carry 1.
                        f_objListView.Items[nItemIndex].Name = objLorvadexIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                    objLorvadexIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 2.ToString() + '|' +
                                    objLorvadexIndexInfo.m_objTerminalMCXIndexMaster.m_nFTCode.ToString();
                        if (lvName == "m_ListViewCreatePortfolio")
                        {
                            if (m_strProfileType == "Alerts")
                            {
                                Button BtnSet = new Button();
                                BtnSet.Size = new System.Drawing.Size(25, 20);
                                BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance appearance = BtnSet.FlatAppearance;
                                appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                BtnSet.AccessibleName = f_objListView.Items[nItemIndex].Name;
                                BtnSet.Click += new EventHandler(this.l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nItemIndex, DockStyle.None);
                            }
                        }
                        nItemIndex = nItemIndex + 1;
                    }
                }
            }
            // No sort step follows, so MCX rows stay in list order after any rows already present.
            return 0;
        }
        /// <summary>
        /// Appends NCDEX futures and options, with strike and option-type columns, plus NCDEX index
        /// records, to the list view. Scrips are filtered by expiry in the same way as ICEX
        /// F&amp;O, and the method always returns 0.
        /// </summary>
        private short DisplayNCDEXFAOScripInfo(CLINKLIST f_objLinkListNCDEXFAOScripInfo, CListViewControl f_objListView)
        {
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int nItemIndex = f_objListView.Items.Count;
            string lvName;
            lvName = f_objListView.Name;
            for (int nScripInfo = 0; nScripInfo < f_objLinkListNCDEXFAOScripInfo.GetNoOfNodes(); nScripInfo++)
            {
                object objNode = f_objLinkListNCDEXFAOScripInfo.GetNode(nScripInfo);
                CTickerPlantNCDEXScripInfo objLorvadexScripInfo = new CTickerPlantNCDEXScripInfo();

                if (objNode.GetType() == objLorvadexScripInfo.GetType())
                {
                    DateTime gregdtRefDateTime = new DateTime(1980, 1, 1);
                    DateTime dtMarketWatchLastTime = new DateTime(1980, 1, 1);

                    string expiryinDate = "";
                    int marketWatchLastTime = 0;
                    string lastTimeDate1 = "";
                    string strGroup = "";
                    double iStrikePrice = 0;
                    string sStrikePrice = "";

                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref marketWatchLastTime);
                    }
                    objLorvadexScripInfo = (CTickerPlantNCDEXScripInfo)objNode;

                    // The option type becomes the group column; the value "XX" is carried through
                    // here and blanked before it is displayed.
                    if (CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_btOptionType) != "XX")
                    {
                        strGroup = CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_btOptionType);
                    }
                    else
                    {
                        strGroup = "XX";
                    }

                    // A strike of 0 leaves sStrikePrice empty, so the strike column shows nothing
                    // for those contracts.
                    if (objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice != 0)
                    {
                        // The stored strike is scaled by 100. Example: 123456 becomes 1234.56 and
                        // displays as "1234.56", while 150000 displays as "1500.00".
                        iStrikePrice = Math.Round(((double)objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice / 100), 4);
                        sStrikePrice = iStrikePrice.ToString("0.00");
                    }
                    if (objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                    {
                        // Uses the same 1980 seconds-based expiry decoding and the same date-only
                        // filter as the ICEX F&O method.
                        DateTime curDate = gregdtRefDateTime.AddSeconds(objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate);
                        expiryinDate = curDate.ToString("ddMMMyyyy").ToUpper();


                        DateTime dtexpiryDate = Convert.ToDateTime(expiryinDate);
                        dtMarketWatchLastTime = dtMarketWatchLastTime.AddSeconds(marketWatchLastTime);
                        DateTime dtLastDate = dtMarketWatchLastTime.Date;
                        lastTimeDate1 = dtLastDate.ToString();

                        DateTime dtlastTimeDate = Convert.ToDateTime(lastTimeDate1);

                        int cmp = dtMarketWatchLastTime.Date.CompareTo(dtexpiryDate.Date);
                        // Contracts expiring before the market-watch date are skipped, and no row
                        // index is used for them.
                        if (cmp < 0 || cmp == 0)
                        {
                            f_objListView.Items.Add("NCDEX");
                            f_objListView.Items[nItemIndex].SubItems.Add("F&O");
                            f_objListView.Items[nItemIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_btSymbol));
                            f_objListView.Items[nItemIndex].SubItems.Add("");
                            f_objListView.Items[nItemIndex].SubItems.Add(expiryinDate);
                            // Column 5 holds the formatted strike, so NCDEX rows have one more
                            // populated column than ICEX rows.
                            f_objListView.Items[nItemIndex].SubItems.Add(sStrikePrice);
                            // Unlike the ICEX methods, the combo selection is written to the Tag
                            // for every view, not only PortfolioSearch. In the non-Alerts
                            // create-portfolio view it is then overwritten with the ContractType
                            // string.
                            if (m_ComboContractType.SelectedIndex >= 0)
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[nItemIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                                }
                            }

                            // The NCDEX key differs from the ICEX layout: segment|instrument
                            // type|1|FT code|instrument name|expiry|strike|option type|N|symbol,
                            // with the symbol last.
                            f_objListView.Items[nItemIndex].Name = objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                        objLorvadexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' +
                                        objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_nFTCode.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName) + '|' +
                                        objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate.ToString() + '|' +
                                        objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_btOptionType) + '|' +
                                        'N' + '|' + CCommonFunctions.RemoveTrailingNullChar(objLorvadexScripInfo.m_objTickerPlantSCripDetail.m_btSymbol);

                            // "XX" is shown as a blank group, while any other option type is shown
                            // as is.
                            if (strGroup == "XX")
                            {
                                strGroup = "";
                            }

                            // Added after the Tag and Name are set, this is still the seventh
                            // sub-item (index 6), because sub-items are appended in call order.
                            f_objListView.Items[nItemIndex].SubItems.Add(strGroup);

                            if (lvName == "m_ListViewCreatePortfolio")
                            {
                                if (m_strProfileType != "Alerts")
                                {
                                    f_objListView.Items[nItemIndex].Tag = ContractType.ToString();
                                }
                            }
                            if (lvName == "m_ListViewCreatePortfolio")
                            {
                                if (m_strProfileType == "Alerts")
                                {
                                    Button BtnSet = new Button();
                                    BtnSet.Size = new System.Drawing.Size(25, 20);
                                    BtnSet.FlatStyle = FlatStyle.Flat;
                                    FlatButtonAppearance appearance = BtnSet.FlatAppearance;
                                    appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                    appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                    appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                    appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                    BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                    BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                    BtnSet.AccessibleName = f_objListView.Items[nItemIndex].Name;
                                    BtnSet.Click += new EventHandler(this.l_BtnSet_Click);
                                    m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nItemIndex, DockStyle.None);
                                }
                            }
                            nItemIndex = nItemIndex + 1;
                        }
                    }
                }
                else
                {
                    // Non-scrip nodes are cast to NCDEX index master records, so the list is
                    // expected to hold only these two types.
                    CTickerPlantNCDEXIndexMasterInfo objLorvadexIndexInfo = (CTickerPlantNCDEXIndexMasterInfo)objNode;
                    if (objLorvadexIndexInfo.m_objNCDEXIndexMasterRecord.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("NCDEX");
                        // Index rows are labelled F&O and are never filtered by expiry; their
                        // expiry and strike columns stay blank.
                        f_objListView.Items[nItemIndex].SubItems.Add("F&O");
                        f_objListView.Items[nItemIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objLorvadexIndexInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName));
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        f_objListView.Items[nItemIndex].SubItems.Add("");
                        // As with MCX indices, the key is segment|instrument type|2|FT code.
                        f_objListView.Items[nItemIndex].Name = objLorvadexIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                    objLorvadexIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 2.ToString() + '|' +
                                    objLorvadexIndexInfo.m_objNCDEXIndexMasterRecord.m_nFTCode.ToString();
                        if (lvName == "m_ListViewCreatePortfolio")
                        {
                            if (m_strProfileType == "Alerts")
                            {
                                Button BtnSet = new Button();
                                BtnSet.Size = new System.Drawing.Size(25, 20);
                                BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance appearance = BtnSet.FlatAppearance;
                                appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                BtnSet.AccessibleName = f_objListView.Items[nItemIndex].Name;
                                BtnSet.Click += new EventHandler(this.l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nItemIndex, DockStyle.None);
                            }
                        }
                        nItemIndex = nItemIndex + 1;
                    }
                }
            }
            // Sorting on the expiry column applies here as in the ICEX methods, with NCDEX index
            // rows having a blank value in that column.
            if (lvName == "PortfolioSearch")
            {
                if (nItemIndex != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
    }
}
