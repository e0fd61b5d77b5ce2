/*
 * Fills a search or portfolio-building list view with rows built from linked lists of scrips:
 * General Feed money-market, RBI reference-rate and commodity scrips, and ICE index and commodity
 * futures and options scrips. Each method reads its CLINKLIST by position, casts each node to its
 * scrip-info type, skips scrips whose FT code is 0, appends one row per remaining scrip, and gives
 * that row a pipe-separated Name key built from the message header and scrip detail. All five
 * methods share the form field m_nExecutedFlag: when it is 1, a call clears it and adds nothing,
 * and the three General Feed methods set it to 1 when they leave the "PortfolioSearch" view with
 * no rows. In the "m_ListViewCreatePortfolio" view under the "Alerts" profile, each new row also
 * gets an embedded alert button wired to l_BtnSet_Click. The ICE methods also drop contracts that
 * expire before the date given by m_eventGetTimeStamp, and in the search view they sort the result
 * by expiry.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TorveZo;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_LME;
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

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends a "MoneyMkt" row to f_objListView for each money-market scrip with a nonzero FT
        /// code. Rows go after any rows already in the view, so repeated calls add to the existing
        /// rows rather than replacing them.
        /// </summary>
        private void DisplayGeneralFeedMoneyMarketsScripInfo(CLINKLIST f_objLinkListGeneralFeedCALLScripInfo, CListViewControl f_objListView)
        {
            // A flag of 1, such as the one set at the end of this method when the search view
            // stays empty, makes this call return at once after resetting the flag to 0, so only
            // the next single call is skipped.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return;
            }
            // lListCount is the index the next appended row will get, because Items.Add puts the
            // item at the end. For example, with 3 existing rows the first new row is Items[3].
            // The counter advances only when a row is actually added.
            int lListCount = f_objListView.Items.Count;
            string strListViewName = f_objListView.Name;
            // Nodes are read by position from 0 to GetNoOfNodes()-1. An empty list adds nothing
            // and goes straight to the final flag check.
            for (int lLoop = 0; lLoop < f_objLinkListGeneralFeedCALLScripInfo.GetNoOfNodes(); lLoop++)
            {
                object poNode1 = f_objLinkListGeneralFeedCALLScripInfo.GetNode(lLoop);
                CTickerPlantGeneralFeedScripInfo scriptype;
                scriptype = new CTickerPlantGeneralFeedScripInfo();
                // The cast throws InvalidCastException if a node is not a
                // CTickerPlantGeneralFeedScripInfo, so the list must hold only General Feed
                // scrip-info nodes.
                scriptype = (CTickerPlantGeneralFeedScripInfo)poNode1;
                string stractualsymbol = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btSymbol);
                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btInstrument);
                // Scrips with an FT code of 0 get no row and do not advance lListCount.
                if (scriptype.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    // Row layout: the item text is the category label, followed by the instrument,
                    // the symbol and three empty subitems, plus one more empty subitem after the
                    // Name is set.
                    f_objListView.Items.Add("MoneyMkt");
                    f_objListView.Items[lListCount].SubItems.Add(strInstrument);
                    f_objListView.Items[lListCount].SubItems.Add(stractualsymbol);
                    f_objListView.Items[lListCount].SubItems.Add("");
                    f_objListView.Items[lListCount].SubItems.Add("");
                    f_objListView.Items[lListCount].SubItems.Add("");

                    // Name is the row key SegmentId|InstrumentType|1|FTCode|Symbol, with the
                    // literal 1 in the middle field. For example, segment 5, instrument type 2, FT
                    // code 1234 and symbol ABC give "5|2|1|1234|ABC". The same key becomes the
                    // alert button's AccessibleName below.
                    f_objListView.Items[lListCount].Name = scriptype.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                            scriptype.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() +
                                                            '|' + 1.ToString() + '|' +
                                                             scriptype.m_objTickerPlantScripDetail.m_nFTCode + '|' +
                                                             CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btSymbol);

                    f_objListView.Items[lListCount].SubItems.Add("");
                    // The alert button is added only when the target view's Name is exactly
                    // "m_ListViewCreatePortfolio" and the profile type is exactly "Alerts". Both
                    // are ordinal string comparisons, so a renamed control or a different letter
                    // case turns it off.
                    if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button DeleteListItemButton = new Button();
                        DeleteListItemButton.Size = new System.Drawing.Size(25, 20);
                        DeleteListItemButton.FlatStyle = FlatStyle.Flat;
                        // Setting the border, checked, pressed and hover colours of the flat
                        // button all to the list background leaves only the Alert2 image visible
                        // in every button state.
                        FlatButtonAppearance oFlatAppear = DeleteListItemButton.FlatAppearance;
                        oFlatAppear.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        DeleteListItemButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                        DeleteListItemButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        // AccessibleName carries this row's Name key, so the key travels with the
                        // button that raises the shared l_BtnSet_Click handler.
                        DeleteListItemButton.AccessibleName = f_objListView.Items[lListCount].Name;
                        DeleteListItemButton.Click += new EventHandler(l_BtnSet_Click);
                        // The button is placed on m_ListViewCreatePortfolio at column
                        // MARKETWATCH_CLOSE_POS of row lListCount. That must still be the index of
                        // the row just added, so the increment below has to come after this call.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(DeleteListItemButton, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lListCount, DockStyle.None);
                    }

                    lListCount++;
                }
            }
            // lListCount is 0 here only if the view had no rows before the call and none were
            // added. In the "PortfolioSearch" view that sets the flag, so the next display call
            // returns without adding rows.
            if (strListViewName == "PortfolioSearch" && lListCount == 0)
            {
                m_nExecutedFlag = 1;
            }
        }

        /// <summary>
        /// Follows the same flow as the money-market display, but labels rows "FOREX" and shows the
        /// scrip's long description in the symbol column.
        /// </summary>
        private void DisplayGeneralFeedRBIRefRateScripInfo(CLINKLIST f_objLinkListGeneralFeedRBIRefRateScripInfo, CListViewControl f_objListView)
        {
            // Uses the same skip-once rule on m_nExecutedFlag as the other display methods in this
            // class.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return;
            }
            int lListCount = f_objListView.Items.Count;
            string strListViewName = f_objListView.Name;
            for (int lLoop = 0; lLoop < f_objLinkListGeneralFeedRBIRefRateScripInfo.GetNoOfNodes(); lLoop++)
            {
                object poNode1 = f_objLinkListGeneralFeedRBIRefRateScripInfo.GetNode(lLoop);
                CTickerPlantGeneralFeedScripInfo scriptype;
                scriptype = new CTickerPlantGeneralFeedScripInfo();
                scriptype = (CTickerPlantGeneralFeedScripInfo)poNode1;
                // The visible symbol comes from m_btLongDescription, but the Name key built below
                // still ends with m_btSymbol. The displayed text and the key's last field can
                // therefore differ for the same row.
                string strActualSymbol = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btLongDescription);
                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btInstrument);
                // Scrips with FT code 0 are skipped and leave lListCount unchanged.
                if (scriptype.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("FOREX");
                    f_objListView.Items[lListCount].SubItems.Add(strInstrument);
                    f_objListView.Items[lListCount].SubItems.Add(strActualSymbol);
                    f_objListView.Items[lListCount].SubItems.Add("");
                    f_objListView.Items[lListCount].SubItems.Add("");
                    f_objListView.Items[lListCount].SubItems.Add("");

                    // Uses the same SegmentId|InstrumentType|1|FTCode|Symbol key shape as the
                    // money-market rows.
                    f_objListView.Items[lListCount].Name = scriptype.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                            scriptype.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() +
                                                            '|' + 1.ToString() + '|' +
                                                             scriptype.m_objTickerPlantScripDetail.m_nFTCode + '|' +
                                                             CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btSymbol);

                    f_objListView.Items[lListCount].SubItems.Add("");
                    // Adds the alert button only for the create-portfolio view under the "Alerts"
                    // profile, keyed by this row's Name.
                    if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button DeleteListItemButton = new Button();
                        DeleteListItemButton.Size = new System.Drawing.Size(25, 20);
                        DeleteListItemButton.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance oFlatAppear = DeleteListItemButton.FlatAppearance;
                        oFlatAppear.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        DeleteListItemButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                        DeleteListItemButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        DeleteListItemButton.AccessibleName = f_objListView.Items[lListCount].Name;
                        DeleteListItemButton.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(DeleteListItemButton, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lListCount, DockStyle.None);
                    }

                    // Advances the counter only after the button has been embedded at the current
                    // row index.
                    lListCount++;
                }
            }
            // Leaving the search view empty sets the flag, so the following display call is
            // skipped once.
            if (strListViewName == "PortfolioSearch" && lListCount == 0)
            {
                m_nExecutedFlag = 1;
            }
        }

        /// <summary>
        /// Follows the same flow as the money-market display, with the "CMDTY" label and m_btSymbol
        /// shown as the symbol.
        /// </summary>
        private void DisplayGeneralFeedCommodityScripInfo(CLINKLIST f_objLinkListGeneralFeedCmdtyScripInfo, CListViewControl f_objListView)
        {
            // A flag of 1 is cleared here, and this call then adds no rows.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return;
            }
            int lListCount = f_objListView.Items.Count;
            string strListViewName = f_objListView.Name;
            for (int lLoop = 0; lLoop < f_objLinkListGeneralFeedCmdtyScripInfo.GetNoOfNodes(); lLoop++)
            {
                object poNode1 = f_objLinkListGeneralFeedCmdtyScripInfo.GetNode(lLoop);
                CTickerPlantGeneralFeedScripInfo scriptype;
                scriptype = new CTickerPlantGeneralFeedScripInfo();
                scriptype = (CTickerPlantGeneralFeedScripInfo)poNode1;
                string stractualsymbol = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btSymbol);
                string strInstrument = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btInstrument);

                // Only scrips with a nonzero FT code produce a row.
                if (scriptype.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("CMDTY");
                    f_objListView.Items[lListCount].SubItems.Add(strInstrument);
                    f_objListView.Items[lListCount].SubItems.Add(stractualsymbol);
                    f_objListView.Items[lListCount].SubItems.Add("");
                    f_objListView.Items[lListCount].SubItems.Add("");
                    f_objListView.Items[lListCount].SubItems.Add("");

                    // The row key uses the same SegmentId|InstrumentType|1|FTCode|Symbol shape as
                    // the other General Feed rows.
                    f_objListView.Items[lListCount].Name = scriptype.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                            scriptype.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() +
                                                            '|' + 1.ToString() + '|' +
                                                             scriptype.m_objTickerPlantScripDetail.m_nFTCode + '|' +
                                                             CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantScripDetail.m_btSymbol);

                    f_objListView.Items[lListCount].SubItems.Add("");
                    if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button DeleteListItemButton = new Button();
                        DeleteListItemButton.Size = new System.Drawing.Size(25, 20);
                        DeleteListItemButton.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance oFlatAppear = DeleteListItemButton.FlatAppearance;
                        oFlatAppear.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        oFlatAppear.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        DeleteListItemButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                        DeleteListItemButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        DeleteListItemButton.AccessibleName = f_objListView.Items[lListCount].Name;
                        DeleteListItemButton.Click += new EventHandler(l_BtnSet_Click);
                        // The embedded button goes on row lListCount, which still points at the
                        // row just appended.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(DeleteListItemButton, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lListCount, DockStyle.None);
                    }
                    // The increment keeps lListCount equal to the index the next appended row will
                    // get.
                    lListCount++;
                }
            }
            // Sets the flag when the "PortfolioSearch" view is still empty, so the next display
            // call returns early.
            if (strListViewName == "PortfolioSearch" && lListCount == 0)
            {
                m_nExecutedFlag = 1;
            }
        }

        /// <summary>
        /// Adds "ICE" rows with the segment label "FXIDX-US" for each ICE future or option scrip
        /// that has a nonzero FT code and has not yet expired, then sorts the search view by
        /// expiry. Unlike the General Feed methods, it reads and clears m_nExecutedFlag but never
        /// sets it.
        /// </summary>
        private short DisplayICEFAOScripInfo(CLINKLIST f_objLinkListICEFAOScripInfo, CListViewControl f_objListView)
        {
            // The early exit still returns 0, the same value as a full run.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            int lListCount = f_objListView.Items.Count;
            string strListViewName = f_objListView.Name;

            for (int lLoop = 0; lLoop < f_objLinkListICEFAOScripInfo.GetNoOfNodes(); lLoop++)
            {
                object poNode1 = f_objLinkListICEFAOScripInfo.GetNode(lLoop);
                TickerPlant_ICE.CTickerPlantICEFutureScripInfo scriptype;
                // 01/01/1980 is the zero point for both the expiry seconds and the timestamp.
                // These locals are recreated for each node, so every scrip starts from that date.
                DateTime objStartDate = Convert.ToDateTime("01/01/1980");
                DateTime objActualDate = Convert.ToDateTime("01/01/1980");
                string strExpiryDate = "";
                string strPutCall = "";
                string strStrikePrice = "";
                string strSessionStatus = "";
                string strListItemSymbol = "";
                string strDate = "";
                int psztoken;
                double strStrikePriced = 0;
                int lpszTimeStamp = 0;

                // The timestamp is fetched for every node, so the cutoff is whatever the handler
                // returns when that node is processed.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref lpszTimeStamp);
                }
                scriptype = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();
                scriptype = (TickerPlant_ICE.CTickerPlantICEFutureScripInfo)poNode1;
                // An option type of "XX" leaves the put/call column empty. Any other value is
                // shown as it is.
                if (CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
                {
                    strPutCall = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                }
                // The strike is shown only when it is nonzero. It is rounded to 4 decimals and,
                // when the multiplier is nonzero, divided by 10 raised to the multiplier. For
                // example, strike 125000 with multiplier 2 gives "1250.0000", and with multiplier
                // 0 gives "125000.0000".
                if (scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                {
                    strStrikePriced = Math.Round((scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1.0000, 4);
                    if (scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        strStrikePriced = Math.Round((scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1.0000, 4) / Math.Pow(10.0000, scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
                    }
                    strStrikePrice = strStrikePriced.ToString("0.0000");
                }
                psztoken = scriptype.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                // Session indicators 1, 2 and 3 map to RTH, ETH and COMP. Any other value leaves
                // the status empty, so the display symbol ends in a trailing space.
                switch (psztoken)
                {
                    case 2:
                        strSessionStatus = "ETH";
                        break;
                    case 1:
                        strSessionStatus = "RTH";
                        break;
                    case 3:
                        strSessionStatus = "COMP";
                        break;
                }
                string stractualsymbol = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                // Keeps the text after the last ':', or the whole string when there is none,
                // because LastIndexOf then returns -1. Backslashes then become spaces; for
                // example, "ab:cd\ef" becomes "cd ef".
                stractualsymbol = stractualsymbol.Substring(stractualsymbol.LastIndexOf(':') + 1);
                stractualsymbol = stractualsymbol.Replace('\\', ' ');
                strListItemSymbol = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                // The display symbol is the symbol, the trimmed exchange symbol and the session
                // status, separated by spaces. For example, "XYZ", "cd ef" and "RTH" give "XYZ cd
                // ef RTH".
                strListItemSymbol = strListItemSymbol + ' ' + stractualsymbol + ' ' + strSessionStatus;

                // Expiry filtering and row creation happen only for a nonzero FT code.
                if (scriptype.m_objTickerPlantICEFutureScripDetail.m_nFTCode != 0)
                {
                    // m_nExpiryDate counts seconds from 01/01/1980, so 86400 gives "02 JAN 1980".
                    // The upper-cased text is parsed back into expiryDate by Convert.ToDateTime,
                    // which uses the current culture.
                    objActualDate = objStartDate.AddSeconds(scriptype.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
                    strExpiryDate = objActualDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime expiryDate = Convert.ToDateTime(strExpiryDate);

                    // The timestamp comes from m_eventGetTimeStamp when it is set. If m_eventGetTimeStamp is null, the timestamp
                    // stays 0, "today" becomes 01/01/1980, and no contract with a later expiry is
                    // dropped.
                    objStartDate = objStartDate.AddSeconds(lpszTimeStamp);
                    strDate = (objStartDate.Date).ToString();
                    DateTime todayDate = Convert.ToDateTime(strDate);

                    // CompareTo is negative when the timestamp date is before the expiry date and
                    // 0 when they are equal, so contracts expiring on or after that date are kept.
                    // For example, a timestamp of 86400 (02 JAN 1980) against an expiry of 01 JAN
                    // 1980 gives 1, and the contract is skipped.
                    int dateCompare = objStartDate.Date.CompareTo(expiryDate.Date);

                    //first and second conditions are used becoz if the date is of past, 1 for future. and todays date is 0. 
                    //if past we need not add those items to list
                    if (dateCompare < 0 || dateCompare == 0)
                    {
                        // Row layout: "ICE", the segment label, the display symbol, an empty
                        // column, the expiry, the strike and put/call. Subitem 4 is the expiry
                        // text used for sorting at the end.
                        f_objListView.Items.Add("ICE");
                        f_objListView.Items[lListCount].SubItems.Add("FXIDX-US");
                        f_objListView.Items[lListCount].SubItems.Add(strListItemSymbol);
                        f_objListView.Items[lListCount].SubItems.Add("");
                        f_objListView.Items[lListCount].SubItems.Add(strExpiryDate);
                        f_objListView.Items[lListCount].SubItems.Add(strStrikePrice);
                        f_objListView.Items[lListCount].SubItems.Add(strPutCall);

                        // if popup window is opened from create portfolio and the selected row index is not -1
                        // that time store the contract type in the tag of the row, if tag is empty then if it is empty
                        // then then pass the contract type of the contract type of the "current contract selected" row in create protfolio
                        if (strListViewName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            // The tag becomes the ContractType value whose name matches the
                            // selected combo item text, NEAR, NEXT or FAR. Any other selected item
                            // leaves Tag null.
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                f_objListView.Items[lListCount].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                f_objListView.Items[lListCount].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                f_objListView.Items[lListCount].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                        }

                        // The key has the same SegmentId|InstrumentType|1|FTCode|symbol shape as
                        // the General Feed rows, but ends with the full untrimmed exchange symbol
                        // rather than the displayed text.
                        f_objListView.Items[lListCount].Name = scriptype.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                    scriptype.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() +
                                                                    '|' + 1.ToString() + '|' +
                                                                     scriptype.m_objTickerPlantICEFutureScripDetail.m_nFTCode + '|' +
                                                                     CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                        // In the create-portfolio view outside the Alerts profile, the tag is the
                        // string form of ContractType, whereas the search view stores an int. Code
                        // that reads Tag must accept both forms.
                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[lListCount].Tag = ContractType.ToString();
                        }

                        // Uses the same alert button as the General Feed rows, carrying this row's
                        // Name key.
                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button DeleteListItemButton = new Button();
                            DeleteListItemButton.Size = new System.Drawing.Size(25, 20);
                            DeleteListItemButton.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance oFlatAppear = DeleteListItemButton.FlatAppearance;
                            oFlatAppear.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            oFlatAppear.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            oFlatAppear.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            oFlatAppear.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            DeleteListItemButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                            DeleteListItemButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            DeleteListItemButton.AccessibleName = f_objListView.Items[lListCount].Name;
                            DeleteListItemButton.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(DeleteListItemButton, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lListCount, DockStyle.None);
                        }

                        // Only rows that passed the expiry check advance the counter.
                        lListCount++;
                    }
                }
            }
            // Sorting runs whenever lListCount is nonzero, which is also true when the view
            // already had rows and none were added. The static m_bIsTimeColumnUnderSorting, shared
            // by all CListViewControl instances, is set before column 4, the expiry text, is
            // sorted ascending.
            if (strListViewName == "PortfolioSearch" && lListCount != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            // The return value is 0 on every path.
            return 0;
        }

        /// <summary>
        /// Follows the same flow as the FXIDX display, but labels the segment "COMDTY-US" for ICE
        /// commodity contracts.
        /// </summary>
        private short DisplayICECommodityScripInfo(CLINKLIST f_objLinkListICECommodityScripInfo, CListViewControl f_objListView)
        {
            // Shares the skip-once flag: a value of 1 is cleared here, and this call then adds no
            // rows.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int lListCount = f_objListView.Items.Count;
            string strListViewName = f_objListView.Name;

            for (int lLoop = 0; lLoop < f_objLinkListICECommodityScripInfo.GetNoOfNodes(); lLoop++)
            {
                object poNode1 = f_objLinkListICECommodityScripInfo.GetNode(lLoop);
                TickerPlant_ICE.CTickerPlantICEFutureScripInfo scriptype;
                DateTime objStartDate = Convert.ToDateTime("01/01/1980");
                DateTime objActualDate = Convert.ToDateTime("01/01/1980");
                string strExpiryDate = "";
                string strPutCall = "";
                string strStrikePrice = "";
                string strSessionStatus = "";
                string strListItemSymbol = "";
                string strDate = "";
                int psztoken;
                double strStrikePriced = 0;
                int lpszTimeStamp = 0;

                // Without a handler the timestamp stays 0, so the expiry filter keeps every
                // contract dated on or after 01/01/1980.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref lpszTimeStamp);
                }
                scriptype = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();
                scriptype = (TickerPlant_ICE.CTickerPlantICEFutureScripInfo)poNode1;
                // "XX" suppresses the put/call text, and any other option type is displayed as it
                // is.
                if (CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
                {
                    strPutCall = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                }
                // The strike is divided by 10 raised to a nonzero multiplier. For example, 4500
                // with multiplier 1 gives "450.0000".
                if (scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                {
                    strStrikePriced = Math.Round((scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1.0000, 4);
                    if (scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        strStrikePriced = Math.Round((scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice) / 1.0000, 4) / Math.Pow(10.0000, scriptype.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
                    }
                    strStrikePrice = strStrikePriced.ToString("0.0000");
                }
                psztoken = scriptype.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                // Values other than 1, 2 and 3 leave the session status blank.
                switch (psztoken)
                {
                    case 2:
                        strSessionStatus = "ETH";
                        break;
                    case 1:
                        strSessionStatus = "RTH";
                        break;
                    case 3:
                        strSessionStatus = "COMP";
                        break;
                }
                string stractualsymbol = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                // Text after the last ':' is kept, and the whole string is kept when there is no
                // colon.
                stractualsymbol = stractualsymbol.Substring(stractualsymbol.LastIndexOf(':') + 1);
                stractualsymbol = stractualsymbol.Replace('\\', ' ');
                strListItemSymbol = CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
                strListItemSymbol = strListItemSymbol + ' ' + stractualsymbol + ' ' + strSessionStatus;

                if (scriptype.m_objTickerPlantICEFutureScripDetail.m_nFTCode != 0)
                {
                    // Converts the expiry seconds from 01/01/1980 into "dd MMM yyyy" upper-case
                    // text, then parses that text back into a date.
                    objActualDate = objStartDate.AddSeconds(scriptype.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
                    strExpiryDate = objActualDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime expiryDate = Convert.ToDateTime(strExpiryDate);

                    // When m_eventGetTimeStamp is null, the timestamp of 0 means no contract dated after 01/01/1980
                    // is filtered out.
                    objStartDate = objStartDate.AddSeconds(lpszTimeStamp);
                    strDate = (objStartDate.Date).ToString();
                    DateTime todayDate = Convert.ToDateTime(strDate);

                    // A result of 0 or less keeps the contract, so a contract expiring on the
                    // timestamp date itself is still listed.
                    int dateCompare = objStartDate.Date.CompareTo(expiryDate.Date);

                    // first and second conditions are used becoz if the date is of past, 1 for future. and todays date is 0. 
                    // if past we need not add those items to list
                    if (dateCompare < 0 || dateCompare == 0)
                    {
                        f_objListView.Items.Add("ICE");
                        // "COMDTY-US" is the only column that differs from the FXIDX rows.
                        f_objListView.Items[lListCount].SubItems.Add("COMDTY-US");
                        f_objListView.Items[lListCount].SubItems.Add(strListItemSymbol);
                        f_objListView.Items[lListCount].SubItems.Add("");
                        f_objListView.Items[lListCount].SubItems.Add(strExpiryDate);
                        f_objListView.Items[lListCount].SubItems.Add(strStrikePrice);
                        f_objListView.Items[lListCount].SubItems.Add(strPutCall);

                        // if popup window is opened from create portfolio and the selected row index is not -1
                        // that time store the contract type in the tag of the row, if tag is empty then if it is empty
                        // then then pass the contract type of the contract type of the "current contract selected" row in create protfolio
                        if (strListViewName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            // Maps the selected NEAR, NEXT or FAR item to its ContractType
                            // integer. Any other selection leaves Tag unset.
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                f_objListView.Items[lListCount].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                f_objListView.Items[lListCount].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                f_objListView.Items[lListCount].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                        }

                        // The key ends with the untrimmed exchange symbol, so it can differ from
                        // the symbol shown in column 2.
                        f_objListView.Items[lListCount].Name = scriptype.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                    scriptype.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() +
                                                                    '|' + 1.ToString() + '|' +
                                                                     scriptype.m_objTickerPlantICEFutureScripDetail.m_nFTCode + '|' +
                                                                     CCommonFunctions.RemoveTrailingNullChar(scriptype.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);

                        // Stores the ContractType string here, whereas the search view stores an
                        // int tag.
                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[lListCount].Tag = ContractType.ToString();
                        }

                        // The alert button is embedded at MARKETWATCH_CLOSE_POS on the row just
                        // added.
                        if (strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button DeleteListItemButton = new Button();
                            DeleteListItemButton.Size = new System.Drawing.Size(25, 20);
                            DeleteListItemButton.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance oFlatAppear = DeleteListItemButton.FlatAppearance;
                            oFlatAppear.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            oFlatAppear.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            oFlatAppear.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            oFlatAppear.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            DeleteListItemButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                            DeleteListItemButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            DeleteListItemButton.AccessibleName = f_objListView.Items[lListCount].Name;
                            DeleteListItemButton.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(DeleteListItemButton, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lListCount, DockStyle.None);
                        }

                        lListCount++;
                    }
                }
            }
            // Sorts ascending on the expiry column whenever the search view holds any rows.
            if (strListViewName == "PortfolioSearch" && lListCount != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            // Always returns 0, including after the early flag exit.
            return 0;
        }
    
    }

}
