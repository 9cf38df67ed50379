using System;
using System.Drawing;
using System.Windows.Forms;
namespace ScreenRecorder
{
    /// <summary>
    /// The key-entry dialog of the Register command: one box for the licence key, OK and Cancel.
    /// </summary>
    public class FormRegister : Form
    {
        private TextBox textBoxKey;

        public FormRegister()
        {
            Label labelKey = new Label() { Text = "Licence key:", Location = new Point(12, 12), AutoSize = true };
            textBoxKey = new TextBox() { Location = new Point(12, 34), Width = 336 };
            Button buttonOK = new Button() { Text = "OK", Location = new Point(192, 70), DialogResult = DialogResult.OK };
            Button buttonCancel = new Button() { Text = "Cancel", Location = new Point(273, 70), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { labelKey, textBoxKey, buttonOK, buttonCancel });
            Text = "Register";
            ClientSize = new Size(360, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// The key as entered, without surrounding blanks.
        /// </summary>
        public string Key
        {
            get { return textBoxKey.Text.Trim(); }
        }
    }
}
