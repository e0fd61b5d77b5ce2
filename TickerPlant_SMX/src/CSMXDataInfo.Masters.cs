using System;
using System.Collections;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_SMX
{
    /// <summary>
    /// The SMX FAO scrip master as the main program (046) keeps it, after the other FAO parts' master stores (GBOT's
    /// CGBOTDataInfo / CGBOTFAOScripInfo): the master file (SMXFAOScripMaster.dat) loaded into the contract store,
    /// downloaded full and incremental files read into a temporary list and merged, the merged store written back, and
    /// the expiry, strike, instrument and quick-watch queries over the contracts. Each contract's record number
    /// (m_nRecordNo) is its place in the master file. Methods return 0 on success and -1 on failure.
    /// </summary>
    public partial class CSMXDataInfo
    {
        private int m_nSMXFAOMaxLastUpdateTime;
        private int m_nTempSMXFAOMaxLastUpdateTime;
        private int m_nTempSMXFAOMinLastUpdateTime;
        private int m_nSMXFAOLastRecordNo;
        private readonly CLINKLIST m_objTempSMXFAOScripList = new CLINKLIST();

        private static string GetMastersFilePath(string f_strFileName)
        {
            string l_strFileNamePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            if (Directory.Exists(l_strFileNamePath) == false)
            {
                Directory.CreateDirectory(l_strFileNamePath);
            }
            return l_strFileNamePath + "\\" + f_strFileName;
        }

        public int GetSMXFAOMaxLastUpdateTime()
        {
            return m_nSMXFAOMaxLastUpdateTime;
        }

        public int GetTempSMXFAOMaxLastUpdateTime()
        {
            return m_nTempSMXFAOMaxLastUpdateTime;
        }

        public int GetTempSMXFAOMinLastUpdateTime()
        {
            return m_nTempSMXFAOMinLastUpdateTime;
        }

        /// <summary>0 when the size is a whole number of master records, else -1.</summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if (f_nFileSize % CGetSMXFAOScripFromFile.RECORD_SIZE == 0)
            {
                return 0;
            }
            CErrorLog.WriteLog(SMX_DATAINFO_FILE_NAME, "CheckFileSizeIntegrity()", "File size " + f_nFileSize + " is not a whole number of records.", 8);
            return -1;
        }

        /// <summary>
        /// Loads the master file into the contract store, each contract under its place in the file, and takes the
        /// newest update time of the records. A file not there yet is an empty master.
        /// </summary>
        public short InitialiseSMXScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST l_objSMXFAOScripList = new CLINKLIST();
            if (-1 == ReadMastersFile(f_strFileName, l_objSMXFAOScripList))
            {
                CErrorLog.WriteLog(SMX_DATAINFO_FILE_NAME, "InitialiseSMXScripMasterFileInfo()", "ReadMastersFile() Failed, File : " + f_strFileName, 8);
                return -1;
            }
            for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXScripInfo l_objInfo = (CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex);
                l_objInfo.m_objSMXFAOScripDetail.m_nRecordNo = l_nIndex + 1;
                if (-1 == m_objSMXFAOScripDetail.UpdateSMXFAOScripDetail(l_objInfo, ref m_nSMXFAOLastRecordNo))
                {
                    return -1;
                }
                m_nSMXFAOLastRecordNo = Math.Max(m_nSMXFAOLastRecordNo, l_nIndex + 1);
                m_nSMXFAOMaxLastUpdateTime = Math.Max(m_nSMXFAOMaxLastUpdateTime, l_objInfo.m_objSMXFAOScripDetail.m_nLastUpdateTime);
            }
            return 0;
        }

        /// <summary>
        /// Reads a downloaded (full or incremental) file into the temporary list that AddOrUpdateTempToMainSMXFAOScripFileInfo
        /// merges, and takes this file's newest and oldest update times (0 for an empty file).
        /// </summary>
        public short InitialiseSMXScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST l_objSMXFAOScripList = new CLINKLIST();
            if (-1 == ReadMastersFile(f_strFileName, l_objSMXFAOScripList))
            {
                CErrorLog.WriteLog(SMX_DATAINFO_FILE_NAME, "InitialiseSMXScripMasterFTPFileInfo()", "ReadMastersFile() Failed, File : " + f_strFileName, 8);
                return -1;
            }
            m_nTempSMXFAOMaxLastUpdateTime = 0;
            m_nTempSMXFAOMinLastUpdateTime = 0;
            for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXScripInfo l_objInfo = (CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex);
                int l_nLastUpdateTime = l_objInfo.m_objSMXFAOScripDetail.m_nLastUpdateTime;
                m_nTempSMXFAOMaxLastUpdateTime = Math.Max(m_nTempSMXFAOMaxLastUpdateTime, l_nLastUpdateTime);
                m_nTempSMXFAOMinLastUpdateTime = (l_nIndex == 0) ? l_nLastUpdateTime : Math.Min(m_nTempSMXFAOMinLastUpdateTime, l_nLastUpdateTime);
                m_objTempSMXFAOScripList.AddNode(l_objInfo);
            }
            return 0;
        }

        /// <summary>
        /// Merges the downloaded contracts into the store: a known contract is updated in place (keeping its record
        /// number), a new one gets the next record number. The temporary list is emptied.
        /// </summary>
        public short AddOrUpdateTempToMainSMXFAOScripFileInfo()
        {
            for (int l_nIndex = 0; l_nIndex < m_objTempSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXScripInfo l_objInfo = (CTickerPlantSMXScripInfo)m_objTempSMXFAOScripList.GetNode(l_nIndex);
                l_objInfo.m_objSMXFAOScripDetail.m_nRecordNo = 0;
                if (-1 == m_objSMXFAOScripDetail.UpdateSMXFAOScripDetail(l_objInfo, ref m_nSMXFAOLastRecordNo))
                {
                    CErrorLog.WriteLog(SMX_DATAINFO_FILE_NAME, "AddOrUpdateTempToMainSMXFAOScripFileInfo()", "UpdateSMXFAOScripDetail() Failed.", 8);
                    return -1;
                }
                m_nSMXFAOMaxLastUpdateTime = Math.Max(m_nSMXFAOMaxLastUpdateTime, l_objInfo.m_objSMXFAOScripDetail.m_nLastUpdateTime);
            }
            m_objTempSMXFAOScripList.DeleteAllNodes();
            return 0;
        }

        /// <summary>Writes every contract of the store into the master file at its record number.</summary>
        public short WriteSMXFAOScrip()
        {
            try
            {
                CLINKLIST l_objSMXFAOScripList = GetAllSMXFAOScrips();
                CGetSMXFAOScripFromFile l_objFile = CGetSMXFAOScripFromFile.GetObj_CGetSMXFAOScripFromFile();
                for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
                {
                    CTickerPlantSMXScripInfo l_objInfo = (CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex);
                    l_objFile.WriteStructureFromFileStream(l_objInfo.m_objSMXFAOScripDetail.m_nRecordNo, l_objInfo);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(SMX_DATAINFO_FILE_NAME, "WriteSMXFAOScrip()", l_objException.Message, 8);
                return -1;
            }
            return 0;
        }

        private static short ReadMastersFile(string f_strFileName, CLINKLIST f_objSMXFAOScripList)
        {
            string l_strFilePath = GetMastersFilePath(f_strFileName);
            if (!File.Exists(l_strFilePath))
            {
                return 0;
            }
            try
            {
                // Shared, so that the reader the master file keeps open for writing does not block the load.
                using (FileStream l_objStream = new FileStream(l_strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return CGetSMXFAOScripFromFile.ReadAllRecords(l_objStream, f_objSMXFAOScripList);
                }
            }
            catch (IOException l_objException)
            {
                CErrorLog.WriteLog(SMX_DATAINFO_FILE_NAME, "ReadMastersFile()", l_objException.Message, 8);
                return -1;
            }
        }

        private CLINKLIST GetAllSMXFAOScrips()
        {
            CLINKLIST l_objSMXFAOScripList = new CLINKLIST();
            m_objSMXFAOScripDetail.GetSMXFAODetailRecords(l_objSMXFAOScripList);
            return l_objSMXFAOScripList;
        }

        /// <summary>
        /// The instrument id the quick watch's instrument names stand for, as the other FAO masters number them
        /// (GBOT's GetExpiryDates): FUTURE 1, OPTION 2, SPREAD 3, SPOT 4; 0 for any other name.
        /// </summary>
        private static int GetInstrumentIdFromName(string f_strInstrument)
        {
            switch (f_strInstrument)
            {
                case "FUTURE": return 1;
                case "OPTION": return 2;
                case "SPREAD": return 3;
                case "SPOT": return 4;
            }
            return 0;
        }

        /// <summary>
        /// The expiry dates of the contracts with this display symbol (exactly, or starting with it; an empty symbol
        /// matches all when not exact) and instrument, options also of this option type; each date once.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
        {
            int l_nInstrumentId = GetInstrumentIdFromName(f_strInstrument);
            CLINKLIST l_objSMXFAOScripList = GetAllSMXFAOScrips();
            for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXFAOScripDetail l_objDetail = ((CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex)).m_objSMXFAOScripDetail;
                string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btDisplaySymbol);
                bool l_bSymbolMatch = f_bExactmatch ? l_strDisplaySymbol.Equals(f_strSymbol) : (f_strSymbol == "" || l_strDisplaySymbol.StartsWith(f_strSymbol));
                if (!l_bSymbolMatch || l_objDetail.m_nInstrumentId != l_nInstrumentId)
                {
                    continue;
                }
                if (l_nInstrumentId == 2 && CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btOptionType) != f_strOptionType)
                {
                    continue;
                }
                if (!f_nArrayExpiryDates.Contains(l_objDetail.m_nContractExpiry))
                {
                    f_nArrayExpiryDates.Add(l_objDetail.m_nContractExpiry);
                }
            }
            return 0;
        }

        /// <summary>The expiry dates of the contracts on this underlying, each once.</summary>
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
        {
            CLINKLIST l_objSMXFAOScripList = GetAllSMXFAOScrips();
            for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXFAOScripDetail l_objDetail = ((CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex)).m_objSMXFAOScripDetail;
                if (l_objDetail.m_nUnderlyingUniqueIdentifier == f_nIdentifierOfTheUnderLying && !f_nArrayExpiryDates.Contains(l_objDetail.m_nContractExpiry))
                {
                    f_nArrayExpiryDates.Add(l_objDetail.m_nContractExpiry);
                }
            }
            return 0;
        }

        /// <summary>
        /// The expiry dates of the futures (instrument id 1) on this underlying, each keyed by its date with the value
        /// { underlying id, first delivery date }, as the parity calculator's expiry check reads it. SMX contracts carry
        /// no delivery date in the master, so the second item is 0, which CCommonFunctions.CheckForExpiry reads as
        /// "by the expiry date only".
        /// </summary>
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedListExpiryDates)
        {
            CLINKLIST l_objSMXFAOScripList = GetAllSMXFAOScrips();
            for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXFAOScripDetail l_objDetail = ((CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex)).m_objSMXFAOScripDetail;
                if (l_objDetail.m_nUnderlyingUniqueIdentifier == f_nIdentifierOfTheUnderLying && l_objDetail.m_nInstrumentId == 1
                    && !f_nSortedListExpiryDates.Contains(l_objDetail.m_nContractExpiry))
                {
                    f_nSortedListExpiryDates.Add(l_objDetail.m_nContractExpiry, new object[] { f_nIdentifierOfTheUnderLying, 0 });
                }
            }
            return 0;
        }

        /// <summary>
        /// The strike prices (in the price unit, the stored strike / 100, as the other FAO masters list them) of the
        /// contracts with this display symbol, instrument, option type and expiry; each once.
        /// </summary>
        public short GetStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrice)
        {
            int l_nInstrumentId = GetInstrumentIdFromName(f_strInstrument);
            CLINKLIST l_objSMXFAOScripList = GetAllSMXFAOScrips();
            for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXFAOScripDetail l_objDetail = ((CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex)).m_objSMXFAOScripDetail;
                int l_nStrikePrice = l_objDetail.m_nStrikePrice / 100;
                if (CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btDisplaySymbol).Equals(f_strSymbol)
                    && l_objDetail.m_nInstrumentId == l_nInstrumentId
                    && l_objDetail.m_nContractExpiry == f_nExpiryDate
                    && CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btOptionType) == f_strOptionType
                    && !f_nArrayStrikePrice.Contains(l_nStrikePrice))
                {
                    f_nArrayStrikePrice.Add(l_nStrikePrice);
                }
            }
            return 0;
        }

        /// <summary>The instrument id of the contract under this store key; -1 when no contract has the key.</summary>
        public short GetInstrumentID(string f_strSMXKey, ref int f_nInstrumentID)
        {
            f_nInstrumentID = 0;
            CTickerPlantSMXScripInfo l_objInfo = new CTickerPlantSMXScripInfo();
            if (-1 == m_objSMXFAOScripDetail.GetSMXFAOScripDetail(f_strSMXKey, l_objInfo))
            {
                return -1;
            }
            f_nInstrumentID = l_objInfo.m_objSMXFAOScripDetail.m_nInstrumentId;
            return 0;
        }

        /// <summary>
        /// The contracts the quick watch's choice names (GBOT's GetGBOTFAOScripInfoForQuickWatch): the instrument id,
        /// the display symbol (exactly, or starting with it), the expiry (any when 0) and, for options, the option type
        /// and strike (any when 0). A request for one contract type (m_nContractType 0 or more) lists nothing.
        /// </summary>
        public short GetSMXFAOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListSMXFAOScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType >= 0)
            {
                return 0;
            }
            CLINKLIST l_objFiltered = new CLINKLIST();
            CLINKLIST l_objSMXFAOScripList = GetAllSMXFAOScrips();
            string l_strQSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            int l_nStrikePrice = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice * 100d);
            int l_nInstrumentId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
            for (int l_nIndex = 0; l_nIndex < l_objSMXFAOScripList.GetNoOfNodes(); l_nIndex++)
            {
                CTickerPlantSMXScripInfo l_objInfo = (CTickerPlantSMXScripInfo)l_objSMXFAOScripList.GetNode(l_nIndex);
                CTickerPlantSMXFAOScripDetail l_objDetail = l_objInfo.m_objSMXFAOScripDetail;
                string l_strDisplaySymbol = CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btDisplaySymbol);
                if (f_objTickerPlantPortFolioInfo.m_nExpiryDate != 0 && l_objDetail.m_nContractExpiry != f_objTickerPlantPortFolioInfo.m_nExpiryDate)
                {
                    continue;
                }
                bool l_bSymbolMatch = f_objTickerPlantPortFolioInfo.m_bExactStatus ? l_strDisplaySymbol.Equals(l_strQSymbol) : l_strDisplaySymbol.StartsWith(l_strQSymbol);
                if (!l_bSymbolMatch || l_objDetail.m_nInstrumentId != l_nInstrumentId)
                {
                    continue;
                }
                if (l_nInstrumentId == 2)
                {
                    if (CCommonFunctions.RemoveTrailingNullChar(l_objDetail.m_btOptionType) != l_strOptionType)
                    {
                        continue;
                    }
                    if (l_nStrikePrice != 0 && l_nStrikePrice != l_objDetail.m_nStrikePrice)
                    {
                        continue;
                    }
                }
                l_objFiltered.AddNode(l_objInfo);
            }
            f_objLinkListSMXFAOScripMaster = l_objFiltered;
            return 0;
        }

        /// <summary>The contracts a portfolio search or market depth names, chosen as the quick watch chooses them.</summary>
        public short GetSMXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListSMXFAOScripMaster)
        {
            CLINKLIST l_objFound = new CLINKLIST();
            if (-1 == GetSMXFAOScripInfoForQuickWatch(f_objTickerPlantPortFolioInfo, ref l_objFound))
            {
                return -1;
            }
            for (int l_nIndex = 0; l_nIndex < l_objFound.GetNoOfNodes(); l_nIndex++)
            {
                f_objLinkListSMXFAOScripMaster.AddNode(l_objFound.GetNode(l_nIndex));
            }
            return 0;
        }

        /// <summary>
        /// The Get Quote details of one contract (the master's lot, expiry, option type and record type); -1 when the
        /// master has no such contract.
        /// </summary>
        public short GetSMXFAOGetQuoteScripDataInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            CTickerPlantSMXScripInfo l_objInfo = new CTickerPlantSMXScripInfo();
            if (-1 == m_objSMXFAOScripDetail.GetSMXFAOScripDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, l_objInfo))
            {
                return -1;
            }
            CTickerPlantSMXFAOScripDetail l_objDetail = l_objInfo.m_objSMXFAOScripDetail;
            f_objGetQuoteScripDataInfo.m_nMarketLot = l_objDetail.m_nTradableLot;
            f_objGetQuoteScripDataInfo.m_nContractEndDate = l_objDetail.m_nContractExpiry;
            f_objGetQuoteScripDataInfo.m_btOptionType = (byte[])l_objDetail.m_btOptionType.Clone();
            f_objGetQuoteScripDataInfo.m_btInstrumentName = (byte[])l_objDetail.m_btRecordType.Clone();
            return 0;
        }
    }
}
