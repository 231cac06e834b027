using System;

namespace PP_ComLib_Wrapper
{
    /// <summary>
    /// Discovery, connection and status for the installed programmer.
    /// </summary>
    public interface IWrapper_3_10
    {
        /// <summary>
        /// Gets a list of information for all versions of PSoC Programmer installed on the machine.
        /// </summary>
        /// <param name="pps">Information on all versions of PSoC Programmer installed on the machine.</param>
        /// <returns>Error value</returns>
        int w_GetPPInstalled(out PP_Info[] pps);

        /// <summary>
        /// This function is used to connect against the latest installed version of PSoC Programmer.
        /// </summary>
        /// <returns>Error value</returns>
        int w_ConnectToLatest();

        /// <summary>
        /// This function is used to connect against the latest version of PSoC Programmer greater or equal than the one specified by the user.
        /// </summary>
        /// <param name="Major">Major version of PSoC Programmer COM library wrapper's interface to connect against</param>
        /// <param name="Minor">Minor version of PSoC Programmer COM library wrapper's interface to connect against</param>
        /// <returns>Error value</returns>
        int w_ConnectToNotLess(int Major, int Minor);

        /// <summary>
        /// This function connects only to PSoC Programmer GUI versions that contain exactly the specified COM library wrapper's version. There is no guarantee of successful connection even if a matching GUI version exists (for example, if PSoC Programmer for this GUI version cannot be opened).
        /// </summary>
        /// <param name="Major">Major version of PSoC Programmer COM library wrapper's interface to connect against</param>
        /// <param name="Minor">Minor version of PSoC Programmer COM library wrapper's interface to connect against</param>
        /// <returns>Error value</returns>
        int w_ConnectToByComVersion(int Major, int Minor);

        /// <summary>
        /// This function connects only to the specified PSoC Programmer GUI version. There is no guarantee of successful connection even if a matching GUI version exists (for example, if PSoC Programmer for this GUI version cannot be opened).
        /// </summary>
        /// <param name="Major">Major version of PSoC Programmer's GUI to connect to</param>
        /// <param name="Minor">Minor version of PSoC Programmer's GUI to connect to</param>
        /// <returns>Error value</returns>
        int w_ConnectToByGuiVersion(int Major, int Minor);

        /// <summary>
        /// This function disconnects the Wrapper from PSoC Programmer so the GUI does not have to be explicitly closed. This function should be used when automation has completed. The API methods will not function after this function is called, so a connect function should be called again if needed.
        /// </summary>
        /// <returns>Error value</returns>
        int w_Disconnect();

        /// <summary>
        /// This function checks if the wrapper is connected to PSoC Programmer or not.
        /// </summary>
        /// <returns>True if connected, false otherwise</returns>
        bool w_IsConnected();

        /// <summary>
        /// Information about PSoC Programmer to which DLL is currently connected
        /// </summary>
        /// <param name="pp">Currently connected PSoC Programmer's information</param>
        /// <returns>Error value</returns>
        int w_GetActivePP(out PP_Info pp);

        /// <summary>
        /// This function returns the last error that has occurred within the Wrapper.
        /// </summary>
        /// <returns>Last error description</returns>
        string w_GetLastError();

        /// <summary>
        /// This function retrieves the version of the Wrapper.
        /// </summary>
        /// <param name="version">Version of the wrapper</param>
        void w_Version(out Version version);

    }
}
