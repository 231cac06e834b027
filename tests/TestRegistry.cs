using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// Points Mono's machine registry at a folder of the tests' own before the first registry
    /// access, so that no test reads or writes the machine's registry.
    /// </summary>
    public static class TestRegistry
    {
        public const string TypeLibPath =
            "SOFTWARE\\Classes\\TypeLib\\{97FF1B53-6477-4BD1-8A29-ADDB58E862E5}";

        static TestRegistry()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pp_wrapper_tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
        }

        public static void Init()
        {
        }
    }
}
