using System;
using System.Reflection;
using TickerPlant_Common;
using TickerPlant_UI;

namespace VelviNor
{
    // The window's entry that 046 hands the touchlines of the chart's scrip to (its Process*TouchlineScrip(window, ...)
    // calls with the store's touchline, and m_objMasterDelegateToPumpData with each broadcast). No piece held it.
    public partial class CFrmSelectChart
    {
        /// <summary>
        /// Takes a touchline of the scrip this chart shows: its key is built as the other windows build it
        /// (CFrmTimeSales.GetKeyInfoForWindowMessages) and compared with the window's key (m_strKeyInfo); a message of
        /// another scrip, or one handed to a chart with no scrip, is left. The message is copied into a
        /// CCommonFeedDataInfo (the CopyFrom overload of its type) and handed to UpdateChartData, which makes the
        /// chart's point of it and gives it to the page. The flag is not read. Returns 0, or -1 when the message
        /// could not be taken.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                if (m_strKeyInfo == null || m_strKeyInfo == "")
                {
                    return 0;
                }
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (l_strKey != m_strKeyInfo)
                {
                    return 0;
                }
                MethodInfo l_objCopyFrom = typeof(CCommonFeedDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_objCopyFrom == null)
                {
                    return -1;
                }
                CCommonFeedDataInfo l_objFeedDataInfo = new CCommonFeedDataInfo();
                l_objCopyFrom.Invoke(l_objFeedDataInfo, new object[] { f_objGeneralMessage });
                return UpdateChartData(l_objFeedDataInfo);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "ProcessMessage()", ex.Message, (short)EnumErrorCodeSeverity.NORMAL);
                return -1;
            }
        }
    }
}
