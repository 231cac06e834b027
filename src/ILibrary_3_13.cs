/*
 * Adds partial-program, EEPROM-clear and chip-lock switches plus socket-chip and silicon-id
 * queries, which return an int with no error string.
 */
namespace PP_ComLib_Wrapper
{
    public interface ILibrary_3_13 : ILibrary_3_11, ILibrary_3_10
    {
        void lib_SetPartialProgram(bool PartialProgram);

        // Added v3.13
        void lib_SetClearEEPROM(bool ClearEEPROM);

        int lib_GetSocketChip(out string familyName, out string deviceName, out int flashSize);
        int lib_GetSiliconId(out byte[] siliconID, out int revisionID);
        void lib_SetChipLock(bool chipLock);
    }
}
