/*
 * Declares calls that show the GUI and set its family, device and hex file. Only gui_ShowDialog
 * returns a value, a Windows Forms DialogResult.
 */
using System.Windows.Forms;

namespace PP_ComLib_Wrapper
{
    public interface IGui_3_10
    {
        void gui_Show();
        DialogResult gui_ShowDialog();
        void gui_SetActiveFamily(string familyName);
        void gui_SetActiveDevice(string deviceName);
        void gui_SetHexFile(string hexFile);
        void gui_ShowGUI(bool state);
    }
}
