using System;
using System.Reflection;
using TickerPlant_Common;

namespace BriroDor
{
    /// <summary>
    /// The latest quote of one scrip kept for the feed plug-in (one per scrip key in the main window's
    /// plug-in table), which the plug-in's data-set reply lists. CopyFrom takes the values from a broadcast
    /// message of any exchange: the exchanges' touchline classes name the same values alike (m_nFTCode,
    /// m_nOpenRate or m_nOpenPrice, ... inside the message or its OHLC object), and a value that a message
    /// does not carry stays 0.
    /// </summary>
    public class CPlugInInterfaceDataInfo
    {
        public int FTCode;
        public int OpenRate;
        public int HighRate;
        public int LowRate;
        public int CloseRate;
        public int PreviousClose;
        public int Volume;
        public int ATP;
        public int LastTradedYield;
        public int MessageTimeStamp;

        public void CopyFrom(CGeneralMessage f_objGeneralMessage)
        {
            if (f_objGeneralMessage == null)
                return;
            FTCode = ReadValue(f_objGeneralMessage, "m_nFTCode");
            OpenRate = ReadValue(f_objGeneralMessage, "m_nOpenRate", "m_nOpenPrice", "m_nOpeningPrice");
            HighRate = ReadValue(f_objGeneralMessage, "m_nHighRate", "m_nHighPrice");
            LowRate = ReadValue(f_objGeneralMessage, "m_nLowRate", "m_nLowPrice");
            CloseRate = ReadValue(f_objGeneralMessage, "m_nCloseRate", "m_nClosePrice", "m_nLastTradedRate", "m_nLastTradedPrice");
            PreviousClose = ReadValue(f_objGeneralMessage, "m_nPreviousCloseRate", "m_nPreviousClosePrice");
            Volume = ReadValue(f_objGeneralMessage, "m_nTotalVolumeTraded", "m_nTotalTradedQty", "m_nVolume");
            ATP = ReadValue(f_objGeneralMessage, "m_nATP", "m_nAverageTradedPrice", "m_nVWAP");
            LastTradedYield = ReadValue(f_objGeneralMessage, "m_nLastTradedYield");
            MessageTimeStamp = ReadValue(f_objGeneralMessage, "m_nLastUpdateTime", "m_nLastTradedTime");
        }

        // The first of the names that the message (or an OHLC object in it) holds as a whole number.
        private static int ReadValue(object f_objMessage, params string[] f_strNames)
        {
            foreach (string l_strName in f_strNames)
            {
                int l_nValue;
                if (TryRead(f_objMessage, l_strName, out l_nValue))
                    return l_nValue;
                foreach (FieldInfo l_objField in f_objMessage.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (l_objField.Name.IndexOf("OHLC", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        object l_objOHLC = l_objField.GetValue(f_objMessage);
                        if (l_objOHLC != null && TryRead(l_objOHLC, l_strName, out l_nValue))
                            return l_nValue;
                    }
                }
            }
            return 0;
        }

        private static bool TryRead(object f_objSource, string f_strName, out int f_nValue)
        {
            f_nValue = 0;
            FieldInfo l_objField = f_objSource.GetType().GetField(f_strName, BindingFlags.Public | BindingFlags.Instance);
            if (l_objField == null)
                return false;
            object l_objValue = l_objField.GetValue(f_objSource);
            if (l_objValue is int || l_objValue is short || l_objValue is long || l_objValue is byte)
            {
                f_nValue = Convert.ToInt32(l_objValue);
                return true;
            }
            return false;
        }
    }
}
