using System;
using System.Reflection;

using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    // The alerts' and the plug-in's share of the touchlines that SendMarketWatchDataToAllActiveWindows (CMDITerminalApp.PostLogonAndSendToActiveWindows.cs) hands on,
    // beside the windows, the ticker and the Excel links; nothing handed them one. A scrip's key is the one the market
    // watch gives it (CFrmTimeSales.GetKeyInfoForWindowMessages), the key under which ProcessAlertInfo counts the scrips
    // that alerts watch (m_objAlertInfoHashTable) and GetLorvaDexData (CMDITerminalApp.PlugInInterfaceDataPush.cs) lists the scrips a plug-in asked for
    // (m_objScripKeyArrayListDelBcastPlugInInterface).
    public partial class CMDITerminalApp
    {
        /// <summary>
        /// While alerts are on, a touchline of a scrip that alerts watch is checked against them (ProcessAlertMessage,
        /// CMDITerminalApp.ProcessAlertMessage.cs: the history, the mail and the pop-up of an alert that fires), its fields copied into a
        /// CCommonFeedDataInfo (the CopyFrom overload of its class). A touchline of a scrip that a plug-in asked for goes
        /// to the plug-in (PushDataToPlugInInterface, CMDITerminalApp.PlugInInterfaceDataPush.cs). Failures are logged.
        /// </summary>
        private void SendTouchlineToAlertsAndPlugIn(CGeneralMessage f_objGeneralMessage)
        {
            bool l_bAlerts = m_bShowAlerts && null != m_objAlertInfoHashTable && m_objAlertInfoHashTable.Count > 0;
            bool l_bPlugIn = null != m_objScripKeyArrayListDelBcastPlugInInterface && m_objScripKeyArrayListDelBcastPlugInInterface.Count > 0;
            if (!l_bAlerts && !l_bPlugIn)
            {
                return;
            }
            try
            {
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (string.IsNullOrEmpty(l_strKey))
                {
                    return;
                }
                MethodInfo l_objCopyFrom = typeof(CCommonFeedDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_bAlerts && null != l_objCopyFrom && m_objAlertInfoHashTable.ContainsKey(l_strKey))
                {
                    CCommonFeedDataInfo l_objAlertDataInfo = new CCommonFeedDataInfo();
                    l_objCopyFrom.Invoke(l_objAlertDataInfo, new object[] { f_objGeneralMessage });
                    if (-1 == ProcessAlertMessage(l_objAlertDataInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "SendTouchlineToAlertsAndPlugIn()", "ProcessAlertMessage() Failed <" + l_strKey + ">.", 1);
                    }
                }
                if (l_bPlugIn && m_objScripKeyArrayListDelBcastPlugInInterface.Contains(l_strKey))
                {
                    PushDataToPlugInInterface(f_objGeneralMessage, l_strKey);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "SendTouchlineToAlertsAndPlugIn()", l_objException.Message, 1);
            }
        }
    }
}
