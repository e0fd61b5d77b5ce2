/*
 * Exposes the NSE equity scrip master (ISIN lists, symbol and ISIN lookups, scrip records, linked
 * lists for portfolios and sectors, quick-watch symbol lists, and master-file load and update) as
 * thin wrappers around m_objNSEScrip. Every wrapper except CheckNSEEQFileSizeIntegrity takes the
 * shared m_objMRENSEEQScrip lock before calling the matching m_objNSEScrip method, so lookups and
 * master-file loads through this class never run at the same time. The short-returning wrappers
 * use one convention: 0 for success and -1 when the callee returns exactly -1 or throws. Results
 * go back to the caller through the ref or object arguments, which the callee fills. Most
 * exceptions are written to CErrorLog with the source and method name instead of being rethrown.
 */
using System.Data;

using System;

using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public partial class CNSEDataInfo
    {
        /// <summary>
        /// Fills f_ArrayListISIN with equity ISINs from the scrip master and returns 0, or -1 on
        /// failure. The list is handed to the callee by ref, so what the caller gets back is
        /// whatever the callee left in that reference.
        /// </summary>
        public short GetNSEEquityISIN(ref System.Collections.ArrayList f_ArrayListISIN)
        {
            // All wrappers in this class lock on this same object, so an ISIN query waits while a
            // master file is being initialised or updated. It also waits while another lookup is
            // running.
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    // Only an exact -1 from the callee counts as failure. Any other return value,
                    // including other negative numbers, falls through to return 0.
                    if (-1 == m_objNSEScrip.GetNSEEquityISIN(ref f_ArrayListISIN))
                    {
                        return -1;
                    }

                }
                catch (System.Exception objException)
                {
                    // The exception is logged with its message only, and the caller sees the same
                    // -1 as an ordinary lookup failure. The two cases can't be told apart from the
                    // return value.
                    CErrorLog.WriteLog("NSEDataInfo.cs" , " GetNSEEquityISIN()" , "GetNSEEquityISIN() Failed. Exception : " + objException.Message,10);
                    return -1;
                }
            }
            return 0;

        }
         /// <summary>
         /// Same pattern as GetNSEEquityISIN, but for debenture ISINs. It returns 0 on success, and
         /// -1 if the callee returns -1 or throws.
         /// </summary>
         public short GetNSEDebenturesISIN(ref System.Collections.ArrayList f_ArrayListISIN)
         {
             lock (m_objMRENSEEQScrip)
             {
                 try
                 {
                     if (-1 == m_objNSEScrip.GetNSEDebenturesISIN(ref f_ArrayListISIN ) )
                     {
                         return -1;
                     }
                 }
                 catch (System.Exception objException)
                 {
                     CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebenturesISIN()", "GetNSEDebenturesISIN() Failed. Exception : " + objException.Message, 10);
                     return -1;
                 }
             }
             return 0;
         }
         /// <summary>
         /// Fills f_ArrayListISIN with warrant ISINs under the shared scrip lock. It returns -1
         /// when the callee reports -1 or an exception is caught and logged.
         /// </summary>
         public short GetNSEWarrantsISIN(ref System.Collections.ArrayList f_ArrayListISIN)
         {
             lock (m_objMRENSEEQScrip)
             {
                 try
                 {
                     if (-1 == m_objNSEScrip.GetNSEWarrantsISIN(ref f_ArrayListISIN))
                     {
                         return -1;
                     }
                 }
                 catch (System.Exception objException)
                 {
                     CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWarrantsISIN()", "GetNSEWarrantsISIN() Failed. Exception : " + objException.Message, 10);
                     return -1;
                 }
             }
             return 0;
         }

         /// <summary>
         /// Fills f_ArrayListISIN with preference-share ISINs under the shared scrip lock. The
         /// return convention is the same 0 / -1 as the other list wrappers.
         /// </summary>
         public short GetNSEPreferenceISIN(ref System.Collections.ArrayList f_ArrayListISIN)
         {
             lock (m_objMRENSEEQScrip)
             {
                 try
                 {
                     if (-1 == m_objNSEScrip.GetNSEPreferenceISIN(ref f_ArrayListISIN))
                     {
                         return -1;
                     }
                 }
                 catch (System.Exception objException)
                 {
                     CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEPreferenceISIN()", "GetNSEPreferenceISIN() Failed. Exception : " + objException.Message, 10);
                     return -1;
                 }
             }
             return 0;
         }
         /// <summary>
         /// Resolves one equity symbol to its ISIN, which the callee writes into f_strISIN. It
         /// returns -1 when the callee reports -1 or throws, and 0 otherwise. Nothing here checks
         /// whether f_strISIN was actually set on success.
         /// </summary>
         public short GetNSEEquityISINForSymbol(string f_strSymbol , ref string f_strISIN)
         {
             lock (m_objMRENSEEQScrip)
             {
                 try
                 {
                     if (-1 == m_objNSEScrip.GetNSEEquityISINForSymbol(f_strSymbol,ref f_strISIN))
                     {
                         return -1;
                     }
                 }
                 catch (System.Exception objException)
                 {
                     CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEquityISINForSymbol()", "GetNSEEquityISIN() Failed. Exception : " + objException.Message, 10);
                     return -1;
                 }
             }
             return 0;
         }

        /// <summary>
        /// Resolves a symbol to an ISIN through the CORPBONDBCAST lookup of m_objNSEScrip, passing
        /// f_strISIN through by ref. The failure and exception handling match
        /// GetNSEEquityISINForSymbol.
        /// </summary>
        public short GetNSECORPBONDBCASTISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSECORPBONDBCASTISINForSymbol(f_strSymbol, ref f_strISIN))
                    {
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSECORPBONDBCASTISINForSymbol()", "GetNSEEquityISIN() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

         /// <summary>
         /// Symbol-to-ISIN lookup for debentures. The callee fills f_strISIN, and an exception is
         /// logged and reported as -1.
         /// </summary>
         public short GetNSEDebenturesISINForSymbol(string f_strSymbol, ref string f_strISIN)
         {
             lock (m_objMRENSEEQScrip)
             {
                 try
                 {
                     if (-1 == m_objNSEScrip.GetNSEDebenturesISINForSymbol(f_strSymbol, ref f_strISIN))
                     {
                         return -1;
                     }
                 }
                 catch (System.Exception objException)
                 {
                     CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebenturesISINForSymbol()", "GetNSEDebenturesISINForSymbol() Failed. Exception : " + objException.Message, 10);
                     return -1;
                 }
             }
             return 0;
         }
         /// <summary>
         /// Symbol-to-ISIN lookup for warrants under the shared scrip lock, with the same 0 / -1
         /// result convention.
         /// </summary>
         public short GetNSEWarrantISINForSymbol(string f_strSymbol, ref string f_strISIN)
         {
             lock (m_objMRENSEEQScrip)
             {
                 try
                 {
                     if (-1 == m_objNSEScrip.GetNSEWarrantISINForSymbol(f_strSymbol, ref f_strISIN))
                     {
                         return -1;
                     }
                 }
                 catch (System.Exception objException)
                 {
                     CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWarrantISINForSymbol()", "GetNSEWarrantISINForSymbol() Failed. Exception : " + objException.Message, 10);
                     return -1;
                 }
             }
             return 0;
         }
         /// <summary>
         /// Symbol-to-ISIN lookup for preference shares under the shared scrip lock, with the same
         /// 0 / -1 result convention.
         /// </summary>
         public short GetNSEPreferenceISINForSymbol(string f_strSymbol, ref string f_strISIN)
         {
             lock (m_objMRENSEEQScrip)
             {
                 try
                 {
                     if (-1 == m_objNSEScrip.GetNSEPreferenceISINForSymbol(f_strSymbol, ref f_strISIN))
                     {
                         return -1;
                     }
                 }
                 catch (System.Exception objException)
                 {
                     CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEPreferenceISINForSymbol()", "GetNSEPreferenceISINForSymbol() Failed. Exception : " + objException.Message, 10);
                     return -1;
                 }
             }
             return 0;
         }


        /// <summary>
        /// Returns the int that m_objNSEScrip reports as the maximum last-update time of the equity
        /// master. Unlike the short wrappers, it passes the value straight through instead of
        /// mapping it to 0 / -1.
        /// </summary>
        public int GetNSEEQMaxLastUpdateTime()
        {
            // Initialised to 0 so there is a defined value to return when the callee throws before
            // assigning nVal.
            int nVal = 0;

            lock (m_objMRENSEEQScrip)
            {

                try
                {
                    nVal = m_objNSEScrip.GetNSEEQMaxLastUpdateTime();
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQMaxLastUpdateTime()", "GetNSEEQMaxLastUpdateTime() Failed. Exception : " + objException.Message,10);
                    // On an exception nVal is still 0, so the caller gets 0. A caller can't tell
                    // this apart from a callee that really returned 0.
                    return nVal;
                }

            }
            return nVal;
        }

        /// <summary>
        /// Passes f_nFileSize to the callee and returns its result unchanged. This wrapper takes no
        /// lock and has no try/catch, so it can run while a locked load is in progress, and any
        /// exception reaches the caller.
        /// </summary>
        public short CheckNSEEQFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNSEScrip.CheckNSEEQFileSizeIntegrity(f_nFileSize);
        } 

        /// <summary>
        /// Returns the callee's maximum last-update time for the temporary equity data under the
        /// shared lock. If the call throws, the exception is logged and 0 is returned.
        /// </summary>
        public int GetTempNSEEQMaxLastUpdateTime()
        {
            int nVal = 0;

            lock (m_objMRENSEEQScrip)
            {

                try
                {
                    nVal = m_objNSEScrip.GetTempNSEEQMaxLastUpdateTime();
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetTempNSEEQMaxLastUpdateTime()", "GetTempNSEEQMaxLastUpdateTime() Failed. Exception : " + objException.Message, 10);
                    return nVal;
                }

            }
            return nVal;
        }
        /// <summary>
        /// Counterpart of GetTempNSEEQMaxLastUpdateTime that returns the callee's minimum value. It
        /// also returns 0 when an exception is caught.
        /// </summary>
        public int GetTempNSEEQMinLastUpdateTime()
        {
            int nVal = 0;

            lock (m_objMRENSEEQScrip)
            {

                try
                {
                    nVal = m_objNSEScrip.GetTempNSEEQMinLastUpdateTime();
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetTempNSEEQMinLastUpdateTime()", "GetTempNSEEQMinLastUpdateTime() Failed. Exception : " + objException.Message, 10);
                    return nVal;
                }

            }
            return nVal;
        }
        /// <summary>
        /// Loads the equity scrip master from f_strFileName by calling
        /// InitializeNSEEQScripMasterFileInfo on the callee while holding the shared lock. No
        /// lookup can read the master while it is being loaded. Returns 0 on success and -1 on
        /// failure.
        /// </summary>
        public short InitialiseNSEEQScripMasterFileInfo(string f_strFileName)
		{
			lock(m_objMRENSEEQScrip)
			{
				try
				{
					// A -1 result is logged here without an exception message. A thrown exception
					// is logged separately in the catch block, so the two failure paths leave
					// different log entries.
					if (-1 == m_objNSEScrip.InitializeNSEEQScripMasterFileInfo(f_strFileName))
					{
						CErrorLog.WriteLog("NSEDataInfo.cs"," InitialiseNSEEQScripMasterFileInfo()"," InitializeNSEScripMasterFileInfo() Failed.",10);
						return -1;
					}
				}
				catch(System.Exception objException)
				{
					CErrorLog.WriteLog("NSEDataInfo.cs" , " InitialiseNSEEQScripMasterFileInfo()" , "InitialiseNSEEQScripMasterFileInfo() Failed. Exception : " + objException.Message,10);
					return -1;
				}
			}
			return 0;
		}
        
        /// <summary>
        /// Applies an incremental master file named by f_strFileName to the already loaded scrip
        /// master, under the same lock as the lookups. Returns 0 on success and -1 on failure.
        /// </summary>
        public short UpdateNSEEQScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    // An explicit -1 from the callee is logged before returning. Exceptions are
                    // logged below with their message.
                    if (-1 == m_objNSEScrip.UpdateNSEEQScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " InitialiseNSEEQScripMasterFTPFileInfo()", " InitializeNSEEQScripMasterFTPFileInfo() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " UpdateNSEEQScripMasterIncrementalFileInfo()", "UpdateNSEEQScripMasterIncrementalFileInfo() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks up one equity scrip by FT code and series bytes. The callee fills f_dsNSEDataInfo
        /// with the scrip's data and f_strScripKey with its key.
        /// </summary>
        public short GetNSEEQScrip(int f_nFTCode, byte[] f_btSeries , ref System.Data.DataSet f_dsNSEDataInfo , ref string f_strScripKey)
		{

			lock(m_objMRENSEEQScrip)
			{
				try
				{
					if ( -1 == m_objNSEScrip.GetNSEEQScrip(f_nFTCode , f_btSeries , ref f_dsNSEDataInfo , ref f_strScripKey))
					{
						return -1;
					}

				}
				catch(System.Exception)
				{
					return -1;
				}
			}
			return 0;
		}

        /// <summary>
        /// Overload that also takes a market type byte and fills a CTickerPlantNSEEQScripInfo
        /// object instead of a DataSet and key. An exception is logged before -1 is returned.
        /// </summary>
        public short GetNSEEQScrip(int f_nFTCode, byte[] f_btSeries, byte f_btMarketType, ref CTickerPlantNSEEQScripInfo f_objTickerPlantNSEEQScripInfo)
        {

            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQScrip(f_nFTCode, f_btSeries, f_btMarketType, ref f_objTickerPlantNSEEQScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQScrip()", "GetNSEEQScrip() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Asks the callee to fill f_objLinkListNSEFAOScripMaster with index scrips for f_nFTCode
        /// and the given portfolio. The call is made under the equity scrip lock.
        /// </summary>
        public short GetNSEFAOIDXScrip(int f_nFTCode, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSEFAOScripMaster)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    // The callee's return value is not inspected, so this wrapper returns -1 only
                    // when an exception is thrown. Otherwise it returns 0.
                    m_objNSEScrip.GetNSEFAOIDXScrip(f_nFTCode, f_objTickerPlantPortFolioInfo, ref f_objLinkListNSEFAOScripMaster);
                }
                catch (System.Exception objException)
                {
                    // The log entry names GetNSEEQScrip, so failures from this method appear under
                    // that name in CErrorLog.
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQScrip()", "GetNSEEQScrip() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the scrip-master linked list for every scrip in the given portfolio. The callee
        /// writes the list into f_objNSEEQScripMasterLinkList, and an exact -1 or an exception
        /// yields -1.
        /// </summary>
        public short GetNSEEQAllInfoLinkList(CTickerPlantPortFolioInfo f_objGetTickerPlantPortFolioInfo,
                                                         ref CLINKLIST f_objNSEEQScripMasterLinkList)
		{
			lock(m_objMRENSEEQScrip)
			{
				try
				{
					if ( -1 == m_objNSEScrip.GetNSEEQAllInfoLinkList( f_objGetTickerPlantPortFolioInfo, ref f_objNSEEQScripMasterLinkList))
					{
						return -1;
					}

				}
				catch(System.Exception objException)
				{
					CErrorLog.WriteLog("NSEDataInfo.cs" , " GetNSEEQAllInfoLinkList()" , "GetNSEEQAllInfoLinkList() Failed. Exception : " + objException.Message,10);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Builds a linked list of scrips from a list of FT codes, a series byte array and a user
		/// search symbol. All four values are passed unchanged to the callee, whose list is handed
		/// back by ref.
		/// </summary>
		public short GetNSEEQSectorInfoLinkList(System.Collections.ArrayList f_objFTCodeArrayList , 
                                                byte[] f_btSeries,
                                                string f_strUserSearchSymbol,
                                                ref CLINKLIST f_objNSEEQScripMasterLinkList)
		{
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQSectorInfoLinkList(f_objFTCodeArrayList, f_btSeries, f_strUserSearchSymbol, ref f_objNSEEQScripMasterLinkList))
                    {
                        return -1;
                    }

                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQSectorInfoLinkList()", "GetNSEEQSectorInfoLinkList() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
		}
        
        /// <summary>
        /// Fills f_strSymbolArraylist with equity symbols for f_strSeries from the callee. A -1
        /// from the callee is logged before returning, so both failure paths reach CErrorLog.
        /// </summary>
        public short GetNSEEQ_BESymbolforQuickWatch(string f_strSeries,ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQ_BESymbolforQuickWatch(f_strSeries, ref f_strSymbolArraylist))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQSymbolforQuickWatch()", "GetNSEEQSymbolforQuickWatch() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQ_BESymbolforQuickWatch()", "GetNSEEQ_BESymbolforQuickWatch() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;  
        }

        /// <summary>
        /// Debenture counterpart of GetNSEEQ_BESymbolforQuickWatch. The symbol list for f_strSeries
        /// comes back through the ref ArrayList, and both a -1 result and an exception are logged.
        /// </summary>
        public short GetNSEDebentures_BESymbolforQuickWatch(string f_strSeries, ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEDebentures_BESymbolforQuickWatch(f_strSeries, ref f_strSymbolArraylist))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebentures_BESymbolforQuickWatch()", "GetNSEDebentures_BESymbolforQuickWatch() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebentures_BESymbolforQuickWatch()", "GetNSEDebentures_BESymbolforQuickWatch() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Warrant counterpart of the quick-watch symbol lists, with the same locking and the same
        /// logging of both failure paths.
        /// </summary>
        public short GetNSEWarrant_BESymbolforQuickWatch(string f_strSeries, ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWarrant_BESymbolforQuickWatch(f_strSeries, ref f_strSymbolArraylist))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWarrant_BESymbolforQuickWatch()", "GetNSEWarrant_BESymbolforQuickWatch() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWarrant_BESymbolforQuickWatch()", "GetNSEWarrant_BESymbolforQuickWatch() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Preference-share counterpart of the quick-watch symbol lists, with the same locking and
        /// the same logging of both failure paths.
        /// </summary>
        public short GetNSEPreference_BESymbolforQuickWatch(string f_strSeries, ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEPreference_BESymbolforQuickWatch(f_strSeries, ref f_strSymbolArraylist))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEPreference_BESymbolforQuickWatch()", "GetNSEPreference_BESymbolforQuickWatch() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEPreference_BESymbolforQuickWatch()", "GetNSEPreference_BESymbolforQuickWatch() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Asks the callee's GetSymbolForCorporateInfo whether the symbol in f_btSymbol exists and
        /// passes the answer back in f_bIsSymbolExists. The return value tells only whether the
        /// lookup itself failed, not whether the symbol was found.
        /// </summary>
        public short GetNSESymbolForCorporateInfo(byte[] f_btSymbol, ref bool f_bIsSymbolExists)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetSymbolForCorporateInfo(f_btSymbol, ref f_bIsSymbolExists))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetSymbolForCorporateInfo()", "GetSymbolForCorporateInfo() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSESymbolForCorporateInfo()", "GetNSESymbolForCorporateInfo() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Looks up an equity scrip by group series and symbol. The CTickerPlantNSEEQScripInfo
        /// object is passed by value rather than by ref, so the caller sees the result only through
        /// changes the callee makes to that same object.
        /// </summary>
        public short GetNSEEQScripForQuickWatch(string f_strGroupSeries,string f_strSymbol,CTickerPlantNSEEQScripInfo f_objTickerPlantNSEEQScripInfo)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQScripForQuickWatch(f_strGroupSeries, f_strSymbol, f_objTickerPlantNSEEQScripInfo))
                    {
                        return -1;
                    }

                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQScripForQuickWatch()", "GetNSEEQScripForQuickWatch() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Resolves an equity symbol from a segment id, an instrument type and the requested FT
        /// code. The callee writes the symbol into f_strSymbol, and an exception is logged and
        /// reported as -1.
        /// </summary>
        public short GetNSEEQSymbol(int f_nSegmentId, int f_nInstrumentType, int f_nFTCodeRequested, 
                                    ref string f_strSymbol )
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQSymbol(f_nSegmentId, f_nInstrumentType, 
                                                    f_nFTCodeRequested, ref f_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQSymbol()", "GetNSEEQSymbol() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds symbol information for a shortcut chart from an FT code, a table name and a
        /// series. The callee writes the result into f_strSymbolInfo, and both a -1 result and an
        /// exception are logged.
        /// </summary>
        public short GetNSEEQSymbolInfoforShortcutChart(int f_nFTCode, string f_strTableName, string f_strSeries, ref string f_strSymbolInfo)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQSymbolInfoforShortcutChart(f_nFTCode, f_strTableName, f_strSeries, ref f_strSymbolInfo))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQSymbolInfoforShortcutChart()", " GetNSEEQSymbolInfoforShortcutChart() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQSymbolInfoforShortcutChart()", "GetNSEEQSymbolInfoforShortcutChart() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Reverse lookup from ISIN to equity series and symbol. Both ref strings are filled by the
        /// callee, and a -1 result or an exception returns -1 after logging.
        /// </summary>
        public short GetNSEEQSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQSymbolForISIN(f_strISIN, ref f_strSeries, ref f_strSymbol))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQSymbolForISIN()", " GetNSEEQSymbolForISIN() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQSymbolForISIN()", "GetNSEEQSymbolForISIN() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// ISIN to series and symbol through the CORPBONDBCAST lookup. It returns a single series
        /// and symbol pair through the two ref strings.
        /// </summary>
        public short GetNSECORPBONDBCASTSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSECORPBONDBCASTSymbolForISIN(f_strISIN, ref f_strSeries, ref f_strSymbol))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSECORPBONDBCASTSymbolForISIN()", " GetNSEEQSymbolForISIN() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSECORPBONDBCASTSymbolForISIN()", "GetNSECORPBONDBCASTSymbolForISIN() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Overload of the CORPBONDBCAST ISIN lookup that returns a list of symbols in
        /// f_objArrSymbolList instead of one series and symbol. Use it when one ISIN can map to
        /// several entries.
        /// </summary>
        public short GetNSECORPBONDBCASTSymbolForISIN(string f_strISIN, ref System.Collections.ArrayList f_objArrSymbolList)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSECORPBONDBCASTSymbolForISIN(f_strISIN, ref f_objArrSymbolList))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSECORPBONDBCASTSymbolForISIN()", " GetNSEEQSymbolForISIN() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSECORPBONDBCASTSymbolForISIN()", "GetNSECORPBONDBCASTSymbolForISIN() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// ISIN to series and symbol for debentures. It calls the callee's
        /// GetNSEDebentureSymbolForISIN, whose name differs only in singular form, and passes both
        /// ref strings through.
        /// </summary>
        public short GetNSEDebenturesSymbolForISIN(string f_strISIN, ref string f_strSeries, ref string f_strSymbol)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEDebentureSymbolForISIN(f_strISIN, ref f_strSeries, ref f_strSymbol))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebenturesSymbolForISIN()", " GetNSEDebenturesSymbolForISIN() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEDebenturesSymbolForISIN()", "GetNSEDebenturesSymbolForISIN() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills a CGetQuoteScripDataInfo for the scrip given by FT code and series under the
        /// shared lock. A -1 result and an exception are both logged and returned as -1, and
        /// success returns 0.
        /// </summary>
        public short GetNSEEQGetQuoteScripDataInfo(int f_nFTCode, string f_strSeries, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMRENSEEQScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEEQGetQuoteScripDataInfo(f_nFTCode, f_strSeries, ref f_objGetQuoteScripDataInfo))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQGetQuoteScripDataInfo()", " GetNSEEQGetQuoteScripDataInfo() Failed.", 10);
                        return -1;
                    }
                }
                catch (System.Exception objException)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEEQGetQuoteScripDataInfo()", "GetNSEEQGetQuoteScripDataInfo() Failed. Exception : " + objException.Message, 10);
                    return -1;
                }
            }
            return 0;
        }
	}
}
