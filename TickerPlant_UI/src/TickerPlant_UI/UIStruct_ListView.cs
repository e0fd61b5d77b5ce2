/*
 * Holds per-view column layout data. CColumnInfo bundles 210 column attribute slots, the column
 * counts in CColumnProperties and a CColumnPos, all created up front in its constructor so none of
 * them is null.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using FennoRel;

namespace TickerPlant_UI
{
    #region Column Related Structures
    public class CColumnInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 210, ArraySubType = UnmanagedType.U1)]
        public CColumnAttributes[] m_objColumnAttr;
        public CColumnProperties ColumnProperites;
        public CColumnPos m_objColumnPos;

        public CColumnInfo()
        {
            // Create First Time
            m_objColumnAttr = new CColumnAttributes[210];
            // Every slot gets its own instance; creating the array alone would leave all 210
            // entries null.
            for (int nIndex = 0; nIndex < 210; nIndex++)
            {
                m_objColumnAttr[nIndex] = new CColumnAttributes();
            }
            ColumnProperites = new CColumnProperties();
            m_objColumnPos = new CColumnPos();
        }
    }

    //Column Description
    public class CColumnAttributes
    {
        public int m_nType;
        public int m_nWidth;
        public int m_nWidthinPixels;
        public int m_nTrendType;
        public HorizontalAlignment m_Alignment;
        public Byte[] m_btName;
        public int m_nColoumnId;
        public Int16 m_nColumnSort;
        public Int16 m_nColumnFreezed;
        public Byte[] m_btDisplayName;
        public Token m_objToken;

        /// <summary>
        /// Each instance starts with its own 25-byte buffers for the name and display name.
        /// </summary>
        public CColumnAttributes()
        {
            m_btName = new Byte[25];
            m_btDisplayName = new Byte[25];
            m_objToken = new Token("");
        }
    }

    /// <summary>
    /// Column counts for a view: total, selected, mandatory, and the minimum that must be selected.
    /// All start at zero.
    /// </summary>
    public class CColumnProperties
    {
        //Column Information
        public int m_nNoOfColumns;
        public int m_nNoOfSelectedColumns;
        public int m_nNoOfMandatoryColumns;
        public int m_nMinNoOfColumnsToSelect;
    }
    #endregion
}
