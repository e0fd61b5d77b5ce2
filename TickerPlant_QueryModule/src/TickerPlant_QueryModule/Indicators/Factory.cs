/*
 * Keeps a registry of indicators keyed by their IndicatorKey and acts as their data provider.
 * notify appends each candle's time and closing price to an internal table, then raises Notify
 * with the whole candle; completed raises NotifyCompleted to mark the end of input. Register
 * builds the matching indicator type from a name and key, usually with this factory as provider,
 * but EMA(RSI) and Signal take an already registered RSI or MACD as provider, so those must be
 * registered first. getWaitHandles gathers every indicator's event for callers to wait on, and
 * GetStudyTypeFromCondition turns a numeric study code into a short key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;

namespace TickerPlant_QueryModule.Indicators
{
    public class Factory:IProvider
    {
        /// <summary>
        /// Keyed by IndicatorKey; Dictionary.Add in Register makes a second indicator with the same
        /// key throw ArgumentException.
        /// </summary>
        private Dictionary<string, Iindicator> m_objIndicators = new Dictionary<string, Iindicator>();
        private DataTable m_objCandleData = null;
        #region IProvider Members

        public event notifyData Notify;
        
        public event MethodInvoker NotifyCompleted;

        public void notify(double f_nDataValue)
        {
        }
        public void notify(CandleData f_nDataValue, DateTime f_objCandleDateTime)
        {
            // The table is created on the first candle, so it stays null until then.
            if (m_objCandleData == null)
            {
                m_objCandleData = new DataTable();
                m_objCandleData.Columns.Add("dtDatetime", typeof(DateTime));
                m_objCandleData.Columns.Add("dataValue", typeof(double));
            }
            DataRow l_objNewRow = m_objCandleData.NewRow();
            l_objNewRow["dtDatetime"] = f_objCandleDateTime;
            // Only the closing price is stored here, whatever input type the indicators use;
            // subscribers get the whole candle through Notify below.
            l_objNewRow["dataValue"] = f_nDataValue.l_nClosingPrice;
            m_objCandleData.Rows.Add(l_objNewRow);

            // Nothing is raised when no indicator has subscribed to Notify.
            notifyData l_objNotify = Notify;
            if (l_objNotify != null) l_objNotify(f_nDataValue);
            
        }
        /// <summary>
        /// Registers the indicator.
        /// </summary>
        /// <param name="f_objIndicator"></param>
        public void Register(Iindicator f_objIndicator)
        {
            // Dictionary.Add throws ArgumentException if the key is already registered, and a null
            // indicator throws on reading IndicatorKey.
            m_objIndicators.Add(f_objIndicator.IndicatorKey, f_objIndicator);
        }
        /// <summary>
        /// Creates and registers the indicator.
        /// </summary>
        /// <param name="f_strIndicatorName"></param>
        /// <param name="f_nMin"></param>
        /// <param name="f_nMax"></param>
        /// <param name="f_nStep"></param>
        /// <param name="f_strIndicatorKey"></param>
        /// <param name="f_bIsDataFinished"></param>
        /// <param name="f_bIsIterative"></param>
        /// <param name="f_objInputParameter"></param>
        /// <param name="f_objIndicatorParameter"></param>
        public void Register(string f_strIndicatorName, int f_nMin, int f_nMax, int f_nStep, string f_strIndicatorKey, bool f_bIsDataFinished, bool f_bIsIterative,InputType f_objInputParameter,IndicatorParameters f_objIndicatorParameter)
        {
            // Stays null only when the MACD branch finds its flag false; in that case nothing is
            // registered.
            Iindicator l_objIndicator=null;
            string l_strIndicatorName = f_strIndicatorName;
            // Turns the given name and key into the type name the switch expects. For the
            // alligator kinds the text after the first underscore is taken, e.g. "LIPS_SMA_5"
            // gives "SMA"; a name without an underscore makes Split return one element, and index
            // 1 throws.
            if (f_strIndicatorName.Contains(CQueryModuleConstants.InfoFeedAlligatorType.LIPS.ToString()) || f_strIndicatorKey.Contains(CQueryModuleConstants.InfoFeedAlligatorType.TEETH.ToString()) || f_strIndicatorKey.Contains(CQueryModuleConstants.InfoFeedAlligatorType.JAW.ToString()))
            {
                l_strIndicatorName = f_strIndicatorName.Split(new char[] { '_' })[1].ToString();
            }
            else if (f_strIndicatorName.StartsWith("MACD") && f_strIndicatorKey.Contains("_"))
            {
                // Cuts the name at the position of the key's first underscore and puts ")" there;
                // the position comes from the key but is applied to the name, so both must share
                // the same text up to it.
                l_strIndicatorName=f_strIndicatorName.Replace(f_strIndicatorName.Substring(f_strIndicatorKey.IndexOf('_')), ")");
            }
            else if (f_strIndicatorKey.Contains("Signal"))
            {
                l_strIndicatorName = "Signal";
            }
            else if (f_strIndicatorKey.Contains("MACD"))
            {
                l_strIndicatorName ="MACD";
            }
            else if (f_strIndicatorKey.Contains("BOL"))
            {
                // Keeps the text before the first underscore, e.g. "BOL_20" gives "BOL".
                l_strIndicatorName = l_strIndicatorName.Split(new char[] { '_' })[0];
            }
            else if (f_strIndicatorKey.Contains("EMA(RSI_"))
            {
                l_strIndicatorName = "EMA(RSI)";
            }
            // Names that match no case fall to the default and become SMA indicators.
            switch (l_strIndicatorName.Trim())
            {
                case "SMA":
                    l_objIndicator = new SMA(f_nMin, f_nMax, this, f_nStep) 
                    { Step = f_nStep, IndicatorKey = f_strIndicatorKey, IsDataFinished = f_bIsDataFinished, IsIterative = f_bIsIterative, InputParameter = f_objInputParameter };
                    break;
                case "EMA":
                    l_objIndicator = new EMA(f_nMin, f_nMax, this, f_nStep) 
                    { Step = f_nStep, IndicatorKey = f_strIndicatorKey, IsDataFinished = f_bIsDataFinished, IsIterative = f_bIsIterative, InputParameter = f_objInputParameter };
                    break;
                case "WMA":
                    l_objIndicator = new WMA(f_nMin, f_nMax, this, f_nStep) 
                    { Step = f_nStep, IndicatorKey = f_strIndicatorKey, IsDataFinished = f_bIsDataFinished, IsIterative = f_bIsIterative, InputParameter = f_objInputParameter };
                    break;
                case "RSI":
                    l_objIndicator = new RSI(f_nMin, f_nMax, this, f_nStep) 
                    { Step = f_nStep, IndicatorKey = f_strIndicatorKey, IsDataFinished = f_bIsDataFinished, IsIterative = f_bIsIterative, InputParameter = f_objInputParameter };
                    break;
                case "EMA(RSI)":
                    // Derives the key of the RSI this indicator reads from. For "EMA(RSI_14)" the
                    // text after the first '(' is "RSI_14)", which becomes "RSI-14 " and, trimmed,
                    // "RSI-14". That key must already be registered, or the lookup throws
                    // KeyNotFoundException, and its indicator must implement IProvider for the
                    // cast to succeed.
                    string l_strNameStyle=f_strIndicatorName.Substring(f_strIndicatorName.IndexOf('(')+1).Replace('_', '-').Replace(')', ' ');
                    IProvider m_objIndicatorFactory=(IProvider)m_objIndicators[l_strNameStyle.Trim()];
                    l_objIndicator = new EMA_RSI(f_nMin, f_nMax, m_objIndicatorFactory, f_nStep) 
                    { Step = f_nStep, IndicatorKey = f_strIndicatorKey, IsDataFinished = f_bIsDataFinished, IsIterative = f_bIsIterative, InputParameter = f_objInputParameter };
                    break;
                case "MACD":
                    // The parameter's data is unboxed to bool, so it must hold a bool; when it is
                    // false no MACD is created and l_objIndicator stays null.
                    if ((bool)f_objIndicatorParameter.data)
                    {
                        l_objIndicator = new MACD(f_nMin, f_nMax, this, f_nStep)
                        {
                            Step = f_nStep,
                            IndicatorKey = f_strIndicatorKey,
                            IsDataFinished = f_bIsDataFinished,
                            IsIterative = f_bIsIterative,
                            InputParameter = f_objInputParameter,
                            ShortMin = f_objIndicatorParameter.Min,
                            ShortMax = f_objIndicatorParameter.Max,
                            ShortStep = (int)f_objIndicatorParameter.Step
                        };
                    }
                    break;
                    case "Signal":
                        // Builds the key of the MACD this signal depends on: the name with
                        // "Signal" replaced by "MACD", then a dash and the first argument found
                        // after the last "MACD(" in the name. For "Signal(MACD(12,26))" that tail
                        // is "MACD(12", which becomes "MACD-12" and then "MACD(MACD(12,26))-12".
                        String f_strTempIndicatorName = f_strIndicatorName.Replace("Signal", "MACD");
                        String strFullName = f_strIndicatorName.Substring(f_strIndicatorName.LastIndexOf("MACD("));
                        String l_strMACD_KEY = strFullName.Split(',')[0].Replace('(', '-');
                        l_strMACD_KEY = l_strMACD_KEY.Replace("MACD-", f_strTempIndicatorName + '-');
                        // The MACD under that key must already be registered; it is both the
                        // signal's provider and, below, the owner of the new signal.
                        IProvider m_objMACD_IndicatorFactory = (IProvider)m_objIndicators[l_strMACD_KEY.Trim()];
                        Signal s = new Signal(f_nMin, f_nMax, m_objMACD_IndicatorFactory, f_nStep)
                        {
                            Step = f_nStep,
                            IndicatorKey = f_strIndicatorKey,
                            IsDataFinished = f_bIsDataFinished,
                            IsIterative = f_bIsIterative,
                            InputParameter = f_objInputParameter
                        };
                        l_objIndicator = s;
                        ((MACD)m_objIndicators[l_strMACD_KEY.Trim()]).DependantSignal = s; 
                        break;
                    case "OVERBOUGHT":
                // OVERBOUGHT and VALUE both create an OVERBOUGHT indicator.
                case "VALUE":
                    l_objIndicator = new OVERBOUGHT(f_nMin, f_nMax, this, f_nStep)
                    {
                        Step = f_nStep,
                        IndicatorKey = f_strIndicatorKey,
                        IsDataFinished = f_bIsDataFinished,
                        IsIterative = f_bIsIterative,
                        InputParameter = f_objInputParameter
                    };
                    break;
                case "OVERSOLD":
                    l_objIndicator = new OVERSOLD(f_nMin, f_nMax, this, f_nStep)
                    {
                        Step = f_nStep,
                        IndicatorKey = f_strIndicatorKey,
                        IsDataFinished = f_bIsDataFinished,
                        IsIterative = f_bIsIterative,
                        InputParameter = f_objInputParameter
                    };
                    break;
                case "BOL":
                    // The Bollinger parameter's Min, Max, Step and subtype go to the constructor,
                    // and the subtype is also set as BollingerBandType.
                    l_objIndicator = new BOLLINGER(f_nMin, f_nMax, this, f_nStep,f_objIndicatorParameter.Min,f_objIndicatorParameter.Max,f_objIndicatorParameter.Step, f_objIndicatorParameter.IndicatorSubType) 
                    { Step = f_nStep, IndicatorKey = f_strIndicatorKey, IsDataFinished = f_bIsDataFinished, IsIterative = f_bIsIterative, InputParameter = f_objInputParameter, BollingerBandType = f_objIndicatorParameter.IndicatorSubType};
                    break;
                default:
                    l_objIndicator = new SMA(f_nMin, f_nMax, this, f_nStep) 
                    { Step = f_nStep, IndicatorKey = f_strIndicatorKey, IsDataFinished = f_bIsDataFinished, IsIterative = f_bIsIterative, InputParameter = f_objInputParameter };
                    break;
            }
            // Register uses Dictionary.Add, so registering the same key twice throws
            // ArgumentException.
            if (l_objIndicator != null) Register(l_objIndicator);
            
        }

        public void completed()
        {
            // Nothing is raised when no handler is attached to NotifyCompleted.
            MethodInvoker l_objCompleted = NotifyCompleted;
            if (l_objCompleted != null) l_objCompleted();
        }

        public WaitHandle[] getWaitHandles()
        {
            // Sized to the current registration count and filled in dictionary enumeration order.
            // Each entry is an indicator's AutoResetEvent, so a wait for all of them ends only
            // when every indicator has set its event.
            WaitHandle[] l_objWaitHandle=new WaitHandle[m_objIndicators.Count];
            int l_nIndex = 0;
            foreach (string l_strkey in m_objIndicators.Keys)
            {
                l_objWaitHandle[l_nIndex] = m_objIndicators[l_strkey].ClassHandle;
                l_nIndex += 1;
            }
            return l_objWaitHandle;
        }

        public void ReleaseAllWaitHandles()
        {
            foreach (string l_strkey in m_objIndicators.Keys)
            {
                // Closes the events but leaves the indicators registered, so a later
                // getWaitHandles returns closed handles.
                m_objIndicators[l_strkey].ClassHandle.Close();
            }
        }


        /// <summary>
        /// Gets the indicators.
        /// </summary>
        /// <param name="f_strKey"></param>
        /// <returns></returns>
        public Iindicator getIndicator(string f_strKey)
        {
            // Throws KeyNotFoundException for a key that is not registered.
            return m_objIndicators[f_strKey];
        }
        /// <summary>
        /// This function returns the studytype
        /// </summary>
        /// <param name="f_nStudyType"></param>
        /// <param name="f_strStudyType"></param>
        /// <returns></returns>
        internal static string GetStudyTypeFromCondition(int f_nStudyType,string f_strStudyType)
        {
            // Only the short key is returned, and codes with no case, such as 6, leave it empty.
            // Several codes share a key: 1 and 36 give "SMA", 2 and 37 give "WMA", 3 and 38 give
            // "EMA".
            String l_strStudyType = "";
            String l_strStudyKeyType = "";
            try
            {
                switch (f_nStudyType)
                {
                    case 1:
                    case 36:
                        l_strStudyType = "Simple"; l_strStudyKeyType = "SMA"; break;
                    case 2:
                    case 37:
                        l_strStudyType = "Weighted"; l_strStudyKeyType = "WMA"; break;
                    case 3:
                    case 38:
                        l_strStudyType = "Exponential"; l_strStudyKeyType = "EMA"; break;
                    case 4:
                        l_strStudyType = "Bollinger"; l_strStudyKeyType = "BOL"; break;
                    case 5:
                        l_strStudyType = "MACD"; l_strStudyKeyType = "MACD"; break;
                    case 7:
                        l_strStudyType = "Volume"; l_strStudyKeyType = "VOL"; break;
                    case 8:
                        l_strStudyType = "Open Interest"; l_strStudyKeyType = "OI"; break;
                    case 11:
                        l_strStudyType = "Parabolic SAR"; l_strStudyKeyType = "SAR"; break;
                    case 10:
                        l_strStudyType = "Super Trend"; l_strStudyKeyType = "ST"; break;
                    case 9:
                        l_strStudyType = "Relative Strength Index [RSI]"; l_strStudyKeyType = "RSI"; break;
                    case 13:
                        l_strStudyType = "Rate Of Change [ROC]"; l_strStudyKeyType = "ROC"; break;
                    case 14:
                        l_strStudyType = "Commodity Channel Index [CCI]"; l_strStudyKeyType = "CCI"; break;
                    case 15:
                        l_strStudyType = "TRIX"; l_strStudyKeyType = "TRIX"; break;
                    case 12:
                        l_strStudyType = "Stochastic"; l_strStudyKeyType = "STOCHASTIC"; break;
                    case 18:
                        l_strStudyType = "Price"; l_strStudyKeyType = "PRICE"; break;
                    case 17:
                        l_strStudyType = "Average Directional Index [ADX]"; l_strStudyKeyType = "ADX"; break;
                    case 19:
                        l_strStudyType = "Williams Per Rate"; l_strStudyKeyType = "WILLIAMS"; break;
                    case 20:
                        l_strStudyType = "Pivot Point"; l_strStudyKeyType = "PIVOTPOINT"; break;
                    case 21:
                        l_strStudyType = "Swing"; l_strStudyKeyType = "SWING"; break;
                    case 26:
                        l_strStudyType = "Price Volume Theory [PVT]"; l_strStudyKeyType = "PVT"; break;
                    case 24:
                        l_strStudyType = "Open Price Movement [OPM]"; l_strStudyKeyType = "OPM"; break;
                    case 25:
                        l_strStudyType = "Power Blaster"; l_strStudyKeyType = "POWER_BLASTER"; break;
                }

            }
            catch(Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("QueryModuleFunctios", "GetStudyTypeFromCondition ", ex.Message, (short)47);
            }
            return l_strStudyKeyType;
        }

        public void clearIndicators()
        {
            // Only drops the references; the indicators' events stay open unless
            // ReleaseAllWaitHandles was called first.
            m_objIndicators.Clear();
        }

        public void RegisterDependantMACDIndicators(List<KeyValuePair<string, string>> f_objIndicators)
        {
        }
        #endregion

      
    }
    
}
