/*
 * Keeps an in-memory Hashtable from scrip key to CICEEUROPECommodityScrip entries, and each entry
 * stores only a record number, so every lookup reads the full details back from the master file.
 * Keys come from CreateKey using the fixed values 46 and 4 plus the FT code and exchange symbol
 * bytes. UpdateICEEUROPECommodityScripDetail adds new scrips, taking record numbers from a counter
 * the caller owns, and keeps existing scrips on their original record. The Get overloads fetch one
 * scrip, and the two list methods walk the whole table in Hashtable order, which is unspecified.
 */
using System;
using System.Linq;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_ICE
{
    public class CICEEUROPECommodityScripDetail
    {
        /// <summary>
        /// Maps key strings to CICEEUROPECommodityScrip entries, which hold record numbers rather
        /// than scrip details.
        /// </summary>
        Hashtable m_objICEEUROPECommodityScripDetailHashtable = new Hashtable();
        
        public CICEEUROPECommodityScripDetail()
        {
     
        }

        /// <summary>
        /// Returns -1 only when key creation fails, otherwise 0. For a known key the incoming
        /// m_nRecordNo is overwritten with the stored one, so updates stay on the scrip's first
        /// record; for a new key a record number is assigned when needed and the entry is added.
        /// </summary>
        private Int16 AddOrUpdateICEEUROPECommodityScrip(CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo, ref Int32 f_nRecordNo)
        {
            string l_strTempKey = "";

            if (-1 == CreateKey(46, 4, f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode, f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, ref l_strTempKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEScripInfo.cs", " AddOrUpdateICEEUROPECommodityScrip()","CreateKey() Failed.", 31);

                return -1;
            }

            CICEEUROPECommodityScrip l_objICEEUROPECommodityScrip = null;

            // For a known scrip, its stored record is read into a scratch object only to learn its
            // record number, which GetICEEUROPECommodityScrip sets from the stored position.
            if (1 == (IsKeyExist(l_strTempKey)))
            {
                l_objICEEUROPECommodityScrip = (CICEEUROPECommodityScrip)m_objICEEUROPECommodityScripDetailHashtable[l_strTempKey];
                if (l_objICEEUROPECommodityScrip != null)
                {
                    CTickerPlantICEFutureScripInfo l_objCTickerPlantICEEUROPECommodityScripInfo = new CTickerPlantICEFutureScripInfo();
                    l_objICEEUROPECommodityScrip.GetICEEUROPECommodityScrip(l_objCTickerPlantICEEUROPECommodityScripInfo);
                    f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = l_objCTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo;
                    

                    // Stores the same number back, since the line above copied it into the
                    // incoming object.
                    l_objICEEUROPECommodityScrip.UpdateICEEUROPECommodityScrip(f_objTickerPlantICEEUROPECommodityScripInfo);                    
                }
            }
            else
            {

                l_objICEEUROPECommodityScrip = new CICEEUROPECommodityScrip();
                if (l_objICEEUROPECommodityScrip != null)
                {
                    // A new scrip with record number 0 takes the next number from the caller's
                    // counter unless the counter is -1; a counter of 7 gives the scrip 8 and
                    // leaves the caller's counter at 8, while a nonzero incoming number is kept.
                    if (f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo == 0)
                    {
                        if (f_nRecordNo != -1)
                        {
                            f_objTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRecordNo = ++f_nRecordNo;
                        }
                    }

                    l_objICEEUROPECommodityScrip.UpdateICEEUROPECommodityScrip(f_objTickerPlantICEEUROPECommodityScripInfo);
                    // Add finds no duplicate here because the key was checked as absent on this
                    // same table just above.
                    m_objICEEUROPECommodityScripDetailHashtable.Add(l_strTempKey, l_objICEEUROPECommodityScrip);
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds the key as segment|instrument|FT code|symbol text and always returns 0; for FT
        /// code 123 with the fixed values used here, the key starts "46|4|123|" followed by the
        /// text RemoveTrailingNullChar returns for the symbol bytes.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, Byte[] f_btExchangeSymbol, ref String f_strICEEUROPECommodityScripKey)
        {
            f_strICEEUROPECommodityScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise.
        /// </summary>
        private Int16 IsKeyExist(String f_strICEEUROPECommodityScripKey)
        {
            if (false == m_objICEEUROPECommodityScripDetailHashtable.ContainsKey(f_strICEEUROPECommodityScripKey))
            {
                return 0;
            }
            
            return 1;
        }

        /// <summary>
        /// Empties the index only; the master file is left as is, and lookups return -1 until
        /// entries are added again.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objICEEUROPECommodityScripDetailHashtable.Clear(); 
            
            return 0;
        }

        /// <summary>
        /// Builds the key from the FT code and symbol and fills the caller's object from the file;
        /// on an unknown key it returns -1 and leaves the object untouched.
        /// </summary>
        public Int16 GetICEEUROPECommodityScripDetail(int f_nFTCode,Byte[] f_btExchangeSymbol, CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            string l_strTempKey = "";

            if (-1 == CreateKey(46, 4, f_nFTCode, f_btExchangeSymbol, ref l_strTempKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEScripInfo.cs", " GetICEEUROPECommodityScripDetail()", "CreateKey() Failed.", 31);

                return -1;
            }

            if (1 == (IsKeyExist(l_strTempKey)))
            {
                CICEEUROPECommodityScrip l_objICEEUROPECommodityScrip = (CICEEUROPECommodityScrip)m_objICEEUROPECommodityScripDetailHashtable[l_strTempKey];
                if (l_objICEEUROPECommodityScrip != null)
                {
                    l_objICEEUROPECommodityScrip.GetICEEUROPECommodityScrip(f_objTickerPlantICEEUROPECommodityScripInfo);
                }
            }
            else
            {
               return -1;
            }

            return 0;
        }

        /// <summary>
        /// The same lookup with a ready-made key, such as one built by CreateKey.
        /// </summary>
        public Int16 GetICEEUROPECommodityScripDetail(string f_strICEEUROPECommodityKey, CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo)
        {
            string l_strTempKey = f_strICEEUROPECommodityKey;

            if (1 == (IsKeyExist(l_strTempKey)))
            {
                CICEEUROPECommodityScrip l_objICEEUROPECommodityScrip = (CICEEUROPECommodityScrip)m_objICEEUROPECommodityScripDetailHashtable[l_strTempKey];
                if (l_objICEEUROPECommodityScrip != null)
                {
                    l_objICEEUROPECommodityScrip.GetICEEUROPECommodityScrip(f_objTickerPlantICEEUROPECommodityScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Returns the record number through f_nRecordPosition, narrowed from Int64 to int, after
        /// reading the record into a scratch object; on an unknown key the ref value stays as
        /// passed and -1 is returned.
        /// </summary>
        public Int16 GetICEEUROPECommodityScripDetail(String f_strICEEUROPECommodityKey, ref Int32 f_nRecordPosition)
        {
            CTickerPlantICEFutureScripInfo l_objTickerPlantICEEUROPECommodityScripInfo = new CTickerPlantICEFutureScripInfo();
            string l_strTempKey = f_strICEEUROPECommodityKey;

            if (1 == (IsKeyExist(l_strTempKey)))
            {
                CICEEUROPECommodityScrip l_objICEEUROPECommodityScrip = (CICEEUROPECommodityScrip)m_objICEEUROPECommodityScripDetailHashtable[l_strTempKey];
                if (l_objICEEUROPECommodityScrip != null)
                {
                    l_objICEEUROPECommodityScrip.GetICEEUROPECommodityScrip(l_objTickerPlantICEEUROPECommodityScripInfo);
                    f_nRecordPosition = ( int )l_objICEEUROPECommodityScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        public Int16 UpdateICEEUROPECommodityScripDetail(CTickerPlantICEFutureScripInfo f_objTickerPlantICEEUROPECommodityScripInfo, ref Int32 f_nRecordNo)
        {
            
            if (-1 == AddOrUpdateICEEUROPECommodityScrip(f_objTickerPlantICEEUROPECommodityScripInfo, ref f_nRecordNo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("ICEScripInfo.cs", " UpdateICEEUROPECommodityScripDetail()","AddOrUpdateICEEUROPECommodityScrip() Failed.", 31);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Appends one newly read object per table entry, costing one file read each; the list is
        /// not cleared first, and its order follows Hashtable enumeration.
        /// </summary>
        public Int16 GetICEEUROPECommodityDetailRecords(CLINKLIST f_objLinkListICEEUROPECommodityScripMaster)
        {
            IDictionaryEnumerator myEnumerator = m_objICEEUROPECommodityScripDetailHashtable.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                CICEEUROPECommodityScrip l_objICEEUROPECommodityScrip;
                CTickerPlantICEFutureScripInfo l_objCTickerPlantICEEUROPECommodityScripInfo = new CTickerPlantICEFutureScripInfo();
                l_objICEEUROPECommodityScrip = (CICEEUROPECommodityScrip)myEnumerator.Value;

                l_objICEEUROPECommodityScrip.GetICEEUROPECommodityScrip(l_objCTickerPlantICEEUROPECommodityScripInfo);
                if (l_objCTickerPlantICEEUROPECommodityScripInfo != null)
                {
                    f_objLinkListICEEUROPECommodityScripMaster.AddNode(l_objCTickerPlantICEEUROPECommodityScripInfo);
                }
            }

            return 0;
        }

        /// <summary>
        /// Collects the distinct scaled strike prices of scrips whose option type text, session
        /// indicator and expiry date all match, and appends them as doubles to the caller's list
        /// without clearing or sorting it.
        /// </summary>
        public Int16 GetICEEUROPECommodityFilteredDetailRecordsWithExpiry(string f_strInstrument, string f_strOptionType, Int32 f_nSessionIndicator, Int32 f_nExpiryDate, ref ArrayList f_objArrayListICEEUROPECommodityScripMaster)
        {
            IDictionaryEnumerator myEnumerator = m_objICEEUROPECommodityScripDetailHashtable.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                CICEEUROPECommodityScrip l_objICEEUROPECommodityScrip;
                CTickerPlantICEFutureScripInfo l_objCTickerPlantICEEUROPECommodityScripInfo = new CTickerPlantICEFutureScripInfo();
                l_objICEEUROPECommodityScrip = (CICEEUROPECommodityScrip)myEnumerator.Value;

                l_objICEEUROPECommodityScrip.GetICEEUROPECommodityScrip(l_objCTickerPlantICEEUROPECommodityScripInfo);
                if (l_objCTickerPlantICEEUROPECommodityScripInfo != null)
                {
                    if (f_strOptionType == TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objCTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType))
                    {
                        Int32 l_nTempSessionInd = l_objCTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
                        if (f_nSessionIndicator == l_nTempSessionInd)
                        {
                            if (f_nExpiryDate == l_objCTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate)
                            {
                                if (false == f_objArrayListICEEUROPECommodityScripMaster.Contains(l_objCTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice))
                                {
                                    // Scales the raw strike down by 10 to the power of the
                                    // multiplier. For example, 12500 with a multiplier of 2 gives
                                    // 125.0. The rounding to 4 decimals is applied after
                                    // scaling.
                                    double  l_dblUIStrikePrice = Math.Round(l_objCTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / Math.Pow(10.0, l_objCTickerPlantICEEUROPECommodityScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier), 4);

                                    // Strikes that scale to the same value, such as 12500 with
                                    // multiplier 2 and 1250 with multiplier 1, are added once.
                                    if (false == f_objArrayListICEEUROPECommodityScripMaster.Contains(l_dblUIStrikePrice))
                                    {
                                        f_objArrayListICEEUROPECommodityScripMaster.Add(l_dblUIStrikePrice);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return 0;
        }
    }    
}
