/*
 * Declares the versioned contracts the wrapper class exposes: IClockLibrary_3_23 for the clock
 * programmer library, and a chain from ICom_3_10 to ICom_3_19 for the programmer COM server. Each
 * version inherits all earlier ones and adds a few members. Most ICom methods return an int status
 * and report error text through a trailing out string strError, so callers read both after each
 * call. The member-less interfaces at the end give stable names whose members come wholly from
 * their versioned base, and PP_ComLib_WrapperClass implements them all together.
 */
using System;

namespace PP_ComLib_Wrapper
{
    /// <summary>
    /// Contract of the optional clock programmer library; the connection code hands it the COM
    /// object through cp_SetPPCOM only after that library has loaded.
    /// </summary>
    public interface IClockLibrary_3_23
    {
        /// <summary>
        /// Receives the same ppCom object that lib_SetPPCOM is given, so both libraries work
        /// through one COM instance.
        /// </summary>
        void cp_SetPPCOM(object pp);
        int cp_SetDevice(string device);
        void cp_SetI2CAddr(int i2cAddr);
        void cp_GetDeviceList(out string[] devices);
        /// <summary>
        /// cp_ calls report errors through this method instead of out parameters; w_IsConnected_CP
        /// compares its text with STR_NoCP_Installed to decide whether the clock library is
        /// present.
        /// </summary>
        string cp_GetLastError();
        int cp_Connect();
        int cp_Disconnect();
        int cp_Load(string jedecPath);
        int cp_Program();
        int cp_AlternativeProgram();
    }

