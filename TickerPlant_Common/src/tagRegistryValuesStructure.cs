/*
 * Holds seven address-related strings, among them multicast group, remote and UDP local and remote
 * values, as one struct.
 */
namespace TickerPlant_Common
{
    public struct tagRegistryValuesStructure
    {
        public string LBSRegistryValue;
        public string LocalAddressRegistryValue;
        public string MulticastGroupAddressRegistryValue;
        public string RemoteAddressRegistryValue;
        public string UDPLocalAddrRegistryValue;
        public string UDPLocalAddressRegistryValue;
        public string UDPRemoteAddressRegistryValue;

    }
}
