/*
 * Fills a WinForms search or portfolio list view with one row per record taken from a linked list
 * of market records: DCE futures and options, ticker spread symbols, custom indices, CSE equities
 * and CSE indices, and NSEL spot instruments. Each method appends rows after the list's existing
 * items, writes a fixed run of sub-items, and stores a pipe-joined key in the item's Name built
 * from the message header and the record's FT code. The methods share m_nExecutedFlag as a
 * one-shot skip: when it is 1 on entry, the method adds nothing and clears it, and the spread and
 * custom index methods set it when the PortfolioSearch list is still empty after their pass. When
 * the profile type is "Alerts" and the list is m_ListViewCreatePortfolio, most row kinds also get
 * an embedded alert button that carries the row key and is wired to l_BtnSet_Click. The
 * PortfolioSearch list is sorted ascending on column 4 after the DCE, spread, custom index and CSE
 * passes.
 */
using System;
using System.Xml;
using System.Text;
using System.Data;
using System.Drawing;
using FennoRel;
using TickerPlant_Common;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Timers;
using TickerPlant_CCIL;
using TickerPlant_Global;
using TickerPlant_UI.Properties;
using xmlNode = System.Xml.XmlNode;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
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
using Tickerplant_CustomIndex;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using ZALVORIX;
using TorveZo;

