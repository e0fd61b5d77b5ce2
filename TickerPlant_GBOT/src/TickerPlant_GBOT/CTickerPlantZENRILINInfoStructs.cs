/*
 * Gathers small record types: a session-time record, two types with identical pairs of integer
 * sums, a high/low pair, and two aggregates. Each aggregate creates all of its parts in its
 * constructor and keeps them in private fields.
 */
namespace TickerPlant_GBOT
{
    public class CTickerPlantGBOTFAOSessionInfo
    {
        public int m_nSegmentId;
        public int m_nInstrumentType;
        public int m_nSessionStartTime1;
        public int m_nSessionEndTime1;        
        public int m_nSessionTypeCode;        
        public int m_nCurrentDate;                
        public int m_nLastUpdateTime;        
        public int m_nUpdateFlag;           
    }
       
    /// <summary>
    /// Has the same two int fields as CTickerPlantGBOTWAPInfo below. The two are still distinct
    /// types, and neither can be assigned to a variable of the other.
    /// </summary>
    public class CTickerPlantBFXWAPInfo
    {
        public int  SumOfLTQ;
        public int SumOfLTPAndLTQ;
    }

    public class CTickerPlantGBOTPreviousHighLow
    {
        public int High;
        public int Low;
    }
    public class CTickerPlantGBOTWAPInfo
    {
        public int  SumOfLTQ;
        public int SumOfLTPAndLTQ;
    }
    /// <summary>
    /// Its constructor builds a touchline, a previous high/low pair and a sums record, and keeps
    /// all three private.
    /// </summary>
    public class CTickerPlantGBOTFAOMktMovementInfo
    {
        private CTickerPlantGBOTFAOTouchline m_objGBOTFAOTouchlineInfo = null;
        private CTickerPlantGBOTPreviousHighLow m_objGBOTFAOPreviousHighLow = null;
        private CTickerPlantGBOTWAPInfo m_objGBOTFAOWAPInfo = null;
   
   
        public CTickerPlantGBOTFAOMktMovementInfo()
        {
            m_objGBOTFAOTouchlineInfo = new CTickerPlantGBOTFAOTouchline();
            m_objGBOTFAOPreviousHighLow = new CTickerPlantGBOTPreviousHighLow();
            m_objGBOTFAOWAPInfo = new CTickerPlantGBOTWAPInfo();
        }
    }
    /// <summary>
    /// Each instance creates a full index message, with its header, OHLC object and name buffers,
    /// plus a high/low pair.
    /// </summary>
    public class GBOTIndexMktMovementInfo
    {
        private CTickerPlantGBOTIndex m_objIndexInfo = null;
        private CTickerPlantGBOTPreviousHighLow m_objIndexPreviousHighLow = null;
   
   
        public GBOTIndexMktMovementInfo()
        {
            m_objIndexInfo = new CTickerPlantGBOTIndex();
            m_objIndexPreviousHighLow = new CTickerPlantGBOTPreviousHighLow();
        }
    }        
    
}
