/*
 * Supplies a COM message filter for Excel calls that CoRegisterMessageFilter can install. Incoming
 * calls are logged and accepted, rejected outgoing calls are logged and retried after a 100 ms
 * sleep, and calls with pending messages return 1.
 */
using System;
using System.Runtime.InteropServices;

namespace NorbeRa
{
    public class ExcelMessageCallback : IMessageFilter
    {
        #region "API Declaration"
        [DllImport("ole32.dll")]
        public static extern int CoRegisterMessageFilter(IMessageFilter lpMessageFilter,
        out IMessageFilter lplpMessageFilter);
        #endregion

        #region "IMessageFilter Members"
        public int HandleInComingCall(UInt32 dwCallType, IntPtr htaskCaller, UInt32 dwTickCount, INTERFACEINFO[] lpInterfaceInfo)
        {
            multiExcel.WriteLog("HandleIncomingCall", "HandleIncomingCall", "Call type : " + dwCallType + "");
            // Returning 0 here accepts the call.
            return 0;
        }
        public int RetryRejectedCall(IntPtr htaskCallee, UInt32 dwTickCount, UInt32 dwRejectType)
        {
            int RetVal = -1;
            // Under COM's retry rules, a value from 0 up to 99 means retry at once. The 100 ms
            // sleep is what spaces the retries.
            RetVal = 1;
            System.Threading.Thread.Sleep(100);
            multiExcel.WriteLog("AppBusy", "RetryRejectedcall", "reject type : " + dwRejectType + "");
            return RetVal;
        }
        public int MessagePending(IntPtr htaskCallee, UInt32 dwTickCount, UInt32 dwPendingType)
        {
            return 1;
        }
        #endregion
    }
}
