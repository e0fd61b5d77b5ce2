using TickerPlant_Common;
using System;
using System.Collections;
using System.Threading;

namespace TickerPlant_Tullett
{	
	/// <summary>
	/// TullettDataInfo Class.
	/// </summary>
	public class CTullettDataInfo
	{	
		/// <summary>
		/// Local variable of the type CTullettTouchlineInfo
		/// </summary>
		private CTullettTouchlineInfo m_objTulletTouchlineInfo;

		/// <summary>
		/// Local variable of the type CTullettScripInfo
		/// </summary>
		private CTullettScripInfo m_objTullettScripInfo;

		/// <summary>
		/// Lock object for the FOREX forward scrip information.
		/// </summary>
		public static object m_objMRETullettWDScrip = 1;

		/// <summary>
		/// Lock object for the FOREX spot scrip information.
		/// </summary>
		public static object m_objMRETullettSpotScrip = 1;

		/// <summary>
		/// Lock object for the money market scrip information.
		/// </summary>
		public static object m_objMRETullettMMScrip = 1;

		/// <summary>
		/// Lock object for the bond scrip information.
		/// </summary>
		public static object m_objMRETullettBondScrip = 1;

		/// <summary>
		/// Lock object for the FX option scrip information.
		/// </summary>
		public static object m_objMRETullettOptionScrip = 1;
		/// <summary>
		/// Constructor
		/// </summary>
		public CTullettDataInfo()
		{
			// Each instance owns its own touchline store and scrip store. Calls made through
			// another instance do not see these records, although they do share the static lock
			// objects.
			m_objTulletTouchlineInfo = new CTullettTouchlineInfo();	
			m_objTullettScripInfo = new CTullettScripInfo();
		}		
		
		// Tullett
		/// <summary>
		/// Convert struct to class structure.
		/// </summary>
		/// <param name="f_stInfoFeedTullettFOREXTouchline">structure</param>
		/// <param name="f_objTickerPlantTullettFOREXTouchline">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short ConvertStructToClassInfo(tagInfoFeedTullettFOREXTouchline f_stInfoFeedTullettFOREXTouchline, CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)
		{
			// Only -1 from the touchline store counts as failure. Any other return value,
			// including other negative codes, is reported to the caller as 0.
			if(-1 == m_objTulletTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedTullettFOREXTouchline, f_objTickerPlantTullettFOREXTouchline))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. for TullettFOREX", (short)EnumExceptionType.CONVERSION_EXCEPTION );
				return (-1);
			}
			
