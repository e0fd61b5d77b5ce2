/*
 * Holds the definition of one custom index: calculation mode, base market capital, base index
 * value and other header values, plus a dictionary of its constituent scrips. CopyFrom turns this
 * instance into a copy of another one. It builds new CustomIndexCalcScripDetails objects, so the
 * copy shares no constituent object with the source and later price writes to one do not change
 * the other.
 */
using System;
using System.Collections.Generic;

namespace Tickerplant_CustomIndex
{
    public class CustomIndexCalcDetails
    {
        public String IndexName;
        /// <summary>
        /// CustomIndexCalcRecord.CalculateIndexValue acts only on 1 and 2; any other value leaves
        /// the caller's result as it was passed in.
        /// </summary>
        public int CalculationMode;     // = 1 -- basedontotalmarketcap  = 2--- basedonfreefloatmarketcap
        public int BaseDate;
        public double BaseMarketCapital;
        public double BaseIndexValue;
        public int PrefredExchange1;
        public int PrefredExchange2;
        public int PrefredExchange3;

        /// <summary>
        /// After CopyFrom this is keyed by ScripKey. CustomIndexCalcRecord matches price updates
        /// against these keys and needs a price for every entry before it calculates.
        /// </summary>
        public Dictionary<string, CustomIndexCalcScripDetails> m_objIndexDetailsHashTable;

        public CustomIndexCalcDetails()
        {
            m_objIndexDetailsHashTable = new Dictionary<string, CustomIndexCalcScripDetails>();
        }

        internal void CopyFrom(CustomIndexCalcDetails f_objCustomIndexCalcDetails)
        {
            IndexName = f_objCustomIndexCalcDetails.IndexName;
            CalculationMode = f_objCustomIndexCalcDetails.CalculationMode;
            BaseDate = f_objCustomIndexCalcDetails.BaseDate;
            BaseMarketCapital = f_objCustomIndexCalcDetails.BaseMarketCapital;
            BaseIndexValue= f_objCustomIndexCalcDetails.BaseIndexValue;
            
            PrefredExchange1 = f_objCustomIndexCalcDetails.PrefredExchange1;
            PrefredExchange2 = f_objCustomIndexCalcDetails.PrefredExchange2;
            PrefredExchange3 = f_objCustomIndexCalcDetails.PrefredExchange3;


            // Clearing first means constituents absent from the source are dropped instead of
            // surviving from an earlier definition.
            m_objIndexDetailsHashTable.Clear();

            foreach (KeyValuePair<string, CustomIndexCalcScripDetails> l_objSourceEntry in f_objCustomIndexCalcDetails.m_objIndexDetailsHashTable)
            {
                CustomIndexCalcScripDetails l_objCustomIndexCalcScripDetails = l_objSourceEntry.Value;
                CustomIndexCalcScripDetails l_objScripDetails = new CustomIndexCalcScripDetails();

                l_objScripDetails.BaseFreeFloatShareCapital = l_objCustomIndexCalcScripDetails.BaseFreeFloatShareCapital;
                l_objScripDetails.BaseLTP = l_objCustomIndexCalcScripDetails.BaseLTP;
                l_objScripDetails.BaseMarketCapital = l_objCustomIndexCalcScripDetails.BaseMarketCapital;
                l_objScripDetails.BaseShareCapital = l_objCustomIndexCalcScripDetails.BaseShareCapital;
                l_objScripDetails.CurrentFreeFloatShareCapital = l_objCustomIndexCalcScripDetails.CurrentFreeFloatShareCapital ;
                l_objScripDetails.CurrentLTP = l_objCustomIndexCalcScripDetails.CurrentLTP;
                l_objScripDetails.CurrentShareCapital = l_objCustomIndexCalcScripDetails.CurrentShareCapital;
                l_objScripDetails.CurrentMarketCapital = l_objCustomIndexCalcScripDetails.CurrentMarketCapital;
                l_objScripDetails.FTCode = l_objCustomIndexCalcScripDetails.FTCode;
                l_objScripDetails.ScripKey = l_objCustomIndexCalcScripDetails.ScripKey;
                l_objScripDetails.ScripKeyWithMsgType = l_objCustomIndexCalcScripDetails.ScripKeyWithMsgType;

                // Price updates look constituents up by ScripKey; one without a ScripKey keeps its source key.
                string l_strScripKey = l_objScripDetails.ScripKey ?? l_objSourceEntry.Key;
                // Source entries that share a ScripKey collapse into one, and the one enumerated
                // later wins; e.g. source keys A and B both carrying ScripKey X leave a single
                // entry X.
                if (m_objIndexDetailsHashTable.ContainsKey(l_strScripKey))
                {
                    m_objIndexDetailsHashTable[l_strScripKey] = l_objScripDetails;
                }
                else
                {
                    m_objIndexDetailsHashTable.Add(l_strScripKey, l_objScripDetails);
                }
            }
        }
    }
}
