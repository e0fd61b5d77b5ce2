/*
 * Carries the inputs and the output of one condition check: two data tables, the indicators behind
 * them, the condition and comparison types, and a Points map. OVERSOLD.Compare reads Comaparer1,
 * Comaparer2, Indicators[0] and ConditionType from it, and adds the crossing row IDs it finds to
 * Points.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TickerPlant_QueryModule.Indicators
{
    public class ConditionResult
    {
        public ConditionResult(string f_strConditionIdentifier)
        {
            m_strConditionIdentifier = f_strConditionIdentifier;
        }

        public string ConditionIdentifier
        {
            get { return m_strConditionIdentifier; }
            set { m_strConditionIdentifier = value; }
        }

        /// <summary>
        /// Read-only reference, so callers add entries to the map itself. Keys are
        /// "period-threshold" labels and values are the row IDs stamped for that pair; adding an
        /// existing key throws.
        /// </summary>
        public Dictionary<string, List<int>> Points
        {
            get { return m_objPoints; }
        }

        public bool IsCompleted
        {
            get { return m_bIsCompleted; }
            set { m_bIsCompleted = value; }
        }

        public DataTable Comaparer1
        {
            get { return m_objComparer1; }
            set { m_objComparer1 = value; }
        }

        public DataTable Comaparer2
        {
            get { return m_objComparer2; }
            set { m_objComparer2 = value; }
        }
        public ConditionType ConditionType
        {

            get { return m_ObjConditionType; }
            set { m_ObjConditionType = value; }

        }

        public Iindicator[] Indicators
        {
            get { return m_objIndicator; }
            set { m_objIndicator = value; }

        }
        public ComparisonType Comparison
        {
            get { return m_objComparisonType; }
            set { m_objComparisonType = value; }
        }
        string m_strConditionIdentifier;
        Dictionary<string, List<int>> m_objPoints=new Dictionary<string,List<int>>();
        DataTable m_objComparer1=new DataTable();
        bool m_bIsCompleted;
        DataTable m_objComparer2=new DataTable();
        ConditionType m_ObjConditionType;
        /// <summary>
        /// Two slots, both null until assigned; OVERSOLD.Compare reads Min and Step from slot 0
        /// only.
        /// </summary>
        Iindicator[] m_objIndicator = new Iindicator[2];
        ComparisonType m_objComparisonType;
    }
}
