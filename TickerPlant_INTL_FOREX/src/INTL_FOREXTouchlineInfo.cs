/*
 * Caches the latest international forex touchline records in two matching two-level stores, one
 * for forward instruments and one for spot. Each Info class keeps a Hashtable that maps a group
 * key (segment 12, an instrument type of 1 for forward or 2 for spot, and the FT code) to a Detail
 * object. Each Detail keeps a Hashtable that maps a fuller key, which adds the exchange symbol, to
 * a holder of one record. An update goes from Info to Detail to holder, creating any missing level
 * and copying the incoming record into the holder's own object; a read walks the same path and
 * copies the held record into an object the caller supplies. Deleting a symbol removes its holder
 * and then drops the group once its Detail is empty, and CleanUp empties every level, with 0
 * meaning success and -1 failure throughout.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
  //************************************************************************
  //  CINTL_FOREXFwdTouchline class implementation
  //************************************************************************ 
  public class CINTL_FOREXFwdTouchline
  {
    //Member Variables
    private CTickerPlantIntlFOREXTouchline m_objTickerPlantIntlFOREXTouchline = null;

    //Constructor
    public CINTL_FOREXFwdTouchline()
    {
      // The holder owns its record from construction, so Update can copy into it at once and Get
      // never copies from null.
      m_objTickerPlantIntlFOREXTouchline = new CTickerPlantIntlFOREXTouchline();
    }

    //Update IntlFOREXFwdTouchline
    public void UpdateIntlFOREXFwdTouchline(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      // Copies the incoming values into the owned record instead of keeping the caller's
      // reference, so the caller may reuse its object after the call.
      m_objTickerPlantIntlFOREXTouchline.CopyFrom(f_objTickerPlantIntlFOREXTouchline);
    }

    //Get IntlFOREXFwdTouchline
    public short GetIntlFOREXFwdTouchline(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      // Copies the cached values into the caller's object, so the argument must not be null
      // because CopyFrom is called on it.
      f_objTickerPlantIntlFOREXTouchline.CopyFrom(m_objTickerPlantIntlFOREXTouchline);
      return 0;
    }

  }

  //************************************************************************
  //  CINTL_FOREXFwdTouchlineDetail class implementation
  //************************************************************************ 
  public class CINTL_FOREXFwdTouchlineDetail
  {
        // The instrument type this class keys its lines under, as FrmForexQuote (TickerPlant_UI) matches it.
        public const int m_nINTL_FOREXFW_EVENT_INSTRUMENT_TYPE = (int)CINTL_FOREXConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_FORWARD_INST;
    //Member Variables
    private Hashtable m_objIntlFOREXFwdTouchlineDetailHashtable = new Hashtable();

    //Create Key
    public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXFwdTouchlineKey)
    {
      // Builds the symbol-level key as segment|type|FT code|symbol, with the symbol text taken
      // from the bytes by CCommonFunctions.RemoveTrailingNullChar; for segment 12, type 1, FT code
      // 7 and symbol ABC it gives "12|1|7|ABC". The first operand is a string, so each '|' char is
      // appended as text rather than added as a number.
      f_strIntlFOREXFwdTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
      return 0;
    }

    //Create Broadcast Key
    public static short CreateBroadcastKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXFwdTouchlineKey)
    {
      // Same layout as CreateKey but with a literal 1 after the instrument type, so 12, 1, 7 and
      // ABC give "12|1|1|7|ABC", which differs from the CreateKey result for the same arguments.
      f_strIntlFOREXFwdTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + 1 + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
      return 0;
    }

    //Check For Key Exist Or Not
    private short IsKeyExist(string f_strIntlFOREXFwdTouchlineKey)
    {
      // Returns 1 when the key is present and 0 otherwise; callers compare against these numbers
      // rather than a bool.
      if (false == m_objIntlFOREXFwdTouchlineDetailHashtable.ContainsKey(f_strIntlFOREXFwdTouchlineKey))
      {
        return 0; //Key Not Exist
      }
      return 1;  //Key Exist
    }

    //Add Or Update Key
    private short AddOrUpdateIntlFOREXFwdTouchlineDetail(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      string stIntlFOREXFwdTouchlineKey = "";

      // Segment 12 and type 1 are fixed here and the FT code and symbol come from the record
      // itself, so the record's own fields choose the slot it overwrites; Get and Delete must pass
      // the same FT code and symbol to reach it.
      if (-1 == CreateKey(12, 1, f_objTickerPlantIntlFOREXTouchline.m_nFTCode, f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol, ref stIntlFOREXFwdTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "AddOrUpdateIntlFOREXFwdTouchlineDetail()", "CreateKey() Failed.", 12);
        return -1;
      }
      CINTL_FOREXFwdTouchline objIntlFOREXFwdTouchline;
      // Checking first means Hashtable.Add is only called for an absent key; adding a key that is
      // already present would throw ArgumentException.
      if (1 == this.IsKeyExist(stIntlFOREXFwdTouchlineKey))
      {
        //Key Exist, Update It With New Values
        objIntlFOREXFwdTouchline = (CINTL_FOREXFwdTouchline)m_objIntlFOREXFwdTouchlineDetailHashtable[stIntlFOREXFwdTouchlineKey];
        if (objIntlFOREXFwdTouchline != null)
        {
          // Updating in place keeps the same holder object in the table, and only its contents
          // change.
          objIntlFOREXFwdTouchline.UpdateIntlFOREXFwdTouchline(f_objTickerPlantIntlFOREXTouchline);
        }
      }
      else
      {
        //Create & Add New Key and Values
        objIntlFOREXFwdTouchline = new CINTL_FOREXFwdTouchline();
        if (objIntlFOREXFwdTouchline != null)
        {
          objIntlFOREXFwdTouchline.UpdateIntlFOREXFwdTouchline(f_objTickerPlantIntlFOREXTouchline);
          // The holder is filled before Add, so the table never holds a holder that has not
          // received a record.
          m_objIntlFOREXFwdTouchlineDetailHashtable.Add(stIntlFOREXFwdTouchlineKey, objIntlFOREXFwdTouchline);
        }
      }
      return 0;
    }

    //Update IntlFOREXFwdTouchlineDetail
    public short UpdateIntlFOREXFwdTouchlineDetail(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      // Passes the private add-or-update result through, logging under this method's name before
      // returning -1 to the Info level.
      if (-1 == AddOrUpdateIntlFOREXFwdTouchlineDetail(f_objTickerPlantIntlFOREXTouchline))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "UpdateIntlFOREXFwdTouchlineDetail()", "AddOrUpdateIntlFOREXFwdTouchlineDetail() Failed.", 12);
        return -1;
      }
      return 0;
    }
    public short CleanUp()
    {
      // Drops every holder at once; the holders keep no table of their own, so clearing this one
      // is enough.
      m_objIntlFOREXFwdTouchlineDetailHashtable.Clear();
      return 0;
    }

    //Get IntlFOREXFwdTouchline
    public short GetIntlFOREXFwdDetailRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      CINTL_FOREXFwdTouchline objIntlFOREXFwdTouchline;
      string stIntlFOREXFwdTouchlineKey = "";

      // Must use the same segment and type as AddOrUpdate, or the lookup would miss stored
      // records.
      if (-1 == CreateKey(12, 1, f_nFTCode, f_btExchangeSymbol, ref stIntlFOREXFwdTouchlineKey))
      {
        return -1; // No Key
      }
      // The Hashtable indexer returns null for a missing key rather than throwing, so the null
      // test below is the not-found path.
      objIntlFOREXFwdTouchline = (CINTL_FOREXFwdTouchline)m_objIntlFOREXFwdTouchlineDetailHashtable[stIntlFOREXFwdTouchlineKey];
      if (objIntlFOREXFwdTouchline != null)
      {
        if (-1 == objIntlFOREXFwdTouchline.GetIntlFOREXFwdTouchline(f_objTickerPlantIntlFOREXTouchline))
        {
          return -1; //Value Not Available
        }
      }
      else
      {
        // No holder exists for this FT code and symbol, and the caller's object is left as it was.
        return -1; //No Value
      }
      return 0;
    }

    //Delete IntlFOREXFwdTouchlineDetail
    public short DeleteIntlFOREXFwdTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
    {
      string stIntlFOREXFwdTouchlineKey = "";

      if (-1 == CreateKey(12, 1, f_nFTCode, f_btExchangeSymbol, ref stIntlFOREXFwdTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "DeleteIntlFOREXFwdTouchlineDetail()", "CreateKey() Failed.", 12);
        return -1; // No Key
      }
      //Check for Key Exist Or Not
      if (0 == this.IsKeyExist(stIntlFOREXFwdTouchlineKey))
      {
        // Hashtable.Remove does not fail on an absent key, so this explicit check is what lets
        // callers tell a missing symbol (-1) from a real deletion (0).
        return -1; //Key Not Exist
      }

      //Process To Delete Key
      m_objIntlFOREXFwdTouchlineDetailHashtable.Remove(stIntlFOREXFwdTouchlineKey);
      return 0;
    }

    //Get Available Count
    public int GetDetailHashCount()
    {
      // The Info level reads this after a delete to decide whether the group is empty and can be
      // dropped.
      return m_objIntlFOREXFwdTouchlineDetailHashtable.Count;
    }

  }
  //************************************************************************
  //  CINTL_FOREXFwdTouchlineInfo class implementation
  //************************************************************************ 
  public class CINTL_FOREXFwdTouchlineInfo
  {
    //Member Variables
    private Hashtable m_objIntlFOREXFwdTouchlineInfoHashtable = new Hashtable();

    //Add Or Update Key
    private short AddOrUpdateIntlFOREXFwdTouchlineInfo(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      string stIntlFOREXFwdTouchlineKey = "";

      // The group key uses only segment 12, type 1 and the FT code, so all symbols sharing an FT
      // code land in one Detail; FT code 7 gives "12|1|7".
      if (-1 == CreateKey(12, 1, f_objTickerPlantIntlFOREXTouchline.m_nFTCode, ref stIntlFOREXFwdTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "AddOrUpdateIntlFOREXSpotTouchlineInfo()", "CreateKey() Failed.", 12);
        return -1;
      }
      CINTL_FOREXFwdTouchlineDetail objIntlFOREXFwdTouchlineDetail;
      // For an existing group the record is passed down, and the Detail decides by symbol whether
      // to update a holder or add one.
      if (1 == IsKeyExist(stIntlFOREXFwdTouchlineKey))
      {
        //Key Exist, Update It With New Values
        objIntlFOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)m_objIntlFOREXFwdTouchlineInfoHashtable[stIntlFOREXFwdTouchlineKey];
        if (objIntlFOREXFwdTouchlineDetail != null)
        {
          objIntlFOREXFwdTouchlineDetail.UpdateIntlFOREXFwdTouchlineDetail(f_objTickerPlantIntlFOREXTouchline);
        }
      }
      else
      {
        //Create & Add New Key and Values
        objIntlFOREXFwdTouchlineDetail = new CINTL_FOREXFwdTouchlineDetail();
        if (objIntlFOREXFwdTouchlineDetail != null)
        {
          // The Detail is filled before it is added, so a group never enters the table without a
          // record in it.
          objIntlFOREXFwdTouchlineDetail.UpdateIntlFOREXFwdTouchlineDetail(f_objTickerPlantIntlFOREXTouchline);
          m_objIntlFOREXFwdTouchlineInfoHashtable.Add(stIntlFOREXFwdTouchlineKey, objIntlFOREXFwdTouchlineDetail);
        }
      }
      return 0;
    }

    //Create Key
    static public short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strIntlFOREXFwdTouchlineKey)
    {
      // This key has no symbol, so it is the prefix of every Detail key in its group: "12|1|7"
      // groups "12|1|7|ABC" and "12|1|7|XYZ".
      f_strIntlFOREXFwdTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
      return 0;
    }

    //Check For Key Exist Or Not
    private short IsKeyExist(string f_strIntlFOREXFwdTouchlineKey)
    {
      if (false == m_objIntlFOREXFwdTouchlineInfoHashtable.ContainsKey(f_strIntlFOREXFwdTouchlineKey))
      {
        return 0; //Key Not Exist
      }
      return 1;  //Key Exist
    }

    //Update IntlFOREXFwdTouchlineInfo
    public short UpdateIntlFOREXFwdTouchlineInfo(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      // Logs the failure under this method's name and passes -1 to the caller.
      if (-1 == AddOrUpdateIntlFOREXFwdTouchlineInfo(f_objTickerPlantIntlFOREXTouchline))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "UpdateIntlFOREXFwdTouchlineInfo()", "AddOrUpdateIntlFOREXFwdTouchlineInfo() Failed.", 12);
        return -1;
      }
      return 0;
    }

    //Get IntlFOREXFwdTouchline
    public short GetIntlFOREXFwdTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      CINTL_FOREXFwdTouchlineDetail objIntlFOREXFwdTouchlineDetail;
      string stIntlFOREXFwdTouchlineKey = "";

      // Only the FT code picks the group; the symbol is used one level down.
      if (-1 == CreateKey(12, 1, f_nFTCode, ref stIntlFOREXFwdTouchlineKey))
      {
        return -1; // No Key
      }
      objIntlFOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)m_objIntlFOREXFwdTouchlineInfoHashtable[stIntlFOREXFwdTouchlineKey];
      if (objIntlFOREXFwdTouchlineDetail != null)
      {
        // Passes on the same FT code and symbol; the Detail rebuilds its fuller key and copies the
        // record out, so -1 here means the group exists but the symbol does not.
        if (-1 == objIntlFOREXFwdTouchlineDetail.GetIntlFOREXFwdDetailRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXTouchline))
        {
          return -1; //Value Not Available
        }
      }
      else
      {
        // There is no group for this FT code, so no symbol under it can exist.
        return -1; //No Value
      }
      return 0;
    }
    public short CleanUp()
    {
      CINTL_FOREXFwdTouchlineDetail objIntlFOREXFwdTouchlineDetail;
      // Every Detail is cleared before the outer table. The loop only reads the outer table, so
      // the enumerator stays valid; calling Clear inside the loop would invalidate it.
      IDictionaryEnumerator hashTableEnumerator = m_objIntlFOREXFwdTouchlineInfoHashtable.GetEnumerator();

      while (hashTableEnumerator.MoveNext())
      {
        objIntlFOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)hashTableEnumerator.Value;
        // The cast holds because the only value this private table is given is a
        // CINTL_FOREXFwdTouchlineDetail, added in AddOrUpdate.
        objIntlFOREXFwdTouchlineDetail.CleanUp();
      }
      m_objIntlFOREXFwdTouchlineInfoHashtable.Clear();
      return 0;
    }

    //Delete IntlFOREXFwdTouchlineInfo
    public short DeleteIntlFOREXFwdTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
    {
      string stIntlFOREXFwdTouchlineKey = "";

      // Must match the group key used when storing, or the delete reports a missing key.
      if (-1 == CreateKey(12, 1, f_nFTCode, ref stIntlFOREXFwdTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "DeleteIntlFOREXFwdTouchlineInfo()", "CreateKey() Failed.", 12);
        return -1; // No Key
      }

      //Check for Key Exist Or Not
      if (1 == IsKeyExist(stIntlFOREXFwdTouchlineKey))
      {
        CINTL_FOREXFwdTouchlineDetail objIntlFOREXFwdTouchlineDetail = (CINTL_FOREXFwdTouchlineDetail)m_objIntlFOREXFwdTouchlineInfoHashtable[stIntlFOREXFwdTouchlineKey];
        if (objIntlFOREXFwdTouchlineDetail != null)
        {
          // A symbol missing from an existing group returns -1 here and leaves the group in place.
          if (-1 == objIntlFOREXFwdTouchlineDetail.DeleteIntlFOREXFwdTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
          {
            return -1; //Error
          }

          // Once the last symbol is gone the group is removed too, so later reads fail at the
          // outer lookup; deleting ABC from a group that holds only ABC removes both "12|1|7|ABC"
          // and "12|1|7".
          if (0 == objIntlFOREXFwdTouchlineDetail.GetDetailHashCount())
          {
            //Process To Delete Key
            m_objIntlFOREXFwdTouchlineInfoHashtable.Remove(stIntlFOREXFwdTouchlineKey);
          }
        }
      }
      else
      {
        // There is no group for this FT code, and nothing is removed.
        return -1; //Key Not Exist
      }
      return 0;
    }
  }
  //************************************************************************
  //  CINTL_FOREXSpotTouchline class implementation
  //************************************************************************ 
  public class CINTL_FOREXSpotTouchline
  {
    //Member Variables
    private CTickerPlantIntlFOREXTouchline m_objTickerPlantIntlFOREXTouchline = null;

    //Constructor
    public CINTL_FOREXSpotTouchline()
    {
      // Like the forward holder, the record exists from construction so the copies below always
      // have a target.
      m_objTickerPlantIntlFOREXTouchline = new CTickerPlantIntlFOREXTouchline();
    }

    //Update IntlFOREXSpotTouchline
    public void UpdateIntlFOREXSpotTouchline(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      // Copies into the owned record rather than storing the caller's reference.
      m_objTickerPlantIntlFOREXTouchline.CopyFrom(f_objTickerPlantIntlFOREXTouchline);
    }

    //Get IntlFOREXSpotTouchline
    public short GetIntlFOREXSpotTouchline(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      // The caller's object must not be null, because CopyFrom is called on it.
      f_objTickerPlantIntlFOREXTouchline.CopyFrom(m_objTickerPlantIntlFOREXTouchline);
      return 0;
    }
  }

  //************************************************************************
  //  CINTL_FOREXSpotTouchlineDetail class implementation
  //************************************************************************ 
  public class CINTL_FOREXSpotTouchlineDetail
  {
        // The instrument type this class keys its lines under, as FrmForexQuote (TickerPlant_UI) matches it.
        public const int m_nINTL_FOREXSPOT_EVENT_INSTRUMENT_TYPE = (int)CINTL_FOREXConstants.InfoFeedINTL_FOREXInstrumentTypes.INFOFEED_INTL_FOREX_SPOT_INST;
    //Member Variables
    private Hashtable m_objIntlFOREXSpotTouchlineDetailHashtable = new Hashtable();

    //Create Key
    public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXSpotTouchlineKey)
    {
      // Same layout as the forward key. The spot callers pass type 2, so FT code 7 and symbol ABC
      // give "12|2|7|ABC", which differs from the forward "12|1|7|ABC" at the type field.
      f_strIntlFOREXSpotTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
      return 0;
    }

    public static short CreateBroadcastKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXSpotTouchlineKey)
    {
      // Inserts a literal 1 after the type, so 12, 2, 7 and ABC give "12|2|1|7|ABC".
      f_strIntlFOREXSpotTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + 1 + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
      return 0;
    }

    //Check For Key Exist Or Not
    private short IsKeyExist(string f_strIntlFOREXSpotTouchlineKey)
    {
      if (false == m_objIntlFOREXSpotTouchlineDetailHashtable.ContainsKey(f_strIntlFOREXSpotTouchlineKey))
      {
        return 0; //Key Not Exist
      }
      return 1;  //Key Exist
    }

    //Add Or Update Key
    private short AddOrUpdateIntlFOREXSpotTouchlineDetail(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      string stIntlFOREXSpotTouchlineKey = "";

      // Type 2 marks spot here, and the Get and Delete paths below use the same 12 and 2 so they
      // find what this stores.
      if (-1 == CreateKey(12, 2, f_objTickerPlantIntlFOREXTouchline.m_nFTCode, f_objTickerPlantIntlFOREXTouchline.m_btExchangeSymbol, ref stIntlFOREXSpotTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "AddOrUpdateIntlFOREXSpotTouchlineDetail()", "CreateKey() Failed.", 12);
        return -1;
      }
      CINTL_FOREXSpotTouchline objIntlFOREXSpotTouchline;
      // Checking presence first keeps Add from throwing on a duplicate key.
      if (1 == this.IsKeyExist(stIntlFOREXSpotTouchlineKey))
      {
        //Key Exist, Update It With New Values
        objIntlFOREXSpotTouchline = (CINTL_FOREXSpotTouchline)m_objIntlFOREXSpotTouchlineDetailHashtable[stIntlFOREXSpotTouchlineKey];
        if (objIntlFOREXSpotTouchline != null)
        {
          // Updates the existing holder's contents without replacing the object in the table.
          objIntlFOREXSpotTouchline.UpdateIntlFOREXSpotTouchline(f_objTickerPlantIntlFOREXTouchline);
        }
      }
      else
      {
        //Create & Add New Key and Values
        objIntlFOREXSpotTouchline = new CINTL_FOREXSpotTouchline();
        if (objIntlFOREXSpotTouchline != null)
        {
          objIntlFOREXSpotTouchline.UpdateIntlFOREXSpotTouchline(f_objTickerPlantIntlFOREXTouchline);
          // Added only after the copy, so no empty holder is ever stored.
          m_objIntlFOREXSpotTouchlineDetailHashtable.Add(stIntlFOREXSpotTouchlineKey, objIntlFOREXSpotTouchline);
        }
      }
      return 0;
    }

    /// <summary>
    /// Logs under this method's name and passes -1 up to the spot Info level.
    /// </summary>
    public short UpdateIntlFOREXSpotTouchlineDetail(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      if (-1 == AddOrUpdateIntlFOREXSpotTouchlineDetail(f_objTickerPlantIntlFOREXTouchline))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "UpdateintlFOREXSpotTouchlineDetail()", "AddOrUpdateIntlFOREXSpotTouchlineDetail() Failed.", 12);
        return -1;
      }
      return 0;
    }

    public short GetIntlFOREXSpotTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      string stIntlFOREXSpotTouchlineKey = "";

      CINTL_FOREXSpotTouchline objIntlFOREXSpotTouchline = new CINTL_FOREXSpotTouchline();

      if (-1 == CreateKey(12, 2, f_nFTCode, f_btExchangeSymbol, ref stIntlFOREXSpotTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "GetIntlFOREXSpotTouchlineDetail()", "CreateKey() Failed.", 12);
        return -1;
      }
      // Presence is checked before the indexer, so a missing symbol returns -1 without a null
      // lookup.
      if (1 == IsKeyExist(stIntlFOREXSpotTouchlineKey))
      {
        objIntlFOREXSpotTouchline = (CINTL_FOREXSpotTouchline)m_objIntlFOREXSpotTouchlineDetailHashtable[stIntlFOREXSpotTouchlineKey];
        if (objIntlFOREXSpotTouchline != null)
        {
          // Copies the held record into the caller's object, which must not be null.
          if (-1 == objIntlFOREXSpotTouchline.GetIntlFOREXSpotTouchline(f_objTickerPlantIntlFOREXTouchline))
          {
            return -1;
          }
        }
      }
      else
      {
        // The symbol has no holder, and the caller's object is unchanged.
        return -1; 
      }
      return 0;
    }
    public short CleanUp()
    {
      // Clears all holders in this group in one call.
      m_objIntlFOREXSpotTouchlineDetailHashtable.Clear();
      return 0;
    }
    
    //Delete IntlFOREXSpotTouchlineDetail
    public short DeleteIntlFOREXSpotTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
    {
      string stIntlFOREXSpotTouchlineKey = "";

      if (-1 == CreateKey(12, 2, f_nFTCode, f_btExchangeSymbol, ref stIntlFOREXSpotTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "DeleteIntlFOREXFwdTouchlineDetail()", "CreateKey() Failed.", 12);
        return -1; // No Key
      }
      //Check for Key Exist Or Not
      if (0 == this.IsKeyExist(stIntlFOREXSpotTouchlineKey))
      {
        // Returning -1 here lets the Info level report a missing symbol instead of silently
        // succeeding.
        return -1; //Key Not Exist
      }

      //Process To Delete Key
      m_objIntlFOREXSpotTouchlineDetailHashtable.Remove(stIntlFOREXSpotTouchlineKey);
      return 0;
    }

    public int GetDetailHashCount()
    {
      // Read after a delete to decide whether the spot group can be dropped.
      return m_objIntlFOREXSpotTouchlineDetailHashtable.Count;
    }

  }
  //************************************************************************
  //  CINTL_FOREXSpotTouchlineInfo class implementation
  //************************************************************************ 
  public class CINTL_FOREXSpotTouchlineInfo
  {
    //Member Variables
    private Hashtable m_objIntlFOREXSpotTouchlineInfoHashtable = new Hashtable();

    //Add Or Update Key
    private short AddOrUpdateIntlFOREXSpotTouchlineInfo(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      string stIntlFOREXSpotTouchlineKey = "";

      // Groups spot records by FT code under segment 12 and type 2, so FT code 7 gives "12|2|7".
      if (-1 == CreateKey(12, 2, f_objTickerPlantIntlFOREXTouchline.m_nFTCode, ref stIntlFOREXSpotTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "AddOrUpdateIntlFOREXSpotTouchlineInfo()", "CreateKey() Failed.", 12);
        return -1;
      }
      CINTL_FOREXSpotTouchlineDetail objIntlFOREXSpotTouchlineDetail;
      if (1 == IsKeyExist(stIntlFOREXSpotTouchlineKey))
      {
        //Key Exist, Update It With New Values
        objIntlFOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)m_objIntlFOREXSpotTouchlineInfoHashtable[stIntlFOREXSpotTouchlineKey];
        if (objIntlFOREXSpotTouchlineDetail != null)
        {
          // The Detail chooses by symbol whether to update a holder or add one.
          objIntlFOREXSpotTouchlineDetail.UpdateIntlFOREXSpotTouchlineDetail(f_objTickerPlantIntlFOREXTouchline);
        }
      }
      else
      {
        //Create & Add New Key and Values
        objIntlFOREXSpotTouchlineDetail = new CINTL_FOREXSpotTouchlineDetail();
        if (objIntlFOREXSpotTouchlineDetail != null)
        {
          objIntlFOREXSpotTouchlineDetail.UpdateIntlFOREXSpotTouchlineDetail(f_objTickerPlantIntlFOREXTouchline);
          // The Detail holds its first record before it enters the table.
          m_objIntlFOREXSpotTouchlineInfoHashtable.Add(stIntlFOREXSpotTouchlineKey, objIntlFOREXSpotTouchlineDetail);
        }
      }
      return 0;
    }

    //Create Key
    static public short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strIntlFOREXSpotTouchlineKey)
    {
      // This key carries no symbol and forms the prefix of every Detail key in its group.
      f_strIntlFOREXSpotTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
      return 0;
    }

    //Check For Key Exist Or Not
    private short IsKeyExist(string f_strIntlFOREXSpotTouchlineKey)
    {
      if (false == m_objIntlFOREXSpotTouchlineInfoHashtable.ContainsKey(f_strIntlFOREXSpotTouchlineKey))
      {
        return 0; //Key Not Exist
      }
      return 1;  //Key Exist
    }

    //Update IntlFOREXSpotTouchlineInfo
    public short UpdateIntlFOREXSpotTouchlineInfo(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      if (-1 == AddOrUpdateIntlFOREXSpotTouchlineInfo(f_objTickerPlantIntlFOREXTouchline))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "UpdateIntlFOREXSpotTouchlineInfo()", "AddOrUpdateIntlFOREXSpotTouchlineInfo() Failed.", 12);
        return -1;
      }
      return 0;
    }

    //Get IntlFOREXSpotTouchline
    public short GetIntlFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
    {
      string stIntlFOREXSpotTouchlineKey = "";

      CINTL_FOREXSpotTouchlineDetail objIntlFOREXSpotTouchlineDetail = new CINTL_FOREXSpotTouchlineDetail();

      if (-1 == CreateKey(12, 2, f_nFTCode, ref stIntlFOREXSpotTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "GetIntlFOREXSpotTouchlineInfo()", "CreateKey() Failed.", 12);
        return -1;
      }
      // Checks the group first, so an unknown FT code returns -1 at this level.
      if (1 == IsKeyExist(stIntlFOREXSpotTouchlineKey))
      {
        objIntlFOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)m_objIntlFOREXSpotTouchlineInfoHashtable[stIntlFOREXSpotTouchlineKey];
        if (objIntlFOREXSpotTouchlineDetail != null)
        {
          // -1 from the Detail means the group exists but this symbol does not.
          if (-1 == objIntlFOREXSpotTouchlineDetail.GetIntlFOREXSpotTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXTouchline))
          {
            return -1;
          }
        }
      }
      else
      {
        return -1; // No Value
      }
      return 0;
    }
    public short CleanUp()
    {
      CINTL_FOREXSpotTouchlineDetail objIntlFOREXSpotTouchlineDetail;
      // Only reads the outer table while enumerating, so clearing each Detail inside the loop
      // leaves the enumerator valid.
      IDictionaryEnumerator hashTableEnumerator = m_objIntlFOREXSpotTouchlineInfoHashtable.GetEnumerator();

      while (hashTableEnumerator.MoveNext())
      {
        objIntlFOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)hashTableEnumerator.Value;
        objIntlFOREXSpotTouchlineDetail.CleanUp();
      }
      // The outer table is cleared after the loop, because clearing it during enumeration would
      // invalidate the enumerator.
      m_objIntlFOREXSpotTouchlineInfoHashtable.Clear();
      return 0;
    }

    //Delete IntlFOREXSpotTouchlineInfo
    public short DeleteIntlFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
    {
      string stIntlFOREXSpotTouchlineKey = "";

      // Must build the same group key as AddOrUpdate to find the group.
      if (-1 == CreateKey(12, 2, f_nFTCode, ref stIntlFOREXSpotTouchlineKey))
      {
        CErrorLog.WriteLog("INTL_FOREXTouchlineInfo.cs", "DeleteIntlFOREXFwdTouchlineInfo()", "CreateKey() Failed.", 12);
        return -1; // No Key
      }

      //Check for Key Exist Or Not
      if (1 == IsKeyExist(stIntlFOREXSpotTouchlineKey))
      {
        CINTL_FOREXSpotTouchlineDetail objIntlFOREXSpotTouchlineDetail = (CINTL_FOREXSpotTouchlineDetail)m_objIntlFOREXSpotTouchlineInfoHashtable[stIntlFOREXSpotTouchlineKey];
        if (objIntlFOREXSpotTouchlineDetail != null)
        {
          // A symbol missing from an existing group returns -1 and leaves the group in place.
          if (-1 == objIntlFOREXSpotTouchlineDetail.DeleteIntlFOREXSpotTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
          {
            return -1; //Error
          }

          // When the last symbol is removed the group goes too, so no empty Detail is left behind.
          if (0 == objIntlFOREXSpotTouchlineDetail.GetDetailHashCount())
          {
            //Process To Delete Key
            m_objIntlFOREXSpotTouchlineInfoHashtable.Remove(stIntlFOREXSpotTouchlineKey);
          }
        }
      }
      else
      {
        // There is no spot group for this FT code, and nothing is removed.
        return -1; //Key Not Exist
      }
      return 0;
    }
  }
}
