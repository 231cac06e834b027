/*
 * Adds CTL_JTAGInitializeArray, which takes two int arrays for IR lengths and bypass positions.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_17 : ICom_3_16, ICom_3_15, ICom_3_10, ICom_3_11, ICom_3_13, ICom_3_14
    {
        int CTL_JTAGInitializeArray(int[] IrLength, int[] bypassPos, out string strError);
    }
}
