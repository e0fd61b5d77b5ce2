/*
 * Fills a search-result list view with rows built from scrip records of four feeds: global
 * indices, SGX, DGCX and LIFFE. Each method walks its linked list by position, skips records whose
 * FTCode is zero, and appends one row per kept record after any rows already there. Each row's
 * Name gets a pipe-separated key that starts with segment id, instrument type, a literal 1 and the
 * FTCode. SGX, DGCX and LIFFE records are filtered by comparing their expiry with today's date
 * from m_eventGetTimeStamp, both counted in seconds from 01/01/1980, and a PortfolioSearch list is
 * then sorted on its expiry column. The four methods share m_nExecutedFlag: the global indices
 * method sets it when a PortfolioSearch list ends up empty, and the next call to any of the four
 * clears it and returns without adding rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using System.Resources;
using FennoRel;
using System.Web.Services;
using System.Xml.Serialization;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using Excel1 = Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;
using System.Drawing.Text;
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
using Microsoft.Win32;
using TickerPlant_BURSAMALAYSIA;
using System.Runtime.CompilerServices;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
namespace TickerPlant_UI
{
    /// <summary>
    /// This form is used to search scrip for portfolio and new order TWS , NEW Watch list
    /// </summary>
    public partial class CfrmPortfolioSearch : Form
    {
        #region | Function Section |
        #region | Display Instrument wise Information |
        /// <summary>
        /// This function is used to display GLOBAL INDICES Instrument Scrip Information
        /// </summary>
        /// <param name="f_objLinkListGlobalIndicesScripInfo"></param>
        /// <param name="f_objListView"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        private Int16 DisplayGlobalIndicesScripInfo(CLINKLIST f_objLinkListGlobalIndicesScripInfo, CListViewControl f_objListView)
        {
            // One-shot skip: if an earlier global indices search left a PortfolioSearch list
            // empty, this call resets the flag to 0 and adds nothing. Every path returns ZERO, so
            // a caller cannot tell a skipped call from a completed one.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return CConstants.ZERO;
            }
            // Rows are appended after the existing items, so nRecentRowIndex is the index of the
            // row being built. For example, with 3 rows already present the first new row is index
            // 3. It must advance exactly once per added row, or later SubItems would land on the
            // wrong row.
            int nRecentRowIndex = f_objListView.Items.Count;
            // The list view's Name selects the extra behaviour below. "PortfolioSearch" sets or
            // consumes the skip flag and, in the F&O methods, drives contract-type tags and
            // sorting. "m_ListViewCreatePortfolio" drives the alert buttons or the ContractType
            // tags.
            string strScripSearch = f_objListView.Name;
            // Nodes are read by position, and GetNoOfNodes is evaluated again on every pass of the
            // loop.
            for (int nChkCnt = 0; nChkCnt < f_objLinkListGlobalIndicesScripInfo.GetNoOfNodes(); nChkCnt++)
            {

                object objScrip = f_objLinkListGlobalIndicesScripInfo.GetNode(nChkCnt);

                CTickerPlantGlobalIndicesScripInfo f_objTCGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
                // The instance made on the previous line is simply replaced by this cast. A node
                // of any other type throws here, unlike the DGCX method, which tests the type
                // first.
                f_objTCGlobalIndicesScripInfo = (CTickerPlantGlobalIndicesScripInfo)objScrip;

                string strIndexName = CCommonFunctions.RemoveTrailingNullChar(f_objTCGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName);
                // A record with a zero FTCode gets no row and does not advance nRecentRowIndex.
                if (f_objTCGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode != CConstants.ZERO)
                {
                    // Index rows show the exchange text, "INDICES" and the index name, followed by
                    // blank columns. These blanks sit where the F&O methods put their expiry,
                    // strike and option type.
                    f_objListView.Items.Add("Global IDX");
                    f_objListView.Items[nRecentRowIndex].SubItems.Add("INDICES");
                    f_objListView.Items[nRecentRowIndex].SubItems.Add(strIndexName);
                    f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                    f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                    f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                    // Row key is segmentId|instrumentType|1|FTCode|IndexCode. For example, segment
                    // 5, type 2, FTCode 1001 and index code 17 give "5|2|1|1001|17". The alert
                    // button below copies this key into its AccessibleName.
                    f_objListView.Items[nRecentRowIndex].Name = f_objTCGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                    f_objTCGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                    1.ToString() + '|' +
                                                    f_objTCGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode.ToString() + '|' +
                                                    f_objTCGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode;

                    // This blank is added after the key is set and brings index rows up to seven
                    // columns, the same count as SGX and LIFFE rows.
                    f_objListView.Items[nRecentRowIndex].SubItems.Add("");

                    // The button is added to the m_ListViewCreatePortfolio field at row
                    // nRecentRowIndex, which is the index of the row just added to f_objListView.
                    // The two match because this branch runs only when f_objListView carries that
                    // name.
                    if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        // The flat 25x20 button uses the list's back colour for its own
                        // background, its border and its checked, pressed and hover states, so
                        // only the Alert2 image stands out.
                        Button p_btnSet = new Button();
                        p_btnSet.Size = new System.Drawing.Size(25, 20);
                        p_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance buttonAppearance = p_btnSet.FlatAppearance;
                        buttonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        buttonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        buttonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        buttonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        p_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        p_btnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        p_btnSet.AccessibleName = f_objListView.Items[nRecentRowIndex].Name;
                        p_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        // The button is embedded in column MARKETWATCH_CLOSE_POS of the new row,
                        // and each click goes to l_BtnSet_Click.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(p_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRecentRowIndex, DockStyle.None);
                    }

                    // The index advances only inside the non-zero FTCode branch, so it stays equal
                    // to the item count.
                    nRecentRowIndex++;
                }
            }

            // nRecentRowIndex is zero only when the list was empty on entry and no record had a
            // non-zero FTCode. Setting the flag then makes the next call of any of these four
            // methods return at once.
            if ((strScripSearch == "PortfolioSearch") && (nRecentRowIndex == 0))
            {
                m_nExecutedFlag = 1;
            }
            return CConstants.ZERO;
        }
        /// <summary>
        /// This function is used to display SGX_FAO Instrument Scrip Information
        /// </summary>
        /// <param name="f_objLinkListSGXFAOScripInfo"></param>
        /// <param name="f_objListView"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        private Int16 DisplaySGXFAOScripInfo(CLINKLIST f_objLinkListSGXFAOScripInfo, CListViewControl f_objListView)
        {
            // Same one-shot skip as in the global indices method. This method only consumes the
            // flag and never sets it.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return CConstants.ZERO;
            }
            // The append position starts at the current item count, as in the other methods.
            int nRecentRowIndex = f_objListView.Items.Count;
            string strScripSearch = f_objListView.Name;
            for (int nChkCnt = 0; nChkCnt < f_objLinkListSGXFAOScripInfo.GetNoOfNodes(); nChkCnt++)
            {
                object objScrip = f_objLinkListSGXFAOScripInfo.GetNode(nChkCnt);

                CTickerPlantSGXScripInfo p_objLorvaDexSGXScripInfo = new CTickerPlantSGXScripInfo();
                // Both epoch values are rebuilt for each scrip. The second one is shifted in place
                // by the time stamp further down, so reusing it across iterations would keep
                // adding seconds.
                DateTime p_dtDateAndTimeStart = Convert.ToDateTime("01/01/1980");
                DateTime p_dtDateAndTimeStart1 = Convert.ToDateTime("01/01/1980");

                string p_strDateNTime = "";

                // Display strings start empty for each scrip. A missing option type, a zero strike
                // or an unknown session therefore leaves that column or symbol part blank instead
                // of carrying over from the previous record.
                string p_strDisplayOptionType = "";
                string p_strDisplayStrikePrice = "";
                string p_strDisPlaysessionIndicator = "";
                string p_strExcHgeSymbol = "";
                string p_strDisplaySymbol = "";
                string p_strCurrentTimeTACSixtyFour = "";
                double p_dStrikePrice = 0;
                int p_nCurrentTimeStamp = 0;
                // When the delegate m_eventGetTimeStamp is not set, the current time stamp stays 0 and "today"
                // becomes 01/01/1980, so every expiry on or after that date passes the filter
                // below.
                if (m_eventGetTimeStamp != null)
                {
                    // The delegate writes the current time stamp through the ref argument. It is
                    // called once per scrip, before the record is even cast.
                    m_eventGetTimeStamp(ref p_nCurrentTimeStamp);
                }
                // A node that is not an SGX scrip info throws on this cast.
                p_objLorvaDexSGXScripInfo = (CTickerPlantSGXScripInfo)objScrip;

                // An option type of "XX" is shown as a blank column, and any other value is shown
                // as it is.
                if (CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType) != "XX")
                {
                    p_strDisplayOptionType = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType);
                }
                if (p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice != 0)
                {
                    // Dividing by 1.0 makes the integer a double before rounding. A non-zero
                    // multiplier scales it down by that power of ten. For example, strike 12345
                    // with multiplier 2 gives 12345 × 0.01 = 123.45, shown as "123.4500". With
                    // multiplier 0 it stays "12345.0000".
                    p_dStrikePrice = Math.Round((p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 1.0), 4);
                    if (p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        p_dStrikePrice = Math.Round((p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice / 1.0), 4) * (1.0 / Math.Pow(10, p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier));
                    }
                    p_strDisplayStrikePrice = p_dStrikePrice.ToString("0.0000");
                }
                int nSessionIndicator = p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator;
                // ETH, RTH and COMP are turned into text. Any other indicator stays empty, so the
                // display symbol then ends with a trailing space.
                switch (nSessionIndicator)
                {
                    case (int)eSGX_DAILY_SESSION_INDICATOR.ETH:
                        p_strDisPlaysessionIndicator = "ETH";
                        break;
                    case (int)eSGX_DAILY_SESSION_INDICATOR.RTH:
                        p_strDisPlaysessionIndicator = "RTH";
                        break;
                    case (int)eSGX_DAILY_SESSION_INDICATOR.COMP:
                        p_strDisPlaysessionIndicator = "COMP";
                        break;
                }
                p_strExcHgeSymbol = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
                // Keeps only the text after the last ':'. When there is no colon, LastIndexOf
                // returns -1 and the whole string is kept. For example, "AB:CD\EF" becomes "CD EF"
                // once backslashes are replaced with spaces.
                p_strExcHgeSymbol = p_strExcHgeSymbol.Substring(p_strExcHgeSymbol.LastIndexOf(':') + 1);
                p_strExcHgeSymbol = p_strExcHgeSymbol.Replace("\\", " ");
                // The display symbol joins symbol, trimmed exchange symbol and session with single
                // spaces, for example "XYZ CD EF RTH".
                p_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol) + " " + p_strExcHgeSymbol + " " + p_strDisPlaysessionIndicator;


                // Records with a zero FTCode are skipped before any date work.
                if (p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode != CConstants.ZERO)
                {
                    // Expiry is seconds from 01/01/1980, so 86400 gives 02 JAN 1980. The formatted
                    // text is shown in the expiry column and is also parsed back to get the date
                    // used in the comparison.
                    DateTime oDateTime = p_dtDateAndTimeStart.AddSeconds(p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate);
                    p_strDateNTime = oDateTime.ToString("dd MMM yyyy").ToUpper();
                    DateTime currentDay = Convert.ToDateTime(p_strDateNTime);
                    // Today is the epoch plus the time stamp, with the time of day dropped through
                    // .Date.
                    p_dtDateAndTimeStart1 = p_dtDateAndTimeStart1.AddSeconds(p_nCurrentTimeStamp);
                    DateTime f_objDateTime = p_dtDateAndTimeStart1.Date;
                    p_strCurrentTimeTACSixtyFour = f_objDateTime.ToString();
                    DateTime currentDay1 = Convert.ToDateTime(p_strCurrentTimeTACSixtyFour);
                    // compareDay compares today with the expiry date, and a negative or zero
                    // result means the expiry is today or later. For example, time stamp 172800
                    // (03 JAN 1980) against expiry 02 JAN 1980 gives a positive result, and the
                    // record is dropped.
                    int compareDay = p_dtDateAndTimeStart1.Date.CompareTo(currentDay.Date);
                    // A m_nCheckExpiryFlag of 0 bypasses the date filter entirely, so such records
                    // are listed even after expiry.
                    if ((compareDay < 0) || (compareDay == 0) || (p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == 0))
                    {
                        // SGX row columns are "SGX", "F&O", display symbol, a blank, expiry,
                        // strike and option type.
                        f_objListView.Items.Add("SGX");
                        f_objListView.Items[nRecentRowIndex].SubItems.Add("F&O");
                        f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplaySymbol);
                        f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                        // Only a flag of exactly 1 shows the expiry text. Any other value leaves
                        // the column blank, so those rows carry no date for the later sort on
                        // column 4.
                        if (p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag == 1)
                        {
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDateNTime);
                        }
                        else
                        {
                            f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                        }

                        f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplayStrikePrice);
                        f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplayOptionType);
                        // In a PortfolioSearch list, Tag stores the selected contract type as an
                        // int. Only NEAR and NEXT are checked here, so any other selection or no
                        // selection leaves Tag unset. IndexOf returns -1 for absent text, which
                        // never matches a selected index.
                        if ((strScripSearch == "PortfolioSearch") && ((m_ComboContractType.SelectedIndex) >= 0))
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                        }
                        // The key's last part is the exchange symbol as received, including any
                        // colons and backslashes, not the trimmed display form.
                        f_objListView.Items[nRecentRowIndex].Name = p_objLorvaDexSGXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                              p_objLorvaDexSGXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                              1.ToString() + '|' +
                                                              p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode.ToString() + '|' +
                                                              CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);

                        // Create-portfolio lists outside the Alerts profile store the string form
                        // of ContractType in Tag. Code reading Tag must therefore expect either an
                        // int or a string, depending on the list.
                        if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            f_objListView.Items[nRecentRowIndex].Tag = ContractType.ToString();
                        }

                        if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button p_btnSet = new Button();
                            p_btnSet.Size = new System.Drawing.Size(25, 20);
                            p_btnSet.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance buttonAppearance = p_btnSet.FlatAppearance;
                            buttonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            buttonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            buttonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            buttonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            p_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            p_btnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            p_btnSet.AccessibleName = f_objListView.Items[nRecentRowIndex].Name;
                            p_btnSet.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(p_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRecentRowIndex, DockStyle.None);
                        }

                        // Advances only when a row was actually added, whether it passed the date
                        // filter or bypassed it.
                        nRecentRowIndex++;
                    }
                }
            }
            // Sorting runs only for PortfolioSearch lists that hold at least one row, counting
            // rows present before the call. Column 4 is the expiry column. The static
            // m_bIsTimeColumnUnderSorting is set first and is shared by every CListViewControl.
            if ((strScripSearch == "PortfolioSearch") && (nRecentRowIndex != 0))
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return CConstants.ZERO;
        }
        /// <summary>
        /// This function is used to display DGCX_FAO Instrument Scrip Information
        /// </summary>
        /// <param name="f_objLinkListDGCXFAOScripInfo"></param>
        /// <param name="f_objListView"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        private Int16 DisplayDGCXFAOScripInfo(CLINKLIST f_objLinkListDGCXFAOScripInfo, CListViewControl f_objListView)
        {
            // Same one-shot skip: it consumes the flag set by the global indices method and adds
            // nothing.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return CConstants.ZERO;
            }
            // Rows are appended after existing items, as in the other methods.
            int nRecentRowIndex = f_objListView.Items.Count;
            string strScripSearch = f_objListView.Name;
            // These display strings are declared outside the loop; the strike and option type are
            // cleared for each scrip so a zero strike or an "XX" option type shows blank.
            string p_strCommdtyGrup = "";
            string p_strDisplayStrikePrice = "";
            string p_strDisplayOptionType = "";
            string p_strCurrentType = "";

            for (int nChkCnt = 0; nChkCnt < f_objLinkListDGCXFAOScripInfo.GetNoOfNodes(); nChkCnt++)
            {
                object objScrip = f_objLinkListDGCXFAOScripInfo.GetNode(nChkCnt);

                // This instance exists only so its runtime type can be compared. GetType equality
                // is an exact match, so derived types are skipped as well.
                CTickerPlantDGCXScripInfo p_objLorvaDexDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                // Nodes that are not CLorvaDexDGCXScripInfo are skipped quietly instead of throwing
                // on the cast.
                if (objScrip.GetType() == p_objLorvaDexDGCXScripInfo.GetType())
                {
                    // Both epochs are recreated for each scrip because the second one is shifted
                    // in place by the time stamp further down.
                    DateTime p_dtDateAndTimeStart = Convert.ToDateTime("01/01/1980");
                    DateTime p_dtDateAndTimeStart1 = Convert.ToDateTime("01/01/1980");
                    string p_strDateNTime = "";
                    int p_nCurrentTimeStamp = 0;
                    string p_strPreCurrentDateNTime = "";
                    double p_dStrikePrice = 0;
                    // These outer-scope strings are cleared for each scrip here, inside the type
                    // check.
                    p_strDisplayStrikePrice = "";
                    p_strDisplayOptionType = "";
                    if (m_eventGetTimeStamp != null)
                    {
                        // Today's time stamp is fetched through the ref argument, and it stays 0
                        // when no delegate is attached.
                        m_eventGetTimeStamp(ref p_nCurrentTimeStamp);
                    }
                    p_objLorvaDexDGCXScripInfo = (CTickerPlantDGCXScripInfo)objScrip;
                    if (p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode != CConstants.ZERO)
                    {
                        // Maps the instrument ID to the type column text, such as FUTURES to
                        // "FUTURE." or SPOT to "SPOT.".
                        switch (p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID)
                        {
                            case (int)eDGCX_INSTRUMENTS.FUTURES:
                                p_strCurrentType = "FUTURE.";
                                break;
                            case (int)eDGCX_INSTRUMENTS.OPTION:
                                p_strCurrentType = "OPTION.";
                                break;
                            case (int)eDGCX_INSTRUMENTS.SPOT:
                                p_strCurrentType = "SPOT.";
                                break;
                            case (int)eDGCX_INSTRUMENTS.SPREAD:
                                p_strCurrentType = "SPREAD.";
                                break;
                        }
                        DateTime oDateTime = p_dtDateAndTimeStart.AddSeconds(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                        // The format has no spaces, so 86400 seconds gives "02JAN1980", unlike the
                        // "02 JAN 1980" used for SGX and LIFFE. The same text is shown and also
                        // parsed back for the date comparison.
                        p_strDateNTime = oDateTime.ToString("ddMMMyyyy").ToUpper();
                        DateTime currentDay = Convert.ToDateTime(p_strDateNTime);
                        p_dtDateAndTimeStart1 = p_dtDateAndTimeStart1.AddSeconds(p_nCurrentTimeStamp);
                        DateTime f_objDateTime = p_dtDateAndTimeStart1.Date;
                        p_strPreCurrentDateNTime = f_objDateTime.ToString();
                        if (p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice != 0)
                        {
                            // DGCX strikes are in hundredths. For example, 12345 / 100.0 = 123.45,
                            // shown with two decimals as "123.45". A zero strike leaves the column
                            // blank.
                            p_dStrikePrice = Math.Round((p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice / 100.0), 4);
                            p_strDisplayStrikePrice = p_dStrikePrice.ToString("0.00");
                        }
                        if (CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType) != "XX")
                        {
                            p_strDisplayOptionType = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);
                        }
                        DateTime previousDay = Convert.ToDateTime(p_strPreCurrentDateNTime);
                        int compareDay = p_dtDateAndTimeStart1.Date.CompareTo(currentDay.Date);
                        // The commodity group fills column 3, which is blank in SGX and LIFFE
                        // rows.
                        p_strCommdtyGrup = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityGroup);
                        // Records of any type are listed when the expiry is today or later. Here
                        // there is no flag that bypasses the date check.
                        if ((compareDay < 0) || (compareDay == 0))
                        {
                            // DGCX row columns are "DGCX", type, display symbol, commodity group,
                            // expiry, strike, option type and a blank.
                            f_objListView.Items.Add("DGCX");
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strCurrentType);
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strCommdtyGrup);
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDateNTime);
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplayStrikePrice);
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplayOptionType);
                            f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                            // Unlike SGX and LIFFE, DGCX also maps a FAR selection to its
                            // contract-type value.
                            if ((strScripSearch == "PortfolioSearch") && ((m_ComboContractType.SelectedIndex) >= 0))
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                                }
                            }
                            // Eight-part key: seg|type|1|FTCode|underlying id|expiry
                            // seconds|strike|option type. It uses the raw numbers, so strike 12345
                            // appears as 12345, not 123.45. The option type also appears even when
                            // it is "XX".
                            f_objListView.Items[nRecentRowIndex].Name = p_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                           1.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice.ToString() + '|' +
                                                           CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);

                            if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                            {
                                f_objListView.Items[nRecentRowIndex].Tag = ContractType.ToString();
                            }

                            if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                            {
                                Button p_btnSet = new Button();
                                p_btnSet.Size = new System.Drawing.Size(25, 20);
                                p_btnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance buttonAppearance = p_btnSet.FlatAppearance;
                                buttonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                buttonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                buttonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                buttonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                p_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                p_btnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                p_btnSet.AccessibleName = f_objListView.Items[nRecentRowIndex].Name;
                                p_btnSet.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(p_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRecentRowIndex, DockStyle.None);
                            }

                            nRecentRowIndex++;
                        }
                        else if (p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == (int)eDGCX_INSTRUMENTS.SPOT)
                        {
                            f_objListView.Items.Add("DGCX");
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strCurrentType);
                            f_objListView.Items[nRecentRowIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol));
                            f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                            f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                            f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                            f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                            f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                            if ((strScripSearch == "PortfolioSearch") && ((m_ComboContractType.SelectedIndex) >= 0))
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR);
                                }
                            }
                            // The key for an expired SPOT row still carries its raw expiry seconds
                            // and strike, even though those columns are shown blank.
                            f_objListView.Items[nRecentRowIndex].Name = p_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                           1.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate.ToString() + '|' +
                                                           p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice.ToString() + '|' +
                                                           CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);
                            if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                            {
                                f_objListView.Items[nRecentRowIndex].Tag = ContractType.ToString();
                            }
                            if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                            {
                                Button p_btnSet = new Button();
                                p_btnSet.Size = new System.Drawing.Size(25, 20);
                                p_btnSet.FlatStyle = FlatStyle.Flat;
                                FlatButtonAppearance buttonAppearance = p_btnSet.FlatAppearance;
                                buttonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                buttonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                buttonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                buttonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                p_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                                p_btnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                p_btnSet.AccessibleName = f_objListView.Items[nRecentRowIndex].Name;
                                p_btnSet.Click += new EventHandler(l_BtnSet_Click);
                                m_ListViewCreatePortfolio.AddEmbeddedControl(p_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRecentRowIndex, DockStyle.None);
                            }
                            nRecentRowIndex++;
                        }
                    }
                }
            }
            // Sorts on the expiry column when this is a PortfolioSearch list with at least one
            // row.
            if ((strScripSearch == "PortfolioSearch") && (nRecentRowIndex != 0))
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return CConstants.ZERO;
        }
        /// <summary>
        /// This function is used to display LIFFE_FAO Instrument Scrip Information
        /// </summary>
        /// <param name="f_objLinkListLIFFEFAOScripInfo"></param>
        /// <param name="f_objListView"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        private Int16 DisplayLIFFEFAOScripInfo(CLINKLIST f_objLinkListLIFFEFAOScripInfo, CListViewControl f_objListView)
        {
            // Same one-shot skip as the other methods: it consumes the flag and adds nothing.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return CConstants.ZERO;
            }
            int nRecentRowIndex = f_objListView.Items.Count;
            string strScripSearch = f_objListView.Name;
            for (int nChkCnt = 0; nChkCnt < f_objLinkListLIFFEFAOScripInfo.GetNoOfNodes(); nChkCnt++)
            {
                object objScrip = f_objLinkListLIFFEFAOScripInfo.GetNode(nChkCnt);

                CTickerPlantLIFFEScripInfo p_objLorvaDexLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();
                // Both epochs are rebuilt for each scrip because the second one is shifted in
                // place by the time stamp further down.
                DateTime p_dtDateAndTimeStart = Convert.ToDateTime("01/01/1980");
                DateTime p_dtDateAndTimeStart1 = Convert.ToDateTime("01/01/1980");

                string p_strDateNTime = "";

                string p_strDisplayOptionType = "";
                string p_strDisplayStrikePrice = "";
                string p_strDisplaySymbol = "";
                string p_strDisplayDescription = "";
                string p_strCurrentTimeTACSixtyFour = "";
                double p_dStrikePrice = 0;
                int p_nCurrentTimeStamp = 0;
                if (m_eventGetTimeStamp != null)
                {
                    // The current time stamp is fetched once per scrip, before the cast. A node of
                    // another type throws on the cast that follows.
                    m_eventGetTimeStamp(ref p_nCurrentTimeStamp);
                }
                p_objLorvaDexLIFFEScripInfo = (CTickerPlantLIFFEScripInfo)objScrip;

                // An "XX" option type is shown as a blank column.
                if (CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType) != "XX")
                {
                    p_strDisplayOptionType = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType);
                }
                if (p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice != 0)
                {
                    // Strike scaling works as in SGX: 12345 with multiplier 2 gives "123.4500",
                    // and with multiplier 0 it gives "12345.0000".
                    p_dStrikePrice = Math.Round((p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice / 1.0), 4);
                    if (p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier != 0)
                    {
                        p_dStrikePrice = Math.Round((p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice / 1.0), 4) * (1.0 / Math.Pow(10, p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier));
                    }
                    p_strDisplayStrikePrice = p_dStrikePrice.ToString("0.0000");
                }
                p_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol);
                p_strDisplaySymbol = p_strDisplaySymbol.Substring(p_strDisplaySymbol.LastIndexOf(':') + 1);
                p_strDisplaySymbol = p_strDisplaySymbol.Replace("\\", " ");
                // The description text is what LIFFE rows show in the symbol column.
                p_strDisplayDescription = CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription);
                // Records with a zero FTCode are skipped.
                if (p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode != CConstants.ZERO)
                {
                    // Expiry seconds are added to the 1980 epoch, formatted as "dd MMM yyyy" and
                    // parsed back for the comparison.
                    DateTime oDateTime = p_dtDateAndTimeStart.AddSeconds(p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate);
                    p_strDateNTime = oDateTime.ToString("dd MMM yyyy").ToUpper();
                    DateTime currentDay = Convert.ToDateTime(p_strDateNTime);
                    p_dtDateAndTimeStart1 = p_dtDateAndTimeStart1.AddSeconds(p_nCurrentTimeStamp);
                    DateTime f_objDateTime = p_dtDateAndTimeStart1.Date;
                    p_strCurrentTimeTACSixtyFour = f_objDateTime.ToString();
                    DateTime currentDay1 = Convert.ToDateTime(p_strCurrentTimeTACSixtyFour);
                    int compareDay = p_dtDateAndTimeStart1.Date.CompareTo(currentDay.Date);
                    // Only records whose expiry is today or later are listed. For example, today
                    // 03 JAN 1980 against expiry 02 JAN 1980 gives compareDay 1, and no row is
                    // added.
                    if ((compareDay < 0) || (compareDay == 0))
                    {
                        // LIFFE row columns are "LIFFE", "F&O", description, a blank, expiry,
                        // strike and option type.
                        f_objListView.Items.Add("LIFFE");
                        f_objListView.Items[nRecentRowIndex].SubItems.Add("F&O");
                        f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplayDescription);
                        f_objListView.Items[nRecentRowIndex].SubItems.Add("");
                        f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDateNTime);
                        f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplayStrikePrice);
                        f_objListView.Items[nRecentRowIndex].SubItems.Add(p_strDisplayOptionType);
                        // Only NEAR and NEXT selections set an int Tag here.
                        if ((strScripSearch == "PortfolioSearch") && ((m_ComboContractType.SelectedIndex) >= 0))
                        {
                            if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                            {
                                f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR);
                            }
                            else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                            {
                                f_objListView.Items[nRecentRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT);
                            }
                        }
                        // The key ends with the untrimmed exchange symbol, matching the SGX key
                        // layout.
                        f_objListView.Items[nRecentRowIndex].Name = p_objLorvaDexLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' +
                                                              p_objLorvaDexLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|' +
                                                              1.ToString() + '|' +
                                                              p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode.ToString() + '|' +
                                                              CCommonFunctions.RemoveTrailingNullChar(p_objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol);

                        if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType != "Alerts"))
                        {
                            f_objListView.Items[nRecentRowIndex].Tag = ContractType.ToString();
                        }

                        // In the Alerts profile the row gets the same embedded alert button as in
                        // the other methods, keyed by the row's Name.
                        if ((strScripSearch == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button p_btnSet = new Button();
                            p_btnSet.Size = new System.Drawing.Size(25, 20);
                            p_btnSet.FlatStyle = FlatStyle.Flat;
                            FlatButtonAppearance buttonAppearance = p_btnSet.FlatAppearance;
                            buttonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            buttonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            buttonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            buttonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            p_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            p_btnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            p_btnSet.AccessibleName = f_objListView.Items[nRecentRowIndex].Name;
                            p_btnSet.Click += new EventHandler(l_BtnSet_Click);
                            m_ListViewCreatePortfolio.AddEmbeddedControl(p_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nRecentRowIndex, DockStyle.None);
                        }
                        nRecentRowIndex++;
                    }
                }
            }
            // Sorts on the expiry column when this is a PortfolioSearch list with at least one
            // row.
            if ((strScripSearch == "PortfolioSearch") && (nRecentRowIndex != 0))
            {
                CListViewControl.m_bIsTimeColumnUnderSorting = true;
                f_objListView.SortingOnColumn(4, SortOrder.Ascending);
            }
            return CConstants.ZERO;
        }
        #endregion | Display Instrument wise Information|
        #endregion  
    }
}