    /// <summary>
    /// Base of the COM server chain; every later ICom_3_x inherits these members unchanged, so
    /// changing a signature here changes it in every version.
    /// </summary>
    public interface ICom_3_10
    {
        int Acquire(out string strError);
        int AcquireChip(out string strError);
        int AcquireChipWithDelay(int delay, out string strError);
        int SetAcquireMode(string acqMode, out string strError);
        int GetAcquireMode(out string acqMode, out string strError);
        int GetPorts(out string[] ports, out string strError);
        int ReleaseChip(out string strError);
        int OpenPort(string portName, out string strError);
        int GetSiliconId(out byte[] siliconID, out string strError);
        int ClosePort(out string strError);
        int IsPortOpen(out int portState, out string strError);
        /// <summary>
        /// Takes a process ID and returns no error text; ConnectToPP calls it with the current
        /// process's ID right after handing the COM object to the programmer library.
        /// </summary>
        int _StartSelfTerminator(int clientProcessID);
        int GetProgrammerVersion(out string version, out string strError);
        int SetPowerVoltage(string voltage, out string strError);
        int PowerOn(out string strError);
        int PowerOff(out string strError);
        int GetPower(out int power, out string strError);
        int GetProgrammerCapabilities(out byte[] caps, out string strError);
        int ReadHexFile(string fileName, out int imageSize, out string strError);
        int ReadHexData(int addr, int size, out byte[] data, out string strError);
        int ReadHexProtection(int addr, int size, out byte[] data, out string strError);
        /// <summary>
        /// Outputs an unsigned 16-bit checksum; the ICom_3_12 variants ReadHexChecksum_ and
        /// CheckSum_ output a signed short, where the bit pattern 0xFFFF reads as -1 instead of
        /// 65535.
        /// </summary>
        int ReadHexChecksum(out ushort checksum, out string strError);
        int Clibrate(int calibrateIndex, out string strError);
        int EraseAll(out string strError);
        int ProtectAll(out string strError);
        int Protect(int bankID, out string strError);
        int VerifyProtect(out string strError);
        int GetFlashCharacteristics(out int blockSize, out int banks, out int blocksPerBank, out string strError);
        int CheckSum(int blockID, out ushort checksum, out string strError);
        /// <summary>
        /// Numbered variants add a bank argument, but its position differs: CheckSum1 and
        /// EraseBlock1 take blockID first, while ReadBlock1, WriteBlock1 and VerifyBlock1 take the
        /// bank first, so arguments must be matched by name.
        /// </summary>
        int CheckSum1(int blockID, int bankID, out ushort checksum, out string strError);
        int SetBank(int bankID, out string strError);
        int EraseBlock(int blockID, out int sscResult, out string strError);
        int EraseBlock1(int blockID, int bankID, out int sscResult, out string strError);
        int ReadBlock(int blockID, out byte[] block, out int sscResult, out string strError);
        int ReadBlock1(int bankID, int blockID, out byte[] block, out int sscResult, out string strError);
        int WriteBlock(int blockID, byte[] block, out int sscResult, out string strError);
        int WriteBlock1(int bank, int blockID, byte[] block, out int sscResult, out string strError);
        /// <summary>
        /// Takes separate hex-image and flash block IDs, while VerifyBlockFromHex takes only the
        /// hex block ID.
        /// </summary>
        int WriteBlockFromHex(int hexBlockID, int flashBlockID, out int sscResult, out string strError);
        int WriteBlockFromHex1(int hexBlockID, int bankID, int flashBlockID, out int sscResult, out string strError);
        int TableRead(int tableID, out int XA, out byte[] table, out int sscResult, out string strError);
        int VerifyBlock(int blockID, byte[] block, out int verResult, out string strError);
        int VerifyBlock1(int bankID, int blockID, byte[] block, out int verResult, out string strError);
        int VerifyBlockFromHex(int hexBlockID, out int verResult, out string strError);
        /// <summary>
        /// Returns a plain string with no status code; w_IsConnected calls it as a liveness check
        /// and treats STR_NoPP_Connected or an exception as not connected.
        /// </summary>
        string Version();
        int ReadIO(int addr, int size, out byte[] data, out string strError);
        int WriteIO(int addr, byte[] data, out string strError);
        int ReadRAM(int addr, int size, out byte[] data, out string strError);
        int WriteRAM(int addr, byte[] data, out string strError);
        int TestClock(int number, out string strError);
        int UpdateProgrammer(string arguments, out string strError);
        int UpdateProgrammer1(enumUpgradeFirmware cmd, string arguments, out int blockNo, out string strError);
        /// <summary>
        /// Family and device lists come back as an untyped System.Array, so callers must cast each
        /// element themselves; GetDeviceList takes a family name string.
        /// </summary>
        int GetFamilyList(out Array familyList, out string strError);
        int GetDeviceList(string family, out Array deviceList, out string strError);
        int ReadProtection(int bank, out byte[] block, out int sscResult, out string strError);
        [Obsolete("Not supported from PP 3.05")]
        int RunFile(string scriptFile, string reportFile, out string strError);
        [Obsolete("Not supported from PP 3.05")]
        int RunConsole(string cmd, out string strError);
        int GetDeviceMatchedList(byte[] siliconID, out string[] deviceList, out string strError);
        /// <summary>
        /// Spreads device fields over separate out parameters; GetDeviceInfo1 returns them in one
        /// CDeviceInfo, which also carries sVoltage that this form lacks.
        /// </summary>
        int GetDeviceInfo(string deviceName, out string family, out int familyCode, out int pins, out int flashSize, out int acquireModes, out string[] siliconIDs, out string strError);
        int WriteHexFile(string fileName, out string strError);
        int WriteHexData(int address, byte[] block, out string strError);
        int WriteHexProtection(int address, byte[] block, out string strError);
        int SetChipType(int familyID, out string strError);
        int GetFamilyInfo(string familyName, out CFamilyInfo familyInfo, out string strError);
        int GetDeviceInfo1(string devNameDisp, out CDeviceInfo deviceInfo, out string strError);
        int GetPowerVoltage(out string voltage, out string strError);
        int GetPower1(out int power, out int voltage, out string strError);
        int SetProtocol(enumInterfaces protocol, out string strError);
        int SetProtocolConnector(int connector, out string strError);
        int SetProtocolClock(enumFrequencies clock, out string strError);
        int GetProgrammerCapsByName(string portName, out byte[] caps, out string strError);
        int ProgrammerLedState(int ledNo, int ledState, out string strError);
        int JTAG_EnumerateDevices(out string[] devices, out string strError);
        int PSoC3_SetJtagChainConfig(byte selectedDevice, int[] IrDr, out string strError);
        int PSoC3_SetProtocolClock(enumFrequencies clock, out string strError);
        int PSoC3_GetSonosArrays(enumSonosArrays arrayGroup, out Array arrays, out string strError);
        int PSoC3_GetFlashArrayInfo(int arrayID, out int rowSize, out int rowsPerArray, out int eccPresence, out string strError);
        int PSoC3_WriteIO(int baseAddr, int data, out string strError);
        int PSoC3_ReadIO(int baseAddr, out int data, out string strError);
        /// <summary>
        /// PollIO and PollIO1 have the same parameter types and differ only in naming the second
        /// argument as expected data or expected mask.
        /// </summary>
        int PSoC3_PollIO(int baseAddr, int expectedData, int timeOut, out string strError);
        int PSoC3_PollIO1(int baseAddr, int expectedMask, int timeOut, out string strError);
        int PSoC3_EraseAll(out string strError);
        int PSoC3_WriteNvlArray(int arrayID, byte[] data, out string strError);
        int PSoC3_GetJtagID(out byte[] jtagID, out string strError);
        int PSoC3_ReadHexImageSizes(out int flashSize, out int configSize, out int eepromSize, out int nvlUserSize, out int nvlWoSize, out string strError);
        int PSoC3_ReadHexJtagID(out byte[] JtagID, out string strError);
        int PSoC3_ReadHexNvlCustom(int addr, int size, out byte[] data, out string strError);
        int PSoC3_ReadHexNvlWo(int addr, int size, out byte[] data, out string strError);
        int PSoC3_ReadHexEEPROM(int addr, int size, out byte[] data, out string strError);
        int PSoC3_ReadHexConfig(int addr, int size, out byte[] data, out string strError);
        int PSoC3_ReadNvlArray(int arrayID, out byte[] data, out string strError);
        int PSoC3_GetEccStatus(out int status, out string strError);
        int PSoC3_ProgramRow(int arrayID, int rowID, byte[] data, out string strError);
        int PSoC3_ReadRow(int arrayID, int rowID, int eccSpace, out byte[] data, out string strError);
        int PSoC3_ProtectArray(int arrayID, byte[] data, out string strError);
        int PSoC3_ProtectAll(out string strError);
        int PSoC3_ReadProtection(int arrayID, out byte[] data, out string strError);
        int PSoC3_VerifyProtect(out string strError);
        /// <summary>
        /// Outputs a ulong; ICom_3_12 adds PSoC3_CheckSum_ with the same arguments but a 32-bit int
        /// output.
        /// </summary>
        int PSoC3_CheckSum(int arrayID, int startRowID, int noOfRows, out ulong checksum, out string strError);
        int PSoC3_ProgramRowFromHex(int arrayID, int rowID, int eccOption, out string strError);
        int PSoC3_VerifyRowFromHex(int arrayID, int rowID, int eccOption, out int verResult, out string strError);
        int PSoC3_WriteRow(int arrayID, int rowID, byte[] data, out string strError);
        int PSoC3_AcquireChip(out string strError);
        int PSoC3_ReleaseChip(out string strError);
        int PSoC3_DebugPortConfig(int transferMode, out string strError);
        int PSoC3_ProgramRowFast(int arrayID, int rowID, int eccOption, out string strError);
        int PSoC3_Acquire(out string strError);
        int PSoC3_ReadHexExtra(out byte[] data, out string strError);
        int PSoC3_InitChip(out string strError);
        int I2C_DataTransfer(int deviceAddr, int mode, int readLen, byte[] dataIN, out byte[] dataOUT, out string strError);
        int I2C_SetSpeed(enumI2Cspeed speed, out string strError);
        int I2C_GetSpeed(out enumI2Cspeed speed, out string strError);
        int I2C_GetDeviceList(out byte[] deviceList, out string strError);
        int I2C_ResetBus(out string strError);
        int I2C_SendData(int deviceAddr, byte[] data, out string strError);
        int I2C_ReadData(int deviceAddr, int readSize, out byte[] data, out string strError);
        int I2C_SetTimeout(int timeout, out string strError);
        int I2C_GetTimeout(out int timeout, out string strError);
        int I2C_ReadDataFromReg(int deviceAddr, byte[] regAddr, int readSize, out byte[] dataOUT, out string strError);
        int USB2IIC_DataTransfer(byte[] dataIN, out byte[] dataOUT, out string strError);
        int USB2IIC_SendData(byte[] dataIN, out string strError);
        int USB2IIC_AsyncMode(int mode, out string strError);
        int USB2IIC_AsyncMode1(int mode, byte[] paramsIN, out string strError);
        /// <summary>
        /// The raw JTAG and SWD helpers here, like SetMp3Handle, return only an int and have no
        /// strError, so a failure carries no text.
        /// </summary>
        int jtagio(byte read, byte[] tdi_tms, out byte[] tdo);
        int jtagior(int address, out int data);
        int jtagiow(int address, int data);
        int swdior(int address, out int data);
        int swdiow(int address, int data);
        int swdior_raw(byte[] input, out byte[] output);
        int swdiow_raw(byte[] input, out byte[] output);
        int SetMp3Handle(int mp3Handle);
    }

