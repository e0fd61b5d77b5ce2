using System;

namespace TickerPlant_Common
{
    /// <summary>
    ///  Class name: CCommodityWareHouseReport
    ///  Purpose: The CCommodityWareHouseReport corresponds to the data for the WareHouse Communities (Ticker).received 
    ///  from the MCX Ticker-framework. This class is used to update the data on respective grid.
    /// </summary>
    public class CCommodityWareHouseReport
    {
        /// <summary>
        /// Plain holder. Both fields start at zero until a caller sets them.
        /// </summary>
        public short m_nRowID;
        public Double m_dNetChng;    
    }
}
