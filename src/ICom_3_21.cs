/*
 * Merges the 3.19 and 3.18 branches and adds a check of whether hex and chip ids are compatible.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_21: ICom_3_19, ICom_3_18, ICom_3_17, ICom_3_16, ICom_3_15, ICom_3_14, ICom_3_13, ICom_3_12, ICom_3_11, ICom_3_10 
    {
        int HEX_CompatibleWithSupersetPart(enumChipIDType idType, byte[] hexID, byte[] chipID, out bool compatible, out string strError);
    }
}
