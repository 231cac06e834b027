// Stand-in for the programmer suite's main window (PSoCProgrammer.exe): a plain form that shows the
// family, device and hex file it is given, where the real suite is not available.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PSoC_Programmer
{
    public class FormMain : Form
    {
        private readonly Label labelFamily = new Label { Name = "labelFamily", Location = new Point(12, 12), AutoSize = true };
        private readonly Label labelDevice = new Label { Name = "labelDevice", Location = new Point(12, 40), AutoSize = true };
        private readonly Label labelHexFile = new Label { Name = "labelHexFile", Location = new Point(12, 68), AutoSize = true };
        private readonly Document document;

        public FormMain()
        {
            Text = "PSoC Programmer (stand-in)";
            ClientSize = new Size(420, 100);
            Controls.AddRange(new Control[] { labelFamily, labelDevice, labelHexFile });
            document = new Document(this);
        }

        public Document GetDocument()
        {
            return document;
        }

        /// <summary>The actions a caller drives the window with.</summary>
        public class Document
        {
            private readonly FormMain form;

            public Document(FormMain form)
            {
                this.form = form;
            }

            public void actSetActiveFamily(string familyName) { form.labelFamily.Text = familyName; }
            public void actSetActiveDevice(string deviceName) { form.labelDevice.Text = deviceName; }
            public void actSetHexFile(string hexFile) { form.labelHexFile.Text = hexFile; }
            public void ShowGUI(bool state) { form.Visible = state; }
        }

        [STAThread]
        public static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
