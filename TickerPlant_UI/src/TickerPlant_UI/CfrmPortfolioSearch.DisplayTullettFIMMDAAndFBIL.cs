/*
 * Turns linked lists of instrument records from several market-data sources into rows of a
 * CListViewControl, one row for each record whose FT code is non-zero. Each method reads nodes by
 * index, casts them to its source's record type, and appends a seven-column row: source label,
 * group label, description, then blank fillers. Each row's Name is set to a pipe-separated key.
 * When the target list is m_ListViewCreatePortfolio and m_strProfileType is "Alerts", each new row
 * also gets an embedded flat alert button that carries the same key. The shared field
 * m_nExecutedFlag links calls: a Tullett method that leaves the "PortfolioSearch" list empty sets
 * it, and the next call to any method except the CCIL one clears it and adds nothing.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using System.Security.Principal;


using TickerPlant_Common;
using FennoRel;

using TorveZo;


namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>
        /// Appends one row for each CCIL CROMS record with a non-zero FT code. The description
        /// column is built from the instrument identifier, a label mapped from the instrument type,
        /// the REPO indicator, the settlement day and a two-character instrument indicator. Unlike
        /// the other methods here, it neither reads nor writes m_nExecutedFlag, so it always runs.
        /// </summary>
        private short DisplayCCILCROMSScripInfo(CLINKLIST f_objLinkListCCILCROMSScripInfo, CListViewControl f_objListView)
        {
            // Rows are only ever appended, so the starting Items.Count is the index the next new
            // row will get. l_nCount is then used to address that row through Items[l_nCount]. For
            // example, if the list already holds 3 rows, the first added row is Items[3].
            int l_nCount = f_objListView.Items.Count;
            // The control's Name decides whether alert buttons are embedded further down; only the
            // exact string "m_ListViewCreatePortfolio" qualifies.
            string l_strWindowName = f_objListView.Name;
            // GetNoOfNodes is evaluated again on every pass. An empty list adds no rows and the
            // method returns 0 with the view unchanged.
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListCCILCROMSScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListCCILCROMSScripInfo.GetNode(i_nCounter);
                TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo l_objCCILCROMSScripInfo = new TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo();

                // The cast throws InvalidCastException if a node is not a CCIL CROMS record, so
                // the caller must pass a list holding only that type.
                l_objCCILCROMSScripInfo = (TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo)l_objLinkListNodeValue;

                // Records with a zero FT code are skipped without touching l_nCount, so they leave
                // no gap in row indices.
                if (l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("CCIL");
                    // The group column is the fixed text "CROMS" whatever the instrument type; the
                    // mapped type label appears only inside the description.
                    f_objListView.Items[l_nCount].SubItems.Add("CROMS");
                      // Only the first two characters of the trimmed instrument indicator are
                      // kept. Substring(0, 2) throws ArgumentOutOfRangeException if fewer than two
                      // characters remain after trimming. The full indicator still goes into the
                      // row key.
                      string l_strpercent = CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator).Substring(0, 2);
                    DateTime l_dtMaturityDate = Convert.ToDateTime("01/01/1980");
                    l_dtMaturityDate = l_dtMaturityDate.AddSeconds(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate);
                    DateTime l_dtExpiryDate = l_dtMaturityDate.Date;
                    l_dtExpiryDate.ToString("ddMMMyyyy").ToUpper(); //do nothing
                    // The trimmed instrument identifier leads the description text.
                    string l_stInst = CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier);
                    int l_ninstrumnetType = l_objCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                    string l_strInstrumentType = "";
                    // Maps the header's instrument type to a description label: INST_GS gives
                    // "NDSOM" and INST_TB gives "CROMS". Any other value leaves the label empty,
                    // which produces a double space in the description.
                    switch (l_ninstrumnetType)
                    {
                        case ((int)InstrumentType.INST_GS):
                            {
                                l_strInstrumentType = "NDSOM";
                                break;
                            }
                        case ((int)InstrumentType.INST_TB):
                            {
                                l_strInstrumentType = "CROMS";
                                break;
                            }

                    }
                    
                    string l_strMarket = CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btMarketIndicator);

                    string l_strREPO = CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator);

                    string l_strBook = CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btBookIndicator);

                    // As with the instrument indicator, the settlement indicator is cut to two
                    // characters and must be at least that long.
                    string l_strSettlement = CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator).Substring(0, 2);

                    // Only "T1" and "T0" are rewritten, to "T+1" and "T+0". Every other prefix
                    // becomes an empty string, so an unknown code is hidden in the description,
                    // while the untrimmed indicator is still kept in the key.
                    if (l_strSettlement == "T1")
                    {
                        l_strSettlement = "T+1";
                    }
                    else if (l_strSettlement == "T0")
                    {
                        l_strSettlement = "T+0";
                    }
                    else
                        l_strSettlement = "";

                    string l_strCATEGORY = CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSymbolType);

                    string l_strSettlementPrice = "";
                    // The REPO indicator chooses the description format. "SPCL" appends the
                    // two-character instrument indicator, "FREE" does not, and any other value
                    // leaves the description empty. For example, identifier "X", type INST_GS,
                    // "SPCL", settlement "T1", indicator "AB" gives "X NDSOM SPCL T+1 AB".
                    if (l_strREPO == "SPCL")
                    {
                        l_strSettlementPrice = l_stInst + " " + l_strInstrumentType + " " + l_strREPO + " " + l_strSettlement + " " + l_strpercent;
                    }
                    else if (l_strREPO == "FREE")
                    {
                        l_strSettlementPrice = l_stInst + " " + l_strInstrumentType + " " + l_strREPO + " " + l_strSettlement;
                    }

                    // Description followed by four blanks makes seven columns in total, the same
                    // width as the rows the other methods add.
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSettlementPrice);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    // The key has eight pipe-separated fields: segment id, instrument type, the
                    // CCIL group value, FT code, instrument identifier, REPO indicator, settlement
                    // indicator and instrument indicator. The last three are the full trimmed
                    // strings, not the shortened display forms, so rows that share a display text
                    // can still have distinct keys.
                    f_objListView.Items[l_nCount].Name = (l_objCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objCCILCROMSScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)GROUP_TYPE.CCIL).ToString() + '|' + (l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier)) + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator)) + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator)) + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator));
                    // Alert buttons are added only when the target list has the create-portfolio
                    // name and the current profile type is "Alerts"; both tests are exact,
                    // case-sensitive string comparisons.
                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        // A 25 by 20 flat button whose border, checked, pressed and hover colours
                        // all equal the list's background, so only the Alert2 image stands out
                        // from the row.
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        // The button carries the row's key string in AccessibleName, copied after
                        // the key was assigned above.
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        // Placed in m_ListViewCreatePortfolio at the MARKETWATCH_CLOSE_POS column
                        // and row l_nCount, the index of the row just added.
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    // Advanced only after a row was added, keeping l_nCount equal to the index of
                    // the next appended row.
                    l_nCount = l_nCount + 1;

                }
            }
            // Returns 0 on every path; the return value carries no status.
            return 0;
        }

        #region DisplayTulletFOREXFwdScripInfo
        /// <summary>
        /// Appends a "TULLETT"/"FWD" row for each forward record with a non-zero FT code. This
        /// method and the other Tullett methods share the m_nExecutedFlag handshake: a pending flag
        /// makes a call clear it and add nothing, and a "PortfolioSearch" list left empty sets it
        /// for the next call.
        /// </summary>
        private short DisplayTulletFOREXFwdScripInfo(CLINKLIST f_objLinkListTulletFOREXFwdScripInfo, CListViewControl f_objListView)
        {
            // A flag of 1 from an earlier call is consumed here. It is reset to 0 and the method
            // returns before reading the list, so exactly one call is skipped for each time the
            // flag is set.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            // Starting from the current item count lets rows from several sources pile up in one
            // view; each call appends after whatever earlier calls added.
            int l_nCount = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListTulletFOREXFwdScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListTulletFOREXFwdScripInfo.GetNode(i_nCounter);
                TickerPlant_Tullett.CTickerPlantTullettScripInfo l_objTulletFOREXFwdScripInfo = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();
                l_objTulletFOREXFwdScripInfo = (TickerPlant_Tullett.CTickerPlantTullettScripInfo)l_objLinkListNodeValue;
                // The long description is shown in the description column, while the exchange
                // symbol is used in the key. It is read for every node, including those later
                // skipped for a zero FT code.
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                if (l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    // First column is the source label, second the Tullett group label.
                    f_objListView.Items.Add("TULLETT");
                    f_objListView.Items[l_nCount].SubItems.Add("FWD");
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSymbol);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    // The key has five pipe-separated fields: segment id, instrument type, the
                    // Tullett group value, FT code and trimmed exchange symbol.
                    f_objListView.Items[l_nCount].Name = (l_objTulletFOREXFwdScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objTulletFOREXFwdScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)TullettGroupType.FWD).ToString() + '|' + (l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol));

                    // This last blank is added after Name is set, giving seven columns in total:
                    // source, group, symbol and four blanks.
                    f_objListView.Items[l_nCount].SubItems.Add("");

                    // Same button rule as for CCIL rows: only the create-portfolio list under the
                    // "Alerts" profile gets embedded alert buttons.
                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    // Incremented only for rows actually added, so skipped zero-FT-code records do
                    // not shift later button rows.
                    l_nCount = l_nCount + 1;

                }
            }
            // l_nCount is still 0 only when the view started empty and no record had a non-zero FT
            // code. For the "PortfolioSearch" list that sets the flag, so the next call to any
            // flag-checking method here returns at once. For example, an empty search list plus an
            // all-zero list sets the flag, and the following call clears it without adding rows.
            if (l_strWindowName == "PortfolioSearch"&& l_nCount==0)
            {
                m_nExecutedFlag = 1;
            }
            return 0;
        }
        #endregion

        #region DisplayTullettForexSpotScripInfo
        /// <summary>
        /// Appends a "TULLETT"/"SPOT" row for each spot record with a non-zero FT code, following
        /// the same steps, column layout and flag handling as the forward method.
        /// </summary>
        private short DisplayTullettForexSpotScripInfo(CLINKLIST f_objLinkListTullettForexSpotScripInfo, CListViewControl f_objListView)
        {
            // Clears a pending flag and skips this call. The flag may have been set by a different
            // Tullett method, since all of them share the field.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int l_nCount = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListTullettForexSpotScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListTullettForexSpotScripInfo.GetNode(i_nCounter);
                TickerPlant_Tullett.CTickerPlantTullettScripInfo l_objTulletForexSpotScripInfo = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();
                l_objTulletForexSpotScripInfo = (TickerPlant_Tullett.CTickerPlantTullettScripInfo)l_objLinkListNodeValue;
                // As for forwards, the visible text is the long description and the key ends with
                // the exchange symbol.
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTulletForexSpotScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                if (l_objTulletForexSpotScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("TULLETT");
                    f_objListView.Items[l_nCount].SubItems.Add("SPOT");
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSymbol);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].Name = (l_objTulletForexSpotScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objTulletForexSpotScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)TullettGroupType.FWD).ToString() + '|' + (l_objTulletForexSpotScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objTulletForexSpotScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol));

                    f_objListView.Items[l_nCount].SubItems.Add("");

                    // Buttons again go to m_ListViewCreatePortfolio at row l_nCount, so their
                    // position depends on l_nCount matching the new row's index in that list.
                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    l_nCount = l_nCount + 1;

                }
            }
            // Sets the flag only for an empty "PortfolioSearch" view, never for the
            // create-portfolio list.
            if (l_strWindowName == "PortfolioSearch" && l_nCount == 0)
            {
                m_nExecutedFlag = 1;
            }
            return 0;
        }
        #endregion

        #region DisplayTulletBONDScripInfo
        /// <summary>
        /// Appends a "TULLETT"/"BOND" row for each bond record with a non-zero FT code. The key's
        /// third field is TullettGroupType.BOND; otherwise the steps match the forward method,
        /// including the flag handshake.
        /// </summary>
        private short DisplayTulletBONDScripInfo(CLINKLIST f_objLinkListTulletFOREXFwdScripInfo, CListViewControl f_objListView)
        {
            // Consumes a pending m_nExecutedFlag and returns 0 without reading the list.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int l_nCount = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListTulletFOREXFwdScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListTulletFOREXFwdScripInfo.GetNode(i_nCounter);
                TickerPlant_Tullett.CTickerPlantTullettScripInfo l_objTulletFOREXFwdScripInfo = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();

                // The node must be a Tullett record; any other type makes this cast throw.
                l_objTulletFOREXFwdScripInfo = (TickerPlant_Tullett.CTickerPlantTullettScripInfo)l_objLinkListNodeValue;
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                if (l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("TULLETT");
                    f_objListView.Items[l_nCount].SubItems.Add("BOND");
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSymbol);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    // The key takes the usual five fields, with the bond group value in third
                    // place.
                    f_objListView.Items[l_nCount].Name = (l_objTulletFOREXFwdScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objTulletFOREXFwdScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)TullettGroupType.BOND).ToString() + '|' + (l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objTulletFOREXFwdScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol));

                    f_objListView.Items[l_nCount].SubItems.Add("");

                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    l_nCount = l_nCount + 1;

                }
            }
            // An empty search view after this call sets the flag so the next flag-checking call is
            // skipped.
            if (l_strWindowName == "PortfolioSearch" && l_nCount == 0)
            {
                m_nExecutedFlag = 1;
            }
            return 0;
        }
        #endregion

        #region DisplayTullettMMScripInfo
        /// <summary>
        /// Appends a "TULLETT"/"MM" row for each money-market record with a non-zero FT code, using
        /// TullettGroupType.MM in the key and the same flag handling as the other Tullett methods.
        /// </summary>
        private short DisplayTullettMMScripInfo(CLINKLIST f_objLinkListTullettMMScripInfo, CListViewControl f_objListView)
        {
            // A flag left by an earlier empty search result makes this call a no-op apart from
            // resetting the flag.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int l_nCount = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListTullettMMScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListTullettMMScripInfo.GetNode(i_nCounter);
                TickerPlant_Tullett.CTickerPlantTullettScripInfo l_objTulletMMScripInfo = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();

                l_objTulletMMScripInfo = (TickerPlant_Tullett.CTickerPlantTullettScripInfo)l_objLinkListNodeValue;
                // The long description becomes the visible symbol; an all-null buffer yields an
                // empty description cell.
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTulletMMScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                if (l_objTulletMMScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("TULLETT");
                    f_objListView.Items[l_nCount].SubItems.Add("MM");
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSymbol);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    // Five-field key: segment id, instrument type, MM group value, FT code,
                    // exchange symbol.
                    f_objListView.Items[l_nCount].Name = (l_objTulletMMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objTulletMMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)TullettGroupType.MM).ToString() + '|' + (l_objTulletMMScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objTulletMMScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol));

                    f_objListView.Items[l_nCount].SubItems.Add("");

                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    l_nCount = l_nCount + 1;

                }
            }
            // Sets the flag under the same rule: list named "PortfolioSearch" and no rows in it
            // after this call.
            if (l_strWindowName == "PortfolioSearch" && l_nCount == 0)
            {
                m_nExecutedFlag = 1;
            }
            return 0;
        }
        #endregion

        #region DisplayTullettFXOptionScripInfo
        /// <summary>
        /// Appends a "TULLETT"/"FX OPTION" row for each FX option record with a non-zero FT code,
        /// using TullettGroupType.FX_OPTION in the key and sharing the same flag handshake.
        /// </summary>
        private short DisplayTullettFXOptionScripInfo(CLINKLIST f_objLinkListTullettFXOptionScripInfo, CListViewControl f_objListView)
        {
            // Resets a pending flag and returns 0 without adding rows.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int l_nCount = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListTullettFXOptionScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListTullettFXOptionScripInfo.GetNode(i_nCounter);
                TickerPlant_Tullett.CTickerPlantTullettScripInfo l_objTulletFXOptionScripInfo = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();

                l_objTulletFXOptionScripInfo = (TickerPlant_Tullett.CTickerPlantTullettScripInfo)l_objLinkListNodeValue;
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objTulletFXOptionScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);
                if (l_objTulletFXOptionScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("TULLETT");
                    f_objListView.Items[l_nCount].SubItems.Add("FX OPTION");
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSymbol);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    // The key is built from the header's segment id and instrument type, the FX
                    // option group value, the FT code and the trimmed exchange symbol.
                    f_objListView.Items[l_nCount].Name = (l_objTulletFXOptionScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objTulletFXOptionScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)TullettGroupType.FX_OPTION).ToString() + '|' + (l_objTulletFXOptionScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objTulletFXOptionScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol));

                    f_objListView.Items[l_nCount].SubItems.Add("");

                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    l_nCount = l_nCount + 1;

                }
            }
            // Leaves the flag at 0 unless the search view is still empty, in which case it is set
            // to 1 for the next call.
            if (l_strWindowName == "PortfolioSearch" && l_nCount == 0)
            {
                m_nExecutedFlag = 1;
            }
            return 0;
        }
        #endregion

        #region DisplayFIMMDABenchmarkIndexScripInfo
        /// <summary>
        /// Appends a "FIMMDA"/"Benchmark Index" row for each FIMMDA record with a non-zero FT code.
        /// It clears and obeys a pending m_nExecutedFlag but never sets it, so an empty result here
        /// does not skip the next call.
        /// </summary>
        private short DisplayFIMMDABenchmarkIndexScripInfo(CLINKLIST f_objLinkListFIMMDABenchmarkIndexScripInfo, CListViewControl f_objListView)
        {
            // A flag set by a Tullett method also makes this call return without adding rows.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int l_nCount = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListFIMMDABenchmarkIndexScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListFIMMDABenchmarkIndexScripInfo.GetNode(i_nCounter);
                TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo l_objFIMMDABenchmarkIndexScripInfo = new TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo();

                l_objFIMMDABenchmarkIndexScripInfo = (TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo)l_objLinkListNodeValue;
                // The same trimmed symbol is used both as the visible description and as the key's
                // last field.
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol);
                if (l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("FIMMDA");
                    f_objListView.Items[l_nCount].SubItems.Add("Benchmark Index");
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSymbol);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    // The key's third field is the FIMMDA group value from GROUP_TYPE rather than
                    // a Tullett group value.
                    f_objListView.Items[l_nCount].Name = (l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)GROUP_TYPE.FIMMDA).ToString() + '|' + (l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objFIMMDABenchmarkIndexScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol));

                    f_objListView.Items[l_nCount].SubItems.Add("");

                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    l_nCount = l_nCount + 1;

                }
            }
            // Always returns 0, and unlike the Tullett methods leaves m_nExecutedFlag at 0 after a
            // full run.
            return 0;
        }
        #endregion
        
        #region DisplayFBILBenchmarkIndexScripInfo
        /// <summary>
        /// Appends an "FBIL"/"Benchmark Index" row for each FBIL record with a non-zero FT code.
        /// Like the FIMMDA method, it only clears and obeys m_nExecutedFlag and never sets it.
        /// </summary>
        private short DisplayFBILBenchmarkIndexScripInfo(CLINKLIST f_objLinkListFBILBenchmarkIndexScripInfo, CListViewControl f_objListView)
        {
            // Consumes a pending flag and skips this call entirely.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            int l_nCount = f_objListView.Items.Count;
            string l_strWindowName = f_objListView.Name;
            for (int i_nCounter = 0; i_nCounter < (f_objLinkListFBILBenchmarkIndexScripInfo.GetNoOfNodes()); i_nCounter++)
            {
                object l_objLinkListNodeValue = f_objLinkListFBILBenchmarkIndexScripInfo.GetNode(i_nCounter);
                TickerPlant_FBIL.CTickerPlantFBILScripInfo l_objFBILBenchmarkIndexScripInfo = new TickerPlant_FBIL.CTickerPlantFBILScripInfo();

                l_objFBILBenchmarkIndexScripInfo = (TickerPlant_FBIL.CTickerPlantFBILScripInfo)l_objLinkListNodeValue;
                // The symbol description is what the user sees; the shorter symbol field goes into
                // the key below.
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objFBILBenchmarkIndexScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbolDescription);
                if (l_objFBILBenchmarkIndexScripInfo.m_objTickerPlantFBILScripDetail.m_nFTCode != 0)
                {
                    f_objListView.Items.Add("FBIL");
                    f_objListView.Items[l_nCount].SubItems.Add("Benchmark Index");
                    f_objListView.Items[l_nCount].SubItems.Add(l_strSymbol);
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    f_objListView.Items[l_nCount].SubItems.Add("");
                    // Five-field key ending with the trimmed FBIL symbol, with the FBIL group
                    // value from GROUP_TYPE in third place.
                    f_objListView.Items[l_nCount].Name = (l_objFBILBenchmarkIndexScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId).ToString() + '|' + (l_objFBILBenchmarkIndexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType).ToString() + '|' + ((Int16)GROUP_TYPE.FBIL).ToString() + '|' + (l_objFBILBenchmarkIndexScripInfo.m_objTickerPlantFBILScripDetail.m_nFTCode).ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(l_objFBILBenchmarkIndexScripInfo.m_objTickerPlantFBILScripDetail.m_btSymbol));

                    f_objListView.Items[l_nCount].SubItems.Add("");

                    if (l_strWindowName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button l_btnSet = new Button();
                        l_btnSet.Size = new Size(25, 20);
                        l_btnSet.FlatStyle = FlatStyle.Flat;
                        FlatButtonAppearance l_objButtonAppearance = l_btnSet.FlatAppearance;
                        l_objButtonAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_objButtonAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        l_btnSet.Image = global::TickerPlant_UI.Properties.Resources.Alert2;
                        l_btnSet.AccessibleName = f_objListView.Items[l_nCount].Name;
                        l_btnSet.Click += new EventHandler(l_BtnSet_Click);
                        m_ListViewCreatePortfolio.AddEmbeddedControl(l_btnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nCount, DockStyle.None);

                    }
                    l_nCount = l_nCount + 1;

                }
            }
            // Returns 0 whether or not any rows were added.
            return 0;
        }
        #endregion
    }
}
