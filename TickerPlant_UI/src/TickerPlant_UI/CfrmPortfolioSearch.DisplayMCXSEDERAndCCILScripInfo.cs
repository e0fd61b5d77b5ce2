/*
 * Fills a CListViewControl search or portfolio list with one row per scrip taken from a CLINKLIST,
 * with one method per market type: MCX-SX derivatives and the CCIL NDSOM, NDS call money, TREPS,
 * repo, forex spot and call segments. Each method appends after the rows already present, casts
 * every node to its own scrip type, skips nodes whose FTCode is zero, fills the display columns
 * and stores a pipe-separated key in the row's Name, whose third field is a constant chosen per
 * method. When the list is named m_ListViewCreatePortfolio and m_strProfileType is "Alerts", each
 * new row also gets an embedded alert button that carries that key and is wired to l_BtnSet_Click.
 * The MCX-SX method also drops expired contracts using the time from m_eventGetTimeStamp and sorts
 * a PortfolioSearch list on its expiry column. The repo and call methods warn when a
 * PortfolioSearch list ends up with no rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using System.Net.Sockets;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;

using TickerPlant_MCX_SE;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;

using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_TPContentsNews;

using TickerPlant_GBOT;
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
using TickerPlant_CMOTSNews;

using TickerPlant_MutualFund;	

using TickerPlant_ECOIND;

using TickerPlant_DCE;
using ZALVORIX;
using Tickerplant_SpreadSymbol;
using TickerPlant_GeneralFeed;


namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        ///<summary>
        ///Function/Procedure Name : 	Display MCX/SEBI Derivative Scrips
        ///Description: 		        This function Adds Derivative subscrip data 
        ///                           to the list view.
        ///</summary>
        private short DisplayMCXSEDERScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListMCXSEDERScripInfo, CListViewControl f_objListView)
        {

            //==========================
            //Variable Declaration
            //==========================
            int lnItem;
            // The new object is overwritten by the cast node on every pass before any of its
            // fields is read, so only the list's own objects supply data.
            CTickerPlantMCXSEDERScripInfo lobjMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();

            // The expiry date is counted in seconds from this base, while the current time from m_eventGetTimeStamp
            // is counted from the 1980 base set inside the loop.
            DateTime lsTime1970 = Convert.ToDateTime("01/01/1970");
            DateTime lsTime1980;

            // lsString ends up holding the expiry text that is shown in column 4 and that is also
            // parsed back for the date comparison.
            string lsString, lsOptionType, lsStrikePrice, lsInstrumentCode;
            // Holds the strike after scaling by the decimal locator; it stays 0 when the raw
            // strike is 0.
            double ldbStrikePrice;
            // Starting at the current row count appends new rows after any already in the list;
            // lnItem is then used as the index of the row just added, which relies on each Add
            // placing the item at the end.
            lnItem = f_objListView.Items.Count;
            // The control's Name selects the extra behaviour: PortfolioSearch gets the expiry sort
            // at the end, and m_ListViewCreatePortfolio gets either the Tag override or the alert
            // button.
            string lsName = f_objListView.Name;

            //For timeStamp
            int ActualTime;
            //=================================
            int lnIndex;

            // GetNoOfNodes is called again on every pass. Each node is expected to be a
            // CLorvaDexMCXSEDERScripInfo, and any other type makes the cast throw.
            for (lnIndex = 0; lnIndex < f_objLinkListMCXSEDERScripInfo.GetNoOfNodes(); lnIndex++)
            {
                // Nodes are fetched by position, so the list must not change while this loop runs.
                object lobjObject = f_objLinkListMCXSEDERScripInfo.GetNode(lnIndex);
                // The 1980 base is reset on every pass because the expiry check adds the current
                // seconds to lsTime1980 in place; without the reset the offsets would pile up from
                // one node to the next.
                lsTime1980 = Convert.ToDateTime("01/01/1980");
                // ActualTime stays 0 when m_eventGetTimeStamp is null. The current date then falls on the 1980
                // base, so every expiry after it passes the filter.
                ActualTime = 0;
                // The timestamp delegate is invoked once per node and fills ActualTime through its
                // ref argument, so each scrip is checked against a freshly read current time.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp.Invoke(ref ActualTime);
                }
                // Any node that is not this scrip type throws InvalidCastException here and ends
                // the whole fill, leaving the rows added so far in the list.
                lobjMCXSEDERScripInfo = (CTickerPlantMCXSEDERScripInfo)lobjObject;
                //=================================
                //Display McxSx/SEB WindowScrip Info
                //=================================
                lsOptionType = "";
                // Per-node defaults: when the raw strike is zero the strike text stays empty and
                // the strike column shows nothing.
                lsStrikePrice = "";
                lsInstrumentCode = "";
                ldbStrikePrice = 0;

                //Option Type
                if (CCommonFunctions.RemoveTrailingNullChar(lobjMCXSEDERScripInfo.m_objScripDetail.m_btOptionType) != "XX")
                {
                    // Any trimmed option type other than XX is used as is, including an empty one.
                    lsOptionType = CCommonFunctions.RemoveTrailingNullChar(lobjMCXSEDERScripInfo.m_objScripDetail.m_btOptionType);
                }
                else
                {
                    // XX is kept here so that it goes into the row key; it is blanked for the
                    // visible column only after the key has been built.
                    lsOptionType = "XX";
                   
                }

                //Strike Price
                
               

                if (lobjMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice != 0)
                {
                    // The raw strike is an integer scaled by m_nDecimalLocator; for example a
                    // strike of 1234567 with a locator of 10000 gives 123.4567, kept to four
                    // places here and shown as 123.46 by the two-decimal format below.
                    ldbStrikePrice = Math.Round(((double)lobjMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice * 1.0 / (double)lobjMCXSEDERScripInfo.m_objScripDetail.m_nDecimalLocator), 4);
                    lsStrikePrice = ldbStrikePrice.ToString("0.00");
                }

                //Instrument Code
                lsInstrumentCode = CCommonFunctions.RemoveTrailingNullChar(lobjMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode);


                //Display Security Window Scrip Info

                if (lobjMCXSEDERScripInfo.m_objScripDetail.m_nFTCode != 0)
                {


                    // m_nExpiryDate counts seconds from the 1970 base; the resulting date becomes
                    // day, abbreviated month name and four-digit year text, upper-cased, and this
                    // text is what the expiry column shows.
                    lsString = lsTime1970.AddSeconds(lobjMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate).ToString("dd MMM yyyy").ToUpper();
                    // Parsing the text back yields the expiry as a date with no time part; the
                    // parse uses the current culture, so it relies on that culture reading the
                    // upper-cased month abbreviation it has just written.
                    DateTime ldate1 = Convert.ToDateTime(lsString);
                    // The current time from m_eventGetTimeStamp is in seconds after the 1980 base.
                    lsTime1980 = lsTime1980.AddSeconds((double)ActualTime);

                    string ValueDate = lsTime1980.Date.ToString();

                    Convert.ToDateTime(ValueDate);
                    {
                        // CompareTo is negative when the current date is before the expiry date
                        // and zero when both fall on the same day.
                        int iResult = lsTime1980.Date.CompareTo(ldate1.Date);

                        // Rows are added only for contracts expiring today or later; a past expiry
                        // skips the node without advancing lnItem.
                        if (iResult < 0 || iResult == 0)
                        {


                            // Column 0 is the exchange label, followed by the segment, the
                            // instrument code, an empty column, the expiry text at index 4 that
                            // the final sort uses, and the strike text; the option type column is
                            // added only after the key is built.
                            f_objListView.Items.Add("MCX-SX");
                            f_objListView.Items[lnItem].SubItems.Add("F&O");
                            f_objListView.Items[lnItem].SubItems.Add(lsInstrumentCode);
                            f_objListView.Items[lnItem].SubItems.Add("");
                            f_objListView.Items[lnItem].SubItems.Add(lsString);
                            f_objListView.Items[lnItem].SubItems.Add(lsStrikePrice);
                            // With no contract type selected the Tag is left unset; otherwise the
                            // selected index is compared with the positions of the NEAR, NEXT and
                            // FAR entries, and the Tag gets the matching ContractType value as an
                            // int, while a selection matching none of the three also leaves it
                            // unset.
                            if (m_ComboContractType.SelectedIndex >= 0)
                            {
                               
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                {
                                    f_objListView.Items[lnItem].Tag = Convert.ToInt32(CCommonConstants.ContractType.NearContract);
                                }							
                                else  if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                {
                                    f_objListView.Items[lnItem].Tag = Convert.ToInt32(CCommonConstants.ContractType.NextContract);
                                }
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                {
                                    f_objListView.Items[lnItem].Tag = Convert.ToInt32(CCommonConstants.ContractType.FarContract);
                                }
                            }


                            //Value to be added to portfolio/watchlist window
                            //Segment Id+InstrumentType+Unique Item+Financial Instrument Code +Expiry Date+Strike price
                            f_objListView.Items[lnItem].Name = lobjMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" +
                                                                               lobjMCXSEDERScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" +
                                                                               (1).ToString() + "|" +
                                                                               lobjMCXSEDERScripInfo.m_objScripDetail.m_nFTCode.ToString() + "|" +
                                                                               lobjMCXSEDERScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier + "|" +
                                                                               lsOptionType + "|" +
                                                                               lobjMCXSEDERScripInfo.m_objScripDetail.m_nExpiryDate.ToString() + "|" +
                                                                               lobjMCXSEDERScripInfo.m_objScripDetail.m_nStrikePrice.ToString();

                            // The key above holds segment id, instrument type, the constant 1,
                            // FTCode, underlying identifier, option type, raw expiry seconds and
                            // raw strike integer, so it carries feed values rather than shown
                            // text, including XX; only after it is built is XX blanked for
                            // display.
                            if (lsOptionType == "XX")
                            {
                                lsOptionType = "";
                            }
                            // This column is added last, after the key, so the option type sits
                            // after the strike text.
                            f_objListView.Items[lnItem].SubItems.Add(lsOptionType);


                            // On the portfolio-creation list outside the Alerts profile the Tag is
                            // replaced by the text of ContractType, overriding any int set from
                            // the combo box, so a row's Tag may be an int or a string depending on
                            // the list it lands in.
                            if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {
                                f_objListView.Items[lnItem].Tag = ContractType.ToString();
                            }

                            // In the Alerts profile the row gets an embedded alert button instead
                            // of the Tag override.
                            if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                            {
                                // The button is small and flat, with its border and every state
                                // colour set to the list's background, so only the Alert2 image
                                // shows and hovering or pressing shows no colour change.
                                Button lbtn_Set = new Button();
                                lbtn_Set.Size = new Size(25, 20);
                                lbtn_Set.FlatStyle = FlatStyle.Flat;
                                lbtn_Set.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                lbtn_Set.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                lbtn_Set.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                lbtn_Set.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                lbtn_Set.BackColor = m_ListViewCreatePortfolio.BackColor;
                                lbtn_Set.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                // The row key is copied into AccessibleName, so the Name must be
                                // assigned before this block; it is the only row data the button
                                // carries to l_BtnSet_Click.
                                lbtn_Set.AccessibleName = f_objListView.Items[lnItem].Name;
                                // Every button gets its own handler subscription, so one click
                                // raises l_BtnSet_Click once for that button.
                                lbtn_Set.Click += new EventHandler(l_BtnSet_Click);
                                // The button is embedded in m_ListViewCreatePortfolio at row
                                // lnItem and the MARKETWATCH_CLOSE_POS column, which lines up with
                                // the new row when f_objListView is that same control.
                                m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn_Set, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnItem, DockStyle.None);
                            }

                            // lnItem is advanced only when a row was actually added, so skipped or
                            // expired nodes leave no gaps in the row indices.
                            lnItem = lnItem + 1;
                        }
                    }
                }

            }

            // Only a list named PortfolioSearch is sorted, and only when it holds at least one
            // row, counting rows that were there before this call.
            if (lsName == "PortfolioSearch")
            {
              
                if (lnItem != 0)
                {
                    // The shared static flag is raised before sorting on column 4, which holds the
                    // expiry text, and is left set afterwards.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }

            // The result is 0 on every path; a failure such as a wrong node type surfaces as an
            // exception, not as a return code.
            return 0;
        }
        ///<summary>
        //Function Name:            DisplayCCILRBINDSOMScripInfo
        //Input Parameters:         CLINKLIST f_objLinkListCCILRBINDSOMScripInfo, ListView f_objListView
        //Purpose:                  Display NDSOM scrips in the list view
        //
        //</summary>
        private short DisplayCCILRBINDSOMScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCCILRBINDSOMScripInfo, CListViewControl f_objListView)//37
        {

            //==========================
            //Variable Declaration
            //==========================
            int lnItem;

            // Overwritten by the cast node on every pass before any field is read.
            CTickerPlantCCILRBINDSOMScripInfo lobjCCILRBINDSOMScripInfo = new CTickerPlantCCILRBINDSOMScripInfo();

            // Appends after existing rows, and lnItem indexes the row just added, as in the MCX-SX
            // method.
            lnItem = f_objListView.Items.Count;
            string lsName = f_objListView.Name;

            //===============
            int lnIndex;

            // The node count is read on every pass, and each node must be a
            // CTickerPlantCCILRBINDSOMScripInfo or the cast below throws.
            for (lnIndex = 0; lnIndex < f_objLinkListCCILRBINDSOMScripInfo.GetNoOfNodes(); lnIndex++)
            {
                object lobjObject = f_objLinkListCCILRBINDSOMScripInfo.GetNode(lnIndex);
                lobjCCILRBINDSOMScripInfo = (CTickerPlantCCILRBINDSOMScripInfo)lobjObject;
                //=================================
                //Display CCIL window Scrip Info
                //=================================

                //Display ScripDetail window Scrip Info
                if (lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode != 0)
                {
                    // Column 0 is CCIL and column 1 is always NDSOM, even when the header's
                    // instrument type maps to the NDS CALL MONEY label in the display text.
                    f_objListView.Items.Add("CCIL");
                    f_objListView.Items[lnItem].SubItems.Add("NDSOM");
                    // The first two characters of the trimmed instrument field form the composite
                    // symbol; a shorter value makes Substring throw and ends the fill.
                    string lsCompositesymbol = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument).Substring(0, 2);
                    // The maturity is counted from the 1980 base held in lTime1970.
                    DateTime lTime1970 = Convert.ToDateTime("01/01/1980");
                    long value;
                    value = lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate;
                    // Values with fewer than ten digits are read as minutes and scaled to seconds;
                    // for example 20000000 has a floored log10 of 7 and becomes 1200000000
                    // seconds, while 1300000000 has 9 and is used as is. Zero skips the check and
                    // puts the maturity on the base date, and a negative value gives a NaN
                    // logarithm, fails the comparison and is not scaled.
                    if (value != 0 && Math.Floor(Math.Log10(value)) < 9)
                    {
                        value = value * 60;
                    }
                    lTime1970 = lTime1970.AddSeconds(value);
                    // Day, abbreviated month and year with no separators, upper-cased; this text
                    // is used only inside the display string.
                    string lMaturityDate = lTime1970.Date.ToString("ddMMMyyyy").ToUpper();
                    ////==================================================
                    //FOR DESCRIPTION

                    string lDescription;
                    lDescription = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription);
                    ////========
                    //CONTRACT TYPE
                    int lContractType;
                    // The header's instrument type picks the contract label: 1 gives NDSOM, 2
                    // gives NDS CALL MONEY, and any other value leaves an empty label whose
                    // surrounding spaces still stay in the display string.
                    lContractType = (int)lobjCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    string lContractTypeString = "";
                    switch (lContractType)
                    {
                        case 1:
                            {
                                lContractTypeString = "NDSOM";
                                break;
                            }
                        case 2:
                            {
                                lContractTypeString = "NDS CALL MONEY";
                                break;
                            }

                    }
                    //========
                    //TYPE OF MARKET
                    string lTypeOfMarket;
                    // Market type and book indicator are trimmed and inserted into the display
                    // string as they arrive.
                    lTypeOfMarket = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket);
                    //======
                    //BOOK INDICATOR
                    string lBookIndicator;
                    lBookIndicator = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator);
                    //SETTLEMENT INDICATOR
                    string lSettIndicator;
                    // Only the first two characters of the settlement field are compared; a
                    // shorter field makes Substring throw.
                    lSettIndicator = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator).Substring(0,2);
                    // T0, T1 and T2 become T+0, T+1 and T+2; anything else becomes empty, which
                    // also drops the settlement part from the display string below.
                    if (lSettIndicator == "T1")
                    {
                        lSettIndicator = "T+1";
                    }
                    else if (lSettIndicator == "T2")
                    {
                        lSettIndicator = "T+2";
                    }
                    else if (lSettIndicator == "T0")
                    {
                        lSettIndicator = "T+0";
                    }
                    else
                    {
                        lSettIndicator = "";
                    }
                    //*****************
                    //SYMBOL TYPE
                    string lSymbolType;
                    // A symbol type of Y changes how the description joins the rest of the display
                    // string.
                    lSymbolType = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType);

                    ///FOR SYMBOL

                    string lPortfolioWatchListString;
                    lPortfolioWatchListString = "";

                    // The settlement part is appended only for the three recognised codes; the
                    // remaining parts appear in both layouts in the same order.
                    if (lSettIndicator == "T+1" || lSettIndicator == "T+0" || lSettIndicator == "T+2")
                    {
                        // With symbol type Y a Y is written straight after the description, so a
                        // description D gives DY followed by a space, whereas other types give D
                        // followed by a space.
                        if (lSymbolType == "Y")
                        {
                            lPortfolioWatchListString = lDescription + "Y " + lsCompositesymbol + " " + lContractTypeString + " " + lMaturityDate + " " + lTypeOfMarket + " " + lBookIndicator + " " + lSettIndicator;
                        }
                        else
                        {
                            lPortfolioWatchListString = lDescription + " " + lsCompositesymbol + " " + lContractTypeString + " " + lMaturityDate + " " + lTypeOfMarket + " " + lBookIndicator + " " + lSettIndicator;
                        }
                    }
                    else if (lSymbolType == "Y")
                    {
                        lPortfolioWatchListString = lDescription + "Y " + lsCompositesymbol + " " + lContractTypeString + " " + lMaturityDate + " " + lTypeOfMarket + " " + lBookIndicator;


                    }
                    else
                    {

                        lPortfolioWatchListString = lDescription + " " + lsCompositesymbol + " " + lContractTypeString + " " + lMaturityDate + " " + lTypeOfMarket + " " + lBookIndicator;
                    }
                    //========
                 
                    f_objListView.Items[lnItem].SubItems.Add(lPortfolioWatchListString);
                    // Four empty columns pad the row after the display string.
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");


                    //Value to be added to portfolio/watchlist window
                    //Segment Id+InstrumentType+Unique Item+Financial Instrument Code+ISIN
                    f_objListView.Items[lnItem].Name = lobjCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" +
                                                                       lobjCCILRBINDSOMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" +
                                                                       (2).ToString() + "|" +
                                                                       lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode.ToString() + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType);

                    // The key assigned above holds segment id, instrument type, the constant 2,
                    // FTCode, then the trimmed ISIN, instrument, raw settlement field, short
                    // description, market type, book indicator and symbol type; it keeps the
                    // untranslated settlement text rather than the T+ form. The alert button below
                    // copies it, as in the MCX-SX method.
                    if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button lbtn_Set = new Button();
                        lbtn_Set.Size = new Size(25, 20);
                        lbtn_Set.FlatStyle = FlatStyle.Flat;
                        lbtn_Set.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        lbtn_Set.AccessibleName = f_objListView.Items[lnItem].Name;
                        lbtn_Set.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn_Set, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnItem, DockStyle.None);
                    }
                    //=======================================================================================

                    lnItem = lnItem + 1;
                }
            }

            // This method shows no message when nothing is added, unlike the repo and call
            // methods.
            return 0;
        }
        /// <summary>
        /// Adds one row per NDS call money scrip, with the contract label set from literal text
        /// rather than from the header's instrument type; the key's third field is 6, and each node
        /// must be a CTickerPlantCCILRBINDSCALLMONEYScripInfo or the cast throws.
        /// </summary>
        private short DisplayCCILRBINDSCALLMONEYScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCCILRBINDSCALLMONEYScripInfo, CListViewControl f_objListView)//38
        {
            //==========================
            //Variable Declaration
            //==========================
            int lnItem;

            CTickerPlantCCILRBINDSCALLMONEYScripInfo lobjCCILRBINDSCALLMONEYScripInfo = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();

            // Appends after existing rows; lnItem indexes each new row.
            lnItem = f_objListView.Items.Count;
            string lsName = f_objListView.Name;

            //==================
            int lnIndex;

            for (lnIndex = 0; lnIndex < f_objLinkListCCILRBINDSCALLMONEYScripInfo.GetNoOfNodes(); lnIndex++)
            {
                object lobjObject = f_objLinkListCCILRBINDSCALLMONEYScripInfo.GetNode(lnIndex);
                lobjCCILRBINDSCALLMONEYScripInfo = (CTickerPlantCCILRBINDSCALLMONEYScripInfo)lobjObject;
                //=================================
                //Display CCIL window Scrip Info
                //=================================

                //Display ScripDetail window Scrip Info
                if (lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    // Column 0 is CCIL and column 1 the NDS CALL MONEY label.
                    f_objListView.Items.Add("CCIL");
                    f_objListView.Items[lnItem].SubItems.Add("NDS CALL MONEY");
                    ////=====================
                    string lInstrumentIndicator;
                    // The trimmed instrument indicator goes into both the display string and the
                    // key.
                    lInstrumentIndicator = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator);
                    //STRING TO BE DISPLAYED IS MARKET WATCH
                    string lContractTypeString;
                    lContractTypeString = "NDS CALL MONEY";
                    ////=========================                    
                    string Strsampletext = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity);
                    //FOR SETTLEMENT INDICATOR
                    string lSettIndicator;
                    //======
                    //SETTLEMENT INDICATOR
              
                    lSettIndicator = CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator).Substring(0, 2);
                    // The settlement field must have at least two characters or Substring throws;
                    // only T0 and T1 are translated, and any other code is kept as received,
                    // unlike the NDSOM method, which blanks unknown codes.
                    if (lSettIndicator == "T0")
                    {
                        lSettIndicator = "T+0";
                    }
                    else if (lSettIndicator == "T1")
                    {
                        lSettIndicator = "T+1";
                    }                    
                    ///FOR SYMBOL
                    string lPortfolioWatchListString;
                    // The display string is instrument identity, the NDS CALL MONEY label,
                    // instrument indicator and settlement, separated by single spaces.
                    lPortfolioWatchListString = "";
                    //=================

                    lPortfolioWatchListString = Strsampletext + " " + lContractTypeString + " " + lInstrumentIndicator + " " + lSettIndicator;
                    //========
                    

                    f_objListView.Items[lnItem].SubItems.Add(lPortfolioWatchListString);
                    // Four empty columns pad the row after the display string.
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    //Value to be added to portfolio/watchlist window
                    //Segment Id+InstrumentType+Unique Item+Financial Instrument Code+Instrument Identity
                    f_objListView.Items[lnItem].Name = lobjCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" +
                                                                       lobjCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" +
                                                                       (6).ToString() + "|" +
                                                                       lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nFTCode.ToString() + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator);

                    // The key assigned above holds segment id, instrument type, the constant 6,
                    // FTCode, trimmed instrument identity, instrument indicator and the raw
                    // settlement field; the alert button copies it for l_BtnSet_Click.
                    if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button lbtn_Set = new Button();
                        lbtn_Set.Size = new Size(25, 20);
                        lbtn_Set.FlatStyle = FlatStyle.Flat;
                        lbtn_Set.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        lbtn_Set.AccessibleName = f_objListView.Items[lnItem].Name;
                        lbtn_Set.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn_Set, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnItem, DockStyle.None);
                    }
                    //=======================================================================================

                    lnItem = lnItem + 1;
                }
            }

            // No empty-result message is shown here.
            return 0;
        }
        /// <summary>
        /// Adds one row per TREPS scrip, identified by its CBLOID; the key's third field is 10, and
        /// each node must be a CTickerPlantCCILCBLOScripInfo or the cast throws.
        /// </summary>
        private short DisplayCCILCBLOScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCCILCBLOScripInfo, CListViewControl f_objListView)//39
        {
            //==========================
            //Variable Declaration
            //==========================
            int lnItem;

            CTickerPlantCCILCBLOScripInfo lobjCCILCBLOScripInfo = new CTickerPlantCCILCBLOScripInfo();

            // Appends after existing rows; lnItem indexes each new row.
            lnItem = f_objListView.Items.Count;
            string lsName = f_objListView.Name;

            //=================
            int lnIndex;

            for (lnIndex = 0; lnIndex < f_objLinkListCCILCBLOScripInfo.GetNoOfNodes(); lnIndex++)
            {
                object lobjObject = f_objLinkListCCILCBLOScripInfo.GetNode(lnIndex);
                lobjCCILCBLOScripInfo = (CTickerPlantCCILCBLOScripInfo)lobjObject;
                //=================================
                //Display CCIL window Scrip Info
                //=================================

                //Display ScripDetail window Scrip Info
                if (lobjCCILCBLOScripInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    // Column 0 is CCIL, and both column 1 and the instrument part of the display
                    // string are the literal TREPS.
                    f_objListView.Items.Add("CCIL");
                    //FOR Instrument type
                    f_objListView.Items[lnItem].SubItems.Add("TREPS");
                    //====================
                    //FOR MATURITY DATE
                    if (lobjCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate != 0)
                    {
                        DateTime lTime1970 = Convert.ToDateTime("01/01/1980");
                        lTime1970 = lTime1970.AddSeconds(lobjCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate);
                        lTime1970.Date.ToString("ddMMMyyyy").ToUpper();
                    }
                    ////==================================================
                    //FOR INSTRUMENT                   
                    string lInstrument;
                    lInstrument = "TREPS";
                    ////=====================
                    string lsampleinstrumentident;                  
                    // The trimmed CBLOID leads the display string and is also stored in the key.
                    lsampleinstrumentident = CCommonFunctions.RemoveTrailingNullChar(lobjCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID);
                    //FOR SETTLEMENT INDICATOR
                    string lSettIndicator;
                    // The settlement field must have at least two characters or Substring throws;
                    // T0 and T1 become T+0 and T+1, and other codes pass through unchanged.
                    lSettIndicator = CCommonFunctions.RemoveTrailingNullChar(lobjCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator).Substring(0, 2);
                    if (lSettIndicator == "T0")
                    {
                        lSettIndicator = "T+0";
                    }
                    else if (lSettIndicator == "T1")
                    {
                        lSettIndicator = "T+1";
                    }
                    ///FOR SYMBOL
                    string lPortfolioWatchListString;
                    // The display string is CBLOID, TREPS and settlement, separated by single
                    // spaces.
                    lPortfolioWatchListString = "";
                    lPortfolioWatchListString = lsampleinstrumentident + " " + lInstrument + " " + lSettIndicator;
                    //========
                    f_objListView.Items[lnItem].SubItems.Add(lPortfolioWatchListString);
                    // Four empty columns pad the row after the display string.
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    //Value to be added to portfolio/watchlist window
                    //SegmentId+InstrumentType+UniqueItem+FTCode+CBLOID+SettlementIndicator
                    f_objListView.Items[lnItem].Name = lobjCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" +
                                                                       lobjCCILCBLOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" +
                                                                       (10).ToString() + "|" +
                                                                       lobjCCILCBLOScripInfo.m_objScripDetail.m_nFTCode.ToString() + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID) + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator);

                    // The key assigned above holds segment id, instrument type, the constant 10,
                    // FTCode, trimmed CBLOID and the raw settlement field; the alert button copies
                    // it.
                    if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button lbtn_Set = new Button();
                        lbtn_Set.Size = new Size(25, 20);
                        lbtn_Set.FlatStyle = FlatStyle.Flat;
                        lbtn_Set.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        lbtn_Set.AccessibleName = f_objListView.Items[lnItem].Name;
                        lbtn_Set.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn_Set, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnItem, DockStyle.None);
                    }
                    //=======================================================================================

                    lnItem = lnItem + 1;
                }
            }

            // No empty-result message is shown here.
            return 0;
        }
        /// <summary>
        /// Adds one row per repo scrip, shown only by its trimmed CCIL symbol; the key's third
        /// field is 13, each node must be a CTickerPlantCCILREPOScripInfo, and an empty
        /// PortfolioSearch list produces a warning.
        /// </summary>
        private short DisplayCCILREPOScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCCILREPOScripInfo, CListViewControl f_objListView)
        {
            //==========================
            //Variable Declaration
            //==========================
            int lnItem;

            CTickerPlantCCILREPOScripInfo lobjCCILREPOScripInfo = new CTickerPlantCCILREPOScripInfo();

            // Appends after existing rows; lnItem indexes each new row and is also what the
            // warning check at the end reads.
            lnItem = f_objListView.Items.Count;
            string lsName = f_objListView.Name;

            //=================
            int lnIndex;

            for (lnIndex = 0; lnIndex < f_objLinkListCCILREPOScripInfo.GetNoOfNodes(); lnIndex++)
            {
                object lobjObject = f_objLinkListCCILREPOScripInfo.GetNode(lnIndex);
                lobjCCILREPOScripInfo = (CTickerPlantCCILREPOScripInfo)lobjObject;
                //=================================
                //Display CCIL window Scrip Info
                //=================================

                //Display ScripDetail window Scrip Info
                if (lobjCCILREPOScripInfo.m_objScripDetail.m_nFTCode != 0)
                {
                    // Column 0 is CCIL and column 1 REPO.
                    f_objListView.Items.Add("CCIL");
                    f_objListView.Items[lnItem].SubItems.Add("REPO");                    
                    // The trimmed CCIL symbol is the whole display string.
                    string lsIgnore = CCommonFunctions.RemoveTrailingNullChar(lobjCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol);
                    string lPortfolioWatchListString = "";
                    lPortfolioWatchListString = lsIgnore;
                                      
                    f_objListView.Items[lnItem].SubItems.Add(lPortfolioWatchListString);
                    // Four empty columns pad the row after the symbol.
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    //Value to be added to portfolio/watchlist window
                    f_objListView.Items[lnItem].Name = lobjCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" +
                                                                       lobjCCILREPOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" +
                                                                       (13).ToString() + "|" +
                                                                       lobjCCILREPOScripInfo.m_objScripDetail.m_nFTCode.ToString()+ "|"+
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILREPOScripInfo.m_objScripDetail.m_btCCILSymbol);

                    // The key assigned above holds segment id, instrument type, the constant 13,
                    // FTCode and the trimmed CCIL symbol; the alert button copies it.
                    if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button lbtn_Set = new Button();
                        lbtn_Set.Size = new Size(25, 20);
                        lbtn_Set.FlatStyle = FlatStyle.Flat;
                        lbtn_Set.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        lbtn_Set.AccessibleName = f_objListView.Items[lnItem].Name;
                        lbtn_Set.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn_Set, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnItem, DockStyle.None);
                    }
                    //=======================================================================================

                    lnItem = lnItem + 1;
                }
            }

            // lnItem counts the rows present before the call plus those added, so the warning
            // appears only when the list started empty and no node had a non-zero FTCode, which
            // includes an empty linked list.
            if (lsName == "PortfolioSearch" && lnItem == 0)
            {
                CTopMostMessageBox.Show("No Record(s) Found", "PortFolio",
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The warning does not change the result, which is 0 either way.
            return 0;
        }
        /// <summary>
        /// Adds one row per CCIL forex spot scrip under the FOREX label, shown by its trimmed
        /// composite symbol; the key's third field is 20, each node must be a
        /// CTickerPlantCCILFOREXSpotScripInfo, and no message is shown when nothing is added.
        /// </summary>
        private short DisplayCCILFOREXSpotScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCCILFOREXSpotScripInfo, CListViewControl f_objListView)//40
        {
            //==========================
            //Variable Declaration
            //==========================
            int lnItem;

            CTickerPlantCCILFOREXSpotScripInfo lobjCCILFOREXSpotScripInfo = new CTickerPlantCCILFOREXSpotScripInfo();

            // Appends after existing rows; lnItem indexes each new row.
            lnItem = f_objListView.Items.Count;
            string lsName = f_objListView.Name;
           
            int lnIndex;

            for (lnIndex = 0; lnIndex < f_objLinkListCCILFOREXSpotScripInfo.GetNoOfNodes(); lnIndex++)
            {
                object lobjObject = f_objLinkListCCILFOREXSpotScripInfo.GetNode(lnIndex);
                lobjCCILFOREXSpotScripInfo = (CTickerPlantCCILFOREXSpotScripInfo)lobjObject;
                //=================================
                //Display CCIL window Scrip Info
                //=================================

                //Display ScripDetail window Scrip Info
                if (lobjCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    // Column 0 is CCIL and column 1 FOREX.
                    f_objListView.Items.Add("CCIL");
                    f_objListView.Items[lnItem].SubItems.Add("FOREX");
                    // The trimmed composite symbol is the whole display string and is also the
                    // last key field.
                    string lsPS = CCommonFunctions.RemoveTrailingNullChar(lobjCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol);

                    string lsPortfolioWatchListString = lsPS;

                    f_objListView.Items[lnItem].SubItems.Add(lsPortfolioWatchListString);
                    // Four empty columns pad the row after the symbol.
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");

                    //Value to be added to portfolio/watchlist window
                    f_objListView.Items[lnItem].Name = lobjCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" +
                                                                       lobjCCILFOREXSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" +
                                                                       (20).ToString() + "|" +
                                                                       lobjCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILFOREXSpotScripInfo.m_objTickerPlantScripDetail.m_btCompositeSymbol);

                    // The key assigned above holds segment id, instrument type, the constant 20,
                    // FTCode and the trimmed composite symbol; the alert button copies it.
                    if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button lbtn_Set = new Button();
                        lbtn_Set.Size = new Size(25, 20);
                        lbtn_Set.FlatStyle = FlatStyle.Flat;
                        lbtn_Set.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        lbtn_Set.AccessibleName = f_objListView.Items[lnItem].Name;
                        lbtn_Set.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn_Set, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnItem, DockStyle.None);
                    }
                    //=======================================================================================

                    lnItem = lnItem + 1;
                }
            }

            // No empty-result message is shown here.
            return 0;
        }
        /// <summary>
        /// Adds one row per CCIL call scrip under the CALL label, shown by its trimmed CCIL symbol;
        /// the key's third field is 15, each node must be a CTickerPlantCCILCALLScripInfo, and as
        /// in the repo method an empty PortfolioSearch list gets a warning.
        /// </summary>
        private short DisplayCCILCALLScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListCCILCALLScripInfo, CListViewControl f_objListView)
        {
            //==========================
            //Variable Declaration
            //==========================
            int lnItem;

            CTickerPlantCCILCALLScripInfo lobjCCILCALLScripInfo = new CTickerPlantCCILCALLScripInfo();

            // Appends after existing rows; lnItem indexes each new row and feeds the warning check
            // at the end.
            lnItem = f_objListView.Items.Count;
            string lsName = f_objListView.Name;
            int lnIndex;

            for (lnIndex = 0; lnIndex < f_objLinkListCCILCALLScripInfo.GetNoOfNodes(); lnIndex++)
            {
                object lobjObject = f_objLinkListCCILCALLScripInfo.GetNode(lnIndex);
                lobjCCILCALLScripInfo = (CTickerPlantCCILCALLScripInfo)lobjObject;
                //=================================
                //Display CCIL window Scrip Info
                //=================================

                //Display ScripDetail window Scrip Info
                if (lobjCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nFTCode != 0)
                {
                    // Column 0 is CCIL and column 1 CALL.
                    f_objListView.Items.Add("CCIL");
                    f_objListView.Items[lnItem].SubItems.Add("CALL");                   
                    // The trimmed CCIL symbol is the whole display string.
                    string lsignore = CCommonFunctions.RemoveTrailingNullChar(lobjCCILCALLScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol);
                    string lPortfolioWatchListString = "";
   
                    lPortfolioWatchListString = lsignore;

                    f_objListView.Items[lnItem].SubItems.Add(lPortfolioWatchListString);
                    // Four empty columns pad the row after the symbol.
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    f_objListView.Items[lnItem].SubItems.Add("");
                    //Value to be added to portfolio/watchlist window
                    f_objListView.Items[lnItem].Name = lobjCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" +
                                                                       lobjCCILCALLScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" +
                                                                       (15).ToString() + "|" +
                                                                       lobjCCILCALLScripInfo.m_objCCILCALLScripDetail.m_nFTCode.ToString() + "|" +
                                                                       CCommonFunctions.RemoveTrailingNullChar(lobjCCILCALLScripInfo.m_objCCILCALLScripDetail.m_btCCILSymbol);

                    // The key assigned above holds segment id, instrument type, the constant 15,
                    // FTCode and the trimmed CCIL symbol; the alert button copies it.
                    if (lsName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button lbtn_Set = new Button();
                        lbtn_Set.Size = new Size(25, 20);
                        lbtn_Set.FlatStyle = FlatStyle.Flat;
                        lbtn_Set.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.BackColor = m_ListViewCreatePortfolio.BackColor;
                        lbtn_Set.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        lbtn_Set.AccessibleName = f_objListView.Items[lnItem].Name;
                        lbtn_Set.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(lbtn_Set, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, lnItem, DockStyle.None);
                    }
                    //=======================================================================================

                    lnItem = lnItem + 1;
                }
            }

            // As in the repo method, the warning appears only when the list held no rows before
            // the call and none were added.
            if (lsName == "PortfolioSearch" && lnItem == 0)
            {
                CTopMostMessageBox.Show("No Record(s) Found", "PortFolio",
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The result is 0 whether or not the warning was shown.
            return 0;
        }

    }
}
