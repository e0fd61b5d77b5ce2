/*
 * Keeps the latest Indian touchline for each instrument in a Hashtable keyed by a string built
 * from segment 38, instrument type 1, the FT code and the symbol bytes.
 * UpdateECOINDIndianTouchlineDetail routes an incoming message through
 * AddOrUpdateECONDayIndianTouchlineDetail, which either refreshes the stored
 * CECOINDIndianTouchline for that key or creates and adds one. Reads and deletes rebuild the same
 * key from an FT code and symbol, so the symbol bytes passed to them must match the ones the
 * update carried. Methods report success as 0 and a missing key as -1.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CECOINDIndianTouchlineDetail
    {
        /// <summary>
        /// Maps the key string to a CECOINDIndianTouchline, and each entry owns its own copy of the
        /// message.
        /// </summary>
        private Hashtable m_objECOINDIndianTouchlineDetailHashtable;
        
        public CECOINDIndianTouchlineDetail()
        {
            m_objECOINDIndianTouchlineDetailHashtable = new Hashtable();
        }

        /// <summary>
        /// Builds the key from the message's own FT code and symbol, then copies the message into
        /// the existing entry or into a new entry added under that key; checking for the key before
        /// Add keeps Hashtable.Add from throwing on a duplicate key.
        /// </summary>
        private short AddOrUpdateECONDayIndianTouchlineDetail(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            string strECOINDIndianKey = "";
            CECOINDIndianTouchline objECOINDIndianTouchline;

            if( -1 == CreateKey(38,
                                1,
                                f_objTickerPlantECONDayIndianTouchline.m_nFTCode,
                                f_objTickerPlantECONDayIndianTouchline.m_btSymbol,
                                ref  strECOINDIndianKey) )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", " AddOrUpdateECOINDIndianTouchlineDetail()",
                                   " CreateKey() Failed.", 43);
                return -1;
            }
            
            if(1 == IsKeyExist(strECOINDIndianKey)  )
            {
                objECOINDIndianTouchline = (CECOINDIndianTouchline )m_objECOINDIndianTouchlineDetailHashtable[strECOINDIndianKey];      
  
                if(null != objECOINDIndianTouchline)
                {
                    objECOINDIndianTouchline.UpdateECOINDIndianTouchline(f_objTickerPlantECONDayIndianTouchline);
                }
            }
            else
            {
                objECOINDIndianTouchline = new CECOINDIndianTouchline();
                
                if(null != objECOINDIndianTouchline)
                {
                    objECOINDIndianTouchline.UpdateECOINDIndianTouchline(f_objTickerPlantECONDayIndianTouchline);           
                    m_objECOINDIndianTouchlineDetailHashtable.Add(strECOINDIndianKey,
                                                               objECOINDIndianTouchline);
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Joins segment, instrument type and FT code with '|' and appends the symbol text returned
        /// by CCommonFunctions.RemoveTrailingNullChar; for example segment 38, type 1 and FT code
        /// 500 give a key starting "38|1|500|". Returns 0 unconditionally.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,byte[] f_btSymbol, ref string f_strECOINDIndiaTouchlineKey)
        {
            f_strECOINDIndiaTouchlineKey = f_nSegmentId.ToString()  + '|'
                                         + f_nInstrumentType.ToString() + '|'
                                         + f_nFTCode.ToString()  + '|'
                                         + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        public short DeleteECOINDIndianTouchlineDetail(int f_nFTCode,byte[] f_btExchangeSymbol)
        {
            string  strECOINDIndianKey = "";

            if(-1 == CreateKey(38,
                               1,
                               f_nFTCode,
                               f_btExchangeSymbol,
                               ref strECOINDIndianKey))
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs",
                                   " DeleteECOINDIndianTouchlineDetail()",
                                   " CreateKey() Failed.", 43);
                return -1;
            }

            // Deleting a key that is not stored returns -1 instead of calling Remove.
            if(0 == IsKeyExist(strECOINDIndianKey)  )
            {
                return -1;
            }

            m_objECOINDIndianTouchlineDetailHashtable.Remove(strECOINDIndianKey);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is stored and 0 when it is not, the convention every caller
        /// compares against.
        /// </summary>
        private short IsKeyExist(string f_strECOINDIndianKey)
        {
            if (m_objECOINDIndianTouchlineDetailHashtable.ContainsKey(f_strECOINDIndianKey) == false)
            {
               return 0;
            } 
            return 1;
        }

        public short Cleanup()
        {
           m_objECOINDIndianTouchlineDetailHashtable.Clear();
           return 0;
        }

        /// <summary>
        /// Copies the stored touchline for the FT code and symbol into the caller's object; returns
        /// -1, leaving the caller's object unchanged, when no entry has that key.
        /// </summary>
        public short GetECOINDIndianTouchlineDetail(int f_nFTCode,byte[] f_btSymbol,CTickerPlantECONDayIndianTouchline  f_objTickerPlantECONDayIndianTouchline)
        {
            string strECOINDIndianKey="";
            CECOINDIndianTouchline objECOINDIndianTouchline=new CECOINDIndianTouchline();
                     
            if(-1 == CreateKey(38,1,f_nFTCode,f_btSymbol,ref strECOINDIndianKey ) )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs"," GetECOINDIndianTouchlineDetail()", " CreateKey() Failed.",43);
                return -1;
            }
            if(1 == IsKeyExist(strECOINDIndianKey)  )
            {
                objECOINDIndianTouchline = (CECOINDIndianTouchline )m_objECOINDIndianTouchlineDetailHashtable[strECOINDIndianKey];      
  
                if(null != objECOINDIndianTouchline)
                {
                    if(-1 ==objECOINDIndianTouchline.GetECOINDIndianTouchline(f_objTickerPlantECONDayIndianTouchline)) 
                    {
                        return -1;
                    }  
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        public short UpdateECOINDIndianTouchlineDetail(CTickerPlantECONDayIndianTouchline f_objTickerPlantECONDayIndianTouchline)
        {
            if (-1 == AddOrUpdateECONDayIndianTouchlineDetail(f_objTickerPlantECONDayIndianTouchline))
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", " UpdateECOINDIndianTouchlineDetail()",
                                   " AddOrUpdateECOINDIndianTouchlineDetail() Failed.", 43);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same effect as Cleanup, but skips Clear when the table is already empty.
        /// </summary>
        public void ClearECOINDIndianTouchlineDetailHash()
        {
            if(m_objECOINDIndianTouchlineDetailHashtable.Count != 0)
            {
                m_objECOINDIndianTouchlineDetailHashtable.Clear();
            }
        }
         /// <summary>
         /// Number of stored touchlines; zero after Cleanup or
         /// ClearECOINDIndianTouchlineDetailHash.
         /// </summary>
         public int GetDetailHashCount()
        {
            return m_objECOINDIndianTouchlineDetailHashtable.Count;
        }
    }
}
