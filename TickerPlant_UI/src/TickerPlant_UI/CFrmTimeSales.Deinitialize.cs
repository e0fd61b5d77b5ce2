namespace TickerPlant_UI
{
    public partial class CFrmTimeSales
    {
        /// <summary>
        /// Drops what the window shows of its current key before the main program loads another one into it (046,
        /// CMDITerminalApp.DragDropAndGetQuoteEvents.cs): the header values and counters (ClearHeaderContent), the ticks of the grid and the last tick's
        /// volume and price, so that the new key's first tick is not compared with the old key's.
        /// </summary>
        public void DeinitializeTimesales()
        {
            ClearHeaderContent();
            if (m_objDataSet.Tables.Count > 0)
            {
                m_objDataSet.Tables[0].Rows.Clear();
            }
            m_nLastVolumeTick = 0;
            m_nOldLTP = 0;
        }
    }
}
