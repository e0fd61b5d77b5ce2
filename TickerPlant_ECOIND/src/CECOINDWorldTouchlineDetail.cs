/*
 * Stores the latest world touchline per event in a Hashtable keyed by segment 38, instrument type
 * 2, FT code, event header id, event country name and event frequency name.
 * UpdateECOINDWorldTouchlineDetail passes each message to AddOrUpdateECOINDWorldTouchlineDetail,
 * which refreshes the matching CECOINDWorldTouchline or, for a new key, marks the message as a
 * snapshot and stores a copy. Get and Delete rebuild the same key from the four identifying
 * values, so they find an entry only when those values match the update's.
 * CECOINDWorldTouchlineInfo holds instances of this class, one per FT code, and uses
 * GetDetailHashCount to drop empty ones.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CECOINDWorldTouchlineDetail
    {
        /// <summary>
        /// Maps the six-part key string to a CECOINDWorldTouchline, each holding its own copy of
        /// the message.
        /// </summary>
        Hashtable m_objECOINDWorldTouchlineDetailHashtable;
        
        public CECOINDWorldTouchlineDetail()
        {
            m_objECOINDWorldTouchlineDetailHashtable = new Hashtable();
        }

        /// <summary>
        /// Returns -1 only when key building reports failure; otherwise the message ends up copied
        /// into the entry for its key.
        /// </summary>
        private short AddOrUpdateECOINDWorldTouchlineDetail(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            string strECOINDWorldTouchlineKey = "";
            CECOINDWorldTouchline objECOINDWorldTouchline;

            if( -1 == CreateKey(38,
                                2,
                                f_objTickerPlantECONDayTouchline.m_nFTCode,
                                f_objTickerPlantECONDayTouchline.m_nEventHeaderId,
                                f_objTickerPlantECONDayTouchline.m_btEventCountryName,
                                f_objTickerPlantECONDayTouchline.m_btEventFrequencyName,
                                ref  strECOINDWorldTouchlineKey)
             )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", 
                                   "AddOrUpdateECOINDWorldTouchlineDetail()",
                                   "CreateKey() Failed.",43);
                return -1;
            }
            
            if(1 == IsKeyExist(strECOINDWorldTouchlineKey)  )
            {
                objECOINDWorldTouchline = (CECOINDWorldTouchline )m_objECOINDWorldTouchlineDetailHashtable[strECOINDWorldTouchlineKey];      
  
                if(null != objECOINDWorldTouchline)
                {
                    objECOINDWorldTouchline.UpdateECOINDWorldTouchline(f_objTickerPlantECONDayTouchline);
                }
            }
            else
            {
                objECOINDWorldTouchline = new CECOINDWorldTouchline();
                 // The flag is set on the caller's message, before the copy, only when the key is
                 // seen for the first time; later updates for the same key leave it as the caller
                 // sent it.
                 f_objTickerPlantECONDayTouchline.m_bIsSnapShot=true;
                if(null != objECOINDWorldTouchline)
                {
                    objECOINDWorldTouchline.UpdateECOINDWorldTouchline(f_objTickerPlantECONDayTouchline);           
                    // Add runs only after IsKeyExist reported the key absent, so Hashtable.Add
                    // does not meet a duplicate key.
                    m_objECOINDWorldTouchlineDetailHashtable.Add(strECOINDWorldTouchlineKey,
                                                                 objECOINDWorldTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the six parts with '|', numbers as decimal text and both names via
        /// CCommonFunctions.RemoveTrailingNullChar; for example FT code 500 and event header id 7
        /// give a key starting "38|2|500|7|" followed by the country and frequency text. Returns 0
        /// unconditionally.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,int f_nEventHeaderId,byte[] f_btEventCountryName,byte[] f_btEventFrequencyName,ref string f_strECOINDWorldTouchlineKey)
        {
            
                f_strECOINDWorldTouchlineKey = f_nSegmentId.ToString()
                                            + '|' + f_nInstrumentType.ToString()
                                            + '|' + f_nFTCode.ToString()
                                            + '|' + f_nEventHeaderId.ToString()
                                            + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btEventCountryName)
                                            + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btEventFrequencyName);
              
            
                return 0;
        }


        /// <summary>
        /// Returns 1 when the key is stored and 0 when it is not.
        /// </summary>
        private short IsKeyExist(string f_strECOINDWorldTouchlineKey)
        {
            if (m_objECOINDWorldTouchlineDetailHashtable.ContainsKey(f_strECOINDWorldTouchlineKey) == false)
            {
               return 0;
            } 
            return 1;
        }
               
        /// <summary>
        /// Copies the stored touchline into the caller's object; returns -1 with the caller's
        /// object untouched when no entry matches the key.
        /// </summary>
        public short GetECOINDWorldTouchlineDetail(int f_nFTCode,int f_nEventHeaderId,byte[] f_btEventCountryName,byte[] f_btEventFrequencyName,CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            string               strECOINDWorldTouchlineKey="";
            CECOINDWorldTouchline   objECOINDWorldTouchline = new CECOINDWorldTouchline();
                     
            if(-1 == CreateKey(38,2,f_nFTCode,f_nEventHeaderId,f_btEventCountryName,f_btEventFrequencyName,ref strECOINDWorldTouchlineKey ) )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs",
                                   "GetECOINDWorldTouchlineDetail()",
                                   "CreateKey() Failed.",43);
                return -1;
            }
            if(1 == IsKeyExist(strECOINDWorldTouchlineKey)  )
            {
                objECOINDWorldTouchline = (CECOINDWorldTouchline )m_objECOINDWorldTouchlineDetailHashtable[strECOINDWorldTouchlineKey];      
  
                if(null != objECOINDWorldTouchline)
                {
                    if(-1 ==objECOINDWorldTouchline.GetECOINDWorldTouchline(f_objTickerPlantECONDayTouchline)) 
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

        public short UpdateECOINDWorldTouchlineDetail(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            if (-1 == AddOrUpdateECOINDWorldTouchlineDetail(f_objTickerPlantECONDayTouchline))
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs",
                                   "UpdateECOINDWorldTouchlineDetail()",
                                   "AddOrUpdateECOINDWorldTouchlineDetail() Failed.", 43);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes one event's entry; returns -1 when it is not stored, which
        /// CECOINDWorldTouchlineInfo passes on as a failed delete while keeping the group.
        /// </summary>
        public short DeleteECOINDWorldTouchlineDetail(int f_nFTCode,int f_nEventHeaderId,byte[] f_btEventCountryName,byte[] f_btEventFrequencyName)
        {
            string strECOINDWorldTouchlineKey="";

            if(-1 == CreateKey(38,
                               2,
                               f_nFTCode,
                               f_nEventHeaderId,
                               f_btEventCountryName,
                               f_btEventFrequencyName,
                               ref strECOINDWorldTouchlineKey)
               )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs",
                                   "DeleteECOINDWorldTouchlineDetail()",
                                   "CreateKey() Failed.",43);
                return -1;
            }

            if(0 == IsKeyExist(strECOINDWorldTouchlineKey)  )
            {
                return -1;
            }

            m_objECOINDWorldTouchlineDetailHashtable.Remove(strECOINDWorldTouchlineKey);
            return 0;
        }
        
        public short CleanUp()
        {
           m_objECOINDWorldTouchlineDetailHashtable.Clear();
           return 0;
        }
        /// <summary>
        /// Entry count, read by CECOINDWorldTouchlineInfo after a delete to decide whether the
        /// whole group can be removed.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objECOINDWorldTouchlineDetailHashtable.Count;
        }
    }
}
