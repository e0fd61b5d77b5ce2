/*
 * Turns a linked list of LME steel scrip records into rows of a list view, appending them after
 * any rows the list already holds. For each record with a nonzero FT code, the instrument name
 * selects a branch that builds a display symbol and writes a seven-column row whose Name holds a
 * pipe-separated key. The symbol joins the symbol, detail info, instrument name and session text.
 * Option and TAPO rows also carry an expiry date, strike price and option type, and are filtered
 * by comparing the expiry day with the current day from m_eventGetTimeStamp. When the target is
 * m_ListViewCreatePortfolio in the Alerts profile, each new row gets an embedded alert button, and
 * an empty PortfolioSearch result toggles m_nExecutedFlag.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_LME;
using System.Drawing;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends one row per displayable record to f_objListView and returns 0. Each node must be
        /// a CTickerPlantLMEScripInfo, since it is cast to that type and any other type makes the
        /// cast throw. Records with FT code 0, and instrument names not matched by the switch, add
        /// no row.
        /// </summary>
        short DisplayLMESteelScripInfo(CLINKLIST f_objLMESteelScripInfo, CListViewControl f_objListView)
        {
            // Starts at the current item count so new rows follow existing ones. This counter is
            // also the index used to address each just-added item, so it must move forward exactly
            // once per Items.Add.
            int lListViewRow = f_objListView.Items.Count;
            // Read once and later matched against "m_ListViewCreatePortfolio" and
            // "PortfolioSearch" to choose the alert-button and empty-result behaviour.
            string l_strListViewName = f_objListView.Name;
            // Receives the current time as a count of seconds from the base date below; it stays 0
            // when no timestamp handler is attached.
            int l_nResult = 0;

            // Expiry and current time are both seconds offsets from this same base date, so adding
            // each offset to it puts them on one scale. Day and month are both 01, so the text
            // reads the same whether the culture puts day or month first.
            DateTime lExpiryDate = Convert.ToDateTime("01/01/1980");
            DateTime lCurrentTime = Convert.ToDateTime("01/01/1980");
            String ExpiryFormated = "";
            String CurrentTime = "";

            // Usage of function pointer
            if (m_eventGetTimeStamp != null)
                m_eventGetTimeStamp(ref l_nResult);

            // If m_eventGetTimeStamp is null, l_nResult stays 0 and the "current" time is the base date itself.
            // Every nonzero expiry then compares as later, so no option or TAPO is hidden.
            lCurrentTime = lCurrentTime.AddSeconds(l_nResult);

            // Holds the day comparison for options and TAPO. Negative or zero means the expiry day
            // is today or later; positive means it has passed.
            int compresult = 0;
            // GetNoOfNodes is called on every pass, and nodes are read by index with GetNode.
            for (int LIndex = 0; LIndex < f_objLMESteelScripInfo.GetNoOfNodes(); LIndex++)
            {
                // Nodes come back as plain objects and are cast just below.
                object pObject = f_objLMESteelScripInfo.GetNode(LIndex);
                CTickerPlantLMEScripInfo l_objLMESteelScripInfo = new CTickerPlantLMEScripInfo();
                l_objLMESteelScripInfo = (CTickerPlantLMEScripInfo)pObject;

                // Reset per record so a comparison left from an earlier option cannot hide a later
                // option whose expiry is zero.
                compresult = 0;

                // A zero FT code marks a record to skip entirely: no row and no button.
                if (l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    // Maps the numeric session code to its display text. Any value outside 1 to 7
                    // leaves the text empty, so the symbol then ends in a trailing space.
                    int nSessionIndicator = l_objLMESteelScripInfo.m_objScripDetail.m_nSessionIndicator;
                    string l_strSessionIndicator = "";

                    // LME session
                    if (nSessionIndicator == 5)
                        l_strSessionIndicator = "ADMINISTRATION";
                    else if (nSessionIndicator == 3)
                        l_strSessionIndicator = "INTER OFFICE";
                    else if (nSessionIndicator == 4)
                        l_strSessionIndicator = "REPORT";
                    else if (nSessionIndicator == 2)
                        l_strSessionIndicator = "SELECT";
                    else if (nSessionIndicator == 6)
                        l_strSessionIndicator = "RING";
                    else if (nSessionIndicator == 1)
                        l_strSessionIndicator = "RING KERB";
                    else if (nSessionIndicator == 7)
                        l_strSessionIndicator = "KERB";

                    // Byte fields become strings with trailing null characters removed; the
                    // instrument name must match a case label exactly after this step.
                    string lInstrumentName = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btInstrumentName);
                    string lCurrencyName = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btCurrencyName);

                    string lSymbol = "";
                    string lInstrumentInfo = "";
                    string lStrikePrice = "";
                    // An option type of "XX" is shown as an empty column.
                    string lOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btOptionType);

                    // LME option type
                    if (lOptionType == "XX")
                        lOptionType = "";

                    // Row count before this record. It is compared after the switch to tell
                    // whether the record added a row and so needs an alert button.
                    int lRowBeforeNode = lListViewRow;
                    switch(lInstrumentName)
                    {
                        case "FWD OFFICIAL":
                            {
                                // Strips the prefix from the name shown in the symbol: "FWD
                                // OFFICIAL" becomes "  OFFICIAL" after Replace and "OFFICIAL"
                                // after Trim. The switch has already matched, so this only changes
                                // the display text.
                                lInstrumentName = lInstrumentName.Replace("FWD", " ").Trim();
                                lInstrumentInfo = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                // Symbol, detail info, instrument name and session are joined by
                                // single spaces. For example, symbol "X", info "3M", name
                                // "OFFICIAL" and session code 6 give "X 3M OFFICIAL RING".
                                lSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbol)
                                            + " " + lInstrumentInfo + " " + lInstrumentName + " " + l_strSessionIndicator;

                                // The item text fills column one, followed by six subitems:
                                // segment label, symbol, an empty column, expiry, strike and
                                // option type. Forward rows leave the last three empty.
                                f_objListView.Items.Add("LME");
                                f_objListView.Items[lListViewRow].SubItems.Add("STEEL");
                                f_objListView.Items[lListViewRow].SubItems.Add(lSymbol);
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");

                                // Row Name is a key of segment id, instrument type, the constant
                                // "1", FT code and exchange symbol, separated by '|'. The alert
                                // button later copies it, so changing its field order changes what
                                // the button carries.
                                f_objListView.Items[lListViewRow].Name = l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                            l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                            "1" + '|' +
                                                                            l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                                                            CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                // Advances only after the row is fully written, keeping the index
                                // on the next free row.
                                ++lListViewRow;

                                break;
                            }
                        // Outrights share the official forward's symbol and row layout, but are
                        // filtered by their detail text.
                        case "FWD OUTRIGHT":
                            {
                                lInstrumentName = lInstrumentName.Replace("FWD", " ").Trim();
                                lInstrumentInfo = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                // Do not display expired instruments
                                if (lInstrumentInfo != "Expired")
                                {
                                    // Only a detail text of exactly "Expired" hides an outright;
                                    // any other text, including empty, is shown.
                                    lSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbol)
                                                + " " + lInstrumentInfo + " " + lInstrumentName + " " + l_strSessionIndicator;

                                    f_objListView.Items.Add("LME");
                                    f_objListView.Items[lListViewRow].SubItems.Add("STEEL");
                                    f_objListView.Items[lListViewRow].SubItems.Add(lSymbol);
                                    f_objListView.Items[lListViewRow].SubItems.Add("");
                                    f_objListView.Items[lListViewRow].SubItems.Add("");
                                    f_objListView.Items[lListViewRow].SubItems.Add("");
                                    f_objListView.Items[lListViewRow].SubItems.Add("");

                                    f_objListView.Items[lListViewRow].Name = l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                                l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                                "1" + '|' +
                                                                                l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                                                                CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                    ++lListViewRow;
                                }

                                break;
                            }
                        // Same layout as the official forward row; unofficial forwards have no
                        // expiry filter.
                        case "FWD UNOFFICIAL":
                            {
                                lInstrumentName = lInstrumentName.Replace("FWD", " ").Trim();
                                lInstrumentInfo = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                lSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbol)
                                            + " " + lInstrumentInfo + " " + lInstrumentName + " " + l_strSessionIndicator;

                                f_objListView.Items.Add("LME");
                                f_objListView.Items[lListViewRow].SubItems.Add("STEEL");
                                f_objListView.Items[lListViewRow].SubItems.Add(lSymbol);
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");

                                f_objListView.Items[lListViewRow].Name = l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                            l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                            "1" + '|' +
                                                                            l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                                                            CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                ++lListViewRow;

                                break;
                            }
                        // An option with a zero expiry skips the date check, keeps compresult at 0
                        // and is listed.
                        case "OPTION":
                            {
                                if (l_objLMESteelScripInfo.m_objScripDetail.m_nExpiryDate != 0)
                                {
                                    // Expiry seconds are added to the base date, then formatted as
                                    // day, abbreviated month and year in upper case for the expiry
                                    // column.
                                    DateTime ExpData = lExpiryDate.AddSeconds(l_objLMESteelScripInfo.m_objScripDetail.m_nExpiryDate);
                                    ExpiryFormated = ExpData.ToString("dd MMM yyyy").ToUpper();
                                    // Parsing the formatted text back gives the expiry date with
                                    // its time of day dropped, so only whole days are compared.
                                    DateTime ExFormatted = Convert.ToDateTime(ExpiryFormated);
                                    DateTime UcurTime = lCurrentTime.Date;
                                    CurrentTime = UcurTime.ToString();
                                    // This compares dates only, so an option stays listed through
                                    // the whole of its expiry day and is hidden from the next day on.
                                    compresult = UcurTime.CompareTo(ExFormatted.Date);
                                    CurrentTime = Convert.ToDateTime(CurrentTime).ToString();
                                }
                                // Do not display expired instruments
                                if (compresult <= 0)
                                {
                                    // Only options that pass the expiry check read detail info and
                                    // build a row.
                                    lInstrumentInfo = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                    lSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbol)
                                                + " " + lInstrumentInfo + " " + lInstrumentName + " " + l_strSessionIndicator;

                                    // ## 263: Display strike price when it is 0 also
                                    lStrikePrice = Convert.ToString(l_objLMESteelScripInfo.m_objScripDetail.m_nStrikePrice * l_objLMESteelScripInfo.m_objScripDetail.m_nStrikePriceMultiplier) + ".0000";

                                    // Option rows fill the expiry, strike and option-type columns.
                                    // The strike is the strike price times its multiplier with
                                    // ".0000" appended, so a product of 2500 shows as "2500.0000",
                                    // and a zero product still shows as "0.0000".
                                    f_objListView.Items.Add("LME");
                                    f_objListView.Items[lListViewRow].SubItems.Add("STEEL");
                                    f_objListView.Items[lListViewRow].SubItems.Add(lSymbol);
                                    f_objListView.Items[lListViewRow].SubItems.Add("");
                                    f_objListView.Items[lListViewRow].SubItems.Add(ExpiryFormated);
                                    f_objListView.Items[lListViewRow].SubItems.Add(lStrikePrice);
                                    f_objListView.Items[lListViewRow].SubItems.Add(lOptionType);

                                    f_objListView.Items[lListViewRow].Name = l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                                l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                                "1" + '|' +
                                                                                l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                                                                CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                    ++lListViewRow;
                                }
                                break;
                            }
                        case "TAPO":
                            {
                                // Unlike options, a TAPO with a zero expiry adds no row, because
                                // both the date check and the row code sit inside this branch.
                                if (l_objLMESteelScripInfo.m_objScripDetail.m_nExpiryDate != 0)
                                {
                                    DateTime ExpData = lExpiryDate.AddSeconds(l_objLMESteelScripInfo.m_objScripDetail.m_nExpiryDate);
                                    ExpiryFormated = ExpData.ToString("dd MMM yyyy").ToUpper();
                                    DateTime ExFormatted = Convert.ToDateTime(ExpiryFormated);
                                    DateTime UcurTime = lCurrentTime.Date;
                                    CurrentTime = UcurTime.ToString();
                                    // Compares days as in the option branch. A TAPO expiring today
                                    // gives 0 and is kept; one whose expiry day was yesterday
                                    // gives 1 and is dropped.
                                    compresult = lCurrentTime.Date.CompareTo(ExFormatted.Date);
                                    CurrentTime = Convert.ToDateTime(CurrentTime).ToString();

                                    // Do not display expired instruments
                                    if (compresult <= 0)
                                    {
                                        lInstrumentInfo = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                        lSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbol)
                                                    + " " + lInstrumentInfo + " " + lInstrumentName + " " + l_strSessionIndicator;

                                        // ## 263: Display strike price when it is 0 also
                                        lStrikePrice = Convert.ToString(l_objLMESteelScripInfo.m_objScripDetail.m_nStrikePrice * l_objLMESteelScripInfo.m_objScripDetail.m_nStrikePriceMultiplier) + ".0000";

                                        // Same seven-column layout as an option row, including
                                        // expiry, strike and option type.
                                        f_objListView.Items.Add("LME");
                                        f_objListView.Items[lListViewRow].SubItems.Add("STEEL");
                                        f_objListView.Items[lListViewRow].SubItems.Add(lSymbol);
                                        f_objListView.Items[lListViewRow].SubItems.Add("");
                                        f_objListView.Items[lListViewRow].SubItems.Add(ExpiryFormated);
                                        f_objListView.Items[lListViewRow].SubItems.Add(lStrikePrice);
                                        f_objListView.Items[lListViewRow].SubItems.Add(lOptionType);

                                        f_objListView.Items[lListViewRow].Name = l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                                    l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                                    "1" + '|' +
                                                                                    l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                                                                    CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                        ++lListViewRow;
                                    }
                                }
                                break;
                            }
                        // Warehouse rows have no expiry filter, and the full instrument name goes
                        // into the symbol unchanged.
                        case "WAREHOUSE":
                            {
                                lInstrumentInfo = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                lSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbol)
                                            + " " + lInstrumentInfo + " " + lInstrumentName + " " + l_strSessionIndicator;

                                f_objListView.Items.Add("LME");
                                f_objListView.Items[lListViewRow].SubItems.Add("STEEL");
                                f_objListView.Items[lListViewRow].SubItems.Add(lSymbol);
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");

                                f_objListView.Items[lListViewRow].Name = l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                            l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                            "1" + '|' +
                                                                            l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                                                            CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                ++lListViewRow;
                                
                                break;
                            }
                        // Both spread names share one branch and keep their full name in the
                        // symbol; no expiry filter applies.
                        case "SPREAD 3M":
                        case "SPREADS":
                            {
                                lInstrumentInfo = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

                                lSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btSymbol)
                                            + " " + lInstrumentInfo + " " + lInstrumentName + " " + l_strSessionIndicator;

                                f_objListView.Items.Add("LME");
                                f_objListView.Items[lListViewRow].SubItems.Add("STEEL");
                                f_objListView.Items[lListViewRow].SubItems.Add(lSymbol);
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");
                                f_objListView.Items[lListViewRow].SubItems.Add("");

                                f_objListView.Items[lListViewRow].Name = l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                                            l_objLMESteelScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                                            "1" + '|' +
                                                                            l_objLMESteelScripInfo.m_objScripDetail.m_nFTCode.ToString() + '|' +
                                                                            CCommonFunctions.RemoveTrailingNullChar(l_objLMESteelScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                ++lListViewRow;

                                break;
                            }
                    }

                    // Adding Set button for Portfolio Search
                    if (l_strListViewName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts" && lListViewRow > lRowBeforeNode)
                    {
                        // One alert button is created per added row, only for the
                        // portfolio-creation list in the Alerts profile. The check uses the list's
                        // name, while the button is placed on the m_ListViewCreatePortfolio field.
                        Button l_BtnSet = new Button();

                        l_BtnSet.Size = new Size(25, 20);
                        l_BtnSet.FlatStyle = FlatStyle.Flat;
                        // Border, checked, pressed and hover backgrounds all match the list's
                        // background, so the button shows its Alert2 image without a visible frame
                        // or highlight.
                        l_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;

                        l_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnSet.Image = Properties.Resources.Alert2;

                        // The row key travels with the button in AccessibleName, so each button
                        // carries its own row's key to the shared l_BtnSet_Click handler.
                        l_BtnSet.AccessibleName = f_objListView.Items[lListViewRow - 1].Name;
                        l_BtnSet.Click += new System.EventHandler(l_BtnSet_Click);

                        // lListViewRow - 1 is the row just added for this record; the button goes
                        // in the column at MARKETWATCH_CLOSE_POS.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lListViewRow - 1, DockStyle.None);
                    }
                }
            }

            // For the PortfolioSearch list, a call that leaves the list empty flips
            // m_nExecutedFlag between 0 and 1; a non-empty result leaves the flag unchanged.
            if (l_strListViewName == "PortfolioSearch")
            {
                // lListViewRow includes rows present on entry, so this holds only when the list
                // started empty and no record added a row.
                if (lListViewRow == 0)
                {
                    // An empty result while the flag is 1 clears it and returns at once.
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }

                    // An empty result while the flag is 0 sets it, so the next empty result clears
                    // it again.
                    m_nExecutedFlag = 1;
                }
            }

            // Every path returns 0, so the return value carries no status.
            return 0;
        }
    }
}
