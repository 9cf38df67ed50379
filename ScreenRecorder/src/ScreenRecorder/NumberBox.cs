using System.Drawing;
using System.Windows.Forms;
namespace ScreenRecorder
{
    /// <summary>
    /// A text box that takes digits only and draws a one-pixel border in BorderColor.
    /// </summary>
    public class NumberBox : TextBox
    {
        private const int WM_PAINT = 15;
        private Color m_BorderColor = Color.Black;

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                Invalidate();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics graphics = Graphics.FromHwnd(Handle))
                {
                    ControlPaint.DrawBorder(graphics, ClientRectangle, m_BorderColor, ButtonBorderStyle.Solid);
                }
            }
        }
    }
}
