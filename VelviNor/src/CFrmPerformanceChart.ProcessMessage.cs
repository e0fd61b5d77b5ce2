using System;
using System.Reflection;
using TickerPlant_Common;
using TickerPlant_UI;

namespace VelviNor
{
    // The window's entry that 046 hands touchlines to (its Process*TouchlineScrip(window, ...) calls with the store's
    // touchline, and m_objMasterDelegateToPumpData with each broadcast). No piece held it.
    public partial class CFrmPerformanceChart
    {
        /// <summary>
        /// Takes a touchline of a scrip this chart draws: its key is built as the other windows build it
        /// (CFrmTimeSales.GetKeyInfoForWindowMessages) and looked up among the chart's scrips (m_objChartHashTable:
        /// chart key -> the scrip's key, as 046's m_objSentAddReqForChartEvent handler records them); a message of
        /// another scrip is left. The message is copied into a CCommonFeedDataInfo (the CopyFrom overload of its type)
        /// and handed to UpdateChartData with that key. The flag is not read. Returns 0, or -1 when the message could
        /// not be taken.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (l_strKey == null || l_strKey == "" || !m_objChartHashTable.ContainsValue(l_strKey))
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
                return UpdateChartData(l_objFeedDataInfo, l_strKey);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "ProcessMessage()", ex.Message, 3);
                return -1;
            }
        }
    }
}
