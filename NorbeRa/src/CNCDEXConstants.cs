/*
 * Groups the NCDEX instrument types, message codes and request codes as explicitly numbered enums,
 * plus a few fixed string names kept as constants.
 */
using System;

namespace NorbeRa
{
    public class CNCDEXConstants
    {
        #region Enums

        public enum InfoFeedNCDEXInstrumentTypes
        {
            INFOFEED_NCDEX_FAO_INST = 1,
            INFOFEED_NCDEX_SPOT_INST = 2
        };

        public enum TerminalNCDEXMsgTypes
        {
            TERMINAL_NCDEX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_NCDEX_INDEX_MSG_CODE = 2,
            TERMINAL_NCDEX_OPEN_INTEREST_MSG_CODE = 3,
        };

        public enum TerminalNCDEXReqResMsgTypes
        {
            /// <summary>
            /// Add and delete requests come in pairs with consecutive codes: spot uses 1000 and
            /// 1001, and FAO uses 1002 and 1003.
            /// </summary>
            TERMINAL_USER_NCDEXSPOT_CNTRLBCAST_ADD_REQ = 1000,
            TERMINAL_USER_NCDEXSPOT_CNTRLBCAST_DEL_REQ = 1001,

            TERMINAL_USER_NCDEXFAO_CNTRLBCAST_ADD_REQ = 1002,
            TERMINAL_USER_NCDEXFAO_CNTRLBCAST_DEL_REQ = 1003,

        };


        public enum TerminalNCDEXAdditionalMsgTypes
        {
            /// <summary>
            /// These codes sit far outside the 1 to 3 range of TerminalNCDEXMsgTypes, so the two
            /// enums never share a value.
            /// </summary>
            TERMINAL_USER_NCDEX_FAO_ADDITIONAL_INFO_MSG_CODE = 90007,
            TERMINAL_USER_NCDEX_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE = 90008,
        };

        #endregion

        #region Delphi_Constants

        public const String INFOFEED_NCDEX_SPOT_AGRI_INDEX_NAME = "NCDEXAGRI";

        public const String INFOFEED_NCDEX_INSTRUMENT_FUTCOM = "FUTCOM";
        public const String INFOFEED_NCDEX_INSTRUMENT_COM = "COM";

        #endregion
    }
}
