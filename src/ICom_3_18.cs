/*
 * Adds row- and sector-level PSOC4_ calls plus GetSifType on top of 3.17. The byte array that
 * PSOC4_ReadRow returns has the same shape as the one PSOC4_VerifyRow takes.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_18 : ICom_3_17, ICom_3_15, ICom_3_16, ICom_3_10, ICom_3_11, ICom_3_13, ICom_3_14
    {
        int PSOC4_ProgramRow_RD(int RowID, byte[] flashData, out string strError);
        int PSOC4_EraseSector(int sectorID, out string strError);
        int PSOC4_CheckSumOfSector(int sectorID, out int checkSum, out string strError);
        int PSOC4_GetSflashInfo(out int[] sflashPerChip, out int[] sflashSize, out int[] sectorPerSFlash, out int[] sectorSize, out string strError);
        int PSOC4_ReadRow(int rowID, out byte[] flashdata, out string strError);
        int PSOC4_VerifyRow(int rowID, byte[] flashdata, out string strError);
        /// <summary>
        /// Protection is written as a byte array here but read back by PSOC4_GetProtection as a
        /// uint, so the two forms differ.
        /// </summary>
        int PSOC4_ProtectionSettingRow(byte[] protectionData, out string strError);
        int PSOC4_GetProtection(out uint protection, out string strError);

        int GetSifType(out uint sifType, out string strError);
    }
}
