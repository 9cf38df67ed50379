using System.Reflection;
using System.Windows.Forms;
using App.Resources2;
using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    /// <summary>
    /// The .resx data that the designer code and GetResourceString read, loaded as Mono loads it.
    /// </summary>
    public class ResourceTests
    {
        /// <summary>
        /// The Defaults button selects items up to index 8, so each combo box needs its items.
        /// </summary>
        [Fact]
        public void DefaultsButtonSelectsTheDefaultItems()
        {
            using (FormSettings form = new FormSettings())
            {
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                typeof(FormSettings).GetMethod("ButtonClear_Click", flags).Invoke(form, new object[] { null, null });
                ComboBox bitDepth = (ComboBox)typeof(FormSettings).GetField("m_BitDepth", flags).GetValue(form);
                ComboBox clickType = (ComboBox)typeof(FormSettings).GetField("m_ClickType", flags).GetValue(form);
                Assert.Equal(8, bitDepth.SelectedIndex);
                Assert.Equal(1, clickType.SelectedIndex);
            }
        }

        /// <summary>
        /// The messages that the code fills with string.Format show the value they are given.
        /// </summary>
        [Fact]
        public void FormattedMessagesShowTheirValue()
        {
            foreach (string name in new[] { StringTable.GetString198(), StringTable.GetString229(), StringTable.GetString230() })
            {
                Assert.Contains("-7", string.Format(TrialLicense.GetInstance().GetResourceString(name), -7));
            }
        }
    }
}
