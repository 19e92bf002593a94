/*
 * Contract a label template fulfils for BarcodeBuilder and for its own XML persistence: label size
 * in centimetres, DPI, the element list, an optional border and logo, and placeholder property
 * names resolved to live values.
 */
using System.Collections.Generic;

namespace IxnoRix
{
	public interface IBarcode
	{
		string TemplateFilename { get; }

		void SaveTemplateToDisk();

		void SaveTemplateToDisk(string filename);

		bool LoadTemplateFromDisk();

		void LoadDefaultTemplate();

		void InitializeBarcodeTemplate();

		void InitializeBarcodeTemplate(bool doLoadValues);

		List<BaseElement> Elements { get; set; }

		double LabelWidth { get; set; }
		double LabelHeight { get; set; }
		int DPI { get; set; }

		bool Border { get; set; }

		string Image { get; set; }
		double ImagePositionX { get; set; }
		double ImagePositionY { get; set; }

		List<string> PossibleProperties { get; }
		string GetValueByProperty(string propertyName);
	}
}
