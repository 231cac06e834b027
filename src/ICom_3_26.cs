/*
 * Adds row-level flash access for the FM0 and PSoC6 families, an FL_ group, hex row lookup and a
 * full set of DAP mode switches. FM0 and PSoC6 share shapes. In both families, GetFlashInfo gives
 * rows per flash and row size, ReadRow returns a byte array, CheckSum takes a row id, and
 * VerifyRowFromHex reports an int verResult. HEX_GetRowsCount and HEX_GetRowAddress work on hex
 * row indices. PSoC6_VerifyRowFromHex and PSoC6_WriteRowFromHex take that same hexRowID parameter,
 * while PSoC6_ProgramRowFromHex takes a rowID.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_26 : ICom_3_25, ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10 
    {
        int FL_Init(byte[] data, out string strError);
        int FL_ProgramSector(int address, byte[] data, out string strError);
        int FL_ProgramPage(int pageID, byte[] data, out string strError);
        int FL_UnInit(out string strError);

        int FM0_FL_ProgramRowFromHex(int pageID, int size, out string strError);
        /// <summary>
        /// Takes the chip data from the caller as chipData with a size, whereas
        /// FM0_VerifyRowFromHex takes only a row id.
        /// </summary>
        int FM0_VerifyRowFromHexOneRead(int rowID, int size, byte[] chipData, out int verResult, out string strError);
        int FM0_ProgramRow(int rowID, byte[] data, out string strError);
        int FM0_EraseAll(out string strError);
        int FM0_CheckSum(int rowID, out int checkSum, out string strError);
        int FM0_ReadRow(int rowID, out byte[] data, out string strError);
        int FM0_GetFlashInfo(out int rowPerFlash, out int rowSize, out string strError);
        int FM0_ProgramRowFromHex(int rowID, out string strError);
        int FM0_VerifyRowFromHex(int rowID, out int verResult, out string strError);
        int FM0_GetSiliconID(out byte[] SiliconID, out string strError);
        int FM0_EraseSector(int rowID, out string strError);

        int PSoC6_WriteRow(int rowID, byte[] data, out string strError);
        int PSoC6_ProgramRow(int rowID, byte[] data, out string strError);
        int PSoC6_EraseAll(out string strError);
        int PSoC6_EraseRow(int rowAddr, out string strError);
        int PSoC6_CheckSum(int rowID, out int checkSum, out string strError);
        /// <summary>
        /// Writes lifecycle and restriction data as separate arguments, whereas
        /// PSoC6_ReadProtection returns a single byte.
        /// </summary>
        int PSoC6_WriteProtection(byte lifeCycle, byte[] secureRestrict, byte[] deadRestrict, bool voltageVerification, out string strError);
        int PSoC6_ReadRow(int rowID, out byte[] data, out string strError);
        int PSoC6_ReadProtection(out byte chipProtect, out string strError);
        /// <summary>
        /// treatErrorAsWarning comes back alongside the int, so read both to interpret the outcome.
        /// </summary>
        int PSoC6_ProtectAll(bool voltageVerification, out bool treatErrorAsWarning, out string strError);
        int PSoC6_GetFlashInfo(out int rowPerFlash, out int rowSize, out string strError);
        int PSoC6_ProgramRowFromHex(int rowID, out string strError);
        int PSoC6_VerifyRowFromHex(int hexRowID, out int verResult, out string strError);
        /// <summary>
        /// Returns the silicon id as an untyped object plus ten separate int fields.
        /// </summary>
        int PSoC6_GetSiliconID(out object SiliconID, out int familyIdHi, out int familyIdLo, out int revisionIdMaj, out int revisionIdMin, out int siliconIdHi, out int siliconIdLo, out int sromFmVersionMaj, out int sromFmVersionMin, out int protectState, out int lifeCycleStage, out string strError);
        int PSoC6_WriteRowFromHex(int hexRowID, out string strError);
        int HEX_GetRowAddress(int hexRowID, out int rowAddr, out string strError);
        int HEX_GetRowsCount(out int rowsPerHex, out string strError);

        /// <summary>
        /// These two have the same signatures as the ICom_3_10 declarations. One public method in
        /// an implementing class satisfies both, but an explicit implementation must name each
        /// interface separately.
        /// </summary>
        int DAP_JTAGtoSWD(out string strError);
        int DAP_SWDtoJTAG(out string strError);
        /// <summary>
        /// The six DAP_ members cover every ordered pair of JTAG, SWD and DS.
        /// </summary>
        int DAP_JTAGtoDS(out string strError);
        int DAP_SWDtoDS(out string strError);
        int DAP_DStoSWD(out string strError);
        int DAP_DStoJTAG(out string strError);
    }
}
