using System;
using System.Drawing;
using System.Windows.Forms;
namespace ScreenRecorder
{
    /// <summary>
    /// Full-screen region picker. It shows a still of the screen with the region on it: first the
    /// previous one that RegionX, RegionY, RegionWidth and RegionHeight bring in, then the one
    /// being dragged with the left button. Releasing the button on a region of nonzero width and
    /// height stores it in those fields (screen pixels) and closes with OK; Esc closes with Cancel.
    /// </summary>
    public class FormFakeDialog : Form
    {
        public int RegionX, RegionY, RegionWidth, RegionHeight;
        private Point m_Start;
        private Rectangle m_Drawn;
        private bool m_Dragging;

        public FormFakeDialog()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = SystemInformation.VirtualScreen;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
            Bitmap screen = new Bitmap(Width, Height);
            using (Graphics graphics = Graphics.FromImage(screen))
            {
                graphics.CopyFromScreen(Location, Point.Empty, Size);
            }
            BackgroundImage = screen;
        }

        protected override void OnLoad(EventArgs e)
        {
            m_Drawn = new Rectangle(RegionX, RegionY, RegionWidth, RegionHeight);
            base.OnLoad(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_Dragging = true;
                m_Start = PointToScreen(e.Location);
                m_Drawn = new Rectangle(m_Start, Size.Empty);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_Dragging)
            {
                Point point = PointToScreen(e.Location);
                m_Drawn = Rectangle.FromLTRB(Math.Min(m_Start.X, point.X), Math.Min(m_Start.Y, point.Y), Math.Max(m_Start.X, point.X), Math.Max(m_Start.Y, point.Y));
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_Dragging && e.Button == MouseButtons.Left)
            {
                m_Dragging = false;
                if (m_Drawn.Width != 0 && m_Drawn.Height != 0)
                {
                    RegionX = m_Drawn.X;
                    RegionY = m_Drawn.Y;
                    RegionWidth = m_Drawn.Width;
                    RegionHeight = m_Drawn.Height;
                    DialogResult = DialogResult.OK;
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Drawn.Width != 0 && m_Drawn.Height != 0)
            {
                Rectangle rectangle = RectangleToClient(m_Drawn);
                e.Graphics.DrawRectangle(Pens.Red, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            }
        }
    }
}
