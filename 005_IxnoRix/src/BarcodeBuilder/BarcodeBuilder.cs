/*
 * Renders a label template into a bitmap. It checks the size and DPI, then creates a white canvas
 * sized from centimetres at the template's DPI. It draws each text element (Code 128 text is
 * converted first), then the optional border, the optional logo from the Resources folder, and
 * finally any DataMatrix square on top. The canvas and its Graphics are fields shared by the
 * private steps, so initGraphicSettings must run before drawBarcode. All positions and sizes are
 * centimetres turned into pixels by getPixelByCM.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace IxnoRix.BarcodeBuilder
{
	public class BarcodeBuilder
	{
		/// <summary>
		/// Margin used by Near and Far aligned text; at 300 DPI it comes to 11 pixels.
		/// </summary>
		private const double borderDistanceInCM = 0.1;//wieviel CM Abstand soll von den Randsteinen aus eingehalten werden

        private Bitmap _bitmap;
        private Graphics _g;

		#region Constructor and public method
		public BarcodeBuilder()
        {
        }

        /// <summary>
        /// Throws a plain Exception for a non-positive width, height or DPI before anything is
        /// drawn, and returns the bitmap held in _bitmap.
        /// </summary>
        public Image GetBarcodeImage(IBarcode barcode)
        {
            //prüfen auf plausibiliät
            if (barcode.LabelWidth <= 0 || barcode.LabelHeight <= 0) throw new Exception("ungültige Barcode Label Größe");
            if (!(barcode.DPI > 0)) throw new Exception("ungültige Drucker DPI");
            initGraphicSettings(barcode);
            drawBarcode(barcode);
            return _bitmap;
        }
		#endregion

        private void initGraphicSettings(IBarcode barcode)
		{
            //initialize image settings
            int width = getPixelByCM(barcode.DPI, barcode.LabelWidth);//Breite
            int height = getPixelByCM(barcode.DPI, barcode.LabelHeight);//höhe
            int resolution = barcode.DPI;//dpi

            // A new canvas is created only for sizes from 1 to 9999 pixels; for example, 4.5 x 2
            // cm at 300 DPI gives 531 x 236.
            if (width > 0 && height > 0 && width < 10000 && height < 10000)
            {
                _bitmap = new System.Drawing.Bitmap(width, height);
                _bitmap.SetResolution(resolution, resolution); //sets the resolution of the image

                _g = Graphics.FromImage(_bitmap);
                // Single-bit grid-fit rendering draws glyphs without anti-aliased grey edges, so
                // barcode font bars stay pure black and white.
                _g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            }
		}

		private void drawBarcode(IBarcode barcode)
		{
			//setting it first to the label background
			_g.Clear(Color.White);

			//plot the barcode data
			bool dataMatrix = false;
			// Only the last DataMatrix element counts: its image, its side length in centimetres
			// and its unaligned pixel position are kept here and drawn after everything else.
			Image dataMatrixBarcode = null;
			float fDatamatrixSize = 0;
			int iPositionX = 0;
			int iPositionY = 0;


			foreach (var element in barcode.Elements)
			{
				if (!String.IsNullOrEmpty(element.Text))
				{
					//location (in bits, convert from centimetres)
					int x = getPixelByCM(barcode.DPI, element.PositionX);
					int y = getPixelByCM(barcode.DPI, element.PositionY);

					FontStyle style = FontStyle.Regular;

					if (element.FontStyleBold)
					{
						style = FontStyle.Bold;
					}
					else
					{
						style = FontStyle.Regular;
					}

					var font = new Font(element.FontName, element.FontSize, style);
					var brush = new SolidBrush(Color.FromName(element.FontColor));

					//text für barcode umwandeln
					string input = element.Text;
					if (element.FontName.Contains("ElnoNo Barcode"))
					{
						// Turns the text into the character string a barcode font draws as bars,
						// including the check and stop characters.
						input = Code128.codeIt(element.Text);
                    }
                    else if (element.FontName.Contains("DataMatrix"))
					{
						dataMatrixBarcode = CodeDataMatrix.codeIt(element.Text);
						dataMatrix = true;
						fDatamatrixSize = element.FontSize;
						// The position is captured before the alignment below changes x, so the
						// DataMatrix square always uses its own PositionX and PositionY.
						iPositionX = x;
						iPositionY = y;

                    }
					//width of the text
					SizeF messure = _g.MeasureString(input, font);
					if (element.Alignment == ElementAlignment.Center)
					{
						// Center and Far ignore PositionX, while Free keeps it; for example, a 531
						// px label with 131 px of text gives x = 200.
						x = System.Convert.ToInt32((_bitmap.Width - messure.Width) / 2);

					}
					else if (element.Alignment == ElementAlignment.Far)
					{
						x = System.Convert.ToInt32(_bitmap.Width - _g.MeasureString(input, font).Width - getPixelByCM(barcode.DPI, borderDistanceInCM));

					}
					else if (element.Alignment == ElementAlignment.Near)
					{
                        x = getPixelByCM(barcode.DPI, borderDistanceInCM);
					}

					// Without transparency, a white rectangle of the measured text size blanks the
					// area first, even under a DataMatrix element whose text is not drawn.
					if (!element.Transparency)
						//generate rectangle for plotting text
						_g.FillRectangle(Brushes.White, x, y, messure.Width, messure.Height);

					if (!element.FontName.Contains("DataMatrix"))
					{
                        //draw barcode
                        _g.DrawString(input, font, brush, x, y);
					}
				}
			}

			// The pen is 6 px wide and the rectangle is inset 6 px on each side, so a 531 x 236
			// canvas gets a 519 x 224 frame at (6, 6).
			if (barcode.Border)
				drawBorder(_bitmap, 6, Color.Black, 6, 6, 6, 6, System.Drawing.Drawing2D.DashStyle.Solid);


			if (!String.IsNullOrEmpty(barcode.Image))
			{
				int x = getPixelByCM(barcode.DPI, barcode.ImagePositionX);
				int y = getPixelByCM(barcode.DPI, barcode.ImagePositionY);
                drawImage(_bitmap, x, y, barcode.Image);
			}

			if (dataMatrixBarcode != null)
			{
				// FontSize is read as centimetres and truncated to pixels; 1 cm at 300 DPI gives
				// 118 px.
				float size = getPixelByCM(barcode.DPI, fDatamatrixSize);
				drawDataMatrix(_bitmap, iPositionX, iPositionY, size, dataMatrixBarcode);
			}
		}

		private void drawImage(Image image, int OffsetX, int OffsetY, string sImagePath)
		{
			// The path is resolved against the current working directory. A missing file is
			// skipped silently, and the logo is drawn at its own pixel size rather than scaled to
			// the label DPI.
			string sTemplatePath = Path.Combine(".\\Resources\\", sImagePath);
			if (File.Exists(sTemplatePath))
			{
				using (var logo = Image.FromFile(sTemplatePath))
				{
					var g = Graphics.FromImage(image);
					g.DrawImage(logo, OffsetX, OffsetY, logo.Width, logo.Height);
				}
			}
		}

		private void drawDataMatrix(Image image, int OffsetX, int OffsetY, float size, Image barcode)
		{
			var g = Graphics.FromImage(image);
			g.DrawImage(barcode, OffsetX, OffsetY, size, size);
		}

		private void drawBorder(Image image, int pensize, Color color, int OffsetX, int OffsetY, int OffsetWidth, int OffsetHeight, System.Drawing.Drawing2D.DashStyle DashStyle)
		{
			var g = Graphics.FromImage(image);
			System.Drawing.Pen pen = new System.Drawing.Pen(color, pensize);
			pen.DashStyle = DashStyle;
			Rectangle rectBorder = new Rectangle(OffsetX, OffsetY, image.Width - OffsetX - OffsetWidth, image.Height - OffsetY - OffsetHeight);
			g.DrawRectangle(pen, rectBorder);
		}

        private int getPixelByCM(int dpi, double cm)
		{
			// 0.3937... is inches per centimetre (1 / 2.54) and the cast truncates; for example,
			// 300 DPI x 2 cm = 236.2, giving 236.
			return (int)(dpi * cm * 0.39370078740157480);
		}
	}
}
