/*
 * Groups world touchlines by FT code: a Hashtable maps the key built from segment 38, instrument
 * type 2 and FT code to a CECOINDWorldTouchlineDetail, which in turn stores one touchline per
 * event. Updates find or create the group for the message's FT code and hand the message to that
 * group's UpdateECOINDWorldTouchlineDetail. Reads and deletes locate the group by FT code alone,
 * then pass the full identifying values down to the group. A delete that leaves a group with no
 * entries also removes the group from the outer table.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CECOINDWorldTouchlineInfo
    {
        /// <summary>
        /// Maps "38|2|&lt;FT code&gt;" to the CECOINDWorldTouchlineDetail that holds the events
        /// stored for that FT code.
        /// </summary>
        Hashtable m_objECOINDWorldTouchlineInfoHashtable;
        
        public CECOINDWorldTouchlineInfo()
        {
            m_objECOINDWorldTouchlineInfoHashtable = new Hashtable();
        }

        /// <summary>
        /// A new group receives the message before it is added to the table, so a group enters the
        /// table already holding one entry.
        /// </summary>
        private short AddOrUpdateECOINDWorldTouchlineInfo(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            string strECOINDWorldTouchlineKey = "";
            CECOINDWorldTouchlineDetail objECOINDWorldTouchlineDetail;

            if( -1 == CreateKey(38, 2,
                                 f_objTickerPlantECONDayTouchline.m_nFTCode,ref  strECOINDWorldTouchlineKey) 
                                                                                                               )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", "AddOrUpdateECOINDWorldTouchlineInfo()",
                                   "CreateKey() Failed.",43);
                return -1;
            }
            
            if(1 == IsKeyExist(strECOINDWorldTouchlineKey)  )
            {
                objECOINDWorldTouchlineDetail = (CECOINDWorldTouchlineDetail )m_objECOINDWorldTouchlineInfoHashtable[strECOINDWorldTouchlineKey];      
  
                if(null != objECOINDWorldTouchlineDetail)
                {
                    objECOINDWorldTouchlineDetail.UpdateECOINDWorldTouchlineDetail(f_objTickerPlantECONDayTouchline);
                }
            }
            else
            {
                objECOINDWorldTouchlineDetail = new CECOINDWorldTouchlineDetail();
                
                if(null != objECOINDWorldTouchlineDetail)
                {
                    objECOINDWorldTouchlineDetail.UpdateECOINDWorldTouchlineDetail(f_objTickerPlantECONDayTouchline);           
                    m_objECOINDWorldTouchlineInfoHashtable.Add(strECOINDWorldTouchlineKey,
                                                               objECOINDWorldTouchlineDetail);
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Builds the group key from segment, instrument type and FT code joined with '|'; for
        /// example 38, 2 and 500 give "38|2|500". Event fields are left out, so all events of one
        /// FT code share a group. Returns 0 unconditionally.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,int f_nInstrumentType,int f_nFTCode,ref string f_strECOINDWorldTouchlineKey)
        {
            f_strECOINDWorldTouchlineKey = f_nSegmentId.ToString() + '|'
                                         + f_nInstrumentType.ToString() + '|'
                                         + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when a group exists for the key and 0 otherwise.
        /// </summary>
        private short IsKeyExist(string f_strECOINDWorldTouchlineKey)
        {
            if (m_objECOINDWorldTouchlineInfoHashtable.ContainsKey(f_strECOINDWorldTouchlineKey) == false)
            {
                return 0;
            } 
            return 1;
        }

        /// <summary>
        /// Two-step lookup: the FT code finds the group, then the group copies the touchline for
        /// the event header id, country and frequency into the caller's object. Returns -1 when
        /// either the group or the event entry is missing.
        /// </summary>
        public short GetECOINDWorldTouchlineInfo(int f_nFTCode,int f_nEventHeaderId,byte[] f_btEventCountryName,byte[] f_btEventFrequencyName,CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            string strECOINDWorldTouchlineKey="";
            CECOINDWorldTouchlineDetail objECOINDWorldTouchlineDetail=new CECOINDWorldTouchlineDetail();
                     
            if(-1 == CreateKey(38,2,f_nFTCode,ref strECOINDWorldTouchlineKey ) )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs","GetECOINDWorldTouchlineInfo()", "CreateKey() Failed.",43);
                return -1;
            }
            if(1 == IsKeyExist(strECOINDWorldTouchlineKey)  )
            {
                objECOINDWorldTouchlineDetail = (CECOINDWorldTouchlineDetail )m_objECOINDWorldTouchlineInfoHashtable[strECOINDWorldTouchlineKey];      
  
                if(null != objECOINDWorldTouchlineDetail)
                {
                    // The FT code is passed again because the group's key also contains it.
                    if(-1 ==objECOINDWorldTouchlineDetail.GetECOINDWorldTouchlineDetail(f_nFTCode,f_nEventHeaderId,f_btEventCountryName,f_btEventFrequencyName,f_objTickerPlantECONDayTouchline)) 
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

        public short UpdateECOINDWorldTouchlineInfo(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            if (-1 == AddOrUpdateECOINDWorldTouchlineInfo(f_objTickerPlantECONDayTouchline))
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs","UpdateECOINDWorldTouchlineInfo()",
                                   "AddOrUpdateECOINDWorldTouchlineInfo() Failed.", 43);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes one event from its FT-code group; returns -1 if the group or the event is not
        /// stored.
        /// </summary>
        public short DeleteECOINDWorldTouchlineInfo(int f_nFTCode,int f_nEventHeaderId,byte[] f_btEventCountryName,byte[] f_btEventFrequencyName)
        {
            string strECOINDWorldTouchlineKey="";
            CECOINDWorldTouchlineDetail objECOINDWorldTouchlineDetail;

            if(-1 == CreateKey(38,
                               2,
                               f_nFTCode,
                               ref strECOINDWorldTouchlineKey) 
              )
            {
                CErrorLog.WriteLog("ECOINDTouchlineInfo.cs",
                                   "DeleteECOINDWorldTouchlineInfo()",
                                    "CreateKey() Failed.",43);
                return -1;
            }

            if(1 == IsKeyExist(strECOINDWorldTouchlineKey)  )
            {
                objECOINDWorldTouchlineDetail = (CECOINDWorldTouchlineDetail ) m_objECOINDWorldTouchlineInfoHashtable[strECOINDWorldTouchlineKey];      
                
                if(null != objECOINDWorldTouchlineDetail)
                {
                    if(-1 ==objECOINDWorldTouchlineDetail.DeleteECOINDWorldTouchlineDetail(f_nFTCode,
                                                                                    f_nEventHeaderId,
                                                                                    f_btEventCountryName,
                                                                                    f_btEventFrequencyName)
                      ) 
                    {
                        return -1;
                    }

                    // Removing an emptied group keeps the table free of groups with no events, so
                    // a later update for that FT code starts a fresh group.
                    if( objECOINDWorldTouchlineDetail.GetDetailHashCount() == 0)
                    {
                        m_objECOINDWorldTouchlineInfoHashtable.Remove(strECOINDWorldTouchlineKey);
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
        /// Clears every group's inner table before clearing the outer table.
        /// </summary>
        public short CleanUp()
        {
            CECOINDWorldTouchlineDetail objTouchlineDetail;
            
            foreach(DictionaryEntry de in m_objECOINDWorldTouchlineInfoHashtable)
            {
                objTouchlineDetail = (CECOINDWorldTouchlineDetail)(de.Value);
                objTouchlineDetail.CleanUp();
            }
            
            m_objECOINDWorldTouchlineInfoHashtable.Clear();
            return 0;
        }
    }
}
