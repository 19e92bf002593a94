/*
 * Contract for one label element: font, colour name, text, backing fill, position in centimetres
 * and alignment, as read by BarcodeBuilder.
 */
namespace IxnoRix
{
	public interface IBarcodeElement
	{
		int Id { get; set; }

		string FontName { get; set; }
		float FontSize { get; set; }
		bool FontStyleBold { get; set; }
		string FontColor { get; set; }

		string Text { get; set; }
		bool Transparency { get; set; }

		double PositionX { get; set; }
		double PositionY { get; set; }
		ElementAlignment Alignment { get; set; }
	}
}
