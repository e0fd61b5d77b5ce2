/*
 * Turns linked lists of SMX and GBOT scrip records into rows of a list view on this form, one
 * method per feed. Each method skips records with a zero FT code and converts expiry seconds and
 * the raw strike into display text. It drops contracts whose expiry date is before the server
 * date, except spot instruments, and appends seven-column rows whose Name holds a pipe-joined key
 * of the record's raw fields. Both methods share m_nExecutedFlag, the contract-type combo,
 * m_strProfileType and the timestamp event. When the target list is "PortfolioSearch", each method
 * finishes by sorting on the contract-date column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends a row for each qualifying SMX F&amp;O scrip node to f_objListView after any rows
        /// already there, and always returns 0. Which extra data goes on the row (Tag, alert
        /// button) depends on the list view's Name and on m_strProfileType.
        /// </summary>
        private short DisplaySMXFAOScripInfo(CLINKLIST f_objLinkListSMXFAOScripInfo, CListViewControl f_objListView)
        {
            // The flag works as a one-shot skip: a call that finds it at 1 clears it and adds
            // nothing, so only the following call fills the list.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            // Starts at the current row count, so after each Items.Add the new row sits at index
            // l_nItemCount. The counter must go up after every added row, or later subitems would
            // be written onto an earlier row.
            int l_nItemCount = f_objListView.Items.Count;
            string l_strListViewName = f_objListView.Name;

            // These four strings are declared outside the loop and are only assigned under
            // conditions, so a node with an unmapped instrument
            // id shows the value left over from the previous node.
            string l_strInstrumentType = "";
            string l_strStrikePrice = "";
            string l_strOptionType = "";
            string l_strSymbol = "";

            // The node count is read again on each pass, and nodes are read by position from the
            // linked list.
            for (int i = 0; i < f_objLinkListSMXFAOScripInfo.GetNoOfNodes(); i++)
            {
                Object r_Object = f_objLinkListSMXFAOScripInfo.GetNode(i);
                // The new instance serves only to get the SMX scrip type for the exact-type check
                // below; the matching node replaces it after the cast.
                TickerPlant_SMX.CTickerPlantSMXScripInfo l_objLorvaDexSMXScrip = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
                // The check needs an exact runtime type match, so nodes of any other type,
                // subclasses included, are skipped with no row.
                if (r_Object.GetType() == l_objLorvaDexSMXScrip.GetType())
                {
                    // Both expiry seconds and the server timestamp count from this 1 Jan 1980
                    // base.
                    DateTime l_objReferenceDate = new DateTime(1980, 1, 1);
                    DateTime l_objServerTime = new DateTime(1980, 1, 1);
                    string l_strContractDate = "";
                    int timeStamp = 0;
                    string l_timeStampstr = "";
                    double l_nStrikePrice = 0;

                    // The timestamp is fetched again for every node. If no handler is attached,
                    // timeStamp stays 0, the server date is 1 Jan 1980, and every expiry from that
                    // day on passes the live check.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref timeStamp);
                    }

                    l_objLorvaDexSMXScrip = (TickerPlant_SMX.CTickerPlantSMXScripInfo)r_Object;
                    // A record with a zero FT code gets no row in either branch.
                    if (l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nFTCode != 0)
                    {
                        switch (l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nInstrumentId)
                        {
                            case 1:
                                l_strInstrumentType = "FUTURE";
                                break;
                            case 2:
                                l_strInstrumentType = "OPTION";
                                break;
                            case 4:
                                l_strInstrumentType = "SPOT";
                                break;
                            case 3:
                                l_strInstrumentType = "SPREAD";
                                break;
                        }

                        // Expiry is seconds after the 1980 base: for example, m_nContractExpiry =
                        // 86400 gives 2 Jan 1980, shown as "02JAN1980".
                        DateTime l_objContractDate = l_objReferenceDate.AddSeconds(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nContractExpiry);
                        l_strContractDate = l_objContractDate.ToString("ddMMMyyyy").ToUpper();
                        // The display string is parsed back with the current culture, so the time
                        // of day is lost and the live check below compares whole calendar days.
                        DateTime expiryDate = Convert.ToDateTime(l_strContractDate);

                        // The server time is built on a fresh 1980 base for each node, so
                        // timestamps from earlier nodes never add up.
                        l_objServerTime = l_objServerTime.AddSeconds((double)timeStamp);
                        DateTime l_objOnlyServerDate = l_objServerTime.Date;
                        l_timeStampstr = l_objOnlyServerDate.ToString();

                        l_strStrikePrice = "";
                        if (l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nStrikePrice != 0)
                        {
                            // Example: a raw strike of 12345 becomes 123.45 and is shown as
                            // "123.4500".
                            l_nStrikePrice = (double)l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nStrikePrice / 100;
                            l_nStrikePrice = Math.Round(l_nStrikePrice, 4);
                            l_strStrikePrice = l_nStrikePrice.ToString("0.0000");
                        }

                        // "XX" is never shown as an option type; in that case the column is
                        // left blank.
                        l_strOptionType = "";
                        if (CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btOptionType) != "XX")
                        {
                            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btOptionType);
                        }
                        // The underlying group goes in the fourth column, after trailing null
                        // characters are removed.
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btUnderlyingGroup);

                        DateTime l_objDateTime = Convert.ToDateTime(l_timeStampstr);
                        // A result of zero or less means the server date is on or before the
                        // expiry date, so a contract stays listed through its expiry day. A server
                        // date of 02JAN1980 against an expiry of 02JAN1980 gives 0, and the row is
                        // added.
                        int result = DateTime.Compare(l_objOnlyServerDate.Date, expiryDate.Date);
                        if (result < 0 || result == 0)
                        {
                            // Column order is: 0 exchange label, 1 instrument type, 2 display
                            // symbol, 3 underlying group, 4 contract date, 5 strike, 6 option
                            // type. The final sort relies on column 4 holding the date.
                            f_objListView.Items.Add("SMX");
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strInstrumentType);
                            f_objListView.Items[l_nItemCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strSymbol);
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strContractDate);
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strStrikePrice);
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strOptionType);
                            // Tag is set only when the selected combo text is exactly "NEAR",
                            // "NEXT" or "FAR". IndexOf returns -1 for a missing entry, and that
                            // can never equal a non-negative selection, so any other selection
                            // leaves Tag unset.
                            if (l_strListViewName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[l_nItemCount].Tag = Convert.ToInt32((CCommonConstants.ContractType)CCommonConstants.ContractType.ENUM_NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[l_nItemCount].Tag = Convert.ToInt32((CCommonConstants.ContractType)CCommonConstants.ContractType.ENUM_NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[l_nItemCount].Tag = Convert.ToInt32((CCommonConstants.ContractType)CCommonConstants.ContractType.ENUM_FAR);
                                }
                            }
                            // The row key uses raw values, not display text, with a literal 1 in
                            // the third field and the option type even when it is "XX". For
                            // example, segment 2, instrument type 5, FT code 101, underlying 7,
                            // expiry 86400, strike 12345 and option "CE" give
                            // "2|5|1|101|7|86400|12345|CE".
                            f_objListView.Items[l_nItemCount].Name = l_objLorvaDexSMXScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexSMXScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                            + '|' + 1.ToString() + '|' + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nFTCode.ToString() + '|'
                            + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier.ToString()
                            + '|' + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nContractExpiry.ToString() + '|' + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btOptionType);
                            // In the create-portfolio list outside the alerts profile, Tag holds
                            // the form's ContractType as text, not the combo-based number used in
                            // the search list.
                            if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[l_nItemCount].Tag = ContractType.ToString();
                            }
                            // In the alerts profile each new row gets its own alert button,
                            // embedded in m_ListViewCreatePortfolio.
                            if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                // All flat-appearance colours are set to the list's background, so
                                // only the Alert2 image shows in every mouse state.
                                Button l_BtnSet = new Button();
                                l_BtnSet.Size = new Size(25, 20);
                                l_BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance l_flatButtonApperance = l_BtnSet.FlatAppearance;
                                l_flatButtonApperance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.Image = Properties.Resources.Alert2;
                                // The row key is copied into AccessibleName, so the shared click
                                // handler can tell which row's button was pressed.
                                l_BtnSet.AccessibleName = f_objListView.Items[l_nItemCount].Name;
                                l_BtnSet.Click += new EventHandler(l_BtnSet_Click);
                                // The button is placed in the close-position column of the row
                                // just added, so it is embedded only after that row exists.
                                m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nItemCount, DockStyle.None);
                            }
                            l_nItemCount = l_nItemCount + 1;
                        }
                        else if (l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nInstrumentId == 4)
                        {
                            // This branch runs only for an expired record whose instrument id is
                            // 4. Such a spot row keeps its symbols, but its date, strike and
                            // option columns stay blank and it gets no Tag. A spot record that is
                            // still live goes through the first branch with its full columns.
                            l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btUnderlyingGroup);
                            f_objListView.Items.Add("SMX");
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strInstrumentType);
                            f_objListView.Items[l_nItemCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strSymbol);
                            // Blank columns 4 to 6 keep the seven-column layout, so the alert
                            // button and the sort still line up.
                            f_objListView.Items[l_nItemCount].SubItems.Add("");
                            f_objListView.Items[l_nItemCount].SubItems.Add("");
                            f_objListView.Items[l_nItemCount].SubItems.Add("");
                            // The key still carries the raw expiry, strike and option fields even
                            // though the row shows them blank.
                            f_objListView.Items[l_nItemCount].Name = l_objLorvaDexSMXScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexSMXScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                            + '|' + 1.ToString() + '|' + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nFTCode.ToString() + '|'
                            + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier.ToString()
                            + '|' + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nContractExpiry.ToString() + '|' + l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexSMXScrip.m_objSMXFAOScripDetail.m_btOptionType);
                            if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                Button l_BtnSet = new Button();
                                l_BtnSet.Size = new Size(25, 20);
                                l_BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance l_flatButtonApperance = l_BtnSet.FlatAppearance;
                                l_flatButtonApperance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.Image = Properties.Resources.Alert2;
                                l_BtnSet.AccessibleName = f_objListView.Items[l_nItemCount].Name;
                                l_BtnSet.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nItemCount, DockStyle.None);
                            }
                            // The counter moves on in this branch too, so the next Add lines up
                            // with its index.
                            l_nItemCount = l_nItemCount + 1;
                        }
                    }
                }
            }
            // l_nItemCount includes rows that were there before the call, so the sort also runs
            // when a non-empty list got no new rows.
            if (l_strListViewName == "PortfolioSearch" && l_nItemCount != 0)
            {
                // This is a static field, so the flag is shared by every CListViewControl
                // instance, and it is set before the sort call.
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                // Column 4 holds the ddMMMyyyy contract date text, and the rows are sorted
                // ascending on it.
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            // The caller cannot tell from the return value whether rows were added or the call was
            // skipped.
            return 0;
        }

        /// <summary>
        /// Does the same job as the SMX method for GBOT nodes, with "GBOT" in the first column.
        /// Nodes that are not GBOT scrip records are handled as index master records, which get
        /// shorter rows with no expiry check. Always returns 0.
        /// </summary>
        private short DisplayGBOTFAOScripInfo(CLINKLIST f_objLinkListGBOTFAOScripInfo, CListViewControl f_objListView)
        {
            // The SMX method reads and clears the same flag, so a single set flag skips whichever
            // of the two methods runs first.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            // Rows are appended after any existing ones, and each Add is followed by an increment
            // so Items[l_nItemCount] always addresses the new row.
            int l_nItemCount = f_objListView.Items.Count;
            string l_strListViewName = f_objListView.Name;

            string l_strInstrumentType = "";
            string l_strStrikePrice = "";
            string l_strOptionType = "";
            string l_strSymbol = "";

            for (int i = 0; i < f_objLinkListGBOTFAOScripInfo.GetNoOfNodes(); i++)
            {
                Object r_Object = f_objLinkListGBOTFAOScripInfo.GetNode(i);
                TickerPlant_GBOT.CTickerPlantGBOTScripInfo l_objLorvaDexGBOTScrip = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();
                // Only an exact GBOT scrip type takes this branch; every other node falls to the
                // index-master branch below.
                if (r_Object.GetType() == l_objLorvaDexGBOTScrip.GetType())
                {
                    // Expiry and server time both count seconds from 1 Jan 1980 here too, and when
                    // m_eventGetTimeStamp is null the server date stays 1 Jan 1980.
                    DateTime l_objReferenceDate = new DateTime(1980, 1, 1);
                    DateTime l_objServerTime = new DateTime(1980, 1, 1);
                    string l_strContractDate = "";
                    int timeStamp = 0;
                    string l_timeStampstr = "";
                    double l_nStrikePrice = 0;

                    if (m_eventGetTimeStamp != null)
                    {
                        // The event fills timeStamp in place and is called once per scrip node.
                        m_eventGetTimeStamp(ref timeStamp);
                    }

                    l_objLorvaDexGBOTScrip = (TickerPlant_GBOT.CTickerPlantGBOTScripInfo)r_Object;
                    // A scrip record with a zero FT code is skipped and gets no row.
                    if (l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nFTCode != 0)
                    {
                        switch (l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nInstrumentId)
                        {
                            case 1:
                                l_strInstrumentType = "FUTURE";
                                break;
                            case 2:
                                l_strInstrumentType = "OPTION";
                                break;
                            case 4:
                                l_strInstrumentType = "SPOT";
                                break;
                            case 3:
                                l_strInstrumentType = "SPREAD";
                                break;
                        }

                        // For example, an expiry of 172800 seconds gives 3 Jan 1980, formatted
                        // "03JAN1980".
                        DateTime l_objContractDate = l_objReferenceDate.AddSeconds(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nContractExpiry);
                        l_strContractDate = l_objContractDate.ToString("ddMMMyyyy").ToUpper();
                        // Parsing the display string drops the time of day, so expiry is compared
                        // by date only.
                        DateTime expiryDate = Convert.ToDateTime(l_strContractDate);

                        l_objServerTime = l_objServerTime.AddSeconds((double)timeStamp);
                        DateTime l_objOnlyServerDate = l_objServerTime.Date;
                        l_timeStampstr = l_objOnlyServerDate.ToString();

                        l_strStrikePrice = "";
                        if (l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nStrikePrice != 0)
                        {
                            // The strike is divided by 100 and shown with four decimals; a zero
                            // strike is shown blank.
                            l_nStrikePrice = (double)l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nStrikePrice / 100;
                            l_nStrikePrice = Math.Round(l_nStrikePrice, 4);
                            l_strStrikePrice = l_nStrikePrice.ToString("0.0000");
                        }

                        l_strOptionType = "";
                        if (CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btOptionType) != "XX")
                        {
                            l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btOptionType);
                        }
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btUnderlyingGroup);

                        DateTime l_objDateTime = Convert.ToDateTime(l_timeStampstr);
                        // A result of zero or less keeps the row, so a contract expiring today is
                        // still listed.
                        int result = DateTime.Compare(l_objOnlyServerDate.Date, expiryDate.Date);
                        if (result < 0 || result == 0)
                        {
                            // The columns follow the same seven-column order as the SMX rows, with
                            // "GBOT" as the exchange label.
                            f_objListView.Items.Add("GBOT");
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strInstrumentType);
                            f_objListView.Items[l_nItemCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strSymbol);
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strContractDate);
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strStrikePrice);
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strOptionType);
                            // The numeric contract-type Tag is set only for the search list, and
                            // only when the combo text matches one of the three entries.
                            if (l_strListViewName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[l_nItemCount].Tag = Convert.ToInt32((CCommonConstants.ContractType)CCommonConstants.ContractType.ENUM_NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[l_nItemCount].Tag = Convert.ToInt32((CCommonConstants.ContractType)CCommonConstants.ContractType.ENUM_NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[l_nItemCount].Tag = Convert.ToInt32((CCommonConstants.ContractType)CCommonConstants.ContractType.ENUM_FAR);
                                }
                            }
                            // Same eight-field key as the SMX rows, with the literal 1 in the
                            // third field and the raw strike and option type.
                            f_objListView.Items[l_nItemCount].Name = l_objLorvaDexGBOTScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexGBOTScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                            + '|' + 1.ToString() + '|' + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nFTCode.ToString() + '|'
                            + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier.ToString()
                            + '|' + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nContractExpiry.ToString() + '|' + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btOptionType);
                            if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                // In the create-portfolio list outside alerts, Tag is the text of
                                // the form's ContractType value.
                                f_objListView.Items[l_nItemCount].Tag = ContractType.ToString();
                            }
                            if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                Button l_BtnSet = new Button();
                                l_BtnSet.Size = new Size(25, 20);
                                l_BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance l_flatButtonApperance = l_BtnSet.FlatAppearance;
                                l_flatButtonApperance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.Image = Properties.Resources.Alert2;
                                l_BtnSet.AccessibleName = f_objListView.Items[l_nItemCount].Name;
                                l_BtnSet.Click += new EventHandler(l_BtnSet_Click);
                                // The alert button goes into the close-position column of the row
                                // just added.
                                m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nItemCount, DockStyle.None);
                            }
                            l_nItemCount = l_nItemCount + 1;
                        }
                        else if (l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nInstrumentId == 4)
                        {
                            // An expired GBOT record is kept only when its instrument id is 4; its
                            // date, strike and option columns are left blank and it gets no Tag.
                            l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btUnderlyingGroup);
                            f_objListView.Items.Add("GBOT");
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strInstrumentType);
                            f_objListView.Items[l_nItemCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[l_nItemCount].SubItems.Add(l_strSymbol);
                            f_objListView.Items[l_nItemCount].SubItems.Add("");
                            f_objListView.Items[l_nItemCount].SubItems.Add("");
                            f_objListView.Items[l_nItemCount].SubItems.Add("");
                            f_objListView.Items[l_nItemCount].Name = l_objLorvaDexGBOTScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexGBOTScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                            + '|' + 1.ToString() + '|' + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nFTCode.ToString() + '|'
                            + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier.ToString()
                            + '|' + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nContractExpiry.ToString() + '|' + l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTScrip.m_objGBOTFAOScripDetail.m_btOptionType);
                            if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                Button l_BtnSet = new Button();
                                l_BtnSet.Size = new Size(25, 20);
                                l_BtnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance l_flatButtonApperance = l_BtnSet.FlatAppearance;
                                l_flatButtonApperance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_flatButtonApperance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                l_BtnSet.Image = Properties.Resources.Alert2;
                                l_BtnSet.AccessibleName = f_objListView.Items[l_nItemCount].Name;
                                l_BtnSet.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nItemCount, DockStyle.None);
                            }
                            // Without this increment, the next node's subitems would be written
                            // onto this row.
                            l_nItemCount = l_nItemCount + 1;
                        }
                    }
                }
                else
                {
                    // Any node that is not a GBOT scrip record is cast straight to the index
                    // master type, so the list must hold only these two types; a node of any third
                    // type throws InvalidCastException here.
                    TickerPlant_GBOT.CTickerPlantGBOTIndexMasterInfo l_objLorvaDexGBOTIndexInfo = (TickerPlant_GBOT.CTickerPlantGBOTIndexMasterInfo)r_Object;
                    // An index record with a zero FT code gets no row.
                    if (l_objLorvaDexGBOTIndexInfo.m_objTickerPlantIndexMaster.m_nFTCode != 0)
                    {
                        // Index rows have no expiry filter. They show "F&O" in the type column and
                        // the index name in the display-symbol column, with the other columns
                        // blank.
                        f_objListView.Items.Add("GBOT");
                        f_objListView.Items[l_nItemCount].SubItems.Add("F&O");
                        f_objListView.Items[l_nItemCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexGBOTIndexInfo.m_objTickerPlantIndexMaster.m_btIndexName));
                        f_objListView.Items[l_nItemCount].SubItems.Add("");
                        f_objListView.Items[l_nItemCount].SubItems.Add("");
                        f_objListView.Items[l_nItemCount].SubItems.Add("");
                        f_objListView.Items[l_nItemCount].SubItems.Add("");
                        // The index key has only four fields, with 3 in the third place where
                        // scrip keys have 1. For example, segment 2, instrument type 5 and FT code
                        // 101 give "2|5|3|101".
                        f_objListView.Items[l_nItemCount].Name = l_objLorvaDexGBOTIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objLorvaDexGBOTIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                        + '|' + 3.ToString() + '|' + l_objLorvaDexGBOTIndexInfo.m_objTickerPlantIndexMaster.m_nFTCode.ToString();
                        // Index rows get the same embedded alert button in the alerts profile,
                        // with AccessibleName carrying the four-field key.
                        if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button l_BtnSet = new Button();
                            l_BtnSet.Size = new Size(25, 20);
                            l_BtnSet.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance l_flatButtonApperance = l_BtnSet.FlatAppearance;
                            l_flatButtonApperance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_flatButtonApperance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_flatButtonApperance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_flatButtonApperance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_BtnSet.Image = Properties.Resources.Alert2;
                            l_BtnSet.AccessibleName = f_objListView.Items[l_nItemCount].Name;
                            l_BtnSet.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nItemCount, DockStyle.None);
                        }
                        // The counter moves on only when a row was actually added.
                        l_nItemCount = l_nItemCount + 1;
                    }
                }
            }
            // The sort runs when the search list holds any rows, old or new.
            if (l_strListViewName == "PortfolioSearch" && l_nItemCount != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                // Sorting on column 4 orders the rows by the contract-date text. Index rows and
                // expired spot rows have a blank date in that column.
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            // Always returns 0, whether rows were added or the call was skipped.
            return 0;
        }
    }
}
