/*
 * Forwards the main program's general feed requests to two stores that each instance holds. The
 * scrip store serves the RBI reference rate, money market and commodity masters, their incremental
 * updates and their update times. The touchline store serves touchline look-ups and deletes. No
 * method adds logic of its own: each passes its arguments straight through, including the ref
 * lists, strings and objects that the store fills, and returns the store's result unchanged. The
 * three incremental-update entry points make one identical call, and CleanUp resets only the
 * touchline store, so the loaded masters survive it.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_GeneralFeed
{
    /// <summary>
    /// The general feed's data store as the main program uses it: the RBI reference rate (forex), money market
    /// and commodity scrip masters of CGeneralFeedScripInfo, their incremental updates, and the general feed
    /// touchlines (CGeneralFeedTouchlineInfo). Each method passes its store's result on (0 success, -1 failure).
    /// </summary>
    public partial class CGeneralFeedDataInfo
    {
        /// <summary>
        /// Built by its field initializer, which runs before the constructor body, so the touchline
        /// store exists from construction on. It is the only state that CleanUp resets.
        /// </summary>
        private CGeneralFeedTouchlineInfo m_objGeneralFeedTouchlineInfo = new CGeneralFeedTouchlineInfo();

        #region Masters and their updates

        /// <summary>
        /// Applies a downloaded incremental master (all three feeds' records, each to its own store); the
        /// main program calls it under the name of the feed whose download it processes.
        /// </summary>
        public short UpdateRBIRefRateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // This is the same call as the money market and commodity versions below. The store
            // takes the whole incremental file, so which of the three names is called does not
            // change what is applied.
            return m_objGeneralFeedScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName);
        }

        public short UpdateMMScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // Identical to the RBI reference rate and commodity calls; the method name does not
            // select a feed in the store.
            return m_objGeneralFeedScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName);
        }

        public short UpdateCMDTYScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The third identical call: all three feeds' records in the file reach their stores
            // whichever of these names is used.
            return m_objGeneralFeedScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName);
        }

        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The downloaded size is passed as a long; the size check itself and its outcome
            // belong to the scrip store.
            return m_objGeneralFeedScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>Loads the RBI reference rate (forex) symbols for the symbol search.</summary>
        public short InitializeGeneralFeedRBIRefRateScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            // Reaches the store's FOREX loader, because the RBI reference rate masters are held
            // under the FOREX name there, as the FOREX name look-ups below also show.
            return m_objGeneralFeedScripInfo.InitializeFOREXScripMasterFileInfoForSymbolSearch(f_strFileName);
        }

        /// <summary>
        /// Nine getters read one time value each straight from the scrip store, three per feed: the
        /// plain maximum and the Temp maximum and minimum. Nothing is cached here, so every call
        /// sees the store's current value.
        /// </summary>
        public int GetGeneralFeedRBIRefRateMaxLastUpdateTime() { return m_objGeneralFeedScripInfo.GetGeneralFeedRBIRefRateMaxLastUpdateTime(); }
        public int GetTempGeneralFeedRBIRefRateMaxLastUpdateTime() { return m_objGeneralFeedScripInfo.GetTempGeneralFeedRBIRefRateMaxLastUpdateTime(); }
        public int GetTempGeneralFeedRBIRefRateMinLastUpdateTime() { return m_objGeneralFeedScripInfo.GetTempGeneralFeedRBIRefRateMinLastUpdateTime(); }
        public int GetGeneralFeedMoneyMarketsMaxLastUpdateTime() { return m_objGeneralFeedScripInfo.GetGeneralFeedMoneyMarketsMaxLastUpdateTime(); }
        public int GetTempGeneralFeedMoneyMarketsMaxLastUpdateTime() { return m_objGeneralFeedScripInfo.GetTempGeneralFeedMoneyMarketsMaxLastUpdateTime(); }
        public int GetTempGeneralFeedMoneyMarketsMinLastUpdateTime() { return m_objGeneralFeedScripInfo.GetTempGeneralFeedMoneyMarketsMinLastUpdateTime(); }
        public int GetGeneralFeedCommodityMaxLastUpdateTime() { return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityMaxLastUpdateTime(); }
        public int GetTempGeneralFeedCommodityMaxLastUpdateTime() { return m_objGeneralFeedScripInfo.GetTempGeneralFeedCommodityMaxLastUpdateTime(); }
        public int GetTempGeneralFeedCommodityMinLastUpdateTime() { return m_objGeneralFeedScripInfo.GetTempGeneralFeedCommodityMinLastUpdateTime(); }

        #endregion

        #region RBI reference rate (forex)

        /// <summary>
        /// Fills the caller's linked list for one portfolio. Because the list is passed by ref, the
        /// store may hand back a different list object, so callers should read the variable after
        /// the call.
        /// </summary>
        public short GetGeneralFeedRBIRefRateScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedScripMaster)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedRBIRefRateScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListGeneralFeedScripMaster);
        }

        /// <summary>
        /// Single-scrip look-up keyed by FT code and symbol bytes; the overload below drops the FT
        /// code and matches on the symbol alone.
        /// </summary>
        public short GetGeneralFeedRBIRefRateScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedRBIRefRateScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo);
        }

        public short GetGeneralFeedRBIRefRateScripInfo(byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedRBIRefRateScripInfo(f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo);
        }

        /// <summary>
        /// Collects the symbols of one instrument type into the caller's list, which is passed by
        /// ref like the other list look-ups.
        /// </summary>
        public short GetGeneralFeedRBIRefRateSymbol(string f_strInstrumentType, ref ArrayList f_strArrayList)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedRBIRefRateSymbol(f_strInstrumentType, ref f_strArrayList);
        }

        public short GetGeneralFeedRBIRefRateInstrumentName(ref ArrayList f_ArrayListInstrumentName)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedRBIRefRateInstrumentName(ref f_ArrayListInstrumentName);
        }

        /// <summary>
        /// Maps a description to an instrument name through the ref string; the next method does
        /// the same from a symbol.
        /// </summary>
        public short GetGeneralFeedFOREXInstrumentName(string f_strDescription, ref string f_strInstrumentName)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedFOREXInstrumentName(f_strDescription, ref f_strInstrumentName);
        }

        public short GetGeneralFeedFOREXInstrumentNameFromSymbol(string f_strSymbol, ref string f_strInstrumentName)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedFOREXInstrumentNameFromSymbol(f_strSymbol, ref f_strInstrumentName);
        }

        #endregion

        #region Money markets

        /// <summary>
        /// Unlike the RBI reference rate version, this list look-up also takes an instrument name,
        /// which is passed to the store together with the portfolio.
        /// </summary>
        public short GetGeneralFeedMoneyMarketsScripInfo(string f_strInstrument, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedMoneyMarketsScripMaster)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedMoneyMarketsScripInfo(f_strInstrument, f_objTickerPlantPortFolioInfo, ref f_objLinkListGeneralFeedMoneyMarketsScripMaster);
        }

        /// <summary>
        /// The two single-scrip look-ups are keyed either by FT code and symbol or, in the next
        /// overload, by instrument name and symbol.
        /// </summary>
        public short GetGeneralFeedMoneyMarketsScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedMoneyMarketsScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo);
        }

        public short GetGeneralFeedMoneyMarketsScripInfo(string f_strInstrument, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedMoneyMarketsScripInfo(f_strInstrument, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo);
        }

        public short GetGeneralFeedMoneyMarketsSymbol(string f_strInstrument, ref ArrayList f_objArrayList)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedMoneyMarketsSymbol(f_strInstrument, ref f_objArrayList);
        }

        /// <summary>
        /// Hashtable counterpart of the symbol list above; the store decides its keys and values.
        /// </summary>
        public short GetGeneralFeedMoneyMarketSymbolsAndDetails(string f_strInstrument, ref Hashtable f_objHashTableSymbols)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedMoneyMarketSymbolsAndDetails(f_strInstrument, ref f_objHashTableSymbols);
        }

        /// <summary>The money market instrument names.</summary>
        public int GetGeneralFeedInstrumentName(ref ArrayList f_strInstrumentNameList)
        {
            // Returns the store's int unchanged instead of a short, unlike its overload and the
            // other look-ups here.
            return m_objGeneralFeedScripInfo.GetGeneralFeedInstrumentName(ref f_strInstrumentNameList);
        }

        public short GetGeneralFeedInstrumentName(string f_strDescription, ref string f_strInstrumentName)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedInstrumentName(f_strDescription, ref f_strInstrumentName);
        }

        public short GetGeneralFeedInstrumentNameFromSymbol(string f_strSymbol, ref string f_strInstrumentName)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedInstrumentNameFromSymbol(f_strSymbol, ref f_strInstrumentName);
        }

        /// <summary>
        /// The LIBOR look-ups narrow in two steps: first the underlying names, then the long
        /// descriptions of one underlying chosen from them.
        /// </summary>
        public short GetLIBORUnderlyingName(ref ArrayList f_strUnderlyingNameList)
        {
            return m_objGeneralFeedScripInfo.GetLIBORUnderlyingName(ref f_strUnderlyingNameList);
        }

        public short GetLIBORLongDesc(string f_strUnderlyingName, ref ArrayList f_strLongDescList)
        {
            return m_objGeneralFeedScripInfo.GetLIBORLongDesc(f_strUnderlyingName, ref f_strLongDescList);
        }

        #endregion

        #region Commodities

        /// <summary>
        /// Commodity list look-up with the same shape as the money market one: instrument,
        /// portfolio, then the ref list to fill.
        /// </summary>
        public short GetGeneralFeedCommodityScripInfo(string f_strInstrument, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedCommodityScripMaster)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityScripInfo(f_strInstrument, f_objTickerPlantPortFolioInfo, ref f_objLinkListGeneralFeedCommodityScripMaster);
        }

        /// <summary>
        /// As for money markets, a single scrip is found either by FT code and symbol or, in the
        /// next overload, by instrument name and symbol.
        /// </summary>
        public short GetGeneralFeedCommodityScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo);
        }

        public short GetGeneralFeedCommodityScripInfo(string f_strInstrument, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityScripInfo(f_strInstrument, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo);
        }

        public short GetGeneralFeedCommodityInstrumentName(ref ArrayList f_strArrayList)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityInstrumentName(ref f_strArrayList);
        }

        /// <summary>
        /// Description-to-name and symbol-to-name mappings follow the same pattern as the FOREX and
        /// money market ones, each through a ref string.
        /// </summary>
        public short GetGeneralFeedCommodityInstrumentName(string f_strDescription, ref string f_strInstrumentName)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityInstrumentName(f_strDescription, ref f_strInstrumentName);
        }

        public short GetGeneralFeedCommodityInstrumentNameFromSymbol(string f_strSymbol, ref string f_strInstrumentName)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityInstrumentNameFromSymbol(f_strSymbol, ref f_strInstrumentName);
        }

        /// <summary>
        /// Narrows from an instrument to its underlying names; the next method goes from one
        /// underlying to its symbols.
        /// </summary>
        public short GetGeneralFeedCommodityUnderlyingName(string f_strInstrument, ref ArrayList f_strArrayList)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommodityUnderlyingName(f_strInstrument, ref f_strArrayList);
        }

        public short GetGeneralFeedCommoditySymbolFromUnderlying(string f_strUnderlying, ref ArrayList f_strArrayList)
        {
            return m_objGeneralFeedScripInfo.GetGeneralFeedCommoditySymbolFromUnderlying(f_strUnderlying, ref f_strArrayList);
        }

        #endregion

        #region Touchlines

        /// <summary>
        /// The only look-up on the touchline store. The result object is passed without ref, so the
        /// store can fill it but cannot replace it with another.
        /// </summary>
        public short GetGeneralFeedTouchlineRecord(int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, CTickerPlantGeneralFeedTouchline f_objTickerPlantGeneralFeedTouchline)
        {
            return m_objGeneralFeedTouchlineInfo.GetGeneralFeedTouchlineRecord(f_nInstrumentType, f_nFTCode, f_btSymbol, f_objTickerPlantGeneralFeedTouchline);
        }

        public short DeleteGeneralFeedTouchlineRecord(int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol)
        {
            // The key is the same instrument type, FT code and symbol triple that the look-up
            // above uses; the store's own method is named DeleteGeneralFeedTouchlineInfo.
            return m_objGeneralFeedTouchlineInfo.DeleteGeneralFeedTouchlineInfo(f_nInstrumentType, f_nFTCode, f_btSymbol);
        }

        /// <summary>Empties the touchline store (the main program's clean-up at log-off).</summary>
        public void CleanUp()
        {
            // Touches only the touchline store, so the scrip masters and their update times stay
            // as they were loaded.
            m_objGeneralFeedTouchlineInfo.CleanUp();
        }

        #endregion
    }
}
