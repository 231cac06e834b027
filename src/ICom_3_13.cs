/*
 * Extends 3.11 with two boolean switches, one for post-program verify and one for row programming.
 */
namespace PP_ComLib_Wrapper
{
    public interface ICom_3_13 : ICom_3_11, ICom_3_10
    {
        int PROG_PostProgramVerify(bool enable, out string strError);
        int PROG_SetRowProgram(bool enable, out string strError);
    }
}
