/*
 * Forwards IRD scrip master lookups to the m_objNCXIRDScripInfo object that the constructor
 * creates. Each wrapper turns that object's -1 failure code into ERROR and any other result into
 * SUCCESS. Results reach the caller only through the ref parameters. The temp min/max getters read
 * fields that UpdateScripMasterIncrementalFileInfo resets and recomputes, so they describe only
 * the most recent incremental file load.
 */
using System.Collections;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    public partial class CNCXScrip
    {
        #region Public Functions
        /// <summary>
        /// Only an exact -1 counts as failure, so any other return, including other negative
        /// values, is reported as SUCCESS. The ref info object holds whatever the wrapped lookup
        /// left in it.
        /// </summary>
        public short GetNCXIRDScrip(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXIRDScripInfo)
        {
            if (-1 == m_objNCXIRDScripInfo.GetNCXIRDScrip(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantNCXIRDScripInfo))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// The linked list is passed by reference, so the wrapped call may fill the caller's list
        /// or replace it with another.
        /// </summary>
        public short GetNCXIRDScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            if (-1 == m_objNCXIRDScripInfo.GetNCXIRDScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNCXIRDScripMaster))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// Both quick-watch symbol lists are filled into the caller's ArrayList by the wrapped
        /// object. No error is logged on failure.
        /// </summary>
        public short GetNCXIRDSymbolforQuickWatch(ref ArrayList f_strSymbolArrayList)
        {
            if (-1 == m_objNCXIRDScripInfo.GetNCXIRDSymbolforQuickWatch(ref f_strSymbolArrayList))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXFUTIRTSymbolforQuickWatch(ref ArrayList f_strSymbolArrayList)
        {
            if (-1 == m_objNCXIRDScripInfo.GetNCXFUTIRTSymbolforQuickWatch(ref f_strSymbolArrayList))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// Unlike the plain lookups above, this wrapper writes an error entry through CErrorLog
        /// before returning ERROR.
        /// </summary>
        public short GetNCXIRDContractTypeRecords(string f_strInstrumentName, ref CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            if (-1 == m_objNCXIRDScripInfo.GetContractTypeRecords(f_strInstrumentName, ref f_objLinkListNCXIRDScripMaster))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", "GetContractTypeRecords()", "GetNCXIRDGetQuoteScripDataInfo() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXIRDContractTypeRecordsWithSymbol(string f_strSymbol, string f_strInstrumentName, bool f_bExactmatch, ref CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            if (-1 == m_objNCXIRDScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_strInstrumentName, f_bExactmatch, ref f_objLinkListNCXIRDScripMaster))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetNCXIRDGetQuoteScripDataInfo() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// There are two overloads. This one selects by symbol, with an exact-match flag. The
        /// overload further down selects by FTCode and instrument and reaches a different
        /// GetExpiryDates on the same object.
        /// </summary>
        public short GetNCXIRDExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            if (-1 == m_objNCXIRDScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, ref f_strArraylistExpiryDates))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// Calls GetIRTExpiryDates rather than GetExpiryDates, with the same symbol and exact-match
        /// arguments.
        /// </summary>
        public short GetNCXIRTExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            if (-1 == m_objNCXIRDScripInfo.GetIRTExpiryDates(f_strSymbol, f_bExactmatch, ref f_strArraylistExpiryDates))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXIRDExpiryDates(int f_nFTCode, string f_strInstrument, ref ArrayList f_strArraylistExpiryDates)
        {
            if (-1 == m_objNCXIRDScripInfo.GetExpiryDates(f_nFTCode,f_strInstrument, ref f_strArraylistExpiryDates))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXIRDScrip(string f_strSymbol,  string f_strInstrument, int f_nExpiryDate, ref CTickerPlantNCXFAOScripInfo l_objTickerPlantNCXIRDScripInfo)
        {
            if (-1 == m_objNCXIRDScripInfo.GetNCXIRDScrip(f_strSymbol, f_strInstrument, f_nExpiryDate, ref l_objTickerPlantNCXIRDScripInfo))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        public short GetNCXIRDExpiryDateforStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, ref ArrayList f_nExpiryDateArrayList)
        {
            if (-1 == m_objNCXIRDScripInfo.GetNCXIRDExpiryDateforStrikePrice(f_strSymbol,f_strInstrument,f_strOptionType,f_strStrikePrice,ref f_nExpiryDateArrayList))
            {
                return ERROR;
            }
            return (SUCCESS);
        }

        /// <summary>
        /// Returned straight from the wrapped object, with no ERROR translation.
        /// </summary>
        public int GetNCXIRDMaxLastUpdateTime()
        {
            return m_objNCXIRDScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// These values are zero until UpdateScripMasterIncrementalFileInfo reads a FUTIRD record.
        /// Each such load sets them back to zero before scanning the file.
        /// </summary>
        public int GetNCXIRDTempMaxLastUpdateTime()
        {
            return m_nMaxIRDTempLastUpdatetime;
        }
        public int GetNCXIRDTempMinLastUpdateTime()
        {
            return m_nMinIRDTempLastUpdatetime;
        }

        /// <summary>
        /// Passes the wrapped object's code through unchanged, so callers see its own values rather
        /// than only SUCCESS or ERROR.
        /// </summary>
        public short CheckNCXIRDFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNCXIRDScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        public short GetNCXIRDGetQuoteScripDataInfo(int f_nFTCode, string f_strInstrument, int f_nExpiryDate, int f_nStrikePrice, string f_strOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objNCXIRDScripInfo.GetNCXIRDGetQuoteScripDataInfo(f_nFTCode, f_strInstrument, f_nExpiryDate, f_nStrikePrice, f_strOptionType, ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("NCXScripInfo.cs", " GetNCXIRDGetQuoteScripDataInfo()", " GetNCXIRDGetQuoteScripDataInfo() Failed.", LOG_ERROR);
                return ERROR;
            }
            return (SUCCESS);
        }

        #endregion // Public Functions
    }
}
