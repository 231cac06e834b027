using System;
using System.Windows.Forms;

namespace PP_ComLib_Wrapper
{
    #region 1. Interfaces

    #region Wrapper interface.
    // What all tools should use to detect the correct call path / version.
    public interface IWrapper_v1
    {
        // Get a list of available instances of the PP
        int w_GetPPInstalled( out PP_Info[] pps );

        // Connect to the latest component.
        // Primarily for testing.
        int w_ConnectToLatest();

        // Connect to the oldest component (revision) that has equal or higher version than specified.
        // Example: w_ConnectToNotLess(2,2). This function will connect PP 3.01.00.17,
        // because PP_ComLib of the latest PP version is 3.02.00.16. There is no other PP version 
        // with com revision 2.2.x.x. So the selection falls to first PP with com revision 2.2.x.x.
        int w_ConnectToNotLess( int Major, int Minor );

        // Connect to the specific com revision.
        int w_ConnectToByComVersion( int Major, int Minor );

        // Connect to the specific gui revision.
        int w_ConnectToByGuiVersion( int Major, int Minor );

        /// <summary>
        /// This undoes whichever w_ConnectTo call succeeded.
        /// </summary>
        int w_Disconnect();

        /// <summary>
        /// Check this before calling w_GetActivePP. When nothing is connected, that call returns
        /// the newest installed PP instead.
        /// </summary>
        bool w_IsConnected();

        // Get the active PP_info.
        // If no PP get connected - returns PP_info of the most recent PP in the system.
        int w_GetActivePP( out PP_Info pp );

        /// <summary>
        /// The text behind the last failing int result from the w_ calls.
        /// </summary>
        string w_GetLastError();

        // Returns the version of the Wrapper only.
        // This version does not depend on PP version and it should be compared with
        // previous versions to remain backward compatible.
        void w_Version( out Version version );
    }

    #endregion
    #region Library interface.
    // This interface makes a generic Programming Library.
    public interface ILibrary_v1
    {
        /// <summary>
        /// Typed as object, so a wrong argument still compiles and is not caught until runtime.
        /// </summary>
        void lib_SetPPCOM(object pp);
        void lib_SetHexFile(string hexFile);
        void lib_SetFamily(string family);
        void lib_SetDevice(string device);
        void lib_SetAcquireMode(string acquireMode);
        void lib_SetVerification(bool verification);
        void lib_SetAutoChipDetection(bool state);
        void lib_SetProtocol( enumInterfaces protocol );
        void lib_SetProtocolClock( enumFrequencies clock );
        void lib_SetProtocolConnector( int connector );
        void lib_SetStrict( int strict );
        void lib_SetAutoReset( int mode );
        /// <summary>
        /// The array is jagged, with one UInt16 row per chain entry. selectedDevice picks which
        /// entry is the target.
        /// </summary>
        void lib_SetJtagChainConfig(int selectedDevice, UInt16[][] IrDr);

        /// <summary>
        /// Holds the text for the last failing lib_ call. The int results give only the status.
        /// </summary>
        string lib_GetLastError();

        /// <summary>
        /// These jobs use the settings from the lib_Set calls above, so make those calls first.
        /// </summary>
        int lib_UpgradeFirmware();
        int lib_Checksum();
        int lib_Read();
        int lib_Verify();
        int lib_Program();
        int lib_PSoC3_Program_Debugger();
        int lib_EraseAll();
        /// <summary>
        /// The block ID comes before the bank ID here, matching EraseBlock1 in ICom_v1.
        /// </summary>
        int lib_EraseBlock( int BlockID, int BankID );
        int lib_Patch();
    }
    #endregion
    #region GUI interface.
    // Main interface for the PatchPRO GUI.
    // You have to use it in combination with ILibrary_v1 functions.
    public interface IGui_v1
    {
        void gui_Show();
        /// <summary>
        /// This is the modal form. gui_Show returns at once and gives no DialogResult.
        /// </summary>
        DialogResult gui_ShowDialog();