namespace TickerPlant_UI
{
    /// <summary>
    /// 	The PortfolioSearch class of SolveLia for searching symbol(add/remove) in PortfolioSearch window and MarketWatch window of the application SolveLia.
    /// </summary>
    public partial class CfrmPortfolioSearch : Form
    {
        /// <summary>
        ///    Function takes DCE FO share Information link list as a input and adds symbol details in PortfolioSearch window.
        /// </summary>
        /// <param name='f_objLinkListDCEFAOScripInfo'>
        ///   link list parameter as a input.
        /// </param>
        /// <param name='f_objListView'>
        ///   ListViewControl parameter as a input.
        /// </param>
        /// <returns>
        /// 	Returns 0.
        /// </returns>
        private short DisplayDCEFAOScripInfo(CLINKLIST f_objLinkListDCEFAOScripInfo, CListViewControl f_objListView)
        {
            // A flag of 1 left by an earlier empty spread or custom index pass makes this call add
            // nothing; clearing it means only this one call is skipped and the next call runs
            // normally.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            // k starts at the current item count, so new rows go after existing ones and Items[k]
            // always addresses the row just added; k grows only when a row is actually added.
            Int32 k = f_objListView.Items.Count;
            string strListName = f_objListView.Name;
            Button lBtn;
            FlatButtonAppearance btnAppearance;
            for (Int32 i = 0; i < f_objLinkListDCEFAOScripInfo.GetNoOfNodes(); i++)
            {
                Object objNode = f_objLinkListDCEFAOScripInfo.GetNode(i);
                CTickerPlantDCEScripInfo DCEFAOSecurityInfo = new CTickerPlantDCEScripInfo();
                // Expiry and the current time both arrive as second counts from 01/01/1980, so
                // both dates start from that value; the text reads the same whether the culture
                // puts day or month first.
                DateTime ExpiryDate = Convert.ToDateTime("01/01/1980");
                DateTime LastTradeDate = Convert.ToDateTime("01/01/1980");
                string strExpiryDate = "";
                string strOptiontType = "";
                string strStrikepirce = "";
                String strDescription = "";
                double Strikepirec = 0;
                Int32 nTime = 0;
                String lastTradedate = "";
                Int32 loopcounter;
                // m_eventGetTimeStamp, when set, fills nTime with seconds counted from 01/01/1980; with no handler
                // nTime stays 0 and the cutoff becomes 01/01/1980 itself.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref nTime);
                }

                // Nodes are cast without a type check, unlike the other methods here, so a node of
                // any other type throws InvalidCastException instead of being skipped.
                DCEFAOSecurityInfo = (CTickerPlantDCEScripInfo)objNode;
                // An option type of "XX" is treated as none and leaves the option column blank;
                // any other trimmed value is shown as is.
                if (CCommonFunctions.RemoveTrailingNullChar(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_btOptionType) != "XX")
                {
                    strOptiontType = CCommonFunctions.RemoveTrailingNullChar(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);
                }
                // A strike of 0 leaves strStrikepirce empty, so the strike column stays blank.
                if (DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice != 0)
                {
                    Strikepirec = DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;
                    if (DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        // The raw strike is divided by 10 raised to the multiplier; dividing by
                        // 1.0000 and rounding an integer to 4 places changes nothing. Example:
                        // strike 325000 with multiplier 2 gives 3250, shown as "3250.00"; with
                        // multiplier 0 the raw value is shown directly.
                        Strikepirec = (Math.Round((Convert.ToDouble(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice) / 1.0000), 4)) * 1.0000 / (Math.Pow(10, Convert.ToDouble(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier)));
                    }
                    strStrikepirce = Strikepirec.ToString("0.00");
                }
                CCommonFunctions.RemoveTrailingNullChar(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
                strDescription = CCommonFunctions.RemoveTrailingNullChar(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_btDescription);
                // Records with an FT code of 0 get no row at all and do not advance k.
                if (DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nFTCode != 0)
                {
                    // The expiry seconds are added to the 1980 base and shown as upper-case "MMM
                    // yyyy"; for example, 86400 seconds gives 02/01/1980, shown as "JAN 1980".
                    ExpiryDate = ExpiryDate.AddSeconds(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate);
                    strExpiryDate = ExpiryDate.ToString("MMM yyyy").ToUpper();

                    string strtExpiryDate;
                    // Formatting to "ddMMMyyyy" and parsing back keeps only the calendar day of
                    // the expiry, so the time of day cannot affect the comparison below.
                    strtExpiryDate = Convert.ToDateTime(ExpiryDate.ToString("ddMMMyyyy").ToUpper()).ToString();
                    DateTime ExpDate;
                    ExpDate = Convert.ToDateTime(strtExpiryDate);
                    // The current time from the timestamp event is turned into a date in the same
                    // way, from the same 1980 base.
                    LastTradeDate = LastTradeDate.AddSeconds(nTime);
                    lastTradedate = LastTradeDate.Date.ToString();
                    Convert.ToDateTime(lastTradedate);

                    // CompareTo on the two dates is at most 0 when today is on or before the
                    // expiry day, so expired contracts are left out. Example: today equal to the
                    // expiry day gives 0 and the row is listed; the day after gives 1 and it is
                    // skipped.
                    loopcounter = LastTradeDate.Date.CompareTo(ExpDate.Date);
                    if (loopcounter < 0 || loopcounter == 0)
                    {
                        // The column order is exchange, segment, description, an empty column,
                        // expiry (column 4, used by the final sort), strike and option type.
                        f_objListView.Items.Add("DCE");
                        f_objListView.Items[k].SubItems.Add("F&O");
                        f_objListView.Items[k].SubItems.Add(strDescription);
                        f_objListView.Items[k].SubItems.Add("");
                        f_objListView.Items[k].SubItems.Add(strExpiryDate);
                        f_objListView.Items[k].SubItems.Add(strStrikepirce);
                        f_objListView.Items[k].SubItems.Add(strOptiontType);

                        // In the PortfolioSearch list, Tag receives the Near, Next or Far contract
                        // type as an int, matched by the combo's item text. With no selection
                        // (index -1) Tag stays unset, and a text missing from the combo gives
                        // IndexOf -1, which never matches a selected index.
                        if ((strListName == "PortfolioSearch") && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[k].Tag = Convert.ToInt32(CCommonConstants.ContractType.Near);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[k].Tag = Convert.ToInt32(CCommonConstants.ContractType.Next);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[k].Tag = Convert.ToInt32(CCommonConstants.ContractType.Far);
                            }
                        }

                        // The key reads segment|instrument type|1|FT code|exchange symbol; the
                        // literal 1 fills the slot where the spread and custom index rows put the
                        // header message code.
                        f_objListView.Items[k].Name = (DCEFAOSecurityInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + DCEFAOSecurityInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                            + '|' + 1.ToString() + '|' + DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_nFTCode.ToString() + '|'
                            + CCommonFunctions.RemoveTrailingNullChar(DCEFAOSecurityInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol));
                        // For the create-portfolio list outside the Alerts profile, Tag holds the
                        // form's ContractType as a string, not the int used by the PortfolioSearch
                        // branch.
                        if ((strListName == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            f_objListView.Items[k].Tag = this.ContractType.ToString();
                        }

                        // In the Alerts profile, a 25x20 flat button is drawn in the list's own
                        // background color in every state, so only the Alert2 image shows. Its
                        // AccessibleName carries the row key so l_BtnSet_Click can tell which row
                        // was clicked, and it is embedded at the MARKETWATCH_CLOSE_POS column of
                        // row k.
                        if ((strListName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            lBtn = new Button();
                            lBtn.Size = new Size(25, 20);
                            lBtn.FlatStyle = FlatStyle.Flat;
                            btnAppearance = lBtn.FlatAppearance;
                            btnAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            lBtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                            lBtn.Image = Resources.Alert2;
                            lBtn.AccessibleName = f_objListView.Items[k].Name;
                            lBtn.Click += l_BtnSet_Click;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(lBtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, k, DockStyle.None);
                        }
                        k++;
                    }
                }
            }
            //The Sorting of Items in the Listview.The Items are sorted in Ascending order of column 4
            if (strListName == "PortfolioSearch")
            {
                // The sort runs only when the list holds at least one row. The static
                // CListViewControl flag is set just before sorting column 4, which holds the
                // expiry text for these rows.
                if (k != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        ///    Function takes Spread symbol link list as a input and adds symbol details in PortfolioSearch window.
        /// </summary>
        /// <param name='f_objSpreadSymbolInfo'>
        ///   link list parameter as a input.
        /// </param>
        /// <param name='f_objListView'>
        ///   ListViewControl parameter as a input.
        /// </param>
        /// <returns>
        /// 	Returns 0.
        /// </returns>
        private short DisplaySpreadSymbolInfo(CLINKLIST f_objSpreadSymbolInfo, CListViewControl f_objListView)
        {
            // Same one-shot skip as in the DCE method: a pending flag suppresses this whole call
            // and is then cleared.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            Int32 k = f_objListView.Items.Count;
            string strListName = f_objListView.Name;
            Button lBtn;
            FlatButtonAppearance btnAppearance;
            for (Int32 i = 0; i < f_objSpreadSymbolInfo.GetNoOfNodes(); i++)
            {
                Object objNode = f_objSpreadSymbolInfo.GetNode(i);
                CTickerPlantTickerSpreadInfo cLorvaDexTickerSpreadInfo = new CTickerPlantTickerSpreadInfo();
                // Only CTickerPlantTickerSpreadInfo nodes become rows; a node of any other type is
                // skipped and k is unchanged.
                if (objNode.GetType() == cLorvaDexTickerSpreadInfo.GetType())
                {
                    cLorvaDexTickerSpreadInfo = (CTickerPlantTickerSpreadInfo)objNode;
                    // Spread rows have five columns: the "TICKER" label, an empty segment, the
                    // spread symbol and two empty columns, with no expiry, strike or option
                    // values.
                    f_objListView.Items.Add("TICKER");
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(cLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol));
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    // The key's third field is the header message code, not the literal 1 used by
                    // the scrip rows, so spread keys read segment|instrument type|message code|FT
                    // code|spread symbol.
                    f_objListView.Items[k].Name = (cLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + cLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                        + '|' + cLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgCode.ToString() + '|' + cLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nFTCode.ToString() + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(cLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol));

                    // The alert button is built the same way as for the DCE rows; spread rows
                    // never get a Tag.
                    if ((strListName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        lBtn = new Button();
                        lBtn.Size = new Size(25, 20);
                        lBtn.FlatStyle = FlatStyle.Flat;
                        btnAppearance = lBtn.FlatAppearance;
                        btnAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lBtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lBtn.Image = Resources.Alert2;
                        lBtn.AccessibleName = f_objListView.Items[k].Name;
                        lBtn.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lBtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, k, DockStyle.None);
                    }

                    k++;
                }
            }
            //The Sorting of Items in the Listview.The Items are sorted in Ascending order of column 4
            if (strListName == "PortfolioSearch")
            {
                // If the PortfolioSearch list is still empty after this pass, the flag is set to
                // 1, so the next Display call that checks it returns at once without adding rows
                // and resets it to 0. If the flag is already 1 here, it is cleared instead.
                if (k == 0)
                {
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    m_nExecutedFlag = 1;
                }
                else
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        ///    Function takes custom index symbol link list as a input and adds symbol details in PortfolioSearch window.
        /// </summary>
        /// <param name='f_objCustomIndexSymbolInfo'>
        ///   link list parameter as a input.
        /// </param>
        /// <param name='f_objListView'>
        ///   ListViewControl parameter as a input.
        /// </param>
        /// <returns>
        /// 	Returns 0.
        /// </returns>
        private short DisplayCustomIndexSymbolInfo(CLINKLIST f_objCustomIndexSymbolInfo, CListViewControl f_objListView)
        {
            // A pending flag skips this call once and is cleared, as in the other Display methods.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            Int32 k = f_objListView.Items.Count;
            string strListName = f_objListView.Name;

            for (Int32 i = 0; i < f_objCustomIndexSymbolInfo.GetNoOfNodes(); i++)
            {
                Object objNode = f_objCustomIndexSymbolInfo.GetNode(i);
                CTickerPlantTickerCustomIndexInfo cLorvaDexTickerCustomIndexInfo = new CTickerPlantTickerCustomIndexInfo();
                // Only CTickerPlantTickerCustomIndexInfo nodes become rows; nodes of any other
                // type are passed over.
                if (objNode.GetType() == cLorvaDexTickerCustomIndexInfo.GetType())
                {
                    cLorvaDexTickerCustomIndexInfo = (CTickerPlantTickerCustomIndexInfo)objNode;
                    // Custom index rows mirror the spread layout, with the trimmed index name in
                    // column 2. No Tag or alert button is set for them, even in the Alerts
                    // profile.
                    f_objListView.Items.Add("TICKER");
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(cLorvaDexTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName));
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    // The key uses the header message code in its third field and ends with the
                    // index name, matching the spread key layout.
                    f_objListView.Items[k].Name = (cLorvaDexTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + cLorvaDexTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                        + '|' + cLorvaDexTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode.ToString() + '|' + cLorvaDexTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nFTCode.ToString() + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(cLorvaDexTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName));

                    k++;
                }
            }
            //The Sorting of Items in the Listview.The Items are sorted in Ascending order of column 4
            if (strListName == "PortfolioSearch")
            {
                // An empty PortfolioSearch list arms the one-shot skip for the next Display call,
                // the same way the spread method does; a non-empty list is sorted on column 4.
                if (k == 0)
                {
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    m_nExecutedFlag = 1;
                }
                else
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        ///    Function takes CSE EQ share Information link list as a input and adds symbol details in PortfolioSearch window.
        /// </summary>
        /// <param name='f_objLinkListCSEEQScripInfo'>
        ///   link list parameter as a input.
        /// </param>
        /// <param name='f_objListView'>
        ///   ListViewControl parameter as a input.
        /// </param>
        /// <returns>
        /// 	Returns 0.
        /// </returns>
        private short DisplayCSEEQScripInfo(CLINKLIST f_objLinkListCSEEQScripInfo, CListViewControl f_objListView)
        {
            // A pending flag skips this call once and is cleared.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            Int32 k = f_objListView.Items.Count;
            string strListName = f_objListView.Name;
            string strSymbol = "";
            string strIssueType = "";
            Int32 nTime = 0;
            Button lBtn;
            FlatButtonAppearance btnAppearance;

            for (Int32 i = 0; i < f_objLinkListCSEEQScripInfo.GetNoOfNodes(); i++)
            {
                Object objNode = f_objLinkListCSEEQScripInfo.GetNode(i);
                CTickerPlantCSEEQScripInfo CSEEQSecurityInfo = new CTickerPlantCSEEQScripInfo();
                nTime = 0;
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref nTime);
                }
                // Two node kinds are accepted: scrip records, matched by their runtime type, and
                // CSE index master records, matched by the full type-name text below. A node of
                // any other type is skipped.
                if (objNode.GetType() == CSEEQSecurityInfo.GetType())
                {
                    CSEEQSecurityInfo = (CTickerPlantCSEEQScripInfo)objNode;
                    strSymbol = CCommonFunctions.RemoveTrailingNullChar(CSEEQSecurityInfo.m_objTickerPlantCSEScripDetail.m_btSymbol);
                    strIssueType = CCommonFunctions.RemoveTrailingNullChar(CSEEQSecurityInfo.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription);
                    // Scrip records with an FT code of 0 are not listed and do not advance k.
                    if (CSEEQSecurityInfo.m_objTickerPlantCSEScripDetail.m_nFTCode != 0)
                    {
                        // Scrip rows read CSE, EQ, symbol, issue type description and then three
                        // empty columns, filling the same seven columns as the DCE rows.
                        f_objListView.Items.Add("CSE");
                        f_objListView.Items[k].SubItems.Add("EQ");
                        f_objListView.Items[k].SubItems.Add(strSymbol);
                        f_objListView.Items[k].SubItems.Add(strIssueType);
                        f_objListView.Items[k].SubItems.Add("");
                        f_objListView.Items[k].SubItems.Add("");
                        f_objListView.Items[k].SubItems.Add("");
                        // The key reads segment|instrument type|1|FT code|symbol.
                        f_objListView.Items[k].Name = (CSEEQSecurityInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + CSEEQSecurityInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + CSEEQSecurityInfo.m_objTickerPlantCSEScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(CSEEQSecurityInfo.m_objTickerPlantCSEScripDetail.m_btSymbol));

                        // Outside the Alerts profile, create-portfolio rows carry ContractType as
                        // a string Tag; in the Alerts profile they get the alert button instead.
                        if ((strListName == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            f_objListView.Items[k].Tag = this.ContractType.ToString();
                        }
                        if ((strListName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            lBtn = new Button();
                            lBtn.Size = new Size(25, 20);
                            lBtn.FlatStyle = FlatStyle.Flat;
                            btnAppearance = lBtn.FlatAppearance;
                            btnAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            lBtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                            lBtn.Image = Resources.Alert2;
                            lBtn.AccessibleName = f_objListView.Items[k].Name;
                            lBtn.Click += l_BtnSet_Click;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(lBtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, k, DockStyle.None);
                        }

                        k++;
                    }
                }
                else if (objNode.GetType().ToString() == "LorvaDex_CSE.CTerminalCSEEQIndexMasterInfo")
                {
                    CTerminalCSEEQIndexMasterInfo cseterminalIndex = new CTerminalCSEEQIndexMasterInfo();
                    cseterminalIndex = (CTerminalCSEEQIndexMasterInfo)f_objLinkListCSEEQScripInfo.GetNode(i);
                    f_objListView.Items.Add("CSE");
                    f_objListView.Items[k].SubItems.Add("EQ");
                    // The index name is decoded with Encoding.ASCII straight from the byte array,
                    // without RemoveTrailingNullChar, so any trailing zero bytes stay as
                    // characters in the displayed text.
                    f_objListView.Items[k].SubItems.Add(Encoding.ASCII.GetString(cseterminalIndex.m_objTerminalCSEEQIndexMaster.m_btIndexName));
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    // Index keys have four fields, segment|instrument type|2|FT code, with the
                    // literal 2 in the third slot and no name part, unlike the five-field scrip
                    // keys.
                    f_objListView.Items[k].Name = (cseterminalIndex.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + cseterminalIndex.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 2.ToString() + '|' + cseterminalIndex.m_objTerminalCSEEQIndexMaster.m_nFTCode.ToString());
                    // The alert button is built as for the scrip rows and carries the four-field
                    // index key.
                    if ((strListName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        lBtn = new Button();
                        lBtn.Size = new Size(25, 20);
                        lBtn.FlatStyle = FlatStyle.Flat;
                        btnAppearance = lBtn.FlatAppearance;
                        btnAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lBtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lBtn.Image = Resources.Alert2;
                        lBtn.AccessibleName = f_objListView.Items[k].Name;
                        lBtn.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lBtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, k, DockStyle.None);
                    }
                    k++;
                }
            }
            //The Sorting of Items in the Listview.The Items are sorted in Ascending order of column 4
            if (strListName == "PortfolioSearch")
            {
                // Only a non-empty list is sorted. An empty result here does not arm the skip
                // flag, unlike the spread and custom index passes.
                if (k != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            return 0;
        }
        /// <summary>
        ///    Function takes NSELSPOT share Information link list as a input and adds symbol details in PortfolioSearch window.
        /// </summary>
        /// <param name='f_objLinkListNSELSPOTScripInfo'>
        ///   link list parameter as a input.
        /// </param>
        /// <param name='f_objListView'>
        ///   ListViewControl parameter as a input.
        /// </param>
        /// <returns>
        /// 	Returns 0.
        /// </returns>
        private short DisplayNSELSPOTScripInfo(CLINKLIST f_objLinkListNSELSPOTScripInfo, CListViewControl f_objListView)
        {
            // A pending flag skips this call once and is cleared.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            Int32 k = f_objListView.Items.Count;
            string strListName = f_objListView.Name;
            Button lBtn;
            FlatButtonAppearance btnAppearance;

            for (Int32 i = 0; i < f_objLinkListNSELSPOTScripInfo.GetNoOfNodes(); i++)
            {
                Object objNode = f_objLinkListNSELSPOTScripInfo.GetNode(i);
                CTickerPlantNSELScripInfo NSELSPOTSecurityInfo = new CTickerPlantNSELScripInfo();
                // Only CTickerPlantNSELScripInfo nodes become rows. Unlike the DCE and CSE scrip
                // passes, there is no FT code check, so a record with an FT code of 0 is still
                // listed.
                if (objNode.GetType() == NSELSPOTSecurityInfo.GetType())
                {
                    NSELSPOTSecurityInfo = (CTickerPlantNSELScripInfo)objNode;
                    // NSEL rows read NSEL, Spot, the trimmed instrument code and then four empty
                    // columns.
                    f_objListView.Items.Add("NSEL");
                    f_objListView.Items[k].SubItems.Add("Spot");
                    f_objListView.Items[k].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(NSELSPOTSecurityInfo.m_objScripDetail.m_btInstrumentCode));
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    f_objListView.Items[k].SubItems.Add("");
                    // This key has six fields, segment|instrument type|1|FT code|instrument
                    // identifier|instrument code, one more than the other scrip keys.
                    f_objListView.Items[k].Name = (NSELSPOTSecurityInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                        + NSELSPOTSecurityInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                        + 1.ToString() + '|' + NSELSPOTSecurityInfo.m_objScripDetail.m_nFTCode.ToString() + '|'
                        + NSELSPOTSecurityInfo.m_objScripDetail.m_nInstrumentIdentifier.ToString() + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(NSELSPOTSecurityInfo.m_objScripDetail.m_btInstrumentCode));
                    // In the Alerts profile, each NSEL row gets the same embedded alert button,
                    // carrying its six-field key.
                    if ((strListName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        lBtn = new Button();
                        lBtn.Size = new Size(25, 20);
                        lBtn.FlatStyle = FlatStyle.Flat;
                        btnAppearance = lBtn.FlatAppearance;
                        btnAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lBtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lBtn.Image = Resources.Alert2;
                        lBtn.AccessibleName = f_objListView.Items[k].Name;
                        lBtn.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lBtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, k, DockStyle.None);
                    }

                    k++;
                }

            }
            // This method ends without a sort and without touching the skip flag, so rows stay in
            // linked-list order and an empty result does not suppress the next Display call.
            return 0;
        }
    }
}
