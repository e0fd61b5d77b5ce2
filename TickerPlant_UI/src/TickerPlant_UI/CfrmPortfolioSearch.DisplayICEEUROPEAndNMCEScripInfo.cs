/*
 * Fills a custom list view with search results for four market segments, two for ICE Europe and
 * two for NMCE, from linked lists of scrip records. Each method follows the same path. It first
 * honours a one-shot skip flag. It then walks the list nodes and derives strike, option type and
 * expiry text from each record. It drops records whose expiry day is before the current day, which
 * m_eventGetTimeStamp supplies. Each kept record becomes one row with a pipe-delimited Name key
 * and is tagged or given an alert button, depending on the list's name and m_strProfileType. The
 * search list is sorted by its expiry column at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using System.Security.Cryptography;
using ZedGraph;



using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_UI.Properties;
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
using TickerPlant_DCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DowJonesNews;
using ZALVORIX;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TorveZo;


namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends one row for each unexpired ICE Europe record in the linked list to
        /// f_objListView, labelled "ICE" / "FXIDX-EUR", and returns 0 on every path.
        /// </summary>
        private Int16 DisplayICEEUROPEFAOScripInfo(CLINKLIST f_objLinkListICEEUROPEFAOScripInfo, CListViewControl f_objListView)
        {
            // When m_nExecutedFlag is 1, the call clears it and returns without touching the list.
            // Exactly one call is swallowed each time the flag is set, and the next call fills the
            // list normally.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            // Starting from the existing row count appends new rows after any already present. The
            // counter is the index of the row just added inside the loop, and the total row count
            // after it.
            Int32 l_nCountFamilyCode = f_objListView.Items.Count;
            string l_strSearchName = f_objListView.Name;

            // Nodes are read by position from 0 up to GetNoOfNodes() - 1, and the node count is
            // re-read on each pass.
            for (int l_int_Count = 0; l_int_Count < f_objLinkListICEEUROPEFAOScripInfo.GetNoOfNodes(); l_int_Count++)
            {
                object l_obj_ICEEUROPEFAOScripInfo;
                l_obj_ICEEUROPEFAOScripInfo = f_objLinkListICEEUROPEFAOScripInfo.GetNode(l_int_Count);

                CTickerPlantICEFutureScripInfo l_obj_ICEEUROPEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                
                // Expiry and current time both arrive as seconds counted from this base day, and
                // AddSeconds turns them into dates further down.
                DateTime l_objDate = Convert.ToDateTime("01/01/1980");
                DateTime l_objCurrfullDate = Convert.ToDateTime("01/01/1980");

                string l_strOptionType = "";
                string l_strExpiryDate = "";
                string l_strStrikePrice = "";
                string l_str_UDC = "";
                Int32 l_nSessionIndicator;
                double l_nStrikePrice = 0;
                Int32 l_nCurrentDate = 0;
                string l_strCurExpDate = "";
                // When m_eventGetTimeStamp is null, l_nCurrentDate stays 0, so "today" becomes 01/01/1980 and every
                // dated contract passes the expiry test below.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nCurrentDate);
                }

                // The node is cast directly, so a node of any other type throws
                // InvalidCastException, which nothing here catches.
                l_obj_ICEEUROPEFutureScripInfo = (CTickerPlantICEFutureScripInfo)l_obj_ICEEUROPEFAOScripInfo;

                // The option type text is kept only when it differs from "XX"; for "XX" the option
                // column stays an empty string.
                if (CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                }
                // A zero strike leaves the strike column empty. Otherwise the raw value is rounded
                // to 4 places and divided by 10 to the multiplier when the multiplier is non-zero.
                // For example, 123450 with multiplier 2 gives 1234.5, shown as "1234.5000". With
                // multiplier 0 it shows "123450.0000", and a negative multiplier such as -1
                // multiplies by 10 instead.
                if (l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                {
                    l_nStrikePrice = Math.Round((double)((double)l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / (double)1), 4);
                    if (l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_nStrikePrice = Math.Round((double)((double)l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / (double)1), 4) / (Math.Pow(10, l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                    }
                    l_strStrikePrice = l_nStrikePrice.ToString("0.0000");
                }

                l_nSessionIndicator = l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;

                switch (l_nSessionIndicator)
                {
                    case (int)CCommonConstants.TP_ICEEUROPE_SESSIONINDICATOR.TP_ICEEUROPE_PHYSICAL_SETTELMENT:
                        {
                            break;
                        }
                    case (int)CCommonConstants.TP_ICEEUROPE_SESSIONINDICATOR.TP_ICEEUROPE_CASH_SETTELMENT:
                        {
                            break;
                        }
                    case (int)CCommonConstants.TP_ICEEUROPE_SESSIONINDICATOR.TP_ICEEUROPE_BASIS:
                        {
                            break;
                        }

                }

                // The display symbol, with trailing null characters removed, fills the third
                // column.
                l_str_UDC = CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol);
               
                // Records whose FTCode is 0 are never listed, whatever their expiry.
                if (l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode != 0)
                {

                    // Expiry is the base day plus m_nExpiryDate seconds, formatted with the
                    // current culture and upper-cased. For example, 172800 seconds gives "03 JAN
                    // 1980" under an English culture, and the time of day is dropped by the
                    // format.
                    l_strExpiryDate = l_objDate.AddSeconds(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate).ToString("dd MMM yyyy").ToUpper();

                    // Parsing the formatted text back gives a DateTime at midnight of the expiry
                    // day. Formatting and parsing both use the current culture, so they must stay
                    // consistent.
                    DateTime l_objDte = Convert.ToDateTime(l_strExpiryDate);

                    // The current time is turned into a date the same way, from seconds after the
                    // base day.
                    l_objCurrfullDate = l_objCurrfullDate.AddSeconds(l_nCurrentDate);
                    l_strCurExpDate = (l_objCurrfullDate.Date).ToString();
                    DateTime l_objDt = Convert.ToDateTime(l_strCurExpDate);
                    // Only the day parts are compared, so a result of 0 or less means today is on
                    // or before the expiry day. For example, with expiry 172800 (03 JAN 1980), a
                    // current value of 176400 (03 JAN, 01:00) gives 0 and the row is kept. A
                    // current value of 259200 (04 JAN) gives 1 and the record is skipped.
                    Int32 result = l_objCurrfullDate.Date.CompareTo(l_objDte.Date);
                    if (result < 0 || result == 0)
                    {
                        // Columns are filled in a fixed order: exchange, segment label, symbol, an
                        // empty column, expiry, strike and option type. Column 4, the expiry text,
                        // is the one the final sort uses.
                        f_objListView.Items.Add("ICE");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("FXIDX-EUR");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_str_UDC);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strExpiryDate);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strOptionType);

                        // Only the list named "PortfolioSearch" with a selected contract type gets
                        // an integer Tag. IndexOf returns -1 for missing text, so if the selected
                        // item is not "NEAR", "NEXT" or "FAR", no branch matches and the Tag is
                        // left unset.
                        if (l_strSearchName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Near);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Next);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Far);
                        }

                        // The row key joins segment id, instrument type, the literal "1", FTCode
                        // and the trimmed exchange symbol with '|'. It must be set before the
                        // alert button below copies it.
                        f_objListView.Items[l_nCountFamilyCode].Name = l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                        l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + "1" + '|' +
                                                                        l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode.ToString() + '|' +
                                                                        CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                        // In the create-portfolio list outside the Alerts profile, the Tag holds
                        // ContractType as a string rather than the integer used by the search
                        // list. Code reading Tag must expect either type.
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nCountFamilyCode].Tag = ContractType.ToString();
                        }
                        // For the Alerts profile, a 25x20 flat button is created whose border and
                        // all state colours equal the list background, so only the Alert2 image
                        // stands out. It is embedded in m_ListViewCreatePortfolio at the
                        // MARKETWATCH_CLOSE_POS column of this row.
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button BtnSetValue = new Button();
                            BtnSetValue.Size = new Size(25, 20);
                            BtnSetValue.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance flatAppearance = BtnSetValue.FlatAppearance;
                            flatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.BackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.Image = Resources.Alert2;
                            // Copies this row's pipe-delimited key onto the button.
                            BtnSetValue.AccessibleName = f_objListView.Items[l_nCountFamilyCode].Name;
                            // Each button gets its own subscription to l_BtnSet_Click.
                            BtnSetValue.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSetValue, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCountFamilyCode, DockStyle.None);

                        }
                        // The counter advances only when a row was actually added, so it always
                        // equals the index the next added row will get.
                        l_nCountFamilyCode++;
                    }
                }

            }
            // Only the search list is sorted. The test uses the total row count, including rows
            // that were present before the call, so a list that already had rows is re-sorted even
            // when this call added none.
            if (l_strSearchName == "PortfolioSearch")
            {
                if (l_nCountFamilyCode != 0)
                {
                    // The static flag is set on the class, not the instance, immediately before
                    // sorting column 4 ascending.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
        /// <summary>
        /// Same flow and output as the ICE Europe FAO method, except that rows carry the segment
        /// label "COMDTY-EUR". It returns 0 on every path.
        /// </summary>
        private Int16 DisplayICEEUROPECommodityScripInfo(CLINKLIST f_objLinkListICEEUROPECommodityScripInfo, CListViewControl f_objListView)
        {
            // A set m_nExecutedFlag is cleared, and this call returns without adding rows.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            // New rows are appended after existing ones, indexed from the current row count.
            Int32 l_nCountFamilyCode = f_objListView.Items.Count;
            string l_strSearchName = f_objListView.Name;

            for (int l_int_Count = 0; l_int_Count < f_objLinkListICEEUROPECommodityScripInfo.GetNoOfNodes(); l_int_Count++)
            {
                object l_obj_ICEEUROPECommodityScripInfo;
                l_obj_ICEEUROPECommodityScripInfo = f_objLinkListICEEUROPECommodityScripInfo.GetNode(l_int_Count);

                CTickerPlantICEFutureScripInfo l_obj_ICEEUROPEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                
                DateTime l_objDate = Convert.ToDateTime("01/01/1980");
                DateTime l_objCurrfullDate = Convert.ToDateTime("01/01/1980");
                string l_strOptionType = "";
                string l_strExpiryDate = "";
                string l_strStrikePrice = "";
                string l_str_UDC = "";
                Int32 l_nSessionIndicator;
                double l_nStrikePrice = 0;
                Int32 l_nCurrentDate = 0;
                string l_strCurExpDate = "";
                // When m_eventGetTimeStamp is null, today becomes 01/01/1980 and no dated contract is filtered out.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nCurrentDate);
                }

                // Commodity nodes are cast to the same ICE future record type, so a node of
                // another type throws here.
                l_obj_ICEEUROPEFutureScripInfo = (CTickerPlantICEFutureScripInfo)l_obj_ICEEUROPECommodityScripInfo;

                if (CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
                }
                // Strike derivation: for example, 5000 with multiplier 1 becomes 500, shown
                // "500.0000". A zero strike leaves the column empty.
                if (l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
                {
                    l_nStrikePrice = Math.Round((double)((double)l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / (double)1), 4);
                    if (l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_nStrikePrice = Math.Round((double)((double)l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / (double)1), 4) / (Math.Pow(10, l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier));
                    }
                    l_strStrikePrice = l_nStrikePrice.ToString("0.0000");
                }

                l_nSessionIndicator = l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;

                switch (l_nSessionIndicator)
                {
                    case (int)CCommonConstants.TP_ICEEUROPE_SESSIONINDICATOR.TP_ICEEUROPE_PHYSICAL_SETTELMENT:
                        {
                            break;
                        }
                    case (int)CCommonConstants.TP_ICEEUROPE_SESSIONINDICATOR.TP_ICEEUROPE_CASH_SETTELMENT:
                        {
                            break;
                        }
                    case (int)CCommonConstants.TP_ICEEUROPE_SESSIONINDICATOR.TP_ICEEUROPE_BASIS:
                        {
                            break;
                        }

                }

                l_str_UDC = CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol);
                
                // A record with FTCode 0 produces no row.
                if (l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode != 0)
                {

                    // Expiry text comes from m_nExpiryDate seconds after 01/01/1980, upper-cased
                    // in "dd MMM yyyy" form.
                    l_strExpiryDate = l_objDate.AddSeconds(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate).ToString("dd MMM yyyy").ToUpper();

                    DateTime l_objDte = Convert.ToDateTime(l_strExpiryDate);

                    l_objCurrfullDate = l_objCurrfullDate.AddSeconds(l_nCurrentDate);
                    l_strCurExpDate = (l_objCurrfullDate.Date).ToString();
                    DateTime l_objDt = Convert.ToDateTime(l_strCurExpDate);
                    // Contracts expiring today are kept, and those whose expiry day has passed are
                    // dropped.
                    Int32 result = l_objCurrfullDate.Date.CompareTo(l_objDte.Date);
                    if (result < 0 || result == 0)
                    {
                        f_objListView.Items.Add("ICE");
                        // Only this label differs from the FAO rows; all other columns follow the
                        // same order.
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("COMDTY-EUR");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_str_UDC);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strExpiryDate);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strOptionType);

                        // The integer contract-type Tag is set only for the "PortfolioSearch" list
                        // when a matching combo entry is selected.
                        if (l_strSearchName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Near);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Next);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Far);
                        }

                        // The key has the same five-field layout as in the FAO method, ending with
                        // the trimmed exchange symbol.
                        f_objListView.Items[l_nCountFamilyCode].Name = l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                   l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + "1" + '|' +
                                                                   l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode.ToString() + '|' +
                                                                   CCommonFunctions.RemoveTrailingNullChar(l_obj_ICEEUROPEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nCountFamilyCode].Tag = ContractType.ToString();
                        }
                        // An alert button is embedded in the close-position column of this row,
                        // carrying the row key as its AccessibleName.
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button BtnSetValue = new Button();
                            BtnSetValue.Size = new Size(25, 20);
                            BtnSetValue.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance flatAppearance = BtnSetValue.FlatAppearance;
                            flatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.BackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.Image = Resources.Alert2;
                            BtnSetValue.AccessibleName = f_objListView.Items[l_nCountFamilyCode].Name;
                            BtnSetValue.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSetValue, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCountFamilyCode, DockStyle.None);

                        }
                        l_nCountFamilyCode++;
                    }
                }

            }
            // After the loop, a non-empty search list is sorted ascending on the expiry column.
            if (l_strSearchName == "PortfolioSearch")
            {
                if (l_nCountFamilyCode != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
        /// <summary>
        /// Lists NMCE F&amp;O records as "NMCE" / "F&amp;O" rows. It differs from the ICE methods
        /// in three ways: it keeps "XX" and a "0" strike as placeholders, it omits those columns
        /// from the row, and it builds a longer 11-field key. It returns 0 on every path.
        /// </summary>
        private Int16 DisplayNMCEFAOScripInfo(CLINKLIST f_objLinkListNMCEFAOScripInfo, CListViewControl f_objListView)
        {
            // One pending skip is consumed here, leaving the list unchanged.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            Int32 l_nCountFamilyCode = f_objListView.Items.Count;
            string l_strSearchName = f_objListView.Name;

            for (int l_int_Count = 0; l_int_Count < f_objLinkListNMCEFAOScripInfo.GetNoOfNodes(); l_int_Count++)
            {
                object l_obj_NMCEScripInfo;
                l_obj_NMCEScripInfo = f_objLinkListNMCEFAOScripInfo.GetNode(l_int_Count);

                // Nodes are cast to the NMCE record type further down.
                CTickerPlantNMCEScripInfo l_obj_NMCEScripInfoDetail = new CTickerPlantNMCEScripInfo();
                
                DateTime l_objDate = Convert.ToDateTime("01/01/1980");
                DateTime l_objCurrfullDate = Convert.ToDateTime("01/01/1980");

                string l_strOptionType = "";
                string l_strExpiryDate = "";
                string l_strStrikePrice = "";
                string l_str_UDC = "";
                double l_nStrikePrice = 0;
                Int32 l_nCurrentDate = 0;
                string l_strCurExpDate = "";
                string l_strAssertId = "";
                string l_strSeriesId = "";
                string l_strSeriesType = "";
                string l_strSeriesEpiry = "";
                // When m_eventGetTimeStamp is null, today becomes 01/01/1980 and every dated contract is kept.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nCurrentDate);
                }

                l_obj_NMCEScripInfoDetail = (CTickerPlantNMCEScripInfo)l_obj_NMCEScripInfo;

                // Unlike the ICE methods, "XX" is stored rather than blanked, so later steps can
                // both test for it and write it into the key.
                if (CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btOptionType);
                }
                else
                {
                    l_strOptionType = "XX";
                }

                // Strike uses m_nPriceMultiplier as the power of ten. For example, 2500 with
                // multiplier 2 gives "25.0000".
                if (l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nStrikePrice != 0)
                {
                    l_nStrikePrice = Math.Round((double)((double)l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nStrikePrice / (double)1), 4);
                    if (l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier != 0)
                    {
                        l_nStrikePrice = Math.Round((double)((double)l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nStrikePrice / (double)1), 4) / (Math.Pow(10, l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier));
                    }
                    l_strStrikePrice = l_nStrikePrice.ToString("0.0000");
                }
                else
                {
                    // A zero strike becomes the text "0" from Convert.ToString(0.0). The row and
                    // the key both test or carry that text.
                    l_strStrikePrice = Convert.ToString(l_nStrikePrice);
                }

                l_str_UDC = CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btSymbol);
                // Asset id, series id, series type and the raw series expiry seconds are captured
                // as text only for the row key.
                l_strAssertId = Convert.ToString(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nAssertId);
                CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btSeriesCode);
                l_strSeriesId = Convert.ToString(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nSeriesId);
                l_strSeriesType = CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btSeriesType);
                l_strSeriesEpiry = Convert.ToString(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate);
                
                // Only records with a non-zero FTCode become rows.
                if (l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nFTCode != 0)
                {
                    // Expiry comes from m_nSeriesExpiryDate, not from a field named like the ICE
                    // one, counted in seconds after the base day.
                    l_strExpiryDate = l_objDate.AddSeconds(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate).ToString("dd MMM yyyy").ToUpper();

                    DateTime l_objDte = Convert.ToDateTime(l_strExpiryDate);

                    l_objCurrfullDate = l_objCurrfullDate.AddSeconds(l_nCurrentDate);
                    l_strCurExpDate = (l_objCurrfullDate.Date).ToString();
                    DateTime l_objDt = Convert.ToDateTime(l_strCurExpDate);
                    // A result of 0 or less keeps the contract, so it is listed through its expiry
                    // day.
                    Int32 result = l_objCurrfullDate.Date.CompareTo(l_objDte.Date);
                    if (result < 0 || result == 0)
                    {
                        f_objListView.Items.Add("NMCE");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("F&O");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_str_UDC);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strExpiryDate);
                        // Skipping a "0" strike or an "XX" option type makes rows shorter, and
                        // column positions then shift. A row with no strike but an option type has
                        // the option type in column 5, and a row with neither ends at column 4.
                        if (l_strStrikePrice != "0")
                        {
                            f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strStrikePrice);
                        }
                        if (l_strOptionType != "XX")
                        {
                            f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strOptionType);
                        }
                        // Search-list rows get the integer contract type matching the combo text,
                        // if any.
                        if (l_strSearchName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Near);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Next);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Far);
                        }

                        // The key has 11 fields: segment, instrument type, "1", FTCode, series id,
                        // asset id, symbol, raw expiry seconds, strike text, option type and
                        // series type. The "0" and "XX" placeholders keep every field position
                        // fixed even when the row omits those columns.
                        f_objListView.Items[l_nCountFamilyCode].Name = l_obj_NMCEScripInfoDetail.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                        l_obj_NMCEScripInfoDetail.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + "1" + '|' +
                                                                        l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nFTCode.ToString() + '|' +
                                                                        l_strSeriesId + '|' + l_strAssertId + '|' + CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btSymbol) + '|' + l_strSeriesEpiry + '|' +
                                                                        l_strStrikePrice + '|' + l_strOptionType + '|' + l_strSeriesType;
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nCountFamilyCode].Tag = ContractType.ToString();
                        }
                        // Alerts rows get the same flat alert button, placed in this row's
                        // close-position column.
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button BtnSetValue = new Button();
                            BtnSetValue.Size = new Size(25, 20);
                            BtnSetValue.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance flatAppearance = BtnSetValue.FlatAppearance;
                            flatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.BackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.Image = Resources.Alert2;
                            BtnSetValue.AccessibleName = f_objListView.Items[l_nCountFamilyCode].Name;
                            BtnSetValue.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSetValue, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCountFamilyCode, DockStyle.None);

                        }
                        l_nCountFamilyCode++;
                    }
                }

            }
            // A non-empty search list is sorted on column 4 after all rows are added.
            if (l_strSearchName == "PortfolioSearch")
            {
                if (l_nCountFamilyCode != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
        /// <summary>
        /// Lists NMCE spot records as "NMCE" / "SPOT" rows. Blank strike and option handling
        /// follows the ICE methods, and the key is five fields with "2" as its third field. It
        /// returns 0 on every path.
        /// </summary>
        private Int16 DisplayNMCESpotScripInfo(CLINKLIST f_objLinkListNMCESpotScripInfo, CListViewControl f_objListView)
        {
            // A set m_nExecutedFlag makes this call a no-op and clears it.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            Int32 l_nCountFamilyCode = f_objListView.Items.Count;
            string l_strSearchName = f_objListView.Name;

            for (int l_int_Count = 0; l_int_Count < f_objLinkListNMCESpotScripInfo.GetNoOfNodes(); l_int_Count++)
            {
                object l_obj_NMCEScripInfo;
                l_obj_NMCEScripInfo = f_objLinkListNMCESpotScripInfo.GetNode(l_int_Count);

                CTickerPlantNMCEScripInfo l_obj_NMCEScripInfoDetail = new CTickerPlantNMCEScripInfo();
                
                DateTime l_objDate = Convert.ToDateTime("01/01/1980");
                DateTime l_objCurrfullDate = Convert.ToDateTime("01/01/1980");

                string l_strOptionType = "";
                string l_strExpiryDate = "";
                string l_strStrikePrice = "";
                string l_str_UDC = "";
                double l_nStrikePrice = 0;
                Int32 l_nCurrentDate = 0;
                string l_strCurExpDate = "";
                // When m_eventGetTimeStamp is null, today becomes 01/01/1980.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nCurrentDate);
                }

                l_obj_NMCEScripInfoDetail = (CTickerPlantNMCEScripInfo)l_obj_NMCEScripInfo;

                // As in the ICE methods, "XX" leaves the option column empty, so all seven columns
                // are always added here.
                if (CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btOptionType);
                }
                // A zero strike leaves an empty string; otherwise the value is rounded to 4 places
                // and scaled by 10 to m_nPriceMultiplier.
                if (l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nStrikePrice != 0)
                {
                    l_nStrikePrice = Math.Round((double)((double)l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nStrikePrice / (double)1), 4);
                    if (l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier != 0)
                    {
                        l_nStrikePrice = Math.Round((double)((double)l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nStrikePrice / (double)1), 4) / (Math.Pow(10, l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nPriceMultiplier));
                    }
                    l_strStrikePrice = l_nStrikePrice.ToString("0.0000");
                }
               
                l_str_UDC = CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btSymbol);
               
                // Spot records also need a non-zero FTCode, and they are filtered by
                // m_nSeriesExpiryDate like the F&O records.
                if (l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nFTCode != 0)
                {

                    l_strExpiryDate = l_objDate.AddSeconds(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nSeriesExpiryDate).ToString("dd MMM yyyy").ToUpper();

                    DateTime l_objDte = Convert.ToDateTime(l_strExpiryDate);

                    l_objCurrfullDate = l_objCurrfullDate.AddSeconds(l_nCurrentDate);
                    l_strCurExpDate = (l_objCurrfullDate.Date).ToString();
                    DateTime l_objDt = Convert.ToDateTime(l_strCurExpDate);
                    Int32 result = l_objCurrfullDate.Date.CompareTo(l_objDte.Date);
                    // Records whose expiry day is before today's date are not listed.
                    if (result < 0 || result == 0)
                    {
                        f_objListView.Items.Add("NMCE");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("SPOT");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_str_UDC);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add("");
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strExpiryDate);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[l_nCountFamilyCode].SubItems.Add(l_strOptionType);

                        if (l_strSearchName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Near);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Next);
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                f_objListView.Items[l_nCountFamilyCode].Tag = Convert.ToInt32((int)CCommonConstants.ContractType.ContractType_Far);
                        }

                        // The key joins segment, instrument type, the literal "2", FTCode and the
                        // trimmed m_btSymbol. This distinguishes spot keys from the "1" used by
                        // the other three methods.
                        f_objListView.Items[l_nCountFamilyCode].Name = l_obj_NMCEScripInfoDetail.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                        l_obj_NMCEScripInfoDetail.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + "2" + '|' +
                                                                        l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_nFTCode.ToString() + '|' +
                                                                        CCommonFunctions.RemoveTrailingNullChar(l_obj_NMCEScripInfoDetail.m_objTickerPlantNMCEScripDetail.m_btSymbol);
                        // In the create-portfolio list outside Alerts, the Tag is the ContractType
                        // text.
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nCountFamilyCode].Tag = ContractType.ToString();
                        }
                        if (l_strSearchName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button BtnSetValue = new Button();
                            BtnSetValue.Size = new Size(25, 20);
                            BtnSetValue.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance flatAppearance = BtnSetValue.FlatAppearance;
                            flatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            flatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.BackColor = m_ListViewCreatePortfolio.BackColor;
                            BtnSetValue.Image = Resources.Alert2;
                            BtnSetValue.AccessibleName = f_objListView.Items[l_nCountFamilyCode].Name;
                            BtnSetValue.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(BtnSetValue, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCountFamilyCode, DockStyle.None);

                        }
                        l_nCountFamilyCode++;
                    }
                }

            }
            // Sorting the search list by the expiry column happens once, after every node is
            // processed.
            if (l_strSearchName == "PortfolioSearch")
            {
                if (l_nCountFamilyCode != 0)
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
    }
}
