/*
 * Holds a lease-line flag together with seven server strings as one value.
 */
namespace TickerPlant_Common
{
    public struct tagLeaseLineValuesStructure
    {
        public bool LeaseLine;
        public string AuthenticationServer;
        public string FeedServer1;
        public string FeedServer2;
        public string FeedServer3;
        public string TickerplantServer;
        public string ContentsServer;
        public string ChatSuiteServer;
    }
}
