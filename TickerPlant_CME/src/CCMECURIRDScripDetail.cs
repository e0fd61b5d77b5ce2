/*
 * Keeps an in-memory index from a composite scrip key to the record that holds that scrip in the
 * master file. AddOrUpdateCMECURIRDScrip builds the key. For a known key it reuses the stored
 * record number; for a new key it may take the next number from a counter the caller holds. The
 * lookup overloads build or accept a key, find the CCMECURIRDScrip entry and read the full record
 * from disk through it, returning -1 when the key is absent and 0 otherwise. Nothing here writes
 * to the file.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    public class CCMECURIRDScripDetail
    {
        /// <summary>
        /// Maps key strings to CCMECURIRDScrip entries; checking the key before Add keeps Add from
        /// throwing on a duplicate.
        /// </summary>
        private Hashtable m_objCMECURIRDScripDetailHashtable = new Hashtable();

        /// <summary>
        /// An existing key keeps its old record number, so an update lands in the same file slot;
        /// returns 0 after adding or updating.
        /// </summary>
        private Int16 AddOrUpdateCMECURIRDScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo, ref int f_nRecordNo)
        {
            String l_strKey = "";

            //Create a key for inserting a new scrip or getting the present scrip details
            if (-1 == CCMECURIRDScripDetail.CreateKey((int)InstrumentSegmentId.CME_SEGMENT, (int)tagInstrumentType.CM_INSTRUMENT_CURR_IRD,
                                                        f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode,
                                                        f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol ,
                                                        ref l_strKey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " AddOrUpdateCMECURIRDScrip()", "CreateKey() Failed.", (Int16)ERROR_CODE.ERROR_14_KEY_CREATE_FAIL);
                return -1;
            }

            //Cheking presence of the Scrip Key
            CCMECURIRDScrip l_objCMECURIRDScrip;
            if (1 == IsKeyExist(l_strKey))
            {
                //if the key is present, update the scrip

                l_objCMECURIRDScrip = (CCMECURIRDScrip)m_objCMECURIRDScripDetailHashtable[l_strKey];

                if (l_objCMECURIRDScrip != null)
                {
                    // The old record is read from file only to recover its record number, which
                    // then replaces any number on the incoming info.
                    CTickerPlantCMEScripInfo l_objScirpTickerInfo = new CTickerPlantCMEScripInfo();
                    //Get the old scrip info(Index) 
                    l_objCMECURIRDScrip.GetCMECURIRDScrip(l_objScirpTickerInfo);
                    f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = l_objScirpTickerInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo;

                    l_objCMECURIRDScrip.UpdateCMECURIRDScrip(f_objTickerPlantCMEScripInfo);
                }
            }
            else
            {
                //if the key is not present, create a new Scrip and fill up the details

                l_objCMECURIRDScrip = new CCMECURIRDScrip();

                if (l_objCMECURIRDScrip != null)
                {
                    // A new scrip takes the next number only when it has none and the counter is
                    // not -1. With the counter at 5 it gets record 6 and the caller's counter
                    // becomes 6. A counter of -1, or a nonzero number already set, keeps the
                    // number the info carries.
                    if ((0 == f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo) && (f_nRecordNo != -1))
                    {
                        f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = ++f_nRecordNo;
                    }
                    l_objCMECURIRDScrip.UpdateCMECURIRDScrip(f_objTickerPlantCMEScripInfo);
                    //Add the Scrip Info into Pub. Struct HashTable Memory..
                    m_objCMECURIRDScripDetailHashtable.Add(l_strKey, l_objCMECURIRDScrip);
                }
            }

            return 0;
        }


        /// <summary>
        /// Builds "segment|type|FTCode|symbol", passing the symbol bytes through
        /// CCommonFunctions.RemoveTrailingNullChar; for example 3, 4 and 101 give a key starting
        /// "3|4|101|". Calling ToString on the first value makes every later + a string
        /// concatenation; otherwise the int and the '|' char would be added as numbers.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                                byte[] f_btExchangeSymbol, ref String f_strCMECURIRDScripKey)
        {
            //KEY = "ExchangeID|InstrumentType|FTCode|ExhangeSymbol"
            f_strCMECURIRDScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType + '|' + f_nFTCode + '|'
                                        + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        private Int16 IsKeyExist(String f_strCMECURIRDScripKey)
        {
            // Returns 1 when present and 0 otherwise, matching the callers' 1 == checks.
            return m_objCMECURIRDScripDetailHashtable.ContainsKey(f_strCMECURIRDScripKey) == true ? (Int16)1 : (Int16)0;
        }
        public Int16 CleanUp()
        {
            // Clears only the index; the master file and its records are left as they are.
            m_objCMECURIRDScripDetailHashtable.Clear();
            return 0;
        }
        /// <summary>
        /// Builds the key from FTCode and exchange symbol under the fixed CME segment and CURR_IRD
        /// type, then reads the record into the caller's object.
        /// </summary>
        public Int16 GetCMECURIRDScripDetail(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
        {
            String l_strKey = "";

            if (-1 == CCMECURIRDScripDetail.CreateKey((int)InstrumentSegmentId.CME_SEGMENT, (int)tagInstrumentType.CM_INSTRUMENT_CURR_IRD,
                                                        f_nFTCode, f_btExchangeSymbol,ref l_strKey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURIRDScripDetail()", "CreateKey() Failed.", (Int16)ERROR_CODE.ERROR_14_KEY_CREATE_FAIL);
                return -1;
            }
            if (1 == IsKeyExist(l_strKey))
            {
                CCMECURIRDScrip l_objCMECURIRDScrip = (CCMECURIRDScrip)m_objCMECURIRDScripDetailHashtable[l_strKey];
                if (l_objCMECURIRDScrip != null)
                {
                    l_objCMECURIRDScrip.GetCMECURIRDScrip(f_objTickerPlantCMECURIRDScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup with a ready-made key, which must match the CreateKey format exactly to be
        /// found.
        /// </summary>
        public Int16 GetCMECURIRDScripDetail(String f_strCMECURIRDKey, CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo)
        {
            String l_strKey = f_strCMECURIRDKey;

            if (1 == IsKeyExist(l_strKey))
            {
                CCMECURIRDScrip l_objCMECURIRDScrip = (CCMECURIRDScrip)m_objCMECURIRDScripDetailHashtable[l_strKey];
                if (l_objCMECURIRDScrip != null)
                {
                    l_objCMECURIRDScrip.GetCMECURIRDScrip(f_objTickerPlantCMECURIRDScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Returns the stored record number through f_nRecordPosition, narrowed from long to int,
        /// or -1 when the key is absent.
        /// </summary>
        public Int16 GetCMECURIRDScripDetail(String f_strCMECURIRDKey, ref int f_nRecordPosition)
        {
            CTickerPlantCMEScripInfo l_objScripTickerPlantInfo = new CTickerPlantCMEScripInfo();

            String l_strKey = f_strCMECURIRDKey;

            if (1 == IsKeyExist(l_strKey))
            {
                CCMECURIRDScrip l_objCMECURIRDScrip = (CCMECURIRDScrip)m_objCMECURIRDScripDetailHashtable[l_strKey];
                if (l_objCMECURIRDScrip != null)
                {
                    l_objCMECURIRDScrip.GetCMECURIRDScrip(l_objScripTickerPlantInfo);
                    f_nRecordPosition = (int)l_objCMECURIRDScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return 0;

        }
        /// <summary>
        /// Public entry for adding or updating; f_nRecordNo is the caller's last-used record
        /// counter, advanced only when a new scrip is numbered.
        /// </summary>
        public Int16 UpdateCMECURIRDScripDetail(CTickerPlantCMEScripInfo f_objTickerPlantCMECURIRDScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateCMECURIRDScrip(f_objTickerPlantCMECURIRDScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " UpdateCMECURIRDScripDetail()", "AddOrUpdateCMECURIRDScrip() Failed.", (Int16)ERROR_CODE.ERROR_14_KEY_CREATE_FAIL);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Appends one freshly read CTickerPlantCMEScripInfo per index entry to the list. The order
        /// follows Hashtable enumeration, not record number, and each entry costs one file read.
        /// </summary>
        public Int16 GetCMECURIRDDetailRecords(CLINKLIST f_objLinkListCMECURIRDScripMaster)
        {
            IDictionaryEnumerator l_And = m_objCMECURIRDScripDetailHashtable.GetEnumerator();
           
            while (l_And.MoveNext())
            {

                CCMECURIRDScrip l_objCMECURIRDScrip;
                CTickerPlantCMEScripInfo l_objCMECURIRDScripInfo = new CTickerPlantCMEScripInfo();
                l_objCMECURIRDScrip = (CCMECURIRDScrip) l_And.Value;
                
                l_objCMECURIRDScrip.GetCMECURIRDScrip(l_objCMECURIRDScripInfo);
                
                if (l_objCMECURIRDScripInfo != null)
                {
                    f_objLinkListCMECURIRDScripMaster.AddNode(l_objCMECURIRDScripInfo);
                }
            }
            return 0;
        }

    }

}
