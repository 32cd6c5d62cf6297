/*
 * Paints a header strip entirely by hand. Each appearance property stores its value and calls
 * Invalidate, and OnPaint rebuilds the outline, gradient, border and text from the fields on every
 * repaint, so nothing is cached between paints. The constructor's styles make the control draw all
 * of itself, double-buffered, and repaint whenever it is resized. AnimateHeader, SwirlColors and
 * WorkingControlOrgCoords are plain stored values that the painting here does not read.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XPControlLib
{
	/// <summary>
	/// A header bar: a gradient background from BackgroundGradientColor1 to BackgroundGradientColor2
	/// at BackgroundGradientAngle, with rounded top corners where an ear is Rounded, a border of
	/// BorderStyle, and HeaderText in HeaderFont.
	/// </summary>
	public class XPHeaderControl : Control
	{
		private float m_BackgroundGradientAngle;
		private Color m_BackgroundGradientColor1 = SystemColors.Control;
		private Color m_BackgroundGradientColor2 = Color.White;
		private BorderStyles m_BorderStyle = BorderStyles.single;
		private Font m_HeaderFont;
		private string m_HeaderText = "";
		private TextAlignment m_HeaderTextAlignment = TextAlignment.near;
		private EarTypes m_LeftEarType = EarTypes.regular;
		private EarTypes m_RightEarType = EarTypes.regular;

		public XPHeaderControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public bool AnimateHeader { get; set; }
		public bool SwirlColors { get; set; }
		public Rectangle WorkingControlOrgCoords { get; set; }

		public float BackgroundGradientAngle { get { return m_BackgroundGradientAngle; } set { m_BackgroundGradientAngle = value; Invalidate(); } }
		public Color BackgroundGradientColor1 { get { return m_BackgroundGradientColor1; } set { m_BackgroundGradientColor1 = value; Invalidate(); } }
		public Color BackgroundGradientColor2 { get { return m_BackgroundGradientColor2; } set { m_BackgroundGradientColor2 = value; Invalidate(); } }
		public BorderStyles BorderStyle { get { return m_BorderStyle; } set { m_BorderStyle = value; Invalidate(); } }
		/// <summary>
		/// Falls back to the control's own Font until a header font is set, so painting always has
		/// a font.
		/// </summary>
		public Font HeaderFont { get { return m_HeaderFont ?? Font; } set { m_HeaderFont = value; Invalidate(); } }
		/// <summary>
		/// Null is stored as an empty string, so the header text is never null when drawn.
		/// </summary>
		public string HeaderText { get { return m_HeaderText; } set { m_HeaderText = value ?? ""; Invalidate(); } }
		public TextAlignment HeaderTextAlignment { get { return m_HeaderTextAlignment; } set { m_HeaderTextAlignment = value; Invalidate(); } }
		public EarTypes LeftEarType { get { return m_LeftEarType; } set { m_LeftEarType = value; Invalidate(); } }
		public EarTypes RightEarType { get { return m_RightEarType; } set { m_RightEarType = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Below 2 pixels the outline box, one pixel smaller than the control, would have no
			// width or height, so painting stops after the base call.
			if (Width < 2 || Height < 2)
				return;
			Rectangle box = new Rectangle(0, 0, Width - 1, Height - 1);
			// Corner radius is 8 pixels, cut to half the height on short headers: at Height 10 it
			// is 5, so each arc of diameter 10 still fits.
			int ear = System.Math.Min(8, Height / 2);
			using (GraphicsPath outline = new GraphicsPath())
			{
				if (m_LeftEarType == EarTypes.rounded)
					outline.AddArc(box.Left, box.Top, ear * 2, ear * 2, 180, 90);
				else
					outline.AddLine(box.Left, box.Top, box.Left, box.Top);
				if (m_RightEarType == EarTypes.rounded)
					outline.AddArc(box.Right - ear * 2, box.Top, ear * 2, ear * 2, 270, 90);
				else
					outline.AddLine(box.Right, box.Top, box.Right, box.Top);
				// Only the bottom edge is added here: the path draws the right edge by joining the
				// top-right point to this line, and CloseFigure adds the left edge back to the
				// start.
				outline.AddLine(box.Right, box.Bottom, box.Left, box.Bottom);
				outline.CloseFigure();

				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				// The brush spans the whole ClientRectangle, one pixel larger than the outline
				// box, so the gradient angle is laid out over the full control.
				using (LinearGradientBrush fill = new LinearGradientBrush(ClientRectangle, m_BackgroundGradientColor1, m_BackgroundGradientColor2, m_BackgroundGradientAngle))
					e.Graphics.FillPath(fill, outline);
				if (m_BorderStyle == BorderStyles.single)
					using (Pen line = new Pen(ControlPaint.Dark(m_BackgroundGradientColor1)))
						e.Graphics.DrawPath(line, outline);
				else if (m_BorderStyle == BorderStyles.threeDee)
					ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Raised);
			}
			// Only center gives centered text; every other alignment value, near included, draws
			// left-aligned.
			TextFormatFlags align = m_HeaderTextAlignment == TextAlignment.center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
			// The text is inset by the corner size on both sides so it stays clear of rounded
			// corners, and EndEllipsis trims text that is too wide.
			Rectangle textBox = new Rectangle(ear, 0, Width - ear * 2, Height);
			TextRenderer.DrawText(e.Graphics, m_HeaderText, HeaderFont, textBox, ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}
}
