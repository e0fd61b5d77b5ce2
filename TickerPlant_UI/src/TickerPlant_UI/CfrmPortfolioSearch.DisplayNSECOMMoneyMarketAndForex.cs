/*
 * Fills a portfolio search list or a portfolio creation list with one row per scrip taken from a
 * CLINKLIST, for NSECOM F&O, NCX IRD, money market, and international forex forward, spot and
 * cross-currency feeds. Each method walks its list by index, skips nodes whose m_nFTCode is 0,
 * writes a fixed set of columns and stores a pipe-separated key in the row's Name. When the target
 * is m_ListViewCreatePortfolio in the Alerts profile, the same key is copied to an alert button
 * embedded in the row. The F&O and IRD methods also drop contracts whose expiry date is before the
 * trade date from m_eventGetTimeStamp, and they sort the search list on its expiry column. The
 * first three methods share m_nExecutedFlag: a call that leaves the PortfolioSearch list empty
 * sets it, and the next call to any of them clears it and returns without adding rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

//Memory Interface Supporting Classess
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

//ScripInfo classes
using TickerPlant_BSE;
using TickerPlant_NSE;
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
using TickerPlant_UI.Properties;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends one row per NSECOM F&amp;O contract that has not expired at the current trade
        /// date, and returns 0 in every case. The columns are exchange, segment, symbol, an empty
        /// column, expiry, strike and option type, in that order, so the expiry sits at index 4,
        /// the column sorted at the end.
        /// </summary>
        private short DisplayNSECOMScripInfo(CLINKLIST f_objLinkListNSECOMScripInfo, CListViewControl f_objListView)
        {
            // A flag left at 1 by an earlier call that found nothing for PortfolioSearch turns
            // this call into a no-op. The flag is cleared at the same time, so exactly one call is
            // skipped.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            // lnTemp starts at the current row count and is raised only after a row is added, so
            // it always equals the index of the row just added. Items[lnTemp] therefore relies on
            // nothing else adding rows to this list while the loop runs.
            int lnTemp = f_objListView.Items.Count;
            string lstrListViewName = f_objListView.Name;
            // Nodes with m_nFTCode 0, or with an expiry before the trade date, produce no row and
            // leave lnTemp unchanged.
            for (int lnLoop = 0; lnLoop < f_objLinkListNSECOMScripInfo.GetNoOfNodes(); lnLoop++)
            {
                Object lNode = (Object)f_objLinkListNSECOMScripInfo.GetNode(lnLoop);
                CTickerPlantNSECOMFAOScripInfo lobjTickerPlantNSECOMScripInfo = new CTickerPlantNSECOMFAOScripInfo();
                // Both dates start from the same 1 January 1980 base. Day and month are both 01,
                // so the parse gives the same date whether the culture reads day first or month
                // first.
                System.DateTime ldtExpDate = System.Convert.ToDateTime("01/01/1980");
                System.DateTime ldtLTT = System.Convert.ToDateTime("01/01/1980");
                string lstrExDate = "";
                string lstrOptType = "";
                string lstrStrPrice = "";
                string lstrSymbol = "";
                double ldPrice = 0.00;
                int lExOrgLTT = 0;
                string lstrLTTConv = "";
                // When m_eventGetTimeStamp is null, lExOrgLTT stays 0. The trade date is then the base date itself,
                // and every contract with a later expiry passes the filter below.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref lExOrgLTT);
                }
                // The cast is unconditional, so every node in this list must be a
                // CTickerPlantNSECOMFAOScripInfo; a node of any other type throws
                // InvalidCastException.
                lobjTickerPlantNSECOMScripInfo = (CTickerPlantNSECOMFAOScripInfo)lNode;
                // "XX" is kept as the option type here so that it goes into the row key below; it
                // is blanked only for the visible column.
                if (CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                {
                    lstrOptType = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                }
                else
                {
                    lstrOptType = "XX";
                }
                // A strike of 0 leaves the strike column empty. The feed value is scaled by 10000,
                // so 1234500 becomes 123.45, rounded to four places, and shows as "123.4500".
                if (lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                {
                    ldPrice = Math.Round((Convert.ToDouble(lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice) / 10000), 4);
                    lstrStrPrice = ldPrice.ToString("0.0000");
                }
                // The symbol is read for every node, but it is used only when a row is added.
                lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                // A zero m_nFTCode skips the node entirely, including the expiry check.
                if (lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    // The expiry is a count of seconds after the base date, formatted and
                    // upper-cased for display; 259200 seconds is three days, giving "04 JAN 1980".
                    // The text is parsed back into ldtExpirydate, so the time of day is dropped
                    // before the comparison.
                    lstrExDate = ldtExpDate.AddSeconds(Convert.ToDouble(lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                    System.DateTime ldtExpirydate = Convert.ToDateTime(lstrExDate);
                    // The trade time is built the same way from lExOrgLTT seconds. With lExOrgLTT
                    // = 262800, three days and one hour, the trade date is also 4 January 1980.
                    ldtLTT = ldtLTT.AddSeconds(lExOrgLTT);
                    DateTime ldtCurrDateTime = ldtLTT.Date;
                    lstrLTTConv = ldtCurrDateTime.ToString();
                    Convert.ToDateTime(lstrLTTConv);
                    // compareResult is 0 or negative when the trade date is on or before the
                    // expiry date. In the example above both dates are 4 January 1980, so the
                    // contract is still listed on its expiry day, while one expiring on 3 January
                    // would be dropped.
                    int compareResult = DateTime.Compare(ldtLTT.Date, ldtExpirydate.Date);
                    if (compareResult < 0 || compareResult == 0)
                    {
                        // Items.Add creates the row with "NSECOM" as its first column, and each
                        // SubItems.Add appends the next column to its right.
                        f_objListView.Items.Add("NSECOM");
                        f_objListView.Items[lnTemp].SubItems.Add("F&O");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrExDate);
                        f_objListView.Items[lnTemp].SubItems.Add(lstrStrPrice);
                        // For the search list, Tag records which contract type is selected in the
                        // combo. The choice is found by looking up the text with IndexOf, so a
                        // selection that matches none of NEAR, NEXT or FAR leaves Tag unset.
                        if ((f_objListView.Name == "PortfolioSearch") && (m_ComboContractType.SelectedIndex >= 0))
                        {
                            if (m_ComboContractType.SelectedIndex == (m_ComboContractType.Items.IndexOf("NEAR")))
                            {
                                f_objListView.Items[lnTemp].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (m_ComboContractType.SelectedIndex == (m_ComboContractType.Items.IndexOf("NEXT")))
                            {
                                f_objListView.Items[lnTemp].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (m_ComboContractType.SelectedIndex == (m_ComboContractType.Items.IndexOf("FAR")))
                            {
                                f_objListView.Items[lnTemp].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                        }
                        // The key joins segment id, instrument type, the constant 1, FT code,
                        // instrument name, symbol, raw expiry seconds, unscaled strike and option
                        // type with '|'. For a future with no strike it ends in "|0|XX". The raw
                        // values are used, not the display strings, and this exact string is later
                        // given to the alert button.
                        f_objListView.Items[lnTemp].Name = lobjTickerPlantNSECOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTickerPlantNSECOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol) + '|' + lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate.ToString() + '|' + lobjTickerPlantNSECOMScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice.ToString() + '|' + lstrOptType;
                        // Blanking happens only after the key is built, so "XX" stays in the key
                        // while the option column shows nothing.
                        if (lstrOptType == "XX")
                        {
                            lstrOptType = "";
                        }
                        // The option type becomes the seventh column; setting Name just before
                        // does not add a column, so the column order is unchanged.
                        f_objListView.Items[lnTemp].SubItems.Add(lstrOptType);
                        // For the create-portfolio list outside the Alerts profile, Tag holds the
                        // text of ContractType rather than the integer used for the search list.
                        if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            f_objListView.Items[lnTemp].Tag = ContractType.ToString();
                        }
                        // In the Alerts profile each row gets a small flat button whose border and
                        // every state colour equal the list background, so only the Alert2 image
                        // shows.
                        if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button lbtn = new Button();
                            lbtn.Size = new System.Drawing.Size(25, 20);
                            lbtn.FlatStyle = FlatStyle.Flat;
                            lbtn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                            lbtn.Image = Resources.Alert2;
                            // AccessibleName carries the same key as the row's Name, which ties
                            // the button to its row.
                            lbtn.AccessibleName = f_objListView.Items[lnTemp].Name;
                            lbtn.Click += new System.EventHandler(l_BtnSet_Click);
                            // The button is placed in the MARKETWATCH_CLOSE_POS column of row
                            // lnTemp, so this must run before lnTemp is advanced.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnTemp, DockStyle.None);
                        }
                        // Advanced only for rows actually added, keeping lnTemp equal to
                        // Items.Count.
                        lnTemp = lnTemp + 1;
                    }
                }
            }
            // lnTemp is now the final row count, so 0 means the search list is completely empty,
            // including any rows left from earlier calls; only then is the skip flag set.
            if (f_objListView.Name == "PortfolioSearch")
            {
                if (lnTemp == 0)
                {
                    m_nExecutedFlag = 1;
                }
                else
                {
                    // The static flag is set on the control type, so it is shared by every
                    // CListViewControl. It is set just before sorting ascending on column 4, which
                    // holds expiry text such as "04 JAN 1980".
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        /// Follows the same flow as the NSECOM method for NCX IRD contracts, shown under exchange
        /// "NSE-CUR" and segment "IRD". It differs in two ways: the strike is scaled by 100 instead
        /// of 10000, and the row key has no symbol field.
        /// </summary>
        private short DisplayNCXIRDScripInfo(CLINKLIST f_objLinkListNCXIRDScripInfo, CListViewControl f_objListView)
        {
            // This is the same m_nExecutedFlag, so an empty PortfolioSearch result from the NSECOM
            // or money market method also skips this call once.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            // lnTemp must keep matching Items.Count for the Items[lnTemp] lookups below to reach
            // the row just added.
            int lnTemp = f_objListView.Items.Count;
            string lstrListViewName = f_objListView.Name;
            for (int lnLoop = 0; lnLoop < f_objLinkListNCXIRDScripInfo.GetNoOfNodes(); lnLoop++)
            {
                Object lNode = (Object)f_objLinkListNCXIRDScripInfo.GetNode(lnLoop);
                CTickerPlantNCXFAOScripInfo lobjTickerPlantNCXScripInfo = new CTickerPlantNCXFAOScripInfo();
                System.DateTime ldtExpDate = System.Convert.ToDateTime("01/01/1980");
                System.DateTime ldtLTT = System.Convert.ToDateTime("01/01/1980");
                string lstrExDate = "";
                string lstrOptType = "";
                string lstrStrPrice = "";
                string lstrSymbol = "";
                double ldPrice = 0.00;
                int lExOrgLTT = 0;
                string lstrLTTConv = "";
                // When m_eventGetTimeStamp is null, the trade date stays at the base date, so no expiry is filtered
                // out.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref lExOrgLTT);
                }
                // Every node in this list must be a CTickerPlantNCXFAOScripInfo; the unconditional
                // cast throws for any other type.
                lobjTickerPlantNCXScripInfo = (CTickerPlantNCXFAOScripInfo)lNode;
                if (CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                {
                    lstrOptType = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                }
                else
                {
                    lstrOptType = "XX";
                }
                // A zero strike leaves the column empty. Otherwise the value is divided by 100, so
                // 12345 becomes 123.45 and shows as "123.45"; the "0.00" format keeps two places
                // whatever the rounding left.
                if (lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                {
                    ldPrice = Math.Round((Convert.ToDouble(lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice) / 100), 4);
                    lstrStrPrice = ldPrice.ToString("0.00");
                }
                lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                if (lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    // Expiry and trade dates are derived as in the NSECOM method: seconds after 1
                    // January 1980, with the expiry passed through "dd MMM yyyy" text.
                    lstrExDate = ldtExpDate.AddSeconds(Convert.ToDouble(lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                    System.DateTime ldtExpirydate = Convert.ToDateTime(lstrExDate);
                    ldtLTT = ldtLTT.AddSeconds(lExOrgLTT);
                    DateTime ldtCurrDateTime = ldtLTT.Date;
                    lstrLTTConv = ldtCurrDateTime.ToString();
                    Convert.ToDateTime(lstrLTTConv);
                    int compareResult = DateTime.Compare(ldtLTT.Date, ldtExpirydate.Date);
                    // Rows are kept while the trade date is on or before the expiry date, so a
                    // contract still shows on its expiry day.
                    if (compareResult < 0 || compareResult == 0)
                    {
                        f_objListView.Items.Add("NSE-CUR");
                        f_objListView.Items[lnTemp].SubItems.Add("IRD");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrExDate);
                        f_objListView.Items[lnTemp].SubItems.Add(lstrStrPrice);
                        // The Tag rule matches the NSECOM method: the combo text is looked up, and
                        // an unmatched selection leaves Tag unset.
                        if ((f_objListView.Name == "PortfolioSearch") && (m_ComboContractType.SelectedIndex >= 0))
                        {
                            if (m_ComboContractType.SelectedIndex == (m_ComboContractType.Items.IndexOf("NEAR")))
                            {
                                f_objListView.Items[lnTemp].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (m_ComboContractType.SelectedIndex == (m_ComboContractType.Items.IndexOf("NEXT")))
                            {
                                f_objListView.Items[lnTemp].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (m_ComboContractType.SelectedIndex == (m_ComboContractType.Items.IndexOf("FAR")))
                            {
                                f_objListView.Items[lnTemp].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                        }
                        // The key has eight parts: segment id, instrument type, 1, FT code,
                        // instrument name, raw expiry seconds, unscaled strike and option type.
                        // With no symbol part, the fields after the instrument name sit one place
                        // earlier than in NSECOM keys.
                        f_objListView.Items[lnTemp].Name = lobjTickerPlantNCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTickerPlantNCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + '|' + lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate.ToString() + '|' + lobjTickerPlantNCXScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice.ToString() + '|' + lstrOptType;
                        // "XX" is blanked only after it has gone into the key, as in the NSECOM
                        // method.
                        if (lstrOptType == "XX")
                        {
                            lstrOptType = "";
                        }
                        f_objListView.Items[lnTemp].SubItems.Add(lstrOptType);
                        if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            // For the create-portfolio list outside the Alerts profile, Tag takes
                            // the text of ContractType.
                            f_objListView.Items[lnTemp].Tag = ContractType.ToString();
                        }
                        if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            // The alert button is styled and keyed exactly as in the NSECOM
                            // method.
                            Button lbtn = new Button();
                            lbtn.Size = new System.Drawing.Size(25, 20);
                            lbtn.FlatStyle = FlatStyle.Flat;
                            lbtn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                            lbtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                            lbtn.Image = Resources.Alert2;
                            lbtn.AccessibleName = f_objListView.Items[lnTemp].Name;
                            lbtn.Click += new System.EventHandler(l_BtnSet_Click);
                            // The button is embedded in row lnTemp before lnTemp moves on, so it
                            // lands on the row just added.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnTemp, DockStyle.None);
                        }
                        lnTemp = lnTemp + 1;
                    }
                }
            }
            if (f_objListView.Name == "PortfolioSearch")
            {
                if (lnTemp == 0)
                {
                    // An empty search list arms the flag that makes the next of the three
                    // flag-checking methods return at once.
                    m_nExecutedFlag = 1;
                }
                else
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    // Sorts on column 4, the expiry text, in ascending order, after raising the
                    // shared static flag.
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists money market instruments under exchange "MoneyMkt" and segment "MONEY", with no
        /// expiry filter, no Tag and no sorting. The expiry, strike and option columns are left
        /// empty, and the method returns 0 in every case.
        /// </summary>
        private short DisplayMoneyMarketScripInfo(CLINKLIST f_objLinkListMoneyMarketScripInfo, CListViewControl f_objListView)
        {
            // Shares m_nExecutedFlag with the two F&O methods; a set flag is cleared and this call
            // adds nothing.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int lnTemp = f_objListView.Items.Count;
            string lstrListViewName = f_objListView.Name;
            for (int lnLoop = 0; lnLoop < f_objLinkListMoneyMarketScripInfo.GetNoOfNodes(); lnLoop++)
            {
                Object lNode = (Object)f_objLinkListMoneyMarketScripInfo.GetNode(lnLoop);
                CTickerPlantMoneyMarketScripInfo lobjTickerPlantMoneyMarketScripInfo = new CTickerPlantMoneyMarketScripInfo();
                // The cast is unconditional, so every node here must be a
                // CTickerPlantMoneyMarketScripInfo.
                lobjTickerPlantMoneyMarketScripInfo = (CTickerPlantMoneyMarketScripInfo)lNode;
                // The display symbol is the symbol and the symbol info joined by one space. If the
                // info comes back empty, the text ends in a trailing space.
                string lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol) + " " + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo);
                // Nodes with a zero FT code add no row and leave lnTemp unchanged.
                if (lobjTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("MoneyMkt");
                    f_objListView.Items[lnTemp].SubItems.Add("MONEY");
                    f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                    f_objListView.Items[lnTemp].SubItems.Add("");
                    f_objListView.Items[lnTemp].SubItems.Add("");
                    f_objListView.Items[lnTemp].SubItems.Add("");
                    // The key has five parts: segment id, instrument type, 1, FT code and exchange
                    // symbol. The exchange symbol, not the joined display text, identifies the
                    // row.
                    f_objListView.Items[lnTemp].Name = lobjTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btExchangeSymbol);
                    // This empty seventh column, added after Name, gives money market rows the
                    // same seven columns as F&O rows.
                    f_objListView.Items[lnTemp].SubItems.Add("");
                    // Unlike the F&O methods, no Tag is set for the create-portfolio list outside
                    // the Alerts profile; only the Alerts button is added.
                    if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        Button lbtn = new Button();
                        lbtn.Size = new System.Drawing.Size(25, 20);
                        lbtn.FlatStyle = FlatStyle.Flat;
                        lbtn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn.Image = Resources.Alert2;
                        lbtn.AccessibleName = f_objListView.Items[lnTemp].Name;
                        lbtn.Click += new System.EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnTemp, DockStyle.None);
                    }
                    lnTemp = lnTemp + 1;
                }
            }
            // With no sort step, rows stay in list order. Only an empty search list sets the skip
            // flag.
            if (f_objListView.Name == "PortfolioSearch")
            {
                if (lnTemp == 0)
                {
                    m_nExecutedFlag = 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists forex forward scrips from a list that can hold two node types, international forex
        /// and contributor forex, each shown as exchange "FOREX" and segment "FWD". It neither
        /// reads nor sets m_nExecutedFlag and sets no Tag, so an empty result does not affect later
        /// calls.
        /// </summary>
        public short DisplayINTL_FOREXFwdScripInfo(CLINKLIST f_objIntl_FOREXFwdScripInfo, CListViewControl f_objListView)
        {
            int lnTemp = f_objListView.Items.Count;
            string lstrListViewName = f_objListView.Name;
            for (int lnLoop = 0; lnLoop < f_objIntl_FOREXFwdScripInfo.GetNoOfNodes(); lnLoop++)
            {
                Object lNode = (Object)f_objIntl_FOREXFwdScripInfo.GetNode(lnLoop);
                CTickerPlantIntlFOREXScripInfo lobjTickerPlantFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo lobjTPContributorsForexScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                // Types are compared by exact GetType equality, so a derived type matches neither
                // branch. Nodes of any other type are passed over without a row.
                if (lNode.GetType() == lobjTickerPlantFOREXScripInfo.GetType())
                {
                    lobjTickerPlantFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)lNode;
                    if (lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        // The exchange symbol is split on backslashes and must contain at least
                        // one, because strList[1] is read. Leading 'F' characters of the first
                        // part are trimmed and anything after a second backslash is dropped, so
                        // "FABC\XYZ" shows as "ABC XYZ".
                        string[] strList = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString().Split('\\');
                        string lstrSymbol = (strList[0].TrimStart('F')) + " " + strList[1];
                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[lnTemp].SubItems.Add("FWD");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        // The key ends with the untrimmed exchange symbol, backslash included, so
                        // it differs from the displayed symbol.
                        f_objListView.Items[lnTemp].Name = lobjTickerPlantFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTickerPlantFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
                    }
                }
                else if (lNode.GetType() == lobjTPContributorsForexScripInfo.GetType())
                {
                    lobjTPContributorsForexScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)lNode;
                    if (lobjTPContributorsForexScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Contributor nodes show their composite symbol unchanged, and the same
                        // composite symbol ends the key.
                        string lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTPContributorsForexScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[lnTemp].SubItems.Add("FWD");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].Name = lobjTPContributorsForexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTPContributorsForexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTPContributorsForexScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTPContributorsForexScripInfo.m_objScripDetail.m_btCompositeSymbol);
                    }
                }
                // Either branch may add a row, or neither may. Comparing the row count with lnTemp
                // shows whether this node added one, and only then is the alert button attached
                // and lnTemp moved on.
                if (lnTemp < f_objListView.Items.Count)
                {
                    if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        Button lbtn = new Button();
                        lbtn.Size = new System.Drawing.Size(25, 20);
                        lbtn.FlatStyle = FlatStyle.Flat;
                        lbtn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn.Image = Resources.Alert2;
                        // The button's AccessibleName copies the key of the row just added at
                        // index lnTemp.
                        lbtn.AccessibleName = f_objListView.Items[lnTemp].Name;
                        lbtn.Click += new System.EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnTemp, DockStyle.None);
                    }
                    // lnTemp moves on only after a row was added, so it stays equal to Items.Count
                    // for the next node.
                    lnTemp = lnTemp + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists forex spot scrips from international forex or contributor forex nodes, shown as
        /// exchange "FOREX" and segment "SPOT", with the same shared alert-button step as the
        /// forward method. It ignores m_nExecutedFlag and returns 0 in every case.
        /// </summary>
        public short DisplayINTL_FOREXSpotScripInfo(CLINKLIST f_objIntl_FOREXSpotScripInfo, CListViewControl f_objListView)
        {
            int lnTemp = f_objListView.Items.Count;
            string lstrListViewName = f_objListView.Name;
            // Declared outside the loop but reassigned before any row uses it, so no value carries
            // over from one node to the next.
            string lstrSymbol = "";
            for (int lnLoop = 0; lnLoop < f_objIntl_FOREXSpotScripInfo.GetNoOfNodes(); lnLoop++)
            {
                Object lNode = (Object)f_objIntl_FOREXSpotScripInfo.GetNode(lnLoop);
                CTickerPlantIntlFOREXScripInfo lobjTickerPlantFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo lobjTPContributorsForexScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                CTickerPlantGeneralFeedScripInfo lobjTickerPlantGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();
                // International nodes display m_btSymbol directly, without the backslash split
                // used by the forward and cross-currency methods, while their key still ends with
                // the exchange symbol.
                if (lNode.GetType() == lobjTickerPlantFOREXScripInfo.GetType())
                {
                    lobjTickerPlantFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)lNode;
                    lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                    if (lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[lnTemp].SubItems.Add("SPOT");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].Name = lobjTickerPlantFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTickerPlantFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
                    }
                }
                else if (lNode.GetType() == lobjTPContributorsForexScripInfo.GetType())
                {
                    lobjTPContributorsForexScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)lNode;
                    // Contributor nodes with a zero FT code add nothing; the row-count check below
                    // then skips the button and lnTemp.
                    if (lobjTPContributorsForexScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTPContributorsForexScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[lnTemp].SubItems.Add("SPOT");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].Name = lobjTPContributorsForexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTPContributorsForexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTPContributorsForexScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTPContributorsForexScripInfo.m_objScripDetail.m_btCompositeSymbol);
                    }
                }
                // The row count exceeds lnTemp only when one of the branches above added a row for
                // this node.
                if (lnTemp < f_objListView.Items.Count)
                {
                    if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        Button lbtn = new Button();
                        lbtn.Size = new System.Drawing.Size(25, 20);
                        lbtn.FlatStyle = FlatStyle.Flat;
                        lbtn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn.Image = Resources.Alert2;
                        lbtn.AccessibleName = f_objListView.Items[lnTemp].Name;
                        lbtn.Click += new System.EventHandler(l_BtnSet_Click);
                        // The button goes into row lnTemp, which is still the index of the row
                        // just added at this point.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnTemp, DockStyle.None);
                    }
                    lnTemp = lnTemp + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists cross-currency scrips the same way as the forward method, but with segment "SPOT".
        /// International nodes use the backslash-split exchange symbol, and contributor nodes use
        /// their composite symbol.
        /// </summary>
        public short DisplayTPContributorsCrossCurrencyScripInfo(CLINKLIST f_objTPContributorsCrossCurrencycripInfo, CListViewControl f_objListView)
        {
            int lnTemp = f_objListView.Items.Count;
            string lstrListViewName = f_objListView.Name;
            for (int lnLoop = 0; lnLoop < f_objTPContributorsCrossCurrencycripInfo.GetNoOfNodes(); lnLoop++)
            {
                Object lNode = (Object)f_objTPContributorsCrossCurrencycripInfo.GetNode(lnLoop);
                CTickerPlantIntlFOREXScripInfo lobjTickerPlantFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo lobjTPContributorsForexScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                // Exact type matching again, so nodes of other types, including derived ones, add
                // no row.
                if (lNode.GetType() == lobjTickerPlantFOREXScripInfo.GetType())
                {
                    lobjTickerPlantFOREXScripInfo = (CTickerPlantIntlFOREXScripInfo)lNode;
                    if (lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        // At least one backslash is required in the exchange symbol, and leading
                        // 'F' characters are trimmed from its first part, as in the forward
                        // method.
                        string[] strList = CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString().Split('\\');
                        string lstrSymbol = (strList[0].TrimStart('F')) + " " + strList[1];
                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[lnTemp].SubItems.Add("SPOT");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].Name = lobjTickerPlantFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTickerPlantFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTickerPlantFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
                    }
                }
                else if (lNode.GetType() == lobjTPContributorsForexScripInfo.GetType())
                {
                    lobjTPContributorsForexScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)lNode;
                    if (lobjTPContributorsForexScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        string lstrSymbol = CCommonFunctions.RemoveTrailingNullChar(lobjTPContributorsForexScripInfo.m_objScripDetail.m_btCompositeSymbol);
                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[lnTemp].SubItems.Add("SPOT");
                        f_objListView.Items[lnTemp].SubItems.Add(lstrSymbol);
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].SubItems.Add("");
                        f_objListView.Items[lnTemp].Name = lobjTPContributorsForexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + lobjTPContributorsForexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + 1.ToString() + '|' + lobjTPContributorsForexScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(lobjTPContributorsForexScripInfo.m_objScripDetail.m_btCompositeSymbol);
                    }
                }
                // This checks whether the node added a row; if not, nothing else happens for it.
                if (lnTemp < f_objListView.Items.Count)
                {
                    if ((f_objListView.Name == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        Button lbtn = new Button();
                        lbtn.Size = new System.Drawing.Size(25, 20);
                        lbtn.FlatStyle = FlatStyle.Flat;
                        lbtn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                        lbtn.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn.Image = Resources.Alert2;
                        lbtn.AccessibleName = f_objListView.Items[lnTemp].Name;
                        lbtn.Click += new System.EventHandler(l_BtnSet_Click);
                        // The button is placed in the MARKETWATCH_CLOSE_POS column of the row just
                        // added, before lnTemp advances.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnTemp, DockStyle.None);
                    }
                    lnTemp = lnTemp + 1;
                }
            }
            return 0;
        }
    }
}