    /// <summary>
    /// Each later version re-lists every earlier interface as a base; the repeats add no members,
    /// because an interface inherited more than once contributes its members once.
    /// </summary>
    public interface ICom_3_11 : ICom_3_10
    {
        int SetAutoReset(int mode, out string strError);
    }

    public interface ICom_3_12 : ICom_3_11, ICom_3_10
    {
        int GetPower2(out int power, out int voltage1, out int voltage2, out string strError);
        int CheckSum_(int blockID, out short checksum, out string strError);
        int CheckSum1_(int blockID, int bank, out short checksum, out string strError);
        int ReadHexChecksum_(out short checksum, out string strError);
        int GetProgrammerRevID(out int revID, out string strError);
        int PSoC3_EraseRow(int arrayID, int rowID, out string strError);
        int PSoC3_CheckSum_(int arrayID, int startRowID, int noOfRows, out int checksum, out string strError);
        /// <summary>
        /// SPI_GetSupportedFreq reports frequencies as uint, while SPI_ConfigureBus takes an int
        /// freq, so a value taken from that list is converted when passed back.
        /// </summary>
        int SPI_ConfigureBus(enumSpiBitOrder bitOrder, enumSpiMode spiMode, int freq, byte[] extra, out string strError);
        int SPI_DataTransfer(int transMode, byte[] dataIN, out byte[] dataOUT, out string strError);
        int SPI_GetSupportedFreq(out uint[] freq, out string strError);
        int SetMp3OwnerPID(int mp3OwnerPID);
    }

