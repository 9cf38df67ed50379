using System;
using System.Drawing;
using System.Windows.Forms;
using Bootstrap;

namespace ScreenRecorder
{
    /// <summary>
    /// Draws over the screen with topmost borderless windows that never take the focus: four
    /// red bars for the border around the source, and one box for the countdown and the stop
    /// notice. The border lies just outside the rectangle, so a recording of it does not hold
    /// the border.
    /// </summary>
    internal static class OverlayRenderer
    {
        private static OverlayWindow[] s_Edges;
        private static OverlayWindow s_Box;
        /// <summary>
        /// Removes the border once it is no longer redrawn, so it goes away when the highlight
        /// timer stops.
        /// </summary>
        private static Timer s_EdgeTimer;

        private class OverlayWindow : Form
        {
            public OverlayWindow(Color color)
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                BackColor = color;
                ForeColor = Color.White;
                // Mono focuses every form it shows, ShowWithoutActivation or not; a disabled form
                // cannot take the focus, so the focused control of the main window keeps it.
                Enabled = false;
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }

            public void Place(Rectangle bounds)
            {
                Bounds = bounds;
                if (!Visible)
                {
                    Show();
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Removes the border of the previous source; the next DrawOverlay draws the new one with
        /// its own thickness.
        /// </summary>
        public static void ShowOverlay(int thickness)
        {
            HideEdges();
        }

        /// <summary>
        /// Shows the countdown text in the box.
        /// </summary>
        public static void ShowOverlay(int x, int y, int width, int height, string text, int boxSize, int fontSize)
        {
            DrawOverlay(x, y, width, height, text, boxSize, fontSize);
        }

        /// <summary>
        /// Draws the border around a window.
        /// </summary>
        public static void DrawOverlay(IntPtr hWnd, int thickness, int monitor, bool blink)
        {
            Rectangle area = GetWindowBounds(hWnd);
            DrawOverlay(area.X, area.Y, area.Width, area.Height, thickness, monitor, blink);
        }

        /// <summary>
        /// Draws the border around a rectangle in screen coordinates, which already include the
        /// monitor's position. On a blink tick the border is left out, so it flashes.
        /// </summary>
        public static void DrawOverlay(int x, int y, int width, int height, int thickness, int monitor, bool blink)
        {
            if (blink)
            {
                HideEdges();
                return;
            }
            if (s_Edges == null)
            {
                s_Edges = new OverlayWindow[4];
                for (int i = 0; i < 4; i++)
                {
                    s_Edges[i] = new OverlayWindow(Color.Red);
                }
                s_EdgeTimer = new Timer();
                s_EdgeTimer.Interval = 500;
                s_EdgeTimer.Tick += delegate { HideEdges(); };
            }
            s_Edges[0].Place(new Rectangle(x - thickness, y - thickness, width + 2 * thickness, thickness));
            s_Edges[1].Place(new Rectangle(x - thickness, y + height, width + 2 * thickness, thickness));
            s_Edges[2].Place(new Rectangle(x - thickness, y, thickness, height));
            s_Edges[3].Place(new Rectangle(x + width, y, thickness, height));
            s_EdgeTimer.Stop();
            s_EdgeTimer.Start();
        }

        /// <summary>
        /// Removes everything drawn: the border and the box.
        /// </summary>
        public static void DrawOverlay(int x, int y, int width, int height)
        {
            HideEdges();
            if (s_Box != null)
            {
                s_Box.Hide();
            }
        }

        /// <summary>
        /// Shows text in a square box of boxSize pixels in the middle of the rectangle, in a font
        /// of fontSize pixels.
        /// </summary>
        public static void DrawOverlay(int x, int y, int width, int height, string text, int boxSize, int fontSize)
        {
            if (s_Box == null)
            {
                s_Box = new OverlayWindow(Color.Black);
                s_Box.Font = new Font(FontFamily.GenericSansSerif, fontSize, GraphicsUnit.Pixel);
            }
            s_Box.Text = text;
            s_Box.Place(new Rectangle(x + (width - boxSize) / 2, y + (height - boxSize) / 2, boxSize, boxSize));
        }

        /// <summary>
        /// The rectangle of a window in screen coordinates.
        /// </summary>
        public static Rectangle GetWindowBounds(IntPtr hWnd)
        {
            NativeMethods.RECT rect;
            NativeMethods.GetWindowRect(hWnd, out rect);
            return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }

        private static void HideEdges()
        {
            if (s_Edges != null)
            {
                s_EdgeTimer.Stop();
                foreach (OverlayWindow edge in s_Edges)
                {
                    edge.Hide();
                }
            }
        }
    }
}