			return 0;
		}
		/// <summary>
		/// Convert stcructure to class structure.
		/// </summary>
		/// <param name="f_stInfoFeedTullettMMTouchline">structure</param>
		/// <param name="f_objTickerPlantTullettMMTouchline">class structure</param>
		/// <returns>Integer</returns>
		public short  ConvertStructToClassInfo(tagInfoFeedTullettMMTouchline f_stInfoFeedTullettMMTouchline, CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline)
		{
			if(-1 == m_objTulletTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedTullettMMTouchline, f_objTickerPlantTullettMMTouchline))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. For TullettMM", (short)EnumExceptionType.CONVERSION_EXCEPTION );
				return (-1);
			}
			return 0;
		}

		/// <summary>
		/// Convert structure to class structure.
		/// </summary>
		/// <param name="f_stInfoFeedTullettBondTouchline">structure</param>
		/// <param name="f_objTickerPlantTullettBondTouchline">class structure</param>
		/// <returns>Integer</returns>
		public short ConvertStructToClassInfo(tagInfoFeedTullettBondTouchline  f_stInfoFeedTullettBondTouchline, CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)
		{
			if(-1 == m_objTulletTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedTullettBondTouchline, f_objTickerPlantTullettBondTouchline))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. For TullettBond", (short)EnumExceptionType.CONVERSION_EXCEPTION );
				return (-1);
			}
			return 0;
		}
		/// <summary>
		/// Convert structure to class structure.
		/// </summary>
		/// <param name="f_stInfoFeedTullettFXOptionTouchline">structure</param>
		/// <param name="f_objTickerPlantTullettFXOptionTouchline">class structure</param>
		/// <returns>integer</returns>
		public short ConvertStructToClassInfo(tagInfoFeedTullettFXOptionTouchline  f_stInfoFeedTullettFXOptionTouchline, CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline)
		{
			if(-1 == m_objTulletTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedTullettFXOptionTouchline, f_objTickerPlantTullettFXOptionTouchline))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed. For TullettFXOption", (short)EnumExceptionType.CONVERSION_EXCEPTION );
				return (-1);
			}
			return 0;
		}
		/// <summary>
		/// Gets the FOREX forward touchline record.
		/// </summary>
		/// <param name="f_nFTCode">FT code</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletFOREXTouchline">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFOREXFwdTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline f_objTickerPlantTulletFOREXTouchline)
		{
			// This takes no lock here, unlike the scrip lookups below. Any serialisation of
			// touchline reads against updates has to come from the touchline store itself. A
			// failed lookup is not logged at this level and is only signalled by -1.
			if(-1 == m_objTulletTouchlineInfo.GetTulletFOREXFwdTouchlineRecord(f_nFTCode, f_btExchangeSymbol,f_objTickerPlantTulletFOREXTouchline))
			{
				return (-1);
			}
			return 0;
		}
		/// <summary>
		/// Gets the FOREX spot touchline record.
		/// </summary>
		/// <param name="f_objTickerPlantTulletFOREXTouchline">Tullet class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFOREXSpotTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFOREXTouchline  f_objTickerPlantTulletFOREXTouchline)
		{
			if(-1 ==  m_objTulletTouchlineInfo.GetTulletFOREXSpotTouchlineRecord (f_nFTCode, f_btExchangeSymbol,f_objTickerPlantTulletFOREXTouchline))
			{
				return (-1);			
			}
			return 0;
		}
		/// <summary>
		/// Gets the MM touchline record.
		/// </summary>
		/// <param name="f_objTickerPlantTulletMMTouchline">Tullet class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletMMTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettMMTouchline f_objTickerPlantTulletMMTouchline)
		{
			if( -1 == m_objTulletTouchlineInfo.GetTulletMMTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantTulletMMTouchline))
			{
				return (-1);
			}

			return 0;
		}
		/// <summary>
		/// Gets the Bond touchline record.
		/// </summary>
		/// <param name="f_objTickerPlantTulletBondTouchline">Tullet class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletBondTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettBondTouchline f_objTickerPlantTulletBondTouchline)
		{
			if( -1 == m_objTulletTouchlineInfo.GetTulletBondTouchlineRecord(f_nFTCode, f_btExchangeSymbol,f_objTickerPlantTulletBondTouchline))
			{
				return (-1);
			}
			return 0;
		}
		/// <summary>
		/// Gets the FX Option touchline record.
		/// </summary>
		/// <param name="f_objTickerPlantTulletFXOptionTouchline">Tullet class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFXOptionTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantTullettFXOptionTouchline f_objTickerPlantTulletFXOptionTouchline)
		{
			if(-1 == m_objTulletTouchlineInfo.GetTulletFXOptionTouchlineRecord(f_nFTCode, f_btExchangeSymbol ,f_objTickerPlantTulletFXOptionTouchline))
			{				
				return (-1);
			}
			return 0;

		}
		/// <summary>
		/// Deletes the FOREX forward touchline record.
		/// </summary>
		/// <param name="f_nFTCode">FT code</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <returns>integer</returns>
		public short DeleteTulletFOREXFwdTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			// Deletes are not logged on failure and take no lock at this level. Only -1 from the
			// store is passed back as failure.
			if(-1 == m_objTulletTouchlineInfo.DeleteTulletFOREXFwdTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
			{
				return (-1);
			}
			
			return 0;
		}
		/// <summary>
		/// Deletes the FOREX spot touchline record.
		/// </summary>
		/// <param name="f_nFTCode">FT code</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <returns>integer</returns>
		public short DeleteTulletFOREXSpotTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objTulletTouchlineInfo.DeleteTulletFOREXSpotTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
			{
				return (-1);
			}
			
			return 0;
		}
		/// <summary>
		/// Deletes the MM touchline record.
		/// </summary>
		/// <param name="f_nFTCode">FT code</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <returns>integer</returns>
		public short DeleteTulletMMTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objTulletTouchlineInfo.DeleteTulletMMTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
			{
				return (-1);
			}			
			return 0;
		}
		/// <summary>
		/// Deletes the Bond touchline record.
		/// </summary>
		/// <param name="f_nFTCode">FT code</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <returns>integer</returns>
		public short DeleteTulletBondTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			if( -1 == m_objTulletTouchlineInfo.DeleteTulletBondTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
			{
				return (-1);
			}			
			return 0;
		}
		/// <summary>
		/// Deletes the FX Option touchline record.
		/// </summary>
		/// <param name="f_nFTCode">FT code</param>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <returns>integer</returns>
		public short DeleteTulletFXOptionTouchlineRecord(int f_nFTCode, byte[] f_btExchangeSymbol)
		{
			if(-1 == m_objTulletTouchlineInfo.DeleteTulletFXOptionTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
			{
				return (-1);
			}			
			return 0;
		}
		/// <summary>
		/// Adds or Updates Tullet FOREX Forwad Touchline Information. Container Function that calls other functions
		/// </summary>
		/// <param name="f_objTickerPlantTullettFOREXTouchline"></param>
		/// <returns></returns>
		public short AddOrUpdateTullettFOREXFwdTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)	
		{		
						
			// Only records whose header says FOREX are passed on. Any other instrument type is
			// logged and rejected with -1, and the store is left unchanged. The header must not be
			// null, or the property access throws before any check.
			if(f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType==((int)EnumInstrumentType.FOREX))
			{
				if(-1 == m_objTulletTouchlineInfo.AddOrUpdateTullettFOREXFwdTouchlineInfo(f_objTickerPlantTullettFOREXTouchline ))
				{
					CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXTouchlineInfo()","AddOrUpdateTullettFOREXFwdTouchlineInfo() Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
					return (-1);
				}
			}
			else
			{
				CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXTouchlineInfo()","AddOrUpdateTPContributorTouchlineInfo()for TullettFOREX Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return -1;
			}
			return 0;
		}			
		/// <summary>
		/// Adds or Updates Tullet FOREX Spot Touchline Information. Container Function that calls other functions
		/// </summary>
		/// <param name="f_objTickerPlantTullettFOREXTouchline"></param>
		/// <returns></returns>
		public short AddOrUpdateTullettFOREXSpotTouchlineInfo(CTickerPlantTullettFOREXTouchline f_objTickerPlantTullettFOREXTouchline)	
		{		
						
			// Unlike the forward, MM, bond and FX option variants, this one has no else branch. A
			// header that is not FOREX_SPOT is skipped without logging, and the method returns 0
			// as if it succeeded.
			if(f_objTickerPlantTullettFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType==((int)EnumInstrumentType.FOREX_SPOT))
			{
				if(-1 == m_objTulletTouchlineInfo.AddOrUpdateTullettFOREXSpotTouchlineInfo(f_objTickerPlantTullettFOREXTouchline ))
				{
					CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFOREXTouchlineInfo()","AddOrUpdateTullettFOREXSpotTouchlineInfo() Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
					return (-1);
				}
			}

			return 0;
		}
		/// <summary>
		/// Adds or Updates Tullet MM Touchline Information. Container Function that calls other functions
		/// </summary>
		/// <param name="f_objTickerPlantTullettMMTouchline"></param>
		/// <returns></returns>
		public short AddOrUpdateTullettMMTouchlineInfo(CTickerPlantTullettMMTouchline f_objTickerPlantTullettMMTouchline )	
		{		
			// Only MM records are stored. A mismatched instrument type is logged and returns -1
			// without touching the store.
			if(f_objTickerPlantTullettMMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType==((int)EnumInstrumentType.MM))
			{
				if( -1 == m_objTulletTouchlineInfo.AddOrUpdateTullettMMTouchlineInfo(f_objTickerPlantTullettMMTouchline))				
				{
					CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettMMTouchlineInfo()","AddOrUpdateTullettMMTouchlineInfo()for TullettMM Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
					return (-1);
				}
			}
			else
			{
				CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettMMTouchlineInfo()","AddOrUpdateTullettMMTouchlineInfo() Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}
			return 0;
		}		
		/// <summary>
		/// Adds or Updates Tullet Bond Touchline Information. Container Function that calls other functions
		/// </summary>
		/// <param name="f_objTickerPlantTullettBondTouchline"></param>
		/// <returns></returns>
		public short AddOrUpdateTullettBondTouchlineInfo(CTickerPlantTullettBondTouchline f_objTickerPlantTullettBondTouchline)	
		{		
			// Only BOND records are stored. Any other instrument type is logged and returns -1.
			if(f_objTickerPlantTullettBondTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType==((int)EnumInstrumentType.BOND))
			{
				if(-1 == m_objTulletTouchlineInfo.AddOrUpdateTullettBondTouchlineInfo(f_objTickerPlantTullettBondTouchline ))				
				{
					CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettBondTouchlineInfo()","AddOrUpdateTullettBondTouchlineInfo()for TullettBond Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
					return (-1);
				}
			}

			else
			{
				CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettBondTouchlineInfo()","AddOrUpdateTullettBondTouchlineInfo() Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}

			return 0;
		}	
		/// <summary>
		/// Adds or Updates Tullet FX Option Touchline Information. Container Function that calls other functions
		/// </summary>
		/// <param name="f_objTickerPlantTullettFXOptionTouchline"></param>
		/// <returns></returns>
		public short AddOrUpdateTullettFXOptionTouchlineInfo(CTickerPlantTullettFXOptionTouchline f_objTickerPlantTullettFXOptionTouchline )	
		{		
			// Only FX_OPTIONS records are stored. Any other instrument type is logged and returns
			// -1.
			if(f_objTickerPlantTullettFXOptionTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType == ((int)EnumInstrumentType.FX_OPTIONS))
			{
				if( -1 == m_objTulletTouchlineInfo.AddOrUpdateTullettFXOptionTouchlineInfo(f_objTickerPlantTullettFXOptionTouchline))				
				{
					CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFXOptionTouchlineInfo()","AddOrUpdateTullettFXOptionTouchlineInfo()for Tullett FX Option Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
					return (-1);
				}
			}
			else
			{
				CErrorLog.WriteLog("TulletTouchlineInfo.cs", "AddOrUpdateTullettFXOptionTouchlineInfo()","AddOrUpdateTullettFXOptionTouchlineInfo() Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}
			return 0;
		}				
		/// <summary>
		/// releasing variables of type CTullettTouchlineInfo
		/// </summary>	
		public void CleanUp()
		{
			// Only the touchline store is released here. The scrip store and the static lock
			// objects are left as they are.
			m_objTulletTouchlineInfo.CleanUp();			
		}				
		/// <summary>
		/// GetTulletFOREXFWDScripInfo
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Tuller class atructure</param>
		/// <param name="f_objLinkListTulletFOREXFWDScripMaster">Tuller class atructure</param>
		/// <returns>integer</returns>		
		public short GetTulletFOREXFWDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTulletFOREXFWDScripMaster)
		{
            // Lock to block all other threads
            lock (m_objMRETullettWDScrip)
            {
                // The forward lock serialises every forward scrip call on all instances, including
                // the min and max update-time reads. Holding it while logging keeps the log write
                // inside the critical section. The return inside the lock block still releases the
                // monitor, because lock expands to try/finally.
                if (-1 == m_objTullettScripInfo.GetTulletFOREXFWDScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletFOREXFWDScripMaster))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXFWDScripInfo()", " GetTulletFOREXFWDScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// GetTulletFOREXFwdScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFOREXFwdScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            // Lock to block all other threads
            lock (m_objMRETullettWDScrip)
            {
                // The ref argument may be replaced by the callee. The caller should read it back
                // only when this returns 0.
                if (-1 == m_objTullettScripInfo.GetTulletFOREXFwdScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXFwdScripInfo()", " GetTulletFOREXFwdScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		
		/// <summary>
		/// GetTulletFOREXFwdSymbol
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns>integer</returns>		
		public short GetTulletFOREXFwdSymbol(ref ArrayList f_strArrayList)
		{
            // Lock to block all other threads
            lock (m_objMRETullettWDScrip)
            {
                // The list is passed by ref under the forward lock. The callee may swap in a new
                // ArrayList, so the caller's reference can change even when this returns -1.
                if (-1 == m_objTullettScripInfo.GetTulletFOREXFwdSymbol(ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXFwdSymbol()", " GetTulletFOREXFwdSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// GetTulletFOREXFwdScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFOREXFwdScripInfo(byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            // Lock to block all other threads
            lock (m_objMRETullettWDScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletFOREXFwdScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXFwdScripInfo()", " GetTulletFOREXFwdScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletFOREXFWDMaxLastUpdateTime()
		{
            // The 0 is only the starting value. Whatever the scrip store returns is passed through
            // unchanged, and a thrown exception propagates with the lock released.
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettWDScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletFOREXFWDMaxLastUpdateTime();
			}
			return RetVal;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletFOREXFWDMinLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettWDScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletFOREXFWDMinLastUpdateTime();
			}
			return RetVal;
		}

        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletFOREXFWDMaxLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettWDScrip)
            {
                // The temp min and max use the same forward lock as the main ones. Reading both
                // sets therefore cannot interleave with a forward scrip update that takes this
                // lock.
                RetVal = m_objTullettScripInfo.GetWDTempMaxLastUpdateTime();
            }
            return RetVal;
        }
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletFOREXFWDMinLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettWDScrip)
            {
                RetVal = m_objTullettScripInfo.GetWDTempMinLastUpdateTime();
            }
            return RetVal;
        }

		/// <summary>
		/// Gets tullett scip symbol description
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>		
		public short GetTullettForexFWDSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
		{
            // Symbol descriptions for forwards are read under the forward lock, so they are
            // consistent with the forward symbol list taken under the same lock.
            lock (m_objMRETullettWDScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettForexFWDSymbolDescription(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettForexFWDSymbolDescription()", "m_objTullettScripInfo.GetTullettForexFWDSymbolDescription Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}

		/// <summary>
		/// GetTullettForexFWDSymbol
		/// </summary>
		/// <param name="f_ArrayListSymbol"></param>
		/// <returns></returns>		
		public short GetTullettForexFWDSymbol(ref ArrayList  f_ArrayListSymbol)
		{
            lock (m_objMRETullettWDScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettForexFWDSymbol(ref f_ArrayListSymbol))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettForexFWDSymbol()", "GetTullettForexFWDSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// GetTulletFOREXSpotScripInfo
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Tuller class atructure</param>
		/// <param name="f_objLinkListTulletFOREXSPOTScripMaster">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFOREXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTulletFOREXSPOTScripMaster)
		{
            // Lock to block all other threads
            lock (m_objMRETullettSpotScrip)
            {
                // Spot calls use their own lock. A slow forward lookup does not block them, and
                // nothing here orders spot reads against forward reads.
                if (-1 == m_objTullettScripInfo.GetTulletFOREXSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletFOREXSPOTScripMaster))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXSpotScripInfo()", " GetTulletFOREXSpotScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}		
        /// <summary>
        /// GetTulletFOREXSpotScripInfo
        /// </summary>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
        /// <returns>integer</returns>
        public short GetTulletFOREXSpotScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
        {
            // Lock to block all other threads
            lock (m_objMRETullettSpotScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXSpotScripInfo()", " GetTulletFOREXSpotScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
            return 0;
        }		
		/// <summary>
		/// GetTulletFOREXSpotSymbol
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns>integer</returns>		
		public short GetTulletFOREXSpotSymbol(ref ArrayList f_strArrayList)
		{
            // Lock to block all other threads
            lock (m_objMRETullettSpotScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletFOREXSpotSymbol(ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXSpotSymbol()", " GetTulletFOREXSpotSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}	
		/// <summary>
		/// GetTulletFOREXSpotScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFOREXSpotScripInfo(byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            // Lock to block all other threads
            lock (m_objMRETullettSpotScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletFOREXSpotScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFOREXSpotScripInfo()", " GetTulletFOREXSpotScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletFOREXSpotMaxLastUpdateTime()
		{
            // The starting value of 0 is returned only if the callee itself returns 0. Otherwise
            // the callee's value passes through.
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettSpotScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletFOREXSpotMaxLastUpdateTime();
			}

			return RetVal;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletFOREXSpotMinLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettSpotScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletFOREXSpotMinLastUpdateTime();
			}
			return RetVal;
		}

        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletFOREXSpotMaxLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettSpotScrip)
            {
                RetVal = m_objTullettScripInfo.GetSpotTempMaxLastUpdateTime();
            }

            return RetVal;
        }
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletFOREXSpotMinLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettSpotScrip)
            {
                RetVal = m_objTullettScripInfo.GetSpotTempMinLastUpdateTime();
            }
            return RetVal;
        }

		/// <summary>
		/// Gets tullett scip symbol description
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>		
		public short GetTullettForexSpotSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
		{
            lock (m_objMRETullettSpotScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettForexSpotSymbolDescription(f_strSymbol, ref f_strArrayList))
                {
                    // The failure entry for spot descriptions is written with the forward method
                    // names, so a log search by method name will not separate the two.
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettForexFWDSymbolDescription()", "m_objTullettScripInfo.GetTullettForexFWDSymbolDescription Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
            return 0;
		}

		/// <summary>
		/// GetTullettForexSpotSymbol
		/// </summary>
		/// <param name="f_ArrayListSymbol"></param>
		/// <returns></returns>		
		public short GetTullettForexSpotSymbol(ref ArrayList  f_ArrayListSymbol)
		{
            lock (m_objMRETullettSpotScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettForexSpotSymbol(ref f_ArrayListSymbol))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettForexSpotSymbol()", "GetTullettForexSpotSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
            return 0;
		}
		/// <summary>
		/// GetTulletMMScripInfo
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Tuller class atructure</param>
		/// <param name="f_objLinkListTulletMMScripMaster">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletMMScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTulletMMScripMaster)
		{
            // Money market lookups are serialised only against other money market calls, through
            // the MM lock.
            lock (m_objMRETullettMMScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletMMScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletMMScripMaster))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletMMScripInfo()", " GetTulletMMScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}		
		/// <summary>
		/// GetTulletMMScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>		
		public short GetTulletMMScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            lock (m_objMRETullettMMScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletMMScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletMMScripInfo()", " GetTulletMMScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}	
		/// <summary>
		/// GetTulletMMSymbol
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns>integer</returns>		
		public short GetTulletMMSymbol(ref ArrayList f_strArrayList)
		{
            lock (m_objMRETullettMMScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletMMSymbol(ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletMMSymbol()", " GetTulletMMSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}	
		/// <summary>
		/// GetTulletMMScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletMMScripInfo(byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            lock (m_objMRETullettMMScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletMMScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletMMScripInfo()", " GetTulletMMScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletMMMaxLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettMMScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletMMMaxLastUpdateTime();
			}
			return RetVal;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletMMMinLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettMMScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletMMMinLastUpdateTime();
			}
			return RetVal;
		}
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletMMMaxLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettMMScrip)
            {
                RetVal = m_objTullettScripInfo.GetMMTempMaxLastUpdateTime();
            }
            return RetVal;
        }
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletMMMinLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettMMScrip)
            {
                RetVal = m_objTullettScripInfo.GetMMTempMinLastUpdateTime();
            }
            return RetVal;
        }

		/// <summary>
		/// GetTullettMMSymbol
		/// </summary>
		/// <param name="f_ArrayListSymbol"></param>
		/// <returns></returns>		
		public short GetTullettMMSymbol(ref ArrayList  f_ArrayListSymbol)
		{
            lock (m_objMRETullettMMScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettMMSymbol(ref f_ArrayListSymbol))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettMMSymbol()", "GetTullettMMSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// GetTullettMMSymbolDescription
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>		
		public short GetTullettMMSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
		{
            lock (m_objMRETullettMMScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettMMSymbolDescription(f_strSymbol, ref f_strArrayList))
                {
                    // The failure entry for MM descriptions is written with the forward method
                    // names.
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettForexFWDSymbolDescription()", "m_objTullettScripInfo.GetTullettForexFWDSymbolDescription Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
            return 0;
		}
		/// <summary>
		/// GetTulletBondScripInfo
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Tuller class atructure</param>
		/// <param name="f_objLinkListTulletMMScripMaster">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletBondScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTulletMMScripMaster)
		{
            // Bond lookups use the bond lock. The linked list is passed by ref and may be replaced
            // by the callee.
            lock (m_objMRETullettBondScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletBondScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletMMScripMaster))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletBondScripInfo()", " GetTulletBondScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}		
		/// <summary>
		/// GetTulletBondScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletBondScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            lock (m_objMRETullettBondScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletBondScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletBondScripInfo()", " GetTulletBondScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}	
		/// <summary>
		/// GetTulletBondSymbol
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns>integer</returns>		
		public short GetTulletBondSymbol(ref ArrayList f_strArrayList)
		{
            lock (m_objMRETullettBondScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletBondSymbol(ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletBondSymbol()", " GetTulletBondSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// GetTulletBondScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletBondScripInfo(byte[] f_btExchangeSymbol, CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            lock (m_objMRETullettBondScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletBondScripInfo(f_btExchangeSymbol, f_objTickerPlantTulletScripInfo))
                {
                    // The failure entry for this bond lookup is written with the MM method name.
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletMMScripInfo()", " GetTulletMMScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletBondMaxLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettBondScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletBondMaxLastUpdateTime();
			}

			return RetVal;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletBondMinLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettBondScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletBondMinLastUpdateTime();
			}

			return RetVal;
		}
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletBondMaxLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettBondScrip)
            {
                RetVal = m_objTullettScripInfo.GetBondTempMaxLastUpdateTime();
            }

            return RetVal;
        }
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletBondMinLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettBondScrip)
            {
                RetVal = m_objTullettScripInfo.GetBondTempMinLastUpdateTime();
            }
            return RetVal;
        }
		/// <summary>
		/// GetTullettBondSymbol
		/// </summary>
		/// <param name="f_ArrayListSymbol"></param>
		/// <returns></returns>		
		public short GetTullettBondSymbol(ref ArrayList  f_ArrayListSymbol)
		{
            lock (m_objMRETullettBondScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettBondSymbol(ref f_ArrayListSymbol))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettBondSymbol()", "GetTullettBondSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// GetTullettBondSymbol
		/// </summary>
		/// <param name="f_objSymbolHashTable"></param>
		/// <returns></returns>		
		public short GetTullettBondSymbol(ref Hashtable f_objSymbolHashTable)
		{
            // This overload fills a Hashtable rather than an ArrayList. It is held under the same
            // bond lock as the list form.
            lock (m_objMRETullettBondScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettBondSymbol(ref f_objSymbolHashTable))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTullettBondSymbol()", " GetTullettBondSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		
		/// <summary>
		/// GetTullettBondSymbolDescription
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>		
		public short GetTullettBondSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
		{
            lock (m_objMRETullettBondScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettBondSymbolDescription(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettBondSymbolDescription()", "m_objTullettScripInfo.GetTullettBondSymbolDescription Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// GetTulletFXOptionScripInfo
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Tuller class atructure</param>
		/// <param name="f_objLinkListTulletMMScripMaster">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFXOptionScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListTulletMMScripMaster)
		{
            // FX option lookups use the option lock, so they are independent of the other four
            // asset classes.
            lock (m_objMRETullettOptionScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletFXOptionScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTulletMMScripMaster))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFXOptionScripInfo()", " GetTulletFXOptionScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}		
		/// <summary>
		/// GetTulletFXOptionScripInfo
		/// </summary>
		/// <param name="f_btExchangeSymbol">Exchange Symbol</param>
		/// <param name="f_objTickerPlantTulletScripInfo">Tuller class atructure</param>
		/// <returns>integer</returns>
		public short GetTulletFXOptionScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
            lock (m_objMRETullettOptionScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletFXOptionScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantTulletScripInfo))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFXOptionScripInfo()", " GetTulletFXOptionScripInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}		
		/// <summary>
		/// GetTulletFXOptionSymbol
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns>integer</returns>		
		public short GetTulletFXOptionSymbol(ref ArrayList f_strArrayList)
		{
            lock (m_objMRETullettOptionScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTulletFXOptionSymbol(ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettScripInfo.cs", " GetTulletFXOptionSymbol()", " GetTulletFXOptionSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletFXOptionMaxLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettOptionScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletFXOptionMaxLastUpdateTime();
			}

			return RetVal;
		}
		/// <summary>
		/// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
		/// </summary>
		/// <returns></returns>
		public int GetTulletFXOptionMinLastUpdateTime()
		{
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
			lock(m_objMRETullettOptionScrip)
			{
				RetVal = m_objTullettScripInfo.GetTulletFXOptionMinLastUpdateTime();
			}

			return RetVal;
		}
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletFXOptionMaxLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettOptionScrip)
            {
                RetVal = m_objTullettScripInfo.GetFXOptionTempMaxLastUpdateTime();
            }
            return RetVal;
        }
        /// <summary>
        /// Indexer LastupdateTime FieldS of the current CTullettScripInfo_object in the CTullettDataInfo_Object.
        /// </summary>
        /// <returns></returns>
        public int GetTempTulletFXOptionMinLastUpdateTime()
        {
            int RetVal = 0;	// Assign the return var to 0 as it should return 0 if no record is found 
            lock (m_objMRETullettOptionScrip)
            {
                RetVal = m_objTullettScripInfo.GetFXOptionTempMinLastUpdateTime();
            }

            return RetVal;
        }
		/// <summary>
		/// GetTullettFXOptionSymbol
		/// </summary>
		/// <param name="f_ArrayListSymbol"></param>
		/// <returns></returns>		
		public short GetTullettFXOptionSymbol(ref ArrayList  f_ArrayListSymbol)
		{
            lock (m_objMRETullettOptionScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettFXOptionSymbol(ref f_ArrayListSymbol))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettFXOptionSymbol()", "GetTullettFXOptionSymbol() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}
		
		/// <summary>
		/// GetTullettFXOptionSymbolDescription
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>		
		public short GetTullettFXOptionSymbolDescription(string f_strSymbol, ref ArrayList f_strArrayList)
		{
            lock (m_objMRETullettOptionScrip)
            {
                if (-1 == m_objTullettScripInfo.GetTullettFXOptionSymbolDescription(f_strSymbol, ref f_strArrayList))
                {
                    CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettFXOptionSymbolDescription()", "m_objTullettScripInfo.GetTullettFXOptionSymbolDescription Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                    return (-1);
                }
            }
			return 0;
		}			
		
		/// <summary>
		/// Runs without any of the asset-class locks. Only -1 from the scrip store is treated as
		/// failure and logged.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			if( -1 == m_objTullettScripInfo.CheckFileSizeIntegrity(f_nFileSize))
			{				
				CErrorLog.WriteLog("TullettScripInfo.cs", " CheckFileSizeIntegrity()", " CheckFileSizeIntegrity() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}			
			return 0;
		}

		/// <summary>
		/// The country, product, instrument, long-description and quick-watch lookups take no
		/// asset-class lock here, even though they read the same scrip store. The instrument type
		/// is passed as a string and is not validated at this level.
		/// </summary>
		public short GetTullettCountryCode(string f_strInstrumentType, ref ArrayList f_strArrayList)
		{
			if(-1 == m_objTullettScripInfo.GetTullettCountryCode(f_strInstrumentType, ref f_strArrayList))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettCountryCode()","m_objTullettScripInfo.GetTullettCountryCode Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}
			return 0;
		}

		/// <summary>
		/// The failure entry names the forward product-code method whatever instrument type was
		/// asked for.
		/// </summary>
		public short GetTullettProductCode(string f_strInstrumentType, string f_strCountryCode, ref ArrayList f_strArrayList)
		{
			if(-1 == m_objTullettScripInfo.GetTullettProductCode(f_strInstrumentType,f_strCountryCode, ref f_strArrayList))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettForexFWDProductCode()","m_objTullettScripInfo.GetTullettForexFWDProductCode Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}
			return 0;
		}

		public short GetTullettInstrumentCodeDescription(string f_strInstrumentType, string f_strCountryCode, string f_strProductCode, ref ArrayList f_strArrayList)
		{
			if(-1 == m_objTullettScripInfo.GetTullettInstrumentCodeDescription(f_strInstrumentType,f_strCountryCode, f_strProductCode, ref f_strArrayList))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()","m_objTullettScripInfo.GetTullettInstrumentCodeDescription Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}
			return 0;
		}

		public short GetTullettLongDescription(string f_strInstrumentType, string f_strCountryCode, string f_strProductCode, string f_strInstrumentCode, ref ArrayList f_strArrayList)
		{
			if(-1 == m_objTullettScripInfo.GetTullettLongDescription(f_strInstrumentType,f_strCountryCode, f_strProductCode, f_strInstrumentCode, ref f_strArrayList))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettInstrumentCodeDescription()","m_objTullettScripInfo.GetTullettLongDescription Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}
			return 0;
		}

		public short GetTullettForQuickWatch(string f_strInstrumentType, string f_strSymbol, string f_strSymbolDescription, ref CTickerPlantTullettScripInfo f_objTickerPlantTulletScripInfo)
		{
			if(-1 == m_objTullettScripInfo.GetTullettForQuickWatch(f_strInstrumentType, f_strSymbol, f_strSymbolDescription, ref f_objTickerPlantTulletScripInfo))
			{
				CErrorLog.WriteLog("TullettDataInfo.cs", "GetTullettForexFWDForQuickWatch()","GetTullettForexFWDForQuickWatch Failed.",(short)EnumExceptionType.CONVERSION_EXCEPTION);
				return (-1);
			}
			return 0;
		}

		/// <summary>
		/// The quote lookup is keyed by FT code, exchange symbol and numeric instrument type. It is
		/// not locked at this level, and any value other than -1 from the store is reported as
		/// success.
		/// </summary>
		public short GetTullettGetQuoteInfo(int f_nFTCode, byte[] f_btExchangeSymbol, int f_nInstrumentType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			if( -1 == m_objTullettScripInfo.GetTullettGetQuoteScripInfo(f_nFTCode, f_btExchangeSymbol, f_nInstrumentType, ref f_objGetQuoteScripDataInfo))
			{
				CErrorLog.WriteLog("TullettScripInfo.cs", " GetTullettGetQuoteInfo()", " GetTullettGetQuoteScripInfo () Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
				return -1;
			}
			return 0;
		}

        #region Incremental File Changes
        /// <summary>
        /// The incremental scrip-master update runs without holding any asset-class lock. Lookups
        /// that do lock are therefore not kept out while the file is applied, unless the scrip
        /// store serialises this itself.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // On -1 the failure is logged and -1 is returned. The file name is passed through as
            // given.
            if (-1 == m_objTullettScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TullettDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", (short)EnumExceptionType.CONVERSION_EXCEPTION);
                return (-1);
            }
            return 0;
        }
        #endregion
    }
}
