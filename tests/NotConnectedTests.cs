/*
 * Checks how a fresh wrapper answers while the test registry holds no type library key for the
 * suite. Each test builds its own wrapper after the constructor empties that key, then asserts the
 * -1 return codes and error strings reported before any connection.
 */
using System.Windows.Forms;
using Xunit;

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// What the wrapper's own code answers while no suite is installed or connected.
    /// </summary>
    public class NotConnectedTests
    {
        private const string STR_NoAnyPP_Installed = "No installed PSoC Programmer found";
        private const string STR_NoCP_Installed = "Clock Programmer is not Installed/Found!";

        public NotConnectedTests()
        {
            // xUnit makes a new instance for each test, so this runs before every test and drops
            // installs that other tests registered.
            Suite.Clear();
        }

        [Fact]
        public void NoTypeLibKeyListsNothingAndConnectFails()
        {
            var wrapper = new PP_ComLib_WrapperClass();
            PP_Info[] pps;
            Assert.Equal(-1, wrapper.w_GetPPInstalled(out pps));
            // The out array is expected to be empty, not null, when no install is found.
            Assert.Empty(pps);
            Assert.Equal(STR_NoAnyPP_Installed, wrapper.w_GetLastError());
            Assert.Equal(-1, wrapper.w_ConnectToLatest());
            Assert.Equal(STR_NoAnyPP_Installed, wrapper.w_GetLastError());
        }

        [Fact]
        public void CallsBeforeConnectingAnswerNotConnected()
        {
            var wrapper = new PP_ComLib_WrapperClass();
            string[] ports;
            string strError;
            Assert.Equal(-1, wrapper.GetPorts(out ports, out strError));
            Assert.Equal(Suite.STR_NoPP_Connected, strError);
            Assert.False(wrapper.w_IsConnected());
            PP_Info pp;
            Assert.Equal(-1, wrapper.w_GetActivePP(out pp));
            Assert.Equal(Suite.STR_NoPP_Connected, wrapper.w_GetLastError());
            Assert.Equal(65535, wrapper.lib_usChecksum);
            Assert.Null(wrapper.lib_baFlashImage);
            Assert.Equal(-1, wrapper.lib_Program());
            Assert.Equal(STR_NoCP_Installed, wrapper.cp_GetLastError());
            Assert.False(wrapper.w_IsConnected_CP());
            Assert.Equal(DialogResult.None, wrapper.gui_ShowDialog());
            // Disconnecting with nothing connected is expected to succeed with 0, unlike the other
            // calls.
            Assert.Equal(0, wrapper.w_Disconnect());
        }
    }
}
