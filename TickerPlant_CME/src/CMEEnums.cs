using System;

namespace TickerPlant_CME
{
    /// <summary>
    /// Answers of the touchline stores' IsKeyExist, returned as short.
    /// </summary>
    public class EnumBoolean
    {
        public const short True = 1;
        public const short False = 0;
    }

    /// <summary>
    /// Segment of the CME FAO touchline store keys: the CME segment, 49.
    /// </summary>
    public class EnumCMESegmentID
    {
        public const int SegCME_CURFAO = 49;
    }

    /// <summary>
    /// Instrument type of the CME FAO touchline store keys (TERMINAL_INSTRUMENT_CME_CUR_FAO).
    /// </summary>
    public enum EnumCMEInstrumentType
    {
        Futures = 1
    }

    /// <summary>
    /// Segment of the CME IRD touchline store keys.
    /// </summary>
    public enum ECMESecurityId
    {
        SECURITY_ID_CME = 5
    }

    /// <summary>
    /// Instrument type of the CME IRD touchline store keys (TERMINAL_INSTRUMENT_CME_CUR_IRD).
    /// </summary>
    public enum ECMEInstrumentType
    {
        INSTRUMENT_TYPE_2 = 2
    }

    /// <summary>
    /// Segment of the CME IRD scrip store keys: the CME segment, 49.
    /// </summary>
    public enum InstrumentSegmentId
    {
        CME_SEGMENT = 49
    }

    /// <summary>
    /// Message code the conversions write into a touchline's header; the same code 1 as
    /// CCMEConstants.TerminalCMEMsgCode.INFOFEED_CME_TOUCHLINE_MSG_CODE, under each name the
    /// FAO, IRD and common conversions use.
    /// </summary>
    public enum TICKERPLANT_OUT_MSG_TYPE
    {
        TICKERPLANT_OUT_TOUCHLINE = 1
    }

    public enum EnumCMEMsgId
    {
        Touchline = TICKERPLANT_OUT_MSG_TYPE.TICKERPLANT_OUT_TOUCHLINE
    }

    public enum ECMEMsgTypeCode
    {
        MSG_TYPE_CODE_RD = TICKERPLANT_OUT_MSG_TYPE.TICKERPLANT_OUT_TOUCHLINE
    }
}
