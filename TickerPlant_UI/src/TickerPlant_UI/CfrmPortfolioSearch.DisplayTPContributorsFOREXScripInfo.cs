/*
 * Three methods turn a linked list of scrip records into rows of a list view; they differ only in
 * which record types they accept and the labels they write. Each walks the list by index, matches
 * every node's exact runtime type, skips records whose FT code is zero, and appends one six-column
 * row whose Name holds a pipe-joined key of segment id, instrument type, the constant 1, FT code
 * and raw symbol. A local counter holds the index the next appended row will get, so a new row is
 * addressed by that index right after Items.Add. When the target list is named
 * m_ListViewCreatePortfolio and the form's profile type is "Alerts", each new row also gets an
 * embedded alert button carrying the row key. Nothing is cleared first, so rows are added after
 * whatever the list already holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using System.Resources;
using System.Media;
using TickerPlant_Common;
using TickerPlant_Global;
using TorveZo;


using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_ACE;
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
using TickerPlant_CME;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_GeneralFeed;
namespace TickerPlant_UI
{
    /// <summary>@brief This class is used to display all Client Profile Windows, it depends upon the Client Profile type. 
    /// For Example Client Profile type is "PortfolioSearch" it will display all the scrips and branches of different exchange for searching.
    /// </summary>
    /// <param name="System.Windows.Forms.Form">Form class is used to build windows/dialog boxes that make up an application's user interface.</param>
    /// <param name="IGeneralUIWindow">It is a collection of indexers, methods, events and other members.</param>
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Handles two record types: international FOREX records become FOREX/FWD rows with a
        /// reshaped symbol, and TPContributors FOREX records become MoneyMkt/OIS rows showing their
        /// composite symbol as stored. Any other node type is passed over with no row and no
        /// button. The short result is 0 on every path that returns.
        /// </summary>
        public short DisplayTPContributorsFOREXMIOISScripInfo(CLINKLIST f_objTPContributorsFOREXMIOIScripInfo, CListViewControl f_objListView)
        {
            // Starting at the current row count means a list that already has 4 rows gets its
            // first new row at index 4; the same value is later compared with Items.Count to tell
            // whether an iteration appended anything.
            int p_nNoListItems = f_objListView.Items.Count;
            // Read once before the loop; only this name decides whether alert buttons may be
            // embedded further down.
            string l_strObjName = f_objListView.Name;

            // Nodes are fetched by position and GetNoOfNodes is re-evaluated on each pass; a list
            // reporting zero nodes runs no iterations and returns 0 with the view unchanged.
            for (int l_nNoOfNodes = 0; l_nNoOfNodes < f_objTPContributorsFOREXMIOIScripInfo.GetNoOfNodes(); l_nNoOfNodes++)
            {
                object l_objScripInfo = f_objTPContributorsFOREXMIOIScripInfo.GetNode(l_nNoOfNodes);
                // These fresh instances serve only as type probes for the comparisons below; each
                // is replaced by the cast node when its branch matches.
                CTickerPlantIntlFOREXScripInfo a_objFOREXMIOISScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo a_objTPContributorsFOREXMIOISScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();

                // GetType equality is an exact match, so an object of a class derived from
                // CTickerPlantIntlFOREXScripInfo falls through to the next test rather than taking
                // this branch. A null node would throw NullReferenceException here.
                if (l_objScripInfo.GetType() == a_objFOREXMIOISScripInfo.GetType())
                {
                    a_objFOREXMIOISScripInfo = (CTickerPlantIntlFOREXScripInfo)l_objScripInfo;
                    // A zero FT code produces no row, which leaves the counter equal to
                    // Items.Count and so also suppresses the button step for this node.
                    if (a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        // Trailing null characters are removed and the exchange symbol is split on
                        // backslashes; at least one backslash is required, since a symbol without
                        // one yields a single-element array and indexing [1] on the next line
                        // throws IndexOutOfRangeException.
                        string[] p_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString().Split('\\');
                        // TrimStart strips every leading 'F', not just one, and only the first two
                        // parts are kept. Example: "FEUR\USD" splits into "FEUR" and "USD" and
                        // displays as "EUR USD"; "FEUR\USD\X" would also display "EUR USD",
                        // dropping "X".
                        string l_strSymbol = p_strSymbol[0].TrimStart('F') + " " + p_strSymbol[1];

                        // Items.Add appends at the end, so the new row lands at index
                        // p_nNoListItems and the following lines can address it by that index.
                        f_objListView.Items.Add("FOREX");
                        // Five subitems follow, giving six columns: group text, type label,
                        // display symbol and three blank cells.
                        f_objListView.Items[p_nNoListItems].SubItems.Add("FWD");
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        // The blank cells fill the remaining columns so every row, from any
                        // branch, has the same number of subitems.
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        // The key uses the untrimmed exchange symbol, not the display text: with
                        // segment 5, instrument type 2 and FT code 100, "FEUR\USD" gives the key
                        // "5|2|1|100|FEUR\USD".
                        f_objListView.Items[p_nNoListItems].Name = a_objFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
                    }
                }
                else if (l_objScripInfo.GetType() == a_objTPContributorsFOREXMIOISScripInfo.GetType())
                {
                    a_objTPContributorsFOREXMIOISScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objScripInfo;
                    // TPContributors records keep their detail in m_objScripDetail, so the FT code
                    // filter and symbol come from that member instead of the international FOREX
                    // detail.
                    if (a_objTPContributorsFOREXMIOISScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // The composite symbol is shown as stored, with only trailing nulls
                        // removed; unlike the other branch it is not split, so no backslash is
                        // needed.
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objTPContributorsFOREXMIOISScripInfo.m_objScripDetail.m_btCompositeSymbol);

                        // Rows from this branch read MoneyMkt and OIS, while international FOREX
                        // records in the same list still show FOREX and FWD.
                        f_objListView.Items.Add("MoneyMkt");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("OIS");
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        // The key ends in the same composite symbol that is displayed, so display
                        // text and key suffix match for this branch.
                        f_objListView.Items[p_nNoListItems].Name = a_objTPContributorsFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objTPContributorsFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objTPContributorsFOREXMIOISScripInfo.m_objScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objTPContributorsFOREXMIOISScripInfo.m_objScripDetail.m_btCompositeSymbol);
                    }
                }
                // The counter comparison is true only when this iteration appended a row; without
                // it a skipped node would make Items[p_nNoListItems] below read past the end of
                // the list. Both this test and the name test must hold before the profile type is
                // looked at.
                if (l_strObjName == "m_ListViewCreatePortfolio" && p_nNoListItems < f_objListView.Items.Count)
                {
                    // m_strProfileType is form state; only the "Alerts" profile gets a per-row
                    // button, any other profile gets plain rows.
                    if (m_strProfileType == "Alerts")
                    {
                        // A new 25 by 20 flat button is made for each row, so every row's button
                        // holds its own key and its own handler registration.
                        Button l_BtnAdd = new Button();
                        l_BtnAdd.Size = new System.Drawing.Size(25, 20);
                        l_BtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        FlatButtonAppearance p_Appearance = l_BtnAdd.FlatAppearance;
                        // The border and all three state back colors are set to the list's
                        // background so the button shows only its image against the row.
                        p_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnAdd.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnAdd.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        // The row key is copied into AccessibleName, tying the button to its row's
                        // segment, instrument type, FT code and symbol; l_BtnSet_Click is attached
                        // as its click handler.
                        l_BtnAdd.AccessibleName = f_objListView.Items[p_nNoListItems].Name;
                        l_BtnAdd.Click += new System.EventHandler(l_BtnSet_Click);
                        // Placement uses the form field m_ListViewCreatePortfolio, which the name
                        // test above matches against f_objListView's name, at the
                        // MARKETWATCH_CLOSE_POS column of the new row's index, with no docking.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnAdd, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, p_nNoListItems, DockStyle.None);
                    }
                }
                // The counter is resynced to the row count so that it stays the index of the next
                // appended row.
                p_nNoListItems = f_objListView.Items.Count;
            }
            // Fixed return of 0; the number of rows added can be read only from Items.Count.
            return 0;
        }

        /// <summary>
        /// Accepts three record types: international FOREX and TPContributors FOREX records both
        /// become FOREX/FWD rows, and general-feed records become FOREX rows whose second column is
        /// the record's own instrument text. The loop, the zero FT code filter, the key format and
        /// the alert-button step match DisplayTPContributorsFOREXMIOISScripInfo.
        /// </summary>
        public short DisplayTPContributorsFOREXMIFORScripInfo(CLINKLIST f_objTPContributorsFOREXMIFORScripInfo, CListViewControl f_objListView)
        {
            int p_nNoListItems = f_objListView.Items.Count;
            string l_strObjName = f_objListView.Name;

            for (int l_nNoOfNodes = 0; l_nNoOfNodes < f_objTPContributorsFOREXMIFORScripInfo.GetNoOfNodes(); l_nNoOfNodes++)
            {
                object l_objScripInfo = f_objTPContributorsFOREXMIFORScripInfo.GetNode(l_nNoOfNodes);
                CTickerPlantIntlFOREXScripInfo a_objFOREXMIOISScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo a_objTPContributorsFOREXMIFORScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                // The third probe adds general-feed records to the types this method accepts.
                CTickerPlantGeneralFeedScripInfo a_objGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();

                if (l_objScripInfo.GetType() == a_objFOREXMIOISScripInfo.GetType())
                {
                    a_objFOREXMIOISScripInfo = (CTickerPlantIntlFOREXScripInfo)l_objScripInfo;
                    if (a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        string[] p_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString().Split('\\');
                        // Same reshaping as the OIS method: the part before the first backslash
                        // loses its leading 'F' characters and is joined to the second part by a
                        // space; a symbol without a backslash throws here as well.
                        string l_strSymbol = p_strSymbol[0].TrimStart('F') + " " + p_strSymbol[1];

                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("FWD");
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].Name = a_objFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
                    }
                }
                else if (l_objScripInfo.GetType() == a_objTPContributorsFOREXMIFORScripInfo.GetType())
                {
                    a_objTPContributorsFOREXMIFORScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objScripInfo;
                    if (a_objTPContributorsFOREXMIFORScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objTPContributorsFOREXMIFORScripInfo.m_objScripDetail.m_btCompositeSymbol);

                        // Unlike DisplayTPContributorsFOREXMIOISScripInfo, TPContributors records
                        // here are labelled FOREX and FWD, the same as international records.
                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("FWD");
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].Name = a_objTPContributorsFOREXMIFORScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objTPContributorsFOREXMIFORScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objTPContributorsFOREXMIFORScripInfo.m_objScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objTPContributorsFOREXMIFORScripInfo.m_objScripDetail.m_btCompositeSymbol);
                    }
                }
                else if (l_objScripInfo.GetType() == a_objGeneralFeedScripInfo.GetType())
                {
                    // General-feed records keep their detail in m_objTickerPlantScripDetail, which
                    // supplies the FT code filter, both display texts and the key symbol.
                    a_objGeneralFeedScripInfo = (CTickerPlantGeneralFeedScripInfo)l_objScripInfo;
                    if (a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                    {
                        // The long description, not the symbol, fills the visible symbol column.
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription);
                        // The record's instrument text becomes the type label, so this branch
                        // writes no fixed FWD or TDR text.
                        string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btInstrument);

                        f_objListView.Items.Add("FOREX");
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strInstrument);
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        // The key ends with m_btSymbol while the row shows the long description,
                        // so two general-feed rows with the same description but different symbols
                        // still get different Names.
                        f_objListView.Items[p_nNoListItems].Name = a_objGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                    }
                }
                // Same gate as in the OIS method: a button is embedded only for a row appended in
                // this pass, only on the list named m_ListViewCreatePortfolio, and only for the
                // Alerts profile.
                if (l_strObjName == "m_ListViewCreatePortfolio" && p_nNoListItems < f_objListView.Items.Count)
                {
                    if (m_strProfileType == "Alerts")
                    {
                        Button l_BtnAdd = new Button();
                        l_BtnAdd.Size = new System.Drawing.Size(25, 20);
                        l_BtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        FlatButtonAppearance p_Appearance = l_BtnAdd.FlatAppearance;
                        p_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnAdd.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnAdd.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        l_BtnAdd.AccessibleName = f_objListView.Items[p_nNoListItems].Name;
                        l_BtnAdd.Click += new System.EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnAdd, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, p_nNoListItems, DockStyle.None);
                    }
                }
                // After a skipped node Items.Count is unchanged, so the counter stays put; after
                // an append it advances by exactly one.
                p_nNoListItems = f_objListView.Items.Count;
            }
            // Returns 0 on every path that returns.
            return 0;
        }

        /// <summary>
        /// Same three record types and steps as DisplayTPContributorsFOREXMIFORScripInfo, except
        /// that international FOREX and TPContributors records get TDR instead of FWD in the second
        /// column; general-feed rows still take their instrument text.
        /// </summary>
        public short DisplayTPContributorsFOREXTDRScripInfo(CLINKLIST f_objTPContributorsFOREXTDRcripInfo, CListViewControl f_objListView)
        {
            int p_nNoListItems = f_objListView.Items.Count;
            string l_strObjName = f_objListView.Name;

            for (int l_nNoOfNodes = 0; l_nNoOfNodes < f_objTPContributorsFOREXTDRcripInfo.GetNoOfNodes(); l_nNoOfNodes++)
            {
                object l_objScripInfo = f_objTPContributorsFOREXTDRcripInfo.GetNode(l_nNoOfNodes);
                CTickerPlantIntlFOREXScripInfo a_objFOREXMIOISScripInfo = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo a_objTPContributorsFOREXTDRScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                CTickerPlantGeneralFeedScripInfo a_objGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();

                if (l_objScripInfo.GetType() == a_objFOREXMIOISScripInfo.GetType())
                {
                    a_objFOREXMIOISScripInfo = (CTickerPlantIntlFOREXScripInfo)l_objScripInfo;
                    if (a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        string[] p_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString().Split('\\');
                        // As in the other methods, "FGBP\INR" becomes "GBP INR", and a symbol with
                        // no backslash throws because p_strSymbol[1] does not exist.
                        string l_strSymbol = p_strSymbol[0].TrimStart('F') + " " + p_strSymbol[1];

                        f_objListView.Items.Add("FOREX");
                        // TDR appears only in the displayed column; the key built below does not
                        // include it, so the same record listed by this method and by the FWD
                        // method gets the same Name.
                        f_objListView.Items[p_nNoListItems].SubItems.Add("TDR");
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].Name = a_objFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objFOREXMIOISScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objFOREXMIOISScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
                    }
                }
                else if (l_objScripInfo.GetType() == a_objTPContributorsFOREXTDRScripInfo.GetType())
                {
                    a_objTPContributorsFOREXTDRScripInfo = (CTickerPlantTPContributorsFOREXScripInfo)l_objScripInfo;
                    if (a_objTPContributorsFOREXTDRScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objTPContributorsFOREXTDRScripInfo.m_objScripDetail.m_btCompositeSymbol);

                        f_objListView.Items.Add("FOREX");
                        // TPContributors records also get TDR here, with the composite symbol both
                        // displayed and used as the key suffix.
                        f_objListView.Items[p_nNoListItems].SubItems.Add("TDR");
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].Name = a_objTPContributorsFOREXTDRScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objTPContributorsFOREXTDRScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objTPContributorsFOREXTDRScripInfo.m_objScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objTPContributorsFOREXTDRScripInfo.m_objScripDetail.m_btCompositeSymbol);
                    }
                }
                else if (l_objScripInfo.GetType() == a_objGeneralFeedScripInfo.GetType())
                {
                    a_objGeneralFeedScripInfo = (CTickerPlantGeneralFeedScripInfo)l_objScripInfo;
                    if (a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                    {
                        string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription);
                        string l_strInstrument = CCommonFunctions.RemoveTrailingNullChar(a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btInstrument);

                        f_objListView.Items.Add("FOREX");
                        // General-feed rows come out identical in this method and the FWD one,
                        // since their type label is read from the record.
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strInstrument);
                        f_objListView.Items[p_nNoListItems].SubItems.Add(l_strSymbol);
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        f_objListView.Items[p_nNoListItems].SubItems.Add("");
                        // As before, the key ends in m_btSymbol while the row shows the long
                        // description.
                        f_objListView.Items[p_nNoListItems].Name = a_objGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + "|" + a_objGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + "|" + (1).ToString() + "|" + a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + "|" + CCommonFunctions.RemoveTrailingNullChar(a_objGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                    }
                }
                // Alert buttons follow the same rule as in the other two methods, checked after
                // whichever branch ran, or none.
                if (l_strObjName == "m_ListViewCreatePortfolio" && p_nNoListItems < f_objListView.Items.Count)
                {
                    if (m_strProfileType == "Alerts")
                    {
                        Button l_BtnAdd = new Button();
                        l_BtnAdd.Size = new System.Drawing.Size(25, 20);
                        l_BtnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        FlatButtonAppearance p_Appearance = l_BtnAdd.FlatAppearance;
                        p_Appearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        p_Appearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnAdd.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_BtnAdd.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        l_BtnAdd.AccessibleName = f_objListView.Items[p_nNoListItems].Name;
                        l_BtnAdd.Click += new System.EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_BtnAdd, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, p_nNoListItems, DockStyle.None);
                    }
                }
                // The counter is resynced to the row count, keeping it aligned with the next row index.
                p_nNoListItems = f_objListView.Items.Count;
            }
            // Returns 0 whether or not any rows were added.
            return 0;
        }
    }
}
