using System;

using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
	/// <summary>
	/// This is the class that acts as front-end handler to the Touchline Detail of the instruments
	/// </summary>
	public class CNSEEQTouchlineDetail
	{
		// The message code an NSE equity row of a saved portfolio carries (the tick code CUIFunctions.GetMsgCode writes
		// into the keys), which the main program's (046) delivery and technical reports pick these rows by.
		public const int MESSAGE_CODE = (int)CNSEConstants.TerminalNSEMsgCodes.TER_NSEMC_TICK;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name=""> None </param>
		public CNSEEQTouchlineDetail ()
		{			
			// This replaces the instance created in the field initializer.
			m_objNSEEQTouchlineDetailHashtable = new Hashtable();
		}

        /// <summary>
        /// This function is used to Add/Insert the Touchline Detail of a scrip in the scrip hashtable
        ///	Please note a single instrument is sent in this function
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQTouchline"> reference to TickerPlantNSEEQTouchline object </param>
        /// <returns>
        /// short
        /// </returns>
        private short AddOrUpdateNSEEQTouchlineDetail(CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
		{
			string strKey = "";

			// The market type is passed in, but the key always ends in "N", so market types never
			// produce separate entries.
			if(-1==CreateKey(4,1,f_objTickerPlantNSEEQTouchline.m_nFTCode,f_objTickerPlantNSEEQTouchline.m_btSeries,f_objTickerPlantNSEEQTouchline.m_btMarketType,ref strKey))
			{
				CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " AddOrUpdateNSEEQTouchlineDetail()", " CreateKey() Failed.", 10);
				return -1;
			}

            CNSEEQTouchline objNSEEQTouchline;

			//If object found, update, else create a new object and add to the hashtable
			if(1 == IsKeyExist(strKey))
			{
				objNSEEQTouchline = (CNSEEQTouchline)m_objNSEEQTouchlineDetailHashtable[strKey];

				if(null != objNSEEQTouchline)
				{
					objNSEEQTouchline.UpdateNSEEQTouchline(f_objTickerPlantNSEEQTouchline);
				}

			}
			else
			{
                objNSEEQTouchline = new CNSEEQTouchline();

				if(null != objNSEEQTouchline)
				{
					//Update the value
                    objNSEEQTouchline.UpdateNSEEQTouchline(f_objTickerPlantNSEEQTouchline);
					// Entries are added only here. The IsKeyExist check just above keeps Add from
					// throwing on a duplicate key.
					m_objNSEEQTouchlineDetailHashtable.Add(strKey,objNSEEQTouchline);
				
				}
			}

			return 0;
		}
        /// <summary>
        /// This method is used to provide the key for NSE EQ Touchline Detail
        /// </summary>
        /// <param name="f_nSegmentId"> Segment Id </param>
        /// <param name="f_nInstrumentType"> Instrument Type </param>
        /// <param name="f_nFTCode"> Field No 8 or (Foreign Token Code No.) of the NSE EQ Touchline Detail.</param>
        /// <param name="f_btSeries"> Field 6 Series of NSE EQ Touchline Detail</param>
        /// <param name="f_btMarketType"> Marketi Type of the NSE EQ Touchline Detail </param>
        /// <param name="f_strNSEEQScripKey"> String buffer to contain the key </param>
        /// <returns>
        /// short
        /// </returns>
        public static short CreateKey(	int f_nSegmentId,
										int f_nInstrumentType,
										int f_nFTCode,
										byte[] f_btSeries,
										byte f_btMarketType,
										ref string f_strNSEEQScripKey)
		{
			// For example, token 17 with series "EQ" gives "4|1|17|EQ|N". Trailing nulls are
			// removed from the series first, so padded and unpadded series map to the same key.
			f_strNSEEQScripKey = f_nSegmentId.ToString() 
										+ '|' 
										+ f_nInstrumentType.ToString()
										+ '|'
										+ f_nFTCode.ToString()
										+ '|'
										+ CCommonFunctions.RemoveTrailingNullChar(f_btSeries)
										+ '|'
										+ "N";

			return 0;
		}

        /// <summary>
        /// This method is used to provide the key for NSE EQ Touchline Index Detail
        /// </summary>
        /// <param name="f_nSegmentId"> Segment Id </param>
        /// <param name="f_nInstrumentType"> Instrument Type </param>
        /// <param name="f_nFTCode"> Field No 8 or (Foreign Token Code No.) of the NSE EQ Touchline Detail.</param>
        /// <param name="f_strNSEEQScripKey"> String buffer to contain the key </param>
        /// <returns>
        /// short
        /// </returns>
        public static short CreateKey(int f_nSegmentId, 
										int f_nInstrumentType, 
										int f_nFTCode,
										ref string f_strNSEEQScripKey)
		{

			// This has no series part, so it never equals a key from the five-argument overload
			// used for this table.
			f_strNSEEQScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
           
			return 0;
		}
        /// <summary>
        /// This method is used check if the NSE EQ Touchline Detail for an instrument is found in the buffer
        /// </summary>
        /// <param name="f_strNSEEQTouchlineKey"> string buffer to contain the cached object key </param>
        /// <returns>
        /// short
        /// </returns>
        private short IsKeyExist(string f_strNSEEQTouchlineKey)
		{
			if(!(m_objNSEEQTouchlineDetailHashtable.ContainsKey(f_strNSEEQTouchlineKey)))
			{
				return 0;
			}

			return 1;
		}
        /// <summary>
        ///  This method is used to clear the buffer in case the data for all scrips are available on sencondary server. So buffering
        /// is not required to be done at the TIP for the scrips that are not in the users hierarchy
        /// </summary>
        /// <param name=""> None </param>
        /// <returns>
        /// short
        /// </returns>
		public short CleanUp()
		{
			// After clearing, every lookup returns -1 until records are added again.
			m_objNSEEQTouchlineDetailHashtable.Clear();
			return 0;
		}
        /// <summary>
        /// This method is used to check if the received record come's under user hierarchy or not. If yes, after getting the result it sends to the caller 
        /// and returns to the TIP
        /// </summary>
        /// <param name="f_nFTCode"> FTCode </param>
        /// <param name="f_btSeries"> Series </param>
        /// <param name="f_btMarketType"> Market Type </param>
        /// <param name="f_objTickerPlantNSEEQTouchline"> referene object to TickerPlantNSEEQTouchline </param>
        /// <returns>
        /// short
        /// </returns>
        public short GetNSEEQTouchlineDetail(	int f_nFTCode,
													byte[] f_btSeries,
													byte f_btMarketType,
													CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
		{
			string strKey = "";

			// This instance is replaced on a hit and not used on a miss.
			CNSEEQTouchline objNSEEQTouchline = new CNSEEQTouchline();

			
			if(-1 == CreateKey(4,1,f_nFTCode,f_btSeries,f_btMarketType,ref strKey))
			{
				CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " GetNSEEQTouchlineDetail()", " CreateKey() Failed.", 10);
				return -1;
			}

			if(1 == IsKeyExist(strKey))
			{
				objNSEEQTouchline = (CNSEEQTouchline)m_objNSEEQTouchlineDetailHashtable[strKey];

				if(null != objNSEEQTouchline)
				{
					// GetNSEEQTouchline always returns 0, so only a missing key gives -1 here.
					if (-1 == objNSEEQTouchline.GetNSEEQTouchline(f_objTickerPlantNSEEQTouchline))
					{
						return -1;
					}
				}
			}
			else
			{
				//no object found, these scrip is not in user's list return 
				return -1;
			}


			return 0;
		}

        /// <summary>
        /// This method is used to update/add the Touchline Detail of a Scrip in the hashtable
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQTouchline"> TickerPLantNSEEQTouchline object </param>
        /// <returns>
        /// short
        /// </returns>
        public short UpdateNSEEQTouchlineDetail(CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
		{
			if(-1 == AddOrUpdateNSEEQTouchlineDetail(f_objTickerPlantNSEEQTouchline))
			{
				CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " UpdateNSEEQTouchlineDetail()", " AddOrUpdateNSEEQTouchlineDetail() Failed.", 10);
				return -1;
			}
			
			return 0;
		}
        /// <summary>
        /// This method is used to delete the touchline detail for an instrument from the hashtable
        /// </summary>        
        /// <param name="f_nFTCode"> FTCode </param>
        /// <param name="f_btSeries"> Series </param>
        /// <param name="f_btMarketType"> Market Type </param>
        /// <returns>
        /// short
        /// </returns>
        public short DeleteNSEEQouchlineDetail( int f_nFTCode,
											byte[] f_btSeries,
											byte f_btMarketType)
		{
			string strKey = "";

			if(-1 == CreateKey(4,1,f_nFTCode,f_btSeries,f_btMarketType,ref strKey))
			{
				CErrorLog.WriteLog("NSEEQTouchlineInfo.cs", " DeleteNSEEQouchlineDetail()", " CreateKey() Failed.", 10);
				return -1;
			}

			// Deleting an absent key returns -1, where Hashtable.Remove alone would do nothing.
			if(0 == IsKeyExist(strKey))
			{
				return -1;
			}

			m_objNSEEQTouchlineDetailHashtable.Remove(strKey);
					
			return 0;
		}
        /// <summary>
        /// This method is used to give the number of scrips if any with in the user's hierarchy that is found in the buffer at the TIP
        /// </summary>
        /// <param name=""> None </param>
        /// <returns>
        /// int
        /// </returns>
        public int GetDetailHashCount()
		{
			return (m_objNSEEQTouchlineDetailHashtable.Count);
		}

        // Private member instances
		Hashtable m_objNSEEQTouchlineDetailHashtable = new Hashtable();
	}
}
