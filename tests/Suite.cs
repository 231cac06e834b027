using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// The tests' own registry folder and the stand-in installs of the suite that the test build
    /// puts beside the tests (suite/ at 3.28.1, suite_old/ at 3.27.2).
    /// </summary>
    public static class Suite
    {
        public const string TypeLibPath =
            "SOFTWARE\\Classes\\TypeLib\\{97FF1B53-6477-4BD1-8A29-ADDB58E862E5}";
        public const string STR_NoPP_Connected = "PSoC Programmer is not connected!";

        public static readonly string Folder;
        public static readonly string OldFolder;

        static Suite()
        {
            // Set before the first registry access: Mono reads it once.
            string registry = Path.Combine(Path.GetTempPath(), "pp_wrapper_tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);

            string bin = Path.GetDirectoryName(new Uri(typeof(Suite).Assembly.CodeBase).LocalPath);
            Folder = Path.Combine(bin, "suite");
            OldFolder = Path.Combine(bin, "suite_old");
        }

        /// <summary>Removes every registered install.</summary>
        public static void Clear()
        {
            Registry.LocalMachine.DeleteSubKeyTree(TypeLibPath, false);
        }

        public static void Register(string versionKey, string folder)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(TypeLibPath + "\\" + versionKey + "\\0\\Win32"))
                key.SetValue("", Path.Combine(folder, "PP_Com_Wrapper.dll"));
        }

        /// <summary>A wrapper connected to the one registered stand-in install.</summary>
        public static PP_ComLib_WrapperClass Connect()
        {
            Clear();
            Register("3.1c", Folder);
            var wrapper = new PP_ComLib_WrapperClass();
            Assert.Equal(0, wrapper.w_ConnectToLatest());
            return wrapper;
        }

        /// <summary>A new file in a folder of its own, deleted with the temp folder.</summary>
        public static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pp_wrapper_tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>An Intel HEX file of the test's own: flash bytes from 0 and protection bytes.</summary>
        public static string HexFile(byte[] flash, byte[] protection)
        {
            var lines = new List<string>();
            for (int offset = 0; offset < flash.Length; offset += 16)
                lines.Add(Record(offset, 0, flash.Skip(offset).Take(16).ToArray()));
            lines.Add(Record(0, 4, new byte[] { 0x90, 0x40 }));
            lines.Add(Record(0, 0, protection));
            lines.Add(":00000001FF");
            string path = TempFile("image.hex");
            File.WriteAllLines(path, lines);
            return path;
        }

        private static string Record(int offset, int type, byte[] data)
        {
            var record = new List<byte> { (byte)data.Length, (byte)(offset >> 8), (byte)offset, (byte)type };
            record.AddRange(data);
            record.Add((byte)-record.Sum(b => b));
            return ":" + BitConverter.ToString(record.ToArray()).Replace("-", "");
        }
    }
}
