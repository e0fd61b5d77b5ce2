namespace TickerPlant_UI
{
    public partial class CGlobalVariables
    {
        /// <summary>
        /// User columns Col1 to Col10 of the market watch, as its custom chart (CfrmMarketWatch.Designer.cs
        /// customChartForLink) switches on the id of the column clicked and names it "Col1" ... "Col10". No file declares
        /// them: each value is the market watch column id of that column (GlobalDefines.RD_EXTERNALCOLUMN1-5 130-134,
        /// RD_EXTERNALCOLUMN6-10 296-300), the ids the column headers carry.
        /// </summary>
        public enum enumColumnId
        {
            COL_10576 = 130,
            COL_10577 = 131,
            COL_10578 = 132,
            COL_10579 = 133,
            COL_10580 = 134,
            COL_10709 = 296,
            COL_10710 = 297,
            COL_10711 = 298,
            COL_10712 = 299,
            COL_10713 = 300
        }

        /// <summary>
        /// Feeds of the market watch's rows, as the first field of a row's key (its segment id) names them
        /// (CfrmMarketWatch.Designer.cs). Where a segment of the feed's is that feed, its id: mutual fund NAVs 28
        /// (MF_NAV), the money market 30, BFX 56, BSE-INX 64 (ENUM_TICKERPLANT_SEGMENT_ID). No file gives the others:
        /// each its own id from 70 on, past the feed's segments, so that no exchange's row is taken for one of them.
        /// </summary>
        public enum enumMsgType
        {
            MF_NAV = 28,
            MONEYMARKET = 30,
            BFX_INDEX = 56,
            BSEINXCALCINDEX = 64,
            COMMODITYFEED = 70,
            QUOTE,
            MFUNDINFO,
            COMMODITYFEED_CONTRIBUTORS,
            CMSFEED,
            CMSSPREADFEED,
            FOCUS,
            MARKETINDEX,
            INDEXLITE,
            TICKERINDICATOR,
            MCXSXTICKERFEED,
            MSEIINDEX,
            MSEIINDEXLITE,
            MCXSXBSEINX,
            MCXSXBSEINXLITE,
            INSIGHTLITE,
            INSIGHTFULL,
            COMMODITYINDEX,
            LMEBMD,
            INDEXPCR,
            BSECOMFOCUS,
            CUSTOMINDICES,
            NSEMINIFOCUS,
            INDEXVIX
        }

        /// <summary>
        /// The kind of a market watch row as the first field of its Tag gives it: 1 for the ordinary (non-index) rows, as
        /// ProcessItemDeleteOperation sends the rows whose Tag starts with 1 to the ordinary broadcast delete; 2 for the
        /// others (no file gives it).
        /// </summary>
        public enum enumListViewType
        {
            NORMAL = 1,
            COMPACT = 2
        }

        /// <summary>
        /// Sub-types of the index feeds, the second field of a market watch row's key (CfrmMarketWatch.Designer.cs and
        /// CfrmArbitrageWatch's designer block time and sales, the chart or the compact chart for them). Those named with a
        /// number are that number; no file gives the others: each its own value within its feed.
        /// </summary>
        public enum enumBSEFOCUSSegment { ALLINDICES_SUBTYPE_4 = 4 }
        public enum enumMarketIndexSubTypes { CURRENCY_INDICES_SUBTYPE_2 = 2 }
        public enum enumIndexLiteIdentifier { NSEIndexLiteSubType_1 = 1 }
        public enum enumForexTickerIndIdentifier { NSERMFTICKERIND_TYPE_1_SUBTYPE_4 = 4, NSERMFTICKERIND_TYPE_1_SUBTYPE_6 = 6 }
        public enum enumMCXSXTickerFeedIdentifier { MCDEXTICKERFEED_2_SUBTYPE_2 = 2 }
        public enum enumNextToTakeMfNavSubTypes { MF_SCHEMEINFO_SUBTYPE = 1, MF_NAV_SUBTYPE_2 = 2, MF_CLOSING_SCHEMEINFO_SUBTYPE = 3 }
        public enum enumBSEINXCalcINDEXTypes { INDEXDERIVATIVES_SUBTYPE_4 = 4, INDEXDERIVATIVES_SUBTYPE_5 = 5, INDEXDERIVATIVES_SUBTYPE_7 = 7 }
        public enum enumBFX_INDEXTypes { MONEYMARKETINDEX_SUBTYPE = 1, CURRENCYINDEX_SUBTYPE = 2, COMMODITYINDEX_SUBTYPE = 3 }

        /// <summary>
        /// Feeds the market watch's chart request reads a row's key by (CfrmMarketWatch.SectorColumnProfilesAndMenus.cs), as the first field of the
        /// key (its segment id) gives them: MCX 2 (TickerPlant_Global.Exchange.MCX), the general feed 47
        /// (CCommonConstants.TerminalMessageSegment.TER_MSGSEGMENT_GENERALFEED).
        /// </summary>
        public enum Exchange
        {
            MCX = 2,
            GENFEED = 47
        }
    }
}
