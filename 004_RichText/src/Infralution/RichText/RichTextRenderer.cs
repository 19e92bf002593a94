using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using Microsoft.Win32;

namespace Infralution.RichText
{
	/// <summary>
	/// This class can be used to measure rich text.  It wraps a 
	/// <see cref="CTextHost"/> component which an be used to process the text and line
	/// format runs and to measure the text.
	/// </summary>
	/// <remarks>
	/// This class also provides a number of exposed properties which mirror the basic
	/// paragraph properties of the CTextHost, it provides no way to obtain the 
	/// Character and Paragraph Format runs or to insert OLE objects.
	/// </remarks>
	public partial class RichTextRenderer : Component
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//===========================================================================
		private unsafe CTextHost* textHost;
		private string      text;
		private Font        font;
		private StringAlignment  horizontalAlignment;
		private StringAlignment  verticalAlignment;
		private Color       textColor;

		#region Construction and Initialization
		//-------------------------------------------------------------------------
		// Construction and Initialization
		//-------------------------------------------------------------------------
		/// <summary>
		/// Construct a RichText renderer with the specified container (used in the 
		/// Visual Studio designer).
		/// </summary>
		public RichTextRenderer(System.ComponentModel.IContainer container) : this()
		{
			///
			/// Required for Windows.Forms Designer support
			///
			container.Add(this);
		}

