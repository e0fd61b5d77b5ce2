/*
 * Groups the color, font and grid-line values of a display as public fields with no logic of its
 * own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public class CVisualSettingStructure
    {
        /// <summary>
        /// As a plain class, every Color field starts as Color.Empty and every string as null until
        /// assigned.
        /// </summary>
        public Color m_stColorEvenColor;
        public Color m_stColorOddColor;
        public Color m_stColorForeColor;
        public string m_strFontName;
        public float m_nFontSize;
        public FontStyle m_nFontStyle;
        public DataGridViewCellBorderStyle m_DataGridViewCellBorderStyleGridLines;
        public Color m_stGridColor;
        public Color m_stColorUpTick;
        public Color m_stColorDownTick;

        public Color m_stLblBackColor;
        public Color m_stLblForeColor;
        public string m_strLblFontName;
        public float m_nLblFontSize;
        /// <summary>
        /// FontStyle fields left unassigned default to Regular, the enum's zero value.
        /// </summary>
        public FontStyle m_nLblFontStyle;
        public FontStyle m_nDefaultCellFontStyle;

        public FontStyle m_nRowHeaderDefaultCellFontStyle;
        public FontStyle m_nColumnHeaderDefaultCellFontStyle;

        public Color m_objColumnBackColor;
        public Color m_objColumnForeColor;
    }
}
