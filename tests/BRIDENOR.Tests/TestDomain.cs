using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BRIDENOR.Tests
{
    /// <summary>
    /// Under Mono the test runner's application domain names its base directory without the
    /// trailing separator that a program's and ASP.NET's have, and the library appends folder and
    /// file names to it; this gives it that separator before any test runs.
    /// </summary>
    internal static class TestDomain
    {
        [ModuleInitializer]
        internal static void AddTrailingSeparator()
        {
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/"))
                setup.ApplicationBase += "/";
        }
    }
}

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
