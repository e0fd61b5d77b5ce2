// Stands in for the real-time data interfaces of Excel's interop (Microsoft.Office.Interop.Excel): IRtdServer, which
// an RTD server (045's RTDServerMain) implements for =RTD(...) formulas, and IRTDUpdateEvent, the callback Excel hands
// it in ServerStart. Excel itself is what calls them; a host that stands in for Excel calls them the same way.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public interface IRTDUpdateEvent
    {
        // Tells Excel that new data waits; Excel then calls RefreshData.
        void UpdateNotify();

        int HeartbeatInterval { get; set; }

        void Disconnect();
    }

    public interface IRtdServer
    {
        int ServerStart(IRTDUpdateEvent CallbackObject);

        object ConnectData(int TopicID, ref Array Strings, ref bool GetNewValues);

        Array RefreshData(ref int TopicCount);

        void DisconnectData(int TopicID);

        int Heartbeat();

        void ServerTerminate();
    }
}
