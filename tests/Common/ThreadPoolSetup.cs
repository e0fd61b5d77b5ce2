using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Tests
{
    // A window built on frmUIBaseAsync hands its request to a pool thread that waits until the window's handle exists
    // (UIBase.cs); the program shows every window it builds, but a test that builds one without showing it leaves that
    // thread waiting. Over the whole run they would use up the pool, and the later windows' requests would wait for new
    // pool threads longer than their tests wait: the pool starts with room for them.
    internal static class ThreadPoolSetup
    {
        [ModuleInitializer]
        internal static void Initialize()
        {
            ThreadPool.SetMinThreads(256, 256);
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
