namespace PP_ComLib_Wrapper
{
    /// <summary>
    /// Adds Creator mode.
    /// </summary>
    public interface ILibrary_3_27 : ILibrary_3_13, ILibrary_3_11, ILibrary_3_10
    {
        /// <summary>
        /// This function is used to set Creator mode.
        /// </summary>
        /// <param name="isCreatorMode">Flag to enable Creator mode</param>
        void lib_SetCreatorMode(bool isCreatorMode);
    }
}
