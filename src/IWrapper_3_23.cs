/*
 * Adds w_IsConnected_CP, a second bool connection check alongside w_IsConnected.
 */
namespace PP_ComLib_Wrapper
{
    public interface IWrapper_3_23 : IWrapper_3_10
    {
        bool w_IsConnected_CP();
    }
}
