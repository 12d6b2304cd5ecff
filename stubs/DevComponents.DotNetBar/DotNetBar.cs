/*
 * Stands in for the DevComponents DotNetBar library, which no package registry serves here. It
 * holds only the members that CalibratePublisher uses, built on Windows Forms: where Windows
 * Forms has the same thing the value takes effect, and the other values are only held.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public enum eButtonColor { OrangeWithBackground }
	public enum eTooltipColor { Lemon }
	public enum eColorSchemePart { PanelBorder, PanelText }
	public enum eBackgroundImagePosition { Center }

	public class ColorScheme
	{
		public int DockSiteBackColorGradientAngle { get; set; }
	}

	public class ButtonX : Button
	{
		public eButtonColor ColorTable { get; set; }
		public ColorScheme ColorScheme { get; } = new ColorScheme();
	}

	public class ItemColor
	{
		public byte Alpha { get; set; } = 255;
		public Color Color { get; set; }
		public eColorSchemePart ColorSchemePart { get; set; }
	}

	public class ItemStyle
	{
		public StringAlignment Alignment { get; set; }
		public ItemColor BackColor1 { get; } = new ItemColor();
		public ItemColor BackColor2 { get; } = new ItemColor();
		public ItemColor BorderColor { get; } = new ItemColor();
		public ItemColor ForeColor { get; } = new ItemColor();
		public eBackgroundImagePosition BackgroundImagePosition { get; set; }
		public int GradientAngle { get; set; }
	}

	public class PanelEx : Panel
	{
		public Color CanvasColor { get; set; }
		public ItemStyle Style { get; } = new ItemStyle();

		/// <summary>
		/// Paints BackColor1's colour, at its alpha, over the panel's own back colour.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (!Style.BackColor1.Color.IsEmpty)
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(Style.BackColor1.Alpha, Style.BackColor1.Color)))
					e.Graphics.FillRectangle(brush, ClientRectangle);
		}
	}

	public class SuperTooltipInfo
	{
		public string HeaderText;
		public string BodyText;

		public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
		{
			HeaderText = headerText;
			BodyText = bodyText;
		}
	}

	/// <summary>
	/// Shows each control's header and body through one Windows Forms ToolTip, whether or not its
	/// window is active.
	/// </summary>
	public class SuperTooltip : Component
	{
		private ToolTip toolTip = new ToolTip { ShowAlways = true };

		public Font DefaultFont { get; set; }
		public string LicenseKey { get; set; }
		public Size MinimumTooltipSize { get; set; }

		public void SetSuperTooltip(Control control, SuperTooltipInfo info)
		{
			toolTip.SetToolTip(control, info.HeaderText + "\n" + info.BodyText);
		}
	}
}
