/*
 * Adds lib_SetAutoReset, which takes its mode as a plain int.
 */
namespace PP_ComLib_Wrapper
{
    public interface ILibrary_3_11 : ILibrary_3_10
    {
        /// <summary>
        /// Not part of the original list; see the entries below.
        /// </summary>
        void lib_SetAutoReset(int mode);
    }
}
