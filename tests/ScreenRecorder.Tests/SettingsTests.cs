using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    internal static class ModalCloser
    {
        /// <summary>
        /// Runs an action while a timer closes each modal box as it appears, then keeps the
        /// message loop going for up to waitMilliseconds until a box has come. Returns the button
        /// texts of each box closed, followed by ";".
        /// </summary>
        public static string Run(Action action, int waitMilliseconds = 0)
        {
            string seen = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        foreach (Control control in form.Controls)
                        {
                            seen += control is Button ? control.Text : "";
                        }
                        seen += ";";
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            Stopwatch watch = Stopwatch.StartNew();
            while (seen.Length == 0 && watch.ElapsedMilliseconds < waitMilliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            timer.Stop();
            return seen;
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void OkKeepsChangedValuesAndDefaultsRestoreThem()
        {
            FormSettings form = new FormSettings();
            ModalCloser.Call(form, "UpdateData");
            ModalCloser.Field<ComboBox>(form, "m_VideoQuality").SelectedIndex = 3;
            ModalCloser.Field<TextBox>(form, "m_TextSaveFolderPath").Text = "/tmp/recordings";
            ModalCloser.Field<CheckBox>(form, "m_RecCursor").Checked = false;
            ModalCloser.Field<NumericUpDown>(form, "m_RectThickness").Value = 7;
            ModalCloser.Field<CheckBox>(form, "m_ClipSave").Checked = true;
            ModalCloser.Call(form, "ButtonSaveAndClose", null, EventArgs.Empty);

            FormSettings reopened = new FormSettings();
            ModalCloser.Call(reopened, "UpdateData");
            Assert.Equal(3, ModalCloser.Field<ComboBox>(reopened, "m_VideoQuality").SelectedIndex);
            Assert.False(ModalCloser.Field<CheckBox>(reopened, "m_RecCursor").Checked);
            Assert.False(ModalCloser.Field<NumericUpDown>(reopened, "m_RectThickness").Enabled);
            Assert.Equal(7, (int)ModalCloser.Field<NumericUpDown>(reopened, "m_RectThickness").Value);
            Assert.True(ModalCloser.Field<CheckBox>(reopened, "m_ClipSave").Checked);
            Assert.Equal("/tmp/recordings\\", TrialLicense.GetInstance().GetOutputFolder());
            Assert.Equal(30, TrialLicense.GetInstance().GetFrameRate());

            // Defaults then OK stores the factory values again, so no stored value outlives the test.
            ModalCloser.Call(reopened, "ButtonClear_Click", null, EventArgs.Empty);
            ModalCloser.Call(reopened, "ButtonSaveAndClose", null, EventArgs.Empty);
            Assert.False(TrialLicense.GetInstance().IsRegistryValuePresent());
            Assert.Equal(10, TrialLicense.GetInstance().GetFrameRate());
        }
    }
}
