/*
 * Lists exchange scrips for the CBOT FX IDX, CME CUR-FAO, CME CUR-IRD and CBOT COMMODITY segments
 * in a portfolio search or portfolio-creation list view. Each method is handed a CLINKLIST of
 * scrip records and appends one row per contract that has a nonzero FT code and whose expiry date
 * is today or later. The current time comes from the m_eventGetTimeStamp handler, and expiry dates
 * are stored as seconds counted from 1 January 1980. All four methods share the one-shot
 * m_nExecutedFlag skip, the combo-box contract-type tagging and the alert-button embedding. When
 * the target is the PortfolioSearch list, they re-sort on the expiry column afterwards.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_TPContributors;
using TorveZo;
using TickerPlant_Common;
using FennoRel;

using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_LME;
using TickerPlant_CCIL;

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
using TickerPlant_NorviNor;

using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends CBOT FX IDX rows to f_objListView and always returns 0. Rows follow whatever the
        /// list already holds, and expired or FT-code-0 records are left out.
        /// </summary>
        private short DisplayCBOTFXIDXScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCBOTFXIDXScripInfo, CListViewControl f_objListView)
        {
            // A flag value of 1 makes this call add nothing and return. Resetting it to 0 means
            // only one call is skipped; the next call fills the list normally.
            if (this.m_nExecutedFlag == 1)
            {
                this.m_nExecutedFlag = 0;
                return 0;
            }

            // Starts at the existing item count so new rows go after the current ones. The index
            // moves only when a row is really added, so it always points at the row just created
            // by Items.Add.
            int l_nListIndex = f_objListView.Items.Count;
            string strListName = f_objListView.Name;

            // The node count is read again on each pass, so an empty list adds no rows. The later
            // sort then depends only on rows that were already there.
            for (int i = 0; i < f_objLinkListCBOTFXIDXScripInfo.GetNoOfNodes(); i++)
            {
                object objLinkListNode = f_objLinkListCBOTFXIDXScripInfo.GetNode(i);
                CTickerPlantCBOTScripInfo objCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                // Base date for both the expiry and the current time, each held as seconds from
                // this moment. The string reads the same whether day or month comes first.
                DateTime ExpiryDate = System.Convert.ToDateTime("01/01/1980");
                DateTime CurrentTime = System.Convert.ToDateTime("01/01/1980");
                string strExpiryDate = "";
                string strOptionType = "";
                string strStrikePrice = "";
                string strSessionIndicator = "";
                string strExchangeSymbol = "";
                string strDispayScripName = "";

                int l_nSessionIndicator;
                double l_nStrikePrice = 0;

                // If no handler is attached, the time stays 0 and "today" is 1 January 1980. Then
                // every record whose expiry offset is not negative passes the date check below.
                int l_nCurrentTime = 0;
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref l_nCurrentTime);

                // Each node must be a CTickerPlantCBOTScripInfo; any other type makes this cast
                // throw.
                objCBOTScripInfo = (CTickerPlantCBOTScripInfo)(objLinkListNode);

                // An option type of "XX" is shown as an empty column. Any other value, after its
                // trailing nulls are removed, is shown as it is.
                if (CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType) != "XX")
                {
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                }

                // A zero strike leaves the strike column empty rather than printing "0.0000".
                if ( objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice != 0)
                {
                    // Dividing by 1.0 turns the stored strike into a double before rounding to
                    // four places. For example, 950 becomes 950 and is shown as "950.0000".
                    l_nStrikePrice = Math.Round((objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0), 4);

                    // A nonzero multiplier is a power-of-ten divisor. For example, strike 125050
                    // with multiplier 2 gives 125050 / 10^2 = 1250.5, shown as "1250.5000".
                    if (objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_nStrikePrice = (Math.Round((objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0), 4) / Math.Pow(10, objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                    }
                    strStrikePrice = l_nStrikePrice.ToString("0.0000");
                }

                l_nSessionIndicator = objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;

                // Turns the session code into a short label. A code that matches none of the three
                // cases leaves the label empty, so the display name ends with a trailing space.
                switch (l_nSessionIndicator)
                {
                    case (int)CBOT_SessionIndicator.CBOT_AMERICAN_SESSION: strSessionIndicator = "COMP"; break;
                    case (int)CBOT_SessionIndicator.CBOT_EUROPEAN_SESSION: strSessionIndicator = "ETH"; break;
                    case (int)CBOT_SessionIndicator.CBOT_REGULAR_SESSION: strSessionIndicator = "RTH"; break;
                }

                // The raw exchange symbol is trimmed here only for display. The untrimmed version
                // is used later in the row key.
                strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                // Keeps only the text after the last ':'. When there is no colon, LastIndexOf
                // gives -1, so the whole string is kept. For example, "X:Y\Z" becomes "Y\Z".
                strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                // Backslashes become spaces, so "Y\Z" from the example above is shown as "Y Z".
                strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");

                strDispayScripName = CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                // The name column reads as symbol, trimmed exchange symbol and session label, each
                // separated by one space.
                strDispayScripName = strDispayScripName + " " + strExchangeSymbol + " " + strSessionIndicator;

                // Records with FT code 0 are skipped completely, with no row and no alert button.
                if (objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode != 0)
                {
                    // Adds the expiry offset in seconds to the 1980 base and formats it as an
                    // upper-cased "dd MMM yyyy". For example, 86400 seconds gives 2 January 1980.
                    // The month abbreviation follows the current culture.
                    strExpiryDate = ExpiryDate.AddSeconds((double)(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                    // Parsing the formatted text back gives a date with no time of day, which the
                    // comparison below needs. The parse uses the same culture that produced the
                    // text.
                    DateTime ExpDate = System.Convert.ToDateTime(strExpiryDate);
                    string strCurrentTime = "";

                    CurrentTime = CurrentTime.AddSeconds(l_nCurrentTime);

                    strCurrentTime = CurrentTime.Date.ToString();

                    System.Convert.ToDateTime(strCurrentTime);

                    // Only calendar dates are compared, so the time of day on either side has no
                    // effect.
                    int l_nCompareCurrentTimeWithExpDate = CurrentTime.Date.CompareTo(ExpDate.Date);

                    // A negative result (expiry still ahead) or zero (expiry is today) adds the
                    // row. A contract that expired yesterday or earlier is left out.
                    if (l_nCompareCurrentTimeWithExpDate < 0 || l_nCompareCurrentTimeWithExpDate == 0)
                    {
                        // Column order is exchange, segment, name, an empty column, expiry,
                        // strike, option type. Expiry is therefore column 4, the column sorted at
                        // the end.
                        f_objListView.Items.Add("CBOT");
                        f_objListView.Items[l_nListIndex].SubItems.Add("FX IDX");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strDispayScripName);
                        f_objListView.Items[l_nListIndex].SubItems.Add("");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strExpiryDate);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strStrikePrice);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strOptionType);

                        // In the search list, the tag is set only when a contract type is
                        // selected. A selection that is not NEAR, NEXT or FAR leaves the Tag
                        // unset.
                        if (strListName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            // Matches the selected position against each label's position in the
                            // combo items. If a label is missing, IndexOf returns -1, which can
                            // never equal a selected index of 0 or more.
                            if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_FAR);
                            }
                        }

                        // Builds the row key as segment id, instrument type, the constant 1, FT
                        // code and the untrimmed exchange symbol, joined by '|'. The alert button
                        // copies this key.
                        f_objListView.Items[l_nListIndex].Name = objCBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                 objCBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                 (1).ToString() + '|' +
                                                                 objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode.ToString() + '|' +
                                                                 CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                        // In the create-portfolio list, the Tag holds ContractType as a string.
                        // The search list above stores an int instead.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nListIndex].Tag = this.ContractType.ToString();
                        }

                        // For Alerts profiles, each added row gets its own button that opens the
                        // alert, and no Tag is set.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            // The button is flat, and its border, checked, pressed, hover and
                            // background colours all equal m_ListViewCreatePortfolio's background.
                            // Only its image stands out.
                            Button btnSet = new Button();
                            btnSet.Size = new System.Drawing.Size(25, 20);
                            btnSet.FlatStyle = FlatStyle.Flat;
                            btnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            // The button carries the row key in AccessibleName, which lets
                            // l_BtnSet_Click tell which row was clicked.
                            btnSet.AccessibleName = f_objListView.Items[l_nListIndex].Name;
                            btnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            // The button is placed at the MARKETWATCH_CLOSE_POS column of the row
                            // just added, in m_ListViewCreatePortfolio.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nListIndex, DockStyle.None);
                        }


                        // Moves forward only after a row is added, keeping the index equal to the
                        // next row Items.Add will create.
                        l_nListIndex++;
                    }
                }
            }

            // l_nListIndex includes rows that were already present, so this runs whenever the
            // search list is not empty, even if this call added nothing.
            if (strListName == "PortfolioSearch" && l_nListIndex!=0)
            {
                // The flag is static, so it is shared by every CListViewControl. It is raised just
                // before sorting on column 4, the expiry column.
                CListViewControl.m_bIsTimeColumnUnderSorting = true; 
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }

            // Returns 0 both on a normal run and when the call is skipped.
            return 0;
        }

        /// <summary>
        /// Appends CME CUR-FAO rows. It keeps the same skip flag, expiry filter, tagging and alert
        /// buttons as the CBOT method, but uses six strike decimals and shows the display symbol as
        /// the name.
        /// </summary>
        private short DisplayCMECURFAOScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCMECURFAOScripInfo, CListViewControl f_objListView)
        {
            // This one-shot skip shares m_nExecutedFlag with the other display methods, so
            // whichever method runs first after the flag is set is the one skipped.
            if (this.m_nExecutedFlag == 1)
            {
                this.m_nExecutedFlag = 0;
                return 0;
            }

            // New rows go after the existing items, and the index moves only when a row is added.
            int l_nListIndex = f_objListView.Items.Count;
            string strListName = f_objListView.Name;

            for (int i = 0; i < f_objLinkListCMECURFAOScripInfo.GetNoOfNodes(); i++)
            {
                object objLinkListNode = f_objLinkListCMECURFAOScripInfo.GetNode(i);
                CTickerPlantCMEScripInfo objCMEScripInfo = new CTickerPlantCMEScripInfo();
                DateTime ExpiryDate = System.Convert.ToDateTime("01/01/1980");
                DateTime CurrentTime = System.Convert.ToDateTime("01/01/1980");
                string strExpiryDate = "";
                string strOptionType = "";
                string strStrikePrice = "";
                string strExchangeSymbol = "";

                int l_nSessionIndicator;
                double l_nStrikePrice = 0;

                int l_nCurrentTime = 0;
                // Without a handler, the current date is the 1980 base, so the date filter lets
                // through every record whose expiry offset is not negative.
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref l_nCurrentTime);

                objCMEScripInfo = (CTickerPlantCMEScripInfo)(objLinkListNode);

                if (CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType) != "XX")
                {
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                }

                if (objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                {
                    // CME strikes are rounded to six places. For example, 42 stays 42 and is shown
                    // as "42.000000".
                    l_nStrikePrice = Math.Round((objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 6);

                    if (objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        // Strike 1234567 with multiplier 4 gives 1234567 / 10^4 = 123.4567, shown
                        // as "123.456700".
                        l_nStrikePrice = (Math.Round((objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 6) / Math.Pow(10, objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
                    }

                    // The six-place format pads shorter values with zeros, so every CME strike has
                    // the same width.
                    strStrikePrice = l_nStrikePrice.ToString("0.000000");
                }

                l_nSessionIndicator = objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;

                // Every case here, and any unmatched code, leaves the row unchanged. The CME name
                // column has no session label.
                switch (l_nSessionIndicator)
                {
                    case (int)CME_SessionIndicator.CME_AMERICAN_SESSION:  break;
                    case (int)CME_SessionIndicator.CME_EUROPEAN_SESSION:  break;
                    case (int)CME_SessionIndicator.CME_REGULAR_SESSION:  break;
                }

                // The name column shows the display symbol with its trailing nulls removed. Unlike
                // CBOT, there is no colon trimming and no backslash replacement.
                strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);

                // A zero FT code skips the record, with no row and no button.
                if (objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode != 0)
                {
                    // Seconds from 1980 become an upper-cased "dd MMM yyyy" string, which goes
                    // into the expiry column and is also parsed back for the comparison.
                    strExpiryDate = ExpiryDate.AddSeconds((double)(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                    DateTime ExpDate = System.Convert.ToDateTime(strExpiryDate);
                    string strCurrentTime = "";

                    CurrentTime = CurrentTime.AddSeconds(l_nCurrentTime);

                    strCurrentTime = CurrentTime.Date.ToString();

                    System.Convert.ToDateTime(strCurrentTime);

                    int l_nCompareCurrentTimeWithExpDate = CurrentTime.Date.CompareTo(ExpDate.Date);

                    // The row is added when the current date is before or equal to the expiry
                    // date.
                    if (l_nCompareCurrentTimeWithExpDate < 0 || l_nCompareCurrentTimeWithExpDate == 0)
                    {
                        // Same seven-column layout as the CBOT rows, with expiry in column 4 and
                        // "CUR-FAO" as the segment.
                        f_objListView.Items.Add("CME");
                        f_objListView.Items[l_nListIndex].SubItems.Add("CUR-FAO");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strExchangeSymbol);
                        f_objListView.Items[l_nListIndex].SubItems.Add("");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strExpiryDate);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strStrikePrice);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strOptionType);

                        if (strListName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_FAR);
                            }
                        }

                        // The key uses the exchange symbol, not the display symbol shown in the
                        // name column. Two rows that look alike can therefore still carry
                        // different keys.
                        f_objListView.Items[l_nListIndex].Name = objCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                 objCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                 (1).ToString() + '|' +
                                                                 objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode.ToString() + '|' +
                                                                 CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);

                        // The create-portfolio list, outside Alerts profiles, stores ContractType
                        // as a string Tag.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nListIndex].Tag = this.ContractType.ToString();
                        }

                        // For Alerts profiles, a background-coloured alert button is embedded in
                        // the close column of this row, and its AccessibleName holds the row key.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button btnSet = new Button();
                            btnSet.Size = new System.Drawing.Size(25, 20);
                            btnSet.FlatStyle = FlatStyle.Flat;
                            btnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            btnSet.AccessibleName = f_objListView.Items[l_nListIndex].Name;
                            btnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nListIndex, DockStyle.None);
                        }
                        // Moves forward only for added rows, so the next row and its button line
                        // up.
                        l_nListIndex++;
                    }
                }
            }
            // Re-sorts the search list by expiry in ascending order whenever it holds any rows.
            if (strListName == "PortfolioSearch" && l_nListIndex != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true; 
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }

            // Returns 0 in every case.
            return 0;
        }

        /// <summary>
        /// Appends CME CUR-IRD rows, following the same steps and column layout as the CUR-FAO
        /// method but labelling the segment "CUR-IRD".
        /// </summary>
        private short DisplayCMECURIRDScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCMECURIRDScripInfo, CListViewControl f_objListView)
        {
            // If the flag is set, this call adds nothing and clears the flag so the following call
            // runs.
            if (this.m_nExecutedFlag == 1)
            {
                this.m_nExecutedFlag = 0;
                return 0;
            }

            int l_nListIndex = f_objListView.Items.Count;
            string strListName = f_objListView.Name;

            for (int i = 0; i < f_objLinkListCMECURIRDScripInfo.GetNoOfNodes(); i++)
            {
                object objLinkListNode = f_objLinkListCMECURIRDScripInfo.GetNode(i);
                CTickerPlantCMEScripInfo objCMEScripInfo = new CTickerPlantCMEScripInfo();
                DateTime ExpiryDate = System.Convert.ToDateTime("01/01/1980");
                DateTime CurrentTime = System.Convert.ToDateTime("01/01/1980");
                string strExpiryDate = "";
                string strOptionType = "";
                string strStrikePrice = "";
                string strExchangeSymbol = "";

                int l_nSessionIndicator;
                double l_nStrikePrice = 0;

                int l_nCurrentTime = 0;
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref l_nCurrentTime);

                objCMEScripInfo = (CTickerPlantCMEScripInfo)(objLinkListNode);

                if (CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType) != "XX")
                {
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);
                }

                if (objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice != 0)
                {
                    // The strike becomes a double, is rounded to six places, and is divided by 10
                    // to the power of the multiplier only when that multiplier is nonzero.
                    l_nStrikePrice = Math.Round((objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 6);

                    if (objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_nStrikePrice = (Math.Round((objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice / 1.0), 6) / Math.Pow(10, objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier));
                    }

                    // A zero strike never reaches this line, so that column stays empty rather
                    // than showing "0.000000".
                    strStrikePrice = l_nStrikePrice.ToString("0.000000");
                }

                l_nSessionIndicator = objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;

                switch (l_nSessionIndicator)
                {
                    case (int)CME_SessionIndicator.CME_AMERICAN_SESSION:  break;
                    case (int)CME_SessionIndicator.CME_EUROPEAN_SESSION:  break;
                    case (int)CME_SessionIndicator.CME_REGULAR_SESSION:  break;
                }

                // The name column uses the display symbol as it is, apart from removing trailing
                // nulls.
                strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol);

                if (objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode != 0)
                {
                    // The expiry string is built from seconds past 1 January 1980, so 0 shows as 1
                    // January 1980 in the current culture's format.
                    strExpiryDate = ExpiryDate.AddSeconds((double)(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                    DateTime ExpDate = System.Convert.ToDateTime(strExpiryDate);
                    string strCurrentTime = "";

                    CurrentTime = CurrentTime.AddSeconds(l_nCurrentTime);

                    strCurrentTime = CurrentTime.Date.ToString();

                    System.Convert.ToDateTime(strCurrentTime);

                    int l_nCompareCurrentTimeWithExpDate = CurrentTime.Date.CompareTo(ExpDate.Date);

                    // Contracts that expire today or later are listed, and earlier ones are
                    // dropped.
                    if (l_nCompareCurrentTimeWithExpDate < 0 || l_nCompareCurrentTimeWithExpDate == 0)
                    {
                        f_objListView.Items.Add("CME");
                        // Only this segment label differs from the CUR-FAO rows. The other six
                        // columns hold the same fields.
                        f_objListView.Items[l_nListIndex].SubItems.Add("CUR-IRD");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strExchangeSymbol);
                        f_objListView.Items[l_nListIndex].SubItems.Add("");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strExpiryDate);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strStrikePrice);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strOptionType);

                        if (strListName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_FAR);
                            }
                        }

                        // The row key is segment id|instrument type|1|FT code|raw exchange symbol.
                        // The alert button depends on this key.
                        f_objListView.Items[l_nListIndex].Name = objCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                 objCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                 (1).ToString() + '|' +
                                                                 objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode.ToString() + '|' +
                                                                 CCommonFunctions.RemoveTrailingNullChar(objCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);

                        // In the create-portfolio list, this string Tag replaces any contract type
                        // chosen through the search combo.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nListIndex].Tag = this.ContractType.ToString();
                        }

                        // For Alerts profiles, the embedded button goes into
                        // m_ListViewCreatePortfolio at the current row index.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button btnSet = new Button();
                            btnSet.Size = new System.Drawing.Size(25, 20);
                            btnSet.FlatStyle = FlatStyle.Flat;
                            btnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            btnSet.AccessibleName = f_objListView.Items[l_nListIndex].Name;
                            btnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nListIndex, DockStyle.None);
                        }
                        // The index counts only added rows, so records that are skipped leave no
                        // gaps.
                        l_nListIndex++;
                    }
                }
            }
            // The shared static sorting flag is set before sorting column 4 in ascending order,
            // and only for the PortfolioSearch list.
            if (strListName == "PortfolioSearch" && l_nListIndex != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true; 
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }

            return 0;
        }

        /// <summary>
        /// Appends CBOT COMMODITY rows, matching the FX IDX method step for step except for the
        /// segment label.
        /// </summary>
        private short DisplayCBOTCommodityScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCBOTCommodityScripInfo, CListViewControl f_objListView)
        {
            // If the flag is already 1, this call clears it and returns without touching the list.
            if (this.m_nExecutedFlag == 1)
            {
                this.m_nExecutedFlag = 0;
                return 0;
            }

            // Starting from the current count lets these rows follow rows added by an earlier
            // call.
            int l_nListIndex = f_objListView.Items.Count;
            string strListName = f_objListView.Name;

            for (int i = 0; i < f_objLinkListCBOTCommodityScripInfo.GetNoOfNodes(); i++)
            {
                object objLinkListNode = f_objLinkListCBOTCommodityScripInfo.GetNode(i);
                CTickerPlantCBOTScripInfo objCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                DateTime ExpiryDate = System.Convert.ToDateTime("01/01/1980");
                DateTime CurrentTime = System.Convert.ToDateTime("01/01/1980");
                string strExpiryDate = "";
                string strOptionType = "";
                string strStrikePrice = "";
                string strSessionIndicator = "";
                string strExchangeSymbol = "";
                string strDispayScripName = "";

                int l_nSessionIndicator;
                double l_nStrikePrice = 0;

                // The time is fetched again for every node, so a handler that advances between
                // records can give each record a different "today".
                int l_nCurrentTime = 0;
                if (m_eventGetTimeStamp != null)
                    m_eventGetTimeStamp(ref l_nCurrentTime);

                objCBOTScripInfo = (CTickerPlantCBOTScripInfo)(objLinkListNode);

                if (CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType) != "XX")
                {
                    strOptionType = CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType);
                }

                if (objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice != 0)
                {
                    // Four-place rounding, as in the other CBOT method. For example, 3 is shown as
                    // "3.0000".
                    l_nStrikePrice = Math.Round((objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0), 4);

                    if (objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        // Strike 7825 with multiplier 1 gives 782.5, shown as "782.5000".
                        l_nStrikePrice = (Math.Round((objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice / 1.0), 4) / Math.Pow(10, objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier));
                    }
                    strStrikePrice = l_nStrikePrice.ToString("0.0000");
                }

                l_nSessionIndicator = objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;

                // Session codes give the labels COMP, ETH or RTH. Any other code gives an empty
                // label.
                switch (l_nSessionIndicator)
                {
                    case (int)CBOT_SessionIndicator.CBOT_AMERICAN_SESSION: strSessionIndicator = "COMP"; break;
                    case (int)CBOT_SessionIndicator.CBOT_EUROPEAN_SESSION: strSessionIndicator = "ETH"; break;
                    case (int)CBOT_SessionIndicator.CBOT_REGULAR_SESSION: strSessionIndicator = "RTH"; break;
                }

                strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);
                // Only the part after the last colon is kept for display, and any backslashes in
                // it are then turned into spaces.
                strExchangeSymbol = strExchangeSymbol.Substring(strExchangeSymbol.LastIndexOf(':') + 1);
                strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");


                strDispayScripName = CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol);
                // For example, symbol "S", trimmed exchange symbol "Y Z" and session "RTH" give "S
                // Y Z RTH".
                strDispayScripName = strDispayScripName + " " + strExchangeSymbol + " " + strSessionIndicator;

                // Records whose FT code is 0 never produce a row.
                if (objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode != 0)
                {
                    strExpiryDate = ExpiryDate.AddSeconds((double)(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate)).ToString("dd MMM yyyy").ToUpper();
                    DateTime ExpDate = System.Convert.ToDateTime(strExpiryDate);
                    string strCurrentTime = "";

                    CurrentTime = CurrentTime.AddSeconds(l_nCurrentTime);

                    strCurrentTime = CurrentTime.Date.ToString();

                    System.Convert.ToDateTime(strCurrentTime);

                    int l_nCompareCurrentTimeWithExpDate = CurrentTime.Date.CompareTo(ExpDate.Date);

                    // Equal dates count as not yet expired, so a contract is still listed on its
                    // expiry day.
                    if (l_nCompareCurrentTimeWithExpDate < 0 || l_nCompareCurrentTimeWithExpDate == 0)
                    {
                        f_objListView.Items.Add("CBOT");
                        // "COMMODITY" fills the segment column, and expiry stays in column 4 for
                        // the sort.
                        f_objListView.Items[l_nListIndex].SubItems.Add("COMMODITY");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strDispayScripName);
                        f_objListView.Items[l_nListIndex].SubItems.Add("");
                        f_objListView.Items[l_nListIndex].SubItems.Add(strExpiryDate);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strStrikePrice);
                        f_objListView.Items[l_nListIndex].SubItems.Add(strOptionType);

                        if (strListName == "PortfolioSearch" && this.m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEAR);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_NEXT);
                            }
                            else if (this.m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[l_nListIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.CONTRACT_FAR);
                            }
                        }

                        // The key is built from the raw exchange symbol, so it still includes any
                        // prefix before the colon that was trimmed from the name column.
                        f_objListView.Items[l_nListIndex].Name = objCBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                 objCBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                 (1).ToString() + '|' +
                                                                 objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode.ToString() + '|' +
                                                                 CCommonFunctions.RemoveTrailingNullChar(objCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol);

                        // This string Tag is set only for non-Alerts profiles in the
                        // create-portfolio list.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nListIndex].Tag = this.ContractType.ToString();
                        }

                        // Alerts profiles get one embedded alert button per added row, and each
                        // click is handled by l_BtnSet_Click.
                        if (strListName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button btnSet = new Button();
                            btnSet.Size = new System.Drawing.Size(25, 20);
                            btnSet.FlatStyle = FlatStyle.Flat;
                            btnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                            btnSet.AccessibleName = f_objListView.Items[l_nListIndex].Name;
                            btnSet.Click += new System.EventHandler(this.l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nListIndex, DockStyle.None);
                        }


                        // Moves forward only when a row was appended, keeping the index in step
                        // with the item and its button.
                        l_nListIndex++;
                    }
                }
            }

            // Sorts the search list by expiry whenever it has rows, including rows added before
            // this call.
            if (strListName == "PortfolioSearch" && l_nListIndex != 0)
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true; 
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }

            // Returns 0 whether rows were added or the call was skipped.
            return 0;
        }
    }
}
