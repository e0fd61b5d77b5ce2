using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;

namespace TickerPlant_UI
{
    /// <summary>
    /// The search request the form builds from its fields (FillPortfolioInfo, which every search, symbol and
    /// expiry lookup hands to the host), and the NSE and MCX-SX debt rows of a search reply (FillData's
    /// NSE cases), written the way the form's other Display*ScripInfo methods list their rows: exchange,
    /// instrument type, symbol, series, expiry, strike, option type; the row key segment|instrument type|1|
    /// FT code|..., as the main program's market watch and GetProfileData read it.
    /// </summary>
    public partial class CfrmPortfolioSearch
    {
        /// <summary>
        /// Fills the search request from the form: the segment of the selected exchange (as the segment
        /// privileges number it), the instrument type within it, the symbol text and the "starts with" box,
        /// the series/group, the selected expiry, option type and contract type, the index and sector
        /// filters (their FT code and sector code through the host's lookups) and the profile kind.
        /// Returns -1 when no exchange is selected or the exchange is not one the user may see.
        /// </summary>
        private short FillPortfolioInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            string l_strExchange = m_ComboExchange.Text;
            string l_strInstrumentType = m_ComboInstrumentType.Text;
            if (l_strExchange == "")
                return -1;

            int l_nSegmentId = m_objTickerPlantSegmentAllowed.GetSegmentId(l_strExchange);
            if (l_strExchange == Constants.CONSTNSECUR)
                l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency;
            else if (l_strExchange == Constants.CONSTNSECOM)
                l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECOM;
            else if (l_strExchange == Constants.CONSTBSECOM)
                l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM;
            else if (l_strExchange == Constants.CONSTFBIL)
                l_nSegmentId = (int)ENUM_TICKERPLANT_SEGMENT_ID.FBIL;
            if (l_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.INVD_SEGMENT_ID)
                return -1;

            f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = l_nSegmentId;
            f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = GetSearchInstrumentType(l_nSegmentId, l_strInstrumentType);

