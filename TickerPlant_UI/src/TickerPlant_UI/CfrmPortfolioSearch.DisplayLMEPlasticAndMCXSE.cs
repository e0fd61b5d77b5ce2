/*
 * Builds search-result rows for LME plastic contracts and for MCX-SX contracts labelled "CDS" or
 * "IRD", appending them to a CListViewControl. Each method walks a CLINKLIST of scrip records and
 * skips records whose FT code is 0. It also drops records whose expiry has passed by the clock
 * read through m_eventGetTimeStamp, and LME forwards marked "Expired". Every kept record becomes
 * one seven-column row whose Name is a pipe-separated key built from header and detail fields. The
 * list view's Name decides what happens next: m_ListViewCreatePortfolio in the "Alerts" profile
 * gets an alert button per new row, and PortfolioSearch is either sorted on column 4 or, when
 * empty, toggles the shared m_nExecutedFlag. Both MCX-SX methods test that flag on entry and
 * return early when it is 1.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_UI.Properties;
using FennoRel;
using TickerPlant_USE;
using TickerPlant_CSE;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_COMEX;
using TickerPlant_GBOT;
using TickerPlant_ECOIND;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_BSEINX;
using TickerPlant_GlobalIndices;
using TickerPlant_NSEL;
using TickerPlant_TPContributors;
using TickerPlant_LME;
using TickerPlant_SMX;
using TickerPlant_LIFFE;
using TickerPlant_DGCX;
using TickerPlant_ICEX;
using TickerPlant_CCIL;
using TickerPlant_FIMMDA;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends one row after any rows f_objListView already holds for each LME record with a
        /// non-zero FT code whose instrument name matches a handled case; unmatched names add
        /// nothing. OPTION and TAPO records are also filtered by expiry date. The return value is 0
        /// on every path, so callers learn nothing about how many rows were added.
        /// </summary>
        private short DisplayLMEPlasticScripInfo(CLINKLIST f_objLMEPlasticScripInfo, CListViewControl f_objListView)
        {
            // Rows are appended from the current count, so this value is both the index of the
            // next row and, after the loop, the total row count that the PortfolioSearch step
            // tests.
            int m_uintIndex = f_objListView.Items.Count;

            // The list view's Name selects the extra behaviour below: alert buttons for
            // m_ListViewCreatePortfolio, and sorting or the m_nExecutedFlag toggle for
            // PortfolioSearch.
            string m_strName = f_objListView.Name;

            int ClockTime = 0;

            // dtDate is the origin that m_nExpiryDate seconds are added to for OPTION and TAPO
            // expiries; date2015 starts at the same origin and becomes the current clock below.
            DateTime dtDate = Convert.ToDateTime("01/01/1980");
            DateTime date2015 = Convert.ToDateTime("01/01/1980");
            // strDate is declared outside the loop but is only written into a row after it was set
            // for that same record, because a record with a zero expiry is skipped.
            string strDateTime = "";
            string strDate = "";

            // When m_eventGetTimeStamp is null, ClockTime stays 0 and the clock below is 01/01/1980 at midnight.
            if (m_eventGetTimeStamp != null)
            {
              // The clock is read once per call, so every record in this list is judged against
              // the same moment; for example, ClockTime 86400 puts the clock exactly one day after
              // the origin.
              m_eventGetTimeStamp(ref ClockTime);
            }

            // This keeps the time of day. The OPTION and TAPO checks compare its date only.
            date2015 = date2015.AddSeconds(ClockTime);

            // HasPass holds the OPTION and TAPO date comparison; a value of 0 or more means the
            // record is skipped.
            int HasPass = 0;

            // Nodes are visited in list order, so rows appear in that order until the
            // PortfolioSearch sort reorders them.
            for (int m_uintloopIndex = 0; m_uintloopIndex < f_objLMEPlasticScripInfo.GetNoOfNodes(); m_uintloopIndex++)
            {
                object obj1 = f_objLMEPlasticScripInfo.GetNode(m_uintloopIndex);
                CTickerPlantLMEScripInfo m_objTickerPlantScripInfo = new CTickerPlantLMEScripInfo();

                // A direct cast: a node that is not a CTickerPlantLMEScripInfo throws
                // InvalidCastException, which ends the whole call with the rows added so far left
                // in place.
                m_objTickerPlantScripInfo = (CTickerPlantLMEScripInfo)obj1;

                // HasPass is reset for every record so a previous option's result cannot leak into
                // this one; a reset value of 0 already counts as "skip".
                HasPass = 0;
                // nRowsBefore lets the alert step tell whether this record added a row, since
                // several cases, including default, add none.
                int nRowsBefore = m_uintIndex;

                // Records with FT code 0 produce no row and no alert button.
                if (m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    int SessionIndicator;
                    SessionIndicator = m_objTickerPlantScripInfo.m_objScripDetail.m_nSessionIndicator;

                    string sessionIndicator="";

                    // Maps the session code to the label that ends the display name; for example,
                    // code 6 gives "RING". A code outside 1 to 7 leaves the label empty, so the
                    // display name then ends with a trailing space.
                    switch (SessionIndicator)
                    {
                        case 5:
                            sessionIndicator = "ADMINISTRATION";
                            break;
                        case 3:
                            sessionIndicator = "INTER OFFICE";
                            break;
                        case 4:
                            sessionIndicator = "REPORT";
                            break;
                        case 2:
                            sessionIndicator = "SELECT";
                            break;
                        case 6:
                            sessionIndicator = "RING";
                            break;
                        case 1:
                            sessionIndicator = "RING KERB";
                            break;
                        case 7:
                            sessionIndicator = "KERB";
                            break;
                    }
                    string Name;

                    // Name is the trimmed instrument name and selects the case below; it must
                    // match a case label exactly, including letter case and spacing, or the record
                    // falls to default.
                    Name = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btInstrumentName);
                    // Every case that adds a row overwrites strSymbol1 with the symbol detail text
                    // before using it, so this currency name never reaches a row.
                    string strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btCurrencyName);
                    string m_strStrikePrice = "";
                    string dispName = "";
                    string m_strExpiryDate = "";
                    // Only OPTION and TAPO rows show this value, in the seventh column.
                    string OptionType = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btOptionType);

                    switch (Name)
                    {
                        case "FWD OFFICIAL":
                            // Replacing FWD with a space and trimming turns "FWD OFFICIAL" into
                            // "OFFICIAL", the form the display name carries.
                            Name = Name.Replace("FWD"," ").Trim();
                            
                            strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbolDetailInfo);


                            // The display name joins symbol, detail text, shortened name and
                            // session label with single spaces; an empty part still leaves its
                            // separator.
                            dispName = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol) + " " + strSymbol1 + " " + Name + " " + sessionIndicator;
                            // Forward rows have seven columns: "LME", "PLASTIC", the display name
                            // and four blanks. OPTION and TAPO rows instead fill the last three
                            // columns with the expiry text, strike and option type.
                            f_objListView.Items.Add("LME");
                            f_objListView.Items[m_uintIndex].SubItems.Add("PLASTIC");
                            f_objListView.Items[m_uintIndex].SubItems.Add(dispName);
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            // The row key is segment id|instrument type|1|FT code|exchange symbol;
                            // for example, segment 7, type 2, FT code 1234 and symbol ABC give
                            // "7|2|1|1234|ABC". An alert button copies this key.
                            f_objListView.Items[m_uintIndex].Name =
                                m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                           "|" +
                                           1 +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode +
                                           "|" +
                                           CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            // The index advances only when a row was added, which keeps
                            // Items[m_uintIndex] pointing at the row just created in every case.
                            m_uintIndex++;
                            break;

                        case "FWD OUTRIGHT":

                            Name = Name.Replace("FWD", " ").Trim();

                            strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            // Outright forwards whose detail text is exactly "Expired" are left
                            // out; forwards get no date check of their own.
                            if (strSymbol1 != "Expired")
                            {
                                dispName = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol) + " " + strSymbol1 + " " + Name + " " + sessionIndicator;
                                f_objListView.Items.Add("LME");
                                f_objListView.Items[m_uintIndex].SubItems.Add("PLASTIC");
                                f_objListView.Items[m_uintIndex].SubItems.Add(dispName);
                                f_objListView.Items[m_uintIndex].SubItems.Add("");
                                f_objListView.Items[m_uintIndex].SubItems.Add("");
                                f_objListView.Items[m_uintIndex].SubItems.Add("");
                                f_objListView.Items[m_uintIndex].SubItems.Add("");
                                f_objListView.Items[m_uintIndex].Name =
                                    m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                               "|" +
                                               m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                               "|" +
                                               1 +
                                               "|" +
                                               m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode +
                                               "|" +
                                               CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btExchangeSymbol);
                                m_uintIndex++;
                            }
                            break;

                        case "FWD UNOFFICIAL":
                            // Same shortening as OFFICIAL, so the row shows "UNOFFICIAL".
                            Name = Name.Replace("FWD", " ").Trim();

                            strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbolDetailInfo);


                            dispName = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol) + " " + strSymbol1 + " " + Name + " " + sessionIndicator;
                            f_objListView.Items.Add("LME");
                            f_objListView.Items[m_uintIndex].SubItems.Add("PLASTIC");
                            f_objListView.Items[m_uintIndex].SubItems.Add(dispName);
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].Name =
                                m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                           "|" +
                                           1 +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode +
                                           "|" +
                                           CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            m_uintIndex++;
                            break;

                        case "OPTION":

                            // With a zero expiry this block is skipped and HasPass keeps its reset
                            // value 0, so the record is dropped below; an option is listed only
                            // when it has an expiry.
                            if (m_objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                // Expiry is stored as seconds after the dtDate origin of
                                // 01/01/1980.
                                DateTime d = dtDate.AddSeconds(m_objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate);
                                // The expiry is formatted as a two-digit day, upper-cased short
                                // month and four-digit year separated by spaces; this text fills
                                // the date column.
                                strDate = d.ToString("dd MMM yyyy").ToUpper();
                                // Reading the formatted text back yields the expiry date with its
                                // time of day removed, ready for the date-only comparison.
                                DateTime expDate = Convert.ToDateTime(strDate);
                                DateTime time = date2015.Date;
                                strDateTime = time.ToString();

                                DateTime nowdate = Convert.ToDateTime(strDateTime);

                                // Only the dates are compared, against the day after expiry, so
                                // an option stays listed through its expiry day and HasPass >= 0
                                // drops it from the next day.
                                HasPass = date2015.Date.CompareTo(expDate.AddDays(1));
                            }

                            // This break leaves the switch, not the loop, so the alert step sees
                            // no new row and the next record is processed.
                            if (HasPass >= 0)
                            {
                                break;
                            }

                            strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            dispName = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol) + " " + strSymbol1 + " " + Name + " " + sessionIndicator;
                            // The strike is the third space-separated token of the detail text;
                            // that text must have at least three tokens or the indexing throws.
                            // For a detail "A B 1500", the strike column shows "1500.0000".
                            string[] m_strSplit = strSymbol1.Split(' ');
                            m_strStrikePrice = m_strSplit[2].ToString();
                            // Two spaces in a row give an empty third token, which is shown blank
                            // without the ".0000" suffix.
                            if (m_strStrikePrice != "")
                            {
                                m_strStrikePrice = m_strStrikePrice + ".0000";
                            }

                            f_objListView.Items.Add("LME");
                            f_objListView.Items[m_uintIndex].SubItems.Add("PLASTIC");
                            f_objListView.Items[m_uintIndex].SubItems.Add(dispName);
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add(strDate);
                            f_objListView.Items[m_uintIndex].SubItems.Add(m_strStrikePrice);
                            f_objListView.Items[m_uintIndex].SubItems.Add(OptionType);
                            f_objListView.Items[m_uintIndex].Name =
                                m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                           "|" +
                                           1 +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode +
                                           "|" +
                                           CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            m_uintIndex++;

                            break;
                        // TAPO follows OPTION exactly: the same expiry rule, the strike from the
                        // third token and the same seven-column layout.
                        case "TAPO":

                            if (m_objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                DateTime d = dtDate.AddSeconds(m_objTickerPlantScripInfo.m_objScripDetail.m_nExpiryDate);
                                strDate = d.ToString("dd MMM yyyy").ToUpper();
                                DateTime expDate = Convert.ToDateTime(strDate);
                                DateTime time = date2015.Date;
                                strDateTime = time.ToString();

                                 DateTime nowdate = Convert.ToDateTime(strDateTime);

                                // For example, a clock date two days before expiry compares
                                // against expiry plus one day as negative, so the row is added.
                                HasPass = date2015.Date.CompareTo(expDate.AddDays(1));
                            }

                            if (HasPass >= 0)
                            {
                                break;
                            }

                            strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            dispName = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol) + " " + strSymbol1 + " " + Name + " " + sessionIndicator;
                            string[] m_strSplit1 = strSymbol1.Split(' ');
                            // Throws when the detail text has fewer than three space-separated
                            // tokens, ending the whole call.
                            m_strStrikePrice = m_strSplit1[2].ToString();
                            if (m_strStrikePrice != "")
                            {
                                m_strStrikePrice = m_strStrikePrice + ".0000";
                            }

                            f_objListView.Items.Add("LME");
                            f_objListView.Items[m_uintIndex].SubItems.Add("PLASTIC");
                            f_objListView.Items[m_uintIndex].SubItems.Add(dispName);
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add(strDate);
                            f_objListView.Items[m_uintIndex].SubItems.Add(m_strStrikePrice);
                            f_objListView.Items[m_uintIndex].SubItems.Add(OptionType);
                            f_objListView.Items[m_uintIndex].Name =
                                m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                           "|" +
                                           1 +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode +
                                           "|" +
                                           CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            m_uintIndex++;

                            break;
                        // Warehouse rows have no date check and leave the last four columns blank.
                        case "WAREHOUSE":

                            strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            dispName = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol) + " " + strSymbol1 + " " + Name + " " + sessionIndicator;

                            f_objListView.Items.Add("LME");
                            f_objListView.Items[m_uintIndex].SubItems.Add("PLASTIC");
                            f_objListView.Items[m_uintIndex].SubItems.Add(dispName);
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].Name =
                                               m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                               "|" +
                                               m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                               "|" +
                                               1 +
                                               "|" +
                                               m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode +
                                               "|" +
                                               CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            m_uintIndex++;
                            break;

                        // Both spread names share one layout; Name keeps its full text, so the
                        // display name carries "SPREAD 3M" or "SPREADS" before the session label.
                        case "SPREAD 3M":
                        case "SPREADS":

                            strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                            dispName = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btSymbol) + " " + strSymbol1 + " " + Name + " " + sessionIndicator;

                            f_objListView.Items.Add("LME");
                            f_objListView.Items[m_uintIndex].SubItems.Add("PLASTIC");
                            f_objListView.Items[m_uintIndex].SubItems.Add(dispName);
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].Name =
                                m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                           "|" +
                                           1 +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objScripDetail.m_nFTCode +
                                           "|" +
                                           CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objScripDetail.m_btExchangeSymbol);
                            m_uintIndex++;
                            break;

                        // Any other instrument name, including other names that start with FWD,
                        // adds no row.
                        default:

                            break;
                    }

                    // The button is added only when this record produced a row, so m_uintIndex - 1
                    // is the index of that row.
                    if (m_strName == "m_ListViewCreatePortfolio" && m_uintIndex > nRowsBefore)
                    {
                        if (m_strProfileType == "Alerts")
                        {
                            {
                                // Border, checked, pressed, hover and back colours all match the
                                // list background, so only the alert image is visible. The button
                                // sits in the MARKETWATCH_CLOSE_POS column of the new row.
                                Button btn = new Button();
                                btn.Size = new System.Drawing.Size(25, 20);
                                btn.FlatStyle = FlatStyle.Flat;
                                btn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                                btn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                btn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                btn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                btn.BackColor = m_ListViewCreatePortfolio.BackColor;
                                btn.Image = Resources.Alert2;
                                // The button carries the row's key string in AccessibleName; all
                                // such buttons share the l_BtnSet_Click handler.
                                btn.AccessibleName = f_objListView.Items[m_uintIndex - 1].Name.ToString();
                                btn.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(btn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, m_uintIndex - 1, DockStyle.None);
                            }
                        }
                    }
                }
            }
            // Only the PortfolioSearch list is sorted here or touches m_nExecutedFlag.
            if (m_strName == "PortfolioSearch")
            {
                // m_uintIndex counts every row, including rows present before the call, so this
                // branch runs only when the list is still completely empty.
                if (m_uintIndex == 0)
                {
                    // An empty result toggles the shared flag: 1 becomes 0, and any other value
                    // becomes 1. Both MCX-SX methods return at once on entry when they find it at
                    // 1, clearing it.
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    else
                    {
                        m_nExecutedFlag = 1;
                    }
                }
                else
                {
                    // The static flag is set before sorting on column 4, which holds the expiry
                    // text for OPTION and TAPO rows and is blank for the other LME rows.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;

                    f_objListView.SortingOnColumn(4, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends "MCX-SX"/"CDS" rows, one for each CTickerPlantMCXSEScripInfo node with a
        /// non-zero FT code whose expiry date is today or later. Nodes of any other exact type are
        /// skipped without error. The method returns 0 on every path.
        /// </summary>
        private short DisplayMCXSEScripInfo(CLINKLIST f_objMCXSEScripInfo, CListViewControl f_objListView)
        {
            // This early return consumes a flag left by an earlier empty PortfolioSearch result;
            // the list view is not touched and the node list is not read.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            int m_uintIndex = f_objListView.Items.Count;
            string m_strName = f_objListView.Name;

            for (int m_uintLoopIndex = 0; m_uintLoopIndex < f_objMCXSEScripInfo.GetNoOfNodes(); m_uintLoopIndex++)
            {
                object obj1 = f_objMCXSEScripInfo.GetNode(m_uintLoopIndex);
                CTickerPlantMCXSEScripInfo m_objTickerPlantScripInfo = new CTickerPlantMCXSEScripInfo();

                // The comparison is an exact type match, so a node of a subclass of
                // CTickerPlantMCXSEScripInfo is skipped as well.
                if (obj1.GetType() == m_objTickerPlantScripInfo.GetType())
                {
                    // basedate is the 1970 origin for m_nOriginalExpiryDate seconds; datum is the
                    // 1980 clock origin, as in the LME method.
                    DateTime basedate = new DateTime(1970, 1, 1);
                    DateTime datum = new DateTime(1980, 1, 1);
                    string strDate1 = "";
                    string strOptionsType = "";
                    string m_strStrikePrice = "";
                    string strDateTime = "";
                    double strikeprice = 0;



                    int ClockTime = 0;

                    // ClockTime is read again for every node. When m_eventGetTimeStamp is null it stays 0, which
                    // gives 01/01/1980.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref ClockTime);
                    }

                    m_objTickerPlantScripInfo = (CTickerPlantMCXSEScripInfo)obj1;
                    // Both branches end with the trimmed option type. "XX" is kept at this point
                    // for the row key and blanked only for the display column below.
                    if (CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                    {
                        strOptionsType = CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                    }
                    else { strOptionsType = "XX"; }

                    // The strike is stored scaled by 10000, so 725000 becomes 72.5 and is shown as
                    // "72.5000". A zero strike leaves the column blank.
                    if (m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                    {
                        strikeprice = Math.Round(((double)m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice / 10000), 4);
                        m_strStrikePrice = strikeprice.ToString("0.0000");
                    }

                    // Records with FT code 0 add nothing.
                    if (m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                    {
                        DateTime CurrentDate;
                        int HasPass = 0;


                        // Expiry seconds count from basedate; the date is formatted as day,
                        // upper-cased short month and four-digit year with no separators.
                        DateTime dtDate = (basedate).AddSeconds(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate);
                        strDate1 = dtDate.ToString("ddMMMyyyy").ToUpper();
                        // Reading the formatted text back gives the expiry date without its time
                        // of day, for a date-only comparison.
                        CurrentDate = Convert.ToDateTime(strDate1);


                        // datum is declared inside this node's iteration and starts from its
                        // origin each time, so adding ClockTime does not accumulate across nodes.
                        datum = datum.AddSeconds(ClockTime);



                        DateTime time = datum.Date;
                        strDateTime = time.ToString();
                        Convert.ToDateTime(strDateTime);


                        // A record is kept while the clock date is on or before the expiry date.
                        // If the clock falls on the expiry day, CompareTo gives 0 and the row is
                        // still added; on the day after it gives 1 and the row is dropped.
                        HasPass = datum.Date.CompareTo(CurrentDate.Date);
                        if (HasPass < 0 || HasPass == 0)
                        {
                            // Columns are "MCX-SX", "CDS", the display symbol, a blank, the expiry
                            // text and the strike text; the option type becomes the seventh column
                            // after the key is set.
                            f_objListView.Items.Add("MCX-SX");
                            f_objListView.Items[m_uintIndex].SubItems.Add("CDS");
                            f_objListView.Items[m_uintIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol));
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add(strDate1);
                            f_objListView.Items[m_uintIndex].SubItems.Add(m_strStrikePrice);
                            
                           
                                // For PortfolioSearch, Tag stores the integer of the ContractType
                                // matching the combo selection. The SelectedIndex >= 0 test stops
                                // a label missing from the combo, whose IndexOf is -1, from
                                // matching when nothing is selected. Any other selection leaves
                                // Tag unset.
                                if (m_strName == "PortfolioSearch")
                                {
                                    if (this.m_ComboContractType.SelectedIndex >= 0)
                                    {

                                        if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                        {
                                            f_objListView.Items[m_uintIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                                        }
                                        else
                                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                            {
                                                f_objListView.Items[m_uintIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                                            }
                                            else
                                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                                {
                                                    f_objListView.Items[m_uintIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                                                }
                                    }
                                }
                            





                            // The key is segment id|instrument type|1|FT code|underlying id|raw
                            // option type|expiry seconds|raw strike. It holds "XX" as is, and a
                            // strike of 725000 appears as 725000 rather than 72.5000.
                            f_objListView.Items[m_uintIndex].Name =
                                m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                           "|" +
                                           1 +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nFTCode +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying +
                                           "|" +
                                           CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType) +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
                            // An "XX" option type is shown as a blank column.
                            if (strOptionsType == "XX")
                            {
                                strOptionsType = "";
                            }
                            f_objListView.Items[m_uintIndex].SubItems.Add(strOptionsType);
                            
                            // Outside the Alerts profile, the create-portfolio list gets
                            // ContractType's text as Tag, a string rather than the integer
                            // PortfolioSearch rows receive.
                            if (m_strName == "m_ListViewCreatePortfolio")
                            {
                                if (m_strProfileType != "Alerts")
                                {
                                    f_objListView.Items[m_uintIndex].Tag = ContractType.ToString(); 
                                }
                            }
                            if (m_strName == "m_ListViewCreatePortfolio")
                            {
                                
                                if (m_strProfileType == "Alerts")
                                {
                                    // The button is placed on row m_uintIndex because the index is
                                    // advanced only afterwards, whereas the LME method places it
                                    // after advancing and so uses m_uintIndex - 1.
                                    Button btn = new Button();
                                    btn.Size = new System.Drawing.Size(25, 20);
                                    btn.FlatStyle = FlatStyle.Flat;
                                    btn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.BackColor = m_ListViewCreatePortfolio.BackColor;
                                    btn.Image = Resources.Alert2;
                                    btn.AccessibleName = f_objListView.Items[m_uintIndex].Name.ToString();
                                    btn.Click += new EventHandler(l_BtnSet_Click);
                                    m_ListViewCreatePortfolio.AddEmbeddedControl(btn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, m_uintIndex, DockStyle.None);
                                }
                            }

                            // Only kept records advance the index, so Items[m_uintIndex] always
                            // addresses the row just added.
                            m_uintIndex++;
                        }
                    }
                }
            }
            // Since the entry check returns whenever the flag is 1, an empty list here normally
            // sets it to 1. The next call of either MCX-SX method then returns without rows and
            // clears it.
            if (m_strName == "PortfolioSearch")
            {
                if (m_uintIndex == 0)
                {
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    else
                    {
                        m_nExecutedFlag = 1;
                    }
                }
                else
                {
                    // Column 4 holds the expiry text in day, upper-cased month and year form.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;

                    f_objListView.SortingOnColumn(4, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same filtering, entry flag check, end step and row key as the "CDS" method, but
        /// labels rows "IRD" and leaves the strike and option type columns blank. Strike and option
        /// type still appear, raw, in the row key.
        /// </summary>
        private short DisplayMCXSEIRDScripInfo(CLINKLIST f_objMCXSEScripInfo, CListViewControl f_objListView)
        {
            // As in the "CDS" method, a flag of 1 left by an empty PortfolioSearch result is
            // cleared and the call returns with no rows.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            int m_uintIndex = f_objListView.Items.Count;
            string m_strName = f_objListView.Name;

            for (int m_uintLoopIndex = 0; m_uintLoopIndex < f_objMCXSEScripInfo.GetNoOfNodes(); m_uintLoopIndex++)
            {
                object obj1 = f_objMCXSEScripInfo.GetNode(m_uintLoopIndex);
                CTickerPlantMCXSEScripInfo m_objTickerPlantScripInfo = new CTickerPlantMCXSEScripInfo();

                // Only nodes whose exact type is CTickerPlantMCXSEScripInfo are used; others are
                // skipped without error.
                if (obj1.GetType() == m_objTickerPlantScripInfo.GetType())
                {
                    // Expiry seconds count from the 1970 origin, while the clock counts from the
                    // 1980 origin.
                    DateTime basedate = new DateTime(1970, 1, 1);
                    DateTime datum = new DateTime(1980, 1, 1);
                    string strDate1 = "";
                    string strDateTime = "";


                    int ClockTime = 0;

                    // The clock is read for each node; a null m_eventGetTimeStamp leaves ClockTime
                    // 0, which makes the clock the 1980 origin itself.
                    if (m_eventGetTimeStamp != null)
                    {
                        m_eventGetTimeStamp(ref ClockTime);
                    }

                    m_objTickerPlantScripInfo = (CTickerPlantMCXSEScripInfo)obj1;

                    // Records with FT code 0 add nothing.
                    if (m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                    {
                        DateTime CurrentDate;
                        int HasPass = 0;


                        DateTime dtDate = (basedate).AddSeconds(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate);
                        // The expiry text has no separators and is upper-cased; it fills column 4
                        // and is read back as a date without time of day.
                        strDate1 = dtDate.ToString("ddMMMyyyy").ToUpper();
                        CurrentDate = Convert.ToDateTime(strDate1);


                        // datum restarts from its origin for every node, so ClockTime is added
                        // once.
                        datum = datum.AddSeconds(ClockTime);



                        DateTime time = datum.Date;
                        strDateTime = time.ToString();
                        Convert.ToDateTime(strDateTime);


                        // As in the "CDS" method, a clock date on the expiry day gives 0 and is
                        // kept, while any later date gives a positive value and is dropped.
                        HasPass = datum.Date.CompareTo(CurrentDate.Date);
                        if (HasPass < 0 || HasPass == 0)
                        {
                            // Columns are "MCX-SX", "IRD", the display symbol, a blank, the expiry
                            // text and two blanks.
                            f_objListView.Items.Add("MCX-SX");
                            f_objListView.Items[m_uintIndex].SubItems.Add("IRD");
                            f_objListView.Items[m_uintIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol));
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add(strDate1);
                            f_objListView.Items[m_uintIndex].SubItems.Add("");
                            f_objListView.Items[m_uintIndex].SubItems.Add("");



                            // Tag takes the NEAR, NEXT or FAR integer only when the combo has a
                            // selection that equals one of those labels' positions.
                            if (m_strName == "PortfolioSearch")
                            {
                                if (this.m_ComboContractType.SelectedIndex >= 0)
                                {

                                    if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                    {
                                        f_objListView.Items[m_uintIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                                    }
                                    else
                                        if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                        {
                                            f_objListView.Items[m_uintIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                                        }
                                        else
                                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                            {
                                                f_objListView.Items[m_uintIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                                            }
                                }
                            }
                            // The key has the same eight pipe-separated parts as in the "CDS"
                            // method, so rows from both methods can be told apart only through
                            // their field values.
                            f_objListView.Items[m_uintIndex].Name =
                                m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType +
                                           "|" +
                                           1 +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nFTCode +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying +
                                           "|" +
                                           CCommonFunctions.RemoveTrailingNullChar(m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_btOptionType) +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate +
                                           "|" +
                                           m_objTickerPlantScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;


                            // Outside the Alerts profile, Tag holds ContractType's text rather
                            // than an integer.
                            if (m_strName == "m_ListViewCreatePortfolio")
                            {
                                if (m_strProfileType != "Alerts")
                                {
                                    f_objListView.Items[m_uintIndex].Tag = ContractType.ToString();
                                }
                            }
                            if (m_strName == "m_ListViewCreatePortfolio")
                            {

                                // The alert button goes on row m_uintIndex, which is not yet
                                // advanced, and carries the row key in AccessibleName.
                                if (m_strProfileType == "Alerts")
                                {
                                    Button btn = new Button();
                                    btn.Size = new System.Drawing.Size(25, 20);
                                    btn.FlatStyle = FlatStyle.Flat;
                                    btn.FlatAppearance.BorderColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.FlatAppearance.CheckedBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.FlatAppearance.MouseDownBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.FlatAppearance.MouseOverBackColor = this.m_ListViewCreatePortfolio.BackColor;
                                    btn.BackColor = m_ListViewCreatePortfolio.BackColor;
                                    btn.Image = Resources.Alert2;
                                    btn.AccessibleName = f_objListView.Items[m_uintIndex].Name.ToString();
                                    btn.Click += new EventHandler(l_BtnSet_Click);
                                    m_ListViewCreatePortfolio.AddEmbeddedControl(btn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, m_uintIndex, DockStyle.None);
                                }
                            }
                            // The index advances only for kept records.
                            m_uintIndex++;
                        }
                    }
                }
            }
            // Same end step as the other methods: the list is sorted on the expiry column, or,
            // when it is still empty, m_nExecutedFlag is set to 1 so the next MCX-SX call returns
            // without rows.
            if (m_strName == "PortfolioSearch")
            {
                if (m_uintIndex == 0)
                {
                    if (m_nExecutedFlag == 1)
                    {
                        m_nExecutedFlag = 0;
                        return 0;
                    }
                    else
                    {
                        m_nExecutedFlag = 1;
                    }
                }
                else
                {
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;

                    f_objListView.SortingOnColumn(4, System.Windows.Forms.SortOrder.Ascending);
                }
            }
            // Every path returns 0.
            return 0;
        }
    }
}
