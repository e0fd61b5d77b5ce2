using System.Text;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmCrossCurrencyMatrix
    {
        /// <summary>
        /// The window's built-in columns go among the base's default profiles (under its Name) before its SetAttributes
        /// reads them: no file gives the matrix's profile; its columns are its currencies, named and headed by their
        /// codes, 60 wide, as its own PopulateColumns lays them out (ProcessMessage finds a pair's column by that header).
        /// </summary>
        static CFrmCrossCurrencyMatrix()
        {
            lock (m_objDefaultColumnProfiles)
            {
                if (!m_objDefaultColumnProfiles.ContainsKey("CFrmCrossCurrencyMatrix"))
                {
                    string[] l_arrCurrencies = { "AUD", "CAD", "CHF", "EUR", "GBP", "INR", "JPY", "USD" };
                    CUIColumnInfo l_objDefault = new CUIColumnInfo();
                    for (int l_nIndex = 0; l_nIndex < l_arrCurrencies.Length; l_nIndex++)
                    {
                        l_objDefault.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes(l_arrCurrencies[l_nIndex]);
                        l_objDefault.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(l_arrCurrencies[l_nIndex]);
                        l_objDefault.m_objColumnAttr[l_nIndex].m_nColoumnId = l_nIndex + 1;
                        l_objDefault.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        l_objDefault.m_objColumnAttr[l_nIndex].m_nWidth = 60;
                    }
                    l_objDefault.ColumnProperites.m_nNoOfColumns = l_arrCurrencies.Length;
                    l_objDefault.ColumnProperites.m_nNoOfSelectedColumns = l_arrCurrencies.Length;
                    l_objDefault.ColumnProperites.m_nNoOfMandatoryColumns = l_arrCurrencies.Length;
                    l_objDefault.ColumnProperites.m_nMinNoOfColumnsToSelect = l_arrCurrencies.Length;
                    m_objDefaultColumnProfiles["CFrmCrossCurrencyMatrix"] = l_objDefault;
                }
            }
        }
    }
}
