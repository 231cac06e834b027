/*
 * Drives the suite's main window through the wrapper's gui_ calls. Each window step runs on its
 * own STA thread, and the window is found among Application.OpenForms by its type name. One test
 * shows, edits, hides and reshows the window. The other lets a WinForms timer set the window's
 * DialogResult so that the blocking dialog call returns.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PP_ComLib_Wrapper.Tests
{
    /// <summary>
    /// The suite's main window, reached through the connected wrapper (under Xvfb).
    /// </summary>
    public class GuiTests
    {
        /// <summary>Runs the window's part on a thread of its own, as a caller's UI thread.</summary>
        private static void OnUiThread(Action action)
        {
            // Holds an exception thrown on the worker thread so that, after Join, it can be
            // rethrown on the test thread, where xUnit reports it as a failure.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception exc) { failure = exc; }
            });
            // WinForms windows and their message loop need a single-threaded apartment, and the
            // apartment must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception("On the UI thread", failure);
        }

        private static Form[] MainForms()
        {
            // Matches on the full type name as a string, so the result can hold any number of such
            // forms, including none.
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "PSoC_Programmer.FormMain").ToArray();
        }

        [Fact]
        public void ShowAndDriveTheMainWindow()
        {
            PP_ComLib_WrapperClass wrapper = Suite.Connect();
            OnUiThread(() =>
            {
                wrapper.gui_Show();
                Form form = Assert.Single(MainForms());
                Assert.True(form.Visible);
                wrapper.gui_SetActiveFamily("PSoC4");
                wrapper.gui_SetActiveDevice("CY8C4245AXI-483");
                wrapper.gui_SetHexFile("image.hex");
                // Each gui_ setter is expected to show its value in the label control of that
                // name.
                Assert.Equal(new[] { "PSoC4", "CY8C4245AXI-483", "image.hex" },
                    new[] { "labelFamily", "labelDevice", "labelHexFile" }.Select(name => form.Controls[name].Text));
                wrapper.gui_ShowGUI(false);
                Assert.False(form.Visible);
                // Showing the window again after hiding it must reuse the same form rather than
                // open a second one.
                wrapper.gui_Show();
                Assert.Same(form, Assert.Single(MainForms()));
                Assert.True(form.Visible);
                // Closing the form removes it from OpenForms, so a later test's Single check
                // starts with no main form open.
                form.Close();
            });
        }

        [Fact]
        public void ShowDialogReturnsHowTheWindowClosed()
        {
            PP_ComLib_WrapperClass wrapper = Suite.Connect();
            DialogResult result = DialogResult.None;
            OnUiThread(() =>
            {
                // gui_ShowDialog blocks in a modal loop on this thread. The timer ticks inside
                // that loop every 100 ms, and setting DialogResult on a modal form closes it, so
                // the call returns Retry.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, args) =>
                {
                    foreach (Form form in MainForms())
                        form.DialogResult = DialogResult.Retry;
                };
                timer.Start();
                result = wrapper.gui_ShowDialog();
                timer.Stop();
            });
            Assert.Equal(DialogResult.Retry, result);
        }
    }
}
