using System;
using System.Runtime.CompilerServices;
using System.Threading;
using TickerPlant_Common;

namespace Tests
{
    // What the terminal sets up at start-up, before any window or store exists, done once for the whole test run.
    internal static class ProgramStart
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            // A window built on frmUIBaseAsync hands its request to a pool thread that waits until the window's handle
            // exists (UIBase.cs); the program shows every window it builds, but a test that builds one without showing it
            // leaves that thread waiting. Over the whole run they would use up the pool, and the later windows' requests
            // would wait for new pool threads longer than their tests wait: the pool starts with room for them.
            ThreadPool.SetMinThreads(256, 256);
            // The data layer over the masters folder: the stores' scrip-info objects take it when they are made
            // (CDataLayer.DataLayer), so it exists before the first of them, as at the terminal's start.
            CDataLayer.InitializeDataLayer(Tests.OleDb.MasterTable.FOLDER);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // The attribute the compiler looks for by name; .NET Framework 4.8 does not declare it.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
