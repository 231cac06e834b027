/*
 * Adds version-string and hex chip-protection queries. Listing the older bases again changes no
 * inherited member.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_15 : ICom_3_10, ICom_3_11, ICom_3_13, ICom_3_14
    {
        int GetVersionStrings(out string[] versionStrings, out string strError);
        int HEX_GetChipProtection(out int[] chipProtection, out string strError);
    }
}
