/*
 * Adds CTL_SetResetDelay, which returns void, so strError is its only output.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_11 : ICom_3_10
    {
        void CTL_SetResetDelay(int delay, out string strError);

    }
}