    /// <summary>
    /// The HEX_ members repeat, under one prefix, the hex-file reads and writes of ICom_3_10 and
    /// the PSoC3_ReadHex* members, with the checksum output as short like ReadHexChecksum_; the
    /// DAP_ members likewise mirror the PSoC3_ acquire and IO calls.
    /// </summary>
    public interface ICom_3_13 : ICom_3_12, ICom_3_11, ICom_3_10
    {
        int PSoC3_GetEepromArrayInfo(int arrayID, out int rowSize, out int rowsPerArray, out string strError);
        int PSoC3_EraseSector(int arrayID, int sectorID, out string strError);
        int DAP_Acquire(out string strError);
        int DAP_AcquireChip(out string strError);
        int DAP_InitChip(out string strError);
        int DAP_WriteIO(int baseAddr, int data, out string strError);
        int DAP_ReadIO(int baseAddr, out int data, out string strError);
        int DAP_PollIO(int baseAddr, int expectedData, int timeOut, out string strError);
        int DAP_PollIO1(int baseAddr, int expectedMask, int timeOut, out string strError);
        int DAP_ReleaseChip(out string strError);
        int DAP_GetJtagID(out byte[] jtagID, out string strError);
        int DAP_AcquireChip1(byte[] mode, out string strError);
        int HEX_ReadConfig(int addr, int size, out byte[] data, out string strError);
        int HEX_ReadExtra(out byte[] extra, out string strError);
        int HEX_ReadEEPROM(int addr, int size, out byte[] data, out string strError);
        int HEX_ReadImageSizes(out int flashSize, out int configSize, out int eepromSize, out int nvlUserSize, out int nvlWoSize, out string strError);
        int HEX_ReadJtagID(out byte[] jtagID, out string strError);
        int HEX_ReadNvlCustom(int addr, int size, out byte[] data, out string strError);
        int HEX_ReadNvlWo(int address, int size, out byte[] data, out string strError);
        int HEX_ReadFile(string filename, out int imageSize, out string strError);
        int HEX_ReadData(int addr, int size, out byte[] data, out string strError);
        int HEX_ReadChecksum(out short checksum, out string strError);
        int HEX_ReadProtection(int addr, int size, out byte[] data, out string strError);
        int HEX_WriteData(int address, byte[] block, out string strError);
        int HEX_WriteProtection(int address, byte[] block, out string strError);
        int HEX_WriteFile(string fileName, out string strError);
        int ToggleReset(int polarity, int duration, out string strError);
        int SWD_LineReset(out string strError);
        int SWD_SendPacket(byte[] dataIn, out byte[] dataOut, out string strError);
        int HEX_ReadChipProtection(out byte[] data, out string strError);
        /// <summary>
        /// PSoC4_ row methods address rows by rowID alone, with no array or bank argument;
        /// PSoC4_GetFlashInfo reports rowPerArray and rowSize.
        /// </summary>
        int PSoC4_WriteRow(int rowID, byte[] data, out string strError);
        int PSoC4_ProgramRow(int rowID, byte[] data, out string strError);
        int PSoC4_EraseAll(out string strError);
        int PSoC4_CheckSum(int rowID, out int checkSum, out string strError);
        int PSoC4_WriteProtection(byte[] flashProtection, byte[] chipProtection, out string strError);
        int PSoC4_ReadRow(int rowID, out byte[] data, out string strError);
        int PSoC4_ReadProtection(out byte[] flashProtect, out byte[] chipProtect, out string strError);
        int PSoC4_ProtectAll(out string strError);
        int PSoC4_VerifyProtect(out string strError);
        int PSoC4_GetFlashInfo(out int rowPerArray, out int rowSize, out string strError);
        int PSoC4_ProgramRowFromHex(int rowID, out string strError);
        int PSoC4_VerifyRowFromHex(int rowID, out int verResult, out string strError);
        int PSoC4_WriteNvl(byte[] data, out string strError);
        int PSoC4_ReadNvl(out byte[] data, out string strError);
        int PSoC4_GetSiliconID(out byte[] SiliconID, out string strError);
        int HEX_WriteChipProtection(byte[] data, out string strError);
    }

