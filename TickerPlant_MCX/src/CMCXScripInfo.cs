/*
 * Wraps two scrip-master helpers, one for FAO lookups and one for Spot lookups. Each wrapper turns
 * a -1 helper result into ExceptionCodes.FAILURE and any other value into NO_EXCEPTION. The class
 * also runs its own queries on MCXFAOScripMaster and MCXSpotScripMaster through the shared
 * CDataLayer. UpdateScripMasterIncrementalFileInfo reads a file of fixed-size
 * tagInfoFeedMCXScripInfo records and, for each one, replaces the matching row in the table chosen
 * by the record header's InstrumentType. The two Initialize...ForSymbolSearch methods walk those
 * tables to fill the static symbol-description tree in CCommonFunctions; the FAO one also fills
 * the per-instance expiry hash that GetMCXFAOExpiryPositionForMktEye reads, so it must run before
 * positions can be found.
 */
using System;
using System.Collections;
using TickerPlant_Common;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace TickerPlant_MCX
{
    /// <summary>
    /// Keeps one FAO helper and one Spot helper for the life of the instance. The wrappers add no
    /// caching, so every call reaches the helper again. Queries written in this class share one
    /// reader field, so one instance must not run two of them at the same time.
    /// </summary>
    public class CMCXScripInfo
    {
        /// <summary>
        /// Receives every FAO lookup. The wrappers below compare its result with -1 only, so any
        /// other value, including other negative numbers, counts as success.
        /// </summary>
        private CMCXFAOScripInfo m_objMCXFAOScripInfo;
        /// <summary>
        /// Receives the Spot lookups; it is used the same way as the FAO helper, with -1 meaning
        /// failure.
        /// </summary>
        private CMCXSpotScripInfo m_objMCXSpotScripInfo;
        /// <summary>
        /// Taken from the static CDataLayer.DataLayer property when the instance is built. It is
        /// used by the queries written in this class, except one GetExpiryDates overload that
        /// fetches the property again into a local variable.
        /// </summary>
        private CDataLayer m_objDataLayer =  CDataLayer.DataLayer;
        public static int m_nFlag;
        /// <summary>
        /// One reader shared by the query methods of this class. Each method overwrites it, reads
        /// to the end, then closes and disposes it before returning. Two overlapping calls on the
        /// same instance would therefore close each other's reader.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Maps a key to an ArrayList of distinct expiry dates. The key is the instrument code
        /// alone, or the instrument code plus '_' and the option type. AddUpdateExpiryHashForMktEye
        /// fills it during InitializeFAOScripMasterFileInfoForSymbolSearch, and nothing in this
        /// class clears it, so a second initialization only adds dates that are not already there.
        /// </summary>
        private Hashtable m_objMCXFAOMktEyeExpirtHashTable = new Hashtable();
        /// <summary>
        /// These four values are reset to 0 at the start of UpdateScripMasterIncrementalFileInfo.
        /// The matching Get...TempMax/MinLastUpdateTime methods return them as they are.
        /// </summary>
        private int m_nMaxFAOTempLastUpdatetime;
        private int m_nMinFAOTempLastUpdatetime;
        private int m_nMaxSpotTempLastUpdatetime;
        private int m_nMinSpotTempLastUpdatetime;

        /// <summary>
        /// Both helpers are built here, so every wrapper below can call them without a null check.
        /// </summary>
        public CMCXScripInfo()
        {
            m_objMCXFAOScripInfo = new CMCXFAOScripInfo();
            m_objMCXSpotScripInfo = new CMCXSpotScripInfo();
        }
        //***************************Utility Functions************************************

        public int GetMCXFAOExpiryPositionForMktEye(string f_strSymbol,
                                                    int f_nExpirydate)
        {
            // The key must have the shape the initializer used: the instrument code alone for rows
            // whose option type is XX, otherwise the code, '_' and the option type. A key that was
            // never added gives null from the Hashtable indexer.
            ArrayList l_ListExpiry = ((ArrayList)(m_objMCXFAOMktEyeExpirtHashTable[f_strSymbol]));
            if (l_ListExpiry == null)
                return -1;
            // Sorts the stored list in place, so the hash keeps ascending order after the first
            // lookup, and IndexOf then gives the zero-based rank. Example: stored dates 300, 100,
            // 200 and f_nExpirydate 200 sort to 100, 200, 300, giving 1. A date not in the list
            // gives -1, the same value as an unknown key.
            l_ListExpiry.Sort();
            return l_ListExpiry.IndexOf(f_nExpirydate);


        }
       
        /// <summary>
        /// Like the other wrappers, this passes its arguments straight to the helper, which fills
        /// the caller's list through the ref parameter. A -1 from the helper is logged and returned
        /// as FAILURE; any other value becomes NO_EXCEPTION.
        /// </summary>
        public short GetMCXFAOScripInfoQuickWatch(string f_strinstrument,
                                                         ref  ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOSymbolQuickWatch(f_strinstrument,
                                                                     ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOSymbol() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }
        /// <summary>
        /// The helper fills the caller's ArrayList. This wrapper does not touch the list itself, so
        /// whether entries from an earlier use survive depends on the helper.
        /// </summary>
        public short GetMCXFAOStrikePrice(string f_strSymbol,
                                          string f_strInstrument,
                                          string f_strOptionType, int f_nExpiryDate,
                                          ref ArrayList f_nArrayStrikePrices)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOStrikePrice(f_strSymbol,
                                                                f_strInstrument,
                                                                f_strOptionType, f_nExpiryDate,
                                                                ref f_nArrayStrikePrices))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOSymbol() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Same argument shape as GetMCXFAOStrikePrice but routed to the helper's per-expiry
        /// lookup. Failure is again only the -1 result, which is logged before FAILURE is returned.
        /// </summary>
        public short GetMCXFAOStrikePriceForExpiryDate(string f_strSymbol,
                                                        string f_strInstrument,
                                                        string f_strOptionType, int f_nExpiryDate,
                                                        ref ArrayList f_ArrayListStrikePrice)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOStrikePriceForExpiryDate(f_strSymbol,
                                                                 f_strInstrument,
                                                                 f_strOptionType,
                                                                 f_nExpiryDate,
                                                                 ref f_ArrayListStrikePrice))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOSymbol() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }


        /// <summary>
        /// Finds one FAO contract by FTCode, underlying identifier, option-type bytes, expiry and
        /// strike, and writes it into the caller's object. Unlike the list wrappers it does not log
        /// on failure, so the caller must handle the FAILURE code.
        /// </summary>
        public short GetMCXFAOScripInfo(int f_nFTCode,
								    int f_nIdentifierOfTheUnderlying,
                                    byte[] f_btOptionType,
                                    int f_nExpiryDate,
                                    int f_nStrikePrice,
                                    ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {
            // The option type travels as raw bytes here, so the caller's byte encoding must match
            // what the helper compares against.
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOScripInfo(f_nFTCode,
													      f_nIdentifierOfTheUnderlying,
                                         				  f_btOptionType,
                                          				  f_nExpiryDate,
                                         				  f_nStrikePrice,
                                         				  ref f_objTickerPlantMCXScripInfo))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }
        
        //This function is used by STRategy Tracker Scripinfo
        public short GetMCXFAOScripInfoForStrategyTracker(int f_nFTCode,
                                    int f_nIdentifierOfTheUnderlying,
                                    byte[] f_btOptionType,
                                    int f_nExpiryDate,
                                    int f_nStrikePrice,
                                    ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {
            // Same arguments as GetMCXFAOScripInfo but sent to the helper's strategy-tracker
            // lookup; no log is written on failure.
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOScripInfoForStrategyTracker(f_nFTCode,
                                                              f_nIdentifierOfTheUnderlying,
                                                              f_btOptionType,
                                                              f_nExpiryDate,
                                                              f_nStrikePrice,
                                                              ref f_objTickerPlantMCXScripInfo))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }


        /// <summary>
        /// Overload that looks up by symbol and expiry instead of numeric identifiers. C# picks it
        /// by argument types, so a string first argument reaches this one.
        /// </summary>
        public short GetMCXFAOScripInfo(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOScripInfo(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantMCXScripInfo))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Spot contracts are found with only FTCode and instrument identifier; there are no
        /// expiry, strike or option-type arguments on this path.
        /// </summary>
        public short GetMCXSpotScripInfo(int f_nFTCode,
                                         int f_nInstrumentIdentifier,
                                         ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {
            if (-1 == m_objMCXSpotScripInfo.GetMCXSpotScripInfo(f_nFTCode,
                                                                f_nInstrumentIdentifier,
                                                                ref f_objTickerPlantMCXScripInfo))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }


        /// <summary>
        /// Fills a CLINKLIST with the FAO scrips matching the portfolio entry. Because the list is
        /// passed by ref, the helper may replace the list object as well as add to it.
        /// </summary>
        public short GetMCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                        ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOScripInfo(f_objTickerPlantPortFolioInfo,
                                                              ref f_objLinkListMCXFAOScripMaster))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// f_bExactStatus goes to the helper unchanged; how it narrows the match is decided there.
        /// </summary>
        public short GetMCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                           ref CLINKLIST f_objLinkListMCXFAOScripMaster, bool f_bExactStatus)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOScripInfo(f_objTickerPlantPortFolioInfo,
                                                              ref f_objLinkListMCXFAOScripMaster, f_bExactStatus))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Spot counterpart of the portfolio lookup; it returns the matching Spot scrips in the
        /// caller's list.
        /// </summary>
        public short GetMCXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                         ref CLINKLIST f_objLinkListMCXSpotScripMaster)
        {
            if (-1 == m_objMCXSpotScripInfo.GetMCXSpotScripInfo(f_objTickerPlantPortFolioInfo,
                                                                ref f_objLinkListMCXSpotScripMaster))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Returns the FAO symbol list through the ref list and logs under the GetMCXFAOScripInfo
        /// name when the helper gives -1.
        /// </summary>
        public short GetMCXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOSymbol(ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOSymbol() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Passes one symbol and collects the helper's commodity-overview entries for it in the
        /// caller's list.
        /// </summary>
        public short GetMCXFAOSymbolCommodityOverview(string f_strSymbol, ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOSymbolCommodityOverview(f_strSymbol,ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOSymbol() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Returns the Spot symbol list through the ref list and logs on a -1 result.
        /// </summary>
        public short GetMCXSpotScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objMCXSpotScripInfo.GetMCXSpotSymbol(ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXSpotScripInfo()", "GetMCXSpotSymbol() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Expiry dates for a symbol and instrument. f_bExactmatch is handed to the helper, which
        /// decides between a whole-value and a partial match.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument,
                                     ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objMCXFAOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }


        /// <summary>
        /// Collects the symbols the helper offers for option chains of one instrument.
        /// </summary>
        public short GetMCXSymbolForOptionChain(string f_strInstrument, ref ArrayList f_strSymbol)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXSymbolForOptionChain(f_strInstrument, ref f_strSymbol))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXSymbolForOptionChain()", "GetMCXSymbolForOptionChain() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Writes the underlying identifier found for FTCode, symbol and expiry into the ref int.
        /// On failure the int keeps whatever the helper left in it.
        /// </summary>
        public short GetMCXIdentifierForOptionChain(int f_nFtCode, string f_strSymbol, int f_nExpiryDate, ref int f_nIdentifierOfUnderlying)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXIdentifierForOptionChain(f_nFtCode, f_strSymbol, f_nExpiryDate, ref f_nIdentifierOfUnderlying))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXIdentifierForOptionChain()", "GetMCXIdentifierForOptionChain() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Collects expiry values for an instrument, symbol and option type; the helper fills the
        /// list.
        /// </summary>
        public short GetMCXExpiryDateForOptionChain(string f_strInstrument, string f_strSymbol, string f_strOptionType, ref ArrayList f_strExpiry)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXExpiryDateForOptionChain(f_strInstrument, f_strSymbol, f_strOptionType, ref f_strExpiry))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXExpiryDateForOptionChain()", "GetMCXExpiryDateForOptionChain() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Quick-watch lookup for an FAO contract by symbol and expiry; a -1 is returned as FAILURE
        /// without logging.
        /// </summary>
        public short GetMCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXScripInfo f_objTickerPlantScripInfo)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOQuickWatch(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantScripInfo))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }
        /// <summary>
        /// The strike price comes in as a string here, unlike the int strikes of the
        /// identifier-based lookups, and is passed on without parsing.
        /// </summary>
        public short GetMCXOptionQuickWatch(string f_strSymbol, int f_nExpiryDate,
                                      string f_strStrikePrice, string f_sOptionType, ref CTickerPlantMCXScripInfo f_objTickerPlantScripInfo)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXOptionQuickWatch(f_strSymbol, f_nExpiryDate,
                                                                  f_strStrikePrice, f_sOptionType, ref f_objTickerPlantScripInfo))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Spot quick-watch lookup by symbol alone.
        /// </summary>
        public short GetMCXSpotQuickWatch(string f_strSymbol, ref CTickerPlantMCXScripInfo f_objTickerPlantScripInfo)
        {
            if (-1 == m_objMCXSpotScripInfo.GetMCXSpotQuickWatch(f_strSymbol, ref f_objTickerPlantScripInfo))
            {
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Argument order differs from GetMCXFAOScripInfo: expiry and strike come before the
        /// option-type bytes here, so positional callers must follow this order.
        /// </summary>
        public short GetMCXFAOGetQuoteScripDataInfo(int f_nFTCode,
														   int f_nIdentifierOfTheUnderlying,
                                                           int f_nExpiryDate,
                                                           int f_nStrikePrice,
                                                           byte[] f_btOptionType,
                                                           ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOGetQuoteScripDataInfo(f_nFTCode,
                                                              f_nIdentifierOfTheUnderlying,
												      		   f_nExpiryDate,
                                                              f_nStrikePrice,
                                                              f_btOptionType,
                                                              ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXFAOGetQuoteScripDataInfo()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Asks the FAO helper for the symbol string of an FTCode and underlying identifier and
        /// returns it through the ref string.
        /// </summary>
        public short GetMCXSymbolForShortcutChart(int f_nFTCode,int f_nIdentifierUnderlying,ref string f_strSymbolInfo)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOSymbolForShortcutDataInfo(f_nFTCode, f_nIdentifierUnderlying, ref f_strSymbolInfo))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetMCXFAOGetQuoteScripDataInfo()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Tests whether a file size can hold only whole tagInfoFeedMCXScripInfo records. This is
        /// the precondition UpdateScripMasterIncrementalFileInfo depends on.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A default instance is built only so Marshal.SizeOf can report the unmanaged size of
            // one record.
            tagInfoFeedMCXScripInfo l_objInfoFeedMCXScripInfo = new tagInfoFeedMCXScripInfo();

            // Passes when the size is an exact multiple of the record size. For a 500-byte record,
            // 1500 passes and 1499 fails. A size of 0 also passes, since 0 % n is 0.
            if ((f_nFileSize % Marshal.SizeOf(l_objInfoFeedMCXScripInfo)) == 0)
            {
                return ExceptionCodes.NO_EXCEPTION;
            }
            else
            {
                return ExceptionCodes.FAILURE;
            }
        }

        /// <summary>
        /// Returns the largest nLstUTm in MCXFAOScripMaster, or 0.
        /// </summary>
        public int GetMCXFAOMaxLastUpdateTime()
        {
            string l_strQuery = "";
            int l_nMaxFAOLastUpdTime = 0;

            // MAX over the whole table yields one row. On an empty table that row holds NULL,
            // which the IsDBNull test skips, leaving the result at 0.
            l_strQuery = "select max(nLstUTm) as maxtime from MCXFAOScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

            // A null reader also yields 0, so the result alone does not tell an empty table from a
            // query that produced no reader.
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 requires the aggregated column to come back as a 32-bit integer.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxFAOLastUpdTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                // Closing here frees the shared field's reader before any other method reuses it.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            return l_nMaxFAOLastUpdTime;
        }

        /// <summary>
        /// Same steps as GetMCXFAOMaxLastUpdateTime, applied to MCXSpotScripMaster.
        /// </summary>
        public int GetMCXSpotMaxLastUpdateTime()
        {
            string l_strQuery = "";
            int l_nMaxSpotLastUpdTime = 0;

            // An empty table or a missing reader again leaves the result at its starting value of
            // 0.
            l_strQuery = "select max(nLstUTm) as maxtime from MCXSpotScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        l_nMaxSpotLastUpdTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            return l_nMaxSpotLastUpdTime;
        }

        /// <summary>
        /// Returns the stored field. It holds 0 after UpdateScripMasterIncrementalFileInfo has
        /// started.
        /// </summary>
        public int GetMCXFAOTempMaxLastUpdateTime()
        {
            return m_nMaxFAOTempLastUpdatetime;
        }

        public int GetMCXFAOTempMinLastUpdateTime()
        {
            return m_nMinFAOTempLastUpdatetime;
        }

        public int GetMCXSpotTempMaxLastUpdateTime()
        {
            return m_nMaxSpotTempLastUpdatetime;
        }

        public int GetMCXSpotTempMinLastUpdateTime()
        {
            return m_nMinSpotTempLastUpdatetime;
        }

        /// <summary>
        /// Fills the caller's list with the FAO contract-type records chosen by the helper.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            if (-1 == m_objMCXFAOScripInfo.GetContractTypeRecords(ref f_objLinkListMCXFAOScripMaster))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetContractTypeRecords()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }
        //This function will give the list of MCXFAOScripMaster which match the  InstrumentType,InstCode, and if f_bExactmatch is true ft code will also be matching with f_nftCode.
         public short GetContractTypeRecordsWithSymbol(string f_strSymbol,bool f_bExactmatch, string l_strInstrument, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            // The symbol, exact-match flag and instrument go to the helper unchanged, and matching
            // FAO rows come back in the caller's list.
            if (-1 == m_objMCXFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol,f_bExactmatch, l_strInstrument,ref f_objLinkListMCXFAOScripMaster))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        
        }


        //Function for FFUTM  portfolio scrip are given for f_objTickerPlantPortFolioInfo.
        public short GetMCXFFUTMScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            CLINKLIST f_objLinkListMCXFAOScripMaster1 = new CLINKLIST();
            // The portfolio entry is passed to the helper's GetContractTypeRecordsWith, and the
            // matching FAO rows come back in the caller's list.
            if (-1 == m_objMCXFAOScripInfo.GetContractTypeRecordsWith(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXFAOScripMaster))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetContractTypeRecordsWith()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }
            return ExceptionCodes.NO_EXCEPTION;
        }

        //It will return the list of expiry dates, based on the underlying scrip id found.
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
        {
            // Expiry dates for one underlying identifier, appended by the helper to an ArrayList.
            if (-1 == m_objMCXFAOScripInfo.GetExpiryDates(f_nIdentifierOfTheUnderLying, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        //It will return the list of expiry dates, based on the underlying scrip id found.
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedListExpiryDates)
        {
            // Same lookup as the ArrayList overload, but the helper fills a SortedList, which
            // orders its entries by key.
            if (-1 == m_objMCXFAOScripInfo.GetExpiryDates(f_nIdentifierOfTheUnderLying, ref f_nSortedListExpiryDates))
            {
                CErrorLog.WriteLog(@"MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                return ExceptionCodes.FAILURE;
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        /// <summary>
        /// Writes the FAO symbol for an FTCode and underlying identifier into the ref string; no
        /// log on failure.
        /// </summary>
        public short GetMCXFAOSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderLying, ref string f_strSymbol)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfTheUnderLying, ref f_strSymbol))
            {
                return ExceptionCodes.FAILURE;
            }
            else
            {
                return ExceptionCodes.NO_EXCEPTION;
            }
        }


        /// <summary>
        /// The ref output sits between the two inputs here, so callers must pass the symbol last.
        /// </summary>
        public short GetMCXFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying, string f_strSymbol)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfTheUnderLying, f_strSymbol))
            {
                return ExceptionCodes.FAILURE;
            }
            else
            {
                return ExceptionCodes.NO_EXCEPTION;
            }
        }
        /// <summary>
        /// Narrows the underlying lookup by option type, strike and expiry as well as FTCode and
        /// symbol; the result comes back through the last argument.
        /// </summary>
        public short GetMCXFAOIdentifierOfTheUnderlyingAndOptType(int f_nFTCode, string f_strSymbol, string f_strOptionType, int f_nStrikePrice, int l_nExpiryDate, ref int f_nIdentifierOfTheUnderLying)
        {
            if (-1 == m_objMCXFAOScripInfo.GetMCXFAOIdentifierOfTheUnderlyingAndOptType(f_nFTCode, f_strSymbol, f_strOptionType, f_nStrikePrice, l_nExpiryDate, ref f_nIdentifierOfTheUnderLying))
            {
                return ExceptionCodes.FAILURE;
            }
            else
            {
                return ExceptionCodes.NO_EXCEPTION;
            }
        }

        /// <summary>
        /// Finds the underlying identifier from symbol and expiry alone.
        /// </summary>
        public short GetIdentifierOfTheUnderlying(string f_strSymbol, int f_nExpiryDate, ref int f_nIdentifierUnderlying)
        {
            if (-1 == m_objMCXFAOScripInfo.GetIdentifierOfTheUnderlying(f_strSymbol, f_nExpiryDate, ref f_nIdentifierUnderlying))
            {
                return ExceptionCodes.FAILURE;
            }
            else
            {
                return ExceptionCodes.NO_EXCEPTION;
            }
        }

        /// <summary>
        /// Applies an incremental scrip-master file. Each record replaces the row with the same key
        /// in the FAO or Spot table: the row is deleted first, then inserted again.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            string l_strQuery = "";
            // Table names used by both the delete and the insert, so a rename must change them
            // here only.
            string l_strTableFAO = "MCXFAOScripMaster";
            string l_strTableSpot = "MCXSpotScripMaster";

            // The four temp time fields are cleared at the start of every call.
            m_nMaxFAOTempLastUpdatetime = 0;
            m_nMinFAOTempLastUpdatetime = 0;
            m_nMaxSpotTempLastUpdatetime = 0;
            m_nMinSpotTempLastUpdatetime = 0;

            l_strQuery = "";

            // A relative folder name, resolved against the process's current directory, so the
            // file location follows the working directory.
            string dt = "MarketViewTerminalMasters";


            // The folder is created when it is missing, so the FileStream calls below do not fail
            // on a missing directory.
            if (dt != null && !Directory.Exists(dt))
            {
                Directory.CreateDirectory(dt);
            }
            // Adds the separator so the name can be appended. For f_strFileName x.dat the path
            // becomes MarketViewTerminalMasters\x.dat.
            if (!dt.EndsWith(@"\"))
            {
                dt += @"\";
            }
            string l_strFileToName = dt + f_strFileName;

            // A missing file is created empty. The read loop then runs zero times and the method
            // returns NO_EXCEPTION without changing any table.
            if (!File.Exists(l_strFileToName))
            {
                FileStream l_objfileStreamTo1 = new FileStream(l_strFileToName, FileMode.CreateNew);
                l_objfileStreamTo1.Close();
            }
            // Opened read-only; the outer finally closes it even when a database call throws.
            FileStream l_objfileStreamTo = new FileStream(l_strFileToName, FileMode.Open, FileAccess.Read);
            try
            {

            // One buffer, sized to the unmanaged layout of a record, is reused for every record.
            Byte[] lByte = new Byte[Marshal.SizeOf(typeof(tagInfoFeedMCXScripInfo))];
            // Each pass reads up to one record. The loop goes on for any positive count, so it
            // relies on the file size being a whole multiple of the record size, as
            // CheckFileSizeIntegrity tests.
            while (l_objfileStreamTo.Read(lByte, 0, lByte.Length) > 0)
            {
               tagInfoFeedMCXScripInfo l_objInfoFeedMCXScripInfo = new tagInfoFeedMCXScripInfo();

               // Unmanaged memory for one record is allocated on each pass; the inner finally
               // frees it.
               IntPtr l_lnResult = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objInfoFeedMCXScripInfo));
               try
               {

                      // The raw bytes are copied into unmanaged memory so PtrToStructure can
                      // rebuild the struct from its marshaling layout. This is how the fixed-width
                      // fields become the values read below.
                      Marshal.Copy(lByte, 0, l_lnResult, Marshal.SizeOf(l_objInfoFeedMCXScripInfo));

                var l_objObject = Marshal.PtrToStructure(l_lnResult, l_objInfoFeedMCXScripInfo.GetType());

                l_objInfoFeedMCXScripInfo = (tagInfoFeedMCXScripInfo)l_objObject;

                // Releases anything the marshaler allocated for the struct's fields inside the
                // block. The managed copy returned by PtrToStructure is not affected.
                Marshal.DestroyStructure(l_lnResult, l_objInfoFeedMCXScripInfo.GetType());
            
                                // Header InstrumentType 1 sends the record to the FAO table and 2
                                // to the Spot table. Deleting before inserting replaces a row with
                                // the same key instead of adding a second one.
                                if (1 == l_objInfoFeedMCXScripInfo.InfoFeedMsgHeader.InstrumentType)
                                {
                                          // FAO rows are keyed by FTCode, instrument name,
                                          // original expiry, strike, option type and instrument
                                          // code, so a record that differs in any of these is kept
                                          // as a separate row. Text values drop trailing NUL
                                          // characters of their fixed-width fields and double any
                                          // single quote before going into the literal.
                                          l_strQuery = "delete from  " + l_strTableFAO + " where nFTCode  = " + l_objInfoFeedMCXScripInfo.ScripDetail.FTCode +
                                                       " and sInstName = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentName) +
                                                       "' and nOrgExDt = " + l_objInfoFeedMCXScripInfo.ScripDetail.OriginalExpiryDate + " and nStkPrice = " + l_objInfoFeedMCXScripInfo.ScripDetail.StrikePrice +
                                       " and sOptType = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.OptionType) + "' and sInstCode = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentCode) + "'";
                                }
                                else if (2 == l_objInfoFeedMCXScripInfo.InfoFeedMsgHeader.InstrumentType)
                                {
                                          // Spot rows are keyed by FTCode and instrument code
                                          // only, so a new record with the same pair replaces the
                                          // old row.
                                          l_strQuery = "delete from  " + l_strTableSpot + " where nFTCode = " + l_objInfoFeedMCXScripInfo.ScripDetail.FTCode +
                                                 " and sInstCode = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentCode) + "'";
                                }
                                // The delete returns no rows, so any reader it yields is closed
                                // and disposed at once, before the insert runs.
                                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);


                                if (null != m_objDataReader)
                                {
                                m_objDataReader.Close();
                                m_objDataReader.Dispose();
                                }

                                    // Built once for both tables, so both must have the same
                                    // columns after the seven leading values, in exactly this
                                    // order. The insert names no columns and SQL matches values by
                                    // position. Numbers are written bare and text is wrapped in
                                    // single quotes.
                                    string l_strValues = l_objInfoFeedMCXScripInfo.ScripDetail.FTCode +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentIdentifier +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentCode) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.MCXInstrumentType +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.PermitTrading +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.ContractStartDate +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.LastTradingDate +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.LotSize +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.TickSize +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentDescription) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.DeliveryStartDate +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.DeliveryEndDate +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.IndexFlag +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.DefaultIndex +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.GroupIndex +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.FeedFlag +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.LastModifiedDate +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullChar(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentDeleted) +
                                                  "','" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentInfo) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.MinimumLot +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.TenderPeriodStartDate +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.TenderPeriodEndDate +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.CommodityGroup) +
                                                  "','" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.NameofUnderlyingCommodity) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.IdentifieroftheUnderlying +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.InstrumentName) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.OriginalExpiryDate +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.StrikePrice +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.OptionType) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.CALevel +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.PriceQuoteUnit) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.PriceQuoteQuantity +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.TermsofDailyPriceRange +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.DailyPriceRange +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.TenderPeriodIndicator +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.SettlementMethod +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.TermsofMargin +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.MarginRate +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.BasePrice +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.MaximumSingleTransactionQuantity +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.MaximumSingleTransactionValue +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.NearMonthInstrumentIdentifier +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.FarMonthInstrumentIdentifier +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.TradingUnit) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.TradingUnitFactor +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.DeliveryUnit) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.PriceNumerator +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.Specification) +
                                                  "'," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.PriceDenominator +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.GeneralNumerator +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.GeneralDenominator +
                                                  "," +
                                                  l_objInfoFeedMCXScripInfo.ScripDetail.LastUpdateTime +
                                                  ",'" +
                                                  CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedMCXScripInfo.ScripDetail.ContractMonth) +
                                                  "'";

                                    // The first seven values are feed type MCX, transaction code
                                    // ADD_SCRIP, the table's eInstrumentType, 0, the header
                                    // MsgTimeStamp, a one-space string and 0. The record values
                                    // follow.
                                    if (1 == l_objInfoFeedMCXScripInfo.InfoFeedMsgHeader.InstrumentType)
                                    {
                                        l_strQuery = "insert into " + l_strTableFAO + "  values(" + (int)eFeedType.MCX + "," + (int)eTransactionCodes.ADD_SCRIP +
                                                     "," + (int)eInstrumentType.FAO + "," + 0 + "," + l_objInfoFeedMCXScripInfo.InfoFeedMsgHeader.MsgTimeStamp +
                                                    ",' '," + 0 + "," + l_strValues + " )";
                                    }
                                    else if (2 == l_objInfoFeedMCXScripInfo.InfoFeedMsgHeader.InstrumentType)
                                    {
                                        l_strQuery = "insert into " + l_strTableSpot + "  values(" + (int)eFeedType.MCX + "," + (int)eTransactionCodes.ADD_SCRIP +
                                               "," + (int)eInstrumentType.SPOT + "," + 0 + "," + l_objInfoFeedMCXScripInfo.InfoFeedMsgHeader.MsgTimeStamp +
                                              ",' '," + 0 + "," + l_strValues + " )";
                                    }


                                // Runs the insert. If it throws, the loop ends, the finally blocks
                                // free the memory and close the file, and rows already written
                                // stay in the tables.
                                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

                                if (null != m_objDataReader)
                                {
                                    m_objDataReader.Close();
                                    m_objDataReader.Dispose();
                                }

               }
               finally
               {
               // The unmanaged block is freed once per record, even when a statement throws.
               Marshal.FreeCoTaskMem(l_lnResult);
               }
            }
            }
            finally
            {
            // The stream is closed once the loop finishes or an exception leaves it.
            l_objfileStreamTo.Close();
            }

            // Reached once every record is processed; no count of applied records is returned.
            return ExceptionCodes.NO_EXCEPTION;
        }

        //Function to initialize data for ms search.
        public short InitializeFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            // The text of the one query this method runs.
            string l_strQuery = "";

            // The file only decides whether the method runs: when it is missing, nothing is
            // indexed and success is still returned. The data itself is read from
            // MCXFAOScripMaster, not from the file.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                return ExceptionCodes.NO_EXCEPTION;
            }

            String l_strScripIdentifierLocal = "";
            String l_strDescBuffer = "";
            int l_nExpiryDate, l_nFtCode;
            int l_nExpiryDate2 = 0;
            int l_nStrikePrice2 = 0;
            String l_strInstCode;

            // Every row is read, expired or not; the expiry check below decides which rows are
            // indexed.
            l_strQuery = "select * from MCXFAOScripMaster  ";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // GetInt32 throws on NULL, so these four columns must hold integers in every
                    // row.
                    l_nFtCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    int l_nIdntUnder = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIdntUnder"));
                    l_nExpiryDate2 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt"));
                    l_nStrikePrice2 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    l_strInstCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();

                    // Builds the scrip identifier from feed type, FAO, FTCode, underlying, expiry,
                    // strike and option-type bytes. A -1 stops the whole scan with FAILURE, and
                    // entries already added to the tree and hash stay there.
                    if (-1 == CMCXFAOScripInfo.CreateKey((int)eFeedType.MCX, (int)eInstrumentType.FAO, l_nFtCode, l_nIdntUnder, l_nExpiryDate2, l_nStrikePrice2,
                                                      Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), ref l_strScripIdentifierLocal))
                    {
                        CErrorLog.WriteLog(@"MCXScripInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()", "CMCXTouchlineDetail.CreateKey() Failed.", 6);
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return ExceptionCodes.FAILURE;
                    }

                    // The status starts at 1, and a row is indexed only when CheckForExpiry leaves
                    // it at 1.
                    short l_nExpiryStatus = 1;
                    int l_nCurrDate = -1;

                    CCommonFunctions.CheckForExpiry((int)eFeedType.MCX,
                                                     l_nExpiryDate2, ref l_nExpiryStatus);

                    if (l_nExpiryStatus == 1)
                    {
                        String l_strSymbolID = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstName")).ToString().Trim();

                        String l_strInstumentCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstcode")).ToString().Trim();
                        String l_strID = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim();

                        // Only rows whose instrument name is FUTCOM or FUTIDX get three rolling
                        // descriptors. For instrument code abc these are ABC NEAR.MCX, ABC
                        // NEXT.MCX and ABC FAR.MCX, each mapped to the row's key, '@@1:' and the
                        // numeric eExpiryType value.
                        if (l_strSymbolID == "FUTCOM" || l_strSymbolID == "FUTIDX")
                        {
                            // The tree is a static member and may be null. In that case the
                            // descriptors are skipped, but the expiry hash below is still filled.
                            if (null != CCommonFunctions.m_objSymbolDescrAllCommodity)
                            {
                                l_strDescBuffer = l_strInstCode + " NEAR.MCX";
                                // Several contracts with the same instrument code produce the same
                                // three descriptors, so which key each descriptor ends up holding
                                // depends on AddOrUpdateNode and on row order.
                                CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(l_strDescBuffer.ToUpper(), l_strScripIdentifierLocal + "@@" + 1 + ":" + (short)eExpiryType.NEAR);

                                l_strDescBuffer = l_strInstCode + " NEXT.MCX";
                                CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(l_strDescBuffer.ToUpper(), l_strScripIdentifierLocal + "@@" + 1 + ":" + (short)eExpiryType.NEXT);

                                l_strDescBuffer = l_strInstCode + " FAR.MCX";
                                CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(l_strDescBuffer.ToUpper(), l_strScripIdentifierLocal + "@@" + 1 + ":" + (short)eExpiryType.FAR);

                            }
                        }

                        // Rows whose option type is not XX are keyed as code_opttype; for example,
                        // abc with CE gives abc_CE, while an XX row gives abc. Lookups in
                        // GetMCXFAOExpiryPositionForMktEye must build the same form.
                        if (l_strID != "XX")
                        {
                            AddUpdateExpiryHashForMktEye(l_strInstumentCode + "_" + l_strID, l_nExpiryDate2);
                        }
                        else
                        {
                            AddUpdateExpiryHashForMktEye(l_strInstumentCode, l_nExpiryDate2);
                        }
                    }

                }

                // Reached after the last row; the reader is released so the shared field is free
                // for the next query.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return ExceptionCodes.NO_EXCEPTION;
        }

        //pass symbol_opttype as f_strSymbol
        private void AddUpdateExpiryHashForMktEye(string f_strSymbol, int f_nExpiryDate)
        {
             // A new key gets a one-element list. For an existing key the date is added only when
             // absent, so each list holds distinct dates in arrival order until
             // GetMCXFAOExpiryPositionForMktEye sorts it.
             if (!(m_objMCXFAOMktEyeExpirtHashTable.Contains(f_strSymbol)))
             {
                 ArrayList l_ListExpiry = new ArrayList();
                 l_ListExpiry.Add(f_nExpiryDate);

                 m_objMCXFAOMktEyeExpirtHashTable.Add(f_strSymbol, l_ListExpiry);
             }
             else
             {
                 ArrayList l_ListExpiry = ((ArrayList)(m_objMCXFAOMktEyeExpirtHashTable[f_strSymbol]));
                 // Contains compares the boxed ints by value, so the same date read from two rows
                 // is stored once.
                 if (!l_ListExpiry.Contains(f_nExpiryDate))
                 {
                     l_ListExpiry.Add(f_nExpiryDate);
                 }
             }
        }

        //For live search instrument search
        public short InitializeSpotScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            string l_strQuery = "";

            // As in the FAO initializer, a missing file skips the scan and still returns success.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                return ExceptionCodes.NO_EXCEPTION;
            }

            string l_strDescBuffer="";
            string l_strIdentifierInfoLocal="";
            string l_strInstCode= "";
            int l_nInstIdnt;


            l_strQuery = "select * from MCXSpotScripMaster  ";

            // Reads every Spot row; unlike the FAO initializer, there is no expiry filter.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    l_nInstIdnt = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstIdnt"));
                    int l_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    // Builds the Spot identifier from FTCode and instrument identifier. A -1
                    // aborts the scan with FAILURE, and descriptors already added stay in the
                    // tree.
                    if (-1 == CMCXSpotScripInfo.CreateKey((int)eInstrumentType.SPOT, (int)eInstrumentType.SPOT, l_nFTCode, l_nInstIdnt, ref l_strIdentifierInfoLocal))
                    {
                        CErrorLog.WriteLog(@"MCXScripInfo.cs", " AddOrUpdateMCXSpotScrip()", " CreateKey() Failed.", 6);
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();

                        return ExceptionCodes.FAILURE;
                    }

                    l_strInstCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim();

                    // Rows with an empty instrument code add no descriptor. Others map the
                    // upper-cased code plus .MCX to the key plus '@@1'; code abc gives ABC.MCX.
                    if (l_strInstCode != "")
                    {
                        l_strDescBuffer = l_strInstCode + ".MCX";
                        if (null != CCommonFunctions.m_objSymbolDescrAllCommodity)
                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(l_strDescBuffer.ToUpper(), l_strIdentifierInfoLocal + "@@" + 1);
                    }
                }

                // Releases the shared reader once all rows are read.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return ExceptionCodes.NO_EXCEPTION;
        }
        
        //Gets the Expiry dates from the master table using underlying, optiontype
        //and exact match option.
        public short GetExpiryDates(string f_strInstumentName, string f_strOptionType, string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // Holds the SELECT built below for the chosen match mode.
            string l_strQuery = "";

            // An empty option type becomes XX, so a caller who passes no option type gets the rows
            // stored with XX.
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (l_strOptionType == "")
            {
                l_strOptionType = "XX";
            }

            // A null name becomes empty, and single quotes are doubled so the name stays inside
            // its literal.
            string l_strInstumentName = (f_strInstumentName ?? "").Replace("'", "''");

            // With f_strSymbol AB, exact mode matches only AB, because LIKE without a wildcard
            // compares the whole value. The other mode adds '%' and also matches ABC. The option
            // type is matched with LIKE in both modes.
            if (true == f_bExactmatch)
            {
                l_strQuery = "select Distinct(nOrgExDt) as nOrgExDt from MCXFAOScripMaster" +
                           " where " +
                           " sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +
                           "' and sopttype like '" + l_strOptionType + "' AND sInstName = '" + l_strInstumentName + "'";
            }
            else
            {
                l_strQuery = "select Distinct(nOrgExDt) as nOrgExDt from MCXFAOScripMaster" +
                           " where " +
                           " sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +
                           "%' and sopttype like '" + l_strOptionType + "' AND sInstName = '" + l_strInstumentName + "'";
            }

            // The result goes into the shared reader field, so this overload must not run while
            // another query on the same instance is reading.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(l_strQuery);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // Dates are appended to the caller's list without clearing it first. A null
                    // reader leaves the list unchanged, and the method still returns NO_EXCEPTION.
                    f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nOrgExDt")));
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return ExceptionCodes.NO_EXCEPTION;
        }

        //Gets the Expiry dates from the master table using underlying, optiontype
        //and exact match option.
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates, ref ArrayList f_nArrayDeliverStartDate)
        {
            // This overload uses its own local reader and data-layer reference instead of the
            // shared fields.
            string l_strQuery = null;
            CDataLayer l_objDataLayer = CDataLayer.DataLayer;
            if (true == f_bExactmatch)
            {
                // DISTINCT applies to the pair of expiry and delivery start, so one expiry appears
                // once for each different delivery start date. Only rows with option type XX are
                // searched, and the exact flag chooses a whole or prefix match on sInstCode as in
                // the overload above.
                l_strQuery = "select Distinct(nOrgExDt) as nOrgExDt,nDelvStDt as nDelvStDt from MCXFAOScripMaster" +
                           " where " +
                           " sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +
                           "' AND sOptType = 'XX'";
            }
            else
            {
                l_strQuery = "select Distinct(nOrgExDt) as nOrgExDt,nDelvStDt as nDelvStDt from MCXFAOScripMaster" +
                           " where " +
                           " sInstCode Like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) +
                           "%' and sOptType = 'XX'";
            }

            // Executed through the locally fetched CDataLayer, which leaves m_objDataReader
            // untouched.
            OleDbDataReader l_objOleDbDataReader = (OleDbDataReader)l_objDataLayer.ExecuteQuery(l_strQuery);

            if (null != l_objOleDbDataReader)
            {
                while (l_objOleDbDataReader.Read())
                {
                    // Both lists grow together, so index i in each comes from the same row.
                    // Callers must pass lists of equal starting length to keep that pairing.
                    f_nArrayExpiryDates.Add(l_objOleDbDataReader.GetInt32(l_objOleDbDataReader.GetOrdinal("nOrgExDt")));
                    f_nArrayDeliverStartDate.Add(l_objOleDbDataReader.GetInt32(l_objOleDbDataReader.GetOrdinal("nDelvStDt")));
                }

                l_objOleDbDataReader.Close();
                l_objOleDbDataReader.Dispose();
            }

            // NO_EXCEPTION is returned even when no reader came back, in which case both lists
            // stay as they were.
            return ExceptionCodes.NO_EXCEPTION;
        }
    }
}