        // All of the next 3 functions overwrite configuration received from PP Library routines.
        void gui_SetActiveFamily(string familyName);
        void gui_SetActiveDevice(string deviceName);
        void gui_SetHexFile(string hexFile);
        // Shows/Hides GUI's parts.
        // (!!!Does not work in PP 3.02.xx.xx, please use /setPartsState command line switch for now).
        void gui_ShowGUI( bool state );
    }
    #endregion
    #region COM interface.
    // This interface is the same as in COM object.
    public interface ICom_v1
    {
        /// <summary>
        /// Every method here reports status through its int return and puts failure text in
        /// strError, so check both rather than relying on exceptions.
        /// </summary>
        int Acquire(out string strError);
        int AcquireChip(out string strError);
        int AcquireChipWithDelay(int delay, out string strError);
        int SetAcquireMode(string acqMode, out string strError);
        int GetAcquireMode(out string acqMode, out string strError);
        int GetPorts(out string[] ports, out string strError);
        /// <summary>
        /// This is the counterpart of Acquire and AcquireChip.
        /// </summary>
        int ReleaseChip(out string strError);            
        int OpenPort(string portName, out string strError);
        int GetSiliconId(out byte[] siliconID, out string strError);
        /// <summary>
        /// This is the counterpart of OpenPort. IsPortOpen reports the state as an int, not a bool.
        /// </summary>
        int ClosePort(out string strError);
        int IsPortOpen(out int portState, out string strError);
        /// <summary>
        /// Takes the process ID of the client tool, not a port or a handle.
        /// </summary>
        int _StartSelfTerminator(int clientProcessID);
        int GetProgrammerVersion(out string version, out string strError);
        int SetPowerVoltage(string voltage, out string strError);
        int PowerOn(out string strError);
        int PowerOff(out string strError);
        int GetPower(out int power, out string strError);
        int GetProgrammerCapabilities(out byte[] caps, out string strError);

        // Write / Read raw data to programmer's memory hex file.
        int ReadHexFile(string fileName, out int imageSize, out string strError);
        /// <summary>
        /// Reads from the hex image loaded into the programmer, which ReadHexFile or WriteHexFile
        /// fills. It does not read the chip.
        /// </summary>
        int ReadHexData(int addr, int size, out byte[] data, out string strError);
        int ReadHexProtection(int addr, int size, out byte[] data, out string strError);
        int ReadHexChecksum(out UInt16 checksum, out string strError);

        // Device specific functions.
        int Clibrate(int calibrateIndex, out string strError);
        int EraseAll(out string strError);
        int ProtectAll(out string strError);
        int Protect(int bankID, out string strError);
        int VerifyProtect(out string strError);

        // Flash operation
        int GetFlashCharacteristics(out int blockSize, out int banks, out int blocksPerBank, out string strError);
        int CheckSum(int blockID, out UInt16 checksum, out string strError);
        /// <summary>
        /// The methods ending in 1 add an explicit bank. The plain forms take only a block ID,
        /// which can pair with SetBank.
        /// </summary>
        int CheckSum1(int blockID, int bankID, out UInt16 checksum, out string strError);        
        int SetBank(int bankID, out string strError);
        int EraseBlock(int blockID, out int sscResult, out string strError);
        /// <summary>
        /// The bank argument comes after the block here but before it in ReadBlock1 and
        /// WriteBlock1. Both are plain ints, so swapped arguments still compile.
        /// </summary>
        int EraseBlock1(int blockID, int bankID, out int sscResult, out string strError);
        int ReadBlock(int blockID, out byte[] block, out int sscResult, out string strError);
        /// <summary>
        /// Bank comes first, unlike EraseBlock1 and CheckSum1.
        /// </summary>
        int ReadBlock1(int bankID, int blockID, out byte[] block, out int sscResult, out string strError);
        int WriteBlock(int blockID, byte[] block, out int sscResult, out string strError);
        /// <summary>
        /// Bank comes first, the same order as ReadBlock1.
        /// </summary>
        int WriteBlock1(int bank, int blockID, byte[] block, out int sscResult, out string strError);
        /// <summary>
        /// The hex image block and the flash block are numbered separately, so an image block can
        /// be written to a different flash block.
        /// </summary>
        int WriteBlockFromHex(int hexBlockID, int flashBlockID, out int sscResult, out string strError);
        int WriteBlockFromHex1(int hexBlockID, int bankID, int flashBlockID, out int sscResult, out string strError);
        int TableRead(int tableID, out int XA, out byte[] table, out int sscResult, out string strError);
        int VerifyBlock(int blockID, byte[] block, out int verResult, out string strError);
        int VerifyBlock1(int bankID, int blockID, byte[] block, out int verResult, out string strError);
        int VerifyBlockFromHex(int hexBlockID, out int verResult, out string strError);

        /// <summary>
        /// This returns a string rather than a status code, unlike the rest of this interface.
        /// </summary>
        string Version();

        // Adress space access
        int ReadIO( int addr, int size, out byte[] data, out string strError );
        int WriteIO( int addr, byte[] data, out string strError );
        int ReadRAM( int addr, int size, out byte[] data, out string strError );
        int WriteRAM( int addr, byte[] data, out string strError );

        // Not used anymore
        int TestClock( int number, out string strError );

        /// <summary>
        /// UpdateProgrammer1 adds a command enum and reports blockNo.
        /// </summary>
        int UpdateProgrammer(string arguments, out string strError);

