/*
 * Declares a set-then-act library API. Void lib_Set* members take configuration, action members
 * such as lib_Program and lib_Verify return an int, and error text comes back through
 * lib_GetLastError.
 */
using System;

namespace PP_ComLib_Wrapper
{
    public interface ILibrary_3_10
    {
        /// <summary>
        /// The programmer object is passed as an untyped object, so the compiler does not check
        /// what is passed.
        /// </summary>
        void lib_SetPPCOM(object pp);
        void lib_SetHexFile(string hexFile);
        void lib_SetFamily(string family);
        void lib_SetDevice(string device);
        void lib_SetAcquireMode(string acquireMode);
        void lib_SetVerification(bool verification);
        void lib_SetAutoChipDetection(bool state);
        void lib_SetProtocol(enumInterfaces protocol);
        void lib_SetProtocolClock(enumFrequencies clock);
        void lib_SetProtocolConnector(int connector);
        void lib_SetStrict(int strict);
        void lib_SetJtagChainConfig(int selectedDevice, UInt16[][] IrDr);
        string lib_GetLastError();
        int lib_UpgradeFirmware();
        int lib_Checksum();
        int lib_Read();
        int lib_Verify();
        int lib_Program();
        int lib_PSoC3_Program_Debugger();
        int lib_EraseAll();
        int lib_EraseBlock(int BlockID, int BankID);
        int lib_Patch();
    }
}
