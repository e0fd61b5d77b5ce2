/*
 * Custom index data is modelled here as a message that pairs a ticker plant header with an index
 * detail, and a facade class keeps that data in two stores. The message always reports the custom
 * index segment, instrument type and request code, and CopyFrom moves another message's values
 * into its own already-built header and detail objects. The facade owns a touchline store and a
 * calculation store. It forwards each add, get, delete, scrip-update and index-calculation call to
 * one of them, returning -1 when the store returns -1 and 0 otherwise, and logs the add, update
 * and calculate failures. A small struct pairs a last traded price with a timestamp.
 */
using System;
using System.Linq;
using TickerPlant_Common;

namespace Tickerplant_CustomIndex
{
    /*****************************************************
            Structure for CustomIndexData Info.
    ******************************************************/
    public class CTickerPlantTickerCustomIndexInfo : CGeneralMessage
    {
        /// <summary>
        /// Both parts are built in the constructor, so CopyFrom can write into them directly
        /// without creating new objects.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantTickerCustomIndexDetail m_objTickerPlantTickerCustomIndexDetail;
        public CTickerPlantTickerCustomIndexInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantTickerCustomIndexDetail = new CTickerPlantTickerCustomIndexDetail();
        }
        /// <summary>
        /// These overrides return fixed enum values and do not read m_nSegmentId, m_nInstrumentType
        /// or m_nMsgCode from the header, so changing those header fields does not change what the
        /// overrides return.
        /// </summary>
        public override int GetSegmentId()
        {
            return (int)MessageCategories.eCUSTOM_INDEX_SEGMENT;
        }
        public override int GetInstrumentType()
        {
            return (int)InstrumentTypes.eCUSTOM_INDEX;
        }
        public override int GetMsgCode()
        {
            return (int)APIMessageCodes.eCUSTOM_INDEX_REQUEST;
        }
        /// <summary>
        /// Values are written into this instance's existing header and detail objects, so the two
        /// messages keep separate objects and byte arrays after the copy.
        /// </summary>
        public void CopyFrom(CTickerPlantTickerCustomIndexInfo f_objTickerPlantTickerCustomIndexInfo)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Exactly 12 bytes of the version are copied. Both version arrays must be non-null and
            // hold at least 12 bytes, or Buffer.BlockCopy throws before the detail is copied.
            Buffer.BlockCopy(f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            //Copy Custom Index Detail
            m_objTickerPlantTickerCustomIndexDetail.m_nFTCode = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nFTCode;
            m_objTickerPlantTickerCustomIndexDetail.m_nHighIndexValue = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nHighIndexValue;
            m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue;
            m_objTickerPlantTickerCustomIndexDetail.m_nLowIndexValue = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nLowIndexValue;
            m_objTickerPlantTickerCustomIndexDetail.m_nOpenIndexValue = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nOpenIndexValue;
            m_objTickerPlantTickerCustomIndexDetail.m_nPrevCloseIndexValue = f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nPrevCloseIndexValue;
            // The index name is copied as a raw 501-byte block, so the byte arrays on both sides
            // need at least that length. Any shorter array makes Buffer.BlockCopy throw, and by
            // then the header and numeric detail fields have already been overwritten.
            Buffer.BlockCopy(f_objTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, 501);
        }
    }

    /*****************************************************
            API to use Get/Update Data from Custom Index Info.
    ******************************************************/
    public class CCustomIndexDataInfo
    {
        /// <summary>
        /// Add, get and delete of the index detail go to the touchline store. Calculation records,
        /// scrip values and index calculation go to the calculation store, and CleanUp empties
        /// both.
        /// </summary>
        private CCustomIndexTouchlineInfo m_objCustomIndexTouchlineInfo;
        private CCustomIndexCalculationInfo m_objCustomIndexCalculationInfo;
        public CCustomIndexDataInfo()
        {
            m_objCustomIndexTouchlineInfo = new CCustomIndexTouchlineInfo();
            m_objCustomIndexCalculationInfo = new CCustomIndexCalculationInfo();
        }
        public short AddorUpdateCustomIndexDetail(CTickerPlantTickerCustomIndexInfo f_objTickerPlantCustomIndexInfo)
        {
            // Only a return of -1 counts as failure. Any other value from the store is reported to
            // the caller as 0.
            if (-1 == m_objCustomIndexTouchlineInfo.AddorUpdateCustomIndexDetail(f_objTickerPlantCustomIndexInfo))
            {
                CErrorLog.WriteLog("CustomIndexInfo.cs", "AddorUpdateCustomIndexDetail()", "AddorUpdateCustomIndexDetail() Failed.", (short)ErrorCode.eE_CUSTOMINDEX_FAILED);
                return -1;
            }
            return 0;
        }
        public short GetCustomIndexInfo(byte[] f_btCustomIndex, CTickerPlantTickerCustomIndexInfo f_objTickerPlantTickerCustomIndexInfo)
        {
            // A failed lookup returns -1 without writing to the error log, unlike the add path.
            // The result is left in the caller's f_objTickerPlantTickerCustomIndexInfo object.
            if (-1 == m_objCustomIndexTouchlineInfo.GetCustomIndexInfo(f_btCustomIndex, f_objTickerPlantTickerCustomIndexInfo))
            {
                return -1;
            }
          
            return 0;
        }
        public short DeleteCustomIndexRecord(byte[] f_btCustomIndex)
        {
            
            if (-1 == m_objCustomIndexTouchlineInfo.DeleteCustomIndexRecord(f_btCustomIndex))
            {
                return -1;
            }
            return 0;
        } 
        
        public void CleanUp()
        {
            m_objCustomIndexTouchlineInfo.Clear();
            m_objCustomIndexCalculationInfo.Clear();
        }

        public short AddorUpdateCustomIndexCalculationRecord(byte[] f_btCustomIndex, CustomIndexCalcDetails f_objCustomIndexCalcDetails)
        {
            if (-1 == m_objCustomIndexCalculationInfo.AddorUpdateCustomIndexCalculationRecord(f_btCustomIndex, f_objCustomIndexCalcDetails))
            {
                CErrorLog.WriteLog("CustomIndexInfo.cs", "AddorUpdateCustomIndexDetail()", "AddorUpdateCustomIndexDetail() Failed.", (short)ErrorCode.eE_CUSTOMINDEX_FAILED);
                return -1;
            }
            return 0;
        }
        public short GetCustomCalculationRecord(byte[] f_btCustomIndex, CustomIndexCalcDetails f_objCustomIndexCalcDetails)
        {            
            return 0;
        }
        /// <summary>
        /// The record is removed only from the calculation store. The touchline entry for the same
        /// index key stays until DeleteCustomIndexRecord or CleanUp removes it.
        /// </summary>
        public short DeleteCustomIndexCalculationRecord(byte[] f_btCustomIndex)
        {
            if (-1 == m_objCustomIndexCalculationInfo.DeleteCustomIndexRecord(f_btCustomIndex))
            {
                return -1;
            }
            return 0; 
        }

        /// <summary>
        /// The scrip details are passed on for the index named by f_btCustomIndex. A -1 from the
        /// store is logged and returned.
        /// </summary>
        public short UpdateCustomIndexCalcScripValue(byte[] f_btCustomIndex, CustomIndexCalcScripDetails f_objCustomIndexCalcScripDetails)
        {
            if (-1 == m_objCustomIndexCalculationInfo.UpdateCustomIndexCalcScripValue(f_btCustomIndex, f_objCustomIndexCalcScripDetails))
            {
                CErrorLog.WriteLog("CustomIndexInfo.cs", "UpdateCustomIndexCalcScripValue()", "UpdateCustomIndexCalcScripValue() Failed.", (short)ErrorCode.eE_CUSTOMINDEX_FAILED);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The caller's variable is passed by reference, so the calculation store writes the
        /// computed value straight into it. On -1 the variable holds whatever the store left there,
        /// so callers should check the return before using it.
        /// </summary>
        public short CalculateIndexValue(byte[] f_btCustomIndex, ref double f_nIndexValue)
        {
            if (-1 == m_objCustomIndexCalculationInfo.CalculateIndexValue(f_btCustomIndex, ref f_nIndexValue))
            {
                CErrorLog.WriteLog("CustomIndexInfo.cs", "CalculateIndexValue()", "CalculateIndexValue() Failed.", (short)ErrorCode.eE_CUSTOMINDEX_FAILED);
                return -1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Both the price and the timestamp are doubles. Because this is a struct, assigning it copies
    /// both values.
    /// </summary>
    public struct CCustomIndexCalcScripTouchlineData
    {
        public double m_nLTP;
        public double m_nMsgTimeStamp;
    }
}
