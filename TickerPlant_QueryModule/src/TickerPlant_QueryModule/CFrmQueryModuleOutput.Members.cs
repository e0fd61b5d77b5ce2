using System;
using System.Collections;
using System.Drawing;

using TickerPlant_Common;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Members of the strategy tracker that its pieces use and no piece declares.
    /// </summary>
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        #region Segment/instrument keys

        // The Apply button builds one key "segment|instrument type|contract type" for each checked exchange, and
        // ProcessMessage keeps a message only when the same key of that message is in the list; so the field
        // indicator is the exchange's segment id, the segment parameter its instrument type and the instrument
        // indicator the contract type of the query module's messages (1 continuous future, 2 future contract,
        // 3 option, 0 for cash and spot).
        private const char TP_FIELDSEPERATOR = '|';
        private const string TP_FIELDSEPERATOR_STR = "|";
        private const char TP_FIELDSEPERATOR_BCAST_REQ_DELIMITEER_CHAR = ';';

        private const int TP_FEILD_INDICATOR_COMM_MCX = 2;
        private const int TP_FEILD_INDICATOR_SPOT_BSE = 3;
        private const int TP_FEILD_INDICATOR_SPOT_NSE = 4;
        private const int TP_FEILD_INDICATOR_FAO_NSE = 4;
        private const int TP_FEILD_INDICATOR_COMM_NCDEX = 9;
        private const int TP_FEILD_INDICATOR_CONTRIBUTORS_SPOT = 17;
        private const int TP_FEILD_INDICATOR_COMM_MCXSX = 34;
        private const int TP_FEILD_INDICATOR_COMM_NCX = 35;

        private const int CASH_INDICATOR = 1;
        private const int LORVADEX_EXCHANGE_BSE_CASH_PARAM = 0;
        private const int LORVADEX_EXCHANGE_TPCONTRIBUTORS_CASH_PARAM = 0;

        private const int NSE_SEG_PARAM_CASH = 1;
        private const int NSE_SEG_PARAM_FAO = 2;
        private const int NSE_CASH_PARAM_EQUITY_INSTRC = 0;
        private const int LORVADEX_EXCHANGE_NSE_SEG_PARAM_CASH = 1;
        private const int LORVADEX_EXCHANGE_NSE_SEG_PARAM_EQUITY_FAO = 2;
        private const int LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTINUOUS = 1;
        private const int LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_FUTURE_CONTRACT = 2;
        private const int LORVADEX_EXCHANGE_NSE_INSTRINDICATOR_OPTION = 3;

        private const int MCX_SEG_PARAM_FAO = 1;
        private const int LORVADEX_EXCHANGE_MCX_COMM_INSTRINDICATOR = 0;

        private const int LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_FUTCOM = 1;
        private const int LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_CASH = 3;
        private const int LORVADEX_EXCHANGE_MCXSE_SEG_PARAM_EQCOM = 4;
        private const int LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_EQUITY = 0;
        private const int LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTINUOUS = 1;
        private const int LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_FUTURE_CONTRACT = 2;
        private const int LORVADEX_EXCHANGE_MCXSE_INSTRINDICATOR_OPTION = 3;

        private const int LORVADEX_EXCHANGE_NCX_SEG_PARAM_FUTCOM = 1;
        private const int LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTINUOUS = 1;
        private const int LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_FUTURE_CONTRACT = 2;
        private const int LORVADEX_EXCHANGE_NCX_INSTRINDICATOR_OPTION = 3;

        private const int LORVADEX_EXCHANGE_NCDEX_SEG_PARAM_FUTCOM = 1;
        private const int LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTINUOUS = 1;
        private const int LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_FUTURE_CONTRACT = 2;
        private const int LORVADEX_EXCHANGE_NCDEX_INSTRINDICATOR_OPTION = 3;

        #endregion

        #region Chart parameters

        // The names and values of the chart parameters the tracker hands to the chart (CFrmSelectChart reads
        // "NO_MOVAVG" as the number of moving averages and "MovingAverage" as an indicator name); the condition
        // types are compared as the text of the strategy file's CONDITIONTYPE column.
        private const string TERMINAL_QUERY_MODULE_ANALYSIS_PARAMETER_NAME_NO_MOVAVG = "NO_MOVAVG";
        private const string TERMINAL_NAME_MOVING_AVERAGE = "MovingAverage";
        private const string TERMINAL_NUMBER_ZERO = "0";
        private const string TERMINAL_NUMBER_ONE = "1";
        private const string TERMINAL_NUMBER_TWO = "2";
        private const string TERMINAL_NUMBER_THREE = "3";
        private const string TERMINAL_NUMBER_FOUR = "4";
        private const string TERMINAL_NUMBER_FIVE = "5";
        private const string TERMINAL_NUMBER_SIX = "6";
        private const string TERMINAL_NUMBER_SEVEN = "7";
        private const string TERMINAL_NUMBER_EIGHT = "8";
        private const string TERMINAL_NUMBER_NINE = "9";
        private const string TERMINAL_NUMBER_TEN = "10";
        private const string TERMINAL_NUMBER_ELEVEN = "11";
        private const string TERMINAL_NUMBER_TWELVE = "12";
        private const string TERMINAL_NUMBER_THIRTEEN = "13";
        private const string TERMINAL_NUMBER_FOURTEEN = "14";
        private const string TERMINAL_NUMBER_FIFTEEN = "15";
        private const string TERMINAL_NUMBER_SIXTEEN = "16";
        private const string TERMINAL_NUMBER_SEVENTEEN = "17";
        private const string TERMINAL_NUMBER_EIGHTEEN = "18";
        private const char TERMINAL_CHAR_PIPE = '|';
        private const char TERMINAL_CHAR_COLON = ':';

        #endregion

        #region Error log levels

        // The level the tracker's other catches log with (the unmanaged exception level).
        private const int ERROR_LOG_SOURCE_TERMINAL = 47;

        private struct Error_Filter
        {
            public enum tagError_Filter { NONE = 47, eERROR = 47, eINFO = 47 }
        }

        private enum ERRORLOG_FLAGS { GENERAL_LOG = 47 }

        #endregion

        /// <summary>
        /// State of a strategy expression for one message: UpdateHashValues paints a met expression with 1.
        /// </summary>
        private enum TERMINAL_CONDITION_STATUS
        {
            TERMINAL_CONDITION_STATUS_NOT_MEET = 0,
            TERMINAL_CONDITION_STATUS_MEET = 1
        }

        /// <summary>
        /// The tracker's filter (volume, LTP and %change bounds); the main program sets it when it restores a
        /// workspace, and the filter dialog edits it.
        /// </summary>
        public CStrategyTrackerConfig m_objStrategyTrackerConfig = null;

        private CFrmUIVisualSettings m_objVisualSettings = null;

        /// <summary>
        /// The window's size with its title bar, restored when the title is shown again.
        /// </summary>
        private Size m_objWindowTitleSize;

        /// <summary>
        /// The applied strategies (name to its expressions' names) as the workspace saves them.
        /// </summary>
        public Hashtable m_objStrategyHashForWorkspace = null; // public: the main program restores it from a saved worksheet (046, CMDITerminalApp.SetUIFormAttributes.cs)

        /// <summary>
        /// The logged-on user, whose folder under the startup path holds the strategies and portfolios.
        /// </summary>
        private string m_strUserId
        {
            get
            {
                string l_strUserId = "";
                CUIFunctions.GetUserId(ref l_strUserId);
                return l_strUserId;
            }
        }

        /// <summary>
        /// Joins the settings of one condition into its subscription keys, one for each subscribed
        /// segment/instrument key: "instKey|setting1|setting2|..." (as CreateKeyForMovAvg builds them).
        /// Returns null on an exception, as its siblings do.
        /// </summary>
        private ArrayList CreateKeyForRequest(params object[] f_arrSettings)
        {
            try
            {
                ArrayList objKeyArrayList = new ArrayList();
                string strQueryKey = "";
                for (int nIndex = 0; nIndex < f_arrSettings.Length; nIndex++)
                {
                    if (nIndex > 0)
                        strQueryKey = strQueryKey + Convert.ToString('|');
                    strQueryKey = strQueryKey + Convert.ToString(f_arrSettings[nIndex]);
                }
                foreach (string strInst in m_objSegmentInstKeyArrayList)
                {
                    objKeyArrayList.Add(strInst + Convert.ToString('|') + strQueryKey);
                }
                return objKeyArrayList;
            }
            catch (Exception objExcep)
            {
                CErrorLog.WriteLog("CFrmQueryModuleOutput", "CreateKeyForRequest()", objExcep.Message, 47);
                return null;
            }
        }

        /// <summary>
        /// Keys of one ATR condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForATR(tagInfoFeedATRProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDuarationPeriod, f_stProfileReq.MovingAvgType, f_stProfileReq.MovingAvgPeriod, f_stProfileReq.ATRPeriod, f_stProfileReq.MovingAvgFieldType, f_stProfileReq.ZpercentOfPeriod, f_stProfileReq.BarConditionType, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NumberOfBars);
        }

        /// <summary>
        /// Keys of one ROC condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForROC(tagInfoFeedROCProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.MovingAvgType1, f_stProfileReq.DataDurationPeriod, f_stProfileReq.MovingAvgType2, f_stProfileReq.Period, f_stProfileReq.ROCPeriod, f_stProfileReq.ROCFieldType, f_stProfileReq.ROCValue, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one CCI condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForCCI(tagInfoFeedCCIProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.MovingAvgType1, f_stProfileReq.DataDurationPeriod, f_stProfileReq.MovingAvgType2, f_stProfileReq.Period, f_stProfileReq.CCIPeriod, f_stProfileReq.OverBoughtSold, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one TRIX condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForTRIX(tagInfoFeedTRIXProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.MovingAvgType1, f_stProfileReq.DataDurationPeriod, f_stProfileReq.MovingAvgType2, f_stProfileReq.Period, f_stProfileReq.TRIXPeriod, f_stProfileReq.TRIXFieldType, f_stProfileReq.TRIXValue, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one Stochastic condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForStochastic(tagInfoFeedStochasticProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.MovingAvgType, f_stProfileReq.StochasticPeriod, f_stProfileReq.SmoothPeriod, f_stProfileReq.Period, f_stProfileReq.OverBoughtSold, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one Keltner condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForKeltner(tagInfoFeedKeltnerProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.Period, f_stProfileReq.Factor, f_stProfileReq.Value, f_stProfileReq.MovingAvgType, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one PriceQuery condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field), then 1 for Heikin-Ashi bars as CreateKeyForMovAvgHA.
        /// </summary>
        private ArrayList CreateKeyForPriceQuery_HA(tagInfoFeedPriceQueryProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.Period, f_stProfileReq.Period2, f_stProfileReq.zPercent, f_stProfileReq.Xpercent, f_stProfileReq.FieldType, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, 1);
        }

        /// <summary>
        /// Keys of one PriceQuery condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForPriceQuery(tagInfoFeedPriceQueryProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.Period, f_stProfileReq.Period2, f_stProfileReq.zPercent, f_stProfileReq.Xpercent, f_stProfileReq.FieldType, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator);
        }

        /// <summary>
        /// Keys of one NPriceScanner condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field), then 1 for Heikin-Ashi bars as CreateKeyForMovAvgHA.
        /// </summary>
        private ArrayList CreateKeyForPriceQuery_HA(tagInfoFeedNPriceScannerProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDuarationPeriod, f_stProfileReq.Period1, f_stProfileReq.Period2, f_stProfileReq.Zpercent, f_stProfileReq.FieldType1, f_stProfileReq.FieldType2, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, 1);
        }

        /// <summary>
        /// Keys of one NPriceScanner condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForPriceQuery(tagInfoFeedNPriceScannerProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDuarationPeriod, f_stProfileReq.Period1, f_stProfileReq.Period2, f_stProfileReq.Zpercent, f_stProfileReq.FieldType1, f_stProfileReq.FieldType2, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator);
        }

        /// <summary>
        /// Keys of one ADX condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForADX(tagInfoFeedADXProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.MovingAvgType, f_stProfileReq.Period, f_stProfileReq.ADXPeriod, f_stProfileReq.ADXValue, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one Williams condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForWilliams(tagInfoFeedWilliamsProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.MovAvgType, f_stProfileReq.Period, f_stProfileReq.WilliamsPeriod, f_stProfileReq.OverBoughtSold, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one PivotPoint condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForPivotPoint(tagInfoFeedPivotPointProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.FieldType, f_stProfileReq.FormulaType, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator);
        }

        /// <summary>
        /// Keys of one Swing condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForSwing(tagInfoFeedSwingProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDurationPeriod, f_stProfileReq.FieldType, f_stProfileReq.SwingPercent, f_stProfileReq.zPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NoOfBars);
        }

        /// <summary>
        /// Keys of one PowerTrade condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForPowerTrade(tagInfoFeedPowerTradeProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDuarationPeriod, f_stProfileReq.ZPercent, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NumberOfBars);
        }

        /// <summary>
        /// Keys of one CMF condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForCMF(tagInfoFeedCMFProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDuarationPeriod, f_stProfileReq.MovingAvgType, f_stProfileReq.MovingAvgPeriod, f_stProfileReq.CMFPeriod, f_stProfileReq.MovingAvgFieldType, f_stProfileReq.ZpercentOfPeriod, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NumberOfBars);
        }

        /// <summary>
        /// Keys of one HV condition: each subscribed instrument key, then the condition's settings
        /// "|"-joined, the study type first (SendControlBCastRequest reads it as the key's fourth field).
        /// </summary>
        private ArrayList CreateKeyForHV(tagInfoFeedHVProfileReq f_stProfileReq)
        {
            return CreateKeyForRequest(f_stProfileReq.StudyType, f_stProfileReq.DataDuarationPeriod, f_stProfileReq.MovingAvgType, f_stProfileReq.MovingAvgPeriod, f_stProfileReq.HVPeriod, f_stProfileReq.AnnualizationFactor, f_stProfileReq.MovingAvgFieldType, f_stProfileReq.ZpercentOfPeriod, f_stProfileReq.ConditionType, f_stProfileReq.QueryIndicator, f_stProfileReq.NumberOfBars);
        }

    }
}
