using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Declaration of class CMCXSEIRDTouchline.
    /// </summary>
    public class CMCXSEIRDTouchline
    {
        /***************************************************/
        //Purpose		:Constructor CMCXSEIRDTouchline class
        /***************************************************/
        //Revision    :			
        //Date		:	16-JUNE-2009
        /***************************************************/
        //Arguments	:None.
        //Return    :None
        //Side Effect:None
        /***************************************************/

        #region Private Variables

        private CTickerPlantMCXSEIRDTouchline m_objTickerPlantMCXSEIRDTouchline;

        #endregion

        #region Constructor
        /// <summary>
        /// The stored quote is created once and is never replaced. Updates and reads copy values
        /// into it or out of it, so callers never hold a reference to it.
        /// </summary>
        public CMCXSEIRDTouchline()
        {
            m_objTickerPlantMCXSEIRDTouchline = new CTickerPlantMCXSEIRDTouchline();
        }
        #endregion

        #region Methods of UpdateMCXIRDTouchline

        /****************************************************/
        //Purpose	: Updates IRD values of Mcxsefao  Touchline Details for global structure.
        /****************************************************/
        /****************************************************/
        //Revision 1    :Created
        //Date			:	16-JUNE-2009			
        /****************************************************/
        //Arguments	    :f_objTickerPlantMCXSEIRDTouchline - refernce to objects of  CTickerPlantMCXSEIRDTouchline.
        //Side effects	:None
        //Returns		:None
        /****************************************************/
        //Function Definition:No change
        /****************************************************/
        public void UpdateMCXSEIRDTouchline(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            // The incoming quote is copied, not kept. Later changes the caller makes to its own
            // object do not reach the stored quote.
            m_objTickerPlantMCXSEIRDTouchline.CopyFrom(f_objTickerPlantMCXSEIRDTouchline);
        }
        #endregion

        #region Methods of GetMCXSEIRDTouchline

        /****************************************************/
        //Purpose		: Get IRD values of MCXSEFAO  Touchline Details from global structure.
        /****************************************************/
        /****************************************************/
        //Revision 1	:Created
        //Date			:16-JUNE-2009				
        /****************************************************/
        //Arguments		:f_objTickerPlantMCXSEIRDTouchline - reference to objects of  CTickerPlantMCXSEIRDTouchline.
        //Side effects	:None
        //Returns		:short
        /****************************************************/
        //Function Definition:No change
        /****************************************************/
        public short GetMCXSEIRDTouchline(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            // A copy is handed out, so the caller cannot change the stored quote. Before any
            // update, it returns the freshly constructed object's values.
            f_objTickerPlantMCXSEIRDTouchline.CopyFrom(m_objTickerPlantMCXSEIRDTouchline);
            return (short)enumRetCode.SUCCESS;
        }
        #endregion
    }
}
