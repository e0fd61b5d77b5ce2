/*
 * Keeps a single hashtable of additional-info records for ICEX instruments, keyed by the
 * pipe-joined string that CreateKey builds from segment, instrument type, FT code, unique
 * identifier, symbol, expiry, strike and option type. A feed struct is first copied into a record
 * object by ConvertStructToClassInfo and then stored by the class-object overload of
 * AddOrUpdateICEXFAOAdditionalDetail. Later touchlines look up the same key and widen the stored
 * 52-week and lifetime highs and lows in place. The get and delete methods rebuild the key from
 * their arguments to read or remove an entry, and CleanUp empties the whole table. Because every
 * path goes through CreateKey and IsKeyExist, the key format must stay identical across add,
 * update, get and delete, or lookups silently miss.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TickerPlant_Common;
using System.Collections;
namespace TickerPlant_ICEX
{
    class CICEXFAOAdditionalInfo
    {
        #region DECLARATIONS

        /// <summary>
        /// Non-generic table from key string to record object. Values may be
        /// CTickerPlantICEXFAOAdditional or CTickerPlantICEXSpotAdditional, so readers cast on
        /// retrieval. The spot update tests the type with is before casting. A key holds at most
        /// one record, and a later store under the same key replaces it.
        /// </summary>
        Hashtable m_objICEXFAOAdditionalInfoHashtable = new Hashtable();
        #endregion

        #region ADD/UPDATE ICEX FAO ADDITIONAL INFO
        /*************************************************************************
         * NAME			:	AddOrUpdateICEXFAOAdditionalDetail
         * DESCRIPTION	:	This function Adds or Updates the ICEXFAO Additional Info.
         * RETURN VALUE	:	SHORT
         * INPUT		:	1. ICEX FAO Additional class object
         * OUTPUT		:	1. 0  - Success
         *					2. -1 - Failure
        /*************************************************************************/
        public short AddOrUpdateICEXFAOAdditionalDetail(CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional)
        {
            // The key starts empty. For an instrument type other than 1 or 2, neither case runs,
            // so the record is stored or replaced under the empty-string key.
            string strKey = "";
            // Both cases build the key the same way, passing the constant 66 as the segment field
            // instead of the header's segment id, with the header's instrument type as the second
            // field. For example, type 1, FT code 123, identifier "ABC", symbol "SYM", expiry
            // 1000, strike 0 and option type "XX" give "66|1|123|ABC|SYM|1000|0|XX".
            switch (f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case 1:                                       //FUTURES
                    if (-1 == CreateKey(66, (int)f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                         f_objTickerPlantICEXFAOAdditional.m_nFTCode,
                                         f_objTickerPlantICEXFAOAdditional.m_btUniqueIdentifier,
                                         f_objTickerPlantICEXFAOAdditional.m_btSymbol,
                                         f_objTickerPlantICEXFAOAdditional.m_nExpiryDate,
                                         f_objTickerPlantICEXFAOAdditional.m_nStrikePrice,
                                         f_objTickerPlantICEXFAOAdditional.m_btOptionType,
                                         ref strKey))
                    {
                        // When key building reports failure, nothing is stored and the caller gets
                        // -1.
                        CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXFAOAdditionalDetail()", "CreateKey() Failed.", (short)52);
                        return -1;
                    }
                    break;
                case 2:                                          //OPTIONS
                    if (-1 == CreateKey(66, (int)f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                             f_objTickerPlantICEXFAOAdditional.m_nFTCode,
                                             f_objTickerPlantICEXFAOAdditional.m_btUniqueIdentifier,
                                             f_objTickerPlantICEXFAOAdditional.m_btSymbol,
                                             f_objTickerPlantICEXFAOAdditional.m_nExpiryDate,
                                             f_objTickerPlantICEXFAOAdditional.m_nStrikePrice,
                                             f_objTickerPlantICEXFAOAdditional.m_btOptionType,
                                             ref strKey))
                    {
                        CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXFAOAdditionalDetail()", "CreateKey() Failed.", (short)52);
                        return -1;
                    }
                    break;
            }

            // Hashtable.Add throws ArgumentException on a duplicate key, so an existing key is
            // handled first. The indexer assignment replaces the stored record with the new
            // object.
            if (1 == IsKeyExist(strKey))
            {
                m_objICEXFAOAdditionalInfoHashtable[strKey] = f_objTickerPlantICEXFAOAdditional;
                return 0;
            }

            // Only a key not yet in the table reaches Add, so this call cannot hit a duplicate.
            m_objICEXFAOAdditionalInfoHashtable.Add(strKey, f_objTickerPlantICEXFAOAdditional);
            return 0;
        }

        /*************************************************************************
         * NAME			:	AddOrUpdateICEXFAOAdditionalDetail
         * DESCRIPTION	:	This function Updates the ICEXFAO Additional Info from a touchline.
         * RETURN VALUE	:	SHORT
         * INPUT		:	ICEX Fao Touchline Structure.
         * OUTPUT		:	1. 0  - Success
         *					2. -1 - Failure
        /*************************************************************************/
        public short AddOrUpdateICEXFAOAdditionalDetail(tagInfoFeedICEXTouchline f_stInfoFeedICEXFAOTouchline)
        {
            // Touchlines never create entries; this overload only adjusts a record already stored
            // by the class-object overload.
            string strKey = "";

            // The touchline key first uses instrument type 1 (futures); when no entry exists under
            // it, instrument type 2 (options) is used.
            if (-1 == CreateKey(66, 1,
                                 f_stInfoFeedICEXFAOTouchline.FTCode,
                                 f_stInfoFeedICEXFAOTouchline.UniqueIdentifier,
                                 f_stInfoFeedICEXFAOTouchline.Symbol,
                                 f_stInfoFeedICEXFAOTouchline.ExpiryDate,
                                 f_stInfoFeedICEXFAOTouchline.StrikePrice,
                                 f_stInfoFeedICEXFAOTouchline.OptionType,
                                 ref strKey))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXFAOAdditionalDetail()", "CreateKey() Failed.", (short)52);
                return -1;
            }
            // When no futures entry exists, strKey is overwritten with the options form of the
            // key. The existence check that follows then decides between that key and failure.
            if (0 == IsKeyExist(strKey))
                CreateKey(66, 2, f_stInfoFeedICEXFAOTouchline.FTCode, f_stInfoFeedICEXFAOTouchline.UniqueIdentifier, f_stInfoFeedICEXFAOTouchline.Symbol, f_stInfoFeedICEXFAOTouchline.ExpiryDate, f_stInfoFeedICEXFAOTouchline.StrikePrice, f_stInfoFeedICEXFAOTouchline.OptionType, ref strKey);

            // The fields of the record read from the table are changed directly; no key is rebuilt
            // and nothing else in the table is touched.
            if (1 == IsKeyExist(strKey))
            {
                CTickerPlantICEXFAOAdditional objTickerPlantICEXFAOAdditional = (CTickerPlantICEXFAOAdditional)m_objICEXFAOAdditionalInfoHashtable[strKey];

                // A touchline high of 0 or below is ignored. A stored extreme of 0 counts as unset
                // and is never raised. For example, a stored 52-week high of 500 becomes 520 for a
                // touchline high of 520, stays 500 for 480, and a stored 0 stays 0 whatever the
                // touchline brings.
                if (f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.HighPrice > 0)
                {
                    if (objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice != 0 && objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice < f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.HighPrice)
                    {
                        objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.HighPrice;
                    }

                    if (objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice != 0 && objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice < f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.HighPrice)
                    {
                        objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.HighPrice;
                    }

                }

                // Lows mirror the highs: a stored non-zero low only ever moves down. For example,
                // a stored lifetime low of 300 becomes 290 for a touchline low of 290 and stays
                // 300 for 310. A touchline low of 0 or below changes nothing.
                if (f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.LowPrice > 0)
                {
                    if (objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice != 0 && objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice > f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.LowPrice)
                    {
                        objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.LowPrice;
                    }

                    if (objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice != 0 && objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice > f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.LowPrice)
                    {
                        objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedICEXFAOTouchline.InfoFeedICEXOHLC.LowPrice;
                    }
                }

                // Success is returned once the record is found, whether or not any extreme
                // actually moved.
                return 0;
            }
            // Reached when neither the futures key nor the options key is in the table.
            return -1;
        }

        #endregion

        #region ADD/UPDATE ICEX SPOT ADDITIONAL INFO

        /*************************************************************************
         * NAME			:	AddOrUpdateICEXSpotAdditionalDetail
         * DESCRIPTION	:	This function Updates the ICEX Spot Additional Info from a touchline.
         * RETURN VALUE	:	SHORT
         * INPUT		:	ICEX Spot Touchline Structure.
         * OUTPUT		:	1. 0  - Success
         *					2. -1 - Failure
        /*************************************************************************/
        public short AddOrUpdateICEXSpotAdditionalDetail(tagInfoFeedICEXTouchline f_stInfoFeedICEXSpotTouchline)
        {
            // Works like the FAO touchline overload but tries only one key form and accepts only
            // spot records.
            string strKey = "";

            // Spot keys are built with instrument type 2 and segment 66, the same form the options
            // path uses. A spot record and an options record with matching remaining fields would
            // therefore share one key, and the type test below decides whether this method acts on
            // it.
            if (-1 == CreateKey(66, 2, 
                                 f_stInfoFeedICEXSpotTouchline.FTCode, 
                                 f_stInfoFeedICEXSpotTouchline.UniqueIdentifier, 
                                 f_stInfoFeedICEXSpotTouchline.Symbol,
                                 f_stInfoFeedICEXSpotTouchline.ExpiryDate,
                                 f_stInfoFeedICEXSpotTouchline.StrikePrice,
                                 f_stInfoFeedICEXSpotTouchline.OptionType, ref strKey))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", "AddOrUpdateICEXSpotAdditionalDetail()", "CreateKey() Failed.", (short)52);
                return -1;
            }

            if (1 == IsKeyExist(strKey) && m_objICEXFAOAdditionalInfoHashtable[strKey] is CTickerPlantICEXSpotAdditional)
            {
                // This casts the stored value to the spot class. An entry stored as another class
                // is not cast, and the method returns -1.
                CTickerPlantICEXSpotAdditional objTickerPlantICEXSpotAdditional = (CTickerPlantICEXSpotAdditional)m_objICEXFAOAdditionalInfoHashtable[strKey];

                // Same widening rule as the FAO touchline update: highs rise only from a stored
                // non-zero value, and only when the touchline high is positive and larger.
                if (f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.HighPrice > 0)
                {
                    if (objTickerPlantICEXSpotAdditional.m_nWeek52HighPrice != 0 && objTickerPlantICEXSpotAdditional.m_nWeek52HighPrice < f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.HighPrice)
                    {
                        objTickerPlantICEXSpotAdditional.m_nWeek52HighPrice = f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.HighPrice;
                    }

                    if (objTickerPlantICEXSpotAdditional.m_nLifeTimeHighPrice != 0 && objTickerPlantICEXSpotAdditional.m_nLifeTimeHighPrice < f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.HighPrice)
                    {
                        objTickerPlantICEXSpotAdditional.m_nLifeTimeHighPrice = f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.HighPrice;
                    }

                }

                // Lows fall only from a stored non-zero value, and only when the touchline low is
                // positive and smaller.
                if (f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.LowPrice > 0)
                {
                    if (objTickerPlantICEXSpotAdditional.m_nWeek52LowPrice != 0 && objTickerPlantICEXSpotAdditional.m_nWeek52LowPrice > f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.LowPrice)
                    {
                        objTickerPlantICEXSpotAdditional.m_nWeek52LowPrice = f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.LowPrice;
                    }

                    if (objTickerPlantICEXSpotAdditional.m_nLifeTimeLowPrice != 0 && objTickerPlantICEXSpotAdditional.m_nLifeTimeLowPrice > f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.LowPrice)
                    {
                        objTickerPlantICEXSpotAdditional.m_nLifeTimeLowPrice = f_stInfoFeedICEXSpotTouchline.InfoFeedICEXOHLC.LowPrice;
                    }
                }

                // Returns 0 once a spot record is found, even if no extreme changed.
                return 0;
            }
            // Returned both when the key is missing and when the key holds a record that is not a
            // spot record.
            return -1;
        }
        #endregion

        #region DELETE ICEX ADDITIONAL INFO

        /*************************************************************************
         * NAME			:	DeleteICEXFAOAdditionalInfo
         * DESCRIPTION	:	This function deletes the ICEX Additional Info.
         * RETURN VALUE	:	SHORT
         * INPUT		:	1. Segment Id
         *                      2. Instrument Type
         *                      3. FT Code
         *                      4. Unique Identifier
         *                      5. Symbol
         *                      6. Expiry Date
         *                      7. Strike Price
         *                      8. Option Type
         * OUTPUT		:	1. 0  - Success
         *					2. -1 - Failure
        /*************************************************************************/
        public short DeleteICEXFAOAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            // Segment id and instrument type come from the caller here, unlike the add and get
            // methods, so the caller must pass 66 and the type used at storage time for the key to
            // match.
            string strKey = "";
            // This instance is only a placeholder; it is replaced by the table value before use.
            CTickerPlantICEXFAOAdditional objMCXFAOTouchline = new CTickerPlantICEXFAOAdditional();

            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", " DeleteICEXFAOAdditionalInfo()", " CreateKey() Failed.", (short)52);
                return -1;
            }

            // A missing key returns -1. A present key returns 0, but it is removed only when the
            // stored value is non-null. Since Hashtable accepts null values, a key mapped to null
            // stays in the table while the method still reports success.
            if (1 == IsKeyExist(strKey))
            {
                // The cast expects the stored value to be usable as a
                // CTickerPlantICEXFAOAdditional.
                objMCXFAOTouchline = (CTickerPlantICEXFAOAdditional)m_objICEXFAOAdditionalInfoHashtable[strKey];
                if (null != objMCXFAOTouchline)
                {
                    m_objICEXFAOAdditionalInfoHashtable.Remove(strKey);
                }
            }
            else
            {
                return -1;
            }

            // Reached after removal, or when the key exists but maps to null.
            return 0;
        }

        /*************************************************************************
         * NAME			:	DeleteICEXSpotAdditionalInfo
         * DESCRIPTION	:	This function deletes the ICEX Spot Additional Info.
         * RETURN VALUE	:	SHORT
         * INPUT		:	1. Segment Id
         *                      2. Instrument Type
         *                      3. FT Code
         *                      4. Unique Identifier
         *                      5. Symbol
         *                      6. Expiry Date
         *                      7. Strike Price
         *                      8. Option Type
         * OUTPUT		:	1. 0  - Success
         *					2. -1 - Failure
        /*************************************************************************/
        public short DeleteICEXSpotAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            // Same flow as the FAO delete: the key is built from the caller's values, and the
            // entry is removed only if present and non-null.
            string strKey = "";
            CTickerPlantICEXSpotAdditional objTickerPlantICEXSpotAdditional = new CTickerPlantICEXSpotAdditional();

            // The caller's segment id and instrument type go into the key unchanged, so they must
            // equal the values used when the entry was stored.
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                CErrorLog.WriteLog("ICEXDataInfo.cs", " DeleteICEXFAOAdditionalInfo()", " CreateKey() Failed.", (short)52);
                return -1;
            }

            if (1 == IsKeyExist(strKey))
            {
                // The cast expects the stored value to be usable as a
                // CTickerPlantICEXSpotAdditional.
                objTickerPlantICEXSpotAdditional = (CTickerPlantICEXSpotAdditional)m_objICEXFAOAdditionalInfoHashtable[strKey];
                if (null != objTickerPlantICEXSpotAdditional)
                {
                    m_objICEXFAOAdditionalInfoHashtable.Remove(strKey);
                }
            }
            else
            {
                // A key not in the table gives -1, and the table is unchanged.
                return -1;
            }

            return 0;
        }
        #endregion

        #region CREATE_KEY
        /*************************************************************************
         * NAME			:	CreateKey
         * DESCRIPTION	:	This function returns a Key for Hashing. 
         * RETURN VALUE	:	SHORT
         * INPUT		:	1. Segment Id
         *                      2. Instrument Type
         *                      3. FT Code
         *                      4. Unique Identifier
         *                      5. Symbol
         *                      6. Expiry Date
         *                      7. Strike Price
         *                      8. Option Type
         * OUTPUT		:	1. Hashing Key
        /*************************************************************************/
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strICEXFAOTouchlineKey)
        {
            // The leading ToString() makes the first operand a string, so every later + is string
            // concatenation. Without it, an int plus '|' would add the character code numerically.
            // Integers are written in decimal, and each byte array passes through
            // RemoveTrailingNullChar, so fixed-size padded buffers with the same text give the
            // same key. This method returns 0 on every path, so callers' -1 checks on it never
            // take their failure branch.
            f_strICEXFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType + '|' + f_nFTCode + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate + '|' + f_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }
        #endregion

        #region IS_KEY_EXIST
        /*************************************************************************
         * NAME			:	IsKeyExist
         * DESCRIPTION	:	This function returns whether the Key exists in Hashtable
         * RETURN VALUE	:	1 - If Key exists 
         *                      0 - If Key does not exist
         * INPUT		:	1. Key
        /*************************************************************************/
        short IsKeyExist(string f_strICEXSpotAdditionalKey)
        {
            // Returns 1 when the key is present and 0 otherwise. Keys reaching here come from
            // CreateKey's concatenation, so they are non-null strings.
            if (!m_objICEXFAOAdditionalInfoHashtable.ContainsKey(f_strICEXSpotAdditionalKey))
                return (short)0;
            else
                return (short)1;
        }
        #endregion

        #region CLEAN_UP
        /*************************************************************************
         * NAME			:	CleanUp
         * DESCRIPTION	:	This function does clean up operation by clearing hashtable count to ZERO.
         * RETURN VALUE	:	0 - Success
         * INPUT		:	VOID
         * OUTPUT		:	VOID
        /*************************************************************************/
        public short CleanUp()
        {
            // Drops every entry, FAO and spot alike. Afterwards all get, update and delete calls
            // return -1 until records are stored again.
            m_objICEXFAOAdditionalInfoHashtable.Clear();
            return 0;
        }

        #endregion

        #region GET_ICEX_FAO_ADDITIONAL_DETAIL
        /*************************************************************************
         * NAME			:	GetICEXFAOAdditionalDetail
         * DESCRIPTION	:	This function returns the ICEX FAO Additional Info.
         * RETURN VALUE	:	0 - Success, -1 - Failure
         * INPUT		:	1. Segment Id
         *                      2. Instrument Type
         *                      3. FT Code
         *                      4. Unique Identifier
         *                      5. Symbol
         *                      6. Expiry Date
         *                      7. Strike Price
         *                      8. Option Type
         * OUTPUT		:	1. ICEX FAO Additional class object
        /*************************************************************************/
        public short GetICEXFAOAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional)
        {
            // The caller's segment id is not used. The key always takes 66 as its segment and the
            // caller's instrument type only when it is 1 or 2.
            string strKey = "";

            // For an instrument type other than 1 or 2, neither case runs and the lookup uses the
            // empty-string key.
            switch (f_nInstrumentType)
            {
                case 1:                                       //FUTURES
                    if (-1 == CreateKey(66, 1, f_nFTCode,f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
                    {
                        CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOAdditionalDetail()", " CreateKey() Failed.", (short)52);
                        return -1;
                    }
                    break;
                case 2:                                          //OPTIONS
                    if (-1 == CreateKey(66, 2, f_nFTCode, f_btUniqueIdentifier, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
                    {
                        CErrorLog.WriteLog("ICEXDataInfo.cs", " GetICEXFAOAdditionalDetail()", " CreateKey() Failed.", (short)52);
                        return -1;
                    }
                    break;
            }

            if (1 == IsKeyExist(strKey))
            {
                // The ref argument is assigned only on success. On -1 the caller's object is left
                // exactly as it was passed in.
                f_objTickerPlantICEXFAOAdditional = (CTickerPlantICEXFAOAdditional)m_objICEXFAOAdditionalInfoHashtable[strKey];
            }
            else
            {
                // Returned when no entry exists under the built key.
                return -1;
            }
            return 0;
        }

        /*************************************************************************
         * NAME			:	GetDetailHashCount
         * DESCRIPTION	:	This function returns the ICEX FAO Additional Info Hashtable count
         * RETURN VALUE	:	Hashtable Count
        /*************************************************************************/
        public int GetDetailHashCount()
        {
            // Counts every entry in the shared table, including spot records, since both kinds are
            // stored together.
            return m_objICEXFAOAdditionalInfoHashtable.Count;
        }

        #endregion

        #region CONVERT_FROM_STRUCT_TO_CLASS
        /*************************************************************************
         * NAME			:	ConvertStructToClassInfo
         * DESCRIPTION	:	This function converts the ICEX FAO Additional struct to class
         * RETURN VALUE	:	0.	Success
         * INPUT		:	1. ICEX FaoAdditional struct
         * OUTPUT		:	1. ICEX FaoAdditional Class class object
        /*************************************************************************/
        public short ConvertStructToClassInfo(tagInfoFeedICEXAdditionalInfo f_stInfoFeedICEXFAOAdditionalInfo, CTickerPlantICEXFAOAdditional f_objTickerPlantICEXFAOAdditional)
        {
            // Fills the caller's object field by field and never touches the table. To store the
            // result, the caller then passes the object to the class-object overload of
            // AddOrUpdateICEXFAOAdditionalDetail. The object's header and byte arrays must already
            // exist, or the assignments and copies below throw.
            f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEXFAOAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEXFAOAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEXFAOAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the constant 90046 rather than copied from the struct
            // header.
            f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = 90046;
            f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEXFAOAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies exactly 12 bytes of the version. Buffer.BlockCopy throws ArgumentException if
            // either array is shorter than that, and ArgumentNullException if either is null.
            Buffer.BlockCopy(f_stInfoFeedICEXFAOAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEXFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantICEXFAOAdditional.m_nFTCode = f_stInfoFeedICEXFAOAdditionalInfo.FTCode;
            f_objTickerPlantICEXFAOAdditional.m_nExpiryDate = f_stInfoFeedICEXFAOAdditionalInfo.ExpiryDate;
            f_objTickerPlantICEXFAOAdditional.m_nStrikePrice = f_stInfoFeedICEXFAOAdditionalInfo.StrikePrice;
            f_objTickerPlantICEXFAOAdditional.m_nPrevLTP = f_stInfoFeedICEXFAOAdditionalInfo.PrevLTP;
            f_objTickerPlantICEXFAOAdditional.m_nPrevOpenPrice = f_stInfoFeedICEXFAOAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantICEXFAOAdditional.m_nPrevHighPrice = f_stInfoFeedICEXFAOAdditionalInfo.PrevHighPrice;
            f_objTickerPlantICEXFAOAdditional.m_nPrevLowPrice = f_stInfoFeedICEXFAOAdditionalInfo.PrevLowPrice;
            f_objTickerPlantICEXFAOAdditional.m_nPrevClosePrice = f_stInfoFeedICEXFAOAdditionalInfo.PrevClosePrice;
            f_objTickerPlantICEXFAOAdditional.m_nPrevATP = f_stInfoFeedICEXFAOAdditionalInfo.PrevATP;
            f_objTickerPlantICEXFAOAdditional.m_nPrevWAP = f_stInfoFeedICEXFAOAdditionalInfo.PrevWAP;
            f_objTickerPlantICEXFAOAdditional.m_nPrevSettlementPrice = f_stInfoFeedICEXFAOAdditionalInfo.PrevSettlementPrice;
            f_objTickerPlantICEXFAOAdditional.m_nPrevOpenInterest = f_stInfoFeedICEXFAOAdditionalInfo.PrevOpenInterest;
            f_objTickerPlantICEXFAOAdditional.m_nPrevNoOfTrades = f_stInfoFeedICEXFAOAdditionalInfo.PrevNoOfTrades;
            f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradedQty = f_stInfoFeedICEXFAOAdditionalInfo.PrevTotalTradedQty;
            f_objTickerPlantICEXFAOAdditional.m_nPrevTotalTradeValue = f_stInfoFeedICEXFAOAdditionalInfo.PrevTotalTradeValue;
            f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradedQty = f_stInfoFeedICEXFAOAdditionalInfo.WeekTotalTradedQty;
            f_objTickerPlantICEXFAOAdditional.m_nWeekTotalTradeValue = f_stInfoFeedICEXFAOAdditionalInfo.WeekTotalTradeValue;
            f_objTickerPlantICEXFAOAdditional.m_nWeekClosePrice = f_stInfoFeedICEXFAOAdditionalInfo.WeekClosePrice;
            f_objTickerPlantICEXFAOAdditional.m_nWeekHighPrice = f_stInfoFeedICEXFAOAdditionalInfo.WeekHighPrice;
            f_objTickerPlantICEXFAOAdditional.m_nWeekLowPrice = f_stInfoFeedICEXFAOAdditionalInfo.WeekLowPrice;
            // These four extremes are the starting values that touchline updates later widen.
            // Leaving any of them 0 means touchlines will never adjust that value.
            f_objTickerPlantICEXFAOAdditional.m_nWeek52HighPrice = f_stInfoFeedICEXFAOAdditionalInfo.Week52HighPrice;
            f_objTickerPlantICEXFAOAdditional.m_nWeek52LowPrice = f_stInfoFeedICEXFAOAdditionalInfo.Week52LowPrice;
            f_objTickerPlantICEXFAOAdditional.m_nLifeTimeHighPrice = f_stInfoFeedICEXFAOAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantICEXFAOAdditional.m_nLifeTimeLowPrice = f_stInfoFeedICEXFAOAdditionalInfo.LifeTimeLowPrice;

            // Fixed byte counts are copied: 3 for option type and 31 each for identifier and
            // symbol. Both source and destination arrays must hold at least these counts. These
            // arrays later feed CreateKey, where trailing nulls are stripped before they enter the
            // key.
            Buffer.BlockCopy(f_stInfoFeedICEXFAOAdditionalInfo.OptionType, 0, f_objTickerPlantICEXFAOAdditional.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEXFAOAdditionalInfo.UniqueIdentifier, 0, f_objTickerPlantICEXFAOAdditional.m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedICEXFAOAdditionalInfo.Symbol, 0, f_objTickerPlantICEXFAOAdditional.m_btSymbol, 0, 31);

            // Returns 0 on every path; a copy failure surfaces as an exception, not as -1.
            return 0;
        }
        #endregion
    }
}
