/*
 * Checks the capture sources of FormMain against real windows opened by the xlogo program. It
 * covers the desktop size, the window list and its refresh, raising a chosen window, the region
 * highlight and the region-selection dialog. Windows are found by their title through
 * WindowEnumerator, and each test kills the processes it starts. RunRegionDialog shows the form,
 * fills the four region boxes and runs the dialog. It acts on the dialog from an Application.Idle
 * handler once the dialog is visible, then returns the boxes' text for the region tests to
 * compare.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    public class SourceTests
    {
        /// <summary>
        /// Starts xlogo and waits until its window is listed.
        /// </summary>
        private static Process StartXlogo()
        {
            // Counts the XLogo windows first, then polls for up to 100 × 50 ms, five seconds, for
            // the count to change. The process is returned even if no new window appeared.
            int count = WindowEnumerator.GetWindows("XLogo").Count;
            Process process = Process.Start("xlogo");
            for (int i = 0; i < 100 && WindowEnumerator.GetWindows("XLogo").Count == count; i++)
            {
                Thread.Sleep(50);
            }
            return process;
        }

        private static int IndexOf(ComboBox windows, IntPtr handle)
        {
            // Returns -1 when no entry has that handle.
            return windows.Items.Cast<WindowChoice>().ToList().FindIndex(c => c.Handle == handle);
        }

        [Fact]
        public void DesktopResolutionIsTheScreenWidthAndHeight()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Assert.Equal((screen.Width, screen.Height), (TrialLicense.GetInstance().GetDesktopHorzRes(), TrialLicense.GetInstance().GetDesktopVertRes()));
        }

        [Fact]
        public void WindowSourceListsDesktopThenOtherWindowsAndRefreshRebuilds()
        {
            Process xlogo = StartXlogo();
            try
            {
                using FormMain form = new FormMain();
                ComboBox windows = TestSetup.Field<ComboBox>(form, "comboBoxWindows");
                // Source index 1 shows the window list. Entry 0 is the desktop, and the XLogo
                // window is among the entries after it.
                TestSetup.Field<ComboBox>(form, "comboBoxSource").SelectedIndex = 1;
                Assert.Equal(NativeMethods.GetDesktopWindow(), ((WindowChoice)windows.Items[0]).Handle);
                Assert.Contains("XLogo", windows.Items.Cast<WindowChoice>().Skip(1).Select(c => c.ToString()));
                xlogo.Kill();
                xlogo.WaitForExit();
                // Waits up to five seconds for the killed window to leave the listing, so the
                // refresh sees it gone.
                for (int i = 0; i < 100 && WindowEnumerator.GetWindows("XLogo").Count > 0; i++)
                {
                    Thread.Sleep(50);
                }
                TestSetup.Call(form, "buttonRefreshWindows_Click", null, EventArgs.Empty);
                Assert.DoesNotContain("XLogo", windows.Items.Cast<WindowChoice>().Select(c => c.Title));
            }
            finally
            {
                if (!xlogo.HasExited)
                {
                    xlogo.Kill();
                }
            }
        }

        [Fact]
        public void ChoosingAHiddenLowerWindowShowsAndRaisesIt()
        {
            Process lower = StartXlogo();
            // The handle is taken while only the first xlogo runs, so it belongs to the window
            // that the second xlogo then covers.
            IntPtr handle = WindowEnumerator.GetWindows("XLogo")[0].Handle();
            Process upper = StartXlogo();
            try
            {
                using FormMain form = new FormMain();
                ComboBox windows = TestSetup.Field<ComboBox>(form, "comboBoxWindows");
                TestSetup.Field<ComboBox>(form, "comboBoxSource").SelectedIndex = 1;
                // Command 0 hides the window. Choosing it must then make it visible and put it
                // first in the XLogo listing, ahead of the second xlogo.
                NativeMethods.ShowWindow(handle, 0);
                windows.SelectedIndex = IndexOf(windows, handle);
                Assert.True(NativeMethods.IsWindowVisible(handle));
                Assert.Equal(handle, WindowEnumerator.GetWindows("XLogo")[0].Handle());
            }
            finally
            {
                lower.Kill();
                upper.Kill();
            }
        }

        [Fact]
        public void RegionHighlightNeedsNonzeroWidthAndHeight()
        {
            TrialLicense.GetInstance().SetSourceHighlightEnabled(true);
            using FormMain form = new FormMain();
            System.Windows.Forms.Timer highlight = TestSetup.Field<System.Windows.Forms.Timer>(form, "timerHighlight");
            // With a zero width, choosing the region source leaves the highlight timer off. Once
            // the width is 50, the same enable call turns the timer on.
            TestSetup.Field<NumberBox>(form, "numberBoxWidth").Text = "0";
            TestSetup.Field<NumberBox>(form, "numberBoxHeight").Text = "40";
            TestSetup.Field<ComboBox>(form, "comboBoxSource").SelectedIndex = 2;
            Assert.False(highlight.Enabled);
            TestSetup.Field<NumberBox>(form, "numberBoxWidth").Text = "50";
            TestSetup.Call(form, "EnableHighlight", true);
            Assert.True(highlight.Enabled);
        }

        [Fact]
        public void OutlineLeavesTheFocusInTheBox()
        {
            using FormMain form = new FormMain();
            TestSetup.SetField(form, "m_FirstPaint", false);
            form.Show();
            TestSetup.Field<ComboBox>(form, "comboBoxSource").SelectedIndex = 2;
            NumberBox box = TestSetup.Field<NumberBox>(form, "numberBoxX");
            box.Focus();
            // One highlight tick runs with the X box focused, and the box must still hold the
            // keyboard focus afterwards.
            TestSetup.Click(form, "timerHighlight_Tick");
            Assert.True(box.Focused);
        }

        /// <summary>
        /// Opens the region dialog from the shown FormMain with the boxes holding x, y, width and
        /// height, lets act work on the open dialog and returns the boxes' texts afterwards, once
        /// the window is seen back on the screen where it was.
        /// </summary>
        private static string RunRegionDialog(string[] boxes, Action<FormFakeDialog> act)
        {
            string[] names = { "numberBoxX", "numberBoxY", "numberBoxWidth", "numberBoxHeight" };
            using FormMain form = new FormMain();
            // Shown without the start-up boxes of the first paint.
            TestSetup.SetField(form, "m_FirstPaint", false);
            form.Show();
            Rectangle bounds = form.Bounds;
            TestSetup.Field<ComboBox>(form, "comboBoxSource").SelectedIndex = 2;
            for (int i = 0; i < 4; i++)
            {
                TestSetup.Field<NumberBox>(form, names[i]).Text = boxes[i];
            }
            // Declared before it is assigned so the delegate can refer to itself when it
            // unsubscribes.
            EventHandler idle = null;
            idle = delegate
            {
                FormFakeDialog dialog = Application.OpenForms.OfType<FormFakeDialog>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    // The handler is removed before act runs, so act runs only once even if it
                    // pumps messages and Idle fires again.
                    Application.Idle -= idle;
                    act(dialog);
                }
            };
            Application.Idle += idle;
            // The idle handler acts while the dialog is open. Once the click returns, the form
            // must be visible again at its old bounds.
            TestSetup.Call(form, "buttonSelectRegion_Click", null, EventArgs.Empty);
            Assert.True(NativeMethods.IsWindowVisible(form.Handle));
            Assert.Equal(bounds, form.Bounds);
            return string.Join(",", names.Select(n => TestSetup.Field<NumberBox>(form, n).Text));
        }

        [Fact]
        public void DraggedRectangleFillsTheBoxes()
        {
            // Starts at -1 so the assert shows that the dialog reported the width 0 taken from the
            // boxes.
            int previousWidth = -1;
            string boxes = RunRegionDialog(new[] { "10", "20", "0", "30" }, delegate (FormFakeDialog dialog)
            {
                previousWidth = dialog.RegionWidth;
                // Dragging from (300, 200) up-left to (100, 50) gives x 100, y 50, width 300 − 100
                // = 200 and height 200 − 50 = 150. The rectangle starts at the smaller corner even
                // when drawn backwards.
                TestSetup.Call(dialog, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0));
                TestSetup.Call(dialog, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 50, 0));
                TestSetup.Call(dialog, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
            });
            Assert.Equal(0, previousWidth);
            Assert.Equal("100,50,200,150", boxes);
        }

        [Fact]
        public void EscapeKeepsTheBoxesAndTheDialogGotThePreviousRegion()
        {
            string previous = null;
            string boxes = RunRegionDialog(new[] { "10", "20", "30", "40" }, delegate (FormFakeDialog dialog)
            {
                previous = dialog.RegionX + "," + dialog.RegionY + "," + dialog.RegionWidth + "," + dialog.RegionHeight;
                // A press and release at one point makes an empty selection. Escape then leaves
                // the boxes at 10,20,30,40, which are the same values the dialog was given.
                TestSetup.Call(dialog, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0));
                TestSetup.Call(dialog, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0));
                TestSetup.Call(dialog, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            });
            Assert.Equal("10,20,30,40", previous);
            Assert.Equal("10,20,30,40", boxes);
        }
    }
}
