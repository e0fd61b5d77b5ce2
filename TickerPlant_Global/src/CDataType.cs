using System;

namespace TickerPlant_Global
{
    /// <summary>
    /// Data type of a list view column (CColumnAttributes.m_nType): 0 a number, 1 text, as
    /// CListViewConstants numbers the numeric and alphanumeric columns.
    /// </summary>
    public enum CDataType
    {
        BYTE = 0,
        STRING = 1
    }
}
