/*
 * Static store for UI-wide settings: an Excel RTD formula flag and three international forex spot
 * lookups. Each Set method keeps the caller's object itself, not a copy, and returns 0.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

namespace NorbeRa
{
    class CUIFunctions
    {
        #region constants
        #endregion
        #region data members

        /// <summary>
        /// Starts false; only the WriteRTDFormulaForRealTimeData setter changes it.
        /// </summary>
        private static bool m_bFormulaForExcelRTD = false;

        public static Hashtable m_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable;
        public static DataSet m_objIntlFOREXLeftSpotSymbolDataSet;
        public static DataSet m_objIntlFOREXRightSpotSymbolDataSet;
        #endregion

        public static bool WriteRTDFormulaForRealTimeData
        {
            get
            {
                return m_bFormulaForExcelRTD;
            }
            set
            {
                m_bFormulaForExcelRTD = value;
            }
        }

        /// <summary>
        /// Returns int rather than Int16 like the two setters below. A null argument is stored as
        /// it is, with no check.
        /// </summary>
        public static int SetIntlFOREXSpotSymbolAndFTCodeInfo(Hashtable f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable)
        {

            m_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable = f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable;
            return 0;

        }

        public static Int16 SetIntlFOREXSpotLeftSymbolInfo(DataSet f_objFOREXLeftSpotSymbolDataSet)
        {
            m_objIntlFOREXLeftSpotSymbolDataSet = f_objFOREXLeftSpotSymbolDataSet;
            return 0;
        }

        public static Int16 SetIntlFOREXSpotRightSymbolInfo(DataSet f_objFOREXRightSpotSymbolDataSet)
        {
            m_objIntlFOREXRightSpotSymbolDataSet = f_objFOREXRightSpotSymbolDataSet;
            return 0;

        }
    }
}
