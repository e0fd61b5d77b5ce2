/*
 * Converts feed market-picture structs into ticker-plant market-picture objects and keeps a keyed
 * store of CBSEINXMarketPictureDetail entries. Three ConvertStructToClassInfo overloads copy the
 * feed header and scrip detail into a caller-supplied CTickerPlantBSEINXMarketPictureInfo. The
 * later two overloads also merge values from a CTickerPlantBSEINXAdditionalInfo and derive a
 * 52-week high and low. A filled object is then passed to AddorUpdateBSEINXMarketPictureDetail,
 * which builds a pipe-delimited key with CreateKey and either updates the stored detail or inserts
 * a new one. GetBSEINXMarketPictureInfo and DeleteBSEINXMarketPictureInfo rebuild the same key
 * from explicit fields to read or remove an entry, and the single Hashtable field is the only
 * state these methods share.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Holds one Hashtable of market-picture details together with the routines that fill the
    /// objects stored in it. Entries survive between calls until DeleteBSEINXMarketPictureInfo
    /// removes the last record for a key or Clear empties the table. The conversion overloads read
    /// no instance state and write only into the objects passed to them, so they can run before or
    /// independently of any store operation.
    /// </summary>
    public class CBSEINXMarketPictureInfo
    {
        /// <summary>
        /// Maps the string built by CreateKey to a CBSEINXMarketPictureDetail. Price and trade
        /// fields are not part of the key, so repeated updates for the same instrument land on the
        /// same entry. Only AddorUpdateBSEINXMarketPictureDetail inserts into this table;
        /// DeleteBSEINXMarketPictureInfo, Clear and Cleanup remove from it.
        /// </summary>
        private Hashtable m_objBSEINXMarketPictureHashtable = new Hashtable();

        #region Public Member Function
        /// <summary>
        /// Does no work; the table comes from the field initializer, so a new instance starts with
        /// an empty store.
        /// </summary>
        public CBSEINXMarketPictureInfo()
        {
         }

        /// <summary>
        /// Copies the feed header and scrip detail into the caller's object only when f_bNoMDFlag
        /// is true. When the flag is false the target is left untouched and 0 is still returned, so
        /// the result does not tell the two cases apart. Only the first best buy/sell level is
        /// copied, and no price multiplier, previous-day or 52-week values are set, so those fields
        /// keep whatever the target held before. The target's header, detail, OHLC and best
        /// buy/sell objects must already exist.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSEINXMarketPictureInfo f_stInfoFeedBSEINXMarketPictureInfo, CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo ,bool f_bNoMDFlag)
        {
            if (f_bNoMDFlag == true)
            {
                // Header fields are copied one to one except the message code; the segment and
                // instrument type set here later become the first two parts of the store key.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType     =   f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory        =   f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
                // The message code is set to the fixed value 5 instead of being copied from the
                // feed header, so every converted market picture carries that code whatever the
                // feed sent.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode            =   5;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength          =   f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp       =   f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId          =   f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.SegmentId;
                // MsgVersion is the only byte array checked for null. Buffer.BlockCopy throws
                // ArgumentNullException on a null source or destination and ArgumentException when
                // either array is shorter than the count. So InstrumentName, AssetSymbol and
                // OptionType below must be non-null and at least 7, 13 and 3 bytes long in both
                // source and target.
                if (f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgVersion != null)
                {
                    // The destination m_btMsgVersion is overwritten in place, so the target must
                    // already own an array of at least 12 bytes before the call.
                    Buffer.BlockCopy(f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }

                // Contract token, FT code and asset code set here are also parts of the CreateKey
                // key, so they must be filled before the object is passed to
                // AddorUpdateBSEINXMarketPictureDetail.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo          =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode                    =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode                 =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode;
                
                // The instrument name, asset symbol and option type are moved as raw fixed-length
                // bytes, including any trailing padding. CreateKey later passes these arrays
                // through CCommonFunctions.RemoveTrailingNullChar when it builds the key.
                Buffer.BlockCopy ( f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InstrumentName , 0 , f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName , 0 , 7 ) ;
                Buffer.BlockCopy ( f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol , 0 , f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol , 0 , 13 ) ;


                // Expiry and strike are key parts as well; both are copied unchanged from the
                // feed.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate              =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice               =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice;
                
                Buffer.BlockCopy ( f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.OptionType , 0 , f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType , 0 , 3 ) ;

                // OHLC values are copied as they arrive with no conversion or scaling, so their
                // units follow the feed.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate           =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.OpenRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate          =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.CloseRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate           =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.HighRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate            =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.LowRate;

                // Trade statistics, totals and circuit limits are copied unchanged. None of them
                // takes part in the store key, so a change in these values updates an existing
                // entry rather than creating a new one.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades                =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfTrades;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume              =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedVolume;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue               =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedValue;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate             =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty              =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty              =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeQty;

                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTotalBuyQty               =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalBuyQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTotalSellQty              =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalSellQty;              
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTrend                    =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.Trend;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTradeValueFlag           =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradeValueFlag;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLowerCircuitLimit         =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LowerCircuitLimit;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nUpperCircuitLimit         =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.UpperCircuitLimit;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeightedAverage           =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.WeightedAverage;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMarketType                =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.MarketType;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nSessionNumber             =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nSixLakhFlag               =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SixLakhFlag;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode                    =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode;

                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate           =   f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PreviousCloseRate;
                Buffer.BlockCopy ( f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol , 0 , f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol , 0 , 13) ;
                
                
                // Only level 0 of the best buy/sell book is copied here, and target levels from
                // index 1 upward keep their earlier values. Both the feed array and the target
                // array need at least one element, or indexing throws IndexOutOfRangeException.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nBuyQty = f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].BuyQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nSellQty = f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].SellQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nBuyRate = f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].BuyRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nSellRate = f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].SellRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nNoOfBuyAtPrice = f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].NoOfBuyAtPrice;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nNoOfAskAtPrice = f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].NoOfAskAtPrice;



            }

            // Every path through this overload reaches this line, including the one where the flag
            // skipped the copy.
            return 0;
        }

        /// <summary>
        /// Performs the same header and detail copy as the first overload, gated by the same flag.
        /// It adds values read from f_objTickerPlantBSEINXAdditionalInfo: previous-day prices and
        /// totals, weekly totals and close, month and lifetime extremes, and a 52-week high and low
        /// recomputed against today's OHLC. The additional-info object is only read, never written.
        /// Like the first overload it copies only best buy/sell level 0 and returns 0 on every
        /// path.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSEINXMarketPictureInfo f_stInfoFeedBSEINXMarketPictureInfo, CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo, CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo ,bool f_bNoMDFlag)
        {
            if (f_bNoMDFlag == true)
            {
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType        =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory           =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode               =     5;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength             =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp          =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId             =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.SegmentId;
                if (f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }

                // Steps in this block can be reordered except for the OHLC copy. It must run
                // before the 52-week checks at the end, because those checks read the high and low
                // from the target rather than from the feed struct.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode                                   =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo                         =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo;    
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate      =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.OpenRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate     =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.CloseRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate      =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.HighRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate       =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.LowRate;

                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue                              =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedValue;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate                            =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty                             =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate                         =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PreviousCloseRate; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode                                 =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode;              
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades                               =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfTrades;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume                             =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedVolume;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nBuyQty            =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].BuyQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nSellQty           =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].SellQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nBuyRate            =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].BuyRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nSellRate           =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].SellRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nNoOfBuyAtPrice    =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].NoOfBuyAtPrice;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[0].m_nNoOfAskAtPrice    =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[0].NoOfAskAtPrice;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTotalBuyQty                              =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalBuyQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTotalSellQty                             =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TotalSellQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTradeValueFlag                          =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradeValueFlag;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTrend                                   =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.Trend;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLowerCircuitLimit                        =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LowerCircuitLimit;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nUpperCircuitLimit                        =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.UpperCircuitLimit;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeightedAverage                          =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.WeightedAverage;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMarketType                               =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.MarketType;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nSessionNumber                            =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SessionNumber;

                
                // PrevLTP comes from the additional-info object, not the feed, so it reflects
                // whatever that object held when the caller passed it in.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLTP                                 =      f_objTickerPlantBSEINXAdditionalInfo.m_nPrevLTP;
                // PriceMultiplier is set here and in the third overload but not in the first, so
                // objects filled by the first overload keep whatever multiplier they already had.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPriceMultiplier                         =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PriceMultiplier;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate                             =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nSixLakhFlag                             =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.SixLakhFlag;
                    // Uses the same fixed lengths as the first overload, 3, 13 and 7 bytes. Target
                    // arrays must be at least that long or BlockCopy throws.
                    Buffer.BlockCopy ( f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.OptionType , 0 , f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType , 0 , 3 );
                    Buffer.BlockCopy ( f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol , 0 , f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol , 0 , 13 );
                    Buffer.BlockCopy ( f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InstrumentName , 0 , f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName , 0 , 7 );                    
                    
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice                               =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice;

                // Previous-day, weekly, monthly and lifetime values are taken unchanged from the
                // additional-info object, and the feed struct supplies none of them. The target's
                // PrevTotalTradedValue and WeekTotalTradedValue are read from source fields named
                // m_nPrevTotalTradeValue and m_nWeekTotalTradeValue.
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenPrice                           =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenPrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLowPrice                            =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevLowPrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevHighPrice                           =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevHighPrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevATP                                 =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevATP; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevWAP                                 =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevWAP; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevSettlementPrice                     =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevSettlementPrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest                        =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenInterest; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevTotalTradedQty                      =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevTotalTradedQty; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevTotalTradedValue                    =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevTotalTradeValue; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekTotalTradedQty                      =       f_objTickerPlantBSEINXAdditionalInfo.m_nWeekTotalTradedQty; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekTotalTradedValue                    =       f_objTickerPlantBSEINXAdditionalInfo.m_nWeekTotalTradeValue; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekClosePrice                          =       f_objTickerPlantBSEINXAdditionalInfo.m_nWeekClosePrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeHighPrice                       =       f_objTickerPlantBSEINXAdditionalInfo.m_nLifeTimeHighPrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeLowPrice                        =       f_objTickerPlantBSEINXAdditionalInfo.m_nLifeTimeLowPrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMonthHighPrice                          =       f_objTickerPlantBSEINXAdditionalInfo.m_nMonthHighPrice; 
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMonthLowPrice                           =       f_objTickerPlantBSEINXAdditionalInfo.m_nMonthLowPrice;
                // Derives the 52-week high. Today's high replaces the stored 52-week high only
                // when today's high is positive, the stored value is non-zero and the stored value
                // is lower. Example: stored 1500 with high 1620 gives 1620. Stored 1700 with high
                // 1620 keeps 1700. Stored 0 with high 1620 keeps 0, because a zero stored value is
                // carried over rather than replaced.
                if(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate > 0)
                {
                    // The non-zero test is evaluated first, so a stored value of 0 never counts as
                    // lower than today's high.
                    if(f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice != 0 && f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate)
                    {
                        f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate;
                    }
                    else
                    {
                        f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice;
                    }
                }
                else
                {
                    // A zero or negative high leaves the stored 52-week high in place unchanged.
                    f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice;
                }

                // Mirrors the high check for the 52-week low. Today's low replaces the stored low
                // only when today's low is positive, the stored low is non-zero and the stored low
                // is higher. Example: stored 900 with low 850 gives 850. Stored 800 with low 850
                // keeps 800. Stored 0 with low 850 keeps 0.
                if(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate > 0)
                {
                    if(f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice != 0 && f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate)
                    {
                        f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate;
                    }
                    else
                    {
                        f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice;
                    }
                }
                else
                {
                    // A non-positive low keeps the stored 52-week low, so a zero low from the feed
                    // never pulls the value down to zero.
                    f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice;
                }
            }

            // Returns 0 whether or not the flag allowed the copy.
            return 0;
        }

        /// <summary>
        /// Unconditional variant with no flag. It copies the header, the scrip detail and all five
        /// best buy/sell levels, and from the additional-info object it takes only the previous
        /// open interest and the 52-week high and low. Total buy and sell quantity, circuit limits,
        /// market type, session number, SixLakhFlag and the other previous-day fields are not
        /// written, so they keep the values the target already held. Returns 0 on every path.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedBSEINXMarketPictureInfo f_stInfoFeedBSEINXMarketPictureInfo, CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo, CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
        {
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType        =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory           =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgCategory;
            // Uses the same fixed message code 5 as the other two overloads.
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode               =     5;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength             =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp          =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId             =     f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.SegmentId;
            if (f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedBSEINXMarketPictureInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo                         =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo;    
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode                                  =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPriceMultiplier                         =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PriceMultiplier;

            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate      =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.OpenRate;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate     =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.CloseRate;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate      =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.HighRate;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate       =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InfoFeedBSEINXOHLC.LowRate;

            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue                              =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedValue;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate                            =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeRate;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty                             =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.LastTradeQty;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate                        =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.PreviousCloseRate; 
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode                                =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode;              
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades                               =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.NoOfTrades;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume                             =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradedVolume;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeightedAverage                          =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.WeightedAverage;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTradeValueFlag                          =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.TradeValueFlag;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTrend                                   =       f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.Trend;

            // Copies five best buy/sell levels, indices 0 to 4. The feed's BestBuySell array and
            // the target array must each have at least five elements. Otherwise indexing throws
            // IndexOutOfRangeException partway through, after earlier levels have already been
            // overwritten. Elements beyond index 4 are left alone.
            for(int nCount=0;nCount<5;nCount++)
            {
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCount].m_nBuyQty             =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[nCount].BuyQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCount].m_nSellQty            =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[nCount].SellQty;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCount].m_nBuyRate             =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[nCount].BuyRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCount].m_nSellRate            =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[nCount].SellRate;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCount].m_nNoOfBuyAtPrice     =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[nCount].NoOfBuyAtPrice;
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[nCount].m_nNoOfAskAtPrice     =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.BestBuySell[nCount].NoOfAskAtPrice;
            }

            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate                             =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate;
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice                             =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice;
            // Same fixed-length byte copies as the other overloads. These arrays later feed
            // CreateKey, so any difference in their bytes can yield a different store key.
            Buffer.BlockCopy(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.OptionType, 0, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol, 0, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol, 0, 13);                    
            Buffer.BlockCopy(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InstrumentName, 0, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName, 0, 7);                    
                    
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice               =      f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice;


            // Open interest is the only previous-day value this overload takes from the
            // additional-info object.
            f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest                        =       f_objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenInterest; 

            // Applies the same 52-week high rule as the second overload: today's high wins only if
            // it is positive and exceeds a non-zero stored value, otherwise the stored value is
            // kept. Example: stored 2000 with high 2050 gives 2050; stored 2100 with high 2050
            // keeps 2100.
            if(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate > 0)
            {
                if(f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice != 0 && f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice < f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate)
                {
                    f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate;
                }
                else
                {
                    f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice;
                }
            }
            else
            {
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice;
            }
            
            // Applies the same 52-week low rule: today's low wins only if it is positive and below
            // a non-zero stored value. Example: stored 400 with low 380 gives 380; stored 0 with
            // low 380 keeps 0.
            if(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate > 0)
            {
                if(f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice != 0 && f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice > f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate)
                {
                    f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate;
                }
                else
                {
                    f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice;
                }
            }
            else
            {
                f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice;
            }
            return 0;
        }

        /// <summary>
        /// Stores the converted object under a key built from its header segment and instrument
        /// type plus its contract, asset, FT code, symbol, name, expiry, strike and option type. If
        /// the key exists, the stored CBSEINXMarketPictureDetail receives the object through
        /// UpdateBSEINXMarketPictureDetail. Otherwise a new detail is created, given the object the
        /// same way and added. Returns -1, after a debug-level log, only when CreateKey returns -1,
        /// and 0 otherwise.
        /// </summary>
        public Int16 AddorUpdateBSEINXMarketPictureDetail(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
        {
            string strBSEINXMarketPictureKey    =   "";
            CBSEINXMarketPictureDetail objBSEINXMarketPictureDetail   ;

            // The key uses the segment and instrument type from the message header. The get and
            // delete methods below use the fixed BSEINX_BROKER_SEG and BSEINX_INSTRUMENT_INDEX
            // values instead, so an entry is reachable through them only if its header carried
            // those same two values.
            if (-1 == CreateKey(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice, f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType, ref strBSEINXMarketPictureKey))
            {
                CErrorLog.WriteLog("BSEINXMarketPictureInfo.cs", "AddorUpdateBSEINXMarketPictureDetail()", " CreateKey() Failed.", ErrorLevel.ERROR_LEVEL_DEBUG);
                return -1;
            }

            // The existence check must come before any insert, because Hashtable.Add throws
            // ArgumentException on a duplicate key.
            if (1 == IsKeyExist (strBSEINXMarketPictureKey))
            {
                // The Hashtable indexer returns null for a missing key and casting null succeeds,
                // which is why the value is null-checked before use.
                objBSEINXMarketPictureDetail = ((CBSEINXMarketPictureDetail)m_objBSEINXMarketPictureHashtable[strBSEINXMarketPictureKey]);

                if (objBSEINXMarketPictureDetail != null)
                {
                    objBSEINXMarketPictureDetail.UpdateBSEINXMarketPictureDetail(f_objTickerPlantBSEINXMarketPictureInfo);
                }
            }
            else
            {
                // If UpdateBSEINXMarketPictureDetail throws on the new detail, the exception
                // propagates before Add, so no half-filled entry is stored under the key.
                objBSEINXMarketPictureDetail = new CBSEINXMarketPictureDetail();

                if (objBSEINXMarketPictureDetail != null)
                {
                    objBSEINXMarketPictureDetail.UpdateBSEINXMarketPictureDetail(f_objTickerPlantBSEINXMarketPictureInfo);
                    m_objBSEINXMarketPictureHashtable.Add (strBSEINXMarketPictureKey, objBSEINXMarketPictureDetail);
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds the store key by joining ten fields with '|' in this order: segment, instrument
        /// type, contract token, asset code, FT code, asset symbol, instrument name, expiry,
        /// strike, option type. FT code comes before the symbol even though the parameters list it
        /// after. Byte fields go through CCommonFunctions.RemoveTrailingNullChar before conversion
        /// to text. Example: segment 1, instrument 2, token 500, asset 10, FT code 3, expiry 0 and
        /// strike 0 give 1|2|500|10|3|S|N|0|0|O, where S, N and O are the converted symbol, name
        /// and option type.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nContractTokenNo, Int32 f_nAssetCode, byte[] f_btAssetSymbol, Int32 f_nFTCode, byte[] f_btInstrumentName, Int32 f_nExpiryDate, Int32 f_nStrikePrice, byte[] f_btOptionType, ref string f_strBSEINXMarketPictureKey)
        {
            // Add, Get and Delete all build their keys through this method. A change to field
            // order or separator must therefore be made only here, or already stored entries
            // become unreachable.
            f_strBSEINXMarketPictureKey=Convert.ToString(f_nSegmentId)  + '|' + Convert.ToString(f_nInstrumentType)  + '|' + Convert.ToString(f_nContractTokenNo)  + '|' + Convert.ToString(f_nAssetCode)  + '|' +Convert.ToString(f_nFTCode)  + '|'  + Convert.ToString(CCommonFunctions.RemoveTrailingNullChar(f_btAssetSymbol))  + '|' + Convert.ToString(CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName))  + '|' + Convert.ToString(f_nExpiryDate)  + '|' + Convert.ToString(f_nStrikePrice) + '|' + Convert.ToString(CCommonFunctions.RemoveTrailingNullChar(f_btOptionType));
            
            return 0;
        }

        #endregion
        #region Private Member Function
        /// <summary>
        /// Returns 1 if the table holds the key and 0 otherwise, matching the 1 == comparisons its
        /// callers use. The key must be non-null, since Hashtable.ContainsKey throws
        /// ArgumentNullException on null; keys built by CreateKey are never null.
        /// </summary>
        private Int16 IsKeyExist ( string f_strBSEINXMarketPictureKey)
        {
            if ( false == m_objBSEINXMarketPictureHashtable.ContainsKey ( f_strBSEINXMarketPictureKey ) )
                return 0;

            return 1;
        }

        /// <summary>
        /// Empties the table and returns 0. It is private, and the public Clear does the same work.
        /// </summary>
        private Int16 Cleanup()
        {
            m_objBSEINXMarketPictureHashtable.Clear ( ) ;
            return 0;
        }

        /// <summary>
        /// Looks up an entry using the fixed BSEINX segment and index instrument type together with
        /// the given fields. If found, it asks the stored CBSEINXMarketPictureDetail to fill
        /// f_objTickerPlantBSEINXMarketPictureInfo through GetBSEINXMarketPictureDetail. Returns -1
        /// when the key is absent or that call returns -1, and 0 on success. This method writes
        /// nothing to the caller's object itself; any filling is done by the detail's method.
        /// </summary>
        public Int16 GetBSEINXMarketPictureInfo( Int32 f_nContractTokenNo , Int32 f_nAssetCode , byte[] f_btAssetSymbol , Int32 f_nFTCode , byte[] f_btInstrumentName , Int32 f_nExpiryDate , Int32 f_nStrikePrice , byte[] f_btOptionType  , CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
        {
            string                  strBSEINXMarketPictureKey       =   "";
            CBSEINXMarketPictureDetail    objBSEINXMarketPictureDetail    =   new CBSEINXMarketPictureDetail();

            // Segment and instrument type are fixed here, so only entries whose header carried
            // BSEINX_BROKER_SEG and BSEINX_INSTRUMENT_INDEX at insert time can be found.
            if ( -1 ==   CreateKey ( (int)BrokerSegment.BSEINX_BROKER_SEG,(int) InstrumentTypes.BSEINX_INSTRUMENT_INDEX, f_nContractTokenNo , f_nAssetCode , f_btAssetSymbol , f_nFTCode , f_btInstrumentName , f_nExpiryDate , f_nStrikePrice , f_btOptionType , ref strBSEINXMarketPictureKey))   
            {
                return -1;
            }

            if( 1 == IsKeyExist  ( strBSEINXMarketPictureKey ))   
            {
                objBSEINXMarketPictureDetail = ((CBSEINXMarketPictureDetail)m_objBSEINXMarketPictureHashtable[strBSEINXMarketPictureKey]);

                // The identifying fields used to build the key are passed again to the detail's
                // own lookup, and its -1 result is passed straight through.
                if( -1 == objBSEINXMarketPictureDetail.GetBSEINXMarketPictureDetail(f_nContractTokenNo , f_nAssetCode , f_btAssetSymbol , f_nFTCode , f_btInstrumentName , f_nExpiryDate , f_nStrikePrice , f_btOptionType , f_objTickerPlantBSEINXMarketPictureInfo))
                {
                    return -1;
                }
            }
            else
            {
                 // A missing key returns -1 without a log entry.
                 return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the matching record from the stored CBSEINXMarketPictureDetail. The whole table
        /// entry is dropped once that detail reports a count of 0 through GetDetailHashCount.
        /// Returns -1, leaving the table entry in place, if the key is absent or the detail's
        /// delete returns -1. If the stored value is null, the method returns 0 without removing
        /// anything.
        /// </summary>
        public Int16 DeleteBSEINXMarketPictureInfo ( Int32 f_nContractTokenNo , Int32 f_nAssetCode , byte[] f_btAssetSymbol , Int32 f_nFTCode , byte[] f_btInstrumentName , Int32 f_nExpiryDate , Int32 f_nStrikePrice , byte[] f_btOptionType)
        {
            string                  strBSEINXMarketPictureKey       =   "";
            CBSEINXMarketPictureDetail    objBSEINXMarketPictureDetail;

            if ( -1 ==   CreateKey( (int)BrokerSegment.BSEINX_BROKER_SEG,(int)InstrumentTypes.BSEINX_INSTRUMENT_INDEX, f_nContractTokenNo , f_nAssetCode , f_btAssetSymbol , f_nFTCode , f_btInstrumentName , f_nExpiryDate , f_nStrikePrice , f_btOptionType , ref strBSEINXMarketPictureKey))   
            {
                // Logs at debug level before returning -1, the same way
                // AddorUpdateBSEINXMarketPictureDetail reports a key-building failure.
                CErrorLog.WriteLog("BSEINXMarketPictureInfo.cs" , "DeleteBSEINXMarketPictureInfo()" , "CreateKey() Failed."  , ErrorLevel.ERROR_LEVEL_DEBUG);

                return -1;
            }

            if( 1 == IsKeyExist  ( strBSEINXMarketPictureKey ))   
            {
                objBSEINXMarketPictureDetail = ((CBSEINXMarketPictureDetail)m_objBSEINXMarketPictureHashtable[strBSEINXMarketPictureKey]);

                if (objBSEINXMarketPictureDetail != null)
                {
                    if (-1 == objBSEINXMarketPictureDetail.DeleteBSEINXMarketPictureDetail ( f_nContractTokenNo , f_nAssetCode , f_btAssetSymbol , f_nFTCode , f_btInstrumentName , f_nExpiryDate , f_nStrikePrice , f_btOptionType ))
                    {
                        return -1;
                    }

                    // The key is removed only when the detail's count reaches 0, so the entry
                    // stays while the detail still reports records. A later Add with the same key
                    // then creates a fresh detail.
                    if( 0 == objBSEINXMarketPictureDetail.GetDetailHashCount() )
                    {
                        m_objBSEINXMarketPictureHashtable.Remove (strBSEINXMarketPictureKey);
                    }
                }
            }
            else
            {
                 return -1;
            }
            return 0;

        }

        /// <summary>
        /// Empties the store, so later Get and Delete calls return -1 until
        /// AddorUpdateBSEINXMarketPictureDetail inserts again. The Count test skips the call when
        /// the table is already empty.
        /// </summary>
        public void Clear()
        {
            if ( 0 != m_objBSEINXMarketPictureHashtable.Count )
            {
                m_objBSEINXMarketPictureHashtable.Clear ( ) ;
            }
        }
        #endregion
    }
}
