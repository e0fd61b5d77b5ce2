// Stands in for the terminal's SOAP web services (data, download and news), which are not here: the console program
// that serves them on 127.0.0.1 from a folder of files. See CWebServicesStandIn.cs for what each request is answered with.
using System;
using System.Threading;

namespace WebServicesStandIn
{
    public static class Program
    {
        // WebServicesStandIn.exe PORT FOLDER [CHUNKSIZE]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono WebServicesStandIn.exe PORT FOLDER [CHUNKSIZE]");
                return 1;
            }
            int l_nChunkSize = args.Length > 2 ? Convert.ToInt32(args[2]) : CWebServicesStandIn.DEFAULT_CHUNK_SIZE;
            CWebServicesStandIn l_objStandIn = new CWebServicesStandIn(Convert.ToInt32(args[0]), args[1], l_nChunkSize);
            l_objStandIn.Start();
            Console.WriteLine("Web services stand-in on http://127.0.0.1:" + args[0] + "/ over " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
