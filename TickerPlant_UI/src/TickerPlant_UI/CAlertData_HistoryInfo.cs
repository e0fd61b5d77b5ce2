/*
 * Defines three field-only classes that carry alert settings, alert-hit history and news-alert
 * history; with no constructors or methods, every field is public and stays null or false until a
 * caller sets it.
 */
using System.Net.Sockets;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public class CAlertData
    {
        public string m_strKey;
        public string m_strSymbolInfo;
        public string m_strEntity;
        public string m_strOperator;
        public string m_strValue;
        public string m_strMessage;
        public bool m_bActive;
        public bool m_bContinous;
        public string m_strRefKey;
        public string m_strPlacedTime;
    }

    public class CAlertHistoryInfo
    {
        public string m_strExchange;
        public string m_strSymbolInfo;
        public string m_strMessage;
        /// <summary>
        /// Holds a string despite its m_obj prefix, as does m_objHitTime.
        /// </summary>
        public string m_objMatchedTime;
        public string m_strMatchedValue;
        public string m_strPlacedTime;
        public string m_strCriteria;
        /// <summary>
        /// A string here, unlike the bool m_bContinous in CAlertData.
        /// </summary>
        public string m_strIsContinous;
        public string m_objHitTime;
    }
    public class CAlertHistoryForNews
    {
        public string m_strExchange;
        public string m_strHeadLine;
        public string m_strDate;
        public string m_strTime;
        public string m_strKey;
        public string m_strFilter;
    }
}
