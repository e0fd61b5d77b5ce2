using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// This Class is utilize for getting the scrip related information.
    /// </summary>
    public class CACEScripInfo
    {
        /// <summary>
        /// Holds the main FAO master used by the lookups, writes and update-time queries.
        /// </summary>
        private CACEFAOScripInfo m_objACEFAOScripInfo;
        /// <summary>
        /// A separate instance holds the temporary master from the download folder, so its hash
        /// tables and update times stay apart from the main master.
        /// </summary>
        private CACEFAOScripInfo m_objTempACEFAOScripInfo;
        

        /// <summary>
        /// Constructor
        /// </summary>
        public CACEScripInfo()
        {
            m_objACEFAOScripInfo = new CACEFAOScripInfo();
            m_objTempACEFAOScripInfo = new CACEFAOScripInfo();
        }

        /// <summary>
        /// Taking tagInfoFeedACEScripInfo to CTickerPlantACEScripInfo(Structure to Class)
        /// </summary>
        /// <param name="f_stInfoFeedACEScripinfo">It specifies tagInfoFeedACEScripInfo type of structure object.</param>
        /// <param name="f_objTickerPlantACEScripInfo">It specifies CTickerPlantACEScripInfo type of class object.</param>
        /// <returns>It returns Zero.</returns>
        private short ConvertStructToClassInfo(tagInfoFeedACEScripInfo f_stInfoFeedACEScripinfo, CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            // The header and detail objects inside the target must already exist, because this
            // method fills their fields and does not create them.
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy throws if either the source or the destination holds fewer than the
            // 12 bytes copied, so both version arrays must be at least that long.
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedACEScripinfo.ScripDetail.FTCode;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nSecurityType = f_stInfoFeedACEScripinfo.ScripDetail.SecurityType;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate = f_stInfoFeedACEScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nStrikePrice = f_stInfoFeedACEScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nBasePrice = f_stInfoFeedACEScripinfo.ScripDetail.BasePrice;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTradingLot = f_stInfoFeedACEScripinfo.ScripDetail.TradingLot;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractStartDate = f_stInfoFeedACEScripinfo.ScripDetail.ContractStartDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractEndDate = f_stInfoFeedACEScripinfo.ScripDetail.ContractEndDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderStartDate = f_stInfoFeedACEScripinfo.ScripDetail.TenderStartDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderEndDate = f_stInfoFeedACEScripinfo.ScripDetail.TenderEndDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceTick = f_stInfoFeedACEScripinfo.ScripDetail.PriceTick;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryStartDate = f_stInfoFeedACEScripinfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryEndDate = f_stInfoFeedACEScripinfo.ScripDetail.DeliveryEndDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nSecurityType = f_stInfoFeedACEScripinfo.ScripDetail.SecurityType;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMarginType = f_stInfoFeedACEScripinfo.ScripDetail.InitialMarginType;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMargin = f_stInfoFeedACEScripinfo.ScripDetail.InitialMargin;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMarginPercentage = f_stInfoFeedACEScripinfo.ScripDetail.InitialMarginPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMargin = f_stInfoFeedACEScripinfo.ScripDetail.LongMargin;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryStartDate = f_stInfoFeedACEScripinfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCSBenefit = f_stInfoFeedACEScripinfo.ScripDetail.CSBenefit;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCSBenefitPercentage = f_stInfoFeedACEScripinfo.ScripDetail.CSBenefitPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryMargin = f_stInfoFeedACEScripinfo.ScripDetail.DeliveryMargin;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage = f_stInfoFeedACEScripinfo.ScripDetail.DeliveryMarginPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMargin = f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMargin;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled = f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMarginEnabled;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod = f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMarginMethod;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage = f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMarginPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMargin = f_stInfoFeedACEScripinfo.ScripDetail.AdditionalMargin;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled = f_stInfoFeedACEScripinfo.ScripDetail.AdditionalMarginEnabled;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage = f_stInfoFeedACEScripinfo.ScripDetail.AdditionalMarginPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAddMarginMethod = f_stInfoFeedACEScripinfo.ScripDetail.AddMarginMethod;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMarginEnabled = f_stInfoFeedACEScripinfo.ScripDetail.LongMarginEnabled;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMargin = f_stInfoFeedACEScripinfo.ScripDetail.ShortMargin;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginEnabled = f_stInfoFeedACEScripinfo.ScripDetail.ShortMarginEnabled;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginMethod = f_stInfoFeedACEScripinfo.ScripDetail.ShortMarginMethod;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginPercentage = f_stInfoFeedACEScripinfo.ScripDetail.ShortMarginPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginMethod = f_stInfoFeedACEScripinfo.ScripDetail.CashMarginMethod;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginPercentage = f_stInfoFeedACEScripinfo.ScripDetail.CashMarginPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMargin = f_stInfoFeedACEScripinfo.ScripDetail.CashMargin;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginEnabled = f_stInfoFeedACEScripinfo.ScripDetail.CashMarginEnabled;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforAllClient = f_stInfoFeedACEScripinfo.ScripDetail.LimitforAllClient;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient = f_stInfoFeedACEScripinfo.ScripDetail.LimitforOnlyAllClient;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn = f_stInfoFeedACEScripinfo.ScripDetail.LimitforOnlyAllOwn;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitperClientAccount = f_stInfoFeedACEScripinfo.ScripDetail.LimitperClientAccount;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitperOwnAccount = f_stInfoFeedACEScripinfo.ScripDetail.LimitperOwnAccount;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nMultiplier = f_stInfoFeedACEScripinfo.ScripDetail.Multiplier;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceBandPercentage = f_stInfoFeedACEScripinfo.ScripDetail.PriceBandPercentage;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedACEScripinfo.ScripDetail.LastUpdateTime;
            
            // Every fixed-width text field below is copied by byte count. Each source and
            // destination array must be at least as long as its count, or BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.SecurityTypeNAme, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityTypeNAme, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.SecurityId, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityId, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.CommodityGroup, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btCommodityGroup, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.UniqueIdentifier, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.ContractDescription, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btContractDescription, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.QuotationUnit, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btQuotationUnit, 0, 31);
            // The option type field is only 3 bytes wide, unlike the 31-byte text fields around
            // it.
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.TradingUnit, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btTradingUnit, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.AuctionSeries, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btAuctionSeries, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.NearMonthContract, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btNearMonthContract, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.BaseDeliveryCenter, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btBaseDeliveryCenter, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.FarMonthContract, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btFarMonthContract, 0, 31);

            // Always returns 0; no field is validated during the copy.
            return 0;
        }

        /// <summary>
        /// It Reads the Scrip Master Information from the Master File and Stores them in a Linked List object.
        /// </summary>
        /// <param name="f_strFileName">It specifies file name.</param>
        /// <param name="f_objACEScripMasterList">It specifies CLINKLIST type of object.</param>
        /// <returns>It returns Zero.</returns>
        public short GetACEScripMasterFileInfo(string f_strFileName, CLINKLIST f_objACEScripMasterList)
        {
            FileStream l_objFileStreamReader;
            FileStream l_objFileStreamWriter;            
            Object l_objNewACEScripInfoObject;
            tagInfoFeedACEScripInfo l_objFeedACEScripInfo;
            CTickerPlantACEScripInfo l_objTickerPlantACEScripInfo;

            // Masters are always read from a fixed folder under the terminal's startup path. The
            // folder is created when it is missing, so the file checks below have a directory to
            // look in.
            string l_strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";

            if (l_strFilePath != null && !Directory.Exists(l_strFilePath))
            {
                Directory.CreateDirectory(l_strFilePath);
            }

            // Make sure the folder path ends with a separator so the file name is appended as a
            // child entry.
            if (!l_strFilePath.EndsWith("\\"))
            {
                l_strFilePath += "\\";
            }

            string l_strFullFilePathWithName = l_strFilePath + f_strFileName;

            // Only the FAO master file name takes the shared-stream path. Any other name is read
            // from its own file in the same folder.
            if (f_strFileName == "ACEFAOScripMaster.dat")
            {
                if (f_strFileName == "ACEFAOScripMaster.dat")
                {
                    if (File.Exists(l_strFullFilePathWithName) == false)
                    {
                        // A missing FAO master is not an error. The method returns 0 with the list
                        // unchanged, so callers cannot tell an absent file from an empty one.
                        return 0;
                    }

                    // This stream is shared through a singleton and stays open; it is not closed
                    // here because other code keeps reading from the same handle.
                    l_objFileStreamReader = CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().l_ReadFileACEFAO;
                    // The shared stream may have been left at any position by an earlier read, so
                    // rewind it before loading every record from the start.
                    l_objFileStreamReader.Seek(0, SeekOrigin.Begin);

                    // The buffer holds exactly one fixed-size record, and each Read is treated as
                    // one record. CheckFileSizeIntegrity can confirm beforehand that the file is a
                    // whole number of records.
                    Byte[] buffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo))];

                    while (l_objFileStreamReader.Read(buffer, 0, buffer.Length) == buffer.Length)
                    {
                        l_objFeedACEScripInfo = new tagInfoFeedACEScripInfo();
                        l_objTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();

                        IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objFeedACEScripInfo));
                        Marshal.Copy(buffer, 0, ptr, Marshal.SizeOf(l_objFeedACEScripInfo));
                        l_objNewACEScripInfoObject = Marshal.PtrToStructure(ptr, l_objFeedACEScripInfo.GetType());
                        l_objFeedACEScripInfo = (tagInfoFeedACEScripInfo)l_objNewACEScripInfoObject;
                        // Release any unmanaged memory held by the struct's fields before the
                        // block itself is freed on the following lines.
                        Marshal.DestroyStructure(ptr, l_objFeedACEScripInfo.GetType());

                        // Each record becomes a new class instance, so every list node is
                        // independent of the reused read buffer.
                        ConvertStructToClassInfo(l_objFeedACEScripInfo, l_objTickerPlantACEScripInfo);
                        f_objACEScripMasterList.AddNode(l_objTickerPlantACEScripInfo);

                        // The block is freed only after conversion has copied every field into the
                        // managed class, so nothing in the list points into it.
                        Marshal.FreeCoTaskMem(ptr);
                    }
                }
            }
            else
            {
                if (File.Exists(l_strFullFilePathWithName) == false)
                {
                    // An empty file is created so the read-only open below cannot fail on a
                    // missing file. A new empty file produces no records and leaves the list
                    // unchanged.
                    l_objFileStreamWriter = new FileStream(l_strFullFilePathWithName, FileMode.CreateNew);
                    l_objFileStreamWriter.Close();
                }

                // Unlike the FAO branch, this branch opens its own stream and closes it after the
                // loop.
                l_objFileStreamReader = new FileStream(l_strFullFilePathWithName, FileMode.Open, FileAccess.Read);

                Byte[] buffer = new byte[Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo))];

                while (l_objFileStreamReader.Read(buffer, 0, buffer.Length) == buffer.Length)
                {
                    l_objFeedACEScripInfo = new tagInfoFeedACEScripInfo();
                    l_objTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();

                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objFeedACEScripInfo));
                    Marshal.Copy(buffer, 0, ptr, Marshal.SizeOf(l_objFeedACEScripInfo));
                    l_objNewACEScripInfoObject = Marshal.PtrToStructure(ptr, l_objFeedACEScripInfo.GetType());
                    l_objFeedACEScripInfo = (tagInfoFeedACEScripInfo)l_objNewACEScripInfoObject;
                    Marshal.DestroyStructure(ptr, l_objFeedACEScripInfo.GetType());

                    ConvertStructToClassInfo(l_objFeedACEScripInfo, l_objTickerPlantACEScripInfo);
                    f_objACEScripMasterList.AddNode(l_objTickerPlantACEScripInfo);

                    Marshal.FreeCoTaskMem(ptr);
                }
                l_objFileStreamReader.Close();
            }
            return 0;
        }

        /// <summary>
        /// It Reads the ACEFAO Scrip Master Information from the Master File.
        /// </summary>
        /// <param name="f_btSymbol">It specifies byte Array of symbol.</param>
        /// <returns>It returns Zero on Success, -1 on Failure.</returns>
        public short GetACEFAOScripInfo(int f_nFTCode, Byte[] f_btSymbol,
        Byte[] f_btUniqueIdentifier, CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            // A failure is logged here and turned into -1. On success the caller's object holds
            // the record that was found.
            if (-1 == m_objACEFAOScripInfo.GetACEFAOScripInfo(f_nFTCode, f_btSymbol, f_btUniqueIdentifier, f_objTickerPlantACEScripInfo))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOScripInfo()", "GetACEFAOScripInfo() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// It Reads the ACEFAO Scrip Master Information from the Master File.
        /// </summary>
        /// <returns>It returns Zero on Success, -1 on Failure.</returns>
        public short GetACEFAOScripInfo(string f_strSymbol, int f_nExpiryDate,ref CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            if (-1 == m_objACEFAOScripInfo.GetACEFAOScripInfo(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantACEScripInfo))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOScripInfo()", "GetACEFAOScripInfo() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// It Reads the Scrip Master Information from the Master File.
        /// </summary>
        /// <param name="f_strSymbolInfoKey">It specifies symbol name.</param>
        /// <param name="f_objTickerPlantPortFolioInfo">It specifies CTickerPlantPortFolioInfo type of object.</param>
        /// <param name="f_objLinkListACEFAOScripMaster">It specifies CLINKLIST type of object.</param>
        /// <returns>It returns Zero on Success, -1 on Failure.</returns>
        public short GetACEFAOScripInfo(string f_strSymbolInfoKey, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            if (-1 == m_objACEFAOScripInfo.GetACEFAOScripInfo(f_strSymbolInfoKey, f_objTickerPlantPortFolioInfo, ref f_objLinkListACEFAOScripMaster))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOScripInfo()", "GetACEFAOScripInfo() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// It Reads the Scrip Master Information from the Master File.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">It specifies CTickerPlantPortFolioInfo type of object.</param>
        /// <param name="f_objLinkListACEFAOScripMaster">It specifies CLINKLIST type of object.</param>
        /// <param name="f_bExactStatus">It Sorts the Return data sequence 
        /// i.e, Derivative types and Symbol in the order given in the input</param>
        /// <returns>It returns Zero on Success, -1 on Failure.</returns>
        public short GetACEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListACEFAOScripMaster, bool f_bExactStatus)
        {
            // When f_bExactStatus is set, results follow the order of the derivative types and
            // symbols given in the portfolio input.
            if (-1 == m_objACEFAOScripInfo.GetACEFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListACEFAOScripMaster, f_bExactStatus))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOScripInfo()", "GetACEFAOScripInfo() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }


        /// <summary>
        /// This method is used to get the symbols for an instrument type.
        /// </summary>
        /// <param name="f_sInstrumentType">It specifies instrument type.</param>
        /// <param name="f_strArrayListSymbol">It specifies ArrayList type of object.</param>
        /// <returns>Returns 0 on success</returns>
        public short GetACEFAOScripInfo(string f_sInstrumentType, ref ArrayList f_strArrayListSymbol)
        {
            // Fills the list with the symbols for the given instrument type. A failure is logged
            // and returns -1.
            if (-1 == m_objACEFAOScripInfo.GetACEFAOSymbol(f_sInstrumentType, ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOScripInfo()", "GetACEFAOSymbol() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// This method is used to get the different Expiry dates with respective to a symbol.
        /// This method is used to get the differernt expirarty dates for a symbol from
        /// ACEFAO Scrip Query 
        /// </summary>
        /// <param name="f_strSymbol">It specifies symbol name.</param>
        /// <param name="f_bExactmatch">It specifies, True for equality check, False for LIKE check.</param>
        /// <param name="f_nArrayExpiryDates">It specifies ArrayList type of object.</param>
        /// <returns>Returns 0 on success</returns>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // With f_bExactmatch true the symbol must match exactly; with it false a partial match
            // is allowed.
            if (-1 == m_objACEFAOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// This Method is used to Get Quick Watch list using f_strSymbol parameter
        /// </summary>
        /// <param name="f_strSymbol">It specifies symbol name.</param>
        /// <param name="f_nExpiryDate">It specifies Expiry Date.</param>
        /// <param name="f_objTickerPlantScripInfo">It specifies CTickerPlantACEScripInfo type of object.</param>
        /// <returns>It returns Zero on Success, -1 on Failure.</returns>
        public short GetACEFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantACEScripInfo f_objTickerPlantScripInfo)
        {
            // Unlike the other lookups, this failure is returned without being logged.
            if (-1 == m_objACEFAOScripInfo.GetACEFAOQuickWatch(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantScripInfo))
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// It Reads the ACEFAO Scrip Master Information from the Master File.
        /// </summary>
        /// <param name="f_nFTCode">It specifies FT code.</param>
        /// <param name="f_btSymbol">It specifies symbol byte array.</param>
        /// <param name="f_btUniqueIdentifier">It specifies Unique Identifier byte array.</param>
        /// <param name="f_objGetQuoteScripDataInfo">It specifies CGetQuoteScripDataInfo class type of Object.</param>
        /// <returns>It returns Zero on Success, -1 on Failure.</returns>
        public short GetACEFAOGetQuoteScripDataInfo(int f_nFTCode, Byte[] f_btSymbol,
        Byte[] f_btUniqueIdentifier, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objACEFAOScripInfo.GetACEFAOGetQuoteScripDataInfo(f_nFTCode, f_btSymbol, f_btUniqueIdentifier, ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetACEFAOGetQuoteScripDataInfo()", "GetACEFAOGetQuoteScripDataInfo() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// It checks the file size integrity
        /// </summary>
        /// <param name="f_nFileSize">It specifies File Size</param>
        /// <returns>It returns Zero on success.-1 on failure</returns>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {

            // The record length is the marshalled size of the feed struct, the same size used as
            // the read buffer when loading.
            int l_nRecordLength = Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo));
            // A file of 0 bytes, or exactly three records of R bytes each (3R bytes), passes this
            // check. A size of 3R + 1 bytes fails because it leaves a partial record.
            if (f_nFileSize % l_nRecordLength == 0)
                return 0;
            else
                return (-1);
        }

        /// <summary>
        /// This method is used to update the existing scrip master.
        /// Loads the data from the file into Hash tables.
        /// Reads the Spin file and updates the Hash Tables.
        /// </summary>
        /// <param name="f_objACEFAOScripMasterList">It specifies a linked list.</param>
        /// <param name="f_enumTransferType">It specifies the transfer type full or delta</param>
        public short LoadACEFAOScripMasterFileInfo(CLINKLIST f_objACEFAOScripMasterList, TransferType f_enumTransferType)
        {
            // Passes straight through to the main master. This is the first step of an update;
            // AddInChangeRecordsHashACEFAO is the second.
            return m_objACEFAOScripInfo.LoadACEFAOScripMasterFileInfo(f_objACEFAOScripMasterList, f_enumTransferType);
        }

        /// <summary>
        /// This method is used to update the existing scrip master with the records in change
        /// records hash. This is the second call for Updating the Scrip Master tables
        /// First Call is to Load Method
        /// </summary>
        /// <param name="f_objACEFAOScripMasterList">It specifies a linked list.</param>
        /// <returns>It returns Zero on Success, -1 on Failure.</returns>
        public short AddInChangeRecordsHashACEFAO(CLINKLIST f_objACEFAOScripMasterList)
        {
            // Must follow LoadACEFAOScripMasterFileInfo, which fills the hash tables this step
            // updates.
            return m_objACEFAOScripInfo.AddInChangeRecordsHash(f_objACEFAOScripMasterList);
        }

        /// <summary>
        /// This method is used to update scrip master with the existing records
        /// in the Hash tables. 
        /// </summary>
        /// <returns>Returns 0 on success.</returns>
        public short WriteACEFAOScrip()
        {
            // Writes the main master from its current hash tables, so the load and change steps
            // should run first.
            return m_objACEFAOScripInfo.WriteACEFAOScrip();
        }

        /// <summary>
        /// This method is used to get the maximum last update time.
        /// </summary>
        /// <returns>Returns the Maximum Last UpdateTime value.</returns>
        public int GetACEFAOMaxLastUpdateTime()
        {
            // Gives the newest update time in the main master, which can serve as the starting
            // point for the next incremental download.
            return m_objACEFAOScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// This method is used to update the existing scrip master with temperory file in
        /// Downloaded folder. Loads the data from the file into temp Hash tables.
        /// Reads the Spin file and updates the Temp Hash Tables.
        /// </summary>
        /// <param name="f_objACEFAOScripMasterList">It specifies a linked list.</param>
        /// <param name="f_enumTransferType">It specifies the transfer type full or delta</param>
        public short LoadACEFAOTempScripMasterFileInfo(CLINKLIST f_objACEFAOScripMasterList, TransferType f_enumTransferType)
        {
            // The temp master is always loaded as a delta transfer, whatever transfer type the
            // caller passes in.
            return m_objTempACEFAOScripInfo.LoadACEFAOScripMasterFileInfo(f_objACEFAOScripMasterList, TransferType.delta);
        }

        public short ModifyTimeParamForDownLoadACEFAOScripMasterFileInfo(CLINKLIST f_objACEFAOScripMasterList, TransferType f_enumTransferType)
        {
            // As with the temp load, the time parameters are always adjusted as a delta transfer,
            // and the passed transfer type is not used.
            return m_objTempACEFAOScripInfo.ModifyTimeParamForDownLoadACEFAOScripMasterFileInfo(f_objACEFAOScripMasterList, TransferType.delta);
        }

        /// <summary>
        /// It adds TempScrip in addflat linked list
        /// </summary>
        /// <param name="f_objLinkListACEFAOScripMaster">It specifies CLINKLIST object.</param>
        /// <returns>It returns 0 on success.</returns>
        public short GetACEFAOTempScripInfo(CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            // Fills the caller's list from the temporary master and not from the main one.
            return m_objTempACEFAOScripInfo.GetACEFAOScripInfo(f_objLinkListACEFAOScripMaster);
        }

        /// <summary>
        /// This method is used to get the maximum last update time for Temp File.
        /// </summary>
        /// <returns>Returns the Maximum Last UpdateTime value for the Temp File</returns>
        public int GetACEFAOTempMaxLastUpdateTime()
        {
            // Reports on the temporary master only. The main master's value comes from
            // GetACEFAOMaxLastUpdateTime.
            return m_objTempACEFAOScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// This method is used to get the minimum last update time for Temp File.
        /// </summary>
        /// <returns>Returns the Minimum Last UpdateTime value for the Temp File</returns>
        public int GetACEFAOTempMinLastUpdateTime()
        {
            // The oldest update time in the temporary master, read together with the maximum to
            // bound the downloaded range.
            return m_objTempACEFAOScripInfo.GetMinLastUpdateTime();
        }

        /// <summary>
        /// It is used to Clean up the FAO
        /// </summary>
        public void CleanupFAO()
        {
            // Only the main master is cleaned up. The temporary instance keeps its state.
            m_objACEFAOScripInfo.Cleanup();
        }

        /// <summary>
        /// This method writes the ACE FAO Scrip Master
        /// Method is used to write latest complete scrip information.
        /// </summary>
        /// <returns>Returns 0 on success, -1 on failure.</returns>
        public short WriteOptimumACEFAOScripMaster()
        {
            // Writes the latest complete master from the main instance.
            return m_objACEFAOScripInfo.WriteOptimumACEFAOScrip();
        }

        /// <summary>
        /// This method gets the records sorted with respect to the Contract Type.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            // A failure returns -1 after logging. The caller's list reference may still have been
            // changed by the inner call.
            if (-1 == m_objACEFAOScripInfo.GetContractTypeRecords(ref f_objLinkListACEFAOScripMaster))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetContractTypeRecords()", "GetACEFAOGetQuoteScripDataInfo() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListACEFAOScripMaster)
        {
            if (-1 == m_objACEFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref f_objLinkListACEFAOScripMaster))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetACEFAOGetQuoteScripDataInfo() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }
        public short GetExpiryDates(string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objACEFAOScripInfo.GetExpiryDates(f_strSymbol, ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }
        /// <summary>
        /// This method is used to get the different expiry dates with respective to
        /// a symbol and the order in which the values are required.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, ref SortedList f_nSortedListExpiryDates)
        {
            // The sorted list sets the order in which the expiry dates come back.
            if (-1 == m_objACEFAOScripInfo.GetExpiryDates(f_strSymbol, ref f_nSortedListExpiryDates))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Picks one expiry date for the symbol and unique identifier and returns it through
        /// f_nExpiryDate. The value is only meaningful when 0 is returned.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, byte[] f_btUniqueIdentifier, SortedList f_nSortedListExpiryDates, ref int f_nExpiryDate)
        {
            if (-1 == m_objACEFAOScripInfo.GetExpiryDates(f_strSymbol, f_btUniqueIdentifier, f_nSortedListExpiryDates, ref f_nExpiryDate))
            {
                CErrorLog.WriteLog("ACEScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", (short)48);
                return (-1);
            }
            return 0;
        }
    }
}
