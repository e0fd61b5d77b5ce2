/*
 * Fills market-watch style list views from exchange master lists held in CLINKLIST containers, and
 * builds the two- or three-column layout those views use. Each Display method walks its list by
 * index and picks a branch by the node's exact runtime type name. It then casts the node and
 * appends one ListViewItem per accepted record, and most branches skip records whose FT code is 0.
 * Every added row gets a pipe-separated Name key that starts with segment id, instrument type and
 * a record-kind digit, followed by the FT code and exchange-specific extras. When the target is
 * m_ListViewCreatePortfolio and m_strProfileType is "Alerts", an alert button is embedded in the
 * column whose index InitializeListViewControlColumns stores in MARKETWATCH_CLOSE_POS, so that
 * method must run first. The MCX-SX contract method also drops expired contracts and uses
 * m_nExecutedFlag to skip the call that follows an empty portfolio search.
 */
using System;

using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Common;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_CBOT;


namespace TickerPlant_UI
{
    public partial class FrmCompSharePortfolio : System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends BSE equity records from the list to f_objListView and always returns 0. It
        /// handles three node kinds. Scrip records with a non-zero FT code are shown as symbol plus
        /// group. Nodes whose type name is TickerPlant_BSE.CTerminalGarnoTecMasterInfo are shown by
        /// index name with key kind 3. Any other node is cast to the market breadth type and added
        /// only when the profile is not Ticker. Unlike the NSE and MCX-SX methods, the last two
        /// branches here add rows without checking the FT code.
        /// </summary>
        private short DisplayBSEEQScripInfo(CLINKLIST f_objLinkListBSEEQScripInfo, CListViewControl f_objListView)
        {
            // nCount starts at the current item count because Items.Add appends, so the next new
            // row always sits at index nCount. It is advanced only when a row is actually added,
            // which keeps Items[nCount] and the embedded button's row index pointing at the row
            // just created. Rows already in the view are left in place.
            int i, nCount = f_objListView.Items.Count;
            string lstiewName = f_objListView.Name;

            // GetNoOfNodes is evaluated on each pass. An empty list adds nothing, and the method
            // still returns 0.
            for (i = 0; i < (f_objLinkListBSEEQScripInfo.GetNoOfNodes()); i++)
            {

                object objCTickerPlantEQScripInfo = f_objLinkListBSEEQScripInfo.GetNode(i);

                // A fresh instance is built only to read its type name. The comparison is on full
                // type-name strings, so only nodes of exactly this type take this branch, and a
                // subclass would fall through to the later branches.
                CTickerPlantBSEEQScripInfo objCTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                if (objCTickerPlantEQScripInfo.GetType().ToString() == objCTickerPlantBSEEQScripInfo.GetType().ToString())
                {
                    objCTickerPlantBSEEQScripInfo = (CTickerPlantBSEEQScripInfo)objCTickerPlantEQScripInfo;

                    // Scrip records with an FT code of 0 are skipped without touching nCount.
                    if (objCTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode != 0)
                    {
                        string strgroup = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                        // The scrip id bytes are turned into text with ASCII.GetString directly,
                        // while the group name above goes through RemoveTrailingNullChar first.
                        f_objListView.Items.Add(System.Text.Encoding.ASCII.GetString(objCTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId));
                        f_objListView.Items[nCount].SubItems.Add(strgroup);
                        f_objListView.Items[nCount].SubItems.Add("");      //immitate close column
                        // Row key layout is segment|instrumentType|1|FTCode. For example, segment
                        // 1, instrument type 2 and FT code 500 give "1|2|1|500". The char '|'
                        // joins as text because the left operand is already a string.
                        f_objListView.Items[nCount].Name = objCTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                    + objCTickerPlantBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                    + "1" + '|' + objCTickerPlantBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode.ToString();

                        // The button is built only for the create-portfolio view in Alerts mode.
                        // The test is on the control's Name string, and the button is then placed
                        // into m_ListViewCreatePortfolio itself.
                        if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            // Every flat-appearance colour and the back colour are set to the
                            // list's background, so only the Alert2 image shows, even on hover or
                            // press.
                            Button btnAlert = new Button();
                            btnAlert.Size = new Size(25, 20);
                            btnAlert.FlatStyle = FlatStyle.Flat;
                            btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            // AccessibleName carries the row key set just above, which ties the
                            // button back to its row. It must therefore come after the Name
                            // assignment.
                            btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                            // The button goes into the MARKETWATCH_CLOSE_POS column on row nCount.
                            // This has to happen before nCount is advanced, or the button would
                            // land on the next row.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                        }

                        // Advanced only after both the row and its button exist, so they share one
                        // index.
                        nCount = nCount + 1;
                    }
                }
                else if (objCTickerPlantEQScripInfo.GetType().ToString() == "TickerPlant_BSE.CTerminalGarnoTecMasterInfo")
                {
                    CTerminalGarnoTecMasterInfo objCTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();

                    objCTerminalGarnoTecMasterInfo = (CTerminalGarnoTecMasterInfo)(f_objLinkListBSEEQScripInfo.GetNode(i));

                    // Index rows show the index name decoded with ASCII.GetString and two empty
                    // sub-items. This branch applies no FT code filter.
                    f_objListView.Items.Add(System.Text.Encoding.ASCII.GetString(objCTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName));
                    f_objListView.Items[nCount].SubItems.Add("");            //immitate exchange symbol column
                    f_objListView.Items[nCount].SubItems.Add("");            //immitate close column
                    // Kind digit 3 marks this record type in the key. For example, segment 1,
                    // instrument type 2 and FT code 500 give "1|2|3|500".
                    f_objListView.Items[nCount].Name = objCTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                            + objCTerminalGarnoTecMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                            + "3" + '|' + objCTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode.ToString();

                    // Same alert button as in the scrip branch, keyed by this index row's Name.
                    if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                    {
                        Button btnAlert = new Button();
                        btnAlert.Size = new Size(25, 20);
                        btnAlert.FlatStyle = FlatStyle.Flat;
                        btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                        btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                        btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                    }
                    nCount = nCount + 1;
                }
                else
                {
                    // Any node that is neither a scrip nor the GarnoTec type is treated as a
                    // market breadth record. In Ticker mode such nodes are skipped and add
                    // nothing.
                    if (m_strProfileType != "Ticker")
                    {
                        CTickerPlantEquityMarketBreadthIndicatorInfo objCTickerPlantMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();

                        // The cast throws InvalidCastException if the node is of some other type.
                        objCTickerPlantMarketBreadthIndicatorInfo = (CTickerPlantEquityMarketBreadthIndicatorInfo)(f_objLinkListBSEEQScripInfo.GetNode(i));

                        f_objListView.Items.Add(System.Text.Encoding.ASCII.GetString(objCTickerPlantMarketBreadthIndicatorInfo.m_btSymbolDescription));
                        f_objListView.Items[nCount].SubItems.Add("");                    //immitate exchange symbol column
                        f_objListView.Items[nCount].SubItems.Add("");                    //immitate close column
                        // Breadth rows use the same four-field key layout and kind digit 1 as
                        // scrip rows.
                        f_objListView.Items[nCount].Name = objCTickerPlantMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                + objCTickerPlantMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                + "1" + '|' + objCTickerPlantMarketBreadthIndicatorInfo.m_nFTCode.ToString();

                        if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button btnAlert = new Button();
                            btnAlert.Size = new Size(25, 20);
                            btnAlert.FlatStyle = FlatStyle.Flat;
                            btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                        }

                        nCount = nCount + 1;
                    }
                }
            }

