/*
 * Keeps an in-memory index of scrip master records and moves them to and from a binary file of
 * fixed-size marshalled records. GetDGCXScripMasterFileInfo reads the file into a CLINKLIST.
 * LoadDGCXFAOScripMasterFileInfo then numbers each record and files it through
 * UpdateDGCXFAOScripInfo into a per-FTCode CDGCXFAOScripDetail bucket, with side tables for symbol
 * and instrument ID. Most lookups enumerate every bucket and filter its records.
 * AddInChangeRecordsHash queues changes that WriteDGCXFAOScrip writes back in place by record
 * number, and WriteOptimumDGCXFAOScrip rewrites the file without expired contracts.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using TickerPlant_Common;
namespace TickerPlant_DGCX
{
    /// <summary>
    /// The class holds four Hashtables. The first maps the FTCode key to its CDGCXFAOScripDetail
    /// bucket. The second maps each display symbol to the first FTCode seen for it. The third maps
    /// the full contract key to the instrument ID. The last holds changed records waiting to be
    /// written back. UpdateDGCXFAOScripInfo fills the first three. AddInChangeRecordsHash fills the
    /// change table, and WriteDGCXFAOScrip empties it only after a full pass. No locking is done
    /// anywhere in the class.
    /// </summary>
    public class CDGCXFAOScripInfo
    {
        /// variables used for temp storation in GetMaxLastUpdateTime & GetMinLastUpdateTime methods.
        private int m_nRecordNo;
        /// <summary>
        /// Lowest LastUpdateTime seen. It starts at 0 and is only ever lowered by a smaller value,
        /// so the loaders seed it from the first record before any comparison. Without that seed, a
        /// list of positive times would leave it at 0.
        /// </summary>
        private int m_nMinTime;
        /// <summary>
        /// Highest LastUpdateTime seen. Nothing in this class resets it, Cleanup included, so it
        /// keeps the maximum across every load and every call to
        /// ModifyTimeParamForDownLoadDGCXFAOScripMasterFileInfo on this instance.
        /// </summary>
        private int m_nMaxLastUpdatetime;

        /// HashTable to store the DGCXFAOScrip details which is indexed with Key
        private Hashtable m_objDGCXFAOScripInfoHashtable = new Hashtable();

        /// HashTable to store the symbol and FTCode of DGCXFAOScrip details which is indexed with symbol
        private Hashtable m_objDGCXFAOSymbolAndFTCodeHashTable = new Hashtable();

        //Modified for getting txtHigh and txtLow in Snap Quote
        private Hashtable m_objDGCXFAOInstrumentIDHashtable = new Hashtable();

        // used for adding changed records
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();


        //---------------------------------------------------------------------------
        /// <method>
        ///         public short Cleanup()
        /// </method>
        /// 
        /// <summary>
        ///      Clears all the records in the HashTable DGCXFAOScripInfo
        /// </summary>
        ///  
        /// <param name = "none">
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short Cleanup()
        {
            // Empties all four tables, including changes that WriteDGCXFAOScrip has not yet
            // written, so those pending changes are lost. The record counter and the min/max
            // update times keep their values, and the next load starts from them.
            m_objDGCXFAOScripInfoHashtable.Clear();
            m_objDGCXFAOSymbolAndFTCodeHashTable.Clear();
            m_objDGCXFAOInstrumentIDHashtable.Clear();
            m_objUpdatedKeyHashTable.Clear();
            return 0;
        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         public int GetMaxLastUpdateTime()
        /// </method>
        /// 
        /// <summary>
        ///      Returns the MaxLastUpdatetime.
        ///  is filled during loading  
        /// </summary>
        ///  
        /// <param name = "none">
        /// </param>
        /// 
        /// <returns>
        ///      returns MaxLastUpdatetime
        /// </returns>
        //---------------------------------------------------------------------------
        public int GetMaxLastUpdateTime()
        {
            // Value as last raised by AddOrUpdateDGCXFAOScrip or
            // ModifyTimeParamForDownLoadDGCXFAOScripMasterFileInfo. It stays 0 until a record with
            // a positive update time has been seen.
            return m_nMaxLastUpdatetime;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public int GetMinLastUpdateTime()
        /// </method>
        /// 
        /// <summary>
        ///      Returns the MintLastUpdatetime.
        ///  is filled during loading  
        /// </summary>
        ///  
        /// <param name = "none">
        /// </param>
        /// 
        /// <returns>
        ///      returns MintLastUpdatetime
        ///      
        /// </returns>
        //---------------------------------------------------------------------------
        public int GetMinLastUpdateTime()
        {
            // Value seeded from the first non-null record of the most recent load, then lowered by
            // any earlier time met during that load. It is 0 before any load.
            return m_nMinTime;
        }



        //---------------------------------------------------------------------------
        /// <method>
        ///         private short ConvertStructToClassInfo
        /// </method>
        /// 
        /// <summary>
        ///      To convert struct to class
        /// </summary>
        ///  
        /// <param name = "f_stInfoFeedDGCXScripInfo">
        ///		Structure read from file to be filled up 
        /// to the class
        /// </param>
        /// 
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      Ref variable to be filled and returned
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        private short ConvertStructToClassInfo (
			tagInfoFeedDGCXScripInfo		f_stInfoFeedDGCXScripInfo,
			CTickerPlantDGCXScripInfo		f_objTickerPlantDGCXScripInfo 
			)
		{
            // Copies every field of the struct read from the file into the existing header and
            // detail objects of the target. Nothing is allocated here, so the target's byte arrays
            // must already exist and be at least as long as the fixed counts used below, or
            // Buffer.BlockCopy throws. Scalars are assigned one to one. Fixed-width text fields
            // are copied byte for byte with their trailing nulls kept, and the readers strip those
            // nulls later with RemoveTrailingNullChar.
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId					=	f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType				=	f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory					=	f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode						=	f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp					=	f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The byte counts used in this method (12, 8, 12, 12, 27, 3, 27, 7, 7, 7, 27, 31, 101
            // and 26) are the same as in ConvertClassToStructInfo. A record read and then written
            // back therefore keeps the same bytes in each text field. A source struct array
            // shorter than its count makes BlockCopy throw.
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
 			f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength					=	f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode = f_stInfoFeedDGCXScripInfo.ScripDetail.FTCode;
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.RecordType, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordType, 0, 8);
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID = f_stInfoFeedDGCXScripInfo.ScripDetail.InstrumentID;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUniqueIdentifier = f_stInfoFeedDGCXScripInfo.ScripDetail.UniqueIdentifier;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier = f_stInfoFeedDGCXScripInfo.ScripDetail.UnderlyingUniqueIdentifier;
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.ContractCode, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode, 0, 12);
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityAsset, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityAsset, 0, 12);
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityGroup, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityGroup, 0, 27);
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.OptionType, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType, 0, 3);
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice = f_stInfoFeedDGCXScripInfo.ScripDetail.StrikePrice;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate = f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nBasePrice = f_stInfoFeedDGCXScripInfo.ScripDetail.BasePrice;
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.ContractDescription, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractDescription, 0, 27);
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nQuotationUnit                  = f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationUnit;
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationMetric, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btQuotationMetric, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved1, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved1, 0, 7);
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved2                     = f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved2;
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved3, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved3, 0, 7);
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved4                     = f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved4;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTradableLot                   = f_stInfoFeedDGCXScripInfo.ScripDetail.TradableLot;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceTick                     = f_stInfoFeedDGCXScripInfo.ScripDetail.PriceTick;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nNearMonthContract             = f_stInfoFeedDGCXScripInfo.ScripDetail.NearMonthContract;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFarMonthContract              = f_stInfoFeedDGCXScripInfo.ScripDetail.FarMonthContract;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractStartDate             = f_stInfoFeedDGCXScripInfo.ScripDetail.ContractStartDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractEndDate               = f_stInfoFeedDGCXScripInfo.ScripDetail.ContractEndDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderStartDate               = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderStartDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderEndDate                 = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderEndDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate             = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryEndDate               = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryEndDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryProcessDate             = f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryProcessDate;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btMarginIndicator              = f_stInfoFeedDGCXScripInfo.ScripDetail.MarginIndicator;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularBuyMargin              = f_stInfoFeedDGCXScripInfo.ScripDetail.RegularBuyMargin;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularSellMargin             = f_stInfoFeedDGCXScripInfo.ScripDetail.RegularSellMargin;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nSpecialBuyMargin              = f_stInfoFeedDGCXScripInfo.ScripDetail.SpecialBuyMargin;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderBuyMargin               = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderBuyMargin;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderSellMargin              = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderSellMargin;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryBuyMargin             = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryBuyMargin;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliverySellMargin            = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliverySellMargin;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForAllClient             = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForAllClient;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllClient         = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllClient;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllOwn            = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllOwn;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitPerClientAccount         = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitPerClientAccount;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved5                    = f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved5;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordDeleted                = f_stInfoFeedDGCXScripInfo.ScripDetail.RecordDeleted;
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Remarks, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRemarks, 0, 27);
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceNumerator                = f_stInfoFeedDGCXScripInfo.ScripDetail.PriceNumerator;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceDenominator              = f_stInfoFeedDGCXScripInfo.ScripDetail.PriceDenominator;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralNumerator              = f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralNumerator;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralDenominator            = f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralDenominator;
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRealTimeProcessFlag           = f_stInfoFeedDGCXScripInfo.ScripDetail.RealTimeProcessFlag;
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Description, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btSpreadMonth, 0, 26);
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTPPrecision                   = f_stInfoFeedDGCXScripInfo.ScripDetail.TPPrecision;
            // LastUpdateTime is the value that AddOrUpdateDGCXFAOScrip and the two load routines
            // compare to track the min and max update times.
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime                = f_stInfoFeedDGCXScripInfo.ScripDetail.LastUpdateTime;
			return 0;
		}

        //---------------------------------------------------------------------------
        /// <method>
        ///         private short AddOrUpdateDGCXFAOScrip
        /// </method>
        /// 
        /// <summary>
        ///      To add a new Record or Update a record
        /// </summary>
        ///  
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      Record to be added or updated
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        private short AddOrUpdateDGCXFAOScrip (
            CTickerPlantDGCXScripInfo        f_objTickerPlantDGCXScripInfo
            )
        {
            // Files one record in five steps. It moves the min/max update times, builds the FTCode
            // bucket key, builds the full contract key, merges the record into the existing bucket
            // or creates a new one, and finally records the instrument ID under the contract key.
            string  f_strKey = "";
            //Modified for getting High Low in Snap Quote
            string  f_strDGCXFutOptKey = "";

            // To keep track of the Max and Min last update time
            if(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
            {
                   // Update times are tracked before any key is built, so a record that later
                   // fails key creation has still moved the min and max values.
                   m_nMaxLastUpdatetime = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
            }

            // This test only lowers the value. It depends on the loader having seeded m_nMinTime
            // from the first record; otherwise the starting 0 stays below any positive time.
            if(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime < m_nMinTime)
            {
                   m_nMinTime = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
            }


            // Segment 10 and instrument type 1 are fixed here whatever the record's header holds,
            // so the bucket key depends only on the FTCode: FTCode 5012 gives "10|1|5012".
            // WriteDGCXFAOScrip rebuilds this key from the header values, so it finds the bucket
            // only when the header also carries 10 and 1.
            if(-1 == CreateKey
                (
					10,
                    1,
					f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode,
                    ref f_strKey
				)
			)

            {
                // On this failure no table has been changed, but the min/max times above have
                // already moved.
                return -1;
            }

            //Modified for getting High Low in Snap Quote
            if(-1 == CreatePortFolioKey
                (
					10,
                    1,
					f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode,
                    f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier,
                    f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate,
                    f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice,
                    f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType,
                    ref f_strDGCXFutOptKey

				)
			)

            {
                // The full contract key is built from the same fixed segment and instrument type,
                // plus FTCode, underlying, expiry, strike and option type. A failure here also
                // leaves the bucket table unchanged.
                return -1;
            }

            // For a known FTCode, the bucket's UpdateDGCXFAOScripDetail merges the record. It gets
            // m_nRecordNo by reference, so it can read or change the counter set by the loader: a
            // running count for a Perm load, or -1 for a Temp load. A null entry stored under the
            // key is skipped without an error.
            if (1 == IsKeyExist(f_strKey))
            {
                CDGCXFAOScripDetail objDGCXFAOScripDetail = (CDGCXFAOScripDetail)m_objDGCXFAOScripInfoHashtable[f_strKey];
                if (null != objDGCXFAOScripDetail)
                {
                    objDGCXFAOScripDetail.UpdateDGCXFAOScripDetail(f_objTickerPlantDGCXScripInfo, ref m_nRecordNo);
                }
            }
            else
            {
                // For a new FTCode, the bucket is filled before it is added. The table therefore
                // never holds a bucket that this path left empty.
                CDGCXFAOScripDetail objDGCXFAOScripDetail = new CDGCXFAOScripDetail();
                if(objDGCXFAOScripDetail != null)
                {

                    objDGCXFAOScripDetail.UpdateDGCXFAOScripDetail(f_objTickerPlantDGCXScripInfo, ref m_nRecordNo);
                    m_objDGCXFAOScripInfoHashtable.Add(f_strKey, objDGCXFAOScripDetail);

                }

            }
            //Modified for getting High Low in Snap Quote
            if(!m_objDGCXFAOInstrumentIDHashtable.Contains(f_strDGCXFutOptKey))
            {
                // The first record wins. A later record with the same segment, instrument type,
                // FTCode, underlying, expiry, strike and option type does not replace the stored
                // instrument ID that GetInstrumentID returns.
                m_objDGCXFAOInstrumentIDHashtable.Add(f_strDGCXFutOptKey, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID);
            }

            return 0;
        }

        //Modified for getting High Low Open in Snap Quote

        //---------------------------------------------------------------------------
        /// <method>
        ///         public static short CreatePortFolioKey
        /// </method>
        /// 
        /// <summary>
        ///      Creates a key to uniquely identify a DGCX contract
        /// </summary>
        ///  
        /// <param name = "f_nSegmentId">
        /// </param>
        /// 
        /// <param name = "f_nInstrumentType">
        /// </param>
        /// 
        /// <param name = "f_nFTCode">
        /// </param>
        /// 
        /// <param name = "f_strDGCXFAOScripKey">
        ///      Key to be cerated
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------

        public static short CreatePortFolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, ref string  f_strDGCXFAOScripKey)
        {
            // Key have to contain Segment Id | Instrument Type | FTCode | UniueIdentifier | Contract Expiry | Strike Price | Option Type
            f_strDGCXFAOScripKey =      f_nSegmentId.ToString()               + '|'
                                    +   f_nInstrumentType.ToString()          + '|'
                                    +   f_nFTCode.ToString()                  + '|'
                                    +   f_nUniqueIdentifier.ToString()        + '|'
                                    +   f_nContractExpiry.ToString()          + '|'
                                    +   f_nStrikePrice.ToString()             + '|'
                                    +   CCommonFunctions.RemoveTrailingNullChar(f_btOptionType)
                                    ;

            // Builds a pipe-joined key of seven parts, with trailing nulls removed from the option
            // type. For example, segment 10, type 1, FTCode 5012, underlying 77, expiry 900 and
            // strike 152500 give "10|1|5012|77|900|152500|" followed by the option text. The
            // method always returns 0.
            return 0;
        }
        //---------------------------------------------------------------------------
        /// <method>
        ///         private short AddOrUpdateDGCXFAOSymbolandFTCode
        /// </method>
        /// 
        /// <summary>
        ///      To add the display symbol and FTCode of a record if not present
        /// </summary>
        ///  
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      Record whose symbol and FTCode are stored
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------

        private short AddOrUpdateDGCXFAOSymbolandFTCode
        (
            CTickerPlantDGCXScripInfo        f_objTickerPlantDGCXScripInfo
        )
        {
           // Maps the display symbol, with trailing nulls stripped, to the FTCode of the first
           // record that carries it. Later records with the same symbol but a different FTCode are
           // ignored. GetDGCXFAOStrikePrice relies on this first-wins mapping to choose the bucket
           // it searches.
           string f_strsymbol = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol));
                       
            if (!(m_objDGCXFAOSymbolAndFTCodeHashTable.Contains(f_strsymbol)))
            {
                m_objDGCXFAOSymbolAndFTCodeHashTable.Add(f_strsymbol, f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode);
            }
            return 0;
        }



        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXScripMasterFileInfo()
        /// </method>
        /// 
        /// <summary>
        ///      To fill up DGCX FAO Scrip MasterInfo in the Class files on login
        /// </summary>
        ///  
        /// <param name = "f_strFileName">
        ///      to get file name for reading masterinfo
        /// </param>
        /// 
        /// <param name = "f_objDGCXScripMasterList">
        ///      linklistto fill masters
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------

        // Modified for file read in main thread, all others read from temp hashtable
        public short GetDGCXScripMasterFileInfo(string f_strFileName,CLINKLIST f_objDGCXScripMasterList)
        {

            // Reads a binary master file record by record into the caller's list. No hashtable is
            // touched here; LoadDGCXFAOScripMasterFileInfo files the records afterwards from the
            // same list.
            string f_strMastersPath = CGlobal.m_strMastersPath;
            string f_strTemp;
            FileStream f_ReadFileDGCX;
         
            object f_objTemp;

            // Creates the masters folder when it is missing, so the file checks and file creation
            // below work on a first run.
            if ( f_strMastersPath != null  && !Directory.Exists(f_strMastersPath))
            {
                Directory.CreateDirectory(f_strMastersPath);
            }
            
            // Adds a trailing backslash when the folder lacks one, so the file name can simply be
            // appended to form the full path.
            if(!f_strMastersPath.EndsWith(@"\"))
            {
                f_strMastersPath = f_strMastersPath + @"\";
            }

            f_strTemp = f_strMastersPath + f_strFileName;
            // The main master file is read through the stream held by CGetDGCXFAOScripFromFile,
            // not through a new stream. That stream is left open afterwards because
            // WriteDGCXFAOScrip writes changed records into it in place. When the file does not
            // exist, the method returns 0 and leaves the list unchanged.
            if(f_strFileName == "DGCXFAOScripMaster.dat")
            {
                if(!File.Exists(f_strTemp))
                {
                    return 0;
                }
                f_ReadFileDGCX = CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().l_ReadFileDGCXFAO;

                    // Rewinds the shared stream, because earlier reads or in-place writes may have
                    // left its position anywhere in the file.
                    f_ReadFileDGCX.Seek(0, SeekOrigin.Begin);
                    // A single buffer, the size of one marshalled record, is reused for every
                    // read.
                    byte[] data = new byte[Marshal.SizeOf(new tagInfoFeedDGCXScripInfo())];

                    // Each Read fills the buffer with the next record, and the loop ends when Read
                    // returns 0 at end of file. CheckFileSizeIntegrity is the test that a file
                    // length is a whole number of records.
                    while(f_ReadFileDGCX.Read(data,0,data.Length) > 0)
                    {
                        tagInfoFeedDGCXScripInfo f_stInfoFeedDGCXScripInfo = new tagInfoFeedDGCXScripInfo();
                        CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();

                        // The bytes are copied into unmanaged memory so that PtrToStructure can
                        // rebuild the struct from a pointer. DestroyStructure then releases any
                        // memory the marshaller attached to the block. FreeCoTaskMem, called after
                        // the conversion, releases the block itself.
                        IntPtr buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDGCXScripInfo));
                        Marshal.Copy(data, 0, buffer, Marshal.SizeOf(f_stInfoFeedDGCXScripInfo));
                        f_objTemp = Marshal.PtrToStructure(buffer, f_stInfoFeedDGCXScripInfo.GetType());
                        f_stInfoFeedDGCXScripInfo = (tagInfoFeedDGCXScripInfo)f_objTemp;
                        Marshal.DestroyStructure(buffer, f_stInfoFeedDGCXScripInfo.GetType());

                        // A new CTickerPlantDGCXScripInfo is created for each record, so every
                        // list node is a separate object that later filing can change without
                        // affecting the others.
                        ConvertStructToClassInfo(f_stInfoFeedDGCXScripInfo, f_objTickerPlantDGCXScripInfo);
                        f_objDGCXScripMasterList.AddNode(f_objTickerPlantDGCXScripInfo);
                        Marshal.FreeCoTaskMem(buffer);
                    }

                
  
            }
            else
            {
                 // Any other file name is opened privately. A missing file is first created empty,
                 // so the read below finds zero records instead of throwing FileNotFoundException.
                 if(!File.Exists(f_strTemp))
                 {
                    f_ReadFileDGCX = new FileStream(f_strTemp,FileMode.CreateNew);
                    f_ReadFileDGCX.Close();
                 } 
            
                
                // Opened read-only and closed after the loop. Unlike the main master file, no
                // stream is kept for later writes.
                f_ReadFileDGCX = new FileStream(f_strTemp,FileMode.Open,FileAccess.Read);

            
                byte[] data = new byte[Marshal.SizeOf(new tagInfoFeedDGCXScripInfo())];

                while(f_ReadFileDGCX.Read(data,0,data.Length) > 0)
                {
                    tagInfoFeedDGCXScripInfo f_stInfoFeedDGCXScripInfo = new tagInfoFeedDGCXScripInfo();
                    CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();

                    IntPtr buffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(f_stInfoFeedDGCXScripInfo));
                    Marshal.Copy(data, 0, buffer, Marshal.SizeOf(f_stInfoFeedDGCXScripInfo));
                    f_objTemp = Marshal.PtrToStructure(buffer, f_stInfoFeedDGCXScripInfo.GetType());
                    f_stInfoFeedDGCXScripInfo = (tagInfoFeedDGCXScripInfo)f_objTemp;
                    Marshal.DestroyStructure(buffer, f_stInfoFeedDGCXScripInfo.GetType());
 
                    ConvertStructToClassInfo(f_stInfoFeedDGCXScripInfo, f_objTickerPlantDGCXScripInfo);
                    f_objDGCXScripMasterList.AddNode(f_objTickerPlantDGCXScripInfo);
                    Marshal.FreeCoTaskMem(buffer);
                }
            f_ReadFileDGCX.Close();
            }
  
            return 0;
        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         public static short CreateKey
        /// </method>
        /// 
        /// <summary>
        ///      Creates a key to identify the DGCX scrips of an FTCode
        /// </summary>
        ///  
        /// <param name = "f_nSegmentId">
        /// </param>
        /// 
        /// <param name = "f_nInstrumentType">
        /// </param>
        /// 
        /// <param name = "f_nFTCode">
        /// </param>
        /// 
        /// <param name = "f_strDGCXFAOScripKey">
        ///      Key to be cerated
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,ref string f_strDGCXFAOScripKey)
        {
            // Key have to contain Segment Id | Instrument Type | FTCode
            f_strDGCXFAOScripKey = f_nSegmentId.ToString() + '|'  + f_nInstrumentType.ToString() + '|'+ f_nFTCode.ToString();
            // Builds the bucket key "segment|instrument type|FTCode": 10, 1 and 5012 give
            // "10|1|5012". The method always returns 0.
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         private short IsKeyExist
        /// </method>
        /// 
        /// <summary>
        ///      To check whether a key exists in the HashTable
        /// </summary>
        ///  
        /// <param name = "f_strDGCXFAOScripKey">
        ///      Key to be compared
        /// </param>
        /// 
        /// <returns>
        ///      returns 1 if key exists, 0 if key does not exist
        /// </returns>
        //---------------------------------------------------------------------------
        private short IsKeyExist(string f_strDGCXFAOScripKey)
        {
            // Returns 1 or 0 rather than a bool, and callers compare the result with 1. Only the
            // bucket table is searched, never the symbol, instrument or change tables.
            if(!m_objDGCXFAOScripInfoHashtable.ContainsKey(f_strDGCXFAOScripKey))
            {
                return 0;
            }
            
            return 1;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short UpdateDGCXFAOScripInfo
        /// </method>
        /// 
        /// <summary>
        ///      Adds a record to HashTable DGCXFAOScripInfo(<b>User defined method</b>)
        /// </summary>
        ///  
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      To add the structure to the Hash Table
        /// </param>
        /// 
        /// <returns>
        ///      returns 0, if Successful
        ///      returns -1, if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short UpdateDGCXFAOScripInfo(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            

            // If the bucket step fails, the method stops before the symbol table is touched, so a
            // failed record never gets a symbol entry. The symbol step itself always returns 0.
            if(-1 == AddOrUpdateDGCXFAOScrip(f_objTickerPlantDGCXScripInfo))
            {
                return -1;
            }

            if(-1 == AddOrUpdateDGCXFAOSymbolandFTCode(f_objTickerPlantDGCXScripInfo))
            {
                return -1;
            }

            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOScripInfo(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        /// </method>
        /// 
        /// <summary>
        ///      To get a scrip details 
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">
        /// </param>
        /// 
        /// <param name = "f_nExpiryDate">
        /// </param>
        /// 
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      To return the DGCXFAOInfo
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOScripInfo(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            // Linear search over every bucket for a record whose contract code, with trailing
            // nulls stripped, equals the symbol and whose expiry equals the given value. A match
            // is placed in the ref argument, which is left as passed when nothing matches. The
            // method returns 0 in both cases.
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            CDGCXFAOScripDetail objDGCXScripDetail = new CDGCXFAOScripDetail();
            // One CLINKLIST is created before the loop and passed to every bucket's
            // GetDGCXDetailRecords. Whether each call adds to the list or replaces its contents is
            // decided by that method.
            IDictionaryEnumerator DGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            while (DGCXScripInfoHashtable.MoveNext())
            {

                objDGCXScripDetail = (CDGCXFAOScripDetail)DGCXScripInfoHashtable.Value;
                // A failing bucket ends the whole search with -1, even when an earlier bucket has
                // already matched and set the ref argument.
                if (-1 == objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster))
                {
                    return -1;
                }
                    int nNode;
                    nNode = 0;
                    for (nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); ++nNode)
                    {
                        CTickerPlantDGCXScripInfo objDGCXScripInfo;
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);
                        // The contract code is compared here, not the display symbol. Trailing
                        // nulls are stripped so the fixed-width field can equal a plain string.
                        string f_strContractCode = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode);
                        int f_nExpiryDate1 = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;
                        if (f_strContractCode.Equals(f_strSymbol) && f_nExpiryDate1 == f_nExpiryDate)
                        {
                            f_objTickerPlantDGCXScripInfo = objDGCXScripInfo;
                            // The break leaves only the inner loop. The outer loop moves on to the
                            // next bucket, and a match found there replaces this one.
                            break;
                        }
                    }
            }
			return 0;
		}

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOScripInfo(int f_nFTCode, int f_nUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        /// </method>
        /// 
        /// <summary>
        ///      To get a scrip details 
        /// </summary>
        ///  
        /// <param name = "f_nFTCode">
        /// </param>
        /// 
        /// <param name = "f_nContractExpiry">
        /// </param>
        /// 
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      To return the DGCXFAOInfo
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOScripInfo(int f_nFTCode, int f_nUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            // Direct lookup: it finds the FTCode's bucket with the fixed segment 10 and instrument
            // type 1. The bucket's GetDGCXFAOScripDetail then picks the record by underlying,
            // expiry, strike and option type. The caller's object is passed by value, so any
            // result must come back through that object's fields. The method returns -1 when the
            // FTCode has no bucket or when the bucket reports a failure.
            string f_strkey = "";
            CDGCXFAOScripDetail objDGCXFAOScripDetail = new CDGCXFAOScripDetail();
            if (-1 == CreateKey(10, 1, f_nFTCode, ref f_strkey))
            {
                return -1;
            }
        
            if (1 == IsKeyExist(f_strkey))
            {
                    // A null bucket stored under the key ends the call with 0 and leaves the
                    // caller's object untouched.
                    objDGCXFAOScripDetail = (CDGCXFAOScripDetail)m_objDGCXFAOScripInfoHashtable[f_strkey];
                    if (null != objDGCXFAOScripDetail)
                    {
                        if (-1 == objDGCXFAOScripDetail.GetDGCXFAOScripDetail(f_nFTCode, f_nUniqueIdentifier, f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_objTickerPlantDGCXScripInfo))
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


        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
        /// </method>
        /// 
        /// <summary>
        ///      To get the distinct contract codes
        /// </summary>
        ///  
        /// 
        /// 
        /// <returns>
        ///      ArrayList of Symbol
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
        {
            // Adds to the caller's list each distinct contract code found in any record, with
            // trailing nulls stripped. Codes already in the list on entry are not added again. The
            // duplicate test is a linear scan of the list, so the cost grows with the number of
            // codes times the number of records.
            IDictionaryEnumerator DGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            ArrayList objarrayscrips = new ArrayList();
            while (DGCXScripInfoHashtable.MoveNext())
            {
                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)DGCXScripInfoHashtable.Value;
                // A new list for each bucket keeps the records of one FTCode separate from those
                // of the previous bucket.
                objLinkListDGCXScripMaster = new CLINKLIST();


                // The return value is ignored here, unlike in the symbol-and-expiry lookup, so a
                // failing bucket simply adds nothing.
                objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                {
                    // Get the scrip details from feed details
                    CTickerPlantDGCXScripInfo objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);
                    

                    if (objDGCXScripInfo != null)
                    {
                        bool flagfound = false;
                        foreach (string f_strSymbol in f_strArrayListSymbol)
                        {
                            if (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode))
                            {
                                flagfound = true;
                                break;
                            }
                        }

                        if (!flagfound)
                        {
                            // The codes appear in Hashtable enumeration order followed by record
                            // order, which is not sorted.
                            f_strArrayListSymbol.Add(CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode));
                        }
                        
                    }
                }
            }
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetContractTypeRecords
        /// </method>
        /// 
        /// <summary>
        ///      To get the futures of every display symbol sorted by expiry date
        /// </summary>
        ///  
        /// <param name = "f_objLinkListDGCXFAOScripMaster">
        ///      LinkList to the Scrip Master for  specified instrument
        /// </param>
        /// 
        /// <returns>
        ///      Linked list having contract type  
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListDGCXFAOScripMaster)
        {
            // Groups futures, meaning records with InstrumentID 1, by display symbol into a
            // SortedList keyed by expiry. It then replaces the caller's list contents with one
            // node per symbol, and each node is that symbol's SortedList. For example, one symbol
            // with futures expiring 300, 100 and 200 yields one node whose list enumerates 100,
            // 200, 300.
            SortedList<int, CTickerPlantDGCXScripInfo> f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
            // Local table from display symbol to its SortedList. It exists only for this call and
            // is not stored on the instance.
            Hashtable f_objHashTableDGCX = new Hashtable();
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST f_objLinkListDGCXScripMaster = new CLINKLIST();



            while (objDGCXScripInfoHashtable.MoveNext())
            {

                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                f_objLinkListDGCXScripMaster = new CLINKLIST();

                objDGCXScripDetail.GetDGCXDetailRecords(f_objLinkListDGCXScripMaster);

                ArrayList f_ObjArrayList = new ArrayList();
               
                CTickerPlantDGCXScripInfo  objDGCXScripInfo;
                string f_strDisplaysymbol = "";
                for (int nNode = 0; nNode < f_objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                {
                    // Get the scrip details from feed details
                    objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    objDGCXScripInfo = (CTickerPlantDGCXScripInfo)f_objLinkListDGCXScripMaster.GetNode(nNode);
                    
                    if (objDGCXScripInfo != null )
                    {
                        // Only futures are grouped. Records with any other instrument ID are
                        // passed over.
                        if (objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == 1)
                        {
                            f_strDisplaysymbol = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);

                            if (f_objHashTableDGCX != null && f_objHashTableDGCX.Contains(f_strDisplaysymbol))
                            {
                                f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
                                f_objSortedList = (SortedList<int, CTickerPlantDGCXScripInfo>)f_objHashTableDGCX[f_strDisplaysymbol];
                                    // When two futures of one symbol share an expiry, the first
                                    // one met is kept. Without this check, SortedList.Add would
                                    // throw on the duplicate key.
                                    if (!f_objSortedList.ContainsKey(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate))
                                    {
                                        f_objSortedList.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, objDGCXScripInfo);
                                    }
                                    // The stored SortedList was changed in place, so writing it
                                    // back under the same key changes nothing further.
                                    f_objHashTableDGCX[f_strDisplaysymbol] = f_objSortedList;

                            }
                            else
                            {
                                // The first future of this symbol starts a new SortedList holding
                                // only itself.
                                f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
                                if (!f_objSortedList.ContainsKey(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate))
                                {
                                    f_objSortedList.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, objDGCXScripInfo);
                                }
                                f_objHashTableDGCX[f_strDisplaysymbol] = f_objSortedList;
                            }
                        }
                    }
                }
            }

            // The caller's list is cleared first, so it ends up holding only the grouped lists.
            // Symbols come out in Hashtable enumeration order, not alphabetical order; only the
            // expiries within each group are sorted.
            f_objLinkListDGCXFAOScripMaster.DeleteAllNodes();

            IDictionaryEnumerator objDGCXScripInfoHashtable1 = f_objHashTableDGCX.GetEnumerator();
            while (objDGCXScripInfoHashtable1.MoveNext())
            {
                // Each node is a SortedList<int, CTickerPlantDGCXScripInfo> rather than a single
                // record, so readers must cast the node to that type.
                f_objLinkListDGCXFAOScripMaster.AddNode(objDGCXScripInfoHashtable1.Value);
            }
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetContractTypeRecordsWithSymbol
        /// </method>
        /// 
        /// <summary>
        ///      To get the futures of the matching display symbols sorted by expiry date
        /// </summary>
        ///  
        /// <param name = "f_objLinkListDGCXFAOScripMaster">
        ///      LinkList to the Scrip Master for  specified instrument
        /// </param>
        /// 
        /// <returns>
        ///      Linked list having contract type  
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListDGCXFAOScripMaster)
        {
            // Uses the same grouping of futures by display symbol and expiry as
            // GetContractTypeRecords, limited to matching symbols. With f_bExactmatch set, the
            // symbol must equal f_strSymbol; otherwise it must start with f_strSymbol, and an
            // empty string then matches every symbol.
            SortedList<int, CTickerPlantDGCXScripInfo> f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
            Hashtable f_objHashTable = new Hashtable();
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST f_objLinkListDGCXScripMaster = new CLINKLIST();

            int nNode;


            while (objDGCXScripInfoHashtable.MoveNext())
            {

                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;

                f_objLinkListDGCXScripMaster = new CLINKLIST();

                objDGCXScripDetail.GetDGCXDetailRecords(f_objLinkListDGCXScripMaster);

                ArrayList f_ObjArrayList = new ArrayList();
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                string f_strDisplaysymbol = "";
                for (nNode = 0; nNode < f_objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                {
                    // Get the scrip details from feed details
                    objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    objDGCXScripInfo = (CTickerPlantDGCXScripInfo)f_objLinkListDGCXScripMaster.GetNode(nNode);
                    if (objDGCXScripInfo != null)
                    {
                        if (objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == 1)
                        {
                            {
                                f_strDisplaysymbol = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);

                                // Exact mode compares with string.Equals, which is ordinal and
                                // case-sensitive.
                                if (f_bExactmatch)
                                {
                                    if (f_strDisplaysymbol.Equals(f_strSymbol))
                                    {
                                        if (f_objHashTable != null && f_objHashTable.Contains(f_strDisplaysymbol))
                                        {
                                            f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
                                            f_objSortedList = (SortedList<int, CTickerPlantDGCXScripInfo>)f_objHashTable[f_strDisplaysymbol];
                                            if (!f_objSortedList.ContainsKey(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate))
                                            {
                                                f_objSortedList.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, objDGCXScripInfo);
                                            }
                                            f_objHashTable[f_strDisplaysymbol] = f_objSortedList;

                                        }
                                        else
                                        {

                                            f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
                                            if (!f_objSortedList.ContainsKey(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate))
                                            {
                                                f_objSortedList.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, objDGCXScripInfo);
                                            }
                                            f_objHashTable[f_strDisplaysymbol] = f_objSortedList;
                                        }
                                    }
                                }
                                else if (f_strSymbol == "" || f_strDisplaysymbol.StartsWith(f_strSymbol))
                                {
                                    // String.StartsWith with a string argument compares using the
                                    // current culture, so prefix mode can treat some characters
                                    // differently from the ordinal exact mode.
                                    if (f_objHashTable != null && f_objHashTable.Contains(f_strDisplaysymbol))
                                    {
                                        f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
                                        f_objSortedList = (SortedList<int, CTickerPlantDGCXScripInfo>)f_objHashTable[f_strDisplaysymbol];
                                        if (!f_objSortedList.ContainsKey(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate))
                                        {
                                            f_objSortedList.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, objDGCXScripInfo);
                                        }
                                        f_objHashTable[f_strDisplaysymbol] = f_objSortedList;

                                    }
                                    else
                                    {

                                        f_objSortedList = new SortedList<int, CTickerPlantDGCXScripInfo>();
                                        if (!f_objSortedList.ContainsKey(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate))
                                        {
                                            f_objSortedList.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, objDGCXScripInfo);
                                        }
                                        f_objHashTable[f_strDisplaysymbol] = f_objSortedList;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Unlike GetContractTypeRecords, this method does not clear the caller's list, so the
            // groups are added after whatever the list already holds.
            IDictionaryEnumerator objDGCXScripInfoHashtable1 = f_objHashTable.GetEnumerator();
            while (objDGCXScripInfoHashtable1.MoveNext())
            {
                f_objLinkListDGCXFAOScripMaster.AddNode(objDGCXScripInfoHashtable1.Value);
            }

            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetExpiryDates
        /// </method>
        /// 
        /// <summary>
        ///      To get the expiry dates of the matching contract codes
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">
        ///      Contract code to be matched
        /// </param>
        /// 
        /// <param name = "f_nArrayExpiryDates">
        ///      To return the expiry dates
        /// </param>
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // Adds to the caller's list each distinct expiry of records whose contract code equals
            // the symbol (exact mode) or starts with it (prefix mode, where an empty string
            // matches all). Every instrument kind counts. The result follows bucket and record
            // order and is not sorted.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();

            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                objLinkListDGCXScripMaster = new CLINKLIST();

                objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                string f_strcontractcode = "";
                for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                {
                    objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);



                    if (objDGCXScripInfo != null)
                    {

                        f_strcontractcode = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode);

                        {
                            bool flagfound = false;
                            // The duplicate test runs before the symbol test and also covers
                            // values already in the list on entry, so a date the caller passed in
                            // is never added twice.
                            foreach (int f_nExpiryDate in f_nArrayExpiryDates)
                            {
                                if (f_nExpiryDate == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate)
                                {
                                    flagfound = true;
                                    break;
                                }
                            }
                            if (!flagfound)
                            {
                                if (f_bExactmatch)
                                {
                                    if (f_strcontractcode.Equals(f_strSymbol))
                                    {
                                        f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                    }
                                }
                                else if (f_strSymbol == "" || f_strcontractcode.StartsWith(f_strSymbol))
                                {
                                    f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetExpiryDates
        /// </method>
        /// 
        /// <summary>
        ///      To get the expiry dates of the contracts of an underlying
        /// </summary>
        ///  
        /// <param name = "f_nIdentifierOfTheUnderLying">
        ///      Unique identifier of the underlying
        /// </param>
        /// 
        /// <param name = "f_nArrayExpiryDates">
        ///      To return the expiry dates
        /// </param>
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
        {
            // Adds each distinct expiry of records of any instrument kind whose underlying unique
            // identifier equals the argument. For example, records with underlying 77 and expiries
            // 100, 200 and 100 add 100 and 200 once each, in that order.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();

            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                    objLinkListDGCXScripMaster = new CLINKLIST();

                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                    int f_nIdentifierOfUnderlying;
                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        // Get the scrip details from feed details
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                        if (objDGCXScripInfo != null)
                        {
                            f_nIdentifierOfUnderlying = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier;

                            {

                                bool flagfound = false;
                                foreach (int f_nExpiryDate in f_nArrayExpiryDates)
                                {
                                    if (f_nExpiryDate == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate)
                                    {
                                        flagfound = true;
                                        break;
                                    }
                                }
                                // The duplicate scan runs for every record, matching or not, so
                                // the cost is the number of records times the number of dates
                                // collected.
                                if (!flagfound && f_nIdentifierOfUnderlying == f_nIdentifierOfTheUnderLying)
                                {
                                    f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                }
                            }
                        }
                        }

                    }
            
            return 0;
        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetExpiryDates
        /// </method>
        /// 
        /// <summary>
        ///      To get the expiry dates of the futures of an underlying
        /// </summary>
        ///  
        /// <param name = "f_nIdentifierOfTheUnderLying">
        ///      Unique identifier of the underlying
        /// </param>
        /// 
        /// <param name = "f_nSortedListExpiryDates">
        ///      To return the expiry dates
        /// </param>
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedListExpiryDates)
        {
            // Fills a non-generic SortedList, keyed by expiry, with the futures (InstrumentID 1)
            // of the given underlying. Each value is a two-element object array holding the
            // underlying identifier and that record's delivery start date. Because the list is
            // sorted, its keys enumerate in ascending expiry order.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                objLinkListDGCXScripMaster = new CLINKLIST();

                objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                 int 	f_nIdentifierOfUnderlying;
                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        // Get the scrip details from feed details
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);
                        
                        if(objDGCXScripInfo != null)
                        {
                            f_nIdentifierOfUnderlying = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier;

                            
                            if (f_nIdentifierOfUnderlying == f_nIdentifierOfTheUnderLying && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == 1)
                            {

                                // The array is built for every matching future, including ones
                                // whose expiry is already present; in that case it is discarded.
                                object[] f_objstr = new object[2];
                                f_objstr[0] = f_nIdentifierOfTheUnderLying;
                                f_objstr[1] = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate;



                                // Contains checks the keys. The first future met with a given
                                // expiry supplies the delivery start date, and later ones are
                                // skipped, since adding a duplicate key would throw.
                                if (!f_nSortedListExpiryDates.Contains(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate))
                                {

                                    f_nSortedListExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, f_objstr);
                                }
                            }
                        }
                    }
                }

            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetExpiryDates
        /// </method>
        /// 
        /// <summary>
        ///      To get the expiry dates of the matching display symbols
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">
        ///      Display symbol to be matched
        /// </param>
        /// 
        /// <param name = "f_nArrayExpiryDates">
        ///      To return the expiry dates
        /// </param>
        /// <param name = "f_strInstrument">
        ///      To compare Future or Options
        /// </param>
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref ArrayList f_nArrayExpiryDates)
        {
            // Works like the contract-code version but matches the display symbol together with
            // one instrument kind, which the caller gives as text.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            while (objDGCXScripInfoHashtable.MoveNext())
                {
                    CTickerPlantDGCXScripInfo objDGCXScripInfo;
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                    objLinkListDGCXScripMaster = new CLINKLIST();

                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                    string f_strcontractcode = "";
                    int 	f_nInstrumentID = 0;
                    int 	f_nInstument = 0;
                    // Maps "FUTURE.", "OPTION.", "SPREAD." and "SPOT.", trailing dot included, to
                    // instrument IDs 1 to 4. Any other text leaves 0, so only records whose
                    // InstrumentID is 0 can match. The mapping is recomputed for each bucket,
                    // although it does not depend on the bucket.
                    switch (f_strInstrument)
                    {
                        case "FUTURE.":

                            f_nInstument = 1;

                            break;

                        case "OPTION.":

                            f_nInstument = 2;

                            break;

                        case "SPREAD.":

                            f_nInstument = 3;

                            break;

                        case "SPOT.":

                            f_nInstument = 4;

                            break;

                    }
                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                        if (objDGCXScripInfo != null)
                        {

                            // The display symbol is compared here, although the variable is named
                            // for the contract code.
                            f_strcontractcode = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                           

                            f_nInstrumentID = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;

                            {
                                bool flagfound = false;
                                foreach (int f_nExpiryDate in f_nArrayExpiryDates)
                                {
                                    if (f_nExpiryDate == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate)
                                    {
                                        flagfound = true;
                                        break;
                                    }
                                }
                                if(!flagfound)
                                {
                                    if (f_bExactmatch)
                                    {
                                        if (f_strcontractcode.Equals(f_strSymbol) && f_nInstrumentID == f_nInstument)
                                        {
                                            f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                        }
                                    }
                                    else if ((f_strSymbol == "" || f_strcontractcode.StartsWith(f_strSymbol)) && f_nInstrumentID == f_nInstument)
                                    {
                                        f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                    }
                                }
                            }
                        }
                    }
                }
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetExpiryDates
        /// </method>
        /// 
        /// <summary>
        ///      To get the expiry dates of the matching display symbols and option type
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">
        ///      Display symbol to be matched
        /// </param>
        /// 
        /// <param name = "f_nArrayExpiryDates">
        ///      To return the expiry dates
        /// </param>
        /// <param name = "f_strInstrument">
        ///      To compare Future or Options
        /// </param>
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
        {
            // Adds distinct expiries in the same way as the instrument-kind version. When the kind
            // is "OPTION.", the record's option type, with trailing nulls stripped, must also
            // equal f_strOptionType exactly. For the other kinds the option-type argument is
            // ignored.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                objLinkListDGCXScripMaster = new CLINKLIST();

                objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                string f_strcontractcode = "";
                int f_nInstrumentID = 0;
                string f_strDGCXOPtionType = "";
                int f_nInstument = 0;
                switch (f_strInstrument)
                {
                    case "FUTURE.":

                        f_nInstument = 1;

                        break;

                    case "OPTION.":

                        f_nInstument = 2;

                        break;

                    case "SPREAD.":

                        f_nInstument = 3;

                        break;

                    case "SPOT.":

                        f_nInstument = 4;

                        break;

                }
                for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                {
                    objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                    if (objDGCXScripInfo != null)
                    {

                        f_strcontractcode = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);

                        f_nInstrumentID = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;

                        // Every record's option type is read here, but it only affects the result
                        // when the requested kind maps to 2.
                        f_strDGCXOPtionType = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);

                        bool flagfound = false;
                        foreach (int f_nExpiryDate in f_nArrayExpiryDates)
                        {
                            if (f_nExpiryDate == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate)
                            {
                                flagfound = true;
                                break;
                            }
                        }
                        if (!flagfound)
                        {

                            if (f_bExactmatch)
                            {
                                
                                if (f_strcontractcode.Equals(f_strSymbol) && f_nInstrumentID == f_nInstument )
                                {
                                    // The option-type test uses == on strings, which is ordinal
                                    // and case-sensitive.
                                    if (f_nInstument == 2)
                                    {
                                        if (f_strDGCXOPtionType == f_strOptionType)
                                        {
                                            f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                        }
                                    }
                                        else
                                    {
                                    f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                    }    
                                }
                            }
                            else if ((f_strSymbol == "" || f_strcontractcode.StartsWith(f_strSymbol)) && f_nInstrumentID == f_nInstument)
                            {
                                
                                if (f_nInstument == 2)
                                {
                                    
                                    if (f_strDGCXOPtionType == f_strOptionType)
                                    {
                                       
                                            f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                        
                                    }
                                    }
                                else
                                {
                                    f_nArrayExpiryDates.Add(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate);
                                }
                            }
                        }
                    }
                }
            }

            return 0;
        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOQuickWatch
        /// </method>
        /// 
        /// <summary>
        ///      To get a scrip details 
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">
        /// </param>
        /// 
        /// <param name = "f_nExpiryDate">
        /// </param>
        /// 
        /// <param name = "f_strInstrumentType">
        /// </param>
        /// /// 
        /// <param name = "f_strOptionType">
        /// </param>
        /// /// 
        /// <param name = "f_strStrikePrice">
        /// </param>
        /// 
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      To return the DGCXFAOInfo
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strInstrumentType, string f_strOptionType, string  f_strStrikePrice, ref CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            // Scans every record for one that matches symbol and instrument kind and, for options,
            // also strike and option type, then stores it in the ref argument. There is no break,
            // so when several records match, the last one enumerated is kept. With no match, the
            // argument is left as passed.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();

            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                    objLinkListDGCXScripMaster = new CLINKLIST();

                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                int f_nInstrumentType = 0;
                    // An unrecognised kind gives 0, which only records with InstrumentID 0 can
                    // match.
                    switch (f_strInstrumentType)
                    {
                        case "FUTURE.":
                            
                            f_nInstrumentType = 1;

                            break;

                        case "OPTION.":

                            f_nInstrumentType = 2;

                            break;

                        case "SPREAD.":

                            f_nInstrumentType = 3;

                            break;

                        case "SPOT.":

                            f_nInstrumentType = 4;

                            break;

                    }

                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                       objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                        if (objDGCXScripInfo != null)
                        {
                            
                            // Spot records (4) are matched on display symbol and instrument ID
                            // alone; the expiry argument is ignored for them.
                            if (f_nInstrumentType == 4)
                            {
                                if (CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol).Equals(f_strSymbol) && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == f_nInstrumentType)
                                {
                                    f_objTickerPlantDGCXScripInfo = objDGCXScripInfo;
                                }
                            }
                            else if (CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol).Equals(f_strSymbol) && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate == f_nExpiryDate && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == f_nInstrumentType)
                            {
                                
                                if (f_nInstrumentType == 2)
                                {
                                    
                                    if (((double)objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice / 100 == Convert.ToDouble(f_strStrikePrice)) && CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType) == f_strOptionType)
                                    {
                                        f_objTickerPlantDGCXScripInfo = objDGCXScripInfo;
                                    }
                                }
                                else
                                {
                                    // Futures and spreads need no strike or option-type test.
                                    f_objTickerPlantDGCXScripInfo = objDGCXScripInfo;
                                }
                            }
                        }
                    }
                }
                return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOQuickWatch
        /// </method>
        /// 
        /// <summary>
        ///      To get a scrip details 
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">
        /// </param>
        /// 
        /// <param name = "f_nExpiryDate">
        /// </param>
        /// 
        /// <param name = "f_objTickerPlantDGCXFAOScripInfo">
        ///      To return the DGCXFAOInfo
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantDGCXScripInfo f_objTickerPlantDGCXFAOScripInfo)
        {
            // Returns through the ref argument the last record whose contract code, with trailing
            // nulls stripped, equals the symbol and whose expiry equals the given value. Unlike
            // the other overloads, this one compares the contract code rather than the display
            // symbol and ignores the instrument kind.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();

            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                objLinkListDGCXScripMaster = new CLINKLIST();

                objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                {
                    objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                    if (objDGCXScripInfo != null)
                    {
                        if (CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode).Equals(f_strSymbol) && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate == f_nExpiryDate)
                        {

                            f_objTickerPlantDGCXFAOScripInfo = objDGCXScripInfo;
                        }
                    }
                }
            }
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOQuickWatch
        /// </method>
        /// 
        /// <summary>
        ///      To get a scrip details 
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">
        /// </param>
        /// 
        /// <param name = "f_nExpiryDate">
        /// </param>
        /// 
        /// <param name = "f_strStrumentType">
        /// </param>
        /// /// 
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///      To return the DGCXFAOInfo
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strStrumentType, ref CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            // Works like the overload that takes strike and option type, but without those tests.
            // Spot records match on display symbol and kind only; others must also match the
            // expiry. For options, every strike of that symbol and expiry matches, so the result
            // is whichever option record is enumerated last.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();

            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                objLinkListDGCXScripMaster = new CLINKLIST();

                objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                int f_nInstrumentType = 0;
                switch (f_strStrumentType)
                {
                    case "FUTURE.":

                        f_nInstrumentType = 1;

                        break;

                    case "OPTION.":

                        f_nInstrumentType = 2;

                        break;

                    case "SPREAD.":

                        f_nInstrumentType = 3;

                        break;

                    case "SPOT.":

                        f_nInstrumentType = 4;

                        break;

                }
                for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                {
                    objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                    if (objDGCXScripInfo != null)
                    {
                        if (f_nInstrumentType == 4)
                        {
                            // Spot: the expiry is not compared, matching the rule of the other
                            // quick-watch overload.
                            if (CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol).Equals(f_strSymbol)  && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == f_nInstrumentType)
                            {
                                f_objTickerPlantDGCXScripInfo = objDGCXScripInfo;
                            }
                        }
                        else
                        if (CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol).Equals(f_strSymbol) && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate == f_nExpiryDate && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == f_nInstrumentType)
                        {


                            f_objTickerPlantDGCXScripInfo = objDGCXScripInfo;

                        }
                    }
                }
            }
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOStrikePrice
        /// </method>
        /// 
        /// <summary>
        ///      To get the strike prices of an option
        /// </summary>
        ///  
        /// <param name = "f_strSymbol">Get the Symbol</param>
        /// <param name = "f_strOptionType">Get the Option Type</param>
        /// <param name = "f_nExpiryDate">Get the Expirydate</param>
        /// <returns>returns 0 if Successful, -1 if fails</returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            // Works only for "OPTION.". It finds the FTCode mapped to the display symbol, takes
            // that FTCode's bucket, and lists the distinct strikes of records matching symbol,
            // option type and expiry as text with four decimals. For any other instrument text, or
            // a symbol with no mapped FTCode, the list is left as passed and 0 is returned.
            int f_nFTCode = 0;

            string f_DGCXSym = f_strSymbol;
            if (f_strInstrument == "OPTION.")
            {
                // The symbol table is enumerated rather than indexed, and the first key equal to
                // the symbol gives the FTCode. The table keeps only the first FTCode seen for each
                // symbol, so records of the same symbol filed under another FTCode are not
                // searched.
                IDictionaryEnumerator objFAOSymbolandFTCodeHashtable = m_objDGCXFAOSymbolAndFTCodeHashTable.GetEnumerator();

                while (objFAOSymbolandFTCodeHashtable.MoveNext())
                {

                   string f_DGCXSymFTCode = (string)objFAOSymbolandFTCodeHashtable.Key;
                    if (f_DGCXSymFTCode.Equals(f_DGCXSym) == true)
                    {
                        f_nFTCode = (int)objFAOSymbolandFTCodeHashtable.Value;
                        break;
                    }
                }

                // An FTCode of 0 is taken to mean "not found", so a symbol whose mapped FTCode is
                // 0 returns no strikes.
                if (f_nFTCode != 0)
                {
                    string strkey = "";
                    if (-1 == CreateKey(10, 1, f_nFTCode, ref strkey))
                    {
                        return -1;
                    }
                    // The bucket is found with the fixed segment 10 and instrument type 1, the
                    // same way AddOrUpdateDGCXFAOScrip filed it.
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)m_objDGCXFAOScripInfoHashtable[strkey];
                    CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);
                    
                    {
                        CTickerPlantDGCXScripInfo objDGCXScripInfo;
                        for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); ++nNode)
                        {
                            objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                            objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);
                            string f_strstrikeprice;
                            string f_strtemp = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                            string strDGCXSymbol = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                            string f_strDGCXOPtype = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);
                            // All three tests must hold: option type, expiry and display symbol,
                            // each with trailing nulls stripped and compared ordinally.
                            if ((f_strOptionType == f_strDGCXOPtype) && (f_nExpiryDate == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate) && (f_strSymbol == strDGCXSymbol))
                            {
                                {
                                    // The strike is stored in hundredths. For example, 152550
                                    // divided by 1.0, rounded to four places and multiplied by
                                    // 0.01 gives 1525.5, which formats as "1525.5000". The
                                    // multiplication is done in double, and formatting to four
                                    // decimals rounds away the tiny binary error it can leave.
                                    double price = Math.Round(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice / 1.0, 4) * 0.01;
                                    f_strstrikeprice = price.ToString("0.0000");
                                    // Duplicates are detected on the formatted text, so equal
                                    // strikes from different records appear once. The list keeps
                                    // record order and is not sorted.
                                    if (!f_nArrayStrikePrices.Contains(f_strstrikeprice))
                                    { 
                                    f_nArrayStrikePrices.Add(f_strstrikeprice);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOGetQuoteScripDataInfo
        /// </method>
        /// 
        /// <summary>
        ///      To fill the quote data of the matching scrip
        /// </summary>
        ///  
        /// <param name = "f_nFTCode">Get the FTCode</param>
        /// <param name = "f_btOptionType">Get the Option Type</param>
        /// <param name = "f_nExpiryDate">Get the Expirydate</param>
        /// <returns>returns 0</returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOGetQuoteScripDataInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Copies tender, delivery and contract start dates, tick size, market lot, delivery
            // unit and price quotation unit into the caller's CGetQuoteScripDataInfo. The source
            // is the record matching FTCode, expiry, underlying, strike and option type. The scan
            // covers every bucket and does not stop, so the last match wins. With no match the
            // object is unchanged, and 0 is still returned.
            IDictionaryEnumerator objDGCXScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();

            while (objDGCXScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXScripInfoHashtable.Value;
                    objLinkListDGCXScripMaster = new CLINKLIST();

                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);
                        string f_strOPtionType = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);
                        // The argument's option type is stripped of trailing nulls so that it can
                        // equal the stripped stored value.
                        string f_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

                        if (objDGCXScripInfo != null && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode == f_nFTCode && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate == f_nExpiryDate && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier == f_nIdentifierOfTheUnderlying && objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice == f_nStrikePrice && f_strOPtionType == f_strOptionType)
                        {

                            f_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderStartDate;
                            f_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderEndDate;
                            f_objGetQuoteScripDataInfo.m_nDeliveryStartDate = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate;
                            f_objGetQuoteScripDataInfo.m_nDeliveryEndDate = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryEndDate;
                            f_objGetQuoteScripDataInfo.m_nContractStartDate = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractStartDate;
                            f_objGetQuoteScripDataInfo.m_nTickSize = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceTick;
                            f_objGetQuoteScripDataInfo.m_nMarketLot = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTradableLot;
                            f_objGetQuoteScripDataInfo.m_btDeliveryUnit = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDeliveryUnit;
                            // m_btQuotationMetric is an array, so this assignment shares it with
                            // the stored record instead of copying it. Changing these bytes
                            // through the quote object also changes the record.
                            f_objGetQuoteScripDataInfo.m_btPriceQuoteUnit = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btQuotationMetric;
                        }
                    }
                }
            return 0;
		}

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short LoadDGCXFAOScripMasterFileInfo()
        /// </method>
        /// 
        /// <summary>
        ///      Load DGCX FAO Scrip MasterInfo in the Class files on login
        /// </summary>
        ///  
        /// <param name = "f_objDGCXFAOScripMasterList">
        /// </param>
        /// 
        /// <param name = "f_enumTransferType">
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short LoadDGCXFAOScripMasterFileInfo(CLINKLIST f_objDGCXFAOScripMasterList, TransferType f_enumTransferType)
        {
            // Numbers each record in the list and files it through UpdateDGCXFAOScripInfo. In a
            // Perm transfer, records get 1-based numbers equal to their list position, i+1, which
            // WriteDGCXFAOScrip later turns into a file offset. In a Temp transfer, every record
            // gets 0 and the shared counter gets -1. The first -1 from UpdateDGCXFAOScripInfo
            // stops the load and leaves the earlier records filed.
            CTickerPlantDGCXScripInfo objTickerPlantDGCXFAOScripInfo= null;
            int f_nLoop = f_objDGCXFAOScripMasterList.GetNoOfNodes();
 

            // Perm restarts the counter. Temp leaves it alone until the first record sets it to
            // -1.
            if (f_enumTransferType == TransferType.Perm)
            {
                m_nRecordNo = 0;
            }
            

      		// The loop count is read once before the walk. The list is then walked with
      		// GetFirstNode for the first index and GetNextNode for the rest.
      		for (int i=0;i<f_nLoop;++i)
			{
				if(i == 0)
				{
					objTickerPlantDGCXFAOScripInfo = (CTickerPlantDGCXScripInfo)f_objDGCXFAOScripMasterList.GetFirstNode();
				}
				else
				{
					objTickerPlantDGCXFAOScripInfo = (CTickerPlantDGCXScripInfo)f_objDGCXFAOScripMasterList.GetNextNode();
				}
				if(null != objTickerPlantDGCXFAOScripInfo)
				{
                    if (i == 0)
                    {
                        // Seeds the minimum with the first record's time before that record is
                        // filed, so the lowering test in AddOrUpdateDGCXFAOScrip works. If the
                        // first node is null, no seed is set.
                        m_nMinTime = objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumTransferType == TransferType.Perm)
					{
						// Record numbers come from the loop index, so a null node still uses up a
						// number. For example, in a list of three whose second node is null, the
						// others get 1 and 3, and the counter ends at 2.
						objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = i+1;
						++m_nRecordNo;
					}       // permanent hash creation
					else if(f_enumTransferType == TransferType.Temp)
					{
						// For Temporary Hashes
						objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = 0;
						// Temp records carry number 0, and -1 is the counter value that
						// UpdateDGCXFAOScripDetail receives for them.
						m_nRecordNo = -1;
					}                   // temporary hash creation
						
                   
                    if (-1 == UpdateDGCXFAOScripInfo(objTickerPlantDGCXFAOScripInfo))
						{
							return -1;
						}
				}
			}
			return 0;

		}



        //---------------------------------------------------------------------------
        /// <method>
        ///         public short ModifyTimeParamForDownLoadDGCXFAOScripMasterFileInfo()
        /// </method>
        /// 
        /// <summary>
        ///      Sets the record numbers and the min and max last update time
        /// </summary>
        ///  
        /// <param name = "f_objDGCXFAOScripMasterList">
        /// </param>
        /// 
        /// <param name = "f_enumTransferType">
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        // Modified to not to create hashtable, only for setting max last update time
        public short ModifyTimeParamForDownLoadDGCXFAOScripMasterFileInfo(CLINKLIST f_objDGCXFAOScripMasterList, TransferType f_enumTransferType)
        {
            // Uses the same numbering and min/max tracking as LoadDGCXFAOScripMasterFileInfo but
            // files nothing into the tables. GetMaxLastUpdateTime and GetMinLastUpdateTime then
            // reflect this list, while the lookups still see the earlier table contents.
            CTickerPlantDGCXScripInfo objTickerPlantDGCXFAOScripInfo = null;
            int f_nLoop = f_objDGCXFAOScripMasterList.GetNoOfNodes();



            if (f_enumTransferType == TransferType.Perm)
            {
                m_nRecordNo = 0;
            }


            for (int i = 0; i < f_nLoop; ++i)
            {
                if (i == 0)
                {
                    objTickerPlantDGCXFAOScripInfo = (CTickerPlantDGCXScripInfo)f_objDGCXFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantDGCXFAOScripInfo = (CTickerPlantDGCXScripInfo)f_objDGCXFAOScripMasterList.GetNextNode();
                }
                if (null != objTickerPlantDGCXFAOScripInfo)
                {
                    if (i == 0)
                    {
                        m_nMinTime = objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumTransferType == TransferType.Perm)
                    {
                        objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = i + 1;
                        ++m_nRecordNo;
                    }       // permanent hash creation
                    else if (f_enumTransferType == TransferType.Temp)
                    {
                        // For Temporary Hashes
                        objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }                   // temporary hash creation

                    // The max is compared with the value left by earlier calls, so it never drops.
                    // The min was reseeded from the first record above, so it reflects this list
                    // only.
                    if (objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
                    }

                    if (objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime < m_nMinTime)
                    {
                        m_nMinTime = objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return 0;

        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short AddInChangeRecordsHash(CLINKLIST f_objDGCXFAOScripMasterList)
        /// </method>
        /// 
        /// <summary>
        ///      Add changed Record in the Class files for TemporaryHash
        /// </summary>
        /// 
        /// <param name = "f_objDGCXFAOScripMasterList">
        ///      Changed Details from DLL
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>

        public short AddInChangeRecordsHash(CLINKLIST f_objDGCXFAOScripMasterList)
        {
            // Queues changed records for WriteDGCXFAOScrip in m_objUpdatedKeyHashTable. The key
            // comes from CDGCXFAOScripDetail.CreateKey, built from the header's segment and
            // instrument type and the record's FTCode, underlying, expiry, strike and option type.
            // The first record queued under a key stays until it is written, so later changes to
            // the same contract before a write are ignored.
            CTickerPlantDGCXScripInfo objTickerPlantDGCXFAOScripInfo=null;
            int f_nLoop = f_objDGCXFAOScripMasterList.GetNoOfNodes();
            
            for (int i = 0; i < f_nLoop; ++i)
            {
                if (i == 0)
                {
                    objTickerPlantDGCXFAOScripInfo = (CTickerPlantDGCXScripInfo)f_objDGCXFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    objTickerPlantDGCXFAOScripInfo = (CTickerPlantDGCXScripInfo)f_objDGCXFAOScripMasterList.GetNextNode();
                }

                if (null != objTickerPlantDGCXFAOScripInfo)
                {
                    string f_strKey = "";
                    // This key uses the header's segment and instrument type, not the fixed 10 and
                    // 1 of the bucket key. WriteDGCXFAOScrip passes it unchanged to the bucket to
                    // look up the record number.
                    if (-1 == CDGCXFAOScripDetail.CreateKey(objTickerPlantDGCXFAOScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId,
					objTickerPlantDGCXFAOScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType,
					objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode,
                    objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier,
                    objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate,
                    objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice,
                    objTickerPlantDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType
                        , ref f_strKey)
                        )
                    {
                        // A key failure stops the loop with -1; records queued before it stay
                        // queued.
                        return -1;
                    }




                    if (!m_objUpdatedKeyHashTable.Contains(f_strKey))
                    {
                        m_objUpdatedKeyHashTable.Add(f_strKey, objTickerPlantDGCXFAOScripInfo);
                    }
                }
            }

            return 0;
        }



        //---------------------------------------------------------------------------
        /// <method>
        ///         Public short CheckFileSizeIntegrity(long f_nFileSize)
        /// </method>
        /// 
        /// <summary>
        ///      To check the validity of the file Size 
        /// </summary>
        ///  
        /// <param name = "f_nFileSize">
        ///      File Size to be checked
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A file passes when its length is a whole number of marshalled records. With record
            // size S, lengths 0, S and 3S return 0, while 3S + 1 returns -1.
            if (0 == f_nFileSize % Marshal.SizeOf(new tagInfoFeedDGCXScripInfo()))
            {
                return 0;
            }

            return -1;
        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         public short WriteDGCXFAOScrip()
        /// </method>
        /// 
        /// <summary>
        ///      To Write the Changed Key values and data from the hashtable to the File.
        /// </summary>
        ///  
        /// <param name = "none">
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short WriteDGCXFAOScrip()
        {
            string f_strMasterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + "DGCXFAOScripMaster.dat";

            try
            {
                // Writes each queued change into the open shared master stream at its record slot.
                // The record number is refreshed from the bucket, which is found by an FTCode key
                // built from the header's segment and instrument type. The bucket is therefore
                // found only when those values equal the 10 and 1 used when the record was filed.
                FileStream f_ReadFileDGCX = CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().l_ReadFileDGCXFAO;
            IDictionaryEnumerator objUpdatedKeyHashTable = m_objUpdatedKeyHashTable.GetEnumerator();
            while(objUpdatedKeyHashTable.MoveNext())
            {
                string f_strKey;
                f_strKey = objUpdatedKeyHashTable.Key.ToString();
                CTickerPlantDGCXScripInfo objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                objTickerPlantDGCXScripInfo = (CTickerPlantDGCXScripInfo)objUpdatedKeyHashTable.Value;
                string f_strKeyValue = "";
                if (-1 != CreateKey(objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId,
                    objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType,
                    objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode, ref f_strKeyValue))
                {
                    // A change whose bucket is missing ends the call with -1 and leaves the queue
                    // uncleared. The records already written in this pass are then written again
                    // on the next call.
                    if (true == m_objDGCXFAOScripInfoHashtable.ContainsKey(f_strKeyValue))
                    {
                        

                        CDGCXFAOScripDetail objDGCXFAOScripDetail = (CDGCXFAOScripDetail)m_objDGCXFAOScripInfoHashtable[f_strKeyValue];
                                      
                        int f_nRecordNo = 0;
                      
                        // If the bucket cannot resolve the contract key to a record number, this
                        // change is skipped without an error. It is still dropped when the queue
                        // is cleared.
                        if (-1 != objDGCXFAOScripDetail.GetDGCXFAOScripDetail(f_strKey, ref f_nRecordNo))
                        {
                            // The bucket's record number replaces the one carried by the queued
                            // object, which may be 0 when the record came from a Temp load.
                            if(objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo != f_nRecordNo)
                            {
                                objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = f_nRecordNo;                                
                            }
                            // Converts the record to bytes: it fills the struct, marshals it into
                            // unmanaged memory, copies the bytes out and frees the block. The
                            // resulting image has the layout that GetDGCXScripMasterFileInfo reads
                            // back.
                            tagInfoFeedDGCXScripInfo f_stInfoFeedDGCXScripInfo = new tagInfoFeedDGCXScripInfo();
                            ConvertClassToStructInfo(objTickerPlantDGCXScripInfo, ref f_stInfoFeedDGCXScripInfo);
                            int iSize = Marshal.SizeOf(f_stInfoFeedDGCXScripInfo);

                            byte[] btnippyfeedbuffer = new byte[iSize];

                            IntPtr f_ptrNippyOpaquefeed = Marshal.AllocCoTaskMem(btnippyfeedbuffer.Length);
                            Marshal.StructureToPtr(f_stInfoFeedDGCXScripInfo, f_ptrNippyOpaquefeed, true);

                            Marshal.Copy(f_ptrNippyOpaquefeed, btnippyfeedbuffer, 0, btnippyfeedbuffer.Length);

                            Marshal.FreeCoTaskMem(f_ptrNippyOpaquefeed);
                            // Record numbers are 1-based, so record n starts at (n - 1) * size.
                            // For example, record 3 with size S is written at offset 2S, replacing
                            // the old image in place. A record number of 0 gives a negative
                            // offset, so Seek throws and the catch returns -1.
                            f_ReadFileDGCX.Seek((objTickerPlantDGCXScripInfo.
                                m_objLorvaDexDGCXScripDetail.m_nRecordNo - 1) * iSize, SeekOrigin.Begin);
                            f_ReadFileDGCX.Write(btnippyfeedbuffer, 0, iSize);
                        }
                    }
                    else
                    {

                        return -1;
                    }
                }
            }
                     
            // Cleared only after every queued change has been handled. An exception skips this
            // step and returns -1 with the queue left intact.
            m_objUpdatedKeyHashTable.Clear();
           return 0;
        }
        catch (Exception) 
        {
             return -1;
        }

        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         private short ConvertClassToStructInfo
        /// </method>
        /// 
        /// <summary>
        ///      To convert class to struct
        /// </summary>
        ///  
        /// <param name = "f_objTickerPlantDGCXScripInfo">
        ///		Class from which to be converted to structure
        /// </param>
        /// 
        /// <param name = "f_stInfoFeedDGCXScripInfo">
        ///      Structure to fill up from the class 
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        private short ConvertClassToStructInfo(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo, ref tagInfoFeedDGCXScripInfo f_stInfoFeedDGCXScripInfo)
        {
            // The reverse of ConvertStructToClassInfo: copies the header and detail into the
            // struct passed by reference. Each array field of the struct is given a new array of
            // the exact marshalled length before copying, because a fresh struct starts with null
            // arrays. The source arrays must be at least that long, or Buffer.BlockCopy throws.
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.SegmentId						=	f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.InstrumentType					=	f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
		    f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCategory 						=	f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory;
		    f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCode							=	f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode;
		    f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgTimeStamp						=	f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
		    f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgVersion							=	new byte [12];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
		    f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgLength						=	f_objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength;
            f_stInfoFeedDGCXScripInfo.ScripDetail.FTCode = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RecordType = new byte[8];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordType, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.RecordType, 0, 8);
            f_stInfoFeedDGCXScripInfo.ScripDetail.InstrumentID = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;
            f_stInfoFeedDGCXScripInfo.ScripDetail.UniqueIdentifier = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUniqueIdentifier;
            f_stInfoFeedDGCXScripInfo.ScripDetail.UnderlyingUniqueIdentifier = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractCode = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.ContractCode, 0, 12);
            f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityAsset = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityAsset, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityAsset, 0, 12);
            f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityGroup = new byte[27];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityGroup, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityGroup, 0, 27);
            f_stInfoFeedDGCXScripInfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedDGCXScripInfo.ScripDetail.StrikePrice = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryDate = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.BasePrice = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nBasePrice;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractDescription = new byte[27];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractDescription, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.ContractDescription, 0, 27);
            f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationUnit = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nQuotationUnit;
            f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationMetric = new byte[7];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btQuotationMetric, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationMetric, 0, 7);
            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved1 = new byte[7];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved1, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved1, 0, 7);
            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved2                     = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved2;
            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved3 = new byte[7];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved3, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved3, 0, 7);
            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved4                     = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved4;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TradableLot                   = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTradableLot;
            f_stInfoFeedDGCXScripInfo.ScripDetail.PriceTick                     = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceTick;
            f_stInfoFeedDGCXScripInfo.ScripDetail.NearMonthContract             = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nNearMonthContract;
            f_stInfoFeedDGCXScripInfo.ScripDetail.FarMonthContract              = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFarMonthContract;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractStartDate             = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractStartDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractEndDate               = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractEndDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderStartDate               = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderStartDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderEndDate                 = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderEndDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryStartDate             = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryEndDate               = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryEndDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryProcessDate             = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryProcessDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.MarginIndicator               = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btMarginIndicator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RegularBuyMargin              = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RegularSellMargin             = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularSellMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.SpecialBuyMargin              = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nSpecialBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderBuyMargin               = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderSellMargin              = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderSellMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryBuyMargin             = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliverySellMargin            = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliverySellMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForAllClient             = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForAllClient;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllClient         = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllClient;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllOwn            = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllOwn;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitPerClientAccount         = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitPerClientAccount;
            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved5 = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved5;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RecordDeleted                 = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordDeleted;
            f_stInfoFeedDGCXScripInfo.ScripDetail.Remarks = new byte[27];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRemarks, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Remarks, 0, 27);
            f_stInfoFeedDGCXScripInfo.ScripDetail.PriceNumerator                = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceNumerator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.PriceDenominator              = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceDenominator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralNumerator              = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralNumerator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralDenominator            = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralDenominator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RealTimeProcessFlag           = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DisplaySymbol = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.DisplaySymbol, 0, 31);
            f_stInfoFeedDGCXScripInfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedDGCXScripInfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btSpreadMonth, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.SpreadMonth, 0, 26);
            f_stInfoFeedDGCXScripInfo.ScripDetail.TPPrecision                   = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTPPrecision;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LastUpdateTime                = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOScripInfo(CLINKLIST f_objLinkListDGCXFAOScripMaster)
        /// </method>
        /// 
        /// <summary>
        ///      To get all scrip details 
        /// </summary>
        ///  
        /// <param name = "f_objLinkListDGCXFAOScripMaster">
        ///      LinkList to the Scrip Master of the Scrips
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOScripInfo(CLINKLIST f_objLinkListDGCXFAOScripMaster)
        {
            // Flattens all buckets into the caller's list. The list is emptied first, then the
            // same list is given to each bucket's GetDGCXDetailRecords, so the records of every
            // FTCode end up together in Hashtable enumeration order.
            IDictionaryEnumerator objDGCXFAOScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CDGCXFAOScripDetail objDGCXFAOScripDetail;
            // For resetting no of nodes
            f_objLinkListDGCXFAOScripMaster.DeleteAllNodes();
            while (objDGCXFAOScripInfoHashtable.MoveNext())
            {
                objDGCXFAOScripDetail = (CDGCXFAOScripDetail)objDGCXFAOScripInfoHashtable.Value;
                objDGCXFAOScripDetail.GetDGCXDetailRecords(f_objLinkListDGCXFAOScripMaster);
            }
            return 0;
        }






        //---------------------------------------------------------------------------
        /// <method>
        ///         public short WriteOptimumDGCXFAOScrip()
        /// </method>
        /// 
        /// <summary>
        ///      Rewrites the Masters file leaving out the expired records
        /// </summary>
        ///  
        /// <param name = "none">
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short WriteOptimumDGCXFAOScrip()
        {
            // Compacts the master file. Every record goes to a temporary file except those that
            // CheckForExpiry reports as expired. The temporary file is then copied over the
            // master, and the shared stream is reopened on the new file.
            CTickerPlantDGCXScripInfo objTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
            string f_strTempDGCXMasterPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + "TempDGCXFAOScripMaster.dat";
            string f_strDGCXMasterPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\" + "DGCXFAOScripMaster.dat";

            short f_nReturn = 0;
            // Removes a temporary file left over from an earlier run, because FileMode.CreateNew
            // below throws when the file already exists.
            if (File.Exists(f_strTempDGCXMasterPath))
            {
                File.Delete(f_strTempDGCXMasterPath);
            }

            FileStream f_ReadFileDGCX = new FileStream(f_strTempDGCXMasterPath, FileMode.CreateNew, FileAccess.Write);
            try
            {
                CLINKLIST objLinkList = new CLINKLIST();

                // On failure the temporary file is closed and deleted, and the master file is left
                // untouched.
                if (-1 == GetDGCXFAOScripInfo(objLinkList))
                {
                    f_ReadFileDGCX.Close();
                    File.Delete(f_strTempDGCXMasterPath);
                    return -1;
                }
                int nlist = objLinkList.GetNoOfNodes();
                for (int iCounter = 0; iCounter < nlist; iCounter++)
                {
                    if (iCounter == 0)
                    {
                        objTickerPlantDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkList.GetFirstNode();
                    }
                    else
                    {
                        objTickerPlantDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkList.GetNextNode();
                    }
                    // Expiry filtering runs only when the current time stamp is known. With a zero
                    // stamp, every record is kept.
                    if (CCommonFunctions.CurrentTimeStamp != 0)
                    {

                        // CheckForExpiry sets f_nReturn through ref, and a result of 0 marks the
                        // record as expired, so it is skipped. An error from the check abandons
                        // the whole rewrite and deletes the temporary file, leaving the master as
                        // it was.
                        if (-1 == CCommonFunctions.CheckForExpiry(objTickerPlantDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId,
                            objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, ref f_nReturn))
                        {
                            f_ReadFileDGCX.Close(); // close temporary scrip master file stream

                            // delete Temporary Scrip master file
                            File.Delete(f_strTempDGCXMasterPath);
                            return -1;
                        }
                        if (f_nReturn == 0)
                        {
                            continue;
                        }
                    }
                    tagInfoFeedDGCXScripInfo f_stInfoFeedDGCXScripInfo = new tagInfoFeedDGCXScripInfo();
                    ConvertClassToStructInfo(objTickerPlantDGCXScripInfo, ref f_stInfoFeedDGCXScripInfo);
                    
                    int iSize = Marshal.SizeOf(f_stInfoFeedDGCXScripInfo);
                    byte[] btnippyfeedbuffer = new byte[iSize];

                    IntPtr f_ptrNippyOpaquefeed = Marshal.AllocCoTaskMem(btnippyfeedbuffer.Length);
                    Marshal.StructureToPtr(f_stInfoFeedDGCXScripInfo, f_ptrNippyOpaquefeed, true);

                    Marshal.Copy(f_ptrNippyOpaquefeed, btnippyfeedbuffer, 0, btnippyfeedbuffer.Length);
                    
                    Marshal.FreeCoTaskMem(f_ptrNippyOpaquefeed);
                    // Records are written one after another, so their positions in the new file
                    // follow the order of the flattened list.
                    f_ReadFileDGCX.Write(btnippyfeedbuffer, 0, iSize);


                }
                f_ReadFileDGCX.Close();  
                // The shared stream is disposed before the copy, so the copy does not run against
                // a file this process still holds open.
                CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().l_ReadFileDGCXFAO.Dispose();
                
                File.Copy(f_strTempDGCXMasterPath, f_strDGCXMasterPath, true);
                // The stream is reopened read-write using a path relative to the process's current
                // directory, while the copy above used TERMINAL_APP_STARTUP_PATH. Both name the
                // same file only when the current directory is that startup path.
                CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().l_ReadFileDGCXFAO = new FileStream
                    (@"MarketViewTerminalMasters" + @"\DGCXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
                File.Delete(f_strTempDGCXMasterPath);
					return 0;
            }
            catch (Exception)
            {
                // Any exception, including one raised by the copy, closes and deletes the
                // temporary file and returns -1.
                f_ReadFileDGCX.Close();
                File.Delete(f_strTempDGCXMasterPath);
                return -1;
            }
        }

        
 
        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOScripInfo
        /// </method>
        /// 
        /// <summary>
        ///      To get the scrips matching a portfolio entry
        /// </summary>
        ///  
        /// <param name = "f_objTickerPlantPortFolioInfo">
        ///      The values to be compared
        /// </param>
        /// 
        /// <param name = "f_objLinkListDGCXFAOScripMaster">
        ///      Linkedlist to return the required records
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFAOScripMaster)
        {
            // Builds the portfolio selection with GetDGCXAllInfoLinkList and hands the caller the
            // filtered list by replacing its list reference. The list of all records of the
            // instrument kind is discarded.
            CLINKLIST objLinkListDGCXFilterLinkList = new CLINKLIST();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            if (-1 == GetDGCXAllInfoLinkList(ref objLinkListDGCXScripMaster, f_objTickerPlantPortFolioInfo, objLinkListDGCXFilterLinkList))
            {
                return -1;
            }
            f_objLinkListDGCXFAOScripMaster = objLinkListDGCXFilterLinkList;
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXFAOScripInfo
        /// </method>
        /// 
        /// <summary>
        ///      To get the scrips matching a portfolio entry
        /// </summary>
        ///  
        /// <param name = "f_objTickerPlantPortFolioInfo">
        ///      The values to be compared
        /// </param>
        /// 
        /// <param name = "f_bExactStatus">
        ///      To compare with the exact stats instead of patternsearch
        /// </param>
        /// 
        /// <param name = "f_objLinkListDGCXFAOScripMaster">
        ///      Linkedlist to return the required records
        /// </param>
        /// 
        /// <returns>
        ///      returns 0 if Successful, -1 if fails
        /// </returns>
        //---------------------------------------------------------------------------
        public short GetDGCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFAOScripMaster, bool f_bExactStatus)
        {
            // Works like the overload above but filters by contract code through
            // GetDGCXFAOLinkList. The caller's own list is passed as the collector, so every
            // record is first added to it. The ref is then replaced by the filtered list, so the
            // caller ends up holding only the filtered records.
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            CLINKLIST objLinkListDGCXFilterLinkList = new CLINKLIST();
            if (-1 == GetDGCXFAOLinkList(ref f_objLinkListDGCXFAOScripMaster, f_objTickerPlantPortFolioInfo, objLinkListDGCXFilterLinkList, f_bExactStatus))
            {
                return -1;
            }
            f_objLinkListDGCXFAOScripMaster = objLinkListDGCXFilterLinkList;
            return 0;
        }


        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXAllInfoLinkList
        /// </method>
        /// 
        /// <summary>
        ///      To generate a required scrips
        /// </summary>
        ///  
        /// <param name = "f_objLinkListDGCXFAOScripMaster">
        ///      Collects the scrips of the requested instrument
        /// </param>
        /// 
        /// <param name = "f_objTickerPlantPortFolioInfo">
        ///      The value to be compared of the structure
        /// </param>
        /// 
        /// <param name = "f_objFilteredLinkList">
        ///      Returns the filtered records
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------

        public short GetDGCXAllInfoLinkList(ref CLINKLIST f_objLinkListDGCXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            // For one portfolio entry, collects every record with the entry's instrument ID into
            // f_objLinkListDGCXFAOScripMaster. Into f_objFilteredLinkList it puts the records
            // whose display symbol starts with the entry's code symbol and whose expiry matches,
            // where an entry expiry of 0 matches any. Options must also match the option type and
            // the strike.
            IDictionaryEnumerator objDGCXFAOScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            int f_nInsId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
            while (objDGCXFAOScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXFAOScripInfoHashtable.Value;
                    objLinkListDGCXScripMaster = new CLINKLIST();

                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        // Get the scrip details from feed details
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                        if (objDGCXScripInfo != null)
                        {
                            // The collecting list is added to, never cleared.
                            if (f_nInsId == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID)
                            {
                                f_objLinkListDGCXFAOScripMaster.AddNode(objDGCXScripInfo);
                            }

                        }

                        int f_nInstrumentType = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;
                        string f_strCodeSymbol;
                        f_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                        string f_strScripCode;
                        f_strScripCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

                        string f_strPCOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
                        string f_strOptionType = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);

                        string f_strExpDate = (f_objTickerPlantPortFolioInfo.m_nExpiryDate).ToString();
                        string f_nexpdate = (objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate).ToString();
                        // The portfolio strike is scaled to the stored hundredths, so 1525 becomes
                        // 152500. Convert.ToInt32 rounds a fractional result to the nearest
                        // integer.
                        int f_nStrikePrice = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nStrikePrice * 100);
                        // Modified Dgcx Portfolio
                        if (f_strExpDate == "" || f_strExpDate == "0" || f_nexpdate == f_strExpDate)
                        {
                            // The expiry is compared as text, and an entry expiry of 0 matches
                            // every expiry. The symbol test is a prefix test, so an empty code
                            // symbol matches every record of the instrument.
                            if (f_strCodeSymbol.StartsWith(f_strScripCode) && f_nInstrumentType == f_nInsId)
                            {

                                if (f_nInsId == 2)
                                {
                                    // A portfolio strike of 0 accepts every strike of the matching
                                    // option type.
                                    if ((f_strOptionType == f_strPCOptionType) && ((f_nStrikePrice == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice) || (f_nStrikePrice == 0)))
                                    {
                                        f_objFilteredLinkList.AddNode(objDGCXScripInfo);
                                    }
                                }
                                else
                                {
                                    f_objFilteredLinkList.AddNode(objDGCXScripInfo);
                                }
                            }
                        }
                    }
                    // The per-bucket list is emptied after use; a new list is created for the next
                    // bucket in any case.
                    objLinkListDGCXScripMaster.DeleteAllNodes();
                }
                return 0;
            }

            //---------------------------------------------------------------------------
            /// <method>
            ///         public short GetDGCXFAOLinkList
            /// </method>
            /// 
            /// <summary>
            ///      To filter a required scrips
            /// </summary>
            ///  
            /// <param name = "f_objLinkListDGCXFAOScripMaster">
            ///      Collects all the scrips
            /// </param>
            /// 
            /// <param name = "f_objTickerPlantPortFolioInfo">
            ///      The value to be compared of the structure
            /// </param>
            /// 
            /// <param name = "f_objFilteredLinkList">
            ///      Returns the filtered records
            /// </param>
            /// 
            /// <param name = "f_bExactStatus">
            ///      To compare with the exact stats instead of patternsearch
            /// </param>
            /// 
            /// <returns>
            ///      returns 0
            /// </returns>
            //---------------------------------------------------------------------------
            public short GetDGCXFAOLinkList(ref CLINKLIST f_objLinkListDGCXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList, bool f_bExactStatus)
        {
            // Collects every record into f_objLinkListDGCXFAOScripMaster. Into
            // f_objFilteredLinkList it puts the records whose contract code equals the entry's
            // code symbol (when f_bExactStatus is set) or starts with it, provided the entry
            // expiry is 0 or equals the record's. Instrument kind, option type and strike are not
            // compared.
            IDictionaryEnumerator objDGCXFAOScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            while (objDGCXFAOScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXFAOScripInfoHashtable.Value;
                    objLinkListDGCXScripMaster = new CLINKLIST();

                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        // Get the scrip details from feed details
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                        if (objDGCXScripInfo != null)
                        {
                            // Every record is collected whatever the entry asks for; the filtering
                            // below is a separate step.
                            f_objLinkListDGCXFAOScripMaster.AddNode(objDGCXScripInfo);
                        }
                        string f_strCode;
                        // The contract code is compared here, not the display symbol used by
                        // GetDGCXAllInfoLinkList.
                        f_strCode = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode);
                        string f_strScripCode;
                        f_strScripCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                        int f_nScripCode = Convert.ToInt32(f_objTickerPlantPortFolioInfo.m_nScripCode);
                        string f_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
                        string f_strSeries = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
                        int f_nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
                        int f_nexpdate = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;
                        int f_nInstrumentType = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;
                        int f_nInstrumentId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
                        // Modified Dgcx Portfolio
                        if (f_nExpiryDate == 0 || (f_nExpiryDate == f_nexpdate))
                        {
                            // Exact mode uses ordinal Equals. Prefix mode uses StartsWith, which
                            // compares using the current culture, and an empty code symbol matches
                            // every record.
                            if (f_bExactStatus)
                            {
                                if ((f_strCode.Equals(f_strScripCode)))
                                {
                                    f_objFilteredLinkList.AddNode(objDGCXScripInfo);
                                }

                            }
                            else
                            {
                                if (f_strCode.StartsWith(f_strScripCode))
                                    f_objFilteredLinkList.AddNode(objDGCXScripInfo);
                            }
                        }

                        else
                        {
                            if (f_strCode.StartsWith(f_strScripCode) && (f_nExpiryDate == f_nexpdate))
                            {
                                f_objFilteredLinkList.AddNode(objDGCXScripInfo);
                            }
                        }
                    }
                    objLinkListDGCXScripMaster.DeleteAllNodes();
                }
                return 0;
            }

            //---------------------------------------------------------------------------
            /// <method>
            ///         public short GetDGCXFAOScripInfoForQuickWatch
            /// </method>
            /// 
            /// <summary>
            ///      To get a scrip details only for Quick watch
            /// </summary>
            ///  
            /// <param name = "f_objTickerPlantPortFolioInfo">
            ///      The values to be compared
            /// </param>
            /// 
            /// <param name = "f_objLinkListDGCXFAOScripMaster">
            ///      Linkedlist to return the required records
            /// </param>
            /// 
            /// <returns>
            ///      returns 0 if Successful, -1 if fails
            /// </returns>
            //---------------------------------------------------------------------------
            public short GetDGCXFAOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListDGCXFAOScripMaster)
        {
            // Runs GetDGCXAllInfoLinkListforQuickWatch and gives the caller the filtered list in
            // place of its own list reference.
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            CLINKLIST objLinkListDGCXFilterLinkList = new CLINKLIST();
            if (-1 == GetDGCXAllInfoLinkListforQuickWatch(ref objLinkListDGCXScripMaster, f_objTickerPlantPortFolioInfo, objLinkListDGCXFilterLinkList))
            {
                return -1;
            }
            f_objLinkListDGCXFAOScripMaster = objLinkListDGCXFilterLinkList;
            return 0;
        }

        //---------------------------------------------------------------------------
        /// <method>
        ///         public short GetDGCXAllInfoLinkListforQuickWatch
        /// </method>
        /// 
        /// <summary>
        ///      To generate a required scrips
        /// </summary>
        ///  
        /// <param name = "f_objLinkListDGCXFAOScripMaster">
        ///      Collects the scrips of the requested instrument
        /// </param>
        /// 
        /// <param name = "f_objTickerPlantPortFolioInfo">
        ///      The value to be compared of the structure
        /// </param>
        /// 
        /// <param name = "f_objFilteredLinkList">
        ///      Returns the filtered records
        /// </param>
        /// 
        /// <returns>
        ///      returns 0
        /// </returns>
        //---------------------------------------------------------------------------

        public short GetDGCXAllInfoLinkListforQuickWatch(ref CLINKLIST f_objLinkListDGCXFAOScripMaster, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            // Like GetDGCXAllInfoLinkList but without the symbol and strike tests. A record passes
            // when its expiry matches (an entry expiry of 0 matching any), its instrument ID
            // equals the entry's, and its header instrument type equals the entry header's.
            // Options must also have the entry's option type, or the entry's option type must be
            // "ALL".
            IDictionaryEnumerator objDGCXFAOScripInfoHashtable = m_objDGCXFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST objLinkListDGCXScripMaster = new CLINKLIST();
            int f_nInsId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
            string f_strPCOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // The entry's header instrument type is compared with each record's header instrument
            // type, not with the record's InstrumentID.
            int f_nQORepType = f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            while (objDGCXFAOScripInfoHashtable.MoveNext())
            {
                CTickerPlantDGCXScripInfo objDGCXScripInfo;
                    CDGCXFAOScripDetail objDGCXScripDetail = (CDGCXFAOScripDetail)objDGCXFAOScripInfoHashtable.Value;
                    objLinkListDGCXScripMaster = new CLINKLIST();
                    
                    objDGCXScripDetail.GetDGCXDetailRecords(objLinkListDGCXScripMaster);

                    for (int nNode = 0; nNode < objLinkListDGCXScripMaster.GetNoOfNodes(); nNode++)
                    {
                        // Get the scrip details from feed details
                        objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (CTickerPlantDGCXScripInfo)objLinkListDGCXScripMaster.GetNode(nNode);

                        if (objDGCXScripInfo != null)
                        {
                            if (f_nInsId == objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID)
                            {
                                f_objLinkListDGCXFAOScripMaster.AddNode(objDGCXScripInfo);
                            }

                        }

                        int f_nInstrumentType = objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;
                       string f_strCodeSymbol;
                        f_strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);
                        string f_strScripCode;
                        f_strScripCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

                        string f_strPOptionType = CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType);

                        int f_nInstrumentTypeFO = objDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;

                        string f_strExpDate = (f_objTickerPlantPortFolioInfo.m_nExpiryDate).ToString();
                        string f_nexpdate = (objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate).ToString();

                        // Modified Dgcx Portfolio
                        if (f_strExpDate == "" || f_strExpDate == "0" || f_nexpdate == f_strExpDate)
                        {
                            if ((f_nQORepType == f_nInstrumentTypeFO) && (f_nInstrumentType == f_nInsId))
                            {


                                if (f_nInstrumentType == 2)
                                {
                                    // "ALL" accepts every option type. Otherwise the stripped
                                    // option types must be ordinally equal.
                                    if ((f_strPCOptionType == f_strPOptionType) || (f_strPCOptionType == "ALL"))
                                    {

                                        f_objFilteredLinkList.AddNode(objDGCXScripInfo);

                                    }
                                }
                                else
                                {
                                    f_objFilteredLinkList.AddNode(objDGCXScripInfo);
                                }

                            }
                        }
                    }
                    objLinkListDGCXScripMaster.DeleteAllNodes();
                }
                return 0;

            }

        /// <summary>
        /// Replaces the caller's list reference with a new empty ArrayList and returns 0. The
        /// portfolio entry is not read.
        /// </summary>
        public short GetDGCXFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            ArrayList f_strArrayList = new ArrayList();
            
            f_strArrayListSymbol = f_strArrayList;
            return 0;
        }
       

        /// <summary>
        /// Looks up the instrument ID under a key built by CreatePortFolioKey; these keys are
        /// stored by AddOrUpdateDGCXFAOScrip. The output is set to 0 first, so a missing key leaves
        /// it at 0 and returns -1. A found key sets the stored ID and returns 0.
        /// </summary>
        public short GetInstrumentID(string f_strDGCXKey, ref int f_nInstrumentID)
        {
            f_nInstrumentID = 0;
            if (m_objDGCXFAOInstrumentIDHashtable.ContainsKey(f_strDGCXKey))
            {
                f_nInstrumentID = (int)m_objDGCXFAOInstrumentIDHashtable[f_strDGCXKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }
    }
}
