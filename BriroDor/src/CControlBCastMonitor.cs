/*
 * Counts, for each broadcast key, how many subscribers of each kind hold a control broadcast. This
 * lets callers tell whether a request is the first or the last for that key. CControlBCastMonitor
 * keeps two Hashtables. One maps scrip keys to CControlBCastDetail records, which hold fixed,
 * non-fixed and market-depth counts plus a message type. The other maps event and equity price
 * analysis keys, made by the static key builders, to single CEventControlBCastDetail counters. The
 * CheckAndAdd methods create an entry with a count of one or add to it, and report in a ref status
 * whether the key was new; the CheckAndDelete methods subtract, remove the entry when its count
 * reaches zero and report that in a ref end status.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace BriroDor
{
    internal partial class CControlBCastDetail
    {
        /// <summary>
        /// Three separate counts for one key. CControlBCastMonitor treats their sum as the number
        /// of live subscriptions and drops the key when a delete brings that sum to zero.
        /// </summary>
        private int m_nFixedInstancesCount;
        private int m_nNonFixedInstancesCount;
        private int m_nMarketDepthInstancesCount;
		/// <summary>
		/// Message type stored when the key is first added. Later adds do not change it, and
		/// IsKeyExistForMarketDepthBCast compares it with the market-depth message type.
		/// </summary>
		private int m_nMessageType;


        /// <summary>
        /// The getters write into a ref parameter instead of returning a value, so callers set
        /// their locals to zero first and pass them in.
        /// </summary>
        public void GetFixedInstancesCount(ref int f_nFixedInstancesCount)
        {
            f_nFixedInstancesCount = m_nFixedInstancesCount;
        }

        /// <summary>
        /// The setters overwrite the count with no range check. Callers do the read, add and write
        /// themselves, so a decrement below zero is stored as a negative count.
        /// </summary>
        public void UpdateFixedInstancesCount(int f_nFixedInstancesCount)
        {
            m_nFixedInstancesCount = f_nFixedInstancesCount;
        }

        public void GetNonFixedInstancesCount(ref int f_nNonFixedInstancesCount)
        {
            f_nNonFixedInstancesCount = m_nNonFixedInstancesCount;
        }

        public void UpdateNonFixedInstancesCount(int f_nNonFixedInstancesCount)
        {
            m_nNonFixedInstancesCount = f_nNonFixedInstancesCount;
        }

        public void GetMarketDepthInstancesCount(ref int f_nMarketDepthInstancesCount)
        {
            f_nMarketDepthInstancesCount = m_nMarketDepthInstancesCount;
        }

        public void UpdateMarketDepthInstancesCount(int f_nMarketDepthInstancesCount)
        {
            m_nMarketDepthInstancesCount = f_nMarketDepthInstancesCount;
        }

        public int MessageType
        {
            get { return m_nMessageType; }
            set { m_nMessageType = value; }
        }

    }

    /// <summary>
    /// Single usage counter for an entry in the event table. Event keys and equity price analysis
    /// keys share this counter type.
    /// </summary>
    internal class CEventControlBCastDetail
    {
        private int m_nEventBCastCount;

        public void GetEventBCastCount(ref int f_nEventBCastCount)
        {
            f_nEventBCastCount = m_nEventBCastCount;
        }

        public void UpdateEventBCastCount(int f_nEventBCastCount)
        {
            m_nEventBCastCount = f_nEventBCastCount;
        }
    }
    internal partial class CControlBCastMonitor
    {
        /// <summary>
        /// Passed to CErrorLog.WriteLog as the source name of each error this class logs.
        /// </summary>
        public const string TERMINAL_FILE_NAME_CONTROL_BCAST_MONITOR = "ControlBCastMonitor.cs";

        public bool m_bIsMDAddSent = false;

        /// <summary>
        /// Keyed by strings from CreateEventKey or CreateEQPriceAnalysisKey; the values are
        /// CEventControlBCastDetail.
        /// </summary>
        public Hashtable m_objHashEventControlBCastMonitor;
        /// <summary>
        /// Keyed by scrip keys that callers pass in; the values are CControlBCastDetail. Hashtable
        /// stores plain objects, so each read is followed by a cast.
        /// </summary>
        public Hashtable m_objHashControlBCastMonitor;
        public int m_nNorviNorInstance = 0;
        public int m_nTPContentsNewsInstance = 0;
        public int m_nDJNewsInstance = 0;
        public int m_nCMOTSNewsInstance = 0;
		public int m_nBSEAnnouncementsInstance = 0;

        public CControlBCastMonitor()
        {
            m_objHashControlBCastMonitor = new Hashtable();
            m_objHashEventControlBCastMonitor = new Hashtable();
        }

        /// <summary>
        /// Returns 1 if the key has an entry in the scrip table and 0 otherwise, whatever its
        /// counts are. An entry whose counts were zeroed by GetInstanceCount still gives 1.
        /// </summary>
        public short IsBCastKeyExist(string f_strKey)
        {
            if (m_objHashControlBCastMonitor.ContainsKey(f_strKey) == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Returns 1 only when the key exists and its fixed plus market-depth count is not zero;
        /// non-fixed subscribers are ignored. For example, fixed 0, depth 0 and non-fixed 3 returns
        /// 0.
        /// </summary>
        public short IsKeyExistForFixedBCast(string f_strKey)
        {
            int l_nFixedInstanceCount = 0;
            int l_nMDInstanceCount = 0;

            if (m_objHashControlBCastMonitor.ContainsKey(f_strKey) == false)
            {
                return 0;
            }
            else
            {
                CControlBCastDetail l_objControlBCastDetails;
                l_objControlBCastDetails = (CControlBCastDetail)m_objHashControlBCastMonitor[f_strKey];

                l_objControlBCastDetails.GetFixedInstancesCount(ref l_nFixedInstanceCount);
                l_objControlBCastDetails.GetMarketDepthInstancesCount(ref l_nMDInstanceCount);

                if ((l_nFixedInstanceCount + l_nMDInstanceCount) == 0)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }

            }
        }

        /// <summary>
        /// Returns 1 when the key exists and was first added with the market-depth message type.
        /// The counts are not read, so the answer depends only on the type stored at the first add.
        /// </summary>
        public short IsKeyExistForMarketDepthBCast(string f_strKey)
        {

            if (m_objHashControlBCastMonitor.ContainsKey(f_strKey) == false)
            {
                return 0;
            }
            else
            {
                CControlBCastDetail l_objControlBCastDetails;
                l_objControlBCastDetails = (CControlBCastDetail)m_objHashControlBCastMonitor[f_strKey];

                if (l_objControlBCastDetails.MessageType != CConstants.MSGTYPE_MARKETDEPTH_DETAILS)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

        }

        /// <summary>
        /// Number of distinct scrip keys, not the sum of their counts.
        /// </summary>
        public int GetTotalNoOfBcastscrip()
        {
            return (m_objHashControlBCastMonitor.Count);
        }

        /// <summary>
        /// Registers one more subscriber of the given kind for a key and reports in f_nExistStatus
        /// whether a broadcast for it was already live. CONTROL_BCAST_ADD raises the fixed count,
        /// CONTROL_BCAST_MARKETDEPTH_ADD raises the market-depth count, and any other type raises
        /// the non-fixed count. Every path returns 0, so the status parameter carries the result.
        /// </summary>
        public short CheckAndAddScripInstances(string f_strKey, short f_nControlBCastType, int f_nMessageType ,ref short f_nExistStatus)
        {
            f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
            CControlBCastDetail l_objControlBCastDetails = null;

            if (m_objHashControlBCastMonitor.ContainsKey(f_strKey) == false)//Add
            {
                //Key is not found Hence fresh Add. 
                //No Instance(Fixed + ToB) are there in the hastable for this BCast . 
                f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
                l_objControlBCastDetails = new CControlBCastDetail();

                // The message type is set only here, so a key keeps the type of its first add even
                // if later adds pass a different one.
                l_objControlBCastDetails.MessageType = f_nMessageType;

                if (f_nControlBCastType == CConstants.CONTROL_BCAST_ADD)
                {
                    l_objControlBCastDetails.UpdateFixedInstancesCount(1);
                }
                else if (f_nControlBCastType == CConstants.CONTROL_BCAST_MARKETDEPTH_ADD)
                {
                    l_objControlBCastDetails.UpdateMarketDepthInstancesCount(1);
                }
                else
                {
                    l_objControlBCastDetails.UpdateNonFixedInstancesCount(1);
                }

                //Add the Key value paire in the Hashtable.
                m_objHashControlBCastMonitor.Add(f_strKey, l_objControlBCastDetails);

            }
            //Key already exist in the hastable for the BCast. 
            else
            {
                // An existing key starts as EXIST; the two checks below can change it to NONEXIST.
                f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_EXIST;
                //Update the other Instances (i,e non-fixed bcast ).
                l_objControlBCastDetails = (CControlBCastDetail)m_objHashControlBCastMonitor[f_strKey];

                // The counts are read before the increment, so the checks below see the values as
                // they were before this call.
                int l_nFixedInstanceCount = 0;
                int l_nMDInstanceCount = 0;
                int l_nOtherInstanceCount = 0;

                l_objControlBCastDetails.GetFixedInstancesCount(ref l_nFixedInstanceCount);
                l_objControlBCastDetails.GetMarketDepthInstancesCount(ref l_nMDInstanceCount);
                l_objControlBCastDetails.GetNonFixedInstancesCount(ref l_nOtherInstanceCount);

                if (f_nControlBCastType == CConstants.CONTROL_BCAST_ADD)
                {
                    l_objControlBCastDetails.UpdateFixedInstancesCount(l_nFixedInstanceCount + 1);
                }
                else if (f_nControlBCastType == CConstants.CONTROL_BCAST_MARKETDEPTH_ADD)
                {
                    // A market-depth add is reported as new whenever there was no market-depth
                    // subscriber yet, even if fixed or non-fixed ones exist. For example, fixed 2
                    // and depth 0 gives NONEXIST, and depth becomes 1.
                    if(l_nMDInstanceCount == 0)
                        f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
                    l_objControlBCastDetails.UpdateMarketDepthInstancesCount(l_nMDInstanceCount + 1);
                }
                else
                {
                    l_objControlBCastDetails.UpdateNonFixedInstancesCount(l_nOtherInstanceCount + 1);
                }

                //If fixed and Non-fixed Instance count = 0 ie (l_nInstanceFixed + l_nOther = 0 )
                //then ExistStatus should be CConstants.STATUS_SCRIP_BCAST_NONEXIST.
                if (f_nControlBCastType != CConstants.CONTROL_BCAST_MARKETDEPTH_ADD)
                {
                    // For other types the status is NONEXIST only if the entry held no subscribers
                    // at all, as when GetInstanceCount or UpdateInstanceCount left every count at
                    // zero without removing the entry. For example, all three at 0 gives NONEXIST,
                    // while fixed 1 gives EXIST.
                    if ((l_nMDInstanceCount + l_nOtherInstanceCount + l_nFixedInstanceCount) == 0)
                    {
                        f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Removes one subscriber of the given kind and sets f_nEndStatus to 1 when that ends a
        /// broadcast. The type picks which single count is decremented, matching
        /// CheckAndAddScripInstances, so callers must pass the same type they added with. It
        /// returns 0 when the key exists, and -1 with a logged error when it does not, except for
        /// the keys filtered below.
        /// </summary>
        public short CheckAndDeleteScripInstances(string f_strKey, short f_nControlBCastType,
                                                       ref short f_nEndStatus)
        {
            int l_nFixedInstanceCount = 0;
            int l_nOtherInstanceCount = 0;
            int l_nMDInstanceCount = 0;

            f_nEndStatus = 0;

            if (m_objHashControlBCastMonitor.ContainsKey(f_strKey) == true)
            {
                CControlBCastDetail l_objControlBCastDetails =
                                       (CControlBCastDetail)m_objHashControlBCastMonitor[f_strKey];

                if (f_nControlBCastType == CConstants.CONTROL_BCAST_ADD)
                {
                    l_objControlBCastDetails.GetFixedInstancesCount(ref l_nFixedInstanceCount);
                    l_objControlBCastDetails.UpdateFixedInstancesCount(l_nFixedInstanceCount - 1);
                }
                else if (f_nControlBCastType == CConstants.CONTROL_BCAST_MARKETDEPTH_ADD)
                {
                    l_objControlBCastDetails.GetMarketDepthInstancesCount(ref l_nMDInstanceCount);
                    l_objControlBCastDetails.UpdateMarketDepthInstancesCount(l_nMDInstanceCount - 1);
                }
                else
                {
                    l_objControlBCastDetails.GetNonFixedInstancesCount(ref l_nOtherInstanceCount);
                    l_objControlBCastDetails.UpdateNonFixedInstancesCount(l_nOtherInstanceCount - 1);
                }

                //Get the current count after the updation.
                l_nFixedInstanceCount = 0;
                l_nOtherInstanceCount = 0;
                l_nMDInstanceCount = 0;

                // Reading all three counts again after the update gives the remaining total. For
                // example, fixed 1 and depth 1 followed by a fixed delete leaves 0 + 0 + 1 = 1, so
                // the key stays.
                l_objControlBCastDetails.GetFixedInstancesCount(ref l_nFixedInstanceCount);
                l_objControlBCastDetails.GetNonFixedInstancesCount(ref l_nOtherInstanceCount);
                l_objControlBCastDetails.GetMarketDepthInstancesCount(ref l_nMDInstanceCount);

                int l_nFinalInstanceCount = l_nFixedInstanceCount + l_nOtherInstanceCount + l_nMDInstanceCount;

                //If no instances are there in the hashtable then delete the key.
                if (l_nFinalInstanceCount == 0)
                {
                    // The entry is dropped once nothing remains, so the next add for this key
                    // reports NONEXIST again.
                    m_objHashControlBCastMonitor.Remove(f_strKey);

                    f_nEndStatus = 1;
                }
                    
                // The end of market depth is signalled separately. The last depth subscriber gives
                // end status 1 even while fixed or non-fixed ones keep the key alive, which
                // matches the add side reporting the first depth subscriber as new.
                if (f_nControlBCastType == CConstants.CONTROL_BCAST_MARKETDEPTH_ADD &&
                        l_nMDInstanceCount == 0)
                {
                    f_nEndStatus = 1;
                }
               
                return 0;
            }
            else
            {
				// Absent keys containing any of these four substrings return 0 without logging or
				// showing anything, and f_nEndStatus stays 0.
				if(f_strKey.Contains("CNYINR") || f_strKey.Contains("AEDINR") || f_strKey.Contains("ZARINR") ||  f_strKey.Contains("THBINR"))
				{
					return 0;
				}

                
                // Any other missing key is logged with SHOW_DIALOG and returns -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CONTROL_BCAST_MONITOR, " CheckAndDeleteScripInstances()", "HashTable Evaluation Failed .", CConstants.SHOW_DIALOG);
                return -1;
            }
        }

        /// <summary>
        /// Returns 1 when exactly one subscriber of any kind remains, meaning the caller's next
        /// delete would end the broadcast. It returns 0 for any other total or for a missing key.
        /// </summary>
        public short IsLastInstances(string f_strKey)
        {
            int l_nFixedInstanceCount = 0;
            int l_nOtherInstanceCount = 0;
            int l_nMDInstanceCount = 0;

            if (m_objHashControlBCastMonitor.ContainsKey(f_strKey) == true)
            {
                CControlBCastDetail l_objControlBCastDetails =
                                       (CControlBCastDetail)m_objHashControlBCastMonitor[f_strKey];

                l_objControlBCastDetails.GetFixedInstancesCount(ref l_nFixedInstanceCount);
                l_objControlBCastDetails.GetNonFixedInstancesCount(ref l_nOtherInstanceCount);
                l_objControlBCastDetails.GetMarketDepthInstancesCount(ref l_nMDInstanceCount);

                if (((l_nFixedInstanceCount + l_nOtherInstanceCount) + l_nMDInstanceCount) == 1)
                {
                    return 1;
                }	
            }

            return 0;
        }
        /// <summary>
        /// Works like IsLastInstances but counts only fixed and market-depth subscribers. For
        /// example, fixed 1, depth 0 and non-fixed 4 returns 1.
        /// </summary>
        public short IsLastInstancesForFixedBCast(string f_strKey)
        {
            int l_nFixedInstanceCount = 0;
          
            int l_nMDInstanceCount = 0;

            if (m_objHashControlBCastMonitor.ContainsKey(f_strKey) == true)
            {
                CControlBCastDetail l_objControlBCastDetails =
                                       (CControlBCastDetail)m_objHashControlBCastMonitor[f_strKey];

                l_objControlBCastDetails.GetFixedInstancesCount(ref l_nFixedInstanceCount);
                
                l_objControlBCastDetails.GetMarketDepthInstancesCount(ref l_nMDInstanceCount);

                if ((l_nFixedInstanceCount + l_nMDInstanceCount) == 1)
                {
                    return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Empties both tables but leaves the per-source instance fields unchanged. After this, the
        /// next add treats every key as new.
        /// </summary>
        public short Clear()
        {
            m_objHashControlBCastMonitor.Clear();
            m_objHashEventControlBCastMonitor.Clear();

            return 0;
        }
        
        /// <summary>
        /// Reads the fixed and non-fixed counts into the ref parameters, then sets both to zero in
        /// the entry, so a second call returns zeros. The market-depth count and the entry itself
        /// remain. A missing key leaves the parameters as passed. UpdateInstanceCount writes counts
        /// back.
        /// </summary>
        public short GetInstanceCount(string f_strKey, ref int f_nFixedCount, ref int f_nNonFixedCount)
        {
			
            if(m_objHashControlBCastMonitor.ContainsKey(f_strKey)== true)
            {
                CControlBCastDetail l_objControlBCastDetails = 
                                       (CControlBCastDetail) m_objHashControlBCastMonitor[f_strKey];

                l_objControlBCastDetails.GetFixedInstancesCount(ref f_nFixedCount);
                l_objControlBCastDetails.UpdateFixedInstancesCount(0);

			
                l_objControlBCastDetails.GetNonFixedInstancesCount(ref f_nNonFixedCount);
                l_objControlBCastDetails.UpdateNonFixedInstancesCount(0);

            }
			
            return 0;
        }
        /// <summary>
        /// Sum of all three counts, with nothing changed; 0 for a missing key.
        /// </summary>
        public int GetTotalInstanceCount(string f_strKey)
        {
			int l_nTotalCount = 0;
           
            if(m_objHashControlBCastMonitor.ContainsKey(f_strKey)== true)
            {
                CControlBCastDetail l_objControlBCastDetails = 
                                       (CControlBCastDetail) m_objHashControlBCastMonitor[f_strKey];

                int l_nFixedCount = 0;
                l_objControlBCastDetails.GetFixedInstancesCount(ref l_nFixedCount);

				int l_nNonFixedCount = 0;
                l_objControlBCastDetails.GetNonFixedInstancesCount(ref l_nNonFixedCount);

				int l_nMDCount = 0;
				l_objControlBCastDetails.GetMarketDepthInstancesCount(ref l_nMDCount);

				l_nTotalCount = l_nFixedCount + l_nNonFixedCount + l_nMDCount;
            }
			            
            return l_nTotalCount;
		}

		/// <summary>
		/// Overwrites the fixed and non-fixed counts of an existing key and leaves market depth
		/// alone. A missing key is ignored rather than added, and the return is always 0.
		/// </summary>
		public short UpdateInstanceCount(string f_strKey, int f_nFixedCount, int f_nNonFixedCount)
        {
		
            if(m_objHashControlBCastMonitor.ContainsKey(f_strKey)== true)
            {
                CControlBCastDetail l_objControlBCastDetails = 
                                       (CControlBCastDetail) m_objHashControlBCastMonitor[f_strKey];

                l_objControlBCastDetails.UpdateFixedInstancesCount(f_nFixedCount);
                l_objControlBCastDetails.UpdateNonFixedInstancesCount(f_nNonFixedCount);
            }
			
            return 0;
			
        }


        /// <summary>
        /// Same first-or-repeat counting as the scrip table, but for an event subscription named by
        /// four numbers, with one count per key. f_nExistStatus is NONEXIST for a new key and EXIST
        /// otherwise.
        /// </summary>
        public short CheckAndAddEventScrip(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType,
                                              int f_nEventType, ref short f_nExistStatus)
        {
            f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
            string l_strKey = "";

            CEventControlBCastDetail l_objEventControlBCastDetails = null;

            if( -1 == CreateEventKey(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nEventType, ref l_strKey))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CONTROL_BCAST_MONITOR, " CheckAndAddEventScrip()", "HashTable Evaluation Failed .", CConstants.SHOW_DIALOG);
                return -1;
            }		

            //If Event Hash not contain Key
            if (m_objHashEventControlBCastMonitor.ContainsKey(l_strKey) == false)
            {
                f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
                l_objEventControlBCastDetails = new CEventControlBCastDetail();
                l_objEventControlBCastDetails.UpdateEventBCastCount(1);
                m_objHashEventControlBCastMonitor.Add(l_strKey, l_objEventControlBCastDetails);
                return (CConstants.FUNCTION_STATUS_SUCCESS);
            }
            //If Event Hash alrady have Key
            else
            {
                f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_EXIST;
                l_objEventControlBCastDetails = (CEventControlBCastDetail)m_objHashEventControlBCastMonitor[l_strKey];
                int l_nEventBCastCount = 0;
                l_objEventControlBCastDetails.GetEventBCastCount(ref l_nEventBCastCount);
                l_objEventControlBCastDetails.UpdateEventBCastCount(l_nEventBCastCount + 1);
                return (CConstants.FUNCTION_STATUS_SUCCESS);
            }
        }

        /// <summary>
        /// Joins the four numbers with FIELD_SEPARATOR in a fixed order, so 1, 2, 3, 4 gives "1",
        /// separator, "2", separator, "3", separator, "4". Add and delete must pass the same values
        /// in the same order or the entry is not found.
        /// </summary>
        public static short CreateEventKey(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType,
                                               int f_nEventType, ref string f_strKey)
        {
           
            f_strKey = f_nSegmentId.ToString() + CConstants.FIELD_SEPARATOR +
                                                f_nInstrumentType.ToString() + CConstants.FIELD_SEPARATOR +
                                                f_nVASMessageType.ToString() + CConstants.FIELD_SEPARATOR + 
                                                f_nEventType.ToString();

            return 0;
        }

        /// <summary>
        /// Decrements the event counter and removes the entry when it reaches zero, setting
        /// f_nEndStatus to 1. A key that is not present returns 0 with end status 0 and logs
        /// nothing, unlike the scrip delete.
        /// </summary>
        public short CheckAndDeleteEventBcastScrip(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, 
                                                        int f_nEventType, ref short f_nEndStatus)
        {
            int l_nEventBCastCount = 0;

            f_nEndStatus = 0;
            string l_strKey = "";

            if (-1 == CreateEventKey(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, f_nEventType, ref l_strKey))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CONTROL_BCAST_MONITOR, " CheckAndDeleteEventBcastScrip()", "CreateEventKey Failed .", CConstants.SHOW_DIALOG);
                return -1;
            }

            if (m_objHashEventControlBCastMonitor.ContainsKey(l_strKey) == true)
            {
                CEventControlBCastDetail l_objEventControlBCastDetails =
                                       (CEventControlBCastDetail)m_objHashEventControlBCastMonitor[l_strKey];

                l_objEventControlBCastDetails.GetEventBCastCount(ref l_nEventBCastCount);
                l_objEventControlBCastDetails.UpdateEventBCastCount(l_nEventBCastCount - 1);
                
              
                //Get the current count after the updation.
                l_nEventBCastCount = 0;
                l_objEventControlBCastDetails.GetEventBCastCount(ref l_nEventBCastCount);
               
                //If no instances are there in the hashtable then delete the key.
                if(l_nEventBCastCount == 0)
                {
                    m_objHashEventControlBCastMonitor.Remove(l_strKey);

                    f_nEndStatus = 1;
                }	
                return 0;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts equity price analysis subscriptions in the same table as events, keyed by six
        /// fields. Its add behaviour matches CheckAndAddEventScrip.
        /// </summary>
        public short CheckAndAddEQPriceAnalysisSctrip(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType,
                                              int f_nIndexFTCode, int f_nSectorCode, string f_strGroup ,ref short f_nExistStatus)
        {
            f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
            string l_strKey = "";

            CEventControlBCastDetail l_objEventControlBCastDetails = null;

            if (-1 == CreateEQPriceAnalysisKey(f_nSegmentId, f_nInstrumentType, f_nVASMessageType,
                                                    f_nIndexFTCode, f_nSectorCode, f_strGroup, ref l_strKey))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CONTROL_BCAST_MONITOR, " CheckAndAddEQPriceAnalysisSctrip()", "HashTable Evaluation Failed .", CConstants.SHOW_DIALOG);
                return -1;
            }

            //If Event Hash not contain Key
            if (m_objHashEventControlBCastMonitor.ContainsKey(l_strKey) == false)
            {
                f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_NONEXIST;
                l_objEventControlBCastDetails = new CEventControlBCastDetail();
                l_objEventControlBCastDetails.UpdateEventBCastCount(1);
                m_objHashEventControlBCastMonitor.Add(l_strKey, l_objEventControlBCastDetails);
                return (CConstants.FUNCTION_STATUS_SUCCESS);
            }
            //If Event Hash alrady have Key
            else
            {
                f_nExistStatus = CConstants.STATUS_SCRIP_BCAST_EXIST;
                l_objEventControlBCastDetails = (CEventControlBCastDetail)m_objHashEventControlBCastMonitor[l_strKey];
                int l_nEventBCastCount = 0;
                l_objEventControlBCastDetails.GetEventBCastCount(ref l_nEventBCastCount);
                l_objEventControlBCastDetails.UpdateEventBCastCount(l_nEventBCastCount + 1);
                return (CConstants.FUNCTION_STATUS_SUCCESS);
            }
        }

        /// <summary>
        /// Decrement counterpart of CheckAndAddEQPriceAnalysisSctrip. Only this method's key and
        /// missing-key handling differ from the event delete.
        /// </summary>
        public short CheckAndDeleteEQPriceAnalysisScrip(int f_nSegmentId, int f_nInstrumentType,
                                                int f_nVASMessageType, int f_nIndexFTCode,
                                                int f_nSectorCode, string f_strGroup, ref short f_nEndStatus)
        {
            int l_nEventBCastCount = 0;
            f_nEndStatus = 0;
            string l_strKey = "";

            if (-1 == CreateEQPriceAnalysisKey(f_nSegmentId, f_nInstrumentType, f_nVASMessageType, 
                                f_nIndexFTCode, f_nSectorCode, f_strGroup, ref l_strKey))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CONTROL_BCAST_MONITOR,
                        " CheckAndDeleteEQPriceAnalysisScrip()",
                             "CreateEQPriceAnalysisKey Failed .", CConstants.SHOW_DIALOG);
                return -1;
            }

            if (m_objHashEventControlBCastMonitor.ContainsKey(l_strKey) == true)
            {
                CEventControlBCastDetail l_objEventControlBCastDetails =
                                       (CEventControlBCastDetail)m_objHashEventControlBCastMonitor[l_strKey];

                l_objEventControlBCastDetails.GetEventBCastCount(ref l_nEventBCastCount);
                l_objEventControlBCastDetails.UpdateEventBCastCount(l_nEventBCastCount - 1);


                //Get the current count after the updation.
                l_nEventBCastCount = 0;
                l_objEventControlBCastDetails.GetEventBCastCount(ref l_nEventBCastCount);

                //If no instances are there in the hashtable then delete the key.
                if (l_nEventBCastCount == 0)
                {
                    m_objHashEventControlBCastMonitor.Remove(l_strKey);

                    f_nEndStatus = 1;
                }
                return 0;
            }
            else
            {
                // Unlike the event delete, a missing key reports end status 1, so the caller sees
                // the subscription as already ended.
                f_nEndStatus = 1;
                return 0;
            }
        }

        /// <summary>
        /// Joins six fields with FIELD_SEPARATOR. The group string is appended as it is, so a group
        /// of "A" ends the key with a separator and "A", and a null group adds nothing.
        /// </summary>
        public static short CreateEQPriceAnalysisKey(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType,
                                                     int f_nIndexFTCode, int f_nSectorCode, string f_strGroup, ref string f_strKey)
        {

            f_strKey = f_nSegmentId.ToString() + CConstants.FIELD_SEPARATOR +
                f_nInstrumentType.ToString() + CConstants.FIELD_SEPARATOR +
                f_nVASMessageType.ToString() + CConstants.FIELD_SEPARATOR +
                f_nIndexFTCode.ToString() + CConstants.FIELD_SEPARATOR + 
                f_nSectorCode.ToString() + CConstants.FIELD_SEPARATOR +
                f_strGroup;
            return 0;
        }

        /// <summary>
        /// Two-field key of segment and instrument type, in the same format as the other builders.
        /// </summary>
        public static short CreateNorviNorKey(int f_nSegmentId, int f_nInstrumentType, ref string f_strKey)
        {

            f_strKey = f_nSegmentId.ToString() + CConstants.FIELD_SEPARATOR +
                f_nInstrumentType.ToString();
            return 0;
        }
    }
}
