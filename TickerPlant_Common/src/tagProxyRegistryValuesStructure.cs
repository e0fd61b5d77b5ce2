/*
 * Groups a proxy flag with the proxy's remote address, user id and password strings.
 */
namespace TickerPlant_Common
{
    public struct tagProxyRegistryValuesStructure
    {
        public bool Proxy;
        public string ProxyRemoteAddressRegistryValue;
        public string ProxyUserIdRegistryValue;
        public string ProxyUserPasswordRegistryValue;
    }
}
