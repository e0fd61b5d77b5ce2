/*
 * Fills a portfolio list view with Bursa Malaysia scrips taken from a linked list, one method per
 * segment label: COMMODITYFAO, COMMODITYSPREAD, FINANCIALFAO and FINANCIALSPREAD. The four methods
 * run the same steps and differ only in the text written to the second column. Each node is cast
 * to a scrip record and its strike, option type, symbol and expiry are formatted. A row is
 * appended only when the node's FT code is nonzero and its expiry date is today or later. The list
 * view's Name decides the row Tag, whether an alert button is added, and whether the view is
 * sorted on the expiry column at the end. The shared m_nExecutedFlag lets one call be skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_Common;
using TickerPlant_UI.Properties;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends COMMODITYFAO rows for the qualifying nodes to f_objListView and returns 0 on
        /// every path. Rows already in the view are kept, and new rows follow them.
        /// </summary>
        private Int16 DisplayBURSAMALAYSIACOMMODITYFAOScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIACOMMODITYFAOScripInfo, CListViewControl f_objListView)
        {
            // m_nExecutedFlag is a one-shot skip shared by all four methods here. When it is 1,
            // the call adds nothing and sets it back to 0, so only the next call to any of these
            // methods is skipped.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            Int32 l_nCount;
            // l_nIndex starts at the current row count and grows by one per added row, so it stays
            // the index of the row being filled. With 3 rows already present, the first new row is
            // item 3.
            Int32 l_nIndex = f_objListView.Items.Count;
            String l_strListViewName = f_objListView.Name;
            // The node count is read again on each pass. An empty list adds no rows, but the view
            // can still be sorted below if it already had rows.
            for (l_nCount = 0; l_nCount < f_objLinkListBURSAMALAYSIACOMMODITYFAOScripInfo.GetNoOfNodes(); l_nCount++)
            {
                Object l_objectScripInfo = f_objLinkListBURSAMALAYSIACOMMODITYFAOScripInfo.GetNode(l_nCount);
                CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                String l_strExpiryDate;
                DateTime l_objExpiryDate;
                DateTime l_objCurrentTime;
                String l_strSymbol;
                String l_strOptionType;
                String l_strStrikePrice;
                String l_strDisplaySymbol;
                // Both dates start at 1 January 1980, the base from which the expiry and the
                // current timestamp are counted in seconds. "01/01/1980" parses to the same date
                // whether the culture puts the day or the month first.
                l_objExpiryDate = Convert.ToDateTime("01/01/1980");
                l_objCurrentTime = Convert.ToDateTime("01/01/1980");
                l_strSymbol = "";
                l_strOptionType = "";
                l_strStrikePrice = "";
                l_strDisplaySymbol = "";
                Double l_dblStrikePrice = 0.0;
                Int32 l_nCurrentTimeStamp = 0;
                String l_strDt = "";

                // m_eventGetTimeStamp fills the timestamp by ref, and it is called once per node. If it is missing,
                // the timestamp keeps its value of 0.
                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref l_nCurrentTimeStamp);
                }

                // The cast throws InvalidCastException if a node is not a
                // CTickerPlantBURSAMALAYSIAScripInfo. That ends the fill at that node and leaves
                // the rows added so far in place.
                l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)l_objectScripInfo;

                // The option type column stays empty when the trimmed code is "XX". Any other
                // value, including an empty one, is shown as it is.
                if (CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                }

                // A zero strike leaves the strike column empty. Otherwise the integer strike
                // becomes a double and is divided by ten to the power of the multiplier. Strike
                // 125000 with multiplier 4 gives 12.5, shown as "12.5000"; with multiplier 0 it is
                // shown unscaled as "125000.0000".
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                {
                    l_dblStrikePrice = (Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4));
                    if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        // Rounding an integer to four places leaves it unchanged, so the scaling
                        // is only the division. A negative multiplier multiplies instead: with -2,
                        // a strike of 35 becomes 3500.
                        l_dblStrikePrice = Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier);
                    }
                    // The "0.0000" format always gives four decimals and uses the current
                    // culture's decimal separator.
                    l_strStrikePrice = Convert.ToString(l_dblStrikePrice.ToString("0.0000"));

                }
                {
                    // The display symbol is read for every node, whether or not that node ends up
                    // as a row.
                    l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                }

                // A node whose FT code is 0 gets no row at all, and its expiry is never looked at.
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
                {

                    // m_nExpiryDate counts seconds after the 1980 base, so 86400 gives 02 JAN
                    // 1980. The date is written as upper-case "dd MMM yyyy" for the expiry column
                    // and then parsed back, which gives that day at midnight. The parse relies on
                    // the current culture reading the month name it just wrote.
                    l_objExpiryDate = l_objExpiryDate.AddSeconds(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                    l_strExpiryDate = l_objExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime l_dtScripExpiryDate = Convert.ToDateTime(l_strExpiryDate);
                    // The current time is counted from the same 1980 base as the expiry, so the
                    // two can be compared directly. If m_eventGetTimeStamp is null the timestamp stays 0 and
                    // "today" is 01 JAN 1980, so every contract with a nonzero FT code passes the
                    // filter.
                    l_objCurrentTime = l_objCurrentTime.AddSeconds(l_nCurrentTimeStamp);

                    l_strDt = l_objCurrentTime.Date.ToString();
                    DateTime dt = Convert.ToDateTime(l_strDt);

                    // The row is added when today is on or before the expiry date. With expiry 15
                    // MAR and today 15 MAR, result is 0 and the row is shown; on 16 MAR, result is
                    // 1 and the contract is left out. Only dates are compared, so the time of day
                    // plays no part.
                    int result = l_objCurrentTime.Date.CompareTo(l_dtScripExpiryDate.Date);
                    if ((result < 0) || (result == 0))
                    {

                        // The column order is exchange, segment label, display symbol, an empty
                        // column, expiry, strike and option type. That puts the expiry text at
                        // column index 4, which is the column sorted at the end.
                        f_objListView.Items.Add("BURSAMALAYSIA");
                        f_objListView.Items[l_nIndex].SubItems.Add("COMMODITYFAO");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strDisplaySymbol);
                        f_objListView.Items[l_nIndex].SubItems.Add("");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strExpiryDate);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strOptionType);
                        
                        // In the search view, Tag gets a contract type only when the selected
                        // combo entry is NEAR, NEXT or FAR. Requiring SelectedIndex >= 0 stops the
                        // -1 that IndexOf returns for a missing entry from matching. Any other
                        // entry leaves Tag unset.
                        if (l_strListViewName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                            
                        }

                        // The row Name is a pipe-joined key of segment id, instrument type, the
                        // constant 1, FT code and trimmed exchange symbol, for example
                        // "5|2|1|1234|ABC". The alert button below copies this key.
                        f_objListView.Items[l_nIndex].Name = l_objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (1).ToString() + '|' + l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // In the create-portfolio view outside the Alerts profile, Tag holds the
                        // form's ContractType as a string. The search view stores an Int32
                        // instead, so code that reads Tag must expect both types.
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nIndex].Tag = this.ContractType.ToString();
                        }

                        // For the Alerts profile, each row gets a 25x20 flat button with the
                        // Alert2 image. It is coloured like the list background in every state, so
                        // only the image stands out. It is embedded in m_ListViewCreatePortfolio
                        // at the MARKETWATCH_CLOSE_POS column of the same row; this branch is
                        // reached only when that is the view being filled.
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button l_BtnSet = new Button();
                            l_BtnSet.Size = new Size(25, 20);
                            l_BtnSet.FlatStyle = FlatStyle.Flat;
                            l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            // AccessibleName carries the row key, so l_BtnSet_Click, which every
                            // such button shares, gets the key with the sender.
                            l_BtnSet.AccessibleName = f_objListView.Items[l_nIndex].Name;
                            l_BtnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nIndex, System.Windows.Forms.DockStyle.None);

                        }

                        // This runs only for added rows, which keeps l_nIndex in step with
                        // Items.Count.
                        l_nIndex++;
                    }
                }

            }
            // l_nIndex is nonzero whenever the view holds any rows, including rows present before
            // this call. So a search view with old rows is sorted again even when no node
            // qualified.
            if (l_strListViewName == "PortfolioSearch" && l_nIndex != 0)
            {
                // The flag is static on CListViewControl, so every instance shares it. It is set
                // before the ascending sort on the expiry column at index 4.
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return 0;
        }

        /// <summary>
        /// Runs the same steps as the COMMODITYFAO method but labels its rows COMMODITYSPREAD. A
        /// change to one of the four methods has to be repeated in the others to keep their rows
        /// consistent.
        /// </summary>
        private Int16 DisplayBURSAMALAYSIACOMMODITYSPREADScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIACOMMODITYSPREADScripInfo, CListViewControl f_objListView)
        {
            // If an earlier call in this file already cleared the flag, this method fills the view
            // as normal.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            Int32 l_nCount;
            // New rows are numbered from the existing count, so rows from another segment's method
            // stay ahead of these ones.
            Int32 l_nIndex = f_objListView.Items.Count;
            String l_strListViewName = f_objListView.Name;
            for (l_nCount = 0; l_nCount < f_objLinkListBURSAMALAYSIACOMMODITYSPREADScripInfo.GetNoOfNodes(); l_nCount++)
            {
                Object l_objectScripInfo = f_objLinkListBURSAMALAYSIACOMMODITYSPREADScripInfo.GetNode(l_nCount);
                CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                String l_strExpiryDate;
                DateTime l_objExpiryDate;
                DateTime l_objCurrentTime;
                String l_strSymbol;
                String l_strOptionType;
                String l_strStrikePrice;
                String l_strDisplaySymbol;
                l_objExpiryDate = Convert.ToDateTime("01/01/1980");
                l_objCurrentTime = Convert.ToDateTime("01/01/1980");
                l_strSymbol = "";
                l_strOptionType = "";
                l_strStrikePrice = "";
                l_strDisplaySymbol = "";
                Double l_dblStrikePrice = 0.0;
                Int32 l_nCurrentTimeStamp = 0;
                String l_strDt = "";

                // The timestamp is fetched per node, so if the day changes during a long list,
                // later nodes are checked against the later day.
                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref l_nCurrentTimeStamp);
                }

                l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)l_objectScripInfo;

                // As in the other methods, "XX" leaves the option type column blank.
                if (CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                }

                // Strike scaling works as above: strike 5000 with multiplier 2 shows "50.0000",
                // and a zero strike shows nothing.
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                {
                    l_dblStrikePrice = (Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4));
                    if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_dblStrikePrice = Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier);
                    }
                    l_strStrikePrice = Convert.ToString(l_dblStrikePrice.ToString("0.0000"));

                }
                {
                    l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                }

                // Only nodes with a nonzero FT code are considered for a row.
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
                {

                    // The expiry is shown as upper-case day, month name and year, for example "02
                    // JAN 1980" for 86400 seconds.
                    l_objExpiryDate = l_objExpiryDate.AddSeconds(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                    l_strExpiryDate = l_objExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime l_dtScripExpiryDate = Convert.ToDateTime(l_strExpiryDate);
                    l_objCurrentTime = l_objCurrentTime.AddSeconds(l_nCurrentTimeStamp);

                    l_strDt = l_objCurrentTime.Date.ToString();
                    DateTime dt = Convert.ToDateTime(l_strDt);

                    // A contract expiring today is still listed, and one that expired yesterday is
                    // not.
                    int result = l_objCurrentTime.Date.CompareTo(l_dtScripExpiryDate.Date);
                    if ((result < 0) || (result == 0))
                    {


                        f_objListView.Items.Add("BURSAMALAYSIA");
                        // This second-column label is the only cell that differs from the sibling
                        // methods.
                        f_objListView.Items[l_nIndex].SubItems.Add("COMMODITYSPREAD");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strDisplaySymbol);
                        f_objListView.Items[l_nIndex].SubItems.Add("");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strExpiryDate);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strOptionType);
                        
                        // The contract-type Tag in the search view follows the combo selection at
                        // the moment this row is added.
                        if (l_strListViewName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                            
                        }



                        // The key uses the same five fields in the same order as the other
                        // segments, so rows from different segments are told apart only by the key
                        // values.
                        f_objListView.Items[l_nIndex].Name = l_objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (1).ToString() + '|' + l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nIndex].Tag = this.ContractType.ToString();
                        }

                        // The alert button's row index is l_nIndex, so it lines up with the row
                        // just added.
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button l_BtnSet = new Button();
                            l_BtnSet.Size = new Size(25, 20);
                            l_BtnSet.FlatStyle = FlatStyle.Flat;
                            l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            l_BtnSet.AccessibleName = f_objListView.Items[l_nIndex].Name;
                            l_BtnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nIndex, System.Windows.Forms.DockStyle.None);

                        }

                        // l_nIndex advances only after the row, its Tag, Name and any button are
                        // set.
                        l_nIndex++;


                    }


                }

            }
            // The search view is sorted once after the loop rather than per row, so rows from
            // earlier calls are merged into the expiry order too.
            if (l_strListViewName == "PortfolioSearch" && l_nIndex != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return 0;
        }

        /// <summary>
        /// Runs the same steps for the financial futures-and-options list and labels its rows
        /// FINANCIALFAO.
        /// </summary>
        private Int16 DisplayBURSAMALAYSIAFINANCIALFAOScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALFAOScripInfo, CListViewControl f_objListView)
        {
            // A flag value other than 1 lets the fill run and leaves the flag untouched.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            Int32 l_nCount;
            // Starting from the existing count lets several segment methods append into one view
            // in turn.
            Int32 l_nIndex = f_objListView.Items.Count;
            String l_strListViewName = f_objListView.Name;
            for (l_nCount = 0; l_nCount < f_objLinkListBURSAMALAYSIAFINANCIALFAOScripInfo.GetNoOfNodes(); l_nCount++)
            {
                Object l_objectScripInfo = f_objLinkListBURSAMALAYSIAFINANCIALFAOScripInfo.GetNode(l_nCount);
                CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                String l_strExpiryDate;
                DateTime l_objExpiryDate;
                DateTime l_objCurrentTime;
                String l_strSymbol;
                String l_strOptionType;
                String l_strStrikePrice;
                String l_strDisplaySymbol;
                l_objExpiryDate = Convert.ToDateTime("01/01/1980");
                l_objCurrentTime = Convert.ToDateTime("01/01/1980");
                l_strSymbol = "";
                l_strOptionType = "";
                l_strStrikePrice = "";
                l_strDisplaySymbol = "";
                Double l_dblStrikePrice = 0.0;
                Int32 l_nCurrentTimeStamp = 0;
                String l_strDt = "";

                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref l_nCurrentTimeStamp);
                }

                // Each node must be a CTickerPlantBURSAMALAYSIAScripInfo; the cast fails on
                // anything else.
                l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)l_objectScripInfo;

                if (CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                }

                // With multiplier 3, a strike of 42500 shows "42.5000".
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                {
                    l_dblStrikePrice = (Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4));
                    if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_dblStrikePrice = Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier);
                    }
                    l_strStrikePrice = Convert.ToString(l_dblStrikePrice.ToString("0.0000"));

                }
                {
                    l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                }

                // A zero FT code drops the node regardless of its expiry.
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
                {

                    // The expiry seconds are added to a fresh 1980 base for each node, so one
                    // node's date never carries into the next.
                    l_objExpiryDate = l_objExpiryDate.AddSeconds(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                    l_strExpiryDate = l_objExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime l_dtScripExpiryDate = Convert.ToDateTime(l_strExpiryDate);
                    l_objCurrentTime = l_objCurrentTime.AddSeconds(l_nCurrentTimeStamp);

                    l_strDt = l_objCurrentTime.Date.ToString();
                    DateTime dt = Convert.ToDateTime(l_strDt);

                    // CompareTo on the two Date values gives a negative result before expiry, 0 on
                    // the expiry day, and a positive result after it.
                    int result = l_objCurrentTime.Date.CompareTo(l_dtScripExpiryDate.Date);
                    if ((result < 0) || (result == 0))
                    {


                        f_objListView.Items.Add("BURSAMALAYSIA");
                        // FINANCIALFAO marks the segment in the second column.
                        f_objListView.Items[l_nIndex].SubItems.Add("FINANCIALFAO");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strDisplaySymbol);
                        f_objListView.Items[l_nIndex].SubItems.Add("");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strExpiryDate);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strOptionType);
                        
                        // With no combo selection, the search-view Tag is left unset.
                        if (l_strListViewName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                            
                        }


                        // The exchange symbol is trimmed the same way as the display symbol before
                        // it goes into the key.
                        f_objListView.Items[l_nIndex].Name = l_objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (1).ToString() + '|' + l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nIndex].Tag = this.ContractType.ToString();
                        }

                        // The button only appears when the profile type string is exactly
                        // "Alerts".
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button l_BtnSet = new Button();
                            l_BtnSet.Size = new Size(25, 20);
                            l_BtnSet.FlatStyle = FlatStyle.Flat;
                            l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            l_BtnSet.AccessibleName = f_objListView.Items[l_nIndex].Name;
                            l_BtnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nIndex, System.Windows.Forms.DockStyle.None);

                        }

                        l_nIndex++;


                    }


                }

            }
            // The sort runs only for the view named "PortfolioSearch"; the create-portfolio view
            // keeps the order in which rows were added.
            if (l_strListViewName == "PortfolioSearch" && l_nIndex != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return 0;
        }

        /// <summary>
        /// Runs the same steps for the financial spread list and labels its rows FINANCIALSPREAD.
        /// </summary>
        private Int16 DisplayBURSAMALAYSIAFINANCIALSPREADScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripInfo, CListViewControl f_objListView)
        {
            // Returning 0 here means the caller cannot tell a skipped fill from a completed one by
            // the result.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            Int32 l_nCount;
            // The index of the next new row is the current row count.
            Int32 l_nIndex = f_objListView.Items.Count;
            String l_strListViewName = f_objListView.Name;
            for (l_nCount = 0; l_nCount < f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripInfo.GetNoOfNodes(); l_nCount++)
            {
                Object l_objectScripInfo = f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripInfo.GetNode(l_nCount);
                CTickerPlantBURSAMALAYSIAScripInfo l_objScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                String l_strExpiryDate;
                DateTime l_objExpiryDate;
                DateTime l_objCurrentTime;
                String l_strSymbol;
                String l_strOptionType;
                String l_strStrikePrice;
                String l_strDisplaySymbol;
                l_objExpiryDate = Convert.ToDateTime("01/01/1980");
                l_objCurrentTime = Convert.ToDateTime("01/01/1980");
                l_strSymbol = "";
                l_strOptionType = "";
                l_strStrikePrice = "";
                l_strDisplaySymbol = "";
                Double l_dblStrikePrice = 0.0;
                Int32 l_nCurrentTimeStamp = 0;
                String l_strDt = "";

                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref l_nCurrentTimeStamp);
                }

                l_objScripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)l_objectScripInfo;

                // Option types other than "XX" are copied to the last column unchanged.
                if (CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                }

                // The strike column text depends on the strike and multiplier only; the option
                // type does not affect it.
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                {
                    l_dblStrikePrice = (Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4));
                    if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_dblStrikePrice = Math.Round(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10, l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier);
                    }
                    l_strStrikePrice = Convert.ToString(l_dblStrikePrice.ToString("0.0000"));
                }

                {
                    l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                }

                // Rows are built only for nonzero FT codes.
                if (l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
                {

                    l_objExpiryDate = l_objExpiryDate.AddSeconds(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                    l_strExpiryDate = l_objExpiryDate.ToString("dd MMM yyyy").ToUpper();
                    DateTime l_dtScripExpiryDate = Convert.ToDateTime(l_strExpiryDate);
                    // The current time uses the same 1980 base as the expiry, so a timestamp of
                    // 86400 gives 02 JAN 1980 as today.
                    l_objCurrentTime = l_objCurrentTime.AddSeconds(l_nCurrentTimeStamp);

                    l_strDt = l_objCurrentTime.Date.ToString();
                    DateTime dt = Convert.ToDateTime(l_strDt);

                    int result = l_objCurrentTime.Date.CompareTo(l_dtScripExpiryDate.Date);
                    // Rows dated on or after today are kept, as in the other segment methods.
                    if ((result < 0) || (result == 0))
                    {


                        f_objListView.Items.Add("BURSAMALAYSIA");
                        // FINANCIALSPREAD is written as this row's segment label.
                        f_objListView.Items[l_nIndex].SubItems.Add("FINANCIALSPREAD");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strDisplaySymbol);
                        f_objListView.Items[l_nIndex].SubItems.Add("");
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strExpiryDate);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[l_nIndex].SubItems.Add(l_strOptionType);
                        
                        if (l_strListViewName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == this.m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                            
                        }

                        // This key is stored as the row Name and, for Alerts, also carried by the
                        // button.
                        f_objListView.Items[l_nIndex].Name = l_objScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (1).ToString() + '|' + l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // Outside Alerts, the create-portfolio view gets this form's ContractType
                        // as text in Tag.
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nIndex].Tag = this.ContractType.ToString();
                        }

                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button l_BtnSet = new Button();
                            l_BtnSet.Size = new Size(25, 20);
                            l_BtnSet.FlatStyle = FlatStyle.Flat;
                            l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            l_BtnSet.AccessibleName = f_objListView.Items[l_nIndex].Name;
                            l_BtnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            // The button sits in the same row as the item just added, at the
                            // MARKETWATCH_CLOSE_POS column.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nIndex, System.Windows.Forms.DockStyle.None);

                        }

                        l_nIndex++;
                    }
                }
            }
            // As in the sibling methods, the expiry sort covers every row in the view, not only
            // the rows added here.
            if (l_strListViewName == "PortfolioSearch" && l_nIndex != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            // The result is 0 whether or not any row was added.
            return 0;
        }
    }
}
