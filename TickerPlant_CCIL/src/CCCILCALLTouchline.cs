using TickerPlant_Common;

namespace TickerPlant_CCIL
{		
	/// <summary>
	/// Wraps a single CALL touchline snapshot that it owns. Values always cross the boundary by
	/// CopyFrom, so stored state is never shared with callers.
	/// </summary>
	public class CCCILCALLTouchline
    {
        #region private members of CCCILCALLTouchline class   

        // Touchline information
        private CTickerPlantCCILCALLTouchline m_objTickerPlantCCILCALLTouchline;  

        #endregion


        #region member functions of CCCILCALLTouchline class

        /// <summary>
        /// Constructor of CCCILCALLTouchline class
        /// </summary>
        public CCCILCALLTouchline()
        {
            // To store touchline information
            m_objTickerPlantCCILCALLTouchline = new CTickerPlantCCILCALLTouchline();
        }

        /// <summary>
        /// This function updates the TickerPlantCCILCALLTouchline  information
        /// </summary>
        /// <param name="f_objTickerPlantCCILCALLTouchline">
        /// 	CTickerPlantCCILCALLTouchline : CALL information to be updated
        /// </param>
        public void UpdateCCILCALLTouchline(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            // Copies values instead of keeping the reference, so the caller may reuse its object.
            m_objTickerPlantCCILCALLTouchline.CopyFrom(f_objTickerPlantCCILCALLTouchline);
        }


        /// <summary>
        /// This function gets the CCIL CALLTouchline information
        /// </summary>
        /// <param name="f_objTickerPlantCCILCALLTouchline">
        ///  CTickerPlantCCILCALLTouchline : To store the value in it. 
        /// </param>
        public short GetCCILCALLTouchline(CTickerPlantCCILCALLTouchline f_objTickerPlantCCILCALLTouchline)
        {
            // The caller must supply a non-null instance to receive the copy. Always returns 0.
            f_objTickerPlantCCILCALLTouchline.CopyFrom(this.m_objTickerPlantCCILCALLTouchline);
            return 0;
        }

        #endregion
    }        
}
