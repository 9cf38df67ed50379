/*
 * Checks that pressing OK in the settings dialog stores the changed values where TrialLicense and
 * a newly opened dialog read them back. It also checks that Defaults followed by OK stores the
 * factory values again. UpdateData is called on each new dialog so its controls show the stored
 * values before they are changed or read.
 */
using System.Windows.Forms;
using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void OkKeepsChangedValuesAndDefaultsRestoreThem()
        {
            FormSettings form = new FormSettings();
            TestSetup.Call(form, "UpdateData");
            TestSetup.Field<ComboBox>(form, "m_VideoQuality").SelectedIndex = 3;
            TestSetup.Field<TextBox>(form, "m_TextSaveFolderPath").Text = "/tmp/recordings";
            TestSetup.Field<CheckBox>(form, "m_RecCursor").Checked = false;
            TestSetup.Field<NumericUpDown>(form, "m_RectThickness").Value = 7;
            TestSetup.Field<CheckBox>(form, "m_ClipSave").Checked = true;
            TestSetup.Click(form, "ButtonSaveAndClose");

            FormSettings reopened = new FormSettings();
            TestSetup.Call(reopened, "UpdateData");
            // The reopened dialog shows each changed value, and the thickness box holds 7 but
            // comes back disabled.
            Assert.Equal(3, TestSetup.Field<ComboBox>(reopened, "m_VideoQuality").SelectedIndex);
            Assert.False(TestSetup.Field<CheckBox>(reopened, "m_RecCursor").Checked);
            Assert.False(TestSetup.Field<NumericUpDown>(reopened, "m_RectThickness").Enabled);
            Assert.Equal(7, (int)TestSetup.Field<NumericUpDown>(reopened, "m_RectThickness").Value);
            Assert.True(TestSetup.Field<CheckBox>(reopened, "m_ClipSave").Checked);
            // The folder is read back with a backslash appended. The frame rate reads 30 although
            // no frame-rate control was set here.
            Assert.Equal("/tmp/recordings\\", TrialLicense.GetInstance().GetOutputFolder());
            Assert.Equal(30, TrialLicense.GetInstance().GetFrameRate());

            // Defaults then OK stores the factory values again, so no stored value outlives the test.
            TestSetup.Click(reopened, "ButtonClear_Click");
            TestSetup.Click(reopened, "ButtonSaveAndClose");
            Assert.False(TrialLicense.GetInstance().IsClipboardSaveEnabled());
            Assert.Equal(10, TrialLicense.GetInstance().GetFrameRate());
        }
    }
}
