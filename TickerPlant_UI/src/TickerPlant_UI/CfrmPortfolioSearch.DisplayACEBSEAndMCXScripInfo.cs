/*
 * Fills the portfolio search and create-portfolio list views with rows built from linked lists of
 * scrip records for the ACE, BSE equity, MCX F&O and BSE commodity F&O feeds, and adds placeholder
 * blank rows. Each display method appends after the rows already in the view. Most branches skip
 * records whose FT code is 0, and dated contracts are dropped once the trade date from
 * m_eventGetTimeStamp passes their expiry. Every row gets a pipe-separated key in its Name, and in
 * the "Alerts" profile each row added to the create-portfolio view also gets an embedded alert
 * button carrying that key. The "PortfolioSearch" view is sorted on its expiry column after
 * filling, and the form field m_nExecutedFlag links the calls: the BSE commodity method sets it
 * when the search view ends up empty, and the next ACE, MCX or BSE commodity call then returns at
 * once and clears it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_TPContributors;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_BSEINX;
using TickerPlant_DGCX;
using TickerPlant_SMX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_GBOT;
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
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TorveZo;
using TickerPlant_DerivativePricer;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;


namespace TickerPlant_UI
{
    /// <summary>
    /// Allows to add/delete script into portfolio(selection folder) by using the search options.
    /// </summary>
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region PrivateMethods
        #region ScripDisplay
        /// <summary>
        /// Displays the blank rows in the list view
        /// </summary>
        /// <returns></returns>
        public short DisplayBlankItem()
        {
            // nIndex is the item count before the add, so it is the index of the row appended
            // next. The row holds "BLANK" plus six "-----" cells, seven columns in all. Its Name
            // is "Blank" followed by m_nBlankRowCount, which is bumped afterwards: with the
            // counter at 3 the row is named "Blank3" and the counter becomes 4, so consecutive
            // blank rows get different names. Only m_ListViewCreatePortfolio is touched, and the
            // result is always 0.
            int nIndex = m_ListViewCreatePortfolio.Items.Count;
            string s = "Blank" + m_nBlankRowCount.ToString();

            m_ListViewCreatePortfolio.Items.Add("BLANK");
            m_ListViewCreatePortfolio.Items[nIndex].SubItems.Add("-----");
            m_ListViewCreatePortfolio.Items[nIndex].SubItems.Add("-----");
            m_ListViewCreatePortfolio.Items[nIndex].SubItems.Add("-----");
            m_ListViewCreatePortfolio.Items[nIndex].SubItems.Add("-----");
            m_ListViewCreatePortfolio.Items[nIndex].SubItems.Add("-----");
            m_ListViewCreatePortfolio.Items[nIndex].SubItems.Add("-----");
            m_ListViewCreatePortfolio.Items[nIndex].Name = s;
            m_nBlankRowCount = m_nBlankRowCount + 1;


            return (0);
        }


        /// <summary>
        /// Represents m_objLinkListACEFAOScripInfo store in the form of linklist object.
        /// </summary>
        /// <param name="f_objLinkListACEFAOScripInfo">Explains the description of  LinkList Object</param>
        /// <param name="f_objListView">Explains the description of  Constant List</param>
        /// <returns></returns>
        private short DisplayACEFAOScripInfo(CLINKLIST f_objLinkListACEFAOScripInfo, CListViewControl f_objListView)
        {
            // When m_nExecutedFlag is 1, which DisplayBSECOMFAOScripInfo sets after leaving the
            // search view empty, this call adds nothing and resets the flag to 0. The skip
            // therefore lasts for one call only.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int nRowCounter;
            // Starting from the current item count, nRowCounter grows only when a row is appended,
            // so Items[nRowCounter] always addresses the row just added and rows from earlier
            // calls stay in place.
            nRowCounter = f_objListView.Items.Count;
            string strListViewName;
            strListViewName = f_objListView.Name;
            for (int nRecordCounter = 0; nRecordCounter < f_objLinkListACEFAOScripInfo.GetNoOfNodes(); nRecordCounter++)
            {
                object objTempACEFAOScripInfo = f_objLinkListACEFAOScripInfo.GetNode(nRecordCounter);
                CTickerPlantACEScripInfo objACEFAOScripInfo = new CTickerPlantACEScripInfo();
                // The runtime types must match exactly, so a subclass or any other node type is
                // skipped silently; the freshly made instance only supplies the type to compare
                // against.
                if (objTempACEFAOScripInfo.GetType() == objACEFAOScripInfo.GetType())
                {
                    DateTime objDateTimeRef = new DateTime(1980, 1, 1);
                    /// For Expiry Date convertion
                    DateTime objDateTimeExpiry = new DateTime(1980, 1, 1);
                    /// For Date convertion
                    string strDate = "";
                    /// store the string of the date
                    int nTimeStamp = 0;
                    /// To store the time
                    int nSecurityType = 0;
                    /// To store the security type
                    string strSecurityType = "";
                    string strTimeString = "";
                    if (this.m_eventGetTimeStamp != null)
                    {
                        // Without a subscriber nTimeStamp stays 0, which makes the trade date 1
                        // January 1980 and lets every F&O contract with a later expiry through the
                        // filter. The event is raised again for each matching node.
                        m_eventGetTimeStamp(ref nTimeStamp);
                    }
                    objACEFAOScripInfo = (CTickerPlantACEScripInfo)objTempACEFAOScripInfo;
                    if (objACEFAOScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Both the expiry and the message timestamp are seconds counted from 1
                        // January 1980. For example, an expiry of 86400 gives 2 January 1980,
                        // formatted and upper-cased as "02JAN1980" in an English culture.
                        objDateTimeExpiry = objDateTimeRef.AddSeconds(objACEFAOScripInfo.m_objScripDetail.m_nExpiryDate);
                        strDate = objDateTimeExpiry.ToString("ddMMMyyyy").ToUpper();
                        DateTime objExpirationDate;
                        // The expiry is reread from its formatted text, which carries no time of
                        // day, so the later check compares whole days.
                        objExpirationDate = Convert.ToDateTime(strDate);

                        //TimeStamp of the message
                        objDateTimeRef = objDateTimeRef.AddSeconds(nTimeStamp);
                        DateTime objTradeDate;
                        objTradeDate = objDateTimeRef.Date;
                        strTimeString = objTradeDate.ToString();

                        // checking with expiry date
                        string strInstType;
                        strInstType = ((ComboBox)m_ComboInstrumentType).Text;

                        nSecurityType = objACEFAOScripInfo.m_objScripDetail.m_nSecurityType;

                        // Security type 0 maps to Spot, 1 to F&O, and every other value, negatives
                        // included, to Spread. The label is shown in column 1 and decides whether
                        // the expiry filter and the expiry column apply.
                        if (nSecurityType == 0)
                            strSecurityType = "Spot";
                        else if (nSecurityType == 1)
                            strSecurityType = "F&O";
                        else
                            strSecurityType = "Spread";

                        System.Convert.ToDateTime(strTimeString);
                        int nDateCheck;

                        // CompareTo is negative or zero when the trade day is on or before the
                        // expiry day. An F&O contract expiring on 10 JAN is therefore listed
                        // through 10 JAN and dropped from 11 JAN, while Spot and Spread rows are
                        // listed regardless of date.
                        nDateCheck = objDateTimeRef.Date.CompareTo(objExpirationDate.Date);
                        if (nDateCheck < 0 || nDateCheck == 0 || strSecurityType == "Spot" || strSecurityType == "Spread")
                        {
                            // The columns are exchange, security type, symbol, an empty column,
                            // expiry, and two empty columns. The expiry sits at index 4, the
                            // column sorted later, and Spot and Spread rows leave it empty.
                            f_objListView.Items.Add("ACE");
                            f_objListView.Items[nRowCounter].SubItems.Add(strSecurityType);
                            f_objListView.Items[nRowCounter].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objACEFAOScripInfo.m_objScripDetail.m_btSymbol));
                            f_objListView.Items[nRowCounter].SubItems.Add("");

                            if (strSecurityType != "Spot" && strSecurityType != "Spread")
                            {
                                f_objListView.Items[nRowCounter].SubItems.Add(strDate);
                            }
                            else
                            {
                                f_objListView.Items[nRowCounter].SubItems.Add("");
                            }
                            f_objListView.Items[nRowCounter].SubItems.Add("");
                            f_objListView.Items[nRowCounter].SubItems.Add("");

                            // In the search view the chosen NEAR, NEXT or FAR item is stored in
                            // Tag as the int value of the matching ContractType constant. A
                            // selection matching none of the three leaves Tag unset, and with no
                            // selection (index -1) the block is skipped.
                            if (strListViewName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEARCONTRACT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXTCONTRACT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.FARCONTRACT);
                                }
                            }
                            // The key is segment id, instrument type, a literal 1, FT code, unique
                            // identifier and symbol, joined by '|' with trailing nulls removed
                            // from the text fields. Keys built elsewhere in this class have four,
                            // eight or ten fields depending on the source, against six here.
                            f_objListView.Items[nRowCounter].Name = (objACEFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                                            + objACEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                                            + (1).ToString() + '|'
                                                                            + objACEFAOScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|'
                                                                            + CCommonFunctions.RemoveTrailingNullChar(objACEFAOScripInfo.m_objScripDetail.m_btUniqueIdentifier) + '|'
                                                                            + CCommonFunctions.RemoveTrailingNullChar(objACEFAOScripInfo.m_objScripDetail.m_btSymbol));

                            // In the create-portfolio view outside the Alerts profile, Tag
                            // receives ContractType as a string, whereas the search view stores an
                            // int. Tag's type therefore depends on which view holds the row.
                            if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                                f_objListView.Items[nRowCounter].Tag = ContractType.ToString();

                            if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                // The flat button takes the list's back colour for its border, its
                                // background and its pressed, hover and checked states, so only
                                // the Alert2 image stands out. It is 25 by 20 pixels, its
                                // AccessibleName carries the row key, and l_BtnSet_Click handles
                                // its clicks. It is embedded in m_ListViewCreatePortfolio at the
                                // MARKETWATCH_CLOSE_POS column of the row just added.
                                Button objButton = new Button();
                                objButton.Size = new Size(25, 20);
                                objButton.FlatStyle = FlatStyle.Flat;
                                System.Windows.Forms.FlatButtonAppearance objFlatStyle = objButton.FlatAppearance;
                                objFlatStyle.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                                objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                objButton.AccessibleName = f_objListView.Items[nRowCounter].Name;
                                objButton.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRowCounter, DockStyle.None);
                            }
                            nRowCounter++;
                        }
                    }
                }
            }
            // Sorting happens once, after all rows are added, and only in the search view when it
            // holds at least one item. m_bIsTimeColumnUnderSorting is static, so setting it
            // affects every CListViewControl; it is set before column 4, the expiry column, is
            // sorted ascending.
            if (strListViewName == "PortfolioSearch" && nRowCounter != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return (0);
        }


        /// <summary>
        /// Represents DisplayBSEEQScripInfo method to store the BSEEQ scrips or IndexInfo in the format of linkList.
        /// </summary>
        /// <param name="f_objLinkListBSEEQScripInfo">Explains the description of  LinkList Object</param>
        /// <param name="f_objListView">Explains the description of  Constant List</param>
        /// <returns></returns>
        private short DisplayBSEEQScripInfo(CLINKLIST f_objLinkListBSEEQScripInfo, CListViewControl f_objListView)
        {
            // This method has no m_nExecutedFlag check, no date filter and no sort, so it runs on
            // every call and lists equity rows whatever the date.
            int nRowCounter;
            nRowCounter = f_objListView.Items.Count;
            string strListViewName;
            strListViewName = f_objListView.Name;
            for (int nRecordCounter = 0; nRecordCounter < f_objLinkListBSEEQScripInfo.GetNoOfNodes(); nRecordCounter++)
            {
                object objTempBSEEQScripInfo = f_objLinkListBSEEQScripInfo.GetNode(nRecordCounter);
                CTickerPlantBSEEQScripInfo objBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                // Three node kinds are handled. An exact CTickerPlantBSEEQScripInfo becomes a
                // scrip row, a node whose full type name is
                // TickerPlant_BSE.CTerminalGarnoTecMasterInfo becomes an index row, and anything
                // else falls to the market breadth branch.
                if (objTempBSEEQScripInfo.GetType() == objBSEEQScripInfo.GetType())
                {
                    objBSEEQScripInfo = (CTickerPlantBSEEQScripInfo)objTempBSEEQScripInfo;
                    // Scrip rows with FT code 0 are skipped. The scrip id is decoded as ASCII
                    // straight from its bytes, while the group name has its trailing nulls removed
                    // and goes in column 3.
                    if (objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode != 0)
                    {
                        string strGroupName = CCommonFunctions.RemoveTrailingNullChar(objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                        // Equity rows show the exchange, "EQUITY", the scrip id and the group
                        // name, followed by three empty columns, so there is no expiry value in
                        // column 4.
                        f_objListView.Items.Add("BSE");
                        f_objListView.Items[nRowCounter].SubItems.Add("EQUITY");
                        f_objListView.Items[nRowCounter].SubItems.Add(System.Text.Encoding.ASCII.GetString(objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId));
                        f_objListView.Items[nRowCounter].SubItems.Add(strGroupName);
                        f_objListView.Items[nRowCounter].SubItems.Add("");
                        f_objListView.Items[nRowCounter].SubItems.Add("");
                        f_objListView.Items[nRowCounter].SubItems.Add("");
                        // The key has four fields: segment id, instrument type, a literal 1 and FT
                        // code. Index rows put 3 in the third field instead.
                        f_objListView.Items[nRowCounter].Name = (objBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                                        + objBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                                        + (1).ToString() + '|'
                                                                        + objBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode.ToString());
                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button objButton = new Button();
                            objButton.Size = new Size(25, 20);
                            objButton.FlatStyle = FlatStyle.Flat;
                            System.Windows.Forms.FlatButtonAppearance objFlatStyle = objButton.FlatAppearance;
                            objFlatStyle.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                            objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            objButton.AccessibleName = f_objListView.Items[nRowCounter].Name;
                            objButton.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRowCounter, DockStyle.None);
                        }
                        nRowCounter++;
                    }
                }
                else if (objTempBSEEQScripInfo.GetType().ToString() == "TickerPlant_BSE.CTerminalGarnoTecMasterInfo")
                {
                    CTerminalGarnoTecMasterInfo objBSEEQIndexMasterInfo = new CTerminalGarnoTecMasterInfo();

                    objBSEEQIndexMasterInfo = (CTerminalGarnoTecMasterInfo)f_objLinkListBSEEQScripInfo.GetNode(nRecordCounter);
                    f_objListView.Items.Add("BSE");
                    f_objListView.Items[nRowCounter].SubItems.Add("EQUITY");
                    f_objListView.Items[nRowCounter].SubItems.Add(System.Text.Encoding.ASCII.GetString(objBSEEQIndexMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName));
                    f_objListView.Items[nRowCounter].SubItems.Add("");
                    f_objListView.Items[nRowCounter].SubItems.Add("");
                    f_objListView.Items[nRowCounter].SubItems.Add("");
                    f_objListView.Items[nRowCounter].SubItems.Add("");
                    // Index rows are keyed with 3 as the third field. For example, segment 1,
                    // instrument type 2 and FT code 500 give "1|2|3|500".
                    f_objListView.Items[nRowCounter].Name = (objBSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString()
                                                                        + '|' + objBSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                                                                        + '|' + (3).ToString()
                                                                        + '|' + objBSEEQIndexMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode.ToString());


                    if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button objButton = new Button();
                        objButton.Size = new Size(25, 20);
                        objButton.FlatStyle = FlatStyle.Flat;
                        System.Windows.Forms.FlatButtonAppearance objFlatStyle = objButton.FlatAppearance;
                        objFlatStyle.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        objFlatStyle.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        objFlatStyle.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        objFlatStyle.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                        objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        objButton.AccessibleName = f_objListView.Items[nRowCounter].Name;
                        objButton.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRowCounter, DockStyle.None);
                    }
                    nRowCounter++;
                }
                else
                {
                    // In the Ticker profile these remaining nodes are skipped. Otherwise each is
                    // cast to CTickerPlantEquityMarketBreadthIndicatorInfo, and a node of any
                    // other type throws InvalidCastException here.
                    if (m_strProfileType != "Ticker")
                    {
                        CTickerPlantEquityMarketBreadthIndicatorInfo objEquityMarketBreadthMasterInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                        objEquityMarketBreadthMasterInfo = (CTickerPlantEquityMarketBreadthIndicatorInfo)f_objLinkListBSEEQScripInfo.GetNode(nRecordCounter);
                        f_objListView.Items.Add("BSE");
                        f_objListView.Items[nRowCounter].SubItems.Add("EQUITY");
                        f_objListView.Items[nRowCounter].SubItems.Add(System.Text.Encoding.ASCII.GetString(objEquityMarketBreadthMasterInfo.m_btSymbolDescription));
                        f_objListView.Items[nRowCounter].SubItems.Add("");
                        f_objListView.Items[nRowCounter].SubItems.Add("");
                        f_objListView.Items[nRowCounter].SubItems.Add("");
                        f_objListView.Items[nRowCounter].SubItems.Add("");
                        // Breadth rows show the symbol description and are keyed like scrip rows,
                        // with a literal 1 and the record's own FT code; no zero-code filter
                        // applies to them.
                        f_objListView.Items[nRowCounter].Name = (objEquityMarketBreadthMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + objEquityMarketBreadthMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (1).ToString() + '|' + objEquityMarketBreadthMasterInfo.m_nFTCode.ToString());



                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button objButton = new Button();
                            objButton.Size = new Size(25, 20);
                            objButton.FlatStyle = FlatStyle.Flat;
                            System.Windows.Forms.FlatButtonAppearance objFlatStyle = objButton.FlatAppearance;
                            objFlatStyle.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                            objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            objButton.AccessibleName = f_objListView.Items[nRowCounter].Name;
                            objButton.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRowCounter, DockStyle.None);
                        }
                        nRowCounter++;
                    }
                }
            }
            return (0);
        }
        /// <summary>
        /// Represents DisplayMCXFAOScripInfo method to store the MCXFAO scrips in the format of linkList.
        /// </summary>
        /// <param name="f_objLinkListMCXFAOScripInfo">Explains the description of  LinkList Object</param>
        /// <param name="f_objListView">Explains the description of  Constant List</param>
        /// <returns></returns>
        private short DisplayMCXFAOScripInfo(CLINKLIST f_objLinkListMCXFAOScripInfo, CListViewControl f_objListView)
        {
            // This is the same one-shot skip as in the ACE method: a set m_nExecutedFlag is
            // cleared, and the call returns 0 with nothing added.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int f_nRowCounter;
            
            f_nRowCounter = f_objListView.Items.Count;
            string strListViewName;
            strListViewName = f_objListView.Name;
            for (int nRecordCounter = 0; nRecordCounter < f_objLinkListMCXFAOScripInfo.GetNoOfNodes(); nRecordCounter++)
            {
                object objTempMCXFAOScripInfo = f_objLinkListMCXFAOScripInfo.GetNode(nRecordCounter);
                CTickerPlantMCXScripInfo objMCXFAOScripInfo = new CTickerPlantMCXScripInfo();

                // An exact type match gives a contract row; every other node goes to the index
                // branch below.
                if (objTempMCXFAOScripInfo.GetType() == objMCXFAOScripInfo.GetType())
                {
                    // Expiry seconds here count from 1 January 1970, while the message timestamp
                    // below is counted from 1 January 1980. For example, an original expiry of
                    // 86400 is 2 January 1970.
                    DateTime m_objDateTimeRef = new DateTime(1970, 1, 1);
                    /// For Expiry Date convertion
                    DateTime m_objDateTimeExpiry = new DateTime(1980, 1, 1);
                    /// For Date convertion
                    string m_strDate = "";
                    /// store the string of the date
                    string m_strOptionType = "";
                    /// store the value of Option Type
                    string m_strNewStrikePrice = "";
                    /// store the value of StrikePrice after decimel point 
                    double m_nNewStrikePrice = 0;
                    /// store the value of StrikePrice after dividing the StrikePrice/100
                    int m_nTimeStamp = 0;
                    /// To store the time
                    string m_strTimeString = "";
                    if (this.m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    }
                    objMCXFAOScripInfo = (CTickerPlantMCXScripInfo)objTempMCXFAOScripInfo;

                    // After trailing nulls are removed the option type is used as it is. "XX" is
                    // kept for the key and blanked only in the displayed column.
                    if ((CCommonFunctions.RemoveTrailingNullChar(objMCXFAOScripInfo.m_objScripDetail.m_btOptionType) != "XX"))
                    {
                        m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(objMCXFAOScripInfo.m_objScripDetail.m_btOptionType);
                    }
                    else
                    {
                        m_strOptionType = "XX";
                    }
                    if ((objMCXFAOScripInfo.m_objScripDetail.m_nStrikePrice != 0))
                    {
                        // The strike is held in hundredths: 123456 becomes 1234.56 and is shown as
                        // "1234.56", since the "0.00" format rounds the display to two places. A
                        // strike of 0 leaves the text empty.
                        m_nNewStrikePrice = System.Math.Round((objMCXFAOScripInfo.m_objScripDetail.m_nStrikePrice / 100.0), 4);
                        m_strNewStrikePrice = m_nNewStrikePrice.ToString("0.00");
                    }
                    if (objMCXFAOScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        m_objDateTimeExpiry = m_objDateTimeRef.AddSeconds(objMCXFAOScripInfo.m_objScripDetail.m_nOriginalExpiryDate);
                        m_strDate = m_objDateTimeExpiry.ToString("ddMMMyyyy").ToUpper();
                        DateTime m_objExpirationDate;
                        m_objExpirationDate = Convert.ToDateTime(m_strDate);

                        //TimeStamp of the message
                        m_objDateTimeRef = new DateTime(1980, 1, 1).AddSeconds(m_nTimeStamp);
                        DateTime m_objTradeDate;
                        m_objTradeDate = m_objDateTimeRef.Date;
                        m_strTimeString = m_objTradeDate.ToString();

                        System.Convert.ToDateTime(m_strTimeString);

                        int nDateCheck;
                        nDateCheck = m_objDateTimeRef.Date.CompareTo(m_objExpirationDate.Date);



                        // Contracts are listed while the trade day is on or before the expiry day.
                        // Unlike the ACE method, there is no exemption for spot or spread rows.
                        if (nDateCheck < 0 || nDateCheck == 0)
                        {
                            // The columns are exchange, "F&O", instrument code, an empty column,
                            // expiry at index 4 and strike at index 5. The option type is appended
                            // at index 6 after the key is built.
                            f_objListView.Items.Add("MCX");
                            f_objListView.Items[f_nRowCounter].SubItems.Add("F&O");
                            f_objListView.Items[f_nRowCounter].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objMCXFAOScripInfo.m_objScripDetail.m_btInstrumentCode));
                            f_objListView.Items[f_nRowCounter].SubItems.Add("");
                            f_objListView.Items[f_nRowCounter].SubItems.Add(m_strDate);
                            f_objListView.Items[f_nRowCounter].SubItems.Add(m_strNewStrikePrice);

                            if (strListViewName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[f_nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEARCONTRACT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[f_nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXTCONTRACT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[f_nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.FARCONTRACT);
                                }
                            }
                            // The eight-field key holds segment, instrument type, a literal 1, FT
                            // code, underlying identifier, raw expiry seconds, raw strike in
                            // hundredths and the trimmed option type. "XX" therefore stays in the
                            // key even though the option column shows blank.
                            f_objListView.Items[f_nRowCounter].Name = (objMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                                            + objMCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                                            + (1).ToString() + '|'
                                                                            + objMCXFAOScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|'
                                                                            + objMCXFAOScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying.ToString() + '|'
                                                                            + objMCXFAOScripInfo.m_objScripDetail.m_nOriginalExpiryDate.ToString() + '|'
                                                                            + objMCXFAOScripInfo.m_objScripDetail.m_nStrikePrice.ToString() + '|'
                                                                            + CCommonFunctions.RemoveTrailingNullChar(objMCXFAOScripInfo.m_objScripDetail.m_btOptionType));
                            if (m_strOptionType == "XX")
                            {
                                m_strOptionType = "";
                            }
                            f_objListView.Items[f_nRowCounter].SubItems.Add(m_strOptionType);
                            if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                                f_objListView.Items[f_nRowCounter].Tag = ContractType.ToString();
                            // The alert button is set up as in the ACE method and is tied to this
                            // row by the key in its AccessibleName.
                            if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                Button objButton = new Button();
                                objButton.Size = new Size(25, 20);
                                objButton.FlatStyle = FlatStyle.Flat;
                                System.Windows.Forms.FlatButtonAppearance objFlatStyle = objButton.FlatAppearance;
                                objFlatStyle.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                                objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                objButton.AccessibleName = f_objListView.Items[f_nRowCounter].Name;
                                objButton.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, f_nRowCounter, DockStyle.None);
                            }
                            // The counter advances only after a row is added, so filtered-out
                            // contracts leave no gaps in the row indexes.
                            f_nRowCounter++;
                        }
                    }
                }
                else
                {
                    {
                        // Nodes that are not exact MCX scrip records are cast straight to
                        // CTerminalMCXIndexMasterInfo, and any other type throws
                        // InvalidCastException. Index rows with FT code 0 are skipped, and the
                        // rest get no date filter, strike, option type or contract Tag.
                        CTerminalMCXIndexMasterInfo objMCXFAOIndexMasterInfo = (CTerminalMCXIndexMasterInfo)objTempMCXFAOScripInfo;
                        if (objMCXFAOIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode != 0)
                        {
                            f_objListView.Items.Add("MCX");
                            f_objListView.Items[f_nRowCounter].SubItems.Add("F&O");
                            f_objListView.Items[f_nRowCounter].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objMCXFAOIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName));
                            f_objListView.Items[f_nRowCounter].SubItems.Add("");
                            f_objListView.Items[f_nRowCounter].SubItems.Add("");
                            f_objListView.Items[f_nRowCounter].SubItems.Add("");
                            f_objListView.Items[f_nRowCounter].SubItems.Add("");
                            // Index keys have four fields with 2 as the third. MCX contract keys
                            // use 1 there and carry eight fields.
                            f_objListView.Items[f_nRowCounter].Name = (objMCXFAOIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString()
                                + '|' + objMCXFAOIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                                + '|' + (2).ToString()
                                + '|' + objMCXFAOIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode.ToString());

                            if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                Button objButton = new Button();
                                objButton.Size = new Size(25, 20);
                                objButton.FlatStyle = FlatStyle.Flat;
                                System.Windows.Forms.FlatButtonAppearance objFlatStyle = objButton.FlatAppearance;
                                objFlatStyle.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                objFlatStyle.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                                objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                objButton.AccessibleName = f_objListView.Items[f_nRowCounter].Name;
                                objButton.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, f_nRowCounter, DockStyle.None);
                            }
                            f_nRowCounter++;
                        }
                    }
                }
            }
            // The view is sorted as in the ACE method when it holds any rows. Unlike the BSE
            // commodity method, an empty result here does not set m_nExecutedFlag.
            if (strListViewName == "PortfolioSearch" && f_nRowCounter != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return (0);
        }
        /// <summary>
        /// Represents DisplayBSECOMFAOScripInfo method to store the BSECOMFAO scrips in the format of linkList.
        /// </summary>
        /// <param name="f_objLinkListBSECOMFAOScripInfo">Explains the description of  LinkList Object</param>
        /// <param name="f_objListView">Explains the description of  Constant List</param>
        /// <returns></returns>
        private short DisplayBSECOMFAOScripInfo(CLINKLIST f_objLinkListBSECOMFAOScripInfo, CListViewControl f_objListView)
        {
            // This is the same one-shot skip on m_nExecutedFlag; this method also sets the flag at
            // its end.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int f_nRowCounter;

            f_nRowCounter = f_objListView.Items.Count;
            string strListViewName;
            strListViewName = f_objListView.Name;
            // Every node is cast to CTickerPlantBSECOMScripInfo without a type check, so a node of
            // another type throws InvalidCastException. The timestamp event is raised for every
            // node.
            for (int nRecordCounter = 0; nRecordCounter < f_objLinkListBSECOMFAOScripInfo.GetNoOfNodes(); nRecordCounter++)
            {
                object objTempBSECOMFAOScripInfo = f_objLinkListBSECOMFAOScripInfo.GetNode(nRecordCounter);
                CTickerPlantBSECOMScripInfo objBSECOMFAOScripInfo = new CTickerPlantBSECOMScripInfo();
                // Convert.ToDateTime on "01/01/1980" gives 1 January 1980 under both day-first and
                // month-first culture settings. The expiry and the trade timestamp are both
                // counted in seconds from it.
                DateTime objDateTimeRef = Convert.ToDateTime("01/01/1980");
                /// For Expiry Date convertion
                DateTime objDateTimeExpiry = Convert.ToDateTime("01/01/1980");
                /// For Date convertion
                string strDate = "";
                /// store the string of the date
                string m_strOptionType = "";
                /// store the value of Option Type
                string m_strNewStrikePrice = "";
                /// store the value of StrikePrice after decimel point 
                double nNewStrikePrice = 0;
                /// store the value of StrikePrice after dividing the StrikePrice/10000
                int nTimeStamp = 0;
                /// To store the time
                string strTimeString = "";
                if (this.m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref nTimeStamp);
                }
                objBSECOMFAOScripInfo = (CTickerPlantBSECOMScripInfo)objTempBSECOMFAOScripInfo;

                // An option type of "XX" is kept for the key and blanked for display only after
                // the key is built.
                if ((CCommonFunctions.RemoveTrailingNullChar(objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX"))
                {
                    m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                }
                else
                {
                    m_strOptionType = "XX";
                }

                // The strike is stored in ten-thousandths and rounded to 4 places, then shown with
                // 4 places: 1234567 becomes 123.4567 and is shown as "123.4567". A strike of 0
                // leaves the column empty.
                if ((objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice != 0))
                {
                    nNewStrikePrice = System.Math.Round((objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice / 10000.0), 4);
                    m_strNewStrikePrice = nNewStrikePrice.ToString("0.0000");
                }
                string m_strSymbol;
                m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);

                if (objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    objDateTimeExpiry = objDateTimeRef.AddSeconds(objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate);
                    // The expiry text uses "dd MMM yyyy" with spaces, unlike the other methods:
                    // 86400 seconds gives "02 JAN 1980" in an English culture.
                    strDate = objDateTimeExpiry.ToString("dd MMM yyyy").ToUpper();
                    DateTime objExpirationDate;
                    objExpirationDate = Convert.ToDateTime(strDate);

                    objDateTimeRef = objDateTimeRef.AddSeconds(nTimeStamp);
                    DateTime objTradeDate;
                    objTradeDate = objDateTimeRef.Date;
                    strTimeString = objTradeDate.ToString();
                    Convert.ToDateTime(strTimeString);
                    int nDateCheck;

                    nDateCheck = objDateTimeRef.Date.CompareTo(objExpirationDate.Date);
                    // Contracts are listed while the trade day is on or before the expiry day;
                    // with no timestamp subscriber the trade day is 1 January 1980.
                    if (nDateCheck < 0 || nDateCheck == 0)
                    {
                        // The columns are exchange, "F&O", symbol, an empty column, expiry at
                        // index 4 and strike at index 5. The option type is appended at index 6.
                        f_objListView.Items.Add("BSECOM");
                        f_objListView.Items[f_nRowCounter].SubItems.Add("F&O");
                        f_objListView.Items[f_nRowCounter].SubItems.Add(m_strSymbol);
                        f_objListView.Items[f_nRowCounter].SubItems.Add("");
                        f_objListView.Items[f_nRowCounter].SubItems.Add(strDate);
                        f_objListView.Items[f_nRowCounter].SubItems.Add(m_strNewStrikePrice);
                        // The Tag rules match the other F&O methods. The search view gets an int
                        // ContractType value when NEAR, NEXT or FAR is chosen, and the
                        // create-portfolio view outside Alerts gets ContractType as a string.
                        if (strListViewName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[f_nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEARCONTRACT);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[f_nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXTCONTRACT);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[f_nRowCounter].Tag = Convert.ToInt32(CCommonConstants.ContractType.FARCONTRACT);
                            }
                        }
                        // The ten-field key is segment, instrument type, a literal 1, FT code,
                        // scrip code, instrument type name, symbol, raw expiry seconds, raw strike
                        // in ten-thousandths and option type. "XX" is still present in the key
                        // because blanking happens afterwards.
                        f_objListView.Items[f_nRowCounter].Name = (objBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                                        + objBSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                                        + (1).ToString() + '|'
                                                                        + objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|'
                                                                        + objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nScripCode.ToString()
                                                                        + '|' + CCommonFunctions.RemoveTrailingNullChar(objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentTypeName)
                                                                        + '|' + CCommonFunctions.RemoveTrailingNullChar(objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol)
                                                                        + '|' + objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate.ToString()
                                                                        + '|' + objBSECOMFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice.ToString()
                                                                        + '|' + m_strOptionType);
                        if (m_strOptionType == "XX")
                        {
                            m_strOptionType = "";
                        }
                        f_objListView.Items[f_nRowCounter].SubItems.Add(m_strOptionType);
                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            f_objListView.Items[f_nRowCounter].Tag = ContractType.ToString();
                        // The alert button is built as in the other methods, with the row key in
                        // AccessibleName and placement at the row just added.
                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button objButton = new Button();
                            objButton.Size = new Size(25, 20);
                            objButton.FlatStyle = FlatStyle.Flat;
                            System.Windows.Forms.FlatButtonAppearance objFlatStyle = objButton.FlatAppearance;
                            objFlatStyle.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            objFlatStyle.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                            objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            objButton.AccessibleName = f_objListView.Items[f_nRowCounter].Name;
                            objButton.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, f_nRowCounter, DockStyle.None);
                        }
                        f_nRowCounter++;
                    }
                }
            }
            // In the search view, ending with no items at all sets m_nExecutedFlag, so the next
            // ACE, MCX or BSE commodity display call returns without adding rows and clears the
            // flag. A non-empty view is sorted on the expiry column as in the other methods.
            if (strListViewName == "PortfolioSearch")
            {
                if (f_nRowCounter == 0)
                {
                    m_nExecutedFlag = 1;
                }
                else
                {
                    {
                        CListViewControl.m_bIsTimeColumnUnderSorting = true;
                        f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                    }
                }
            }

            return 0;
        }
        #endregion ScripDisplay
        #endregion PrivateMethods
    }
}
