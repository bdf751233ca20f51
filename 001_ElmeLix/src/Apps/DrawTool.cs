/*
 * Holds the current drawing settings (colour, font, pen thickness and shape mode) and a start and
 * end point, and draws one shape from them onto a Graphics supplied by the caller. The caller sets
 * StartPoint and EndPoint and then calls DrawShape, which picks a private drawing method from
 * CurMode. Colour and thickness can be changed through modal dialogs, while Text mode opens its
 * own dialog during the draw. Each draw creates a new Pen in m_penCur, and Dispose releases the
 * pen from the latest draw.
 */
using System;
using ElmeLix.GUI;

namespace ElmeLix.Apps
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class DrawTool : IDisposable
    {
        private Color m_clrCur;
        private Font m_ftCur;
        private bool m_bDrawing;
        private Pen m_penCur;
        private Point m_ptEnd;
        private Point m_ptStart;
        private Mode m_curMode;
        /// <summary>
        /// Pen width used for every new Pen. It stays 4 until changed through CurThickness or the
        /// thickness dialog.
        /// </summary>
        private int m_nThickness = 4;

        public DrawTool()
        {
            // The default font for Text mode is 12 point bold. It is replaced by whatever font the
            // text dialog returns on OK.
            m_ftCur = new Font("돋움", 12f, FontStyle.Bold, GraphicsUnit.Point);
            m_clrCur = Color.Aqua;
            m_curMode = Mode.Line;
        }

        public bool Drawing
        {
            get
            {
                return this.m_bDrawing;
            }
            set
            {
                this.m_bDrawing = value;
            }
        }

        public Point StartPoint
        {
            get
            {
                return this.m_ptStart;
            }
            set
            {
                this.m_ptStart = value;
            }
        }

        public Point EndPoint
        {
            get
            {
                return this.m_ptEnd;
            }
            set
            {
                this.m_ptEnd = value;
            }
        }

        public Color CurColor
        {
            get
            {
                return this.m_clrCur;
            }
            set
            {
                this.m_clrCur = value;
            }
        }

        public Font CurFont
        {
            get
            {
                return this.m_ftCur;
            }
            set
            {
                this.m_ftCur = value;
            }
        }

        public int CurThickness
        {
            get
            {
                return m_nThickness;
            }
            set
            {
                m_nThickness = value;
            }
        }

        public Mode CurMode
        {
            get
            {
                return this.m_curMode;
            }
            set
            {
                this.m_curMode = value;
            }
        }

        /// <summary>
        /// Releases only the pen held from the most recent draw and clears the reference, so a
        /// second call does nothing. The font is not disposed here.
        /// </summary>
        public void Dispose()
        {
            if (this.m_penCur != null)
            {
                this.m_penCur.Dispose();
            }
            this.m_penCur = null;
        }

        /// <summary>
        /// The dialog opens on the current colour, so Cancel keeps it and only OK replaces it.
        /// </summary>
        public void ShowDlgColor()
        {
            ColorDialog dlgClr = new ColorDialog();
            dlgClr.Color = m_clrCur;
            if (dlgClr.ShowDialog() == DialogResult.OK)
            {
                m_clrCur = dlgClr.Color;
            }
        }

        /// <summary>
        /// The current thickness is passed in as the dialog's starting value. Dlg.Thickness is
        /// taken on OK without any range check here.
        /// </summary>
        public void ShowDlgThinkness()
        {
            FrmThickness dlg = new FrmThickness(m_nThickness);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_nThickness = dlg.Thickness;
            }
        }

        /// <summary>
        /// Draws between StartPoint and EndPoint in the current mode. A Mode value outside the five
        /// named members matches no case and draws nothing.
        /// </summary>
        public void DrawShape(Graphics g)
        {
            switch (m_curMode)
            {
                case Mode.Line:
                    DrawLine(g);
                    break;

                case Mode.Rect:
                    DrawRect(g);
                    break;

                case Mode.Circle:
                    DrawCircle(g);
                    break;

                case Mode.FreeLine:
                    DrawFreeLine(g);
                    break;

                case Mode.Text:
                    DrawText(g);
                    break;
            }
        }

        private void DrawLine(Graphics g)
        {
            m_penCur = new Pen(m_clrCur, m_nThickness);
            g.DrawLine(m_penCur, m_ptStart, m_ptEnd);
        }

        private void DrawRect(Graphics g)
        {
            m_penCur = new Pen(m_clrCur, m_nThickness);

            int x=0;
            int y=0;
            int width=0;
            int height=0;
            // Puts the corners in order so x and y are the smaller coordinates and width and
            // height are never negative, which lets the drag go in any direction. For example,
            // start (50,80) and end (10,20) give x=10, y=20, width=40 and height=60.
            if (m_ptStart.X <= m_ptEnd.X)
            {
                x = m_ptStart.X;
                width = m_ptEnd.X - x;
            }
            else
            {
                x = m_ptEnd.X;
                width = m_ptStart.X - x;
            }
            if (m_ptStart.Y <= m_ptEnd.Y)
            {
                y = m_ptStart.Y;
                height = m_ptEnd.Y - y;
            }
            else
            {
                y = m_ptEnd.Y;
                height = m_ptStart.Y - y;
            }
            g.DrawRectangle(m_penCur, x, y, width, height);
        }

        /// <summary>
        /// Orders the corners the same way DrawRect does, then draws the ellipse inscribed in that
        /// box. A drag that is not square gives an oval.
        /// </summary>
        private void DrawCircle(Graphics g)
        {
            m_penCur = new Pen(m_clrCur, m_nThickness);
            int x = 0;
            int y = 0;
            int width = 0;
            int height = 0;
            if (m_ptStart.X <= m_ptEnd.X)
            {
                x = m_ptStart.X;
                width = m_ptEnd.X - x;
            }
            else
            {
                x = m_ptEnd.X;
                width = m_ptStart.X - x;
            }
            if (m_ptStart.Y <= m_ptEnd.Y)
            {
                y = m_ptStart.Y;
                height = m_ptEnd.Y - y;
            }
            else
            {
                y = m_ptEnd.Y;
                height = m_ptStart.Y - y;
            }
            g.DrawEllipse(m_penCur, x, y, width, height);
        }

        /// <summary>
        /// Works the same as DrawLine, drawing one straight segment between the two points on each
        /// call.
        /// </summary>
        private void DrawFreeLine(Graphics g)
        {
            m_penCur = new Pen(m_clrCur, m_nThickness);
            g.DrawLine(m_penCur, m_ptStart, m_ptEnd);
        }

        /// <summary>
        /// A modal dialog opens on every draw, starting from the current font and empty text. On OK
        /// the chosen font becomes the current font and the text is drawn with its top-left corner
        /// at EndPoint; StartPoint is not used.
        /// </summary>
        private void DrawText(Graphics g)
        {
            FrmSelText dlgText = new FrmSelText();
            dlgText.CurFont = CurFont;
            dlgText.Content = "";
            if (dlgText.ShowDialog() == DialogResult.OK)
            {
                m_ftCur = dlgText.CurFont;
                g.DrawString(dlgText.Content, m_ftCur, new SolidBrush(m_clrCur), m_ptEnd);
            }
        }

        /// <summary>
        /// Selects which private drawing method DrawShape calls.
        /// </summary>
        public enum Mode
        {
            Line,
            Rect,
            Circle,
            FreeLine,
            Text
        }
    }
}
