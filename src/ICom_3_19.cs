/*
 * Adds CTL_IPC_RESETSetting, but inherits only 3.10 through 3.14, not 3.15 through 3.18.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_19 : ICom_3_10, ICom_3_11, ICom_3_13, ICom_3_14
    {
        int CTL_IPC_RESETSetting(int IRSetting, int DRSetting, out string strError);
    }
}
