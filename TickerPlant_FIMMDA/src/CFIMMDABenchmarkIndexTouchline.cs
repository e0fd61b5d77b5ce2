using System;
using TickerPlant_Common;

namespace TickerPlant_FIMMDA
{
    /// <summary>
    /// Holds one stored touchline snapshot for a benchmark index; values are copied in and out,
    /// never shared by reference.
    /// </summary>
    public class CFIMMDABenchmarkIndexTouchline
    {
        ///<summary>
        ///Member variables
        ///</summary>
        private CTickerPlantFIMMDATouchline m_objTickerPlantFIMMDATouchline;

        #region Constructor
        ///<summary>
        ///Constructor
        ///</summary>
        public CFIMMDABenchmarkIndexTouchline()
        {
            // Created up front so updates and reads always have a target to copy into and from.
            m_objTickerPlantFIMMDATouchline = new CTickerPlantFIMMDATouchline();
        }
        #endregion
        #region Long TW Benchmark Index Related

        /// <summary>
        /// Updates the FIMMDA Benchmark Index Touchline
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        public void UpdateFIMMDABenchmarkIndexTouchline(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            // Copies the incoming values, so the caller may reuse its object after this call.
            m_objTickerPlantFIMMDATouchline.CopyFrom(f_objTickerPlantFIMMDATouchline);
        }

        /// <summary>
        /// Gets FIMMDA Benchmark Index Touchline
        /// </summary>
        /// <param name="f_objTickerPlantFIMMDATouchline"></param>
        /// <returns></returns>
        public short GetFIMMDABenchmarkIndexTouchline(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
        {
            // Fills the caller's object; a snapshot that was never updated yields the defaults of
            // a new CTickerPlantFIMMDATouchline.
            f_objTickerPlantFIMMDATouchline.CopyFrom(m_objTickerPlantFIMMDATouchline); 
            return 0;
        }

        #endregion Long TW Benchmark Index Related
    }
}
