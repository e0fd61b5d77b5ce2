/*
 * Lets a user look up a scrip by symbol or numeric scrip code, shows matching records in a list
 * view, and passes the typed search or the picked row to its opener through the
 * m_objEventSymbolLookupProfileSearch event. Typing text and pressing Enter, or Apply with no row
 * selected, runs ProcessSymbolLookup. That method validates the text, fills a
 * CTickerPlantPortFolioInfo through FillMarketDepthInfo with event type 2, and raises the event
 * with type 2. The public DisplaySymbolLookupInfo fills the list from records passed in. Picking a
 * row raises event type 1 through PopulateGetQuote or PopulateMarketDepth, chosen by the
 * m_strParentForm string the opener sets.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_BSEINX;

namespace TickerPlant_UI
{
    public partial class CFrmSymbolLookUp : Form
    {
        /// <summary>
        /// Passed as the file name in the CErrorLog entries that use it; other entries in this
        /// class pass "CFrmSymbolLookup" instead.
        /// </summary>
        public const string TERMINAL_FILE_NAME_SYMBOL_LOOK_UP = "FrmSymbolLookUp.cs";

        // Regular Expressions
        Regex m_objRegExpNumericFormat = new Regex("^[0-9]*$");

        // String Variables

        string m_strSearchSymbol = "";
        /// <summary>
        /// Set by the opener. The exact strings "Get Quote" and "Market Depth" choose the selection
        /// path, and the value is passed back with every event raised.
        /// </summary>
        public string m_strParentForm = "";

        /// <summary>
        /// Raised with the filled request, an event type (1 for a picked row, 2 for typed text) and
        /// m_strParentForm; with no handler attached, a lookup does nothing beyond validation.
        /// </summary>
        public event m_objDelegateSymbolLookupProfileSearch m_objEventSymbolLookupProfileSearch = null;

        /// <summary>
        /// The symbol bytes are kept, with trailing null characters removed, until Load copies them
        /// into the text box.
        /// </summary>
        public CFrmSymbolLookUp(byte[] f_btSymbol)
        {
            InitializeComponent();
            m_strSearchSymbol = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
        }

        /// <summary>
        /// Rebuilds the list from a linked list of scrip records and a parallel description array
        /// indexed by node position, so the array needs at least as many entries as there are
        /// nodes. Returns 0 even after showing the no-records message.
        /// </summary>
        public short DisplaySymbolLookupInfo(CLINKLIST f_objLinkList, byte[][] f_btArrFTDescription)
        {
            int l_nCount = 0;

            // Clearing first means an empty result leaves an empty list behind the message box.
            m_objListViewSearch.Items.Clear();

            if (f_objLinkList.GetNoOfNodes() == 0)
            {
                CTopMostMessageBox.Show("No Record(s) Found", "Symbol Lookup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }

            for (l_nCount = 0; l_nCount < f_objLinkList.GetNoOfNodes(); l_nCount++)
            {
                object l_objNode = f_objLinkList.GetNode(l_nCount);

                CTickerPlantBSEEQScripInfo l_objScripinfo = new CTickerPlantBSEEQScripInfo();

                // Each node is cast to CTickerPlantBSEEQScripInfo, so a node of another type
                // throws InvalidCastException; the object created just above is replaced at once.
                l_objScripinfo = (CTickerPlantBSEEQScripInfo)l_objNode;

                // Records with FTCode 0 are skipped, so there can be fewer rows than nodes, while
                // descriptions still line up by node index.
                if (l_objScripinfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode == 0)
                    continue;

                // Cells follow the column order set in Load: symbol, group, company name, then
                // FTCode, whose column has width 0.
                ListViewItem l_objItem = m_objListViewSearch.Items.Add((CCommonFunctions.RemoveTrailingNullChar(l_objScripinfo.m_objTickerPlantBSEEQScripDetail.m_btScripId)));
                l_objItem.SubItems.Add((CCommonFunctions.RemoveTrailingNullChar(l_objScripinfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName)));
                l_objItem.SubItems.Add((CCommonFunctions.RemoveTrailingNullChar(f_btArrFTDescription[l_nCount])));
                l_objItem.SubItems.Add((l_objScripinfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode.ToString()));
            }
            return 0;
        }

        /// <summary>
        /// Fills the request for the market-depth path. Type 1 copies the selected row's symbol as
        /// an exact match; type 2 reads the text box; any other type sets only series and segment.
        /// Returns 0 on every path.
        /// </summary>
        private short FillMarketDepthInfo(CTickerPlantPortFolioInfo f_objTickerPlantMarketDepthInfo, int f_nEventType)
        {
            string l_strExchange = m_ComboExchange.Text;
            if (f_nEventType == 1)
            {
                // With no selection, the symbol and match flags keep their defaults.
                if (m_objListViewSearch.SelectedIndices.Count > 0)
                {
                    int l_nIndex = m_objListViewSearch.SelectedIndices[0];
                    string l_strSymbol = m_objListViewSearch.Items[l_nIndex].Text;

                    f_objTickerPlantMarketDepthInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(l_strSymbol);
                    f_objTickerPlantMarketDepthInfo.m_bStartWith = true;
                    f_objTickerPlantMarketDepthInfo.m_bExactStatus = true;
                }
            }
            else if (f_nEventType == 2)
            {
                string l_strScripCode = m_TxtBoxSymbol.Text.Trim();

                Match l_objMatchNumber = m_objRegExpNumericFormat.Match(l_strScripCode);

                // Example: "500325" is all digits and 6 characters, so it becomes scrip code
                // 500325 with StartWith set. "RELI" fails the regex and goes out as ASCII symbol
                // bytes, with the Starts With box deciding prefix matching. A digit string of 10
                // characters sets neither field.
                if (l_objMatchNumber.Success)
                {
                    if (l_strScripCode.Length < 10)
                    {
                        // The length check keeps the value under 10 digits, so it fits in an
                        // Int32.
                        f_objTickerPlantMarketDepthInfo.m_nScripCode = System.Convert.ToInt32(m_TxtBoxSymbol.Text);
                        f_objTickerPlantMarketDepthInfo.m_bStartWith = true;
                    }
                }
                else
                {
                    f_objTickerPlantMarketDepthInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxSymbol.Text);
                    f_objTickerPlantMarketDepthInfo.m_bStartWith = m_ChkBoxStartsWith.Checked;
                }
                f_objTickerPlantMarketDepthInfo.m_bExactStatus = false;
            }

            // The series is empty on this path, unlike FillGeQuoteInfo, which sends the selected
            // row's group.
            f_objTickerPlantMarketDepthInfo.m_btSeries = System.Text.Encoding.ASCII.GetBytes("");

            // Load adds only "BSE" to the combo, so segment id 3 is set on each lookup; any other
            // text would leave the header's default.
            switch (l_strExchange)
            {
                case "BSE":
                    f_objTickerPlantMarketDepthInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Validates the typed text and raises the event with type 2 so the opener can run the
        /// search. On failed validation it shows a message, refocuses the text box and returns -1.
        /// </summary>
        private short ProcessSymbolLookup()
        {
            CTickerPlantPortFolioInfo l_objTickerPlantMarketDepthInfo = new CTickerPlantPortFolioInfo();

            // This check tests the trimmed text, as FillMarketDepthInfo does, so text made only of
            // spaces is rejected here.
            if (m_TxtBoxSymbol.Text.Trim() == "")
            {
                CTopMostMessageBox.Show("Please Enter Symbol or Scrip Code", "Symbol Lookup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TxtBoxSymbol.Focus();
                return -1;
            }

            // This counts the untrimmed text, so "A " has length 2 and passes even though it holds
            // one character.
            if ((m_TxtBoxSymbol.Text != "") && (m_TxtBoxSymbol.Text.Length < 2))
            {
                CTopMostMessageBox.Show("Symbol Length Can Not be Less Than 2 Characters", "Symbol Lookup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_TxtBoxSymbol.Focus();
                return -1;
            }
            if (-1 == FillMarketDepthInfo(l_objTickerPlantMarketDepthInfo, 2))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SYMBOL_LOOK_UP, "ProcessSymbolLookUp()", "FillMarketDepthInfo() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                return -1;
            }
            if (m_objEventSymbolLookupProfileSearch != null)
            {
                m_objEventSymbolLookupProfileSearch(l_objTickerPlantMarketDepthInfo, 2, this.m_strParentForm);
            }            
            
            return 0;
        }

        /// <summary>
        /// Acts as a selection when exactly one row is chosen, and otherwise as a new search from
        /// the text box.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            if (m_objListViewSearch.SelectedItems.Count == 1)
                m_objListViewSearch_DoubleClick(sender, e);
            else
                if (-1 == ProcessSymbolLookup())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SYMBOL_LOOK_UP, "m_BtnApply_Click()", "ProcessSymbolLookup() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                }
        }

        /// <summary>
        /// Enter here always starts a new search, even when a row is selected, unlike Apply.
        /// </summary>
        private void m_TxtBoxSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ProcessSymbolLookup())
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SYMBOL_LOOK_UP, "m_BtnApply_Click()", "ProcessSymbolLookup() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                }
            }
        }

        /// <summary>
        /// Catches Escape from any child control because KeyPreview is set on the form.
        /// </summary>
        private void CFrmSymbolLookUp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Defines four columns in the order DisplaySymbolLookupInfo writes cells; FTCode gets
        /// width 0, so each row keeps the value without showing it.
        /// </summary>
        private void CFrmSymbolLookUp_Load(object sender, EventArgs e)
        {
            CColumnInfo l_ColumnInfo = new CColumnInfo();

            l_ColumnInfo.m_objColumnAttr[0].m_btName = System.Text.Encoding.ASCII.GetBytes("Symbol");
            l_ColumnInfo.m_objColumnAttr[0].m_Alignment = HorizontalAlignment.Left;
            l_ColumnInfo.m_objColumnAttr[0].m_nWidth = 100;

            l_ColumnInfo.m_objColumnAttr[1].m_btName = System.Text.Encoding.ASCII.GetBytes("Group");
            l_ColumnInfo.m_objColumnAttr[1].m_Alignment = HorizontalAlignment.Center;
            l_ColumnInfo.m_objColumnAttr[1].m_nWidth = 80;

            l_ColumnInfo.m_objColumnAttr[2].m_btName = System.Text.Encoding.ASCII.GetBytes("Company Name");
            l_ColumnInfo.m_objColumnAttr[2].m_Alignment = HorizontalAlignment.Left;
            l_ColumnInfo.m_objColumnAttr[2].m_nWidth = 247;
            
            l_ColumnInfo.m_objColumnAttr[3].m_btName = System.Text.Encoding.ASCII.GetBytes("FTCode");
            l_ColumnInfo.m_objColumnAttr[3].m_Alignment = HorizontalAlignment.Left;
            l_ColumnInfo.m_objColumnAttr[3].m_nWidth = 0;

            // The single entry is selected so m_ComboExchange.Text is "BSE" when the fill methods
            // read it.
            m_ComboExchange.Items.Add("BSE");
            m_ComboExchange.SelectedIndex = 0;

            // The constructor's symbol becomes the starting search text, and Starts With is on by
            // default.
            m_TxtBoxSymbol.Text = m_strSearchSymbol;
            m_ChkBoxStartsWith.Checked = true;

            l_ColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = 4;

            m_objListViewSearch.AddColumns(l_ColumnInfo, this.GetType().Name);
        }


        /// <summary>
        /// Only the two known parent names react; with any other m_strParentForm, a double-click,
        /// or Apply with a selected row, does nothing.
        /// </summary>
        private void m_objListViewSearch_DoubleClick(object sender, EventArgs e)
        {
            if (m_strParentForm == "Get Quote")
            {
                if (-1 == PopulateGetQuote())
                {
                    CErrorLog.WriteLog("CFrmSymbolLookup", "m_objListViewSearch_DoubleClick()", "PopulateGetQuote() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                    return;
                }
            }
            else if (m_strParentForm == "Market Depth")
            {
                if (-1 == PopulateMarketDepth())
                {
                    CErrorLog.WriteLog("CFrmSymbolLookup", "m_objListViewSearch_DoubleClick()", "PopulateMarketDepth() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                }
            }
        }

        /// <summary>
        /// Turns the selected row into an exact-match request through FillMarketDepthInfo with type
        /// 1 and raises the event with type 1.
        /// </summary>
        private short PopulateMarketDepth()
        {
            CTickerPlantPortFolioInfo l_objTickerPlantMarketDepthInfo = new CTickerPlantPortFolioInfo();

            if (-1 == FillMarketDepthInfo(l_objTickerPlantMarketDepthInfo, 1))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SYMBOL_LOOK_UP, "PopulateMarketDepth()", "FillMarketDepthInfo() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                return -1;
            }

            if (m_objEventSymbolLookupProfileSearch != null)
            {
                m_objEventSymbolLookupProfileSearch(l_objTickerPlantMarketDepthInfo, 1, this.m_strParentForm);
            }

            return 0;
        }

        /// <summary>
        /// Works like PopulateMarketDepth, but FillGeQuoteInfo also sends the row's group as the
        /// series.
        /// </summary>
        private short PopulateGetQuote()
        {
            CTickerPlantPortFolioInfo l_objTickerPlantCMInfo = new CTickerPlantPortFolioInfo();

            if (-1 == FillGeQuoteInfo(l_objTickerPlantCMInfo, 1))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SYMBOL_LOOK_UP, "PopulateGetQuote()", "FillGeQuoteInfo() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                return -1;
            }

            if (m_objEventSymbolLookupProfileSearch != null)
            {
                m_objEventSymbolLookupProfileSearch(l_objTickerPlantCMInfo, 1, this.m_strParentForm);
            }

            return 0;
        }

        /// <summary>
        /// Enter uses the Get Quote path when the parent is "Get Quote", and the market-depth
        /// path otherwise.
        /// </summary>
        private void m_objListViewSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            ListView l_eventSender = (ListView)sender;
            // Enter with no row selected is ignored; with a selection, any parent other than "Get
            // Quote" takes the market-depth path.
            if (e.KeyChar == CUIConstants.VAL_ASCII_ENTER)
            {
                if (l_eventSender.SelectedIndices.Count != 0)
                {
                    if (m_strParentForm == "Get Quote")
                    {
                        if (-1 == PopulateGetQuote())
                        {
                            CErrorLog.WriteLog("CFrmSymbolLookup", "m_objListViewSearch_KeyPress()", "PopulateGetQuote() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                        }
                    }
                    else if (-1 == PopulateMarketDepth())
                    {
                        CErrorLog.WriteLog("CFrmSymbolLookup", "m_objListViewSearch_KeyPress()", "PopulateMarketDepth() Failed.", (short)ErrorLevels.ERROR_LEVEL_HIGH);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rules as FillMarketDepthInfo, except that for a picked row it also
        /// copies the row's group into the series. Returns 0 on every path.
        /// </summary>
        private short FillGeQuoteInfo(CTickerPlantPortFolioInfo f_objTickerPlantGetQuoteInfo, int f_nEventType)
        {
            string l_strExchange = m_ComboExchange.Text;
            string l_strSeries = "";

            //Button Search
            if (f_nEventType == 1)
            {
                if (m_objListViewSearch.SelectedIndices.Count > 0)
                {
                    int l_nIndex = m_objListViewSearch.SelectedIndices[0];
                    string l_strSymbol = m_objListViewSearch.Items[l_nIndex].Text;
                    // SubItems[1] is the Group cell written by DisplaySymbolLookupInfo.
                    l_strSeries = m_objListViewSearch.Items[l_nIndex].SubItems[1].Text;

                    f_objTickerPlantGetQuoteInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(l_strSymbol);
                    f_objTickerPlantGetQuoteInfo.m_bStartWith = true;
                    f_objTickerPlantGetQuoteInfo.m_bExactStatus = true;
                }
            }
            //Enter Search
            else if (f_nEventType == 2)
            {
                string l_strScripCode = m_TxtBoxSymbol.Text.Trim();

                Match l_objMatchNumber = m_objRegExpNumericFormat.Match(l_strScripCode);

                if (l_objMatchNumber.Success)
                {
                    if (l_strScripCode.Length < 10)
                    {
                        f_objTickerPlantGetQuoteInfo.m_nScripCode = System.Convert.ToInt32(m_TxtBoxSymbol.Text);
                        f_objTickerPlantGetQuoteInfo.m_bStartWith = true;
                    }
                }
                else
                {
                    f_objTickerPlantGetQuoteInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxSymbol.Text);
                    f_objTickerPlantGetQuoteInfo.m_bStartWith = m_ChkBoxStartsWith.Checked;                    
                    
                }
                // Typed searches are never exact matches, whether by scrip code or by symbol.
                f_objTickerPlantGetQuoteInfo.m_bExactStatus = false;
            }


            // series to compare
            f_objTickerPlantGetQuoteInfo.m_btSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);

            // Segment ID
            switch (l_strExchange)
            {
                // Segment id 3 is set only when the exchange text is exactly "BSE".
                case "BSE":
                    f_objTickerPlantGetQuoteInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 3;
                    break;
            }
            return 0;
        }

        //Delegate to populate a data in Market Depth / Get Quote
        public delegate void m_objDelegateSymbolLookupProfileSearch(CTickerPlantPortFolioInfo f_objTickerPlantMarketDepthInfo, int f_nEventType,String f_strParentForm);

    }
}