    public interface ICom_3_14 : ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10
    {
        int SWV_Setup(enumSWVMode mode, int targetFreq, byte[] extra, out string strError);
        int SWV_ReadData(out byte[] dataOUT, out string strError);
    }

    public interface ICom_3_15 : ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10
    {
        int HEX_FileVersion(out enumHexFileType fileType, out uint fileVersion, out string strError);
        /// <summary>
        /// HEX_ReadBlock and HEX_WriteBlock take uint addresses, while HEX_ReadData and
        /// HEX_WriteData take int.
        /// </summary>
        int HEX_ReadBlock(uint addr, int size, out byte[] dataOUT, out string strError);
        int HEX_WriteBlock(uint addr, byte[] dataIN, out string strError);
    }

    public interface ICom_3_16 : ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10
    {
        /// <summary>
        /// Has the same shape as PSoC3_SetJtagChainConfig, but the int array is named Ir rather
        /// than IrDr.
        /// </summary>
        int JTAG_SetChainConfig(byte selectedDevice, int[] Ir, out string strError);
    }

    public interface ICom_3_17 : ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10
    {
        int HEX_WriteEEPROM(int address, byte[] block, out string strError);
        int JTAG_SetIR(int IR, out string strError);
        int JTAG_ShiftDR(int drSize, byte[] drIn, out byte[] drOut, out string strError);
        /// <summary>
        /// DAP_WriteRaw and DAP_ReadRaw output a status byte in addition to the int result and the
        /// error text.
        /// </summary>
        int DAP_WriteRaw(byte address, int data, out byte status, out string strError);
        int DAP_ReadRaw(byte address, out int data, out byte status, out string strError);
        int DAP_AcquireChip2(byte[] mode, out string strError);
    }

    public interface ICom_3_18 : ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10
    {
        int JTAG_ShiftIR(int irSize, byte[] irIn, out byte[] irOut, out string strError);
    }

    public interface ICom_3_19 : ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10
    {
        /// <summary>
        /// Extends GetDeviceMatchedList with an ignoreRevisionID byte placed between the silicon ID
        /// and the output list.
        /// </summary>
        int GetDeviceListBySiliconID(byte[] siliconID, byte ignoreRevisionID, out string[] deviceList, out string strError);
    }

    /// <summary>
    /// The newest interface of each line, with no members of its own.
    /// </summary>
    public interface IClockLibrary : IClockLibrary_3_23
    {
    }

    /// <summary>
    /// IWrapper, ICom, ILibrary and IGui follow the same pattern as IClockLibrary: their versioned
    /// bases, such as ICom_3_28, supply every member, so pointing one of these names at a newer
    /// base changes the members all its users see.
    /// </summary>
    public interface IWrapper : IWrapper_3_23
    {
    }

    public interface ICom : ICom_3_28
    {
    }

    public interface ILibrary : ILibrary_3_28
    {
    }

    public interface IGui : IGui_3_10
    {
    }
}
