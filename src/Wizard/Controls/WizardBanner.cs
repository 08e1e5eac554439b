using System.Drawing;
using System.Windows.Forms;

namespace Wizard.Controls
{
    /// <summary>
    /// The white strip at the top of a wizard page: the title in bold over the subtitle, with an
    /// etched line along its bottom.
    /// </summary>
    public class WizardBanner : UserControl
    {
        private string title = "";
        private string subtitle = "";

        public WizardBanner()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
            EtchedLine line = new EtchedLine();
            line.Edge = EtchEdge.Bottom;
            line.Dock = DockStyle.Bottom;
            line.Height = 2;
            Controls.Add(line);
        }

        public string Title
        {
            get { return title; }
            set { title = value; Invalidate(); }
        }

        public string Subtitle
        {
            get { return subtitle; }
            set { subtitle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, title, bold, new Point(16, 12), ForeColor);
                TextRenderer.DrawText(e.Graphics, subtitle, Font, new Point(32, 32), ForeColor);
            }
        }
    }
}
