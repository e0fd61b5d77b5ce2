/*
 * Keeps an in-memory table of additional details for BFX FAO instruments, keyed by a pipe-joined
 * string built from segment, instrument type, FTCode, underlying identifier, expiry, strike and
 * option type. ConvertStructToClassInfo fills a record from a feed struct, and the record-taking
 * AddOrUpdate overload stores it, inserting or replacing. The touchline overload never inserts: it
 * only widens the 52-week and lifetime high and low of a record that is already stored. Get and
 * Delete rebuild the same key to reach a record, and CleanUp empties the table.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
  class CBFXFAOAdditionalInfo
  {
    #region Public Methods
    /// <summary>
    /// Stores the whole record under the key made from its own fields, with segment 56 and
    /// instrument type 1. Returns 0 after storing, or -1 if key creation reports failure.
    /// </summary>
    public short AddOrUpdateBFXFAOAdditionalDetail(CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo)
    {
      string strKey = "";

      /* Create Key */
      if (-1 == CreateKey(56, 1, f_objTickerPlantBFXFAOAdditionalInfo.m_nFTCode,
                       f_objTickerPlantBFXFAOAdditionalInfo.m_nIdentifierOfTheUnderlying, f_objTickerPlantBFXFAOAdditionalInfo.m_nExpiryDate, f_objTickerPlantBFXFAOAdditionalInfo.m_nStrikePrice,
                       f_objTickerPlantBFXFAOAdditionalInfo.m_btOptionType, ref strKey))
      {
        CErrorLog.WriteLog("BFXFAOAdditionalInfo.cs", "AddOrUpdateBFXFAOAdditionalDetail()", "CreateKey() Failed.", 41);
        return -1;
      }

      /* Add This new value to Hashtable */
      if (1 == IsKeyExist(strKey))
      {
        // An existing key is overwritten by the indexer because Hashtable.Add throws on a
        // duplicate key.
        m_objBFXFAOAdditionalInfoHashtable[strKey] = f_objTickerPlantBFXFAOAdditionalInfo;
        return 0;
      }
      m_objBFXFAOAdditionalInfoHashtable.Add(strKey, f_objTickerPlantBFXFAOAdditionalInfo);

      return 0;
    }//AddOrUpdateBFXFAOAdditionalDetail()

    /// <summary>
    /// Merges one touchline's high and low into the stored record's 52-week and lifetime extremes.
    /// It returns -1 when no record exists yet, so the full record must already have been stored
    /// through the other overload.
    /// </summary>
    public short AddOrUpdateBFXFAOAdditionalDetail(tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline)
    {
      string strKey = "";

      /* Create Key */
      if (-1 == CreateKey(56, 1,
                      f_stInfoFeedBFXFAOTouchline.FTCode, f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying, f_stInfoFeedBFXFAOTouchline.ExpiryDate, f_stInfoFeedBFXFAOTouchline.StrikePrice,
                       f_stInfoFeedBFXFAOTouchline.OptionType, ref strKey))
      {
        CErrorLog.WriteLog("BFXFAOAdditionalInfo.cs", "AddOrUpdateBFXFAOAdditionalDetail()", "CreateKey() Failed.", 41);
        return -1;
      }

      /* Update existing value in Hashtable */
      if (1 == IsKeyExist(strKey))
      {
        // The cast object is the instance held in the table, so the assignments below change the
        // stored record directly and nothing is written back.
        CTickerPlantBFXFAOAdditionalInfo objBFXFAOAdditionalInfo = ((CTickerPlantBFXFAOAdditionalInfo)m_objBFXFAOAdditionalInfoHashtable[strKey]);
        // A touchline high of zero or below is ignored, so an empty price never becomes a new
        // extreme.
        if (f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice > 0)
        {

          // A stored value of 0 is never replaced. Otherwise the value only rises, for example
          // stored 1500 with a touchline high of 1600 becomes 1600, while a touchline high of 1400
          // leaves 1500.
          if ((0 != objBFXFAOAdditionalInfo.m_nWeek52HighPrice)
              && (objBFXFAOAdditionalInfo.m_nWeek52HighPrice < f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice))
          {
            objBFXFAOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice;
          }

          if ((0 != objBFXFAOAdditionalInfo.m_nLifeTimeHighPrice)
              && (objBFXFAOAdditionalInfo.m_nLifeTimeHighPrice < f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice))
          {
            objBFXFAOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.HighPrice;
          }
        }
        if (f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice > 0)
        {
          // Lows only fall, for example stored 900 with a touchline low of 850 becomes 850. A
          // stored 0 is left as it is.
          if ((0 != objBFXFAOAdditionalInfo.m_nWeek52LowPrice)
              && (objBFXFAOAdditionalInfo.m_nWeek52LowPrice > f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice))
          {
            objBFXFAOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice;
          }

          if ((0 != objBFXFAOAdditionalInfo.m_nLifeTimeLowPrice)
              && (objBFXFAOAdditionalInfo.m_nLifeTimeLowPrice > f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice))
          {
            objBFXFAOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedBFXFAOTouchline.InfoFeedBFXOHLC.LowPrice;
          }
         
        }
        return 0;
      }
      return -1;
    }//AddOrUpdateBFXFAOAdditionalDetail()

    /// <summary>
    /// Uses the segment and instrument type given by the caller, so the key matches a stored record
    /// only when these equal the values used when it was added.
    /// </summary>
    public short DeleteBFXFAOAdditionalInfo(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
    {
      string strKey = "";
      CTickerPlantBFXFAOAdditionalInfo objTickerPlantBFXFAOAdditionalInfo = new CTickerPlantBFXFAOAdditionalInfo();

      /* Create Key */
      if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType,f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
      {
        CErrorLog.WriteLog("BFXFAOAdditionalInfo.cs", " DeleteBFXFAOAdditionalInfo()", " CreateKey() Failed.", 41);
        return -1;
      }

      /* Remove value from Hashtable */
      if (1 == IsKeyExist(strKey))
      {
        // The key is removed only when its stored value is non-null. A null value stays in the
        // table, yet 0 is still returned.
        objTickerPlantBFXFAOAdditionalInfo = (CTickerPlantBFXFAOAdditionalInfo)m_objBFXFAOAdditionalInfoHashtable[strKey];
        if (null != objTickerPlantBFXFAOAdditionalInfo)
        {
          m_objBFXFAOAdditionalInfoHashtable.Remove(strKey);
        }
      }
      else
      {
        // -1 tells the caller that no record was stored under this key.
        return -1;
      }

      return 0;
    }//DeleteBFXFAOAdditionalInfo()

    /// <summary>
    /// Joins the fields with '|' in a fixed order, for example 56, 1, 10, 20, 30, 40 give
    /// "56|1|10|20|30|40|" followed by the option-type text returned by
    /// CCommonFunctions.RemoveTrailingNullChar. Every lookup must build its key here so that the
    /// strings match exactly. The key comes back through the ref argument.
    /// </summary>
    public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strBFXFAOTouchlineKey)
    {
      f_strBFXFAOTouchlineKey = Convert.ToString(f_nSegmentId) + '|' + Convert.ToString(f_nInstrumentType) + '|' + Convert.ToString(f_nFTCode) + '|' + Convert.ToString(f_nIdentifierOfTheUnderlying) + '|' +
                                Convert.ToString(f_nExpiryDate) + '|' + f_nStrikePrice + '|' +
                                CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
      return 0;
    }//CreateKey()

    /// <summary>
    /// Removes every record, after which GetDetailHashCount returns 0 and every lookup returns -1.
    /// </summary>
    public short CleanUp()
    {
      m_objBFXFAOAdditionalInfoHashtable.Clear();
      return 0;
    }//CleanUp()

    /// <summary>
    /// On success the ref argument receives the stored instance itself, so changes made by the
    /// caller affect the table. On -1 the argument is left untouched.
    /// </summary>
    public short GetBFXFAOAdditionalDetail(int f_nSegmentId, int f_nInstrumentType,int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo)
    {
      string strKey = "";
      /* Create Key */
      if (-1 == CreateKey(56, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
      {
        CErrorLog.WriteLog("BFXFAOAdditionalInfo.cs", " GetBFXFAOAdditionalDetail()", " CreateKey() Failed.", 41);
        return -1;
      }

      /* Get details If key exist */
      if (1 == IsKeyExist(strKey))
      {
        f_objTickerPlantBFXFAOAdditionalInfo = (CTickerPlantBFXFAOAdditionalInfo)m_objBFXFAOAdditionalInfoHashtable[strKey];
      }
      else
      {
        return -1;
      }

      return 0;
    }//GetBFXFAOAdditionalDetail()

    /// <summary>
    /// Counts the keys currently in the table.
    /// </summary>
    public int GetDetailHashCount()
    {
      return m_objBFXFAOAdditionalInfoHashtable.Count;
    }//GetDetailHashCount()
    #endregion Public Methodss

    #region Private Methods
    /// <summary>
    /// Returns 1 when the key is present and 0 otherwise. Callers compare the result with 1.
    /// </summary>
    private short IsKeyExist(string f_strBFXFAOAdditionalKey)
    {
      if (!m_objBFXFAOAdditionalInfoHashtable.ContainsKey(f_strBFXFAOAdditionalKey))
        return 0;
      else
        return 1;
    }//IsKeyExist()
    #endregion Private Methods

    /// <summary>
    /// Copies the feed struct into the caller's object field by field and returns 0. It does not
    /// store the object; pass it to the record-taking AddOrUpdate overload to keep it.
    /// </summary>
    public short ConvertStructToClassInfo(tagInfoFeedBFXFAOAdditionalInfo f_stInfoFeedBFXFAOAdditionalInfo, CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo)
    {
      f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
      f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
      f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
      // The message code is a fixed value rather than the one in the feed header.
      f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 90022;
      f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
      // Copies 12 bytes, so both the source and destination version arrays must hold at least 12,
      // or Buffer.BlockCopy throws.
      Buffer.BlockCopy(f_stInfoFeedBFXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXFAOAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

      f_objTickerPlantBFXFAOAdditionalInfo.m_nFTCode = f_stInfoFeedBFXFAOAdditionalInfo.FTCode;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nInstrumentIdentifier = f_stInfoFeedBFXFAOAdditionalInfo.InstrumentIdentifier;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedBFXFAOAdditionalInfo.IdentifierOfTheUnderlying;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nExpiryDate = f_stInfoFeedBFXFAOAdditionalInfo.ExpiryDate;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nStrikePrice = f_stInfoFeedBFXFAOAdditionalInfo.StrikePrice;

      // Copies 3 option-type bytes and 16 symbol bytes. The same length rule applies, and these
      // are the bytes later used to build the key.
      Buffer.BlockCopy(f_stInfoFeedBFXFAOAdditionalInfo.OptionType, 0, f_objTickerPlantBFXFAOAdditionalInfo.m_btOptionType, 0, 3);
      Buffer.BlockCopy(f_stInfoFeedBFXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantBFXFAOAdditionalInfo.m_btSymbol, 0, 16);

      // The stored 52-week and lifetime values set here are the starting points that the touchline
      // overload later widens.
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighPrice = f_stInfoFeedBFXFAOAdditionalInfo.Week52HighPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowPrice = f_stInfoFeedBFXFAOAdditionalInfo.Week52LowPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeHighPrice = f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeLowPrice = f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenInterest = f_stInfoFeedBFXFAOAdditionalInfo.PrevOpenInterest;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradedQty;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradeValue;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevHighPrice = f_stInfoFeedBFXFAOAdditionalInfo.PrevHighPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevLowPrice = f_stInfoFeedBFXFAOAdditionalInfo.PrevLowPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevOpenPrice = f_stInfoFeedBFXFAOAdditionalInfo.PrevOpenPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradeValue = f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradeValue;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevTotalTradedQty = f_stInfoFeedBFXFAOAdditionalInfo.PrevTotalTradedQty;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nMonthHighPrice = f_stInfoFeedBFXFAOAdditionalInfo.MonthHighPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nMonthLowPrice = f_stInfoFeedBFXFAOAdditionalInfo.MonthLowPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekHighPrice = f_stInfoFeedBFXFAOAdditionalInfo.WeekHighPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekLowPrice = f_stInfoFeedBFXFAOAdditionalInfo.WeekLowPrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekClosePrice = f_stInfoFeedBFXFAOAdditionalInfo.WeekClosePrice;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekTotalTradedQty = f_stInfoFeedBFXFAOAdditionalInfo.WeekTotalTradedQty;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekTotalTradeValue = f_stInfoFeedBFXFAOAdditionalInfo.WeekTotalTradeValue;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevATP = f_stInfoFeedBFXFAOAdditionalInfo.PrevATP;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevWAP = f_stInfoFeedBFXFAOAdditionalInfo.PrevWAP;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPrevLTP = f_stInfoFeedBFXFAOAdditionalInfo.PrevLTP;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nPriceMultiplier = f_stInfoFeedBFXFAOAdditionalInfo.PriceMultiplier;

      // The timestamps are copied as given. The touchline merge changes prices only, so these
      // timestamps are not updated when an extreme moves.
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekHighMsgTimeStamp = f_stInfoFeedBFXFAOAdditionalInfo.WeekHighMsgTimeStamp;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeekLowMsgTimeStamp= f_stInfoFeedBFXFAOAdditionalInfo.WeekLowMsgTimeStamp;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52HighMsgTimeStamp= f_stInfoFeedBFXFAOAdditionalInfo.Week52HighMsgTimeStamp;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nWeek52LowMsgTimeStamp= f_stInfoFeedBFXFAOAdditionalInfo.Week52LowMsgTimeStamp;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeHighMsgTimeStamp= f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeHighMsgTimeStamp;
      f_objTickerPlantBFXFAOAdditionalInfo.m_nLifeTimeLowMsgTimeStamp= f_stInfoFeedBFXFAOAdditionalInfo.LifeTimeLowMsgTimeStamp;
      return 0;
    }//ConvertStructToClassInfo()

    #region private Class Member variables
    /// <summary>
    /// Maps the key string to its record object. Every public method reads or writes this one
    /// instance.
    /// </summary>
    private Hashtable m_objBFXFAOAdditionalInfoHashtable = new Hashtable();
    #endregion private Class Member variables
  }//CBFXFAOAdditionalInfo
}
