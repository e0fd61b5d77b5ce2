/*
 * Keeps the latest touchline snapshot for each instrument in in-memory Hashtables and copies it
 * back out on request. Commodity spreads use a two-level index.
 * CBURSAMALAYSIACOMMODITYSPREADTOUCHLINEINFO maps a key built from segment 50, instrument type 2
 * and the FT code to a CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail. That detail object maps the
 * same fields plus the exchange symbol to a stored touchline. ConvertStructToClassInfo fills a
 * CTickerPlantBURSAMALAYSIATouchline from a feed struct; that object type is the unit the update
 * and get paths work with, and get and delete rebuild the same keys from an FT code and symbol.
 * The financial FAO classes repeat the single-level pattern with instrument type 3, and every
 * method reports 0 for success and -1 for failure.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
  /**********************************************/
  public class CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail
  {
    /******************************************/
    private Hashtable m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable = new Hashtable();

    /******************************************/
    private short AddOrUpdateBURSAMALAYSIACOMMODITYSPREADTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIASPREADTouchline)
    {
      // Builds the key from the fixed segment 50 and instrument type 2 plus the touchline's own FT
      // code and exchange symbol. Get and delete must rebuild the key with the same constants, or
      // they will not find what was stored here.
      string lstrObjKey = "";


      if (-1 == CreateKey( 50,
                   2,
                   f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nFTCode,
                   f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_btExchangeSymbol,
                   ref lstrObjKey  ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," AddOrUpdateBURSAMALAYSIAFAOTouchlineDetail()","CreateKey() Failed.",35);
        return (-1);
      }
      
      // The existence check comes first because Hashtable.Add throws on a duplicate key. A second
      // tick for an instrument that is already stored overwrites its entry instead of adding a
      // row.
      if ( 1 == IsKeyExist(lstrObjKey))
      {
        CBURSAMALAYSIACOMMODITYSPREADTouchline lobjBURSAMALAYSIACommoditySpreadTouchline = (CBURSAMALAYSIACOMMODITYSPREADTouchline ) m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable[lstrObjKey];
        // If a key maps to null, the update is skipped but the method still returns 0.
        if (null != lobjBURSAMALAYSIACommoditySpreadTouchline)
        {
          lobjBURSAMALAYSIACommoditySpreadTouchline.UpdateBURSAMALAYSIASPREADTouchline(f_objTickerPlantBURSAMALAYSIASPREADTouchline);
        }
      }
      else
      {
        // New instrument: the wrapper is filled before it is added, so the table never holds an
        // entry that was not given touchline data.
        CBURSAMALAYSIACOMMODITYSPREADTouchline lobjBURSAMALAYSIACommoditySpreadTouchline = new CBURSAMALAYSIACOMMODITYSPREADTouchline();
        
        if (null != lobjBURSAMALAYSIACommoditySpreadTouchline)
        {
          lobjBURSAMALAYSIACommoditySpreadTouchline.UpdateBURSAMALAYSIASPREADTouchline(f_objTickerPlantBURSAMALAYSIASPREADTouchline);
          m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable.Add(lstrObjKey, lobjBURSAMALAYSIACommoditySpreadTouchline );
        }     
      }
          // Returns 0 for both a create and an update, so callers cannot tell the two cases apart.
          return (0);
    }
    /*************************************************/
    public static short CreateKey(int  f_nSegmentId, int f_nInstrumentType,  int f_nFTCode, byte []  f_btExchangeSymbol, ref string f_strBURSAMALAYSIASPREADScripKey)
    {
      // Key is Concatination of SegmentId, InstrumentType, FTCode and ExchangeSymbol  
      f_strBURSAMALAYSIASPREADScripKey = (f_nSegmentId.ToString() + '|' + f_nInstrumentType + '|' +  f_nFTCode + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol));
      // Always returns 0. Calling ToString() on the segment id makes the whole expression string
      // concatenation; with a plain int first, 50 + '|' would be integer addition giving 174. For
      // FT code 1234 the key starts "50|2|1234|" and ends with the text RemoveTrailingNullChar
      // returns for the symbol bytes.
      return (0);
    }

    /********************************************/
    private short IsKeyExist(string f_strBURSAMALAYSIASPREADTouchlineKey)
    { 
     // Returns 1 when the key is present and 0 otherwise, and callers compare against these exact
     // values rather than a bool.
     if ( false == m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable.ContainsKey(f_strBURSAMALAYSIASPREADTouchlineKey))
      {
         return (0);
      }

      return  (1);
    }
    /*****************************************/
    public short CleanUp()
    {
      // Empties this FT code's symbol table, after which GetDetailHashCount reports 0.
      m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable.Clear();
      return (0);
    }
    /*****************************************/
    public short GetBURSAMALAYSIACOMMODITYSPREADTouchlineDetail(int f_nFTCode, byte [] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIASPREADTouchline)
    {
      // Copies the stored touchline for FT code plus symbol into the caller's object. A missing
      // key returns -1, and this method then writes nothing into the caller's object.
      string lstrObjKey = "";

      CBURSAMALAYSIACOMMODITYSPREADTouchline lobjBURSAMALAYSIACommoditySpreadTouchline = new CBURSAMALAYSIACOMMODITYSPREADTouchline();

      if (-1 == CreateKey( 50,
                          2,
                          f_nFTCode,
                          f_btExchangeSymbol,
                          ref lstrObjKey   ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," GetBURSAMALAYSIACOMMODITYSPREADTouchlineDetail()","CreateKey() Failed.",35);
        return (-1);
      }

      if ( 1 == IsKeyExist(lstrObjKey))
      {
        lobjBURSAMALAYSIACommoditySpreadTouchline = ( CBURSAMALAYSIACOMMODITYSPREADTouchline) m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable[lstrObjKey];
        if (null != lobjBURSAMALAYSIACommoditySpreadTouchline)
        {
          // The wrapper's result is passed through, so a -1 from the stored object also becomes -1
          // here.
          if (-1 == lobjBURSAMALAYSIACommoditySpreadTouchline.GetBURSAMALAYSIASPREADTouchline(f_objTickerPlantBURSAMALAYSIASPREADTouchline))
          {
            return (-1);
          }
        }
      }
      else
      {
        // Index key is not present in hash
        return (-1);
      }

 
      return (0);		
    }
    /****************************************/
    public short UpdateBURSAMALAYSIASPREADTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIASPREADTouchline)
    {

 
      // Public entry for storing a touchline, which adds error logging around the private
      // add-or-update.
      if (-1 == AddOrUpdateBURSAMALAYSIACOMMODITYSPREADTouchlineDetail(f_objTickerPlantBURSAMALAYSIASPREADTouchline))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," UpdateBURSAMALAYSIASPREADTouchlineDetail()","AddOrUpdateBURSAMALAYSIACOMMODITYSPREADTouchlineDetail() Failed.",35);
        return (-1);
      }


      return (0);
    }

    /****************************************/
    public short DeleteBURSAMALAYSIASPREADTouchlineDetail(int f_nFTCode, byte [] f_btExchangeSymbol)
    {
      // Removes one instrument's entry. The outer delete relies on the -1 for an absent key to
      // stop before it checks whether the table has become empty.
      string lstrObjKey = "";

      if (-1 ==  CreateKey( 50,
                           2,
                           f_nFTCode,
                           f_btExchangeSymbol,
                           ref lstrObjKey   ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," DeleteBURSAMALAYSIASPREADTouchlineDetail()","CreateKey() Failed.",35);
        return (-1);
      }

      if (0  == IsKeyExist(lstrObjKey) ) 
      {
        return (-1);
      }

      m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable.Remove(lstrObjKey);

      return (0);
    }
    /***************************************/
    public int GetDetailHashCount()
    {
      // The outer index reads this to drop an FT code once the last symbol under it is deleted.
      return m_objBURSAMALAYSIACommoditySpreadTouchlineDetailHashtable.Count;
    }
  }
  /**********************************************/
  public class CBURSAMALAYSIACOMMODITYSPREADTOUCHLINEINFO
  {

    /**********************************/    
    private Hashtable m_objBURSAMALAYSIASPREADTouchlineInfoHashtable = new Hashtable();

    /**********************************/

    public short AddOrUpdateBURSAMALAYSIASPREADTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIASPREADTouchline)
    {
      // The outer key leaves out the exchange symbol, so all symbols that share an FT code land in
      // one detail table. The touchline is then forwarded to that table, which adds the
      // symbol-level key.
      string lstrObjKey = "";


      if (-1 == CreateKey( 50,
                   2,
                   f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nFTCode,
                   ref lstrObjKey   ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," AddOrUpdateBURSAMALAYSIASPREADTouchlineInfo()","CreateKey() Failed.",35);
        return (-1);
      }
      
      // Existing FT code: the touchline is forwarded to the detail table already stored for it,
      // which creates or overwrites the symbol entry.
      if ( 1 == IsKeyExist(lstrObjKey))
      {
        CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail lobjBURSAMALAYSIASPREADTouchlineDetail = 
                         (CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail)m_objBURSAMALAYSIASPREADTouchlineInfoHashtable[lstrObjKey];
 
        if (null != lobjBURSAMALAYSIASPREADTouchlineDetail)
        {
          // The detail call's return value is not checked here, so this method returns 0 whatever
          // the detail level reports.
          lobjBURSAMALAYSIASPREADTouchlineDetail.UpdateBURSAMALAYSIASPREADTouchlineDetail(f_objTickerPlantBURSAMALAYSIASPREADTouchline);
        }
      }
      else
      {
        // First touchline for this FT code: a fresh detail table is created to hold its symbols.
        CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail lobjBURSAMALAYSIASPREADTouchlineDetail = new CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail();
        
        if (null != lobjBURSAMALAYSIASPREADTouchlineDetail)
        {
          
          // The touchline is stored before the table is inserted, so a new FT code entry starts
          // with one symbol in it.
          lobjBURSAMALAYSIASPREADTouchlineDetail.UpdateBURSAMALAYSIASPREADTouchlineDetail(f_objTickerPlantBURSAMALAYSIASPREADTouchline);
          m_objBURSAMALAYSIASPREADTouchlineInfoHashtable.Add(lstrObjKey, lobjBURSAMALAYSIASPREADTouchlineDetail );
        }     
      }
      return (0);
    }

    /*************************************************/
    public static short CreateKey(int  f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBURSAMALAYSIASPREADTouchlineKey)
    {
      // Key is Concatination of SegmentId, InstrumentType & FTCode  
      f_strBURSAMALAYSIASPREADTouchlineKey = (f_nSegmentId.ToString() + '|' + f_nInstrumentType + '|' + f_nFTCode);
      // Always returns 0. For FT code 1234 this gives "50|2|1234". As in the detail key,
      // ToString() on the first operand keeps the '|' characters from being added as numbers.
      return (0);

    }

    /********************************************/
    private short IsKeyExist(string f_strBURSAMALAYSIASPREADTouchlineKey)
    { 
     if ( false == m_objBURSAMALAYSIASPREADTouchlineInfoHashtable.ContainsKey(f_strBURSAMALAYSIASPREADTouchlineKey))
      {
         return (0);
      }

      return  (1);
    }

    /************************************/	
    public short GetBURSAMALAYSIASPREADTouchlineInfo(int f_nFTCode, byte [] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIASPREADTouchline)
    {
      // Does two lookups: the FT-code key in this table, then FT code plus symbol in the detail
      // table. A miss at either level returns -1.
      string lstrObjKey = "";

      CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail lobjBURSAMALAYSIASPREADTouchlineDetail = new CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail();

      if (-1 ==  CreateKey(50,
                             2,
                             f_nFTCode,
                             ref lstrObjKey  ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," GetBURSAMALAYSIASPREADTouchlineInfo()","CreateKey() Failed.",35);
        return (-1);
      }

      if ( 1 == IsKeyExist(lstrObjKey))
      {
        lobjBURSAMALAYSIASPREADTouchlineDetail = ( CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail) m_objBURSAMALAYSIASPREADTouchlineInfoHashtable[lstrObjKey];
        if (null != lobjBURSAMALAYSIASPREADTouchlineDetail)
        {
          // The same FT code is passed down, so the detail key rebuilt there matches the one
          // stored by AddOrUpdate with the fixed segment and type.
          if (-1 == lobjBURSAMALAYSIASPREADTouchlineDetail.GetBURSAMALAYSIACOMMODITYSPREADTouchlineDetail(f_nFTCode,f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIASPREADTouchline))
          {
            return (-1);
          }
        }
      }
      else
      {
        // Index key is not present in hash
        return (-1);
      }

 
      return (0);		
    }
    /******************************************/
    public short DeleteBURSAMALAYSIASPREADTouchlineInfo(int f_nFTCode, byte [] f_btExchangeSymbol)
    {
      // Deletes one symbol under an FT code and drops the FT code itself when that was its last
      // symbol.
      string lstrObjKey = "";

      if (-1 ==  CreateKey( 50,
                           2,
                           f_nFTCode,
                           ref lstrObjKey  ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," DeleteBURSAMALAYSIASPREADTouchlineInfo()","CreateKey() Failed.",35);
        return (-1);
      }

      if ( 1 == IsKeyExist(lstrObjKey) ) 
      {
        CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail lobjBURSAMALAYSIASPREADTouchlineDetail = (CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail)m_objBURSAMALAYSIASPREADTouchlineInfoHashtable[lstrObjKey];


        if (null != lobjBURSAMALAYSIASPREADTouchlineDetail)
        {
          // A -1 here means the symbol was not stored under this FT code. The outer entry is left
          // as it is.
          if (-1 == lobjBURSAMALAYSIASPREADTouchlineDetail.DeleteBURSAMALAYSIASPREADTouchlineDetail(f_nFTCode,f_btExchangeSymbol))
          {
            return (-1);
          }
          // Removing the emptied entry means a later get for this FT code fails at the first
          // level, and no empty detail tables stay in the index.
          if (0 == lobjBURSAMALAYSIASPREADTouchlineDetail.GetDetailHashCount())
          {
            m_objBURSAMALAYSIASPREADTouchlineInfoHashtable.Remove(lstrObjKey);	
          }
        }
      }
      else
      {
        // An unknown FT code returns -1 without touching either level.
        return (-1);
      }

      return (0);
    }
    /********************************/
    public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIASPREADTouchline,
                                         CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIASPREADTouchline)
    {
      // Writes field by field into the caller's object. That object, its header, its OHLC member
      // and its byte arrays must already exist, because only their contents are assigned here.
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedMsgHeader.InstrumentType;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedMsgHeader.MsgCategory;
      // The message code is set to the constant 1 instead of being taken from the feed header.
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedMsgHeader.MsgLength;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedMsgHeader.MsgTimeStamp;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedMsgHeader.SegmentId;
      
      // Only the version array is null-checked. Buffer.BlockCopy throws if either array is null or
      // shorter than the count, so both version arrays need at least 11 bytes.
      if ( f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedMsgHeader.MsgVersion  != null)
      {
        Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedMsgHeader.MsgVersion, 0, 
                         f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,11);
      }


      // Scalar market fields are copied unchanged. No scaling by PriceMultiplier or
      // StrikePriceMultiplier is applied here.
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nAskRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.AskRate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nAskVolume = f_stInfoFeedBURSAMALAYSIASPREADTouchline.AskVolume;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nBidRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.BidRate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nBidVolume = f_stInfoFeedBURSAMALAYSIASPREADTouchline.BidVolume;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIASPREADTouchline.ContractExpiry;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nFTCode = f_stInfoFeedBURSAMALAYSIASPREADTouchline.FTCode;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nLastTradedRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.LastTradedRate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nLastTradedTime = f_stInfoFeedBURSAMALAYSIASPREADTouchline.LastTradedTime;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nLastTradedVolume = f_stInfoFeedBURSAMALAYSIASPREADTouchline.LastTradedVolume;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nLimitHighPrice = f_stInfoFeedBURSAMALAYSIASPREADTouchline.LimitHighPrice;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nLimitLowPrice = f_stInfoFeedBURSAMALAYSIASPREADTouchline.LimitLowPrice;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nNetChange = f_stInfoFeedBURSAMALAYSIASPREADTouchline.NetChange;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nOpenInterest = f_stInfoFeedBURSAMALAYSIASPREADTouchline.OpenInterest;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nPercentNetChange = f_stInfoFeedBURSAMALAYSIASPREADTouchline.PercentNetChange;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nPreviousCloseRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.PreviousCloseRate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIASPREADTouchline.PriceMultiplier;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIASPREADTouchline.SessionIndicator;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIASPREADTouchline.StrikePrice;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIASPREADTouchline.StrikePriceMultiplier;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIASPREADTouchline.TotalVolumeTraded;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nVWAP = f_stInfoFeedBURSAMALAYSIASPREADTouchline.VWAP;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nSettlementDate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.SettlementDate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIASPREADTouchline.SettlementPrice;

      // The open, low, high and close rates go into the nested OHLC object, which must already be
      // allocated on the target.
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate;
      f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_stInfoFeedBURSAMALAYSIASPREADTouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate;
      

      // Fixed-width copies of 21, 3 and 21 bytes with no null check. Symbol, OptionType and
      // ExchangeSymbol must each be non-null and at least that long on both sides, or
      // Buffer.BlockCopy throws.
      Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADTouchline.Symbol,0,f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_btSymbol,0,
                       21 );

      Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADTouchline.OptionType,0,f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_btOptionType,0,
                       3 );

      // This copied ExchangeSymbol is the field the detail tables later use as the last part of
      // their key.
      Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIASPREADTouchline.ExchangeSymbol,0,f_objTickerPlantBURSAMALAYSIASPREADTouchline.m_btExchangeSymbol,0,
                       21 );

      // Always returns 0. A bad array shows up only as an exception from Buffer.BlockCopy.
      return (0);
    }
    /*********************************************/
    public short UpdateBURSAMALAYSIASPREADTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIASPREADTouchline)
    {

      
      // Public entry for storing a converted touchline, which adds error logging around
      // AddOrUpdate.
      if (-1 == AddOrUpdateBURSAMALAYSIASPREADTouchlineInfo(f_objTickerPlantBURSAMALAYSIASPREADTouchline))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs","UpdateBURSAMALAYSIASPREADTouchlineInfo()","AddOrUpdateBURSAMALAYSIASPREADTouchlineInfo() Failed.",35);
        return (-1);
      }

      return (0);
    }
    /********************************/
    public short CleanUp()
    {
      // Clears every nested symbol table, then empties the FT-code table itself.
      CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail lobjBURSAMALAYSIASPREADTouchlineDetail;

      // The outer Hashtable is not modified inside the loop, since changing it would invalidate
      // the enumerator. It is cleared only after every detail table has been emptied.
      IDictionaryEnumerator enumerator = m_objBURSAMALAYSIASPREADTouchlineInfoHashtable.GetEnumerator();

      while ( enumerator.MoveNext() )
      {
        lobjBURSAMALAYSIASPREADTouchlineDetail = (CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail) enumerator.Value;
        // Each detail CleanUp empties that FT code's symbol table before the outer references are
        // dropped.
        lobjBURSAMALAYSIASPREADTouchlineDetail.CleanUp();
      }
        
      m_objBURSAMALAYSIASPREADTouchlineInfoHashtable.Clear();
      return (0);
    }
  }
  /**************************************************************/

  public class CBURSAMALYSIAFINANCIALFAOTouchline
  { 
    /***************************/
    private CTickerPlantBURSAMALAYSIATouchline  m_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline = null;
    
    /***************************/  
    public CBURSAMALYSIAFINANCIALFAOTouchline()
    {
      // The snapshot object is allocated once here. Later updates write into it through CopyFrom,
      // so the reference held by the detail table stays the same object.
      m_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline = new CTickerPlantBURSAMALAYSIATouchline();
    }
    /**************************/
    public void UpdateBURSAMALAYSIAFINANCIALFAOTouchline(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
    {
      // The incoming touchline is passed to CopyFrom on the held instance. The caller's reference
      // itself is never stored in the field.
      m_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.CopyFrom(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline);
    }

    /**************************/	
    public short GetBURSAMALAYSIAFINANCIALFAOTouchline(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
    {
      // Here the direction is reversed: the held instance is the source and the caller's object
      // the target. Always returns 0.
      f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.CopyFrom(m_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline);
      return (0);
    }
  }
  /**************************************/
  public class CBURSAMALYSIAFINANCIALFAOTouchlineDetail
  { 
    /******************************************/
    private Hashtable m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable = new Hashtable();

    /******************************************/
    private short AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
    {
      // Same scheme as the commodity spread detail table but with instrument type 3. For the same
      // FT code and symbol its keys therefore read "50|3|..." instead of "50|2|...".
      string lstrObjKey = "";


      if (-1 == CreateKey( 50,
                   3,
                   f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nFTCode,
                   f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_btExchangeSymbol,
                   ref lstrObjKey  ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail()","CreateKey() Failed.",35);
        return (-1);
      }
      
      // The existence check comes first because Hashtable.Add throws on a duplicate key. An
      // existing entry is overwritten in place.
      if ( 1 == IsKeyExist(lstrObjKey))
      {
        CBURSAMALYSIAFINANCIALFAOTouchline lobjBURSAMALAYSIAFinancialFAOTouchline = (CBURSAMALYSIAFINANCIALFAOTouchline ) m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable[lstrObjKey];
        if (null != lobjBURSAMALAYSIAFinancialFAOTouchline)
        {
          lobjBURSAMALAYSIAFinancialFAOTouchline.UpdateBURSAMALAYSIAFINANCIALFAOTouchline(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline);
        }
      }
      else
      {
        // New instrument: the wrapper is filled through UpdateBURSAMALAYSIAFINANCIALFAOTouchline
        // before it goes into the table.
        CBURSAMALYSIAFINANCIALFAOTouchline lobjBURSAMALAYSIAFinancialFAOTouchline = new CBURSAMALYSIAFINANCIALFAOTouchline();
        
        if (null != lobjBURSAMALAYSIAFinancialFAOTouchline)
        {
          lobjBURSAMALAYSIAFinancialFAOTouchline.UpdateBURSAMALAYSIAFINANCIALFAOTouchline(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline);
          m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable.Add(lstrObjKey, lobjBURSAMALAYSIAFinancialFAOTouchline );
        }     
      }
          // Returns 0 for both a create and an update.
          return (0);
    }
    /*************************************************/
    public static short CreateKey(int  f_nSegmentId, int f_nInstrumentType,  int f_nFTCode, byte []  f_btExchangeSymbol, ref string f_strBURSAMALAYSIAFINANCIALFAOScripKey)
    {
      // Key is Concatination of SegmentId, InstrumentType, FTCode and ExchangeSymbol  
      f_strBURSAMALAYSIAFINANCIALFAOScripKey = (f_nSegmentId.ToString() + '|' + f_nInstrumentType + '|' +  f_nFTCode + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol));
      // Always returns 0. For FT code 1234 the key starts "50|3|1234|" followed by the text
      // RemoveTrailingNullChar returns for the symbol bytes.
      return (0);
    }

    /********************************************/
    private short IsKeyExist(string f_strBURSAMALAYSIAFINANCIALFAOTouchlineKey)
    { 
     // Returns 1 when the key is present and 0 otherwise.
     if ( false == m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable.ContainsKey(f_strBURSAMALAYSIAFINANCIALFAOTouchlineKey))
      {
         return (0);
      }

      return  (1);
    }
    /*****************************************/
    public short CleanUp()
    {
      // Empties the table, after which GetDetailHashCount reports 0.
      m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable.Clear();
      return (0);
    }
    /*****************************************/
    public short GetBURSAMALAYSIAFINANCIALFAOTouchlineDetail(int f_nFTCode, byte [] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
    {
      // Looks up FT code plus symbol with instrument type 3 and copies the stored snapshot into
      // the caller's object. A missing key returns -1.
      string lstrObjKey = "";

      CBURSAMALYSIAFINANCIALFAOTouchline lobjBURSAMALAYSIAFinancialFAOTouchline = new CBURSAMALYSIAFINANCIALFAOTouchline();

      if (-1 == CreateKey( 50,
                          3,
                          f_nFTCode,
                          f_btExchangeSymbol,
                          ref lstrObjKey   ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," GetBURSAMALAYSIAFINANCIALFAOTouchlineDetail()","CreateKey() Failed.",35);
        return (-1);
      }

      if ( 1 == IsKeyExist(lstrObjKey))
      {
        lobjBURSAMALAYSIAFinancialFAOTouchline = ( CBURSAMALYSIAFINANCIALFAOTouchline) m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable[lstrObjKey];
        if (null != lobjBURSAMALAYSIAFinancialFAOTouchline)
        {
          // GetBURSAMALAYSIAFINANCIALFAOTouchline always returns 0, so a found entry ends in
          // success here.
          if (-1 == lobjBURSAMALAYSIAFinancialFAOTouchline.GetBURSAMALAYSIAFINANCIALFAOTouchline(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline))
          {
            return (-1);
          }
        }
      }
      else
      {
        // Index key is not present in hash
        return (-1);
      }

 
      return (0);		
    }
    /****************************************/
    public short UpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline  f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
    {

 
      // Public entry for storing an FAO touchline, which adds error logging around the private
      // add-or-update.
      if (-1 == AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," UpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail()","AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail() Failed.",35);
        return (-1);
      }


      return (0);
    }

    /****************************************/
    public short DeleteBURSAMALAYSIAFINANCIALFAOTouchlineDetail(int f_nFTCode, byte [] f_btExchangeSymbol)
    {
      // Removes one instrument's entry. The key must be rebuilt with type 3 to match what
      // AddOrUpdate stored.
      string lstrObjKey = "";

      if (-1 ==  CreateKey( 50,
                           3,
                           f_nFTCode,
                           f_btExchangeSymbol,
                           ref lstrObjKey   ))
      {
        CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs"," DeleteBURSAMALAYSIAFINANCIALFAOTouchlineDetail()","CreateKey() Failed.",35);
        return (-1);
      }

      // An absent key returns -1 and leaves the table unchanged.
      if (0  == IsKeyExist(lstrObjKey) ) 
      {
        return (-1);
      }

      m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable.Remove(lstrObjKey);

      return (0);
    }
    /***************************************/
    public int GetDetailHashCount()
    {
      // Reports how many FT-code and symbol pairs are stored. After CleanUp or the last delete
      // this is 0.
      return m_objBURSAMALAYSIAFinancialFAOTouchlineDetailHashtable.Count;
    }
  }
/********************************************/
}
