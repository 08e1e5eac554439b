using System.Drawing;
using System.Windows.Forms;

namespace Wizard.Controls
{
    /// <summary>
    /// An etched separator: a dark line over a light one, drawn along the edge that Edge names.
    /// </summary>
    public class EtchedLine : Control
    {
        private EtchEdge edge = EtchEdge.Top;

        public EtchedLine()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public EtchEdge Edge
        {
            get { return edge; }
            set { edge = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = (edge == EtchEdge.Top) ? 0 : ClientSize.Height - 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, ClientSize.Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, ClientSize.Width, y + 1);
        }
    }
}