            f_objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxSymbol.Text);
            // an insurance (or mutual fund) search names the company and the policy (scheme) or ALL of the panel they
            // share, which the host reads as the symbol detail and the code
            if (l_strExchange == "INSURANCE" || l_strExchange == "Mutual Fund")
            {
                f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)eINSURANCEInstrumentType.INSURANCE;
                f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo = System.Text.Encoding.ASCII.GetBytes(m_ComboInsuranceCompany.Text);
                f_objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboPolicyName.Text);
            }
            f_objLorvaDexPortFolioInfo.m_btSeries = System.Text.Encoding.ASCII.GetBytes(m_TxtBoxGroupSeries.Text);
            f_objLorvaDexPortFolioInfo.m_bStartWith = m_ChkStartsWith.Checked;
            f_objLorvaDexPortFolioInfo.m_nSearchOrRetrieve = -1;
            f_objLorvaDexPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboInstrument.Text);
            f_objLorvaDexPortFolioInfo.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboOptionType.Text == "ALL" ? "" : m_ComboOptionType.Text);
            f_objLorvaDexPortFolioInfo.m_nContractType = m_ChkBoxContractType.Checked ? m_ComboContractType.SelectedIndex + 1 : 0;
            if (m_strProfileType == "Bulk Deal")
                f_objLorvaDexPortFolioInfo.m_bIsBulkDealProfile = true;
            if (m_strProfileType == "Ticker")
                f_objLorvaDexPortFolioInfo.m_bIsTickerProfile = true;

            // The expiry combo shows "dd MMM yyyy" ("MMM yyyy" for DCE) counted in seconds from 1980 (1970 for
            // MCX and MCX-SX), as FillExpiryDate writes it; "ALL" or nothing means every expiry. An NSE spread
            // shows its two months, whose expiries FillExpiryDate keeps in m_objExpiryDates.
            f_objLorvaDexPortFolioInfo.m_nExpiryDate = 0;
            string l_strExpiry = m_ComboExpiryDates.Enabled ? m_ComboExpiryDates.Text : "";
            if (m_objExpiryDates.ContainsKey(l_strExpiry))
            {
                string[] l_strExpiries = m_objExpiryDates[l_strExpiry].ToString().Split('|');
                f_objLorvaDexPortFolioInfo.m_nExpiryDate1 = Convert.ToInt32(l_strExpiries[0]);
                f_objLorvaDexPortFolioInfo.m_nExpiryDate2 = Convert.ToInt32(l_strExpiries[1]);
            }
            else if (l_strExpiry != "" && l_strExpiry != "ALL")
            {
                DateTime l_dtBase = (l_strExchange == "MCX" || l_strExchange == "MCX-SX") ? new DateTime(1970, 1, 1) : new DateTime(1980, 1, 1);
                DateTime l_dtExpiry;
                if (DateTime.TryParseExact(l_strExpiry, new string[] { "dd MMM yyyy", "MMM yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out l_dtExpiry))
                    f_objLorvaDexPortFolioInfo.m_nExpiryDate = (int)(l_dtExpiry - l_dtBase).TotalSeconds;
            }

            // The index and sector filters: "ALL" (or a hidden combo) means none.
            f_objLorvaDexPortFolioInfo.m_nIndexFTCode = 0;
            f_objLorvaDexPortFolioInfo.m_nSecCode = 0;
            if (m_ComboIndex.Enabled && m_ComboIndex.Text != "" && m_ComboIndex.Text != CUIConstants.VIEW_ALL)
            {
                if (l_strExchange == Constants.CONSTBSE && m_eventGetGarnoTecMasterRecord != null)
                {
                    TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objIndex = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
                    m_eventGetGarnoTecMasterRecord(m_ComboIndex.Text, ref l_objIndex);
                    f_objLorvaDexPortFolioInfo.m_nIndexFTCode = l_objIndex.m_objTerminalGarnoTecMaster.m_nFTCode;
                }
                else if (l_strExchange == Constants.CONSTNSE && m_eventGetNSEEQIndexMasterRecord != null)
                {
                    CTickerPlantNSEEQIndexMasterInfo l_objIndex = new CTickerPlantNSEEQIndexMasterInfo();
                    m_eventGetNSEEQIndexMasterRecord(m_ComboIndex.Text, ref l_objIndex);
                    f_objLorvaDexPortFolioInfo.m_nIndexFTCode = l_objIndex.m_objIndexMasterRecord.m_nFTCode;
                }
                else if (l_strExchange == Constants.CONSTMCXSX && m_eventGetMCXSEEQIndexMasterRecord != null)
                {
                    CTickerPlantMCXSEEQIndexMasterInfo l_objIndex = new CTickerPlantMCXSEEQIndexMasterInfo();
                    m_eventGetMCXSEEQIndexMasterRecord(m_ComboIndex.Text, ref l_objIndex);
                    f_objLorvaDexPortFolioInfo.m_nIndexFTCode = l_objIndex.m_objIndexMasterRecord.m_nFTCode;
                }
                else if (l_strExchange == Constants.CONSTFIMMDA && m_eventGetFIMMDAIndexNameFTCode != null)
                {
                    int l_nFTCode = 0;
                    m_eventGetFIMMDAIndexNameFTCode(m_ComboIndex.Text, ref l_nFTCode);
                    f_objLorvaDexPortFolioInfo.m_nIndexFTCode = l_nFTCode;
                }
                else if (l_strExchange == Constants.CONSTFBIL && m_eventGetFBILIndexNameFTCode != null)
                {
                    int l_nFTCode = 0;
                    m_eventGetFBILIndexNameFTCode(m_ComboIndex.Text, ref l_nFTCode);
                    f_objLorvaDexPortFolioInfo.m_nIndexFTCode = l_nFTCode;
                }
            }
            if (m_ComboSector.Enabled && m_ComboSector.Text != "" && m_ComboSector.Text != CUIConstants.VIEW_ALL && m_eventGetSectorCode != null)
            {
                int l_nSectorCode = -1;
                m_eventGetSectorCode(m_ComboSector.Text, ref l_nSectorCode);
                f_objLorvaDexPortFolioInfo.m_nSecCode = l_nSectorCode;
            }
            return 0;
        }

        /// <summary>
        /// The instrument type the feed gives the instrument type shown in the form's combo (the names of
        /// Constants.CONSTInstType*), within the segment: equity 1 (MCX-SX 3), NSE F&amp;O 2 and its spread 8,
        /// WDM 4, corporate bonds 5, debt 6 (MCX-SX 5), spot 2, interest rate 2, forward 1, TDR 6, LME metal 1,
        /// steel 3; futures and options and anything else 1.
        /// </summary>
        private int GetSearchInstrumentType(int f_nSegmentId, string f_strInstrumentType)
        {
            bool l_bNSE = f_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE;
            bool l_bMCXSX = f_nSegmentId == (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX;
            switch (f_strInstrumentType)
            {
                case Constants.CONSTInstTypeEquity:
                    return l_bMCXSX ? (int)eMCXSXType.EQ : (int)eNSEEQInstrumentCode.EQ;
                case Constants.CONSTInstTypeFANDO:
                    return l_bNSE ? (int)eNSEFAOInstrumentCode.FUT : 1;
                case Constants.CONSTInstTypeSPREAD:
                    return l_bNSE ? (int)eNSEFAOInstrumentCode.SPD : 1;
                case Constants.CONSTInstTypeWDM:
                    return (int)eNSEFAOInstrumentCode.WDM;
                case Constants.CONSTInstTypeCorpBond:
                    return (int)eNSEFAOInstrumentCode.CORPBOND;
                case Constants.CONSTInstTypeDEBT:
                    return l_bMCXSX ? (int)eMCXSXType.DEBT : (int)eNSEFAOInstrumentCode.DEBT;
                case Constants.CONSTInstTypeSpot:
                case Constants.CONSTInstTypeIRD:
                    return 2;
                case Constants.CONSTInstTypeTDR:
                    return (int)eINTL_FOREXInstrumentType.TDR;
                case Constants.CONSTInstTypeSTEEL:
                    return (int)eLMEInstrumentType.LME_STEEL;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Adds one row to the list in the form's columns and, in an alert profile's list, its alert button.
        /// Returns the row's index.
        /// </summary>
        private int AddSearchRow(CListViewControl f_objListView, string f_strExchange, string f_strInstrumentType, string f_strSymbol,
            string f_strSeries, string f_strExpiry, string f_strStrike, string f_strOptionType, string f_strKey)
        {
            int l_nRow = f_objListView.Items.Count;
            f_objListView.Items.Add(f_strExchange);
            f_objListView.Items[l_nRow].SubItems.Add(f_strInstrumentType);
            f_objListView.Items[l_nRow].SubItems.Add(f_strSymbol);
            f_objListView.Items[l_nRow].SubItems.Add(f_strSeries);
            f_objListView.Items[l_nRow].SubItems.Add(f_strExpiry);
            f_objListView.Items[l_nRow].SubItems.Add(f_strStrike);
            f_objListView.Items[l_nRow].SubItems.Add(f_strOptionType);
            f_objListView.Items[l_nRow].Name = f_strKey;
            if (f_objListView.Name == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
            {
                Button l_objButton = new Button();
                l_objButton.Size = new Size(25, 20);
                l_objButton.FlatStyle = FlatStyle.Flat;
                l_objButton.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                l_objButton.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                l_objButton.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                l_objButton.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                l_objButton.BackColor = m_ListViewCreatePortfolio.BackColor;
                l_objButton.Image = TickerPlant_UI.Properties.Resources.Alert2;
                l_objButton.AccessibleName = f_strKey;
                l_objButton.Click += new EventHandler(l_BtnSet_Click);
                m_ListViewCreatePortfolio.AddEmbeddedControl(l_objButton, (int)m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRow, DockStyle.None);
            }
            return l_nRow;
        }

        /// <summary>
        /// A contract's expiry (seconds from 1 Jan 1980) as the form shows it ("ddMMMyyyy"); blank when 0.
        /// </summary>
        private static string GetExpiryText(int f_nExpiryDate)
        {
            if (f_nExpiryDate == 0)
                return "";
            return new DateTime(1980, 1, 1).AddSeconds(f_nExpiryDate).ToString("ddMMMyyyy", CultureInfo.InvariantCulture).ToUpper();
        }

        /// <summary>
        /// In the search list of a futures and options search, the Tag holds the contract type picked in the
        /// contract type combo (near 1, next 2, far 3), as the other F&amp;O rows of the form do; rows of the
        /// create list of a non-alert profile hold the form's ContractType as text.
        /// </summary>
        private void SetContractTypeTag(CListViewControl f_objListView, int f_nRow)
        {
            if (f_objListView == m_ListViewPortfolio && m_ChkBoxContractType.Checked && m_ComboContractType.SelectedIndex >= 0)
                f_objListView.Items[f_nRow].Tag = m_ComboContractType.SelectedIndex + 1;
            else if (f_objListView == m_ListViewCreatePortfolio && m_strProfileType != "Alerts")
                f_objListView.Items[f_nRow].Tag = ContractType.ToString();
        }

        /// <summary>
        /// NSE equity: scrips (key ...|FT code|series|N, as the NSE rows of the other portfolio window),
        /// indices (third field 2) and, except for a ticker profile, the market breadth indicators.
        /// </summary>
        private short DisplayNSEEQScripInfo(CLINKLIST f_objLinkListNSEEQScripInfo, CListViewControl f_objListView)
        {
            for (int l_nNode = 0; l_nNode < f_objLinkListNSEEQScripInfo.GetNoOfNodes(); l_nNode++)
            {
                object l_objNode = f_objLinkListNSEEQScripInfo.GetNode(l_nNode);
                if (l_objNode is CTickerPlantNSEEQScripInfo)
                {
                    CTickerPlantNSEEQScripInfo l_objScrip = (CTickerPlantNSEEQScripInfo)l_objNode;
                    if (l_objScrip.m_objScripDetail.m_nFTCode == 0)
                        continue;
                    string l_strSeries = CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btSeries);
                    AddSearchRow(f_objListView, "NSE", "EQUITY", CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btSymbol),
                        l_strSeries, "", "", "",
                        l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                        + '|' + (int)FeedInstrumentType.eSCRIP + '|' + l_objScrip.m_objScripDetail.m_nFTCode.ToString() + '|' + l_strSeries + '|' + 'N');
                }
                else if (l_objNode is CTickerPlantNSEEQIndexMasterInfo)
                {
                    CTickerPlantNSEEQIndexMasterInfo l_objIndex = (CTickerPlantNSEEQIndexMasterInfo)l_objNode;
                    if (l_objIndex.m_objIndexMasterRecord.m_nFTCode == 0)
                        continue;
                    AddSearchRow(f_objListView, "NSE", "EQUITY", CCommonFunctions.RemoveTrailingNullChar(l_objIndex.m_objIndexMasterRecord.m_btIndexName),
                        "", "", "", "",
                        l_objIndex.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objIndex.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                        + '|' + (int)FeedInstrumentType.eINDEX + '|' + l_objIndex.m_objIndexMasterRecord.m_nFTCode.ToString());
                }
                else if (l_objNode is CTickerPlantEquityMarketBreadthIndicatorInfo && m_strProfileType != "Ticker")
                {
                    CTickerPlantEquityMarketBreadthIndicatorInfo l_objBreadth = (CTickerPlantEquityMarketBreadthIndicatorInfo)l_objNode;
                    if (l_objBreadth.m_nFTCode == 0)
                        continue;
                    string l_strSeries = CCommonFunctions.RemoveTrailingNullChar(l_objBreadth.m_btSeries);
                    AddSearchRow(f_objListView, "NSE", "EQUITY", CCommonFunctions.RemoveTrailingNullChar(l_objBreadth.m_btSymbol),
                        l_strSeries, "", "", "",
                        l_objBreadth.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objBreadth.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                        + '|' + (int)FeedInstrumentType.eSCRIP + '|' + l_objBreadth.m_nFTCode.ToString() + '|' + l_strSeries + '|' + 'N');
                }
            }
            return 0;
        }

        /// <summary>
        /// NSE futures and options: instrument name, symbol, expiry, strike (in rupees: the feed sends
        /// paise) and option type; key ...|FT code|symbol.
        /// </summary>
        private short DisplayNSEFAOScripInfo(CLINKLIST f_objLinkListNSEFAOScripInfo, CListViewControl f_objListView)
        {
            for (int l_nNode = 0; l_nNode < f_objLinkListNSEFAOScripInfo.GetNoOfNodes(); l_nNode++)
            {
                CTickerPlantNSEFAOScripInfo l_objScrip = f_objLinkListNSEFAOScripInfo.GetNode(l_nNode) as CTickerPlantNSEFAOScripInfo;
                if (l_objScrip == null || l_objScrip.m_objTickerPlantScripDetail.m_nFTCode == 0)
                    continue;
                CTickerPlantNSEFAOScripDetail l_objDetail = l_objScrip.m_objTickerPlantScripDetail;
                string l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btSymbol);
                string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btOptionType).Trim();
                string l_strStrike = (l_strOptionType == "" || l_strOptionType == "XX") ? "" : (l_objDetail.m_nStrikePrice / 100.0).ToString("0.00");
                int l_nRow = AddSearchRow(f_objListView, "NSE", CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btInstrumentName), l_strSymbol,
                    "", GetExpiryText(l_objDetail.m_nExpiryDate), l_strStrike, l_strOptionType == "XX" ? "" : l_strOptionType,
                    l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                    + '|' + (int)FeedInstrumentType.eSCRIP + '|' + l_objDetail.m_nFTCode.ToString() + '|' + l_strSymbol);
                SetContractTypeTag(f_objListView, l_nRow);
            }
            return 0;
        }

        /// <summary>
        /// NSE F&amp;O spreads: the two legs' symbol and expiry months; key ...|first leg's FT code|second's.
        /// </summary>
        private short DisplayNSEFAOSpreadScripInfo(CLINKLIST f_objLinkListNSEFAOSpreadScripInfo, CListViewControl f_objListView)
        {
            for (int l_nNode = 0; l_nNode < f_objLinkListNSEFAOSpreadScripInfo.GetNoOfNodes(); l_nNode++)
            {
                CTickerPlantNSEFAOASpreadScripInfo l_objScrip = f_objLinkListNSEFAOSpreadScripInfo.GetNode(l_nNode) as CTickerPlantNSEFAOASpreadScripInfo;
                if (l_objScrip == null || l_objScrip.m_objNSEFAOSpreadScripDetail.m_nFTCode1 == 0)
                    continue;
                CTickerPlantNSEFAOSpreadScripDetail l_objDetail = l_objScrip.m_objNSEFAOSpreadScripDetail;
                AddSearchRow(f_objListView, "NSE", "SPREAD", CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btSymbol1),
                    "", GetExpiryText(l_objDetail.m_nExpiryDate1) + "-" + GetExpiryText(l_objDetail.m_nExpiryDate2), "", "",
                    l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                    + '|' + (int)FeedInstrumentType.eSCRIP + '|' + l_objDetail.m_nFTCode1.ToString() + '|' + l_objDetail.m_nFTCode2.ToString());
            }
            return 0;
        }

        /// <summary>
        /// NSE wholesale debt market: symbol and security type; key ...|FT code.
        /// </summary>
        private short DisplayNSEWDMScripInfo(CLINKLIST f_objLinkListNSEWDMScripInfo, CListViewControl f_objListView)
        {
            for (int l_nNode = 0; l_nNode < f_objLinkListNSEWDMScripInfo.GetNoOfNodes(); l_nNode++)
            {
                CTickerPlantNSEWDMScripInfo l_objScrip = f_objLinkListNSEWDMScripInfo.GetNode(l_nNode) as CTickerPlantNSEWDMScripInfo;
                if (l_objScrip == null || l_objScrip.m_objScripDetail.m_nFTCode == 0)
                    continue;
                AddSearchRow(f_objListView, "NSE", "WDM", CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btSymbol),
                    CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btSecurityType), "", "", "",
                    l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                    + '|' + (int)FeedInstrumentType.eSCRIP + '|' + l_objScrip.m_objScripDetail.m_nFTCode.ToString());
            }
            return 0;
        }

        /// <summary>
        /// NSE corporate bonds: the FIMMDA symbol and ISIN; key ...|FT code.
        /// </summary>
        private short DisplayNSECORPBONDScripInfo(CLINKLIST f_objLinkListNSECORPBONDScripInfo, CListViewControl f_objListView)
        {
            for (int l_nNode = 0; l_nNode < f_objLinkListNSECORPBONDScripInfo.GetNoOfNodes(); l_nNode++)
            {
                CTickerPlantNSECORPBONDScripInfo l_objScrip = f_objLinkListNSECORPBONDScripInfo.GetNode(l_nNode) as CTickerPlantNSECORPBONDScripInfo;
                if (l_objScrip == null || l_objScrip.m_objScripDetail.m_nFTCode == 0)
                    continue;
                AddSearchRow(f_objListView, "NSE", "CORP BOND", CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btFIMSymbol),
                    CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btISIN), "", "", "",
                    l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                    + '|' + (int)FeedInstrumentType.eSCRIP + '|' + l_objScrip.m_objScripDetail.m_nFTCode.ToString());
            }
            return 0;
        }

        /// <summary>
        /// MCX-SX debt: instrument code and series; key ...|FT code|series, as its equity rows.
        /// </summary>
        private short DisplayMCXSEDEBTScripInfo(CLINKLIST f_objLinkListMCXSEDEBTScripInfo, CListViewControl f_objListView)
        {
            for (int l_nNode = 0; l_nNode < f_objLinkListMCXSEDEBTScripInfo.GetNoOfNodes(); l_nNode++)
            {
                CTickerPlantMCXSEDEBTScripInfo l_objScrip = f_objLinkListMCXSEDEBTScripInfo.GetNode(l_nNode) as CTickerPlantMCXSEDEBTScripInfo;
                if (l_objScrip == null || l_objScrip.m_objScripDetail.m_nFTCode == 0)
                    continue;
                string l_strSeries = CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btInstrumentSeries);
                AddSearchRow(f_objListView, "MCX-SX", "DEBT", CCommonFunctions.RemoveTrailingNullChar(l_objScrip.m_objScripDetail.m_btInstrumentCode),
                    l_strSeries, "", "", "",
                    l_objScrip.m_objTickerPlantMsgHeader.m_nSegmentId.ToString() + '|' + l_objScrip.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString()
                    + '|' + (int)FeedInstrumentType.eSCRIP + '|' + l_objScrip.m_objScripDetail.m_nFTCode.ToString() + '|' + l_strSeries);
            }
            return 0;
        }
    }
}