		/// <summary>
		/// Construct a new RichText renderer
		/// </summary>
		public unsafe RichTextRenderer()
		{
			///
			/// Required for Windows.Forms Designer support
			///
			InitializeComponent();
			//-----------------------------------------------------------------------
			// create the text host which can process the text and paragraph props
			//-----------------------------------------------------------------------
			textHost = NewWrapped<CTextHost>(260);
			// Start at top-left alignment with the system window text colour; HorizontalAlignment
			// and TextColor have no setters.
			horizontalAlignment = StringAlignment.Near;
			verticalAlignment   = StringAlignment.Near;
			textColor = SystemColors.WindowText;
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The native text host is released only on an explicit Dispose. base.Dispose still
			// runs if releasing it throws.
			if(disposing)
			{
				try
				{
					ReleaseTextHost();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				// On the finalizer path only the base class is cleaned up, and the text host is
				// not touched.
				base.Dispose(disposing);
			}
		}

		#endregion

		#region Exposed Properties
		//-------------------------------------------------------------------------
		// Exposed Properties
		//-------------------------------------------------------------------------
		/// <summary>
		/// Return or sets the rich text to be displayed or edited.  If RTF is 
		/// supported this will be an RTF string, if RTF is not supported then it will
		/// be plain text
		/// </summary>
		public virtual unsafe string Text
		{
			get { return text; }
			set
			{
				text = value;
				// The field and the native host are both updated, so Text returns exactly what the
				// host was last given.
				textHost->SetText(value);
			}
		}

		/// <summary>
		/// Gets or sets whether this rich text field should wrap words.  If true,
		/// words will wrap at the edge of the text box, else they will continue off
		/// the right edge of the text box 
		/// </summary>
		public virtual unsafe bool WordWrap
		{
			get
			{
				// WordWrap and MultiLine read the host's style flags directly rather than a cached
				// field, so they reflect whatever the host currently holds.
				return (textHost->dwStyle & 0x400) != 0;
			}
			set
			{
				textHost->SetWordWrap(value);
			}
		}

		/// <summary>
		/// Gets or sets whether this rich text field should display on a single line or
		/// multiple lines. If true, text will wrap to multiple lines if it does not
		/// fit in the bounding rectangle.  If false, the text will appear on a single
		/// line.
		/// </summary>
		public virtual unsafe bool MultiLine
		{
			get
			{
				return (textHost->dwStyle & 0x2) != 0;
			}
			set
			{
				textHost->SetMultiLine(value);
			}
		}
		/// <summary>
		/// Gets or sets the Font given to display rich text.  This should match the   
		/// font used to draw the underling rich text (for example the font of a rich 
		/// text box or the font of a graphics object). 
		/// </summary>
		public virtual unsafe System.Drawing.Font Font
		{
			get 
			{ 
				// Until a font is assigned, the getter creates a 10 pt Arial and caches it. That
				// default is never passed to the text host.
				if (font == null)
					font = new System.Drawing.Font("Arial", 10.0f);
				return font;
			}

			set
			{
				// A null font is refused, so the text host always has a font to measure with.
				if(value == null) throw new ArgumentNullException();
				// The check compares references, so an equal but separate Font instance is still
				// pushed to the host.
				if(value != font)
				{
					font = value;
					// The field is assigned before the host call, so the getter returns the new
					// font even if SetFont throws.
					textHost->SetFont(value);
				}
			}
		}

		/// <summary>
		/// Gets the horizontal alignment of the text (left, right or center) within the
		/// bounding display area.
		/// </summary>
		public virtual StringAlignment HorizontalAlignment
		{
			get{
				return horizontalAlignment;
			}
		}

		/// <summary>
		/// Gets or sets the vertical alignment of the text (top, bottom or center) 
		/// within the bounding display area.
		/// </summary>
		public virtual StringAlignment VerticalAlignment
		{
			get{
				return verticalAlignment;
			}
			set{
				// Only the stored value changes; it is not passed to the text host.
				verticalAlignment = value;
			}
		}

		/// <summary>
		/// Gets the default <see cref="Color"/> of the text.  If there is
		/// no explicit format set in the rich text then this color will be used. 
		/// </summary>
		public virtual Color TextColor
		{
			get
			{
				return textColor;
			}
		}
		#endregion

		#region Exposed Methods
		//-------------------------------------------------------------------------
		// Exposed Methods
		//-------------------------------------------------------------------------
		/// <summary>
		/// Return the natural width of the rich text using the specified graphics 
		/// object
		/// </summary>
		/// <param name="graphics">Graphics object to use to measure the text.</param>
		/// <returns>The natural width in pixels of the text.</returns>
		public unsafe int GetNaturalWidth(Graphics graphics)
		{
			Point[] points = new Point[2];

			int width = 0;
			// GetHdc locks the Graphics until ReleaseHdc is called, so the native measurement must
			// sit inside try/finally. TransformPoints is called only after the handle is released.
			IntPtr hdc = graphics.GetHdc();
			try
			{
				width = textHost->GetNaturalWidth((HDC__*)hdc.ToPointer());
			}
			finally
			{
				graphics.ReleaseHdc(hdc);
			}
			points[0] = new Point(width, 0);
			points[1] = Point.Empty;
			// The text host reports the width in world units. Only X is converted here, so a
			// rotation or shear in the transform would leave the Y component unused.
			graphics.TransformPoints(
			    CoordinateSpace.World, CoordinateSpace.Device , points);
			return points[0].X - points[1].X;
		}

		/// <summary>
		/// Return the natural height of the rich text using the specified graphics 
		/// object and the specified width (this method allows you to compute the 
		/// height based on differnent widths of the draw region).
		/// </summary>
		/// <param name="graphics">Graphics object to use to measure the text.</param>
		/// <param name="width">Width in device units.</param>
		/// <returns>The natural height in pixels of the text.</returns>
		public unsafe int GetNaturalHeight(Graphics graphics, int width)
		{
			Point[] points = new Point[2];
			points[0] = new Point(width, 0);
			points[1] = Point.Empty;
			// Converts the device-unit width into world units, because the text host measures in
			// the coordinates the caller draws in. If the page is scaled by 2, a width of 200
			// pixels becomes 100 world units.
			graphics.TransformPoints(
				CoordinateSpace.Device,	CoordinateSpace.World, points);
			int modelWidth = points[0].X - points[1].X;

			int height = 0;
			// Same lock rule as in GetNaturalWidth: no other Graphics call may run while the
			// handle is held.
			IntPtr hdc = graphics.GetHdc();
			try
			{
				height = textHost->GetNaturalHeight((HDC__*)hdc.ToPointer(), modelWidth);
			}
			finally
			{
				graphics.ReleaseHdc(hdc);
			}

			points[0] = new Point(0, height);
			points[1] = Point.Empty;
			// Maps the measured height back from world to device units, so the result matches the
			// pixel units of the width argument.
			graphics.TransformPoints(
			    CoordinateSpace.World, CoordinateSpace.Device , points);
			return points[0].Y - points[1].Y;
		}
		#endregion

		#region Miscellaneous Methods
		//-------------------------------------------------------------------------
		// Miscellaneous Methods
		//-------------------------------------------------------------------------
		private void CheckCallingAssembly(Assembly assembly)
		{
			byte[] publicKeyToken =  assembly.GetName().GetPublicKeyToken();
			// public key token for Infralution.RichText
			byte[] requiredKeyToken =
				new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
			// An assembly without a strong name returns a null or empty token and is rejected. A
			// token is accepted only when its length and every byte match.
			if (publicKeyToken != null 
				&& publicKeyToken.Length == requiredKeyToken.Length)
			{               
				bool matches = true;
				for (int i = 0, size = publicKeyToken.Length; i < size; ++i)
				{
					if (publicKeyToken[i] != requiredKeyToken[i])
					{
						matches = false;
						break;
					}
				}
				if (matches)
					return;
			}
			// Reached when there is no token, the length differs, or any byte differs.
			throw new UnauthorizedAccessException("This class can only be used by Infralution assemblies");
		}
		#endregion

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
