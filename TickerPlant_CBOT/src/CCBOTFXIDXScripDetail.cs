/*
 * Keeps an in-memory table of CBOT FX/index scrip objects, keyed by a string built from segment
 * id, instrument type, FT code and exchange symbol. Writes go through UpdateCBOTFXIDXScripDetail
 * into AddOrUpdateCBOTFXIDXScrip. That method either refreshes an existing entry while keeping its
 * stored record number, or adds a new entry numbered from a counter the caller owns. Lookups
 * rebuild the key with the same fixed segment 48 and instrument type 1, or take a prebuilt key,
 * and copy the stored data into a caller-supplied object. GetCBOTFXIDXDetailRecords copies every
 * entry into a linked list, and CleanUp empties the table.
 */
using System.Collections;
 
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    //Class CCBOTFXIDXScripDetail
    public class CCBOTFXIDXScripDetail
    {
        //Constructor
        public CCBOTFXIDXScripDetail()
        {
        }
        //  This method Add or Update CBOTFXIDXScrip
        private short AddOrUpdateCBOTFXIDXScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTScripInfo, ref int f_nRecordNo)
        {
            // Filled by CreateKey below. Lookups must use the same 48 and 1 arguments, or their
            // keys will not match stored entries.
            string l_strCBOTFXIDXScripKey = "";

            // Get Key
            if (-1 == CreateKey(48, 1, f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode,
                                f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, ref l_strCBOTFXIDXScripKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " AddOrUpdateCBOTFXIDXScrip()", "CreateKey() Failed.", (short)LOG_LEVELS.INFO);
                return -1;
            }

            // Check if the scrip exist in memory
            CCBOTFXIDXScrip l_objCBOTFXIDXScrip;
            // An existing entry is updated in place, so no record number is consumed for it.
            if((short)CONSTANTS.TRUE == IsKeyExist(l_strCBOTFXIDXScripKey))
            {
                // Alreday exist then only update
                l_objCBOTFXIDXScrip = (CCBOTFXIDXScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTFXIDXScripKey];
                if (null != l_objCBOTFXIDXScrip)
                {
                    // Reads the stored copy only to carry its record number onto the incoming
                    // info. An update therefore never changes an entry's record number, whatever
                    // number the caller sent.
                    CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripDetail_1 =  new CTickerPlantCBOTScripInfo();
                    l_objCBOTFXIDXScrip.GetCBOTFXIDXScrip(l_objTickerPlantCBOTScripDetail_1);
                    f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo
                        = l_objTickerPlantCBOTScripDetail_1.m_objTickerPlantCBOTScripDetail.m_nRecordNo;
                    // Only the object already in the table is changed. The table entry itself is
                    // not replaced.
                    l_objCBOTFXIDXScrip.UpdateCBOTFXIDXScrip(f_objTickerPlantCBOTScripInfo);
                }
            }
            else
            {
                // New Scrip. Add to memory
                l_objCBOTFXIDXScrip = new CCBOTFXIDXScrip();
                if (null != l_objCBOTFXIDXScrip)
                {
                    // Increase Record Number 
                    if (0 == f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo
                       && -1 != f_nRecordNo)
                    {
                        // A number is assigned only when the incoming record number is 0 and the
                        // counter is not -1. For example, counter 5 makes both the counter and the
                        // record number 6. A nonzero incoming number is kept and the counter is
                        // left unchanged.
                        f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo
                            = f_nRecordNo = f_nRecordNo + 1;
                    }

                    l_objCBOTFXIDXScrip.UpdateCBOTFXIDXScrip(f_objTickerPlantCBOTScripInfo);
                    // Hashtable.Add throws on a duplicate key. Here the key was just confirmed
                    // absent.
                    m_objCBOTFDXIDXScripDetailHashtable.Add(l_strCBOTFXIDXScripKey, l_objCBOTFXIDXScrip);
                }
            }
           
            // Returns 0 even when an existing key held a null value and nothing was updated.
            return 0;
        }
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode
                                    , byte[] f_btExchangeSymbol, ref string f_strCBOTFXIDXScripKey)
        {
            // For example, FT code 123 and a symbol buffer holding "EURUSD" followed by null bytes
            // give "48|1|123|EURUSD". Trailing nulls are stripped so that padded fixed-width
            // buffers produce the same key.
            f_strCBOTFXIDXScripKey = f_nSegmentId.ToString()+'|'+
                                     f_nInstrumentType.ToString() + '|' +
                                     f_nFTCode.ToString() + '|' +
                                     CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        // Check CBOT instrument exist in hash table or not 
        private short IsKeyExist(string f_strCBOTFXIDXScripKey)
        {
            // ContainsKey is true even when the stored value is null, which is why callers also
            // null-check the fetched value.
            if (false == m_objCBOTFDXIDXScripDetailHashtable.ContainsKey(f_strCBOTFXIDXScripKey))
            {
                return (short)CONSTANTS.FALSE;
            }

            return (short)CONSTANTS.TRUE;
        }
        // This method does cleanup by clearing instrument hashtable 
        public short CleanUp()
        {
            // Drops every entry. The record-number counter lives with the caller and is not reset
            // here.
            m_objCBOTFDXIDXScripDetailHashtable.Clear();

            return 0;
        }
        
     
        // Get CBOTFXIDXScrip Detail -- Given a Key- 
        public short GetCBOTFXIDXScripDetail(int f_nFTCode, byte [] f_btExchangeSymbol, 
                                             CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            // Builds the key the same way AddOrUpdateCBOTFXIDXScrip does, so entries are found by
            // FT code and symbol.
            string l_strCBOTFXIDXScripKey = "";

            // Get Key
            if (-1 == CreateKey(48, 1,
                                f_nFTCode, f_btExchangeSymbol, ref l_strCBOTFXIDXScripKey))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTFXIDXScripDetail()", "CreateKey() Failed.", (short)LOG_LEVELS.INFO);
                return -1;
            }

            // Check if the scrip exist in memory
            if ((short)CONSTANTS.TRUE == IsKeyExist(l_strCBOTFXIDXScripKey))
            {
                CCBOTFXIDXScrip l_objCBOTFXIDXScrip = (CCBOTFXIDXScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTFXIDXScripKey];
                if (null != l_objCBOTFXIDXScrip)
                {
                    // Copies into the caller's object. If the stored value is null, 0 is still
                    // returned with the object untouched.
                    l_objCBOTFXIDXScrip.GetCBOTFXIDXScrip(f_objTickerPlantCBOTFXIDXScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Takes a ready key, such as one from CreateKey or from another caller.
        /// </summary>
        public short GetCBOTFXIDXScripDetail(string f_strCBOTFXIDXKey, 
                                             CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            string l_strCBOTFXIDXScripKey = f_strCBOTFXIDXKey;

            // Check if the scrip exist in memory
            if ((short)CONSTANTS.TRUE == IsKeyExist(l_strCBOTFXIDXScripKey))
            {
                CCBOTFXIDXScrip l_objCBOTFXIDXScrip = (CCBOTFXIDXScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTFXIDXScripKey];
                if (null != l_objCBOTFXIDXScrip)
                {
                    l_objCBOTFXIDXScrip.GetCBOTFXIDXScrip(f_objTickerPlantCBOTFXIDXScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Reports where the entry sits in a file rather than its data. On a missing key it returns
        /// -1 and leaves the position unchanged.
        /// </summary>
        public short GetCBOTFXIDXScripDetail(string f_strCBOTFXIDXKey, ref int f_nRecordPosition)
        {
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo_2 =  new CTickerPlantCBOTScripInfo();
            string l_strCBOTFXIDXScripKey = f_strCBOTFXIDXKey;

            // Check if the scrip exist in memory
            if ((short)CONSTANTS.TRUE == IsKeyExist(l_strCBOTFXIDXScripKey))
            {
                CCBOTFXIDXScrip l_objCBOTFXIDXScrip = (CCBOTFXIDXScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTFXIDXScripKey];
                if (null != l_objCBOTFXIDXScrip)
                {
                    l_objCBOTFXIDXScrip.GetCBOTFXIDXScrip(l_objTickerPlantCBOTScripInfo_2);
                    // The stored file position is cast to int before being handed back through the
                    // ref parameter.
                    f_nRecordPosition = (int)l_objCBOTFXIDXScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        // Update CBOTFXIDXScrip Detail 
        public short UpdateCBOTFXIDXScripDetail(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo, ref int f_nRecordNo)
        {
            // Passes the caller's counter through by ref, so any new record number is visible to
            // the caller after the call.
            if (-1 == AddOrUpdateCBOTFXIDXScrip(f_objTickerPlantCBOTFXIDXScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " UpdateCBOTFXIDXScripDetail()", "AddOrUpdateCBOTFXIDXScrip() Failed.", (short)LOG_LEVELS.INFO);
                return -1;
            }
            return 0;
        }
        public short GetCBOTFXIDXDetailRecords(CLINKLIST f_objLinkListCBOTFXIDXScripMaster)
        {
            // Get the Enumerator
            IDictionaryEnumerator l_objEnumerator = m_objCBOTFDXIDXScripDetailHashtable.GetEnumerator();
            // Hashtable enumeration order is unspecified, so the list is not ordered by record
            // number. Adding or removing entries during this loop makes MoveNext throw.
            while (l_objEnumerator.MoveNext())
            {
                CCBOTFXIDXScrip l_objCBOTFXIDXScrip;

                // Get CBOTFXIDXScrip
                CTickerPlantCBOTScripInfo l_objCBOTFdxScripDetail = new CTickerPlantCBOTScripInfo();
                l_objCBOTFXIDXScrip = (CCBOTFXIDXScrip)l_objEnumerator.Value;
                l_objCBOTFXIDXScrip.GetCBOTFXIDXScrip(l_objCBOTFdxScripDetail);

                if (null != l_objCBOTFdxScripDetail)
                {
                    // Add to Link List
                    f_objLinkListCBOTFXIDXScripMaster.AddNode(l_objCBOTFdxScripDetail);
                }
            }
            return 0;
        }

        //  Data Members
        private Hashtable m_objCBOTFDXIDXScripDetailHashtable = new Hashtable();
    }
}//EOF TickerPlant_CBOT
