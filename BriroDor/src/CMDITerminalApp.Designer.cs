namespace BriroDor
{
    partial class CMDITerminalApp
    {
        private void InitializeComponentPart4()
        {
            // 
            // m_MenuItemCompareFunds
            // 
            this.m_MenuItemCompareFunds.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemCompareFunds.Size = new System.Drawing.Size(215, 22);
            this.m_MenuItemCompareFunds.Text = "Compare F&unds";
            this.m_MenuItemCompareFunds.Click += new System.EventHandler(this.m_MenuItemCompareFunds_Click);
            // 
            // m_MenuItemInsurance
            // 
            this.m_MenuItemInsurance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemNAVReport,
            this.m_ToolStripMenuItemInsuranceRankings,
            this.m_ToolStripMenuItemLifeInsurersfirstYrPremium,
            this.m_MenuItemProfileBasedInsurance,
            this.m_ToolStripMenuItemComparePolicies});
            this.m_MenuItemInsurance.Name = "m_MenuItemInsurance";
            this.m_MenuItemInsurance.Size = new System.Drawing.Size(70, 20);
            this.m_MenuItemInsurance.Text = "Ins&urance";
            // 
            // m_ToolStripMenuItemNAVReport
            // 
            this.m_ToolStripMenuItemNAVReport.Name = "m_ToolStripMenuItemNAVReport";
            this.m_ToolStripMenuItemNAVReport.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemNAVReport.Text = "NAV Report";
            this.m_ToolStripMenuItemNAVReport.Click += new System.EventHandler(this.m_ToolStripMenuItemNAVReport_Click);
            // 
            // m_ToolStripMenuItemInsuranceRankings
            // 
            this.m_ToolStripMenuItemInsuranceRankings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemInsurenceTopGainer,
            this.m_ToolStripMenuItemInsurenceTopLoosers});
            this.m_ToolStripMenuItemInsuranceRankings.Name = "m_ToolStripMenuItemInsuranceRankings";
            this.m_ToolStripMenuItemInsuranceRankings.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemInsuranceRankings.Text = "Rankings";
            // 
            // m_ToolStripMenuItemInsurenceTopGainer
            // 
            this.m_ToolStripMenuItemInsurenceTopGainer.Image = global::BriroDor.Properties.Resources.thumb_up;
            this.m_ToolStripMenuItemInsurenceTopGainer.Name = "m_ToolStripMenuItemInsurenceTopGainer";
            this.m_ToolStripMenuItemInsurenceTopGainer.Size = new System.Drawing.Size(122, 22);
            this.m_ToolStripMenuItemInsurenceTopGainer.Text = "Gainers";
            this.m_ToolStripMenuItemInsurenceTopGainer.Click += new System.EventHandler(this.m_ToolStripMenuItemInsurenceTopGainer_Click);
            // 
            // m_ToolStripMenuItemInsurenceTopLoosers
            // 
            this.m_ToolStripMenuItemInsurenceTopLoosers.Image = global::BriroDor.Properties.Resources.thumb;
            this.m_ToolStripMenuItemInsurenceTopLoosers.Name = "m_ToolStripMenuItemInsurenceTopLoosers";
            this.m_ToolStripMenuItemInsurenceTopLoosers.Size = new System.Drawing.Size(122, 22);
            this.m_ToolStripMenuItemInsurenceTopLoosers.Text = "Laggards";
            this.m_ToolStripMenuItemInsurenceTopLoosers.Click += new System.EventHandler(this.m_ToolStripMenuItemInsurenceTopLoosers_Click);
            // 
            // m_ToolStripMenuItemLifeInsurersfirstYrPremium
            // 
            this.m_ToolStripMenuItemLifeInsurersfirstYrPremium.Name = "m_ToolStripMenuItemLifeInsurersfirstYrPremium";
            this.m_ToolStripMenuItemLifeInsurersfirstYrPremium.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemLifeInsurersfirstYrPremium.Text = "Life Insurers 1st Yr Premium";
            this.m_ToolStripMenuItemLifeInsurersfirstYrPremium.Click += new System.EventHandler(this.m_ToolStripMenuItemLifeInsurersfirstYrPremium_Click);
            // 
            // m_MenuItemProfileBasedInsurance
            // 
            this.m_MenuItemProfileBasedInsurance.Name = "m_MenuItemProfileBasedInsurance";
            this.m_MenuItemProfileBasedInsurance.Size = new System.Drawing.Size(221, 22);
            this.m_MenuItemProfileBasedInsurance.Text = "Portfolio";
            this.m_MenuItemProfileBasedInsurance.Click += new System.EventHandler(this.m_MenuItemProfileBasedInsurance_Click);
            // 
            // m_ToolStripMenuItemComparePolicies
            // 
            this.m_ToolStripMenuItemComparePolicies.Name = "m_ToolStripMenuItemComparePolicies";
            this.m_ToolStripMenuItemComparePolicies.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemComparePolicies.Text = "Compare Policies";
            this.m_ToolStripMenuItemComparePolicies.Click += new System.EventHandler(this.m_ToolStripMenuItemComparePolicies_Click);
            // 
            // m_MenuItemNews
            // 
            this.m_MenuItemNews.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemTickerwireAndProfiled,
            this.m_MenuItemDowJonesNews,
            this.m_MenuItemPTINews,
            this.m_MenuItemAgriWatchNews,
            this.m_MenuItemBSENews,
            this.m_MenuItemMoneyLifeNews,
            this.m_MenuItemCMOTSNews,
            this.m_MenuItemAllNews,
            this.m_MenuItemFilterManager,
            this.newsGridViewToolStripMenuItem,
            this.m_MenuItemNewsAlerts,
            this.rSSFeedToolStripMenuItem});
            this.m_MenuItemNews.Name = "m_MenuItemNews";
            this.m_MenuItemNews.Size = new System.Drawing.Size(48, 20);
            this.m_MenuItemNews.Text = "&News";
            this.m_MenuItemNews.Click += new System.EventHandler(this.m_MenuItemNews_Click);
            // 
            // m_MenuItemTickerwireAndProfiled
            // 
            this.m_MenuItemTickerwireAndProfiled.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemTickerWireNews,
            this.m_MenuItemTickerWireProfiledNews});
            this.m_MenuItemTickerwireAndProfiled.Name = "m_MenuItemTickerwireAndProfiled";
            this.m_MenuItemTickerwireAndProfiled.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemTickerwireAndProfiled.Text = "Ticker Research";
            // 
            // m_MenuItemTickerWireNews
            // 
            this.m_MenuItemTickerWireNews.Name = "m_MenuItemTickerWireNews";
            this.m_MenuItemTickerWireNews.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.m_MenuItemTickerWireNews.Size = new System.Drawing.Size(176, 22);
            this.m_MenuItemTickerWireNews.Text = "Research";
            this.m_MenuItemTickerWireNews.Click += new System.EventHandler(this.m_MenuItemTickerWireNews_Click);
            // 
            // m_MenuItemTickerWireProfiledNews
            // 
            this.m_MenuItemTickerWireProfiledNews.Name = "m_MenuItemTickerWireProfiledNews";
            this.m_MenuItemTickerWireProfiledNews.Size = new System.Drawing.Size(176, 22);
            this.m_MenuItemTickerWireProfiledNews.Text = "&Profile-based News";
            this.m_MenuItemTickerWireProfiledNews.Click += new System.EventHandler(this.profiledNewsToolStripMenuItem_Click);
            // 
            // m_MenuItemDowJonesNews
            // 
            this.m_MenuItemDowJonesNews.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemDowJonesNewsReport,
            this.m_MenuItemDowJonesNewsProfilebased});
            this.m_MenuItemDowJonesNews.Name = "m_MenuItemDowJonesNews";
            this.m_MenuItemDowJonesNews.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemDowJonesNews.Text = "&DowJones";
            // 
            // m_MenuItemDowJonesNewsReport
            // 
            this.m_MenuItemDowJonesNewsReport.Name = "m_MenuItemDowJonesNewsReport";
            this.m_MenuItemDowJonesNewsReport.Size = new System.Drawing.Size(176, 22);
            this.m_MenuItemDowJonesNewsReport.Text = "DowJonesNews";
            this.m_MenuItemDowJonesNewsReport.Click += new System.EventHandler(this.m_MenuItemDowJonesNews_Click1);
            // 
            // m_MenuItemDowJonesNewsProfilebased
            // 
            this.m_MenuItemDowJonesNewsProfilebased.Name = "m_MenuItemDowJonesNewsProfilebased";
            this.m_MenuItemDowJonesNewsProfilebased.Size = new System.Drawing.Size(176, 22);
            this.m_MenuItemDowJonesNewsProfilebased.Text = "Profile-based News";
            this.m_MenuItemDowJonesNewsProfilebased.Click += new System.EventHandler(this.profilebasedNewsToolStripMenuItem_Click);
            // 
            // m_MenuItemPTINews
            // 
            this.m_MenuItemPTINews.Name = "m_MenuItemPTINews";
            this.m_MenuItemPTINews.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.m_MenuItemPTINews.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemPTINews.Text = "&PTI";
            this.m_MenuItemPTINews.Click += new System.EventHandler(this.m_MenuItemPTINews_Click);
            // 
            // m_MenuItemAgriWatchNews
            // 
            this.m_MenuItemAgriWatchNews.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_MenuItemAgriWatchNews.Name = "m_MenuItemAgriWatchNews";
            this.m_MenuItemAgriWatchNews.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.m_MenuItemAgriWatchNews.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemAgriWatchNews.Text = "&Agriwatch";
            this.m_MenuItemAgriWatchNews.Click += new System.EventHandler(this.m_MenuItemAgriWatchNews_Click);
            // 
            // m_MenuItemBSENews
            // 
            this.m_MenuItemBSENews.Name = "m_MenuItemBSENews";
            this.m_MenuItemBSENews.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemBSENews.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemBSENews.Text = "&BSE";
            this.m_MenuItemBSENews.Click += new System.EventHandler(this.m_ToolStripMenuItemBSENews_Click);
            // 
            // m_MenuItemMoneyLifeNews
            // 
            this.m_MenuItemMoneyLifeNews.Name = "m_MenuItemMoneyLifeNews";
            this.m_MenuItemMoneyLifeNews.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemMoneyLifeNews.Text = "Moneylife";
            this.m_MenuItemMoneyLifeNews.Click += new System.EventHandler(this.m_MenuItemMoneyLifeNews_Click);
            // 
            // m_MenuItemCMOTSNews
            // 
            this.m_MenuItemCMOTSNews.Name = "m_MenuItemCMOTSNews";
            this.m_MenuItemCMOTSNews.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemCMOTSNews.Text = "CMOTS";
            this.m_MenuItemCMOTSNews.Click += new System.EventHandler(this.m_MenuItemCMOTSNews_Click);
            // 
            // m_MenuItemAllNews
            // 
            this.m_MenuItemAllNews.Name = "m_MenuItemAllNews";
            this.m_MenuItemAllNews.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.m_MenuItemAllNews.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemAllNews.Text = "Al&l";
            this.m_MenuItemAllNews.Click += new System.EventHandler(this.m_MenuItemAllNews_Click);
            // 
            // m_MenuItemFilterManager
            // 
            this.m_MenuItemFilterManager.Name = "m_MenuItemFilterManager";
            this.m_MenuItemFilterManager.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemFilterManager.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemFilterManager.Text = "News Filter &Manager";
            this.m_MenuItemFilterManager.Click += new System.EventHandler(this.m_MenuItemFilterManager_Click);
            // 
            // newsGridViewToolStripMenuItem
            // 
            this.newsGridViewToolStripMenuItem.Name = "newsGridViewToolStripMenuItem";
            this.newsGridViewToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.newsGridViewToolStripMenuItem.Text = "News GridView ";
            this.newsGridViewToolStripMenuItem.Visible = false;
            this.newsGridViewToolStripMenuItem.Click += new System.EventHandler(this.newsGridViewToolStripMenuItem_Click);
            // 
            // m_MenuItemNewsAlerts
            // 
            this.m_MenuItemNewsAlerts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemSetPopupON,
            this.m_MenuItemAlertHistory_News});
            this.m_MenuItemNewsAlerts.Name = "m_MenuItemNewsAlerts";
            this.m_MenuItemNewsAlerts.Size = new System.Drawing.Size(224, 22);
            this.m_MenuItemNewsAlerts.Text = "&Alerts";
            // 
            // m_MenuItemSetPopupON
            // 
            this.m_MenuItemSetPopupON.Name = "m_MenuItemSetPopupON";
            this.m_MenuItemSetPopupON.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemSetPopupON.Size = new System.Drawing.Size(213, 22);
            this.m_MenuItemSetPopupON.Text = "Set News Alert &ON";
            this.m_MenuItemSetPopupON.Click += new System.EventHandler(this.m_MenuItemSetPopupON_Click);
            // 
            // m_MenuItemAlertHistory_News
            // 
            this.m_MenuItemAlertHistory_News.Name = "m_MenuItemAlertHistory_News";
            this.m_MenuItemAlertHistory_News.Size = new System.Drawing.Size(213, 22);
            this.m_MenuItemAlertHistory_News.Text = "Alert &History";
            this.m_MenuItemAlertHistory_News.Click += new System.EventHandler(this.m_MenuItemAlertHistory_News_Click);
            // 
            // m_MenuItemCorporateInfo
            // 
            this.m_MenuItemCorporateInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemCorporateFundamental,
            this.m_ToolStripNSEAnnouncementsMenuItem,
            this.m_ToolStripBSEAnnouncementsMenuItem,
            this.m_ToolStripBoardMeetingsMenuItem,
            this.m_ToolStripMenuItemBookClosure,
            this.m_ToolStripMenuItemBulkDeals,
            this.m_ToolStripMenuItemMFInvestments,
            this.m_ToolStripFIIInvestmentsMenuItem,
            this.m_ToolStripMenuItemDIITrading,
            this.m_ToolStripFIIsDerivativeTradesMenuItem,
            this.m_MenuItemCreditRatingToolStrip,
            this.m_MenuItemInitialPublicOffer});
            this.m_MenuItemCorporateInfo.Name = "m_MenuItemCorporateInfo";
            this.m_MenuItemCorporateInfo.Size = new System.Drawing.Size(72, 20);
            this.m_MenuItemCorporateInfo.Text = "Co&rp. Info";
            // 
            // m_MenuItemCorporateFundamental
            // 
            this.m_MenuItemCorporateFundamental.Image = global::BriroDor.Properties.Resources.ci1;
            this.m_MenuItemCorporateFundamental.Name = "m_MenuItemCorporateFundamental";
            this.m_MenuItemCorporateFundamental.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemCorporateFundamental.Size = new System.Drawing.Size(264, 22);
            this.m_MenuItemCorporateFundamental.Text = "Corporate &Fundamentals";
            this.m_MenuItemCorporateFundamental.Click += new System.EventHandler(this.m_MenuItemCorporateFundamental_Click);
            // 
            // m_ToolStripNSEAnnouncementsMenuItem
            // 
            this.m_ToolStripNSEAnnouncementsMenuItem.Name = "m_ToolStripNSEAnnouncementsMenuItem";
            this.m_ToolStripNSEAnnouncementsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripNSEAnnouncementsMenuItem.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripNSEAnnouncementsMenuItem.Text = "&NSE Announcements";
            this.m_ToolStripNSEAnnouncementsMenuItem.Visible = false;
            this.m_ToolStripNSEAnnouncementsMenuItem.Click += new System.EventHandler(this.m_ToolStripNSEAnnouncementsMenuItem_Click);
            // 
            // m_ToolStripBSEAnnouncementsMenuItem
            // 
            this.m_ToolStripBSEAnnouncementsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemBSEAnnouncementOnline,
            this.m_ToolStripMenuItemBSEAnnouncementReport});
            this.m_ToolStripBSEAnnouncementsMenuItem.Name = "m_ToolStripBSEAnnouncementsMenuItem";
            this.m_ToolStripBSEAnnouncementsMenuItem.ShowShortcutKeys = false;
            this.m_ToolStripBSEAnnouncementsMenuItem.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripBSEAnnouncementsMenuItem.Text = "&BSE Announcements";
            // 
            // m_ToolStripMenuItemBSEAnnouncementOnline
            // 
            this.m_ToolStripMenuItemBSEAnnouncementOnline.Name = "m_ToolStripMenuItemBSEAnnouncementOnline";
            this.m_ToolStripMenuItemBSEAnnouncementOnline.Size = new System.Drawing.Size(109, 22);
            this.m_ToolStripMenuItemBSEAnnouncementOnline.Text = "Online";
            this.m_ToolStripMenuItemBSEAnnouncementOnline.Click += new System.EventHandler(this.m_ToolStripMenuItemBSEAnnouncementOnline_Click);
            // 
            // m_ToolStripMenuItemBSEAnnouncementReport
            // 
            this.m_ToolStripMenuItemBSEAnnouncementReport.Name = "m_ToolStripMenuItemBSEAnnouncementReport";
            this.m_ToolStripMenuItemBSEAnnouncementReport.Size = new System.Drawing.Size(109, 22);
            this.m_ToolStripMenuItemBSEAnnouncementReport.Text = "Report";
            this.m_ToolStripMenuItemBSEAnnouncementReport.Click += new System.EventHandler(this.m_ToolStripMenuItemBSEAnnouncementReport_Click);
            // 
            // m_ToolStripBoardMeetingsMenuItem
            // 
            this.m_ToolStripBoardMeetingsMenuItem.Name = "m_ToolStripBoardMeetingsMenuItem";
            this.m_ToolStripBoardMeetingsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripBoardMeetingsMenuItem.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripBoardMeetingsMenuItem.Text = "Board &Meeting";
            this.m_ToolStripBoardMeetingsMenuItem.Click += new System.EventHandler(this.m_ToolStripBoardMeetingsMenuItem_Click);
            // 
            // m_ToolStripMenuItemBookClosure
            // 
            this.m_ToolStripMenuItemBookClosure.Name = "m_ToolStripMenuItemBookClosure";
            this.m_ToolStripMenuItemBookClosure.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemBookClosure.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripMenuItemBookClosure.Text = "Book Closure";
            this.m_ToolStripMenuItemBookClosure.Click += new System.EventHandler(this.m_ToolStripMenuItemBookClosure_Click);
            // 
            // m_ToolStripMenuItemBulkDeals
            // 
            this.m_ToolStripMenuItemBulkDeals.Name = "m_ToolStripMenuItemBulkDeals";
            this.m_ToolStripMenuItemBulkDeals.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemBulkDeals.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripMenuItemBulkDeals.Text = "Bulk Deals";
            this.m_ToolStripMenuItemBulkDeals.Click += new System.EventHandler(this.m_ToolStripMenuItemBulkDeals_Click);
            // 
            // m_ToolStripMenuItemMFInvestments
            // 
            this.m_ToolStripMenuItemMFInvestments.Name = "m_ToolStripMenuItemMFInvestments";
            this.m_ToolStripMenuItemMFInvestments.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemMFInvestments.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripMenuItemMFInvestments.Text = "MF Investments";
            this.m_ToolStripMenuItemMFInvestments.Click += new System.EventHandler(this.m_ToolStripMenuItemMFInvestments_Click);
            // 
            // m_ToolStripFIIInvestmentsMenuItem
            // 
            this.m_ToolStripFIIInvestmentsMenuItem.Name = "m_ToolStripFIIInvestmentsMenuItem";
            this.m_ToolStripFIIInvestmentsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripFIIInvestmentsMenuItem.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripFIIInvestmentsMenuItem.Text = "FII Investments";
            this.m_ToolStripFIIInvestmentsMenuItem.Click += new System.EventHandler(this.m_ToolStripFIIInvestmentsMenuItem_Click);
            // 
            // m_ToolStripMenuItemDIITrading
            // 
            this.m_ToolStripMenuItemDIITrading.Name = "m_ToolStripMenuItemDIITrading";
            this.m_ToolStripMenuItemDIITrading.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripMenuItemDIITrading.Text = "DII Trading";
            this.m_ToolStripMenuItemDIITrading.Click += new System.EventHandler(this.m_ToolStripMenuItemDIITrading_Click);
            // 
            // m_ToolStripFIIsDerivativeTradesMenuItem
            // 
            this.m_ToolStripFIIsDerivativeTradesMenuItem.Name = "m_ToolStripFIIsDerivativeTradesMenuItem";
            this.m_ToolStripFIIsDerivativeTradesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripFIIsDerivativeTradesMenuItem.Size = new System.Drawing.Size(264, 22);
            this.m_ToolStripFIIsDerivativeTradesMenuItem.Text = "FIIs Derivative Trades";
            this.m_ToolStripFIIsDerivativeTradesMenuItem.Click += new System.EventHandler(this.m_ToolStripFIIsDerivativeTradesMenuItem_Click);
            // 
            // m_MenuItemCreditRatingToolStrip
            // 
            this.m_MenuItemCreditRatingToolStrip.Name = "m_MenuItemCreditRatingToolStrip";
            this.m_MenuItemCreditRatingToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemCreditRatingToolStrip.Size = new System.Drawing.Size(264, 22);
            this.m_MenuItemCreditRatingToolStrip.Text = "Credit Rating";
            this.m_MenuItemCreditRatingToolStrip.Click += new System.EventHandler(this.m_MenuItemCreditRatingToolStrip_Click);
            // 
            // m_MenuItemTickerIntelligence
            // 
            this.m_MenuItemTickerIntelligence.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionIVAndGreekToolStripMenuItem,
            this.optionOIAnalysisToolStripMenuItem,
            this.statisticAnalysisToolStripMenuItem,
            this.comentryToolStripMenuItem
            });
            this.m_MenuItemTickerIntelligence.Name = "m_MenuItemTickerIntelligence";
            this.m_MenuItemTickerIntelligence.ShowShortcutKeys = false;
            this.m_MenuItemTickerIntelligence.Size = new System.Drawing.Size(115, 20);
            this.m_MenuItemTickerIntelligence.Text = "Ticker Intelligence";
            // 
            // comentryToolStripMenuItem
            // 
            this.comentryToolStripMenuItem.Name = "comentryToolStripMenuItem";
            this.comentryToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.comentryToolStripMenuItem.Text = "Ticker Commentary";
            this.comentryToolStripMenuItem.Click += new System.EventHandler(this.comentryToolStripMenuItem_Click);
            // 
            // m_MenuItemTools
            // 
            this.m_MenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemConfiguration,
            this.m_MenuItemPortFolio,
            this.m_MenuItemColProfileSeprator1,
            this.m_MenuItemColumnProfile,
            this.m_MenuItemColProfileSeprator2,
            this.m_MenuItemPreferences,
            this.m_MenuItemAlerts,
            this.m_MenuItemIntraDayHistoryToolStrip,
            this.m_ToolStripMenuItemCalc,
            this.m_MenuItemContentViewer,
            this.m_MenuItemCompareCurve,
            this.m_ToolStripMenuItemBondSensitiveAnalysis,
            this.m_ToolStripMenuItemStrategyModule,
			this.dashBoardToolStripMenuItem,
            this.m_MenuItemFTKMCResearchReportToolStrip,
            this.m_MenuItemVALROTRAResearchReportToolStrip,
            this.m_ToolStripMenuItemNewsheadlineFilter,
            this.m_MenuItemAudio,
            this.m_MenuItemChat,
            this.m_MenuItemTV,
            this.m_MenuItemChartDataWindow,
            this.m_MenuItemdownloadMasters,
            this.tickerForexToolStripMenuItem});
            this.m_MenuItemTools.Name = "m_MenuItemTools";
            this.m_MenuItemTools.ShowShortcutKeys = false;
            this.m_MenuItemTools.Size = new System.Drawing.Size(48, 20);
            this.m_MenuItemTools.Text = "&Tools";
            this.m_MenuItemTools.DropDownOpened += new System.EventHandler(this.m_MenuItemTools_DropDownOpened);
            this.m_MenuItemTools.Click += new System.EventHandler(this.m_MenuItemTools_Click);
            // 
            // m_MenuItemConfiguration
            // 
            this.m_MenuItemConfiguration.Image = global::BriroDor.Properties.Resources.configuration;
            this.m_MenuItemConfiguration.Name = "m_MenuItemConfiguration";
            this.m_MenuItemConfiguration.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemConfiguration.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemConfiguration.Text = "Con&figuration";
            this.m_MenuItemConfiguration.Click += new System.EventHandler(this.m_MenuItemConfiguration_Click);
            // 
            // m_MenuItemPortFolio
            // 
            this.m_MenuItemPortFolio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemProfile,
            this.m_MenuItemTickerPortFolio,
            this.m_MenuItemBulkDealPortFolio,
            this.m_MenuItemMarketEyePortFolio,
            this.m_MenuItemSpreadPortfolioTolStrip,
            this.m_MenuItemCustomIndex});
            this.m_MenuItemPortFolio.Name = "m_MenuItemPortFolio";
            this.m_MenuItemPortFolio.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemPortFolio.Text = "&PortFolio";
            // 
            // m_MenuItemProfile
            // 
            this.m_MenuItemProfile.Image = global::BriroDor.Properties.Resources.Portfolio;
            this.m_MenuItemProfile.Name = "m_MenuItemProfile";
            this.m_MenuItemProfile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemProfile.Size = new System.Drawing.Size(221, 22);
            this.m_MenuItemProfile.Text = "Market &Watch";
            this.m_MenuItemProfile.Click += new System.EventHandler(this.m_MenuItemProfile_Click);
            // 
            // m_MenuItemTickerPortFolio
            // 
            this.m_MenuItemTickerPortFolio.Name = "m_MenuItemTickerPortFolio";
            this.m_MenuItemTickerPortFolio.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemTickerPortFolio.Size = new System.Drawing.Size(221, 22);
            this.m_MenuItemTickerPortFolio.Text = "Price Tic&ker";
            this.m_MenuItemTickerPortFolio.Click += new System.EventHandler(this.m_MenuItemTickerPortFolio_Click);
            // 
            // m_MenuItemBulkDealPortFolio
            // 
            this.m_MenuItemBulkDealPortFolio.Name = "m_MenuItemBulkDealPortFolio";
            this.m_MenuItemBulkDealPortFolio.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemBulkDealPortFolio.Size = new System.Drawing.Size(221, 22);
            this.m_MenuItemBulkDealPortFolio.Text = "Bulk Deals";
            this.m_MenuItemBulkDealPortFolio.Click += new System.EventHandler(this.m_MenuItemBulkDealPortFolio_Click);
            // 
            // m_MenuItemMarketEyePortFolio
            // 
            this.m_MenuItemMarketEyePortFolio.Name = "m_MenuItemMarketEyePortFolio";
            this.m_MenuItemMarketEyePortFolio.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemMarketEyePortFolio.Size = new System.Drawing.Size(221, 22);
            this.m_MenuItemMarketEyePortFolio.Text = "Market Eye";
            this.m_MenuItemMarketEyePortFolio.Click += new System.EventHandler(this.m_MenuItemMarketEyePortFolio_Click);
            // 
            // m_MenuItemSpreadPortfolioTolStrip
            // 
            this.m_MenuItemSpreadPortfolioTolStrip.Name = "m_MenuItemSpreadPortfolioTolStrip";
            this.m_MenuItemSpreadPortfolioTolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemSpreadPortfolioTolStrip.Size = new System.Drawing.Size(221, 22);
            this.m_MenuItemSpreadPortfolioTolStrip.Text = "Spread Watch";
            this.m_MenuItemSpreadPortfolioTolStrip.Click += new System.EventHandler(this.m_MenuItemSpreadConfigToolStrip_Click);
            // 
            // m_MenuItemCustomIndex
            // 
            this.m_MenuItemCustomIndex.Name = "m_MenuItemCustomIndex";
            this.m_MenuItemCustomIndex.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemCustomIndex.Size = new System.Drawing.Size(221, 22);
            this.m_MenuItemCustomIndex.Text = "Custom Index";
            this.m_MenuItemCustomIndex.Click += new System.EventHandler(this.m_MenuItemCustomIndex_Click);
            // 
            // m_MenuItemColProfileSeprator1
            // 
            this.m_MenuItemColProfileSeprator1.Name = "m_MenuItemColProfileSeprator1";
            this.m_MenuItemColProfileSeprator1.Size = new System.Drawing.Size(234, 6);
            // 
            // m_MenuItemColumnProfile
            // 
            this.m_MenuItemColumnProfile.Name = "m_MenuItemColumnProfile";
            this.m_MenuItemColumnProfile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemColumnProfile.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemColumnProfile.Text = "&ColumnProfile";
            this.m_MenuItemColumnProfile.Click += new System.EventHandler(this.m_MenuItemColumnProfile_Click);
            // 
            // m_MenuItemColProfileSeprator2
            // 
            this.m_MenuItemColProfileSeprator2.Name = "m_MenuItemColProfileSeprator2";
            this.m_MenuItemColProfileSeprator2.Size = new System.Drawing.Size(234, 6);
            // 
            // m_MenuItemPreferences
            // 
            this.m_MenuItemPreferences.Name = "m_MenuItemPreferences";
            this.m_MenuItemPreferences.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemPreferences.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemPreferences.Text = "Pr&eferences";
            this.m_MenuItemPreferences.Click += new System.EventHandler(this.m_MenuItemPreferences_Click);
            // 
            // m_MenuItemAlerts
            // 
            this.m_MenuItemAlerts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemSetAlert,
            this.m_MenuItemShowAlerts,
            this.m_MenuItemSetAlertsON,
            this.m_MenuItemAlertHistory});
            this.m_MenuItemAlerts.Image = global::BriroDor.Properties.Resources.Alert2;
            this.m_MenuItemAlerts.Name = "m_MenuItemAlerts";
            this.m_MenuItemAlerts.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemAlerts.Text = "&Alerts";
            // 
            // m_MenuItemSetAlert
            // 
            this.m_MenuItemSetAlert.Name = "m_MenuItemSetAlert";
            this.m_MenuItemSetAlert.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemSetAlert.Text = "Set &Alert";
            this.m_MenuItemSetAlert.Click += new System.EventHandler(this.m_MenuItemSetAlert_Click);
            // 
            // m_MenuItemShowAlerts
            // 
            this.m_MenuItemShowAlerts.Name = "m_MenuItemShowAlerts";
            this.m_MenuItemShowAlerts.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemShowAlerts.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemShowAlerts.Text = "Sho&w Alerts";
            this.m_MenuItemShowAlerts.Click += new System.EventHandler(this.m_MenuItemShowAlerts_Click);
            // 
            // m_MenuItemSetAlertsON
            // 
            this.m_MenuItemSetAlertsON.Name = "m_MenuItemSetAlertsON";
            this.m_MenuItemSetAlertsON.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemSetAlertsON.Text = "Set Alerts &ON";
            this.m_MenuItemSetAlertsON.Click += new System.EventHandler(this.m_MenuItemSetAlertsON_Click);
            // 
            // m_MenuItemAlertHistory
            // 
            this.m_MenuItemAlertHistory.Name = "m_MenuItemAlertHistory";
            this.m_MenuItemAlertHistory.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemAlertHistory.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemAlertHistory.Text = "Alert &History";
            this.m_MenuItemAlertHistory.Click += new System.EventHandler(this.m_MenuItemAlertHistory_Click);
            // 
            // m_MenuItemIntraDayHistoryToolStrip
            // 
            this.m_MenuItemIntraDayHistoryToolStrip.Name = "m_MenuItemIntraDayHistoryToolStrip";
            this.m_MenuItemIntraDayHistoryToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemIntraDayHistoryToolStrip.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemIntraDayHistoryToolStrip.Text = "IntraDay &History";
            this.m_MenuItemIntraDayHistoryToolStrip.Click += new System.EventHandler(this.m_MenuItemsintraDayHistory_Click);
            // 
            // m_ToolStripMenuItemCalc
            // 
            this.m_ToolStripMenuItemCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemParityCalcToolStrip,
            this.m_MenuItemOptionCalculator,
            this.m_MenuItemFairValueCalculator,
            this.m_MenuItemRiskCalculator,
            this.m_MenuItemHedgeRatioCalculator,
            this.m_MenuItemDerivativePricer,
            this.m_MenuItemOptionPricer});
            this.m_ToolStripMenuItemCalc.Image = global::BriroDor.Properties.Resources.calculator;
            this.m_ToolStripMenuItemCalc.Name = "m_ToolStripMenuItemCalc";
            this.m_ToolStripMenuItemCalc.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemCalc.Text = "Calculators";
            // 
            // m_MenuItemParityCalcToolStrip
            // 
            this.m_MenuItemParityCalcToolStrip.Name = "m_MenuItemParityCalcToolStrip";
            this.m_MenuItemParityCalcToolStrip.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemParityCalcToolStrip.Size = new System.Drawing.Size(225, 22);
            this.m_MenuItemParityCalcToolStrip.Text = "Parity ";
            this.m_MenuItemParityCalcToolStrip.Click += new System.EventHandler(this.m_MenuItemParityCalcToolStrip_Click);
            // 
            // m_MenuItemOptionCalculator
            // 
            this.m_MenuItemOptionCalculator.Name = "m_MenuItemOptionCalculator";
            this.m_MenuItemOptionCalculator.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemOptionCalculator.Size = new System.Drawing.Size(225, 22);
            this.m_MenuItemOptionCalculator.Text = "Option ";
            this.m_MenuItemOptionCalculator.Click += new System.EventHandler(this.m_MenuItemOptionCalculator_Click);
            // 
            // m_MenuItemFairValueCalculator
            // 
            this.m_MenuItemFairValueCalculator.Name = "m_MenuItemFairValueCalculator";
            this.m_MenuItemFairValueCalculator.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemFairValueCalculator.Size = new System.Drawing.Size(225, 22);
            this.m_MenuItemFairValueCalculator.Text = "Fair Value ";
            this.m_MenuItemFairValueCalculator.Click += new System.EventHandler(this.m_MenuItemFairValueCalculator_Click);
            // 
            // m_MenuItemRiskCalculator
            // 
            this.m_MenuItemRiskCalculator.Name = "m_MenuItemRiskCalculator";
            this.m_MenuItemRiskCalculator.Size = new System.Drawing.Size(225, 22);
            this.m_MenuItemRiskCalculator.Text = "Risk";
            this.m_MenuItemRiskCalculator.Click += new System.EventHandler(this.m_MenuItemRiskCalculator_Click);
            // 
            // m_MenuItemHedgeRatioCalculator
            // 
            this.m_MenuItemHedgeRatioCalculator.Name = "m_MenuItemHedgeRatioCalculator";
            this.m_MenuItemHedgeRatioCalculator.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemHedgeRatioCalculator.Size = new System.Drawing.Size(225, 22);
            this.m_MenuItemHedgeRatioCalculator.Text = "Hedge Ratio";
            this.m_MenuItemHedgeRatioCalculator.Click += new System.EventHandler(this.m_MenuItemHedgeRatioCalculator_Click);
            // 
            // m_MenuItemDerivativePricer
            // 
            this.m_MenuItemDerivativePricer.Name = "m_MenuItemDerivativePricer";
            this.m_MenuItemDerivativePricer.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemDerivativePricer.Size = new System.Drawing.Size(225, 22);
            this.m_MenuItemDerivativePricer.Text = "Derivative Pricer";
            this.m_MenuItemDerivativePricer.Click += new System.EventHandler(this.m_MenuItemDerivativePricer_Click);
            // 
            // m_MenuItemOptionPricer
            // 
            this.m_MenuItemOptionPricer.Name = "m_MenuItemOptionPricer";
            this.m_MenuItemOptionPricer.Size = new System.Drawing.Size(225, 22);
            this.m_MenuItemOptionPricer.Text = "Option Pricer";
            this.m_MenuItemOptionPricer.Click += new System.EventHandler(this.m_MenuItemOptionPricer_Click);
            // 
            // m_MenuItemContentViewer
            // 
            this.m_MenuItemContentViewer.Name = "m_MenuItemContentViewer";
            this.m_MenuItemContentViewer.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemContentViewer.Text = "Curve Analysis";
            this.m_MenuItemContentViewer.Click += new System.EventHandler(this.m_MenuItemContentViewer_Click);
            // 
            // m_MenuItemCompareCurve
            // 
            this.m_MenuItemCompareCurve.Name = "m_MenuItemCompareCurve";
            this.m_MenuItemCompareCurve.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemCompareCurve.Text = "Compare Curve Analysis";
            this.m_MenuItemCompareCurve.Click += new System.EventHandler(this.m_MenuItemCompareCurve_Click);
            // 
            // m_ToolStripMenuItemBondSensitiveAnalysis
            // 
            this.m_ToolStripMenuItemBondSensitiveAnalysis.Name = "m_ToolStripMenuItemBondSensitiveAnalysis";
            this.m_ToolStripMenuItemBondSensitiveAnalysis.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemBondSensitiveAnalysis.Text = "Bond Sensitivity Analysis";
            this.m_ToolStripMenuItemBondSensitiveAnalysis.Click += new System.EventHandler(this.m_ToolStripMenuItemBondSensitiveAnalysis_Click);
            // 
            // m_ToolStripMenuItemStrategyModule
            // 
            this.m_ToolStripMenuItemStrategyModule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemStrategyBuilder,
            this.m_ToolstrpMenuQueryModule,
            this.m_MenuItemStrategyReport,
            this.m_MenuItemStrategyOptimizer,
            this.m_MenuItemOptionStrategy});
            this.m_ToolStripMenuItemStrategyModule.Name = "m_ToolStripMenuItemStrategyModule";
            this.m_ToolStripMenuItemStrategyModule.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemStrategyModule.Text = "Strategy";
            // 
            // m_MenuItemStrategyBuilder
            // 
            this.m_MenuItemStrategyBuilder.Name = "m_MenuItemStrategyBuilder";
            this.m_MenuItemStrategyBuilder.Size = new System.Drawing.Size(157, 22);
            this.m_MenuItemStrategyBuilder.Text = "Builder";
            this.m_MenuItemStrategyBuilder.Click += new System.EventHandler(this.m_MenuItemStrategyBuilder_Click);
            // 
            // m_ToolstrpMenuQueryModule
            // 
            this.m_ToolstrpMenuQueryModule.Name = "m_ToolstrpMenuQueryModule";
            this.m_ToolstrpMenuQueryModule.Size = new System.Drawing.Size(157, 22);
            this.m_ToolstrpMenuQueryModule.Text = "Tracker";
            this.m_ToolstrpMenuQueryModule.Click += new System.EventHandler(this.m_ToolstrpMenuQueryModule_Click);
            // 
            // m_MenuItemStrategyReport
            // 
            this.m_MenuItemStrategyReport.Name = "m_MenuItemStrategyReport";
            this.m_MenuItemStrategyReport.Size = new System.Drawing.Size(157, 22);
            this.m_MenuItemStrategyReport.Text = "Report";
            this.m_MenuItemStrategyReport.Click += new System.EventHandler(this.m_MenuItemStrategyReport_Click);
            // 
            // m_MenuItemStrategyOptimizer
            // 
            this.m_MenuItemStrategyOptimizer.Name = "m_MenuItemStrategyOptimizer";
            this.m_MenuItemStrategyOptimizer.Size = new System.Drawing.Size(157, 22);
            this.m_MenuItemStrategyOptimizer.Text = "Optimizer";
            this.m_MenuItemStrategyOptimizer.Click += new System.EventHandler(this.m_MenuItemStrategyOptimizer_Click);
            // 
            // m_MenuItemOptionStrategy
            // 
            this.m_MenuItemOptionStrategy.Name = "m_MenuItemOptionStrategy";
            this.m_MenuItemOptionStrategy.Size = new System.Drawing.Size(157, 22);
            this.m_MenuItemOptionStrategy.Text = "Option Strategy";
            this.m_MenuItemOptionStrategy.Click += new System.EventHandler(this.m_MenuItemOptionStrategy_Click);
            //
            // dashBoardToolStripMenuItem
            //
            this.dashBoardToolStripMenuItem.Name = "dashBoardToolStripMenuItem";
            this.dashBoardToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control;
            this.dashBoardToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.dashBoardToolStripMenuItem.Text = "DashBoard";
            this.dashBoardToolStripMenuItem.Click += new System.EventHandler(this.dashBoardToolStripMenuItem_Click);
            
            // 
            // m_MenuItemOptionChainReq
            // 
            this.m_MenuItemOptionChainReq.Name = "m_MenuItemOptionChainReq";
            this.m_MenuItemOptionChainReq.Size = new System.Drawing.Size(239, 22);
            this.m_MenuItemOptionChainReq.Text = "Option Chain";
            this.m_MenuItemOptionChainReq.Click += new System.EventHandler(this.m_MenuItemOptionChainReq_Click);
            // 
            // m_MenuItemFTKMCResearchReportToolStrip
            // 
            this.m_MenuItemFTKMCResearchReportToolStrip.Name = "m_MenuItemFTKMCResearchReportToolStrip";
            this.m_MenuItemFTKMCResearchReportToolStrip.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemFTKMCResearchReportToolStrip.Text = "Premium Content";
            this.m_MenuItemFTKMCResearchReportToolStrip.Click += new System.EventHandler(this.m_MenuItemFTKMCResearchReportToolStrip_Click);
            // 
            // m_MenuItemVALROTRAResearchReportToolStrip
            // 
            this.m_MenuItemVALROTRAResearchReportToolStrip.Name = "m_MenuItemVALROTRAResearchReportToolStrip";
            this.m_MenuItemVALROTRAResearchReportToolStrip.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemVALROTRAResearchReportToolStrip.Text = "VALROTRA Research Report";
            this.m_MenuItemVALROTRAResearchReportToolStrip.Click += new System.EventHandler(this.m_MenuItemVALROTRAResearchReportToolStrip_Click);
            // 
            // m_ToolStripMenuItemNewsheadlineFilter
            // 
            this.m_ToolStripMenuItemNewsheadlineFilter.Name = "m_ToolStripMenuItemNewsheadlineFilter";
            this.m_ToolStripMenuItemNewsheadlineFilter.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemNewsheadlineFilter.Text = "News Headlines Filter";
            this.m_ToolStripMenuItemNewsheadlineFilter.Click += new System.EventHandler(this.m_ToolStripMenuItemNewsheadlineFilter_Click);
            // 
            // m_MenuItemAudio
            // 
            this.m_MenuItemAudio.Name = "m_MenuItemAudio";
            this.m_MenuItemAudio.Size = new System.Drawing.Size(239, 22);
            this.m_MenuItemAudio.Text = "Ticker Audio";
            this.m_MenuItemAudio.Visible = true;
            this.m_MenuItemAudio.Click += new System.EventHandler(this.m_MenuItemAudio_Click);
            // 
            // m_MenuItemChat
            // 
            this.m_MenuItemChat.Image = global::BriroDor.Properties.Resources.CHAT16x16;
            this.m_MenuItemChat.Name = "m_MenuItemChat";
            this.m_MenuItemChat.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemChat.Text = "Ticker Chat";
            this.m_MenuItemChat.Visible = false;
            this.m_MenuItemChat.Click += new System.EventHandler(this.m_MenuItemChat_Click);
            // 
            // m_MenuItemTV
            // 
            this.m_MenuItemTV.Name = "m_MenuItemTV";
            this.m_MenuItemTV.Size = new System.Drawing.Size(239, 22);
            this.m_MenuItemTV.Text = "Ticker TV";
            this.m_MenuItemTV.Click += new System.EventHandler(this.m_MenuItemTV_Click);
            // 
            // m_MenuItemChartDataWindow
            // 
            this.m_MenuItemChartDataWindow.Name = "m_MenuItemChartDataWindow";
            this.m_MenuItemChartDataWindow.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemChartDataWindow.Text = "Chart Data Window";
            this.m_MenuItemChartDataWindow.Click += new System.EventHandler(this.m_MenuItemChartDataWindow_Click);
            // 
            // m_MenuItemdownloadMasters
            // 
            this.m_MenuItemdownloadMasters.Name = "m_MenuItemdownloadMasters";
            this.m_MenuItemdownloadMasters.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemdownloadMasters.Text = "Download Masters";
            this.m_MenuItemdownloadMasters.Click += new System.EventHandler(this.m_MenuItemdownloadMasters_Click);
            // 
            // tickerForexToolStripMenuItem
            // 
            this.tickerForexToolStripMenuItem.Name = "tickerForexToolStripMenuItem";
            this.tickerForexToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.tickerForexToolStripMenuItem.Text = "Ticker Forex";
            this.tickerForexToolStripMenuItem.Click += new System.EventHandler(this.tickerForexToolStripMenuItem_click);
            //
            // m_MenuItemView
            // 
            this.m_MenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserStatus,
            this.m_MenuItemStatusBar,
            this.m_MenuItemMessageBar,
            this.m_MenuItemToolBars,
            this.m_MenuItemQuickWatch,
            this.m_MenuItemIndexWatch,
            this.m_MenuItemTicker,
            this.m_ToolStripMenuItemNewsTicker,
			this.m_fullScreenToolStripMenuItem,
			this.m_RotationToolStripMenuItem});
            this.m_MenuItemView.Name = "m_MenuItemView";
            this.m_MenuItemView.Size = new System.Drawing.Size(44, 20);
            this.m_MenuItemView.Text = "&View";
            // 
            // m_MenuItemUserStatus
            // 
            this.m_MenuItemUserStatus.Name = "m_MenuItemUserStatus";
            this.m_MenuItemUserStatus.ShortcutKeys = System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Control;
            this.m_MenuItemUserStatus.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemUserStatus.Text = "&User Status";
            this.m_MenuItemUserStatus.Click += new System.EventHandler(this.m_MenuItemUserStatus_Click);
            // 
            // m_MenuItemStatusBar
            // 
            this.m_MenuItemStatusBar.Checked = true;
            this.m_MenuItemStatusBar.CheckOnClick = true;
            this.m_MenuItemStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemStatusBar.Name = "m_MenuItemStatusBar";
            this.m_MenuItemStatusBar.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemStatusBar.Text = "&Status Bar";
            this.m_MenuItemStatusBar.CheckedChanged += new System.EventHandler(this.m_MenuItemStatusBar_CheckedChanged);
            // 
            // m_MenuItemMessageBar
            // 
            this.m_MenuItemMessageBar.Checked = true;
            this.m_MenuItemMessageBar.CheckOnClick = true;
            this.m_MenuItemMessageBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemMessageBar.Name = "m_MenuItemMessageBar";
            this.m_MenuItemMessageBar.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemMessageBar.Text = "&Message Bar";
            this.m_MenuItemMessageBar.CheckedChanged += new System.EventHandler(this.m_MenuItemMessageBar_CheckedChanged);
            // 
            // m_MenuItemToolBars
            // 
            this.m_MenuItemToolBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemWorkSpaceToolBar,
            this.m_MenuItemModuleListToolBar,
            this.m_MenuItemChartToolbar,
            this.m_MenuItemTimeWatch, 
            this.toolStripSeparator1,
            this.m_MenuItemLockToolBar, 
            this.m_MenuItemDockAllToolBar});
            this.m_MenuItemToolBars.Name = "m_MenuItemToolBars";
            this.m_MenuItemToolBars.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemToolBars.Text = "&ToolBars";
            this.m_MenuItemToolBars.DropDownOpened += new System.EventHandler(this.m_MenuItemToolBars_DropDownOpened);
            // 
            // m_MenuItemModuleListToolBar
            // 
            this.m_MenuItemModuleListToolBar.Name = "m_MenuItemModuleListToolBar";
            this.m_MenuItemModuleListToolBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemModuleListToolBar.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemModuleListToolBar.Text = "&ModuleList";
            this.m_MenuItemModuleListToolBar.Click += new System.EventHandler(this.m_MenuItemModuleListToolBar_Click);
            //
            // m_MenuItemChartToolbar
            //
            this.m_MenuItemChartToolbar.Name = "m_MenuItemChartToolbar";
            this.m_MenuItemChartToolbar.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemChartToolbar.Text = "Chart";
            this.m_MenuItemChartToolbar.Click += new System.EventHandler(this.m_MenuItemChartToolbar_Click);
            //
            // m_MenuItemTimeWatch
            //
            this.m_MenuItemTimeWatch.CheckOnClick = true;
            this.m_MenuItemTimeWatch.Name = "m_MenuItemTimeWatch";
            this.m_MenuItemTimeWatch.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemTimeWatch.Text = "&TimeWatch";
            this.m_MenuItemTimeWatch.Click += new System.EventHandler(this.m_MenuItemTimeWatch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // m_MenuItemLockToolBar
            // 
            this.m_MenuItemLockToolBar.Name = "m_MenuItemLockToolBar";
            this.m_MenuItemLockToolBar.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemLockToolBar.Text = "Loc&k";
            this.m_MenuItemLockToolBar.Click += new System.EventHandler(this.m_MenuItemLockToolBar_Click_1);
            //
            // m_MenuItemDockAllToolBar
            //
            this.m_MenuItemDockAllToolBar.Enabled = false;
            this.m_MenuItemDockAllToolBar.Name = "m_MenuItemDockAllToolBar";
            this.m_MenuItemDockAllToolBar.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemDockAllToolBar.Text = "&Dock All Toolbars ";
            this.m_MenuItemDockAllToolBar.Click += new System.EventHandler(this.m_MenuItemDockAllToolBar_Click); 
            // 
            // m_MenuItemQuickWatch
            // 
            this.m_MenuItemQuickWatch.Name = "m_MenuItemQuickWatch";
            this.m_MenuItemQuickWatch.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control;
            this.m_MenuItemQuickWatch.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemQuickWatch.Text = "&Quick Watch";
            this.m_MenuItemQuickWatch.Click += new System.EventHandler(this.m_MenuItemQuickWatch_Click);
            // 
            // m_MenuItemIndexWatch
            // 
            this.m_MenuItemIndexWatch.Name = "m_MenuItemIndexWatch";
            this.m_MenuItemIndexWatch.ShortcutKeys = System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Control;
            this.m_MenuItemIndexWatch.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemIndexWatch.Text = "Index &Watch";
            this.m_MenuItemIndexWatch.CheckedChanged += new System.EventHandler(this.m_MenuItemIndexWatch_CheckedChanged);
            this.m_MenuItemIndexWatch.Click += new System.EventHandler(this.m_MenuItemIndexWatch_Click);
            // 
            // m_MenuItemTicker
            // 
            this.m_MenuItemTicker.Name = "m_MenuItemTicker";
            this.m_MenuItemTicker.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control;
            this.m_MenuItemTicker.Size = new System.Drawing.Size(188, 22);
            this.m_MenuItemTicker.Text = "Price Tic&ker";
            this.m_MenuItemTicker.Click += new System.EventHandler(this.m_MenuItemTicker_Click);
            // 
            // m_ToolStripMenuItemNewsTicker
            // 
            this.m_ToolStripMenuItemNewsTicker.Name = "m_ToolStripMenuItemNewsTicker";
            this.m_ToolStripMenuItemNewsTicker.Size = new System.Drawing.Size(188, 22);
            this.m_ToolStripMenuItemNewsTicker.Text = "NewsTicker";
            this.m_ToolStripMenuItemNewsTicker.Click += new System.EventHandler(this.m_ToolStripMenuItemNewsTicker_Click);
            //
            // m_fullScreenToolStripMenuItem
			// 
            this.m_fullScreenToolStripMenuItem.Name = "m_fullScreenToolStripMenuItem";
            this.m_fullScreenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Control;
            this.m_fullScreenToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.m_fullScreenToolStripMenuItem.Text = "&Full Screen";            
            this.m_fullScreenToolStripMenuItem.Click += new System.EventHandler(m_fullScreenToolStripMenuItem_Click);
			// Rotate Worksheets
            this.m_RotationToolStripMenuItem.CheckOnClick = true;
            this.m_RotationToolStripMenuItem.Name = "m_RotationToolStripMenuItem";
            this.m_RotationToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.m_RotationToolStripMenuItem.Text = "&Rotate Worksheets";
            this.m_RotationToolStripMenuItem.Visible = false;
            this.m_RotationToolStripMenuItem.CheckedChanged += new System.EventHandler(this.m_RotationToolStripMenuItem_CheckedChanged);
            //
            // m_MenuItemWindow
            // 
            this.m_MenuItemWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemCascade,
            this.m_MenuItemSeperatorWindows1,
            this.m_MenuItemTileHorizontal,
            this.m_MenuItemTileVertical,
            this.m_MenuItemSeperatorWindows2,
            this.m_MenuItemCloseAll,
            this.m_MenuItemClose,
            this.m_MenuItemSeparatorWindows3});
            this.m_MenuItemWindow.Name = "m_MenuItemWindow";
            this.m_MenuItemWindow.Size = new System.Drawing.Size(63, 20);
            this.m_MenuItemWindow.Text = "&Window";
            this.m_MenuItemWindow.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_MenuItemWindow_DropDownItemClicked);
            this.m_MenuItemWindow.DropDownOpening += new System.EventHandler(this.m_MenuItemWindow_DropDownOpening);
            this.m_MenuItemWindow.Click += new System.EventHandler(this.m_MenuItemWindow_Click);
            // 
            // m_MenuItemCascade
            // 
            this.m_MenuItemCascade.Name = "m_MenuItemCascade";
            this.m_MenuItemCascade.Size = new System.Drawing.Size(151, 22);
            this.m_MenuItemCascade.Text = "&Cascade";
            this.m_MenuItemCascade.Click += new System.EventHandler(this.m_MenuItemCascade_Click);
            // 
            // m_MenuItemSeperatorWindows1
            // 
            this.m_MenuItemSeperatorWindows1.Name = "m_MenuItemSeperatorWindows1";
            this.m_MenuItemSeperatorWindows1.Size = new System.Drawing.Size(148, 6);
            // 
            // m_MenuItemTileHorizontal
            // 
            this.m_MenuItemTileHorizontal.Name = "m_MenuItemTileHorizontal";
            this.m_MenuItemTileHorizontal.Size = new System.Drawing.Size(151, 22);
            this.m_MenuItemTileHorizontal.Text = "&Tile Horizontal";
            this.m_MenuItemTileHorizontal.Click += new System.EventHandler(this.m_MenuItemTileHorizontal_Click);
            // 
            // m_MenuItemTileVertical
            // 
            this.m_MenuItemTileVertical.Name = "m_MenuItemTileVertical";
            this.m_MenuItemTileVertical.Size = new System.Drawing.Size(151, 22);
            this.m_MenuItemTileVertical.Text = "Tile &Vertical";
            this.m_MenuItemTileVertical.Click += new System.EventHandler(this.m_MenuItemTileVertical_Click);
            // 
            // m_MenuItemSeperatorWindows2
            // 
            this.m_MenuItemSeperatorWindows2.Name = "m_MenuItemSeperatorWindows2";
            this.m_MenuItemSeperatorWindows2.Size = new System.Drawing.Size(148, 6);
            // 
            // m_MenuItemCloseAll
            // 
            this.m_MenuItemCloseAll.Name = "m_MenuItemCloseAll";
            this.m_MenuItemCloseAll.Size = new System.Drawing.Size(151, 22);
            this.m_MenuItemCloseAll.Text = "Close &All";
            this.m_MenuItemCloseAll.Click += new System.EventHandler(this.m_MenuItemCloseAll_Click);
            // 
            // m_MenuItemClose
            // 
            this.m_MenuItemClose.Name = "m_MenuItemClose";
            this.m_MenuItemClose.Size = new System.Drawing.Size(151, 22);
            this.m_MenuItemClose.Text = "C&lose";
            this.m_MenuItemClose.Click += new System.EventHandler(this.m_MenuItemClose_Click);
            // 
            // m_MenuItemSeparatorWindows3
            // 
            this.m_MenuItemSeparatorWindows3.Name = "m_MenuItemSeparatorWindows3";
            this.m_MenuItemSeparatorWindows3.Size = new System.Drawing.Size(148, 6);
            // 
            // m_MenuItemHelp
            // 
            this.m_MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemHelpTopics,
            this.m_MenuItemOnlineHelp,
            this.toolStripSeparator3,
            this.m_MenuItemReleaseNote,
            this.m_MenuItemLiveSupport,
            this.toolStripSeparator4,
            this.fAQToolStripMenuItem,
            this.m_MenuItemAboutUs});
            this.m_MenuItemHelp.Name = "m_MenuItemHelp";
            this.m_MenuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.m_MenuItemHelp.Text = "&Help";
            // 
            // m_MenuItemHelpTopics
            // 
            this.m_MenuItemHelpTopics.Image = global::BriroDor.Properties.Resources.help;
            this.m_MenuItemHelpTopics.Name = "m_MenuItemHelpTopics";
            this.m_MenuItemHelpTopics.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
            this.m_MenuItemHelpTopics.Size = new System.Drawing.Size(233, 22);
            this.m_MenuItemHelpTopics.Text = "Help Topics";
            this.m_MenuItemHelpTopics.Click += new System.EventHandler(this.m_MenuItemHelpTopics_Click);
            // 
            // m_MenuItemOnlineHelp
            // 
            this.m_MenuItemOnlineHelp.Name = "m_MenuItemOnlineHelp";
            this.m_MenuItemOnlineHelp.Size = new System.Drawing.Size(233, 22);
            this.m_MenuItemOnlineHelp.Text = "Online Help";
            this.m_MenuItemOnlineHelp.Click += new System.EventHandler(this.m_MenuItemOnlineHelp_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(230, 6);
            // 
            // m_MenuItemReleaseNote
            // 
            this.m_MenuItemReleaseNote.Name = "m_MenuItemReleaseNote";
            this.m_MenuItemReleaseNote.Size = new System.Drawing.Size(233, 22);
            this.m_MenuItemReleaseNote.Text = "&Release Note";
            this.m_MenuItemReleaseNote.Click += new System.EventHandler(this.m_MenuItemReleaseNote_Click);
            // 
            // m_MenuItemLiveSupport
            // 
            this.m_MenuItemLiveSupport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_MenuItemLiveSupport.ForeColor = System.Drawing.Color.Blue;
            this.m_MenuItemLiveSupport.Image = global::BriroDor.Properties.Resources.help3;
            this.m_MenuItemLiveSupport.Name = "m_MenuItemLiveSupport";
            this.m_MenuItemLiveSupport.Size = new System.Drawing.Size(233, 22);
            this.m_MenuItemLiveSupport.Text = "Live Support";
            this.m_MenuItemLiveSupport.Click += new System.EventHandler(this.m_MenuItemLiveSupport_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(230, 6);
            // 
            // m_MenuItemAboutUs
            // 
            this.m_MenuItemAboutUs.Name = "m_MenuItemAboutUs";
            this.m_MenuItemAboutUs.Size = new System.Drawing.Size(233, 22);
            this.m_MenuItemAboutUs.Text = "About Ticker &MVT™";
            this.m_MenuItemAboutUs.Click += new System.EventHandler(this.m_MenuItemAboutUs_Click);
            // 
            // m_ToolStripMenuItemCottonAssociationIndia
            // 
            this.m_ToolStripMenuItemCottonAssociationIndia.Name = "m_ToolStripMenuItemCottonAssociationIndia";
            this.m_ToolStripMenuItemCottonAssociationIndia.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemCottonAssociationIndia.Text = "Cotton Association of India";
            this.m_ToolStripMenuItemCottonAssociationIndia.Click += new System.EventHandler(this.m_ToolStripMenuItemCottonAssociationIndia_Click);
            // 
            // m_MenuItemCommodityResearchReportToolStrip
            // 
            this.m_MenuItemCommodityResearchReportToolStrip.Name = "m_MenuItemCommodityResearchReportToolStrip";
            this.m_MenuItemCommodityResearchReportToolStrip.Size = new System.Drawing.Size(237, 22);
            this.m_MenuItemCommodityResearchReportToolStrip.Text = "Research Report";
            this.m_MenuItemCommodityResearchReportToolStrip.Click += new System.EventHandler(this.m_MenuItemCommodityResearchReportToolStrip_Click);
            // 
            // m_MenuItemFIMMResearchReportToolStrip
            // 
            this.m_MenuItemFIMMResearchReportToolStrip.Name = "m_MenuItemFIMMResearchReportToolStrip";
            this.m_MenuItemFIMMResearchReportToolStrip.Size = new System.Drawing.Size(241, 22);
            this.m_MenuItemFIMMResearchReportToolStrip.Text = "Research Report";
            this.m_MenuItemFIMMResearchReportToolStrip.Click += new System.EventHandler(this.m_MenuItemFIMMResearchReportToolStrip_Click);
            // 
            // m_ToolStripMenuItemMFResearchReport
            // 
            this.m_ToolStripMenuItemMFResearchReport.Name = "m_ToolStripMenuItemMFResearchReport";
            this.m_ToolStripMenuItemMFResearchReport.Size = new System.Drawing.Size(215, 22);
            this.m_ToolStripMenuItemMFResearchReport.Text = "Research Report";
            this.m_ToolStripMenuItemMFResearchReport.Click += new System.EventHandler(this.m_ToolStripMenuItemMFResearchReport_Click);
            // 
            // m_MenuItemInitialPublicOffer
            // 
            this.m_MenuItemInitialPublicOffer.Name = "m_MenuItemInitialPublicOffer";
            this.m_MenuItemInitialPublicOffer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Shift)));
            this.m_MenuItemInitialPublicOffer.Size = new System.Drawing.Size(264, 22);
            this.m_MenuItemInitialPublicOffer.Text = "Initial &Public Offer";
            this.m_MenuItemInitialPublicOffer.Visible = false;
            this.m_MenuItemInitialPublicOffer.Click += new System.EventHandler(this.m_MenuItemInitialPublicOfferings_Click);
            // 
            // m_MenuItemWorkSpaceToolBar
            // 
            this.m_MenuItemWorkSpaceToolBar.Name = "m_MenuItemWorkSpaceToolBar";
            this.m_MenuItemWorkSpaceToolBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemWorkSpaceToolBar.Size = new System.Drawing.Size(183, 22);
            this.m_MenuItemWorkSpaceToolBar.Text = "&WorkSpace";
            this.m_MenuItemWorkSpaceToolBar.Click += new System.EventHandler(this.m_MenuItemWorkSpaceToolBar_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 6);
        }
    }
}
