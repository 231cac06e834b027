/*
 * Declares the base contract for driving PSoC Programmer through its COM library: loading a hex
 * image, choosing family, device, protocol and clock, then programming, verifying, protecting and
 * reading the chip, plus pass-through, SWV, PSoC3 register access, firmware-upgrade and GUI-state
 * calls. Four members break the usual pattern: IsGuiOpen, SetGuiOpen, PROG_SetAcquisitionMode and
 * PROG_GetConfigDataSize. Every other member returns an int status and passes any message out
 * through strError. Resources come in matching pairs, such as HEX_Init and HEX_UnInit, MEM_Alloc
 * and MEM_DeAlloc, and CNT_Init and CNT_UnInit. The interface itself enforces no call order.
 */
using System;
using System.Collections.Generic;

namespace PP_ComLib_Wrapper
{
    /// <summary>
    /// Every later ICom_3_xx interface inherits this one, directly or through another, so changing
    /// a member here changes what every implementer of every later version must provide.
    /// </summary>
    public interface ICom_3_10
    {
        // Initialization
        int HEX_Init(string hexFile, out string strError);
        int HEX_UnInit(out string strError);
        /// <summary>
        /// MEM_DeAlloc takes a UInt32 id of the same type, so keep the id returned here to pass
        /// back when releasing.
        /// </summary>
        int MEM_Alloc(int memory, out UInt32 id, out string strError);
        int MEM_DeAlloc(UInt32 id, out string strError);
        int CNT_Init(out string strError);
        int CNT_UnInit(out string strError);

        // Selection and configuration
        int SetActiveFamily(string family, out string strError);
        int SetActiveDevice(string device, out string strError);
        int SetActiveProtocol(enumInterfaces interfaceProtocol, out string strError);
        /// <summary>
        /// The enumFrequencies codes do not rise with the frequency in the name: FREQ_48_0 is 0x00
        /// and FREQ_01_6 is 0x98. Never sort or compare them numerically.
        /// </summary>
        int SetProtocolClock(enumFrequencies clock, out string strError);

        // Protocol/chip info
        int GetChipID(out byte[] chipID, out string strError);
        int GetFamilyIDBytes(out byte[] familyID, out string strError);
        int GetChipRevision(out int chipRev, out string strError);
        int GetChecksum(out int checksum, out string strError);
        int GetSVF(out uint tclID, out string strError);
        /// <summary>
        /// siliconDetails is typed object, so callers must check its runtime type before using it.
        /// </summary>
        int GetPartInfo(out object siliconDetails, out int securityByte, out string strError);
        int SetVoltages(enumVoltages voltages, out string strError);

        // Third-party (Supertex)
        int THIRD_PARTY_ProgramActiveFLINE_1500X(string level3password, byte doGen4B2B, UInt32 hexId, out string strError);

        // Embedded Flash programming (IAR/Keil)
        int PSOC1_Embedded_InitFlash(out byte[] data, out string strError);
        int PSOC1_Embedded_StartAprogram(out byte[] data, out string strError);
        int PSOC1_Embedded_ProgramOne(int address, byte[] data, out string strError);
        int PSOC1_Embedded_EndProgram(out string strError);
        int PSOC1_Embedded_ReadOne(int address, out byte[] data, out string strError);
        /// <summary>
        /// The four parameters carry no names beyond their position, so pass them in the declared
        /// order and types.
        /// </summary>
        int PSOC1_Embedded_ChecksumRange(UInt16 param1, UInt16 param2, byte param3, byte param4, out byte[] data, out string strError);
        int PSOC1_Embedded_LoadImage(bool loadImage, bool compressIt, out string strError);
        int PSOC1_Embedded_StartApplication(out byte[] data, out string strError);
        int PSOC1_Embedded_StopTimers(out byte[] data, out string strError);
        /// <summary>
        /// Both the command and the reply travel as hex strings rather than byte arrays.
        /// </summary>
        int PSOC1_ProtocolAPI_ProtocolCommand(string strInHex, out string strOutHex, out string strError);

        // PSOC+1 Only
        int MSP_SetAdvanced(bool isAdvanced, out string strError);
        int MSP_SetBank(int bank, out string strError);
        int MSP_SetMulti(bool useMulti, out string strError);
        /// <summary>
        /// A list of pairs can hold the same key twice, and the interface does not say how
        /// duplicates are treated.
        /// </summary>
        int MSP_SetFirst(List<KeyValuePair<linqSetting, int>> MSPSettings, out string strError);
        int MSP_SetNormal(out string strError);
        int MSP_GetData(out byte[] data, out string strError);
        int MSP_SelectImageAddr(Byte addr, out string strError);
        int MSP_SelectMultiImage(Byte addr, Byte high, Byte low, out string strError);
        /// <summary>
        /// The erase choice is passed as a Byte here, not a bool as in PROG_ProgramHexFile.
        /// </summary>
        int MSP_DownloadHEX(UInt16 address, Byte doErase, out string strError);
        int MSP_UploadHEX(UInt16 address, UInt16 size, out string strError);