            return 0;
        }


        /// <summary>
        /// Appends NSE equity scrip, index and market breadth records to f_objListView and always
        /// returns 0. Every branch skips records whose FT code is 0, and breadth records are
        /// skipped entirely under the Ticker profile. Row indexing and the alert button follow the
        /// BSE method.
        /// </summary>
        private short DisplayNSEEQScripInfo(CLINKLIST f_objLinkListNSEEQScripInfo, CListViewControl f_objListView)
        {
            // nCount begins at the existing item count and grows only with added rows, so
            // Items[nCount] is always the row just appended.
            int i, nCount = f_objListView.Items.Count;
            string lstiewName = f_objListView.Name;

            for (i = 0; i < (f_objLinkListNSEEQScripInfo.GetNoOfNodes()); i++)
            {
                object objCTickerPlantEQScripInfo = f_objLinkListNSEEQScripInfo.GetNode(i);

                CTickerPlantNSEEQScripInfo objCTickerPlantNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                if (objCTickerPlantEQScripInfo.GetType().ToString() == objCTickerPlantNSEEQScripInfo.GetType().ToString())
                {
                    objCTickerPlantNSEEQScripInfo = (CTickerPlantNSEEQScripInfo)objCTickerPlantEQScripInfo;

                    if (objCTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Symbol and series are trimmed of trailing nulls. The series is shown in
                        // the second column and is also repeated in the key.
                        f_objListView.Items.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSymbol));
                        f_objListView.Items[nCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSeries));
                        f_objListView.Items[nCount].SubItems.Add("");      //immitate close column
                        // The NSE scrip key has six fields,
                        // segment|instrumentType|1|FTCode|series|N. For example, "1|2|1|22|EQ|N".
                        // The trailing 'N' is a fixed char.
                        f_objListView.Items[nCount].Name = objCTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                    + objCTickerPlantNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                    + "1" + '|' + objCTickerPlantNSEEQScripInfo.m_objScripDetail.m_nFTCode.ToString() 
                                                    + '|' + CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantNSEEQScripInfo.m_objScripDetail.m_btSeries) 
                                                    + '|' + 'N';

                        // Alert button as in the BSE method; its AccessibleName receives the
                        // six-field key.
                        if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button btnAlert = new Button();
                            btnAlert.Size = new Size(25, 20);
                            btnAlert.FlatStyle = FlatStyle.Flat;
                            btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                        }

                        nCount = nCount + 1;
                    }
                }
                else if (objCTickerPlantEQScripInfo.GetType().ToString() == "TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo")
                {
                    CTickerPlantNSEEQIndexMasterInfo objCTickerPlantIndexMasterInfo = (CTickerPlantNSEEQIndexMasterInfo)objCTickerPlantEQScripInfo;

                    // Index records with FT code 0 are skipped.
                    if (objCTickerPlantIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName));
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate exchange symbol column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate close column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate other series column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate group column
                        // Index rows get four empty sub-items and a four-field key with kind digit
                        // 2. For example, "1|2|2|7".
                        f_objListView.Items[nCount].Name = objCTickerPlantIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                        + objCTickerPlantIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                        + "2" + '|' + objCTickerPlantIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode.ToString();

                        if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button btnAlert = new Button();
                            btnAlert.Size = new Size(25, 20);
                            btnAlert.FlatStyle = FlatStyle.Flat;
                            btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                        }

                        nCount = nCount + 1;
                    }
                }
                else
                {
                    // Breadth nodes are considered only outside the Ticker profile, and then only
                    // with a non-zero FT code.
                    if (m_strProfileType != "Ticker")
                    {
                        CTickerPlantEquityMarketBreadthIndicatorInfo objCTickerPlantMarketBreadthIndicatorInfo = (CTickerPlantEquityMarketBreadthIndicatorInfo)objCTickerPlantEQScripInfo;

                        if (objCTickerPlantMarketBreadthIndicatorInfo.m_nFTCode != 0)
                        {
                            // Breadth symbol and series are trimmed and laid out like an NSE scrip
                            // row, with the series in the second column.
                            f_objListView.Items.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMarketBreadthIndicatorInfo.m_btSymbol));
                            f_objListView.Items[nCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMarketBreadthIndicatorInfo.m_btSeries));
                            f_objListView.Items[nCount].SubItems.Add("");        //immitate exchange symbol column
                            f_objListView.Items[nCount].SubItems.Add("");        //immitate other series column
                            f_objListView.Items[nCount].SubItems.Add("");        //immitate group column
                            // Breadth rows copy the six-field NSE scrip key with kind 1, series
                            // and 'N', so code reading the key sees them in the same shape as
                            // scrip rows.
                            f_objListView.Items[nCount].Name = objCTickerPlantMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                    + objCTickerPlantMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                    + "1" + '|' + objCTickerPlantMarketBreadthIndicatorInfo.m_nFTCode.ToString()
                                                    + '|' + CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMarketBreadthIndicatorInfo.m_btSeries)
                                                    + '|' + 'N';

                            // Same alert button, keyed by the breadth row's Name.
                            if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                            {
                                Button btnAlert = new Button();
                                btnAlert.Size = new Size(25, 20);
                                btnAlert.FlatStyle = FlatStyle.Flat;
                                btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                                m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                            }

                            nCount = nCount + 1;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends MCX-SX equity scrip, index and breadth records in the same way as the NSE
        /// method, differing in the text shown and in the key layout. Every branch skips FT code 0,
        /// and breadth nodes are skipped under the Ticker profile. The method always returns 0.
        /// </summary>
        private short DisplayMCXSEEQScripInfo(CLINKLIST f_objLinkListMCXSEEQScripInfo, CListViewControl f_objListView)
        {
            int i, nCount = f_objListView.Items.Count;
            string lstiewName = f_objListView.Name;
            for (i = 0; i < (f_objLinkListMCXSEEQScripInfo.GetNoOfNodes()); i++)
            {

                object objCTickerPlantEQScripInfo = f_objLinkListMCXSEEQScripInfo.GetNode(i);
                CTickerPlantMCXSEEQScripInfo objCTickerPlantMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                if (objCTickerPlantEQScripInfo.GetType().ToString() == objCTickerPlantMCXSEEQScripInfo.GetType().ToString())
                {
                    objCTickerPlantMCXSEEQScripInfo = (CTickerPlantMCXSEEQScripInfo)objCTickerPlantEQScripInfo;
                    if (objCTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Instrument code becomes the row text and the instrument series the
                        // second column, both trimmed of trailing nulls.
                        f_objListView.Items.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode));
                        f_objListView.Items[nCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries));
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate exchange symbol column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate other series column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate group column
                        // The scrip key is segment|instrumentType|1|FTCode|marketType|series. For
                        // example, "1|2|1|22|3|EQ", with the market type number taken from the
                        // scrip detail.
                        f_objListView.Items[nCount].Name = objCTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                      + objCTickerPlantMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                      + "1" + '|' + objCTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nFTCode.ToString()
                                                      + '|' + objCTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nMarketType.ToString() + '|'
                                                      + CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries);

                        if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button btnAlert = new Button();
                            btnAlert.Size = new Size(25, 20);
                            btnAlert.FlatStyle = FlatStyle.Flat;
                            btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                        }
                        nCount = nCount + 1;
                    }
                }
                else if (objCTickerPlantEQScripInfo.GetType().ToString() == "TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo")
                {
                    // Cast directly, because the full type-name check above has already matched
                    // this type.
                    CTickerPlantMCXSEEQIndexMasterInfo objCTickerPlantIndexMasterInfo = (CTickerPlantMCXSEEQIndexMasterInfo)objCTickerPlantEQScripInfo;

                    if (objCTickerPlantIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode != 0)
                    {
                        f_objListView.Items.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName));
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate exchange symbol column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate close column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate other series column
                        f_objListView.Items[nCount].SubItems.Add("");        //immitate group column
                        // Index key with kind 2, in the same four-field layout as the NSE index
                        // rows.
                        f_objListView.Items[nCount].Name = objCTickerPlantIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                    + objCTickerPlantIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                    + "2" + '|' + objCTickerPlantIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode.ToString();

                        if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                        {
                            Button btnAlert = new Button();
                            btnAlert.Size = new Size(25, 20);
                            btnAlert.FlatStyle = FlatStyle.Flat;
                            btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                            btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                            btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                        }

                        nCount = nCount + 1;
                    }
                }
                else
                {
                    // In Ticker mode breadth nodes are dropped without adding a row.
                    if (m_strProfileType != "Ticker")
                    {
                        CTickerPlantEquityMarketBreadthIndicatorInfo objCTickerPlantMarketBreadthIndicatorInfo = (CTickerPlantEquityMarketBreadthIndicatorInfo)objCTickerPlantEQScripInfo;

                        if (objCTickerPlantMarketBreadthIndicatorInfo.m_nFTCode != 0)
                        {
                            f_objListView.Items.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMarketBreadthIndicatorInfo.m_btSymbol));
                            f_objListView.Items[nCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMarketBreadthIndicatorInfo.m_btSeries));
                            f_objListView.Items[nCount].SubItems.Add("");        //immitate exchange symbol column
                            f_objListView.Items[nCount].SubItems.Add("");        //immitate other series column
                            f_objListView.Items[nCount].SubItems.Add("");        //immitate group column
                            // The literal "2" sits where the scrip key holds m_nMarketType, so
                            // breadth keys keep the same six fields. For example, "1|2|1|22|2|EQ".
                            f_objListView.Items[nCount].Name = objCTickerPlantMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                            + objCTickerPlantMarketBreadthIndicatorInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                            + "1" + '|' + objCTickerPlantMarketBreadthIndicatorInfo.m_nFTCode.ToString()
                                                            + '|' + "2" + '|'
                                                            + CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMarketBreadthIndicatorInfo.m_btSeries);
                            if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                            {
                                Button btnAlert = new Button();
                                btnAlert.Size = new Size(25, 20);
                                btnAlert.FlatStyle = FlatStyle.Flat;
                                btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                btnAlert.AccessibleName = f_objListView.Items[nCount].Name;
                                m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                            }

                            nCount = nCount + 1;
                        }
                    }
                }
            }

            return 0;
        }
        
        /// <summary>
        /// Appends MCX-SX contracts that have not expired as of the timestamp from
        /// m_delGetTimeStamp. Each row shows the fixed texts MCX-SX and CDS, the display symbol,
        /// expiry, strike and option type. Rows are added only for contract nodes with a non-zero
        /// FT code, and other node types are ignored. For the PortfolioSearch view the method then
        /// either sorts on the expiry column or, if nothing was found, sets m_nExecutedFlag. It
        /// always returns 0.
        /// </summary>
        private short DisplayMCXSEScripInfo(CLINKLIST f_objMCXSEScripInfo, CListViewControl f_objListView)
        {
            // A flag of 1, left by an earlier empty PortfolioSearch call, makes this call return
            // at once without touching the list. The flag is cleared here so the call after this
            // one runs normally.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }

            int i, nCount = f_objListView.Items.Count;
            string lstiewName = f_objListView.Name;
            
            for (i = 0; i < f_objMCXSEScripInfo.GetNoOfNodes(); i++)
            {
                // Each node is checked by exact type name, and nodes of any other type add
                // nothing.
                object objCTickerPlantScripInfo = f_objMCXSEScripInfo.GetNode(i);

                CTickerPlantMCXSEScripInfo objCTickerPlantMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();
                if (objCTickerPlantScripInfo.GetType().ToString() == objCTickerPlantMCXSEScripInfo.GetType().ToString())
                {
                    // These are the bases for the two second counts below. Expiry seconds are
                    // added to the first and the timestamp seconds to the second. Both are
                    // re-created for every node, so additions from earlier nodes never carry over.
                    DateTime dtOriginalExpDate = new DateTime(1970, 1, 1);
                    DateTime dtCreatedDate = new DateTime(1980, 1, 1); 
                    string strOriginalExpiryDate = "";
                    string strOptionType = "";
                    string strStrikePrice = "";
                    int nCreatedDate = 0;
                    string strCreatedDate = "";
                    double nStrikePrice = 0;

                    // Without a delegate nCreatedDate stays 0. The created date is then the second
                    // base itself, and only expiries earlier than that base would be filtered out.
                    if (m_delGetTimeStamp != null){
                        m_delGetTimeStamp(ref nCreatedDate);
                    }
                
                    objCTickerPlantMCXSEScripInfo = (CTickerPlantMCXSEScripInfo)objCTickerPlantScripInfo;

                    // An option type of "XX" is kept as is here. It is blanked only for the
                    // displayed column further down, while the key keeps the raw trimmed value.
                    if (CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                    {
                        strOptionType = CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                    }
                    else
                    {
                        strOptionType = "XX";
                    }

                    // Strike price arrives scaled by 10000, so 655000 becomes 65.5 and is shown as
                    // "65.5000". A zero strike leaves the strike column empty.
                    if (objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                    {
                        nStrikePrice = System.Math.Round(((double)(objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice) / 10000), 4);
                        strStrikePrice = nStrikePrice.ToString("0.0000");
                    }

                    // Contracts with FT code 0 add no row and skip the date work below.
                    if (objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                    {
                        // m_nOriginalExpiryDate counts seconds from the first base, so 86400 adds
                        // one day. The date is formatted as day, upper-case month abbreviation and
                        // four-digit year, and that text is parsed back into dtExpiry.
                        dtOriginalExpDate = dtOriginalExpDate.AddSeconds(objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate);
                        strOriginalExpiryDate = (dtOriginalExpDate.ToString("ddMMMyyyy")).ToUpper();
                        DateTime dtExpiry = Convert.ToDateTime(strOriginalExpiryDate);

                        // The delegate's timestamp is read the same way, as seconds from its own
                        // base. Only the date parts take part in the comparison, so the time of
                        // day is ignored.
                        dtCreatedDate = dtCreatedDate.AddSeconds((double)nCreatedDate);
                        DateTime cdate = dtCreatedDate.Date;
                        strCreatedDate = cdate.ToString();
                        Convert.ToDateTime(strCreatedDate);

                        // A result of zero or less means the timestamp date is on or before the
                        // expiry date. A contract expiring on that same day is still listed, and
                        // one whose expiry date lies before it is dropped.
                        int resutlt = dtCreatedDate.Date.CompareTo(dtExpiry.Date);

                        if (resutlt < 0 || resutlt == 0)
                        {
                            // Column order is fixed: MCX-SX, CDS, display symbol, an empty column,
                            // expiry text, strike text, then option type added after the key.
                            // Column 4 is the expiry text used for sorting below.
                            f_objListView.Items.Add("MCX-SX");
                            f_objListView.Items[nCount].SubItems.Add("CDS");
                            f_objListView.Items[nCount].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol));
                            f_objListView.Items[nCount].SubItems.Add("");
                            f_objListView.Items[nCount].SubItems.Add(strOriginalExpiryDate);//Original Expiry Date
                            f_objListView.Items[nCount].SubItems.Add(strStrikePrice);//Strike Price
                            // The key has eight fields: segment|instrumentType|1|FTCode|underlying
                            // id|option type|expiry seconds|strike. It uses the unscaled strike
                            // and raw seconds rather than the display strings.
                            f_objListView.Items[nCount].Name = objCTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|'
                                                        + objCTickerPlantMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString() + '|'
                                                        + "1" + '|'
                                                        + objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString() + '|'
                                                        + objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying.ToString() + '|'
                                                        + CCommonFunctions.RemoveTrailingNullChar(objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType) + '|'
                                                        + objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate.ToString() + '|'
                                                        + objCTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice.ToString();
                            // Rows whose option type is XX show an empty option-type column.
                            if (strOptionType == "XX")
                            {
                                strOptionType = "";
                            }
                            f_objListView.Items[nCount].SubItems.Add(strOptionType);
                            // Outside Alerts mode, create-portfolio rows carry ContractType as
                            // text in their Tag.
                            if (lstiewName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                            {

                                f_objListView.Items[nCount].Tag = ContractType.ToString();
                            }
                            // Same alert button as in the equity methods, keyed by the eight-field
                            // Name.
                            if ((lstiewName == "m_ListViewCreatePortfolio") && (m_strProfileType == "Alerts"))
                            {
                                Button btnAlert = new Button();
                                btnAlert.Size = new Size(25, 20);
                                btnAlert.FlatStyle = FlatStyle.Flat;
                                btnAlert.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.BackColor = m_ListViewCreatePortfolio.BackColor;
                                btnAlert.Image = TickerPlant_UI.Properties.Resources.Alert2;
                                btnAlert.AccessibleName = f_objListView.Items[nCount].Name;

                                m_ListViewCreatePortfolio.AddEmbeddedControl(btnAlert, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, nCount, DockStyle.None);
                            }
                            nCount = nCount + 1;
                        }
                    }
                }
            }
            //added as in portfolio search when same query executed twice, 
            //then there is no need for new timestamp , 
            if (lstiewName == "PortfolioSearch")
            {
                // nCount still equals the starting item count plus added rows, so 0 means the view
                // was empty before and nothing was added. Because a flag of 1 already returned at
                // entry, an empty result normally sets the flag, so the next call returns early
                // and clears it.
                if (nCount == 0)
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
                    // The static sorting flag is raised before the view is sorted on column 4, the
                    // expiry text, in ascending order.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }

        /// <summary>
        /// Replaces m_objColumnInfo with a new layout of Symbol (width 100) and Group (width 60) at
        /// positions 0 and 1 and passes it to both list views. In Alerts mode the create-portfolio
        /// view also gets a third, unnamed column for the alert buttons. The Display methods read
        /// MARKETWATCH_CLOSE_POS from this object, so this must run before rows are added in Alerts
        /// mode. Always returns 0.
        /// </summary>
        public short InitializeListViewControlColumns(CListViewControl f_objListViewControl)
        {
            m_objColumnInfo = new CColumnInfo();
            int nColIndex = 0;
            m_objColumnInfo.m_objColumnAttr[nColIndex].m_nType = 1;
            m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 100;
            m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Symbol");
            m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = HorizontalAlignment.Left;
            // Each column's index is recorded in m_objColumnPos before nColIndex is advanced, so
            // recorded positions follow the order in which columns are defined.
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS = nColIndex;
            nColIndex = nColIndex + 1;


            m_objColumnInfo.m_objColumnAttr[nColIndex].m_nType = 1;
            m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 60;
            m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("Group");
            m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = HorizontalAlignment.Left;
            m_objColumnInfo.m_objColumnPos.MARKETWATCH_SER_GROUP_POS = nColIndex;
            nColIndex = nColIndex + 1;

            // The selected-column count is 2 at this point.
            m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColIndex;

            // m_ListViewPortfolio receives the layout before the Alerts column is appended, while
            // the selected-column count is still 2, so its call covers only Symbol and Group.
            m_ListViewPortfolio.AddColumns(m_objColumnInfo, this.GetType().Name);     //The type of window calling this task assigned to Userwindow property
            if (m_strProfileType == "Alerts")
            {
                //Populating Close Alert button at the end
                m_objColumnInfo.m_objColumnAttr[nColIndex].m_nType = 1;
                // A width of 30 with an empty header leaves room for the 25-pixel alert buttons.
                // Its index, 2, becomes MARKETWATCH_CLOSE_POS.
                m_objColumnInfo.m_objColumnAttr[nColIndex].m_nWidth = 30;
                m_objColumnInfo.m_objColumnAttr[nColIndex].m_btName = System.Text.Encoding.ASCII.GetBytes("");
                m_objColumnInfo.m_objColumnAttr[nColIndex].m_Alignment = HorizontalAlignment.Center;
                m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS = nColIndex;
                // In Alerts mode the create-portfolio view switches full-row selection off and
                // check boxes on.
                m_ListViewCreatePortfolio.FullRowSelect = false;
                nColIndex = nColIndex + 1;
                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColIndex;
                m_ListViewCreatePortfolio.CheckBoxes = true;
                
                // Check-box changes on the create-portfolio view are routed to
                // m_ListViewCreatePortfolio_ItemChecked.
                m_ListViewCreatePortfolio.ItemChecked += new ItemCheckedEventHandler(m_ListViewCreatePortfolio_ItemChecked);
            }
            // The create-portfolio view gets three columns in Alerts mode and the same two as
            // m_ListViewPortfolio otherwise.
            m_ListViewCreatePortfolio.AddColumns(m_objColumnInfo,this.GetType().Name);     //The type of window calling this task assigned to Userwindow property
            return 0;
        }
    }
}
