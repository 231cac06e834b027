/*
 * Adds GetRowsPerArrayInFlash. The rest of the base list contributes nothing beyond what 3.21
 * already includes.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_25: ICom_3_21, ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10 
    {
        int GetRowsPerArrayInFlash(out int rowsPerArray, out string strError);
    }
}