        // programming
        int PROG_ProgramHexFile(bool erase, out string strError);
        int PROG_EraseAll(out string strError);
        int PROG_SecureAll(out string strError);
        int PROG_Protect(enumProtect mode, int[] matrix, out string strError);
        /// <summary>
        /// Returns the same enumProtect and int[] shape that PROG_Protect takes, so a value read
        /// here can be written back unchanged.
        /// </summary>
        int PROG_GetProtection(out enumProtect mode, out int[] matrix, out string strError);
        int PROG_GetDeviceData(out deviceData stDevice, out string strError);
        /// <summary>
        /// The bool outcome is separate from the int return, so check both.
        /// </summary>
        int PROG_Blank(out bool blankStatus, out string strError);
        int PROG_Verify(out bool verifyStatus, out string strError);
        int PROG_ProgramSingleBlock(int hexBlockNum, out string strError);
        /// <summary>
        /// Single-block calls take a hex block number, while PROG_ProgramArray, PROG_VerifyArray
        /// and PROG_Checksum take an array id instead.
        /// </summary>
        int PROG_VerifySingleBlock(int hexBlockNum, out bool status, out string strError);
        int PROG_ProgramArray(int idArray, out string strError);
        int PROG_VerifyArray(int idArray, out bool status, out string strError);
        int PROG_Checksum(int arrayID, out int checkSum, out string strError);
        int PROG_SetClearEEPROM(bool enable, out string strError);
        int PROG_SetPartialProgram(bool enable, out string strError);
        /// <summary>
        /// Has no strError, so the int is the only result a caller gets.
        /// </summary>
        int PROG_SetAcquisitionMode(acquireModes strAqireMode);

        // pass-through
        int CAT_ERASE(out string strError);
        int CAT_WRITE(int areaSel, int startAddr, Byte[] data, out string strError);
        /// <summary>
        /// CAT_WRITE takes its length from the data array, but CAT_READ needs an explicit length.
        /// </summary>
        int CAT_READ(int areaSel, int startAddr, int length, out byte[] data, out string strError);

        // reset
        int CTL_CargoTransfer(byte[] bin1, byte[] bin2, out string strError);
        int CTL_ResetTarget(out string strError);
        int CTL_ResetReadVerify(out string strError);
        int CTL_ResetDuration(out string strError);

        // creator
        int PSoC3_Init(out uint id, out string strError);
        /// <summary>
        /// PSoC3_Init yields a uint id, and this and every other PSoC3_ member takes a uint id
        /// parameter.
        /// </summary>
        int PSoC3_CheckTestMode(int mode, uint id, out bool flag, out string strError);
        int PSoC3_ReadValue(int mode, int registerID, uint id, out byte[] data, out string strError);
        int PSoC3_WriteValue(int mode, int registerID, Byte[] data, uint id, out string strError);
        int PSoC3_Action(int mode, int actionID, uint id, out string strError);
        int PSoC3_SRAM_GetDescStatus(uint id, out byte[] desStatus, out int nextAvailableDescriptor, out string strError);
        int PSoC3_SRAM_LoadDescriptors(uint id, int descAddr, int desLen, Byte[] data, out string strError);
        int PSoC3_SRAM_ExecuteDescriptors(uint id, int startDescriptor, int numDescriptor, out string strError);
        int PSoC3_ReadTrims(int mode, uint id, out byte[] data, byte trim1, byte trim2, byte trim3, out string strError);
        int PSoC3_DebugOnly(uint id, out string strError);

        // gui to library access
        // 3.3 functions
        bool IsGuiOpen();
        /// <summary>
        /// Plain bool state with no status return and no error text.
        /// </summary>
        void SetGuiOpen(bool guiState);
        int CTL_InterfaceFrequency(out int frequency, out string strError);

        //JTAG functions
        int PROG_GetJtagID(out byte[] jtagID, out string strError);
        int PROG_GetJtagIDBytes(out byte[] jtagID, out string strError);

        // SWV
        int SWV_ConfigureBaudRate(UInt32 baudRate, out UInt32 result, out string strError);
        int SWV_StartOutput(byte port, byte portType, out string strError);
        int SWV_Start(out string strError);
        int SWV_Stop(out string strError);
        /// <summary>
        /// bytesToRead has the same UInt32 type as the count SWV_BytesAvailable reports, so that
        /// count can be passed straight in.
        /// </summary>
        int SWV_Read(UInt32 bytesToRead, out byte[] data, out string strError);
        int SWV_BytesAvailable(out UInt32 bytesAvailable, out string strError);

        /// <summary>
        /// Returns the family id as an int, whereas GetFamilyIDBytes returns it as a byte array.
        /// </summary>
        int HEX_GetFamilyID(out int familyID, out string strError);
        int HEX_GetChipID(out byte[] ID, out string strError);
        int HEX_GetSecurity(out int[] security, out string strError);
        int HEX_GetFlashSize(out int imageFlashSize, out string strError);

        /// <summary>
        /// Like PROG_SetAcquisitionMode, this has no error-string out.
        /// </summary>
        int PROG_GetConfigDataSize(out UInt16 configDataSize);

        /// <summary>
        /// ICom_3_26 declares this pair again with the same signatures.
        /// </summary>
        int DAP_JTAGtoSWD(out string strError);
        int DAP_SWDtoJTAG(out string strError);

        /// <summary>
        /// Get the hex file type currently loaded inside PSoC Programmer. Methods that can be used to load a hex file inside PSoC Programmer - HEX_Init, PROG_SetHexFile, w_ConnectToLatest (w_ConnectToNotLess and w_ConnectToByComVersion if the version queried is 3.25 or later), lib_SetHexFile (if connecting with specific GUI).
        /// </summary>
        /// <returns>Error value</returns>
        int HEX_GetType(out enumHexFileType type, out string strError);

        //FirmwareUpgradeDLL method
        int CTL_UpgradeFirmware(byte[] HexLineData, enumUpgradeFirmware command, out byte[] hexLineOut, out string strError);
    }

}
