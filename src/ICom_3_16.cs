/*
 * Adds PROG_DeviceGetBootStyle, which reports the device's boot style as a ushort.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_16 : ICom_3_15, ICom_3_10, ICom_3_11, ICom_3_13, ICom_3_14
    {
        int PROG_DeviceGetBootStyle(out ushort style, out string strError);
    }
}
