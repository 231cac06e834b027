/*
 * Adds PSoC6 custom-data writes, in direct and from-hex forms, efuse reading and checks, and
 * GetOpenedPort, which returns the port as a string.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_28 : ICom_3_26, ICom_3_25, ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10
    {
        int PSoC6_WriteCustomData(byte[] customerData, bool voltageVerification, out string strError);
        int PSoC6_WriteCustomDataFromHex(bool voltageVerification, out string strError);
        /// <summary>
        /// ReadEfuseData and VerifyProtect take the same uint offset and size pair.
        /// </summary>
        int PSoC6_ReadEfuseData(uint offset, uint size, out byte[] data, out string strError);
        int PSoC6_VerifyProtect(uint offset, uint size, out string strError);
        int PSoC6_CheckEfuseIntegrity(out string strError);

        int GetOpenedPort(out string port, out string strError);
    }
}
