/*
 * Appends search results for NCDEX spot, COMEX and NYMEX futures and options, and MCX-SX equity to
 * a CListViewControl, one row per node of a CLINKLIST whose FT code is non-zero. Every row has the
 * same seven columns: exchange, segment label, name, series, expiry, strike and option type, with
 * unused columns left blank. Every row's Name is a pipe-joined key built from the message header
 * and the record. The list view's Name picks the extras: "PortfolioSearch" rows get a
 * contract-type Tag and are sorted on the expiry column, while "m_ListViewCreatePortfolio" rows
 * under the "Alerts" profile get an embedded alert button. The NCDEX, COMEX and NYMEX methods
 * share m_nExecutedFlag, and when it is 1 the next of them to run clears it and adds nothing.
 */
#region NameSpaces referend
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_Global;
using TickerPlant_Common;
#endregion

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        #region For PortfolioSearch
        /// <summary>
        /// Each node is treated as an NCDEX scrip record or, failing an exact type match, cast to
        /// an NCDEX index master record. A node of any third type makes that cast throw an
        /// InvalidCastException. Scrips and indices both get the "SPOT" segment label, and the
        /// method returns 0 on every path.
        /// </summary>
        private short DisplayNCDEXSpotScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListNCDEXSpotScripInfo, CListViewControl f_objListView)
        {
           #region Variable Declaration
            // Rows are appended after whatever the list already holds. i always names the row
            // being filled, because it advances only after a row has actually been added, so
            // Items[i] is the item just created by Items.Add.
            int i = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            #endregion
            #region Query Module for matching ScripCode
            // m_nExecutedFlag is form state shared with the COMEX and NYMEX methods. When it is
            // set, this call adds no rows and clears the flag, so exactly one call is suppressed.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            
            for (int nindex = 0; nindex < f_objLinkListNCDEXSpotScripInfo.GetNoOfNodes(); nindex++)
            {
                object l_TempObject = f_objLinkListNCDEXSpotScripInfo.GetNode(nindex);

                // The match is on the exact runtime type, not on assignability, so a subclass of
                // the scrip type would fall into the index branch. The throwaway instance exists
                // only to obtain the Type to compare with.
                if (l_TempObject.GetType() == new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo().GetType())
                {
                    TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objTickerPlantNCDEXSpotScripInfo = (TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo)l_TempObject;

                    // A zero FT code means the record is skipped: no row, no button, and i does
                    // not move.
                    if (l_objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                    {
                        CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantSCripDetail.m_btSymbol);
                        // The first text is column 0, and each SubItems.Add fills the next column.
                        // Symbol goes in column 2, and the four empty strings pad columns 3 to 6
                        // so spot rows line up with the F&O rows, whose column 4 is expiry.
                        f_objListView.Items.Add("NCDEX");
                        f_objListView.Items[i].SubItems.Add("SPOT");
                        f_objListView.Items[i].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantSCripDetail.m_btSymbol));
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        // The scrip key has five parts: segment, instrument type, the numeric
                        // eSCRIP value, FT code and trimmed symbol. For segment 5, instrument type
                        // 2, FT code 1234 and symbol "ABC" it reads "5|2|<eSCRIP>|1234|ABC". The
                        // first operand is a string, so every '|' char and the Int16 are appended
                        // as text, not added as numbers.
                        f_objListView.Items[i].Name = l_objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (Int16)FeedInstrumentType.eSCRIP + '|' + l_objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantSCripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantNCDEXSpotScripInfo.m_objTickerPlantSCripDetail.m_btSymbol);
                        // Alert buttons are added only when the list being filled is named
                        // m_ListViewCreatePortfolio and the profile type is exactly "Alerts". The
                        // button is embedded in the m_ListViewCreatePortfolio field at row i, so
                        // the row index lines up only when that field is the list being filled.
                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button l_btnOption = new Button();
                            l_btnOption.Size = new Size(25, 20);
                            l_btnOption.FlatStyle = FlatStyle.Flat;
                            // Border, checked, pressed and hover colours all match the list's
                            // background, so the flat button shows only its image and no frame or
                            // highlight.
                            FlatButtonAppearance l_Appearance = l_btnOption.FlatAppearance;
                            l_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            // Every alert button shares the l_BtnSet_Click handler. The copy of
                            // the row key in AccessibleName is the only per-row data the button
                            // carries.
                            l_btnOption.AccessibleName = f_objListView.Items[i].Name;
                            l_btnOption.Click += new System.EventHandler(l_BtnSet_Click);
                            // The button goes into the MARKETWATCH_CLOSE_POS column of row i with
                            // DockStyle.None. It must be added after the row exists, because it
                            // uses i before the increment.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnOption, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, i, DockStyle.None);
                        }
                        i++;
                    }
                }
                else 
                {
                    // Every node that is not an exact scrip type lands here, and this cast is the
                    // only check on its type.
                    TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo l_objNCDEXIndexMasterInfo = (TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo)l_TempObject;
                   
                    if (l_objNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("NCDEX");
                        f_objListView.Items[i].SubItems.Add("SPOT");
                        // For an index, the trimmed index name fills the name column where a scrip
                        // would show its symbol.
                        f_objListView.Items[i].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName));
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        // Index keys have only four parts, use eINDEX instead of eSCRIP, and carry
                        // no trailing name. A reader splitting on '|' therefore sees four fields
                        // here and five for NCDEX scrips.
                        f_objListView.Items[i].Name = l_objNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (Int16)FeedInstrumentType.eINDEX + '|' + l_objNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode.ToString();

                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button l_btnOption = new Button();
                            l_btnOption.Size = new Size(25, 20);
                            l_btnOption.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance l_Appearance = l_btnOption.FlatAppearance;
                            l_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            l_btnOption.AccessibleName = f_objListView.Items[i].Name;
                            l_btnOption.Click += new System.EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnOption, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, i, DockStyle.None);
                        }
                        i++;
                    }
                }
            }
            #endregion
            return 0;
        }

        /// <summary>
        /// Builds F&amp;O rows from COMEX scrip records. It derives the option type, strike,
        /// session label, display name and expiry, and drops contracts whose expiry date is before
        /// the current date. Unlike the NCDEX method, it casts every node straight to the COMEX
        /// scrip type without a type test.
        /// </summary>
        private short DisplayCOMEXFAOScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCOMEXFAOScripInfo, CListViewControl f_objListView)
        {
            #region Variable Declaration
            int i = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            #endregion

            #region Query Module for matching ScripCode
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            for (int nindex = 0; nindex < f_objLinkListCOMEXFAOScripInfo.GetNoOfNodes(); nindex++)
            {
                object l_TempObject = f_objLinkListCOMEXFAOScripInfo.GetNode(nindex);
                TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_TickerPlantCOMEXScripInfo = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();

                // The base date reads the same as day/month or month/day, so the parse does not
                // depend on culture order. The expiry and the current time are both counted in
                // seconds from this base.
                DateTime l_dtExpiry = Convert.ToDateTime("01/01/1980");
                DateTime l_dtCurrentTime = Convert.ToDateTime("01/01/1980");
                string l_strExpiry = "";
                string l_strOptionType = "";
                string l_strStrikePrice = "";
                string l_strSessionIndicator = "";
                string l_strExchangeSymbol = "";
                string l_strLTPProfileUpdate = "";
                Double l_dStrikePrice = 0;
                int l_nGetTime = 0;
                string l_strSystmtime = "";
                // m_eventGetTimeStamp is optional. If it is not set, l_nGetTime stays 0, so "now" is the base date
                // and no contract counts as expired.
                if (m_eventGetTimeStamp != null)
                {
                    // The delegate writes the current time through the ref argument, and the code
                    // reads it as seconds after the base date. It is called once per node,
                    // including nodes later skipped for a zero FT code.
                    m_eventGetTimeStamp(ref l_nGetTime);
                }
                l_TickerPlantCOMEXScripInfo = (TickerPlant_COMEX.CTickerPlantCOMEXScripInfo)l_TempObject;

                // An option type of "XX" leaves the option-type column blank. Any other trimmed
                // value, including an empty one, is shown as it is.
                if (CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType);
                }
                // A zero strike leaves the strike column blank. Otherwise the raw strike is shown
                // as-is, or multiplied when a multiplier is set. Dividing by 1.0 only converts to
                // double before the multiply: strike 1500 with multiplier 2 gives "3000.0000", and
                // with multiplier 0 gives "1500.0000".
                if (l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice != 0)
                {
                    l_dStrikePrice = l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice;
                    if (l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_dStrikePrice = Math.Round(l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice / 1.0, 4) * l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier;
                    }

                    l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                }
                // A session indicator of 1 shows "RTH" and 2 shows "ETH". Any other value leaves
                // the label empty, which leaves a trailing space in the display name built below.
                if (l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 1)
                {
                    l_strSessionIndicator = "RTH";
                }
                else if (l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 2)
                {
                    l_strSessionIndicator = "ETH";
                }
                l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);
                // Only the text after the last ':' is kept. With no ':', LastIndexOf gives -1, so
                // the Substring starts at 0 and the whole string is kept. Backslashes then become
                // spaces, so "AA:BB\CC" displays as "BB CC".
                l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                l_strExchangeSymbol = l_strExchangeSymbol.Replace(@"\", " ");
                // The display name is symbol, shortened exchange symbol and session label,
                // separated by single spaces, and it fills column 2.
                l_strLTPProfileUpdate = CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol) + " " + l_strExchangeSymbol + " " + l_strSessionIndicator;

                // Rows need a non-zero FT code. The expiry filter below applies only to those
                // records.
                if (l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode != 0)
                {
                    // The expiry is the base date plus m_nExpiryDate seconds, so 86400 is one day
                    // after the base. It is formatted as upper-case "dd MMM yyyy" and parsed back
                    // with the current culture, which keeps only the date part.
                    DateTime l_dExpiry = l_dtExpiry.AddSeconds(l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate);
                    l_strExpiry = l_dExpiry.ToString("dd MMM yyyy").ToUpper();
                    DateTime l_ExpDate = Convert.ToDateTime(l_strExpiry);
                    // With no timestamp delegate, l_nGetTime is 0 and the current time equals the
                    // base date, so any expiry on or after the base passes the filter.
                    l_dtCurrentTime = l_dtCurrentTime.AddSeconds(l_nGetTime);
                    DateTime l_dtConv = l_dtCurrentTime.Date;
                    l_strSystmtime = l_dtConv.ToString();
                    DateTime l_Currtime = Convert.ToDateTime(l_strSystmtime);
                    // Only calendar dates are compared, and time of day is dropped. rll is 0 or
                    // less when today is on or before the expiry date, so a contract expiring
                    // today is still listed.
                    int rll = l_dtCurrentTime.Date.CompareTo(l_ExpDate.Date);
                    if ( rll < 0 || rll == 0)
                    {
                        // Column 3 (series) stays blank, and the expiry, strike and option type
                        // fill columns 4 to 6. The post-loop sort depends on expiry staying in
                        // column 4.
                        f_objListView.Items.Add("COMEX");
                        f_objListView.Items[i].SubItems.Add("F&O");
                        f_objListView.Items[i].SubItems.Add(l_strLTPProfileUpdate);
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add(l_strExpiry);
                        f_objListView.Items[i].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[i].SubItems.Add(l_strOptionType);

                        // The Tag records which contract-type entry is selected in the combo.
                        // SelectedIndex is 0 or more, so an entry missing from the combo (IndexOf
                        // gives -1) can never match, and then no Tag is set.
                        if (l_strWindowName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[i].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[i].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[i].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                        }
                        // The key ends with the full trimmed exchange symbol, prefix and
                        // backslashes included, not the shortened text shown in the name column.
                        f_objListView.Items[i].Name = l_TickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_TickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (Int16)FeedInstrumentType.eSCRIP + '|' + l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);

                        // On the create-portfolio list outside the "Alerts" profile, the Tag holds
                        // the string form of the form's ContractType member. On the
                        // PortfolioSearch list it holds an Int32, so code reading Tag must allow
                        // for both types.
                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            f_objListView.Items[i].Tag = ContractType.ToString();
                        }
                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button l_btnOption = new Button();
                            l_btnOption.Size = new Size(25, 20);
                            l_btnOption.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance l_Appearance = l_btnOption.FlatAppearance;
                            l_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            l_btnOption.AccessibleName = f_objListView.Items[i].Name;
                            l_btnOption.Click += new System.EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnOption, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, i, DockStyle.None);
                        }
                        i++;
                    }
                }
            }

            // i counts all rows, including ones present before this call, so the sort runs
            // whenever the list is non-empty, even if nothing was added here. The static flag set
            // on CListViewControl is shared by every instance, and it is set before sorting column
            // 4, the expiry column.
            if (l_strWindowName == "PortfolioSearch" && (i != 0))
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            #endregion
            return 0;
        }
        
        /// <summary>
        /// Mirrors the COMEX method for NYMEX scrip records, with the same expiry filter, key
        /// layout, Tag rules and sort. The difference is the strike scaling when no multiplier is
        /// set.
        /// </summary>
        private short DisplayNYMEXFAOScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListNYMEXFAOScripInfo, CListViewControl f_objListView)
        {
            #region Variable Declaration
            int i = f_objListView.Items.Count;

            string l_strWindowName = f_objListView.Name;
            #endregion

            #region Query Module for matching ScripCode
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            for (int nindex = 0; nindex < f_objLinkListNYMEXFAOScripInfo.GetNoOfNodes(); nindex++)
            {
                object l_TempObject = f_objLinkListNYMEXFAOScripInfo.GetNode(nindex);
                TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_TickerPlantNYMEXScripInfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
                DateTime l_dtExpiry = Convert.ToDateTime("01/01/1980");
                DateTime l_dtCurrentTime = Convert.ToDateTime("01/01/1980");
                string l_strExpiry = "";
                string l_strOptionType = "";
                string l_strStrikePrice = "";
                string l_strSessionIndicator = "";
                string l_strExchangeSymbol = "";
                string l_strLTPProfileUpdate = "";
                Double l_dStrikePrice = 0;
                int l_nGetTime = 0;
                string l_strSystmtime = "";
                // If m_eventGetTimeStamp is not set, "now" stays at the base date and no NYMEX contract is filtered
                // out as expired.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nGetTime);
                }
                l_TickerPlantNYMEXScripInfo = (TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo)l_TempObject;

                if (CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType);
                }
                if (l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice != 0)
                {
                    // With no multiplier, the raw strike is divided by 100 and rounded to four
                    // places, so 150050 becomes "1500.5000". A non-zero multiplier replaces that
                    // value with the raw, undivided strike times the multiplier, as in COMEX.
                    l_dStrikePrice = Math.Round(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice / 100.0, 4);
                    if (l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        l_dStrikePrice = Math.Round(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice / 1.0, 4) * l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier;
                    }
                    l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                }
                int l_nSessionIndicator = l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator;
                // Same mapping as COMEX: 1 shows "RTH", 2 shows "ETH", and any other value gives
                // an empty label and a trailing space in the display name.
                switch (l_nSessionIndicator)
                {
                    case 2:
                        l_strSessionIndicator = "ETH";
                        break;
                    case 1:
                        l_strSessionIndicator = "RTH";
                        break;
                }

                l_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);
                // Keeps the text after the last ':', or the whole string if there is none, and
                // turns backslashes into spaces.
                l_strExchangeSymbol = l_strExchangeSymbol.Substring(l_strExchangeSymbol.LastIndexOf(':') + 1);
                l_strExchangeSymbol = l_strExchangeSymbol.Replace(@"\", " ");
                l_strLTPProfileUpdate = CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol) + " " + l_strExchangeSymbol + " " + l_strSessionIndicator;

                if (l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode != 0)
                {
                    // The expiry is the base date plus m_nExpiryDate seconds, round-tripped
                    // through "dd MMM yyyy" to drop the time of day.
                    DateTime l_dExpiry = l_dtExpiry.AddSeconds(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate);
                    l_strExpiry = l_dExpiry.ToString("dd MMM yyyy").ToUpper();
                    DateTime l_ExpDate = Convert.ToDateTime(l_strExpiry);
                    l_dtCurrentTime = l_dtCurrentTime.AddSeconds(l_nGetTime);

                    DateTime l_dtConv = l_dtCurrentTime.Date;
                    l_strSystmtime = l_dtConv.ToString();
                    DateTime l_Currtime = Convert.ToDateTime(l_strSystmtime);
                    // Contracts expiring today or later are listed, and those whose expiry date is
                    // already past are skipped.
                    int rll = l_dtCurrentTime.Date.CompareTo(l_ExpDate.Date);
                    if (rll < 0 || rll == 0)
                    {
                        f_objListView.Items.Add("NYMEX");
                        f_objListView.Items[i].SubItems.Add("F&O");
                        f_objListView.Items[i].SubItems.Add(l_strLTPProfileUpdate);
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add(l_strExpiry);
                        f_objListView.Items[i].SubItems.Add(l_strStrikePrice);
                        f_objListView.Items[i].SubItems.Add(l_strOptionType);

                        if (l_strWindowName == "PortfolioSearch" && m_ComboContractType.SelectedIndex >= 0)
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[i].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[i].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                            {
                                f_objListView.Items[i].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                            }
                        }
                        // Like COMEX, the key's last part is the full trimmed exchange symbol
                        // rather than the shortened display text.
                        f_objListView.Items[i].Name = l_TickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_TickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (Int16)FeedInstrumentType.eSCRIP + '|' + l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(l_TickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);

                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            f_objListView.Items[i].Tag = ContractType.ToString();
                        }

                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button l_btnOption = new Button();
                            l_btnOption.Size = new Size(25, 20);
                            l_btnOption.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance l_Appearance = l_btnOption.FlatAppearance;
                            l_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            l_btnOption.AccessibleName = f_objListView.Items[i].Name;
                            l_btnOption.Click += new System.EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnOption, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, i, DockStyle.None);
                        }

                        i++;
                    }
                }
            }

            // Sorts ascending on the expiry column whenever the PortfolioSearch list holds any
            // rows, counting ones that were there before the call.
            if (l_strWindowName == "PortfolioSearch" && (i != 0))
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            #endregion
            return 0;
        }

        /// <summary>
        /// Adds MCX-SX rows labelled "EQUITY" from three kinds of node: equity scrip records, index
        /// master records, and market-breadth records. This method does not check m_nExecutedFlag,
        /// so it always runs in full.
        /// </summary>
        private short DisplayMCXSEEQScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListMCXSEEQScripInfo, CListViewControl f_objListView)
        {
            #region Variable Declaration
            int i = f_objListView.Items.Count;

            string l_strWindowName = f_objListView.Name;
            #endregion

            #region Query Module for matching ScripCode
            for (int nindex = 0; nindex < f_objLinkListMCXSEEQScripInfo.GetNoOfNodes(); nindex++)
            {
                object l_TempObject = f_objLinkListMCXSEEQScripInfo.GetNode(nindex);

                // Matches the exact scrip type only; other types fall through to the checks below.
                if (l_TempObject.GetType() == new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo().GetType())
                {
                    TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objTickerPlantMCXSEEQScripInfo = (TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo)l_TempObject;

                    if (l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("MCX-SX");
                        f_objListView.Items[i].SubItems.Add("EQUITY");
                        // Instrument code and series fill columns 2 and 3, the only method here
                        // that fills the series column.
                        f_objListView.Items[i].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode));
                        f_objListView.Items[i].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries));
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        // The equity key has six parts: segment, instrument type, eSCRIP, FT code,
                        // the record's market type and the trimmed series.
                        f_objListView.Items[i].Name = l_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (Int16)FeedInstrumentType.eSCRIP + '|' + l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' + l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMarketType.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries));
                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button l_btnOption = new Button();
                            l_btnOption.Size = new Size(25, 20);
                            l_btnOption.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance l_Appearance = l_btnOption.FlatAppearance;
                            l_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            l_btnOption.AccessibleName = f_objListView.Items[i].Name;
                            l_btnOption.Click += new System.EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnOption, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, i, DockStyle.None);
                        }
                        i++;
                    }
                }
                else if (l_TempObject.GetType().ToString() == "TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo")
                {
                    // This branch is chosen by comparing the full type name string, not the Type
                    // itself.
                    TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo l_objRH_CTickerPlantMCXSEEQIndexMasterInfo = (TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo)l_TempObject;
                    if (l_objRH_CTickerPlantMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add("MCX-SX");
                        f_objListView.Items[i].SubItems.Add("EQUITY");
                        f_objListView.Items[i].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objRH_CTickerPlantMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName));
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        f_objListView.Items[i].SubItems.Add("");
                        // Index keys have four parts ending in the FT code, the same shape as
                        // NCDEX index keys.
                        f_objListView.Items[i].Name = l_objRH_CTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objRH_CTickerPlantMCXSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (Int16)FeedInstrumentType.eINDEX + '|' + l_objRH_CTickerPlantMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode.ToString();

                        if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button l_btnOption = new Button();
                            l_btnOption.Size = new Size(25, 20);
                            l_btnOption.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance l_Appearance = l_btnOption.FlatAppearance;
                            l_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.BackColor = m_ListViewCreatePortfolio.BackColor;
                            l_btnOption.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            l_btnOption.AccessibleName = f_objListView.Items[i].Name;
                            l_btnOption.Click += new System.EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnOption, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, i, DockStyle.None);
                        }
                        i++;
                    }
                }
                else
                {
                    // Under the "Ticker" profile, nodes that are neither scrip nor index are
                    // skipped. Under any other profile they are cast to the market-breadth type,
                    // which throws for any other type.
                    if (m_strProfileType != "Ticker")
                    {
                        TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo = (TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo)l_TempObject;

                        if (l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode != 0)
                        {
                            f_objListView.Items.Add("MCX-SX");
                            f_objListView.Items[i].SubItems.Add("EQUITY");
                            f_objListView.Items[i].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo.m_btSymbol));
                            f_objListView.Items[i].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries));
                            f_objListView.Items[i].SubItems.Add("");
                            f_objListView.Items[i].SubItems.Add("");
                            f_objListView.Items[i].SubItems.Add("");
                            // The market-type part of this key is the constant eMCXSE rather than
                            // a value read from the record, so the key has the same six-part shape
                            // as MCX-SX scrip keys.
                            f_objListView.Items[i].Name = l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' + (Int16)FeedInstrumentType.eSCRIP + '|' + l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo.m_nFTCode.ToString() + '|' + (Int16)CCommonConstants.FeedMarketType.eMCXSE + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objRH_CTickerPlantEquityMarketBreadthIndicatorInfo.m_btSeries));
                            if ((l_strWindowName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                            {
                                Button l_btnOption = new Button();
                                l_btnOption.Size = new Size(25, 20);
                                l_btnOption.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance l_Appearance = l_btnOption.FlatAppearance;
                                l_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                l_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                l_btnOption.BackColor = m_ListViewCreatePortfolio.BackColor;
                                l_btnOption.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                l_btnOption.AccessibleName = f_objListView.Items[i].Name;
                                l_btnOption.Click += new System.EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnOption, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, i, DockStyle.None);
                            }
                            i++;
                        }

                    }
                }
            }
            #endregion
            // The method returns 0 whether or not any rows were added.
            return 0;
        }
        #endregion
    }
}
