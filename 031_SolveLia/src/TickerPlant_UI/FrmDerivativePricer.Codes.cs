namespace TickerPlant_UI
{
    /// <summary>
    /// The segment and instrument codes the derivative pricer puts in its web service request
    /// (FrmDerivativePricer.SendRequest). No file gives the numbers: each is 1, the one value its
    /// enum lists.
    /// </summary>
    public class CBseTeleFunctionCode
    {
        public enum eSegmentDerivedValues
        {
            SEGMENT_INR_DERIVED_VALUE = 1
        }
    }

    public enum enumInstrumentType
    {
        EI_CURRENCY_DERIVATIVE_PRICER = 1
    }
}
