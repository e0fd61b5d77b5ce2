/*
 * Computes one custom index value from its stored definition and the latest constituent prices.
 * UpdateTickerCustomIndexRecord replaces the definition and empties the set of scrips that have
 * received a price. UpdateCustomIndexCalcScripValue stores a price for a known ScripKey and marks
 * that scrip as received. CalculateIndexValue writes 0 until every constituent is marked. It then
 * sums price times share capital, total or free-float as CalculationMode selects, divides by one
 * million and scales by base index value over base market capital.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tickerplant_CustomIndex
{
    class CustomIndexCalcRecord
    {
        private CustomIndexCalcDetails m_objCustomIndexCalcDetails;
        /// <summary>
        /// Each entry is only ever set to 1. It records that a scrip has been priced since the last
        /// definition load, and its Count is compared against the constituent count.
        /// </summary>
        private Dictionary<string, int> m_objScripBcastRecievedCount;

        public CustomIndexCalcRecord()
        {
            m_objCustomIndexCalcDetails = new CustomIndexCalcDetails();
            m_objScripBcastRecievedCount = new Dictionary<string, int>();
        }
        public void UpdateTickerCustomIndexRecord(CustomIndexCalcDetails f_objCustomIndexCalcDetails)
        {
            m_objCustomIndexCalcDetails.CopyFrom(f_objCustomIndexCalcDetails);
            // Clearing here makes a redefined index report 0 until all of its constituents are
            // priced again.
            m_objScripBcastRecievedCount.Clear();
        }
        /// <summary>
        /// The caller receives its own copy of the definition, including new constituent objects.
        /// </summary>
        public Int16 GetTickerCustomIndexCalcRecord(CustomIndexCalcDetails f_objCustomIndexCalcDetails)
        {
            f_objCustomIndexCalcDetails.CopyFrom(m_objCustomIndexCalcDetails);
            return 0;
        }
        public Int16 UpdateCustomIndexCalcScripValue(CustomIndexCalcScripDetails f_objCustomIndexCalcScripDetails)
        {
            // Only CurrentLTP is taken from the update, and a ScripKey the index does not contain
            // is ignored with a return of 0; a null ScripKey makes Dictionary.ContainsKey throw
            // ArgumentNullException.
            if (m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable.ContainsKey(f_objCustomIndexCalcScripDetails.ScripKey))
            {
                m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable[f_objCustomIndexCalcScripDetails.ScripKey].CurrentLTP = f_objCustomIndexCalcScripDetails.CurrentLTP;

                // Repeated prices for one scrip do not raise the count, so the count reaches the
                // constituent count only once each constituent has been priced at least once.
                if (!m_objScripBcastRecievedCount.ContainsKey(f_objCustomIndexCalcScripDetails.ScripKey))
                {
                    m_objScripBcastRecievedCount[f_objCustomIndexCalcScripDetails.ScripKey] = 1;
                }

            }

            return 0;
        }
        public Int16 CalculateIndexValue(ref double f_nIndexValue)
        {
            // E.g. with 3 constituents and prices received for 2, the count 2 is below 3 and the
            // result is 0. With no constituents both counts are 0 and calculation goes ahead,
            // giving a sum of 0.
            if (m_objScripBcastRecievedCount.Count < m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable.Count)
            {
                f_nIndexValue = 0;
                return 0;
            }

            if (m_objCustomIndexCalcDetails.CalculationMode == 2)
            {
                CalculateBasedonFreeFloatMakketCap(ref f_nIndexValue);
            }
            else if (m_objCustomIndexCalcDetails.CalculationMode == 1)
            {
                CalculateBasedonTotalMakketCap(ref f_nIndexValue);
            }
            return 0;
        }
        private Int16 CalculateBasedonTotalMakketCap(ref double f_nIndexValue)
        {
            double l_nBaseMarketCapital = m_objCustomIndexCalcDetails.BaseMarketCapital;
            double l_nCurrentMarketCapital = 0;
            double l_nCurentIndexValue = 0;

            foreach (CustomIndexCalcScripDetails l_objCustomIndexCalcScripDetails in m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable.Values)
            {
                // Only CurrentLTP and CurrentShareCapital are read; the base fields of each
                // constituent play no part here.
                l_nCurrentMarketCapital += l_objCustomIndexCalcScripDetails.CurrentLTP * l_objCustomIndexCalcScripDetails.CurrentShareCapital;
            }

            // A zero base market capital leaves the result at 0 instead of dividing by zero.
            if (l_nBaseMarketCapital != 0)
            {
                // in millions 
                l_nCurrentMarketCapital = l_nCurrentMarketCapital / 1000000;

                // E.g. prices 100 and 50 with share capital 2,000,000 and 4,000,000 sum to
                // 400,000,000, which is 400 after the division. With base market capital 200 and
                // base index value 1000 the result is 400 / 200 * 1000 = 2000, so base market
                // capital is expected in millions.
                l_nCurentIndexValue = l_nCurrentMarketCapital / m_objCustomIndexCalcDetails.BaseMarketCapital * m_objCustomIndexCalcDetails.BaseIndexValue;
            }

            f_nIndexValue = l_nCurentIndexValue;


            return 0;
        }
        private Int16 CalculateBasedonFreeFloatMakketCap(ref double f_nIndexValue)
        {
            double l_nBaseMarketCapital = m_objCustomIndexCalcDetails.BaseMarketCapital;
            double l_nCurrentMarketCapital = 0;
            double l_nCurentIndexValue = 0;

            foreach (CustomIndexCalcScripDetails l_objCustomIndexCalcScripDetails in m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable.Values)
            {
                // Same steps as the total method, except that CurrentFreeFloatShareCapital
                // replaces CurrentShareCapital in the product.
                l_nCurrentMarketCapital += l_objCustomIndexCalcScripDetails.CurrentLTP * l_objCustomIndexCalcScripDetails.CurrentFreeFloatShareCapital;

            }
            if (l_nBaseMarketCapital != 0)
            {
                // in millions 
                l_nCurrentMarketCapital = l_nCurrentMarketCapital / 1000000;

                l_nCurentIndexValue = l_nCurrentMarketCapital / m_objCustomIndexCalcDetails.BaseMarketCapital * m_objCustomIndexCalcDetails.BaseIndexValue;
            }

            f_nIndexValue = l_nCurentIndexValue;
            return 0;
        }

        /// <summary>
        /// Updates CurrentLTP of existing constituents; new ones are added as objects carrying only
        /// CurrentLTP, with share capital 0 and ScripKey unset, so they add nothing to the market cap sum.
        /// </summary>
        public Int16 AddCustomIndexRecord(CustomIndexCalcDetails f_objCustomIndexCalcDetails, List<CustomIndexCalcScripDetails> f_objCustomIndexCalcScripDetails)
        {
            // Only BaseIndexValue is taken from the passed definition; its other fields and its
            // constituents are not read.
            m_objCustomIndexCalcDetails.BaseIndexValue = f_objCustomIndexCalcDetails.BaseIndexValue;

            foreach (CustomIndexCalcScripDetails l_objCustomIndexCalcScripDetails in f_objCustomIndexCalcScripDetails)
            {
                CustomIndexCalcScripDetails l_objScripDetails = new CustomIndexCalcScripDetails();

                l_objScripDetails.CurrentLTP = l_objCustomIndexCalcScripDetails.CurrentLTP;

                if (m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable.ContainsKey(l_objCustomIndexCalcScripDetails.ScripKey))
                {
                    m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable[l_objCustomIndexCalcScripDetails.ScripKey].CurrentLTP = l_objScripDetails.CurrentLTP;

                }
                else
                {
                    // Adding raises the constituent count without marking the scrip as priced, so
                    // CalculateIndexValue gives 0 until a price for this key arrives through
                    // UpdateCustomIndexCalcScripValue.
                    m_objCustomIndexCalcDetails.m_objIndexDetailsHashTable.Add(l_objCustomIndexCalcScripDetails.ScripKey, l_objScripDetails);
                }

            }

            return 0;
        }
    }
}
