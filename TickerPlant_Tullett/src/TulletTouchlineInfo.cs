/*
 * Keeps the latest FOREX touchline records in memory and copies scrip static data between objects.
 * Forward and spot touchlines each use a two-level store. An outer Hashtable, keyed by segment,
 * instrument type and FT code, holds one inner store per code. Each inner Hashtable, keyed also by
 * exchange symbol, holds a wrapper that owns its own copy of the record. Callers push records
 * through the outer Update methods, which create any missing level on the way down, and read them
 * back by having the wrapper copy into an object the caller supplies. Deleting the last symbol
 * under a code drops that code's inner store, and CleanUp empties both levels.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_Tullett
{
    
	#region Tullett Scrip Static Info

	/// <summary>
	/// Pairs a message header with a scrip detail record. Both members are allocated in the
	/// constructor, so CopyFrom can write into existing objects instead of replacing them.
	/// </summary>
	public class CTickerPlantTullettScripInfo
	{
        public TickerPlant_Common.CTickerPlantMsgHeader     m_objTickerPlantMsgHeader;
        public CTickerPlantTullettScripDetail               m_objTickerPlantTullettScripDetail;

        public CTickerPlantTullettScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantTullettScripDetail = new CTickerPlantTullettScripDetail();
        }

        /// <summary>
        /// Overwrites this object's contents from the argument. Numeric detail fields are assigned
        /// one by one, and each byte field is copied into the array this object already owns, so no
        /// byte array ends up shared between the two objects.
        /// </summary>
        public void CopyFrom(CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // The header is copied through its own CopyFrom, so how deep that copy goes is decided
            // by the header type.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantTulletScripInfo.m_objTickerPlantMsgHeader);
            this.m_objTickerPlantTullettScripDetail.m_nFTCode = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode;
            this.m_objTickerPlantTullettScripDetail.m_nCouponRate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate;
            this.m_objTickerPlantTullettScripDetail.m_nMaturityDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate;
            this.m_objTickerPlantTullettScripDetail.m_nSettlementDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nSettlementDate;
            this.m_objTickerPlantTullettScripDetail.m_nListingDate = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate;
            this.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nPriceMultiplier;
            this.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nConversionMultiplier;
            this.m_objTickerPlantTullettScripDetail.m_nFaceValue = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nFaceValue;
            this.m_objTickerPlantTullettScripDetail.m_nIssueCapital = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nIssueCapital;
            this.m_objTickerPlantTullettScripDetail.m_nCreationTime = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nCreationTime;
            this.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nLastUpdateTime;
            this.m_objTickerPlantTullettScripDetail.m_nUpdateFlag = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nUpdateFlag;
            this.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag = f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_nRealTimeProcessFlag;

            // Each BlockCopy uses a fixed byte count, so the source and destination arrays must
            // both be at least that long. Buffer.BlockCopy throws ArgumentException when either
            // array is shorter and ArgumentNullException when either is null. Bytes past the count
            // in the destination are left untouched. For example, the exchange symbol and the
            // symbol copy 21 bytes each.
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0,                           this.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, this.m_objTickerPlantTullettScripDetail.m_btSymbol, 0, 21);

            // Code fields and their description fields are copied in pairs with separate counts,
            // here 3 and 51. Changing a buffer size in the detail type means changing the matching
            // count here.
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, this.m_objTickerPlantTullettScripDetail.m_btMarketGroup, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btMarketGroupDescription, 0, 51);

            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, this.m_objTickerPlantTullettScripDetail.m_btInstrumentCode, 0, 4);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btInstrumentCodeDescription, 0, 101);

            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStub, 0, this.m_objTickerPlantTullettScripDetail.m_btStub, 0, 6);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btStubDescription, 0, 101);

            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, this.m_objTickerPlantTullettScripDetail.m_btCurrencyCode, 0, 4);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btCurrencyCodeDescription, 0, 51);

            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, this.m_objTickerPlantTullettScripDetail.m_btCountryCode, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btCountryCodeDescription, 0, 51);

            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, this.m_objTickerPlantTullettScripDetail.m_btBasisCode, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btBasisCodeDescription, 0, 51);

            // These last six buffers have no paired code. ISIN and tenor take 21 bytes; product
            // code, short description and ratings take 51; long description takes 101.
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, this.m_objTickerPlantTullettScripDetail.m_btProductCode, 0, 51);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0, 101);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, this.m_objTickerPlantTullettScripDetail.m_btShortDescription, 0, 51);

            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0, this.m_objTickerPlantTullettScripDetail.m_btISIN, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0, this.m_objTickerPlantTullettScripDetail.m_btTenor, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantTulletScripInfo.m_objTickerPlantTullettScripDetail.m_btRatings, 0, this.m_objTickerPlantTullettScripDetail.m_btRatings, 0, 51);
        }
    
    }
    #endregion

    #region Tullet Forex Forward Touchline

	/// <summary>
	/// Holds one forward FOREX touchline as a private copy. Update copies the incoming record into
	/// it and Get copies it out, so neither the caller's object nor the feed's object is kept by
	/// reference.
	/// </summary>
	public class CTulletFOREXFwdTouchLine
	{
        /// <summary>
        /// Created once in the constructor and reused. Every update overwrites its contents in
        /// place through CopyFrom.
        /// </summary>
        private CTickerPlantTullettFOREXTouchline       m_objTickerPlantTullettFOREXTouchline;

        public CTulletFOREXFwdTouchLine()
        {
            m_objTickerPlantTullettFOREXTouchline = new CTickerPlantTullettFOREXTouchline();    
        }
        
        public void UpdateTullettFOREXTouchline( CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline )
        {
            m_objTickerPlantTullettFOREXTouchline.CopyFrom(f_objTickerPlantTullettFOREXTouchline);
        }

        /// <summary>
        /// Fills the caller's object from the stored record and returns 0 on every call. The
        /// argument must not be null, because CopyFrom is invoked on it.
        /// </summary>
        public short GetTullettFOREXTouchLine(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            f_objTickerPlantTullettFOREXTouchline.CopyFrom(m_objTickerPlantTullettFOREXTouchline);
            return 0;
        }
	}
		
	/// <summary>
	/// Inner forward store for one FT code. It maps a key built from segment 41, instrument type 1,
	/// the FT code and the exchange symbol to a wrapper object. The outer forward info class
	/// creates one instance per FT code and removes it once GetDetailHashCount reaches 0.
	/// </summary>
	public class CTulletFOREXFwdTouchlineDetail
	{
        /// <summary>
        /// This is a non-generic Hashtable, so values come back as object and are cast to the
        /// wrapper type on each read.
        /// </summary>
        private Hashtable                               m_objTullettFOREXFwdTouchlineDetailHashTable = new Hashtable();

        /// <summary>
        /// Upserts one record. It builds the key, then either copies into the existing wrapper or
        /// creates a new wrapper, fills it and adds it. The existence check must come before
        /// Hashtable.Add, because Add throws ArgumentException on a duplicate key. Returns -1 only
        /// when key creation reports failure, otherwise 0.
        /// </summary>
        private short AddOrUpdateTullettFwdFOREXTouchlineDetail(CTickerPlantTullettFOREXTouchline f_objTullettFOREXTouchline)
        {
            string strTullettFOREXFwdTouchlineDetailKey = "";

            // Forward entries always use segment 41 and instrument type 1, while the spot store
            // uses 41 and 2. The same FT code and symbol therefore give different key text in the
            // two stores.
            if (-1 == CreateKey(41, 1,
                f_objTullettFOREXTouchline.m_nFTCode, f_objTullettFOREXTouchline.m_btExchangeSymbol,
                ref strTullettFOREXFwdTouchlineDetailKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXTouchlineDetail()", "CreateKey() Failed.", 24);
                return -1;
            }
            
            
            if (1 == IsKeyExist(strTullettFOREXFwdTouchlineDetailKey))
            {
                // Only wrapper objects are ever added to this table, so the cast matches what the
                // upsert stored.
                CTulletFOREXFwdTouchLine objTullettFOREXFwdTouchlineDetail = (CTulletFOREXFwdTouchLine)m_objTullettFOREXFwdTouchlineDetailHashTable[strTullettFOREXFwdTouchlineDetailKey];
                if( objTullettFOREXFwdTouchlineDetail != null )
                {
                    // Updating in place keeps the same wrapper and record object; only their
                    // contents change.
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXTouchline(f_objTullettFOREXTouchline);
                }
            }
            else
            {
                CTulletFOREXFwdTouchLine objTullettFOREXFwdTouchlineDetail = new CTulletFOREXFwdTouchLine();
                if( objTullettFOREXFwdTouchlineDetail != null )
                {
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXTouchline(f_objTullettFOREXTouchline);
                    m_objTullettFOREXFwdTouchlineDetailHashTable.Add(strTullettFOREXFwdTouchlineDetailKey, objTullettFOREXFwdTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the parts with '|' into the lookup key and returns 0 on every call. For example,
        /// segment 41, type 1 and FT code 1001 give "41|1|1001|" followed by the string
        /// CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes. Two byte arrays
        /// that yield the same string map to the same entry.
        /// </summary>
        public static short CreateKey( int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
            byte[] f_btExchangeSymbol, ref string f_strTullettFOREXFwdTouchlineDetailKey )
        {
            f_strTullettFOREXFwdTouchlineDetailKey = f_nSegmentId
                + "|" + f_nInstrumentType 

                + "|" + f_nFTCode 
                + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 when it is not, matching the short status values
        /// the other methods compare against.
        /// </summary>
        private short IsKeyExist(string f_strTullettFOREXFwdTouchlineDetailKey)
        {
            if (false == m_objTullettFOREXFwdTouchlineDetailHashTable.ContainsKey(f_strTullettFOREXFwdTouchlineDetailKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Looks up the record for one FT code and symbol and copies it into the caller's object.
        /// Returns -1 when no entry exists for the key, leaving the caller's object unchanged, and
        /// 0 after a successful copy.
        /// </summary>
        public short GetTullettFOREXFwdTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            string strTullettFOREXFwdTouchlineDetailKey = "";

            CTulletFOREXFwdTouchLine objTullettFOREXTouchlineDetail = new CTulletFOREXFwdTouchLine();

            // Must use the same segment and type as the upsert, or records stored there would
            // never be found.
            if (-1 == CreateKey(41, 1, f_nFTCode, f_btExchangeSymbol, ref strTullettFOREXFwdTouchlineDetailKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "GetTullettFOREXTouchlineDetail()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXFwdTouchlineDetailKey))
            {
                objTullettFOREXTouchlineDetail = (CTulletFOREXFwdTouchLine)m_objTullettFOREXFwdTouchlineDetailHashTable[strTullettFOREXFwdTouchlineDetailKey];
                if (objTullettFOREXTouchlineDetail != null)
                {
                    if (-1 == objTullettFOREXTouchlineDetail.GetTullettFOREXTouchLine(f_objTickerPlantTullettFOREXTouchline))
                        return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Public entry point for adds and updates. It logs and returns -1 if the private upsert
        /// returns -1, otherwise it returns 0.
        /// </summary>
        public short UpdateTullettFOREXFwdTouchlineDetail(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            if (-1 == AddOrUpdateTullettFwdFOREXTouchlineDetail(f_objTickerPlantTullettFOREXTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "UpdateTullettFOREXTouchlineDetail()", "AddOrUpdateTullettFOREXTouchlineDetail() Failed.", 24);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the entry for one FT code and symbol. Returns -1 when nothing is stored under
        /// the key, so deleting the same symbol twice gives 0 and then -1.
        /// </summary>
        public short DeleteTullettFOREXFwdTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strTullettFOREXFwdTouchlineDetailKey = "";

            if (-1 == CreateKey(41, 1, f_nFTCode, f_btExchangeSymbol, ref strTullettFOREXFwdTouchlineDetailKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "DeleteTullettFOREXTouchlineDetail()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (0 == IsKeyExist(strTullettFOREXFwdTouchlineDetailKey))
            {
                return -1;
            }
            // Removing the checked key releases the wrapper and its copy of the record from this
            // table.
            m_objTullettFOREXFwdTouchlineDetailHashTable.Remove(strTullettFOREXFwdTouchlineDetailKey);
            
            return 0;
        }

        /// <summary>
        /// Drops every symbol entry under this FT code; after Hashtable.Clear, Count is 0.
        /// </summary>
        public short CleanUp()
        {
            m_objTullettFOREXFwdTouchlineDetailHashTable.Clear();

            return 0;
        }

        /// <summary>
        /// The outer store reads this after a delete to decide whether this FT code's bucket is
        /// empty and can be removed.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTullettFOREXFwdTouchlineDetailHashTable.Count;
        }
	}

	/// <summary>
	/// Outer forward store that maps "41|1|FTCode" to the inner store holding that code's symbols.
	/// Lookups and deletes need the FT code to find the bucket, and the exchange symbol, which is
	/// passed down to the inner store.
	/// </summary>
	public class CTullettFOREXFwdTouchlineInfo
	{
        private Hashtable                               m_objTullettFOREXFwdTouchlineinfoHashTable = new Hashtable();

        /// <summary>
        /// Routes a record to its FT code's inner store, creating and registering that store the
        /// first time the code appears. Returns 0 once the record has been handed down, and -1 only
        /// when key creation reports failure.
        /// </summary>
        private short AddOrUpdateTullettFOREXTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            string strTullettFOREXTouchlineInfoKey = "";

            // The outer key leaves out the exchange symbol, so all symbols with this FT code share
            // one inner store. For example, FT code 1001 with two different symbols resolves to
            // "41|1|1001" here both times, and the inner key tells the symbols apart.
            if (-1 == CreateKey(41, 1, f_objTickerPlantTullettFOREXTouchline.m_nFTCode, ref strTullettFOREXTouchlineInfoKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXTouchlineInfo()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXTouchlineInfoKey))
            {
                CTulletFOREXFwdTouchlineDetail objTullettFOREXFwdTouchlineDetail = (CTulletFOREXFwdTouchlineDetail)m_objTullettFOREXFwdTouchlineinfoHashTable[strTullettFOREXTouchlineInfoKey];
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXFwdTouchlineDetail(f_objTickerPlantTullettFOREXTouchline);
                }
            }
            else
            {
                // The new inner store receives the record before it is added to the table, so a
                // bucket is never registered empty.
                CTulletFOREXFwdTouchlineDetail objTullettFOREXFwdTouchlineDetail = new CTulletFOREXFwdTouchlineDetail();
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXFwdTouchlineDetail(f_objTickerPlantTullettFOREXTouchline);
                    m_objTullettFOREXFwdTouchlineinfoHashTable.Add(strTullettFOREXTouchlineInfoKey, objTullettFOREXFwdTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds "segment|type|FTCode"; for example, 41, 1 and 1001 give "41|1|1001". Returns 0 on
        /// every call.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTullettFOREXTouchlineInfoKey)
        {
            f_strTullettFOREXTouchlineInfoKey = f_nSegmentId
                + "|" + f_nInstrumentType
                + "|" + f_nFTCode;
            return 0;
        }

        private short IsKeyExist(string f_strTullettFOREXTouchlineInfoKey)
        {
            if (false == m_objTullettFOREXFwdTouchlineinfoHashTable.ContainsKey(f_strTullettFOREXTouchlineInfoKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Reads in two steps: find the FT code's inner store, then let it copy the symbol's record
        /// into the caller's object. Returns -1 if either level has no entry, and 0 on success.
        /// </summary>
        public short GetTullettFOREXTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            string strTullettFOREXTouchlineInfoKey = "";

            CTulletFOREXFwdTouchlineDetail objTullettFOREXTouchlineDetail = new CTulletFOREXFwdTouchlineDetail();

            if (-1 == CreateKey(41, 1, f_nFTCode, ref strTullettFOREXTouchlineInfoKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "GetTullettFOREXTouchlineInfo()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXTouchlineInfoKey))
            {
                objTullettFOREXTouchlineDetail = (CTulletFOREXFwdTouchlineDetail)m_objTullettFOREXFwdTouchlineinfoHashTable[strTullettFOREXTouchlineInfoKey];
                if (objTullettFOREXTouchlineDetail != null)
                {
                    if (-1 == objTullettFOREXTouchlineDetail.GetTullettFOREXFwdTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTullettFOREXTouchline))
                        return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public short UpdateTullettFOREXTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            if (-1 == AddOrUpdateTullettFOREXTouchlineInfo(f_objTickerPlantTullettFOREXTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "UpdateTullettFOREXTouchlineInfo()", "AddOrUpdateTullettFOREXTouchlineInfo() Failed.", 24);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one symbol and, if that leaves the FT code's inner store empty, removes the
        /// store too, so deletes made here leave no empty buckets. Returns -1 if the FT code or the
        /// symbol is not found.
        /// </summary>
        public short DeleteTullettFOREXTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strTullettFOREXTouchlineInfoKey = "";

            if (-1 == CreateKey(41, 1, f_nFTCode, ref strTullettFOREXTouchlineInfoKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "DeleteTullettFOREXTouchlineInfo()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXTouchlineInfoKey))
            {
                CTulletFOREXFwdTouchlineDetail objTullettFOREXFwdTouchlineDetail = (CTulletFOREXFwdTouchlineDetail)m_objTullettFOREXFwdTouchlineinfoHashTable[strTullettFOREXTouchlineInfoKey];
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    // If the inner delete returns -1, this method returns at once and the bucket
                    // stays in the table.
                    if (-1 == objTullettFOREXFwdTouchlineDetail.DeleteTullettFOREXFwdTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                        return -1;

                    // Trace: a code holds symbols A and B. Deleting A leaves a count of 1, so the
                    // bucket stays; deleting B leaves 0, so the bucket key is removed.
                    if (0 == objTullettFOREXFwdTouchlineDetail.GetDetailHashCount())
                    {
                        m_objTullettFOREXFwdTouchlineinfoHashTable.Remove(strTullettFOREXTouchlineInfoKey);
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
        /// Empties each inner store first, then the outer table.
        /// </summary>
        public short CleanUp()
        {
            CTulletFOREXFwdTouchlineDetail objTullettFOREXFwdTouchlineDetail;

            IDictionaryEnumerator enumHashtable = m_objTullettFOREXFwdTouchlineinfoHashTable.GetEnumerator();

            while (enumHashtable.MoveNext())
            {
                objTullettFOREXFwdTouchlineDetail = (CTulletFOREXFwdTouchlineDetail)enumHashtable.Value;
                {
                    objTullettFOREXFwdTouchlineDetail.CleanUp();
                }
            }
            // Clear runs after the loop because changing a Hashtable while its enumerator is in
            // use makes the next MoveNext throw InvalidOperationException.
            m_objTullettFOREXFwdTouchlineinfoHashTable.Clear();

            return 0;
        }
	}

    #endregion

    #region Tullet Forex Spot Touchline

	/// <summary>
	/// Spot counterpart of the forward wrapper. It keeps a private copy of one touchline record,
	/// which Update writes and Get copies out.
	/// </summary>
	public class CTulletFOREXSpotTouchLine
	{
        private CTickerPlantTullettFOREXTouchline       m_objTickerPlantTullettFOREXTouchline;

        public CTulletFOREXSpotTouchLine()
        {
            m_objTickerPlantTullettFOREXTouchline = new CTickerPlantTullettFOREXTouchline();
        }

        public void UpdateTullettFOREXTouchline(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            m_objTickerPlantTullettFOREXTouchline.CopyFrom(f_objTickerPlantTullettFOREXTouchline);
        }

        /// <summary>
        /// Copies the stored record into the caller's object and returns 0 on every call.
        /// </summary>
        public short GetTullettFOREXTouchLine(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            f_objTickerPlantTullettFOREXTouchline.CopyFrom(m_objTickerPlantTullettFOREXTouchline);
            return 0;
        }

	}
		
	/// <summary>
	/// Inner spot store, built the same way as the forward inner store but keyed with instrument
	/// type 2. There is one instance per FT code, owned by the outer spot info class.
	/// </summary>
	public class CTulletFOREXSpotTouchlineDetail
	{
        private Hashtable                               m_objTullettFOREXSpotTouchlineDetailHashTable = new Hashtable();

        /// <summary>
        /// Upserts by key. An existing wrapper is overwritten in place; otherwise a new one is
        /// filled and added. The existence check keeps Hashtable.Add from throwing on a duplicate
        /// key.
        /// </summary>
        private short AddOrUpdateTullettFOREXSpotTouchlineDetail(CTickerPlantTullettFOREXTouchline f_objTullettFOREXTouchline)
        {
            string strTullettFOREXSpotTouchlineDetailKey = "";

            // Spot keys use segment 41 with instrument type 2. The Get and Delete methods below
            // pass the same pair, which they need to find these entries.
            if (-1 == CreateKey(41, 2,
                f_objTullettFOREXTouchline.m_nFTCode, f_objTullettFOREXTouchline.m_btExchangeSymbol,
                ref strTullettFOREXSpotTouchlineDetailKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXSpotTouchlineDetail()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXSpotTouchlineDetailKey))
            {
                CTulletFOREXSpotTouchLine objTullettFOREXFwdTouchlineDetail = (CTulletFOREXSpotTouchLine)m_objTullettFOREXSpotTouchlineDetailHashTable[strTullettFOREXSpotTouchlineDetailKey];
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXTouchline(f_objTullettFOREXTouchline);
                }
            }
            else
            {
                CTulletFOREXSpotTouchLine objTullettFOREXFwdTouchlineDetail = new CTulletFOREXSpotTouchLine();
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXTouchline(f_objTullettFOREXTouchline);
                    m_objTullettFOREXSpotTouchlineDetailHashTable.Add(strTullettFOREXSpotTouchlineDetailKey, objTullettFOREXFwdTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Uses the same format as the forward detail key. For example, 41, 2 and 1001 give
        /// "41|2|1001|" plus the string returned for the symbol bytes. Returns 0 on every call.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
            byte[] f_btExchangeSymbol, ref string f_strTullettFOREXSpotTouchlineDetailKey)
        {
            f_strTullettFOREXSpotTouchlineDetailKey = f_nSegmentId
                + "|" + f_nInstrumentType

                + "|" + f_nFTCode
                + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        private short IsKeyExist(string f_strTullettFOREXSpotTouchlineDetailKey)
        {
            if (false == m_objTullettFOREXSpotTouchlineDetailHashTable.ContainsKey(f_strTullettFOREXSpotTouchlineDetailKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Returns -1 without touching the caller's object when the key is absent; otherwise it
        /// copies the stored record into the object and returns 0.
        /// </summary>
        public short GetTullettFOREXSpotTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            string strTullettFOREXSpotTouchlineDetailKey = "";

            CTulletFOREXSpotTouchLine objTullettFOREXTouchlineDetail = new CTulletFOREXSpotTouchLine();

            if (-1 == CreateKey(41, 2, f_nFTCode, f_btExchangeSymbol, ref strTullettFOREXSpotTouchlineDetailKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "GetTullettFOREXSpotTouchlineDetail()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXSpotTouchlineDetailKey))
            {
                objTullettFOREXTouchlineDetail = (CTulletFOREXSpotTouchLine)m_objTullettFOREXSpotTouchlineDetailHashTable[strTullettFOREXSpotTouchlineDetailKey];
                if (objTullettFOREXTouchlineDetail != null)
                {
                    if(-1 == objTullettFOREXTouchlineDetail.GetTullettFOREXTouchLine(f_objTickerPlantTullettFOREXTouchline))
                        return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public short UpdateTullettFOREXSpotTouchlineDetail(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            if (-1 == AddOrUpdateTullettFOREXSpotTouchlineDetail(f_objTickerPlantTullettFOREXTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "UpdateTullettFOREXSpotTouchlineDetail()", "AddOrUpdateTullettFOREXSpotTouchlineDetail() Failed.", 24);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 if no entry matches the FT code and symbol; otherwise it removes the entry
        /// and returns 0.
        /// </summary>
        public short DeleteTullettFOREXSpotTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strTullettFOREXSpotTouchlineDetailKey = "";

            if (-1 == CreateKey(41, 2, f_nFTCode, f_btExchangeSymbol, ref strTullettFOREXSpotTouchlineDetailKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "DeleteTullettFOREXSpotTouchlineDetail()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (0 == IsKeyExist(strTullettFOREXSpotTouchlineDetailKey))
            {
                return -1;
            }
            m_objTullettFOREXSpotTouchlineDetailHashTable.Remove(strTullettFOREXSpotTouchlineDetailKey);

            return 0;
        }

        public short CleanUp()
        {
            m_objTullettFOREXSpotTouchlineDetailHashTable.Clear();

            return 0;
        }

        /// <summary>
        /// The outer spot store reads this to remove the bucket once its last symbol has been
        /// deleted.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTullettFOREXSpotTouchlineDetailHashTable.Count;
        }
    }

    /// <summary>
    /// Outer spot store keyed by "41|2|FTCode", holding one inner spot store per FT code. It works
    /// the same way as the outer forward store.
    /// </summary>
    public class CTullettFOREXSpotTouchlineInfo
    {
        private Hashtable                               m_objTullettFOREXSpotTouchlineinfoHashTable = new Hashtable();

        /// <summary>
        /// Creates the FT code's inner store the first time the code appears and passes the record
        /// down. Returns -1 only if key creation reports failure.
        /// </summary>
        private short AddOrUpdateTullettSpotFOREXTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            string strTullettFOREXTouchlineInfoKey = "";

            if (-1 == CreateKey(41, 2, f_objTickerPlantTullettFOREXTouchline.m_nFTCode, ref strTullettFOREXTouchlineInfoKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettSpotFOREXTouchlineInfo()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXTouchlineInfoKey))
            {
                CTulletFOREXSpotTouchlineDetail objTullettFOREXFwdTouchlineDetail = (CTulletFOREXSpotTouchlineDetail)m_objTullettFOREXSpotTouchlineinfoHashTable[strTullettFOREXTouchlineInfoKey];
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXSpotTouchlineDetail(f_objTickerPlantTullettFOREXTouchline);
                }
            }
            else
            {
                CTulletFOREXSpotTouchlineDetail objTullettFOREXFwdTouchlineDetail = new CTulletFOREXSpotTouchlineDetail();
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    objTullettFOREXFwdTouchlineDetail.UpdateTullettFOREXSpotTouchlineDetail(f_objTickerPlantTullettFOREXTouchline);
                    m_objTullettFOREXSpotTouchlineinfoHashTable.Add(strTullettFOREXTouchlineInfoKey, objTullettFOREXFwdTouchlineDetail);
                }
            }
            return 0;
        }

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strTullettFOREXSpotTouchlineInfoKey)
        {
            f_strTullettFOREXSpotTouchlineInfoKey = f_nSegmentId
                + "|" + f_nInstrumentType
                + "|" + f_nFTCode;
            return 0;
        }

        private short IsKeyExist(string f_strTullettFOREXSpotTouchlineInfoKey)
        {
            if (false == m_objTullettFOREXSpotTouchlineinfoHashTable.ContainsKey(f_strTullettFOREXSpotTouchlineInfoKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Finds the FT code's bucket, then the symbol inside it, and returns -1 to the caller if
        /// either level has no entry.
        /// </summary>
        public short GetTullettFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            string strTullettFOREXSpotTouchlineInfoKey = "";

            CTulletFOREXSpotTouchlineDetail objTullettFOREXTouchlineDetail = new CTulletFOREXSpotTouchlineDetail();

            if (-1 == CreateKey(41, 2, f_nFTCode, ref strTullettFOREXSpotTouchlineInfoKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "GetTullettFOREXTouchlineInfo()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXSpotTouchlineInfoKey))
            {
                objTullettFOREXTouchlineDetail = (CTulletFOREXSpotTouchlineDetail)m_objTullettFOREXSpotTouchlineinfoHashTable[strTullettFOREXSpotTouchlineInfoKey];
                if (objTullettFOREXTouchlineDetail != null)
                {
                    if (-1 == objTullettFOREXTouchlineDetail.GetTullettFOREXSpotTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTullettFOREXTouchline))
                        return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public short UpdateTullettFOREXSpotTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
        {
            if (-1 == AddOrUpdateTullettSpotFOREXTouchlineInfo(f_objTickerPlantTullettFOREXTouchline))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "UpdateTullettFOREXSpotTouchlineInfo()", "AddOrUpdateTullettSpotFOREXTouchlineInfo() Failed.", 24);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes the symbol entry and removes the FT code's bucket when its count drops to 0.
        /// Returns -1 when the code or the symbol is unknown.
        /// </summary>
        public short DeleteTullettFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strTullettFOREXTouchlineInfoKey = "";

            if (-1 == CreateKey(41, 2, f_nFTCode, ref strTullettFOREXTouchlineInfoKey))
            {
                CErrorLog.WriteLog("TulletTouchlineInfo.cs", "DeleteTullettFOREXTouchlineInfo()", "CreateKey() Failed.", 24);
                return -1;
            }

            if (1 == IsKeyExist(strTullettFOREXTouchlineInfoKey))
            {
                CTulletFOREXSpotTouchlineDetail objTullettFOREXFwdTouchlineDetail = (CTulletFOREXSpotTouchlineDetail)m_objTullettFOREXSpotTouchlineinfoHashTable[strTullettFOREXTouchlineInfoKey];
                if (objTullettFOREXFwdTouchlineDetail != null)
                {
                    // A -1 from the inner delete returns at once and leaves the bucket in place.
                    if (-1 == objTullettFOREXFwdTouchlineDetail.DeleteTullettFOREXSpotTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                        return -1;

                    if (0 == objTullettFOREXFwdTouchlineDetail.GetDetailHashCount())
                    {
                        m_objTullettFOREXSpotTouchlineinfoHashTable.Remove(strTullettFOREXTouchlineInfoKey);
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
        /// Clears each inner store while enumerating. The outer table is cleared only after the
        /// enumerator is done, because modifying the Hashtable during enumeration would make
        /// MoveNext throw.
        /// </summary>
        public short CleanUp()
        {
            CTulletFOREXSpotTouchlineDetail objTullettFOREXFwdTouchlineDetail;
            IDictionaryEnumerator enumHashtable = m_objTullettFOREXSpotTouchlineinfoHashTable.GetEnumerator();
            while (enumHashtable.MoveNext())
            {
                objTullettFOREXFwdTouchlineDetail = (CTulletFOREXSpotTouchlineDetail)enumHashtable.Value;
                {
                    objTullettFOREXFwdTouchlineDetail.CleanUp();
                }
            }
            m_objTullettFOREXSpotTouchlineinfoHashTable.Clear();
            return 0;
        }
    }

    #endregion 

    #region Tullet MMR Touchline

	/// <summary>
	/// Wrapper for one MM touchline record. It holds its own copy, which updates overwrite through
	/// CopyFrom and reads copy into the caller's object.
	/// </summary>
	public class CTulletMMTouchline
	{
        private CTickerPlantTullettMMTouchline       m_objTickerPlantTullettMMTouchline;

        public CTulletMMTouchline()
        {
            m_objTickerPlantTullettMMTouchline = new CTickerPlantTullettMMTouchline();
        }

        public void UpdateTullettMMTouchline(CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            m_objTickerPlantTullettMMTouchline.CopyFrom(f_objTickerPlantTullettMMTouchline);
        }

        /// <summary>
        /// Copies the stored record into the caller's object and returns 0 on every call.
        /// </summary>
        public short GetTullettMMTouchline(CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
        {
            f_objTickerPlantTullettMMTouchline.CopyFrom(m_objTickerPlantTullettMMTouchline);
            return 0;
        }
	}
		
    #endregion
}
