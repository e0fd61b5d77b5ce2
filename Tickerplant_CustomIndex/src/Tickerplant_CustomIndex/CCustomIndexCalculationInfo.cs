/*
 * Keeps one CustomIndexCalcRecord per custom index in a dictionary. The key is built from the
 * custom-index segment id, the index instrument type, a zero and the index name bytes passed
 * through RemoveTrailingNullChar. Each public Int16 method first builds that key with
 * CustomIndexCreateKey, then tests it with IsKeyExist before it reads or changes the dictionary.
 * The intended order is AddorUpdateCustomIndexCalculationRecord to load a definition,
 * UpdateCustomIndexCalcScripValue for each constituent price, then CalculateIndexValue to read the
 * result. A price for an index that was never added is dropped, and calculating an unknown index
 * yields 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TickerPlant_Common;

namespace Tickerplant_CustomIndex
{
    class CCustomIndexCalculationInfo
    {
        /// <summary>
        /// Maps the composite key to the index's calculation record; a key appears at most once, so
        /// loading an index that is already present refills its record instead of adding a second
        /// one.
        /// </summary>
        private Dictionary<string, CustomIndexCalcRecord> m_objCustomIndexCalculationInfoHashtable = new Dictionary<string, CustomIndexCalcRecord>();


        public const string TERMINAL_FILE_NAME_CUSTOMINDEXCALCULATIONINFO = "CustomIndexCalculationInfo.cs";

        // ----- Key Creation ----------
        #region } Key{
        // <summary>
        //   Create key string
        // </summary>
        public static Int16 CustomIndexCreateKey(byte[] f_btCustomIndex, ref string l_strCustomIndexKey)
        {
            // Four pipe-separated parts, e.g. an index whose name text is MYINDEX gives
            // '<CUSTOMINDEX id>|<INDEX id>|0|MYINDEX'; CCustomIndexTouchlineInfo builds the same
            // string, so one name gives matching keys in both stores.
            l_strCustomIndexKey = ((int)TickerPlant_Common.CTPCommon.EnumTickerSegmentId.CUSTOMINDEX).ToString() + "|"
                                + ((int)TickerPlant_Common.CTPCommon.EnumInstrumentType.INDEX).ToString() + "|"
                                + (0).ToString() + "|"
                                + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btCustomIndex);
            // Returns 0 whatever the input; the key itself comes back through the ref parameter.
            return 0;
        }
        #endregion

        // ---------- IsKeyExist ---------
        #region } IsKeyExist{
        // <summary>
        //   Check key exist
        // </summary>
        // <returns>
        //   0 : key not found
        //   1 : key found
        // </returns>
        private Int16 IsKeyExist(string f_strKey)
        {

            // Answers with an Int16 flag rather than a bool, so callers compare the result against
            // 1.
            if (!this.m_objCustomIndexCalculationInfoHashtable.ContainsKey(f_strKey))
            {
                return 0;
            }

            return 1;
        }
        #endregion

        #region } Clear {
        // <summary>
        //   Clear memory : Delete all records
        // </summary>
        public void Clear()
        {
            // ---------- Clear HashTable and Memory -------------- 
            if (m_objCustomIndexCalculationInfoHashtable.Count != 0)
            {
                // After this, scrip prices are dropped and CalculateIndexValue yields 0 for every
                // name until definitions are loaded again.
                m_objCustomIndexCalculationInfoHashtable.Clear();
            }
        }
        #endregion

        #region } AddorUpdateCustomIndexCalculationRecord{

        /// <summary>
        /// On an existing key the stored record is refilled in place, which also empties its set of
        /// priced constituents, so the next CalculateIndexValue gives 0 until every constituent is
        /// priced again. On a new key a fresh record is filled first and only then added, so no
        /// unfilled record is ever stored.
        /// </summary>
        public Int16 AddorUpdateCustomIndexCalculationRecord(byte[] f_btCustomIndex, CustomIndexCalcDetails f_objCustomIndexCalcDetails)
        {
            #region } local varable {
            string l_strKey = "";
            CustomIndexCalcRecord l_objCustomIndexCalcRecord;
            #endregion

            // .CreateKey
            if (-1 == CustomIndexCreateKey(f_btCustomIndex, ref l_strKey))
            {
                // On this path the dictionary is left unchanged and -1 is returned.
                TickerPlant_Common.CErrorLog.WriteLog(CCustomIndexConstants.TERMINAL_FILE_NAME_CUSTOMINDEX_SYMBOL_INFO, "GetIndexValue()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);

                return -1;

            }

            // ------- Check Key exist ---------- 
            if (1 == IsKeyExist(l_strKey))
            {
                // ---------- Get Record -------------- 
                l_objCustomIndexCalcRecord = m_objCustomIndexCalculationInfoHashtable[l_strKey];
                if (null != l_objCustomIndexCalcRecord)
                {
                    // ------- Copy Detail --------
                    l_objCustomIndexCalcRecord.UpdateTickerCustomIndexRecord(f_objCustomIndexCalcDetails);
                }

            }
            else
            {
                // create record
                l_objCustomIndexCalcRecord = new CustomIndexCalcRecord();

                if (null != l_objCustomIndexCalcRecord)
                {
                    // Copy Record
                    l_objCustomIndexCalcRecord.UpdateTickerCustomIndexRecord(f_objCustomIndexCalcDetails);

                    // ---------- Add to hashtable ------ 
                    this.m_objCustomIndexCalculationInfoHashtable.Add(l_strKey, l_objCustomIndexCalcRecord);
                }
            }


            // Returns 0 both when an existing record was refilled and when a new one was added.
            return 0;
        }
        #endregion
        // ------- DeleteCustomIndexRecord------------
        #region } DeleteCustomIndexRecord {

        public Int16 DeleteCustomIndexRecord(byte[] f_btCustomIndex)
        {
            // --------- Local variables ------ 
            string l_strKey = "";

            // --------- Create Token key ------- 
            if (-1 == CustomIndexCreateKey(f_btCustomIndex, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(CCustomIndexConstants.TERMINAL_FILE_NAME_CUSTOMINDEX_SYMBOL_INFO, " CustomIndexCreateKey()", " CreateKey() Failed .", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);
                return -1;
            }

            // Deleting a name that is not stored changes nothing and still returns 0, so a
            // repeated delete has no further effect.
            if (1 == IsKeyExist(l_strKey))
            {
                //------ Remove entry from Hash ---------------------
                m_objCustomIndexCalculationInfoHashtable.Remove(l_strKey);
            }
            return 0;
        }
        #endregion

        // --------- CalculateIndexValue -----------
        #region }  CalculateIndexValue  {
        public Int16 CalculateIndexValue(byte[] f_btCustomIndex, ref double f_nIndexValue)
        {

            // --------- Local variables ------ 
            string l_strKey = "";
            CustomIndexCalcRecord l_objCustomIndexCalcRecord;

            // create key
            if (-1 == CustomIndexCreateKey(f_btCustomIndex, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(CCustomIndexConstants.TERMINAL_FILE_NAME_CUSTOMINDEX_SYMBOL_INFO, "CalculateIndexValue()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);
                return -1;
            }

            // A known index hands the work to its record, which writes 0 until every constituent
            // has a price; an unknown index is also given 0, so a 0 result alone does not tell
            // whether the index exists.
            if (1 == IsKeyExist(l_strKey))
            {
                //------ Get entry from Hash ---------------------
                l_objCustomIndexCalcRecord = m_objCustomIndexCalculationInfoHashtable[l_strKey];

                l_objCustomIndexCalcRecord.CalculateIndexValue(ref f_nIndexValue);
            }
            else
            {
                f_nIndexValue = 0;
            }
            return 0;
        }
        #endregion

        #region } UpdateCustomIndexCalcScripValue{
        /// <summary>
        /// Passes one constituent price to the index's record, where it is matched by ScripKey; a
        /// price for an unknown index, or for a scrip the index does not contain, is dropped and 0
        /// is still returned.
        /// </summary>
        public Int16 UpdateCustomIndexCalcScripValue(byte[] f_btCustomIndex, CustomIndexCalcScripDetails f_objCustomIndexCalcScripDetails )
        {
            #region } local varable {
            string l_strKey = "";
            CustomIndexCalcRecord l_objCustomIndexCalcRecord;
            #endregion

            // .CreateKey
            if (-1 == CustomIndexCreateKey(f_btCustomIndex, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(CCustomIndexConstants.TERMINAL_FILE_NAME_CUSTOMINDEX_SYMBOL_INFO, "GetIndexValue()", " CreateKey() Failed.", (Int16)TickerPlant_Common.CErrorLog.EnumErrorFileIdTP.FILE_TERMINAL_SPREAD_SYMBOL_INFO_CPP);

                return -1;

            }

            // ------- Check Key exist ---------- 
            if (1 == IsKeyExist(l_strKey))
            {
                // ---------- Get Record -------------- 
                l_objCustomIndexCalcRecord = m_objCustomIndexCalculationInfoHashtable[l_strKey];
                if (null != l_objCustomIndexCalcRecord)
                {
                    l_objCustomIndexCalcRecord.UpdateCustomIndexCalcScripValue(f_objCustomIndexCalcScripDetails);
                }

            }
           
            return 0;
        }
        #endregion

    }
}
