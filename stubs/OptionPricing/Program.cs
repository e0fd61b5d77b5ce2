// Stands in for the outside option pricing service of 031's option pricer (CFrmOptionPricer), which is not here: the
// console program that answers its log-on and pricing requests on 127.0.0.1, as the program's web proxy. See
// COptionPricingStandIn.cs for what each request is answered with.
using System;
using System.Threading;

namespace OptionPricingStandIn
{
    public static class Program
    {
        // OptionPricingStandIn.exe PORT MARKETFILE
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono OptionPricingStandIn.exe PORT MARKETFILE");
                return 1;
            }
            COptionPricingStandIn l_objStandIn = new COptionPricingStandIn(Convert.ToInt32(args[0]), args[1]);
            l_objStandIn.Start();
            Console.WriteLine("Option pricing stand-in on 127.0.0.1:" + args[0] + " (as the web proxy), market data in " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
