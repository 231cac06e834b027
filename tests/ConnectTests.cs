/*
 * Checks how the wrapper lists the installs registered through Suite and connects to one of them
 * under each connect policy. Each test registers version keys that point at Suite's folders and
 * builds a new wrapper. It then asserts on the return code (0 for success, -1 for failure), on the
 * active install's path and on the last-error text. Every test first calls Suite.Clear through the
 * constructor.
 */
using System.IO;
using Xunit;

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// Finding the registered installs and connecting to one of them by policy.
    /// </summary>
    public class ConnectTests
    {
        private const string STR_PP_NotFound = "Programmer satisfying given condition not found!";

        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one.
        /// </summary>
        public ConnectTests()
        {
            Suite.Clear();
        }

        [Fact]
        public void GetPPInstalledListsTheRegisteredInstall()
        {
            Suite.Register("3.1c", Suite.Folder);
            var wrapper = new PP_ComLib_WrapperClass();
            PP_Info[] pps;
            Assert.Equal(0, wrapper.w_GetPPInstalled(out pps));
            // Assert.Single fails unless exactly one install is listed, and returns that install.
            PP_Info pp = Assert.Single(pps);
            Assert.Equal(Suite.Folder, pp.path);
            Assert.Equal(3, pp.comMajor);
            Assert.Equal(28, pp.comMinor);
            Assert.Equal(new[] { 3, 28, 1, 0 }, new[] { pp.guiMajor, pp.guiMinor, pp.guiPatch, pp.guiBuild });
        }

        [Fact]
        public void GetPPInstalledSkipsIncompleteFoldersAndBadKeyNames()
        {
            // Uses the folder of a new temp file as an install folder that holds only the wrapper
            // dll copied from a complete install, and the test expects that folder to be skipped.
            string incomplete = Path.GetDirectoryName(Suite.TempFile("x"));
            File.Copy(Path.Combine(Suite.Folder, "PP_Com_Wrapper.dll"), Path.Combine(incomplete, "PP_Com_Wrapper.dll"));
            Suite.Register("3.1b", incomplete);
            // Key names "3" and "3.1c.0" are expected to be rejected, so only the "3.1a" entry
            // should survive.
            Suite.Register("3", Suite.Folder);
            Suite.Register("3.1c.0", Suite.Folder);
            Suite.Register("3.1a", Suite.Folder);
            var wrapper = new PP_ComLib_WrapperClass();
            PP_Info[] pps;
            Assert.Equal(0, wrapper.w_GetPPInstalled(out pps));
            // In the test above, the same folder registered as "3.1c" reports comMinor 28, so the
            // 26 here shows the COM minor version changes with the key, not the folder.
            Assert.Equal(26, Assert.Single(pps).comMinor);
        }

        [Fact]
        public void ConnectPoliciesChooseTheFittingInstall()
        {
            Suite.Register("3.1b", Suite.OldFolder);
            Suite.Register("3.1c", Suite.Folder);
            var wrapper = new PP_ComLib_WrapperClass();
            PP_Info pp;

            Assert.Equal(0, wrapper.w_ConnectToLatest());
            Assert.True(wrapper.w_IsConnected());
            Assert.Equal(0, wrapper.w_GetActivePP(out pp));
            Assert.Equal(Suite.Folder, pp.path);

            // Suite.OldFolder is registered as 3.1b, so a COM 3.27 request lands there. A GUI 3.28
            // request and the not-less 3.20 request pick Suite.Folder.
            Assert.Equal(0, wrapper.w_ConnectToByComVersion(3, 27));
            wrapper.w_GetActivePP(out pp);
            Assert.Equal(Suite.OldFolder, pp.path);

            Assert.Equal(0, wrapper.w_ConnectToByGuiVersion(3, 28));
            wrapper.w_GetActivePP(out pp);
            Assert.Equal(Suite.Folder, pp.path);

            Assert.Equal(0, wrapper.w_ConnectToByGuiVersion(3, 27));
            wrapper.w_GetActivePP(out pp);
            Assert.Equal(Suite.OldFolder, pp.path);

            Assert.Equal(0, wrapper.w_ConnectToNotLess(3, 20));
            wrapper.w_GetActivePP(out pp);
            Assert.Equal(Suite.Folder, pp.path);
        }

        [Fact]
        public void ConnectPoliciesFailWhenNoInstallFits()
        {
            Suite.Register("3.1b", Suite.OldFolder);
            Suite.Register("3.1c", Suite.Folder);
            var wrapper = new PP_ComLib_WrapperClass();
            // 3.29 is above every registered version, and 3.26 matches neither install, so each of
            // the three policies fails with the same text.
            Assert.Equal(-1, wrapper.w_ConnectToNotLess(3, 29));
            Assert.Equal(STR_PP_NotFound, wrapper.w_GetLastError());
            Assert.Equal(-1, wrapper.w_ConnectToByComVersion(3, 26));
            Assert.Equal(STR_PP_NotFound, wrapper.w_GetLastError());
            Assert.Equal(-1, wrapper.w_ConnectToByGuiVersion(3, 26));
            Assert.Equal(STR_PP_NotFound, wrapper.w_GetLastError());
            // Failed connects leave the wrapper unconnected.
            Assert.False(wrapper.w_IsConnected());
        }

        [Fact]
        public void DisconnectThenConnectAgain()
        {
            PP_ComLib_WrapperClass wrapper = Suite.Connect();
            Assert.Equal(0, wrapper.w_Disconnect());
            Assert.False(wrapper.w_IsConnected());
            PP_Info pp;
            // With no connection, asking for the active install fails.
            Assert.Equal(-1, wrapper.w_GetActivePP(out pp));
            Assert.Equal(0, wrapper.w_ConnectToLatest());
            Assert.True(wrapper.w_IsConnected());
        }
    }
}