        // Updates programmer with overwriting active files.
        // Useful if you update from same directory where programmer work resides.
        int UpdateProgrammer1(enumUpgradeFirmware cmd, string arguments, out int blockNo, out string strError);

        int GetFamilyList(out System.Array familyList, out string strError);
        int GetDeviceList(string family, out System.Array deviceList, out string strError);

        int ReadProtection(int bank, out byte[] block, out int sscResult, out string strError);

        // Console commands - now obsolete.
        [Obsolete("Not supported from PP 3.05")]
        int RunFile(string scriptFile, string reportFile, out string strError);
        [Obsolete("Not supported from PP 3.05")]
        int RunConsole(string cmd, out string strError);

        int GetDeviceMatchedList(byte[] siliconID, out String[] deviceList, out String strError);
        /// <summary>
        /// Device information comes back as separate out values. GetDeviceInfo1 returns one
        /// CDeviceInfo instead.
        /// </summary>
        int GetDeviceInfo(string deviceName, out String family, out int familyCode, out int pins, out int flashSize, out int acquireModes, out string[] siliconIDs, out string strError);

        int WriteHexFile(string fileName, out string strError);
        int WriteHexData(int address, byte[] block, out string strError);
        int WriteHexProtection(int address, byte[] block, out string strError );
        int SetChipType(int familyID, out string strError);
        int GetFamilyInfo(string familyName, out CFamilyInfo familyInfo, out string strError);
        /// <summary>
        /// Takes the display form of the device name.
        /// </summary>
        int GetDeviceInfo1(string devNameDisp, out CDeviceInfo deviceInfo, out string strError);
        int GetPowerVoltage( out string voltage, out string strError );
        int GetPower1( out int power, out int voltage, out string strError );
        int SetProtocol( enumInterfaces protocol, out string strError );
        int SetProtocolConnector( int connector, out string strError );
        int SetProtocolClock( enumFrequencies clock, out string strError );

        int GetProgrammerCapsByName(string portName, out byte[] caps, out string strError);

        int ProgrammerLedState(int ledNo, int ledState, out string strError);
        int JTAG_EnumerateDevices( out string[] devices, out string strError );
        int SetAutoReset( int mode, out string strError );

        // PSoC3 hex
        int PSoC3_ReadHexImageSizes( out int flashSize, out int configSize, out int eepromSize, out int nvlUserSize, out int nvlWoSize, out string strError );
        int PSoC3_ReadHexJtagID( out byte[] JtagID, out string strError );
        int PSoC3_ReadHexNvlCustom( int addr, int size, out byte[] data, out string strError );
        int PSoC3_ReadHexNvlWo( int addr, int size, out byte[] data, out string strError );
        int PSoC3_ReadHexEEPROM( int addr, int size, out byte[] data, out string strError );
        int PSoC3_ReadHexConfig( int addr, int size, out byte[] data, out string strError );

        int PSoC3_AcquireChip( out string strError );
        int PSoC3_ReleaseChip( out string strError );
        int PSoC3_ReadHexExtra( out byte[] data, out string strError );

        int I2C_DataTransfer(int deviceAddr, int mode, int readLen, byte[] dataIN, out byte[] dataOUT, out string strError);
        int I2C_SetSpeed( enumI2Cspeed speed, out string strError );
        int I2C_GetSpeed( out enumI2Cspeed speed, out string strError );
        int I2C_GetDeviceList( out byte[] deviceList, out string strError );
        int I2C_ResetBus( out string strError );
        int I2C_SendData( int deviceAddr, byte[] data, out string strError );
        int I2C_ReadData( int deviceAddr, int readSize, out byte[] data, out string strError );
        int I2C_SetTimeout( int timeout, out string strError );
        int I2C_GetTimeout( out int timeout, out string strError );
        int I2C_ReadDataFromReg( int deviceAddr, byte[] regAddr, int readSize, out byte[] dataOUT, out string strError );

        /// <summary>
        /// Unlike the I2C_ calls above, these take no device address argument.
        /// </summary>
        int USB2IIC_DataTransfer( byte[] dataIN, out byte[] dataOUT, out string strError );
        int USB2IIC_SendData( byte[] dataIN, out string strError );
        int USB2IIC_AsyncMode( int mode, out string strError );

        /// <summary>
        /// These SWD calls have no strError out parameter, so the int result is the only failure
        /// signal.
        /// </summary>
        int swdior( int address, out int data );
        int swdiow( int address, int data );
        int swdior_raw( byte[] input, out byte[] output );
        int swdiow_raw( byte[] input, out byte[] output );

        // Do not use this.
        int SetMp3Handle(int mp3Handle);
        int SetMp3OwnerPID(int mp3OwnerPID);
    }
    #endregion

    #endregion
}
