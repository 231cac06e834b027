namespace PP_ComLib_Wrapper
{
    /// <summary>
    /// Adds a chip lock state query.
    /// </summary>
    public interface ICom_3_14 : ICom_3_13, ICom_3_11, ICom_3_10 
    {
        /// <summary>
        /// This function checks if a chip programmed was a chip locked when connecting with Psoc_Programmer.
        /// </summary>
        /// <param name="state">Chip Lock state</param>
        /// <param name="strError">error message</param>
        /// <returns></returns>
        int CTL_LockState(out bool state, out string strError);
    }
}
