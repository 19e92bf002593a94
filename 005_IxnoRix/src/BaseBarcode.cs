/*
 * Base for concrete label templates. It holds label size, DPI, border, logo and the element list,
 * and loads or saves them as XML at the subclass's TemplateFilename. InitializeBarcodeTemplate
 * reads that file and falls back to the subclass's default template when reading fails. It then
 * replaces every element Text that names one of PossibleProperties with the value from
 * GetValueByProperty, so stored templates hold property names as placeholders.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml.Serialization;
using System.Xml;
using GarbeRa;

namespace IxnoRix
{
	[Serializable]
	public abstract class BaseBarcode : IBarcode
	{
		/// <summary>
		/// Defaults until a template is loaded: 4.5 x 2 cm at 300 DPI.
		/// </summary>
		private double _labelWidth = 4.5;
		private double _labelHeight = 2;
		private int _dpi = 300;
		private List<BaseElement> _elements;
		private bool _border = false;
		private string _image = "";
		private double _imagepositionx = 0;
		private double _imagepositiony = 0;

		public BaseBarcode()
		{
			_elements = new List<BaseElement>();
		}

		public abstract string TemplateFilename { get;}

		public virtual List<BaseElement> Elements
		{
			get { return _elements; }
            set { _elements = value; }
		}

		public double LabelWidth
		{
			get { return _labelWidth; }
			set { _labelWidth = value; }
		}

		public double LabelHeight
		{
			get { return _labelHeight; }
			set { _labelHeight = value; }
		}

		public int DPI
		{
			get { return _dpi; }
			set { _dpi = value; }
		}

		public bool Border
		{
			get { return _border; }
			set { _border = value; }
		}

		public string Image
		{
			get { return _image; }
			set { _image = value; }
		}

		public double ImagePositionX
		{
			get { return _imagepositionx; }
			set { _imagepositionx = value; }
		
		}

		public double ImagePositionY
		{
			get { return _imagepositiony; }
			set { _imagepositiony = value; }
		
		}


		/// <summary>
		/// Left out of the template XML; each subclass supplies its own list.
		/// </summary>
		[XmlIgnore]
		public abstract List<String> PossibleProperties { get; }

		/// <summary>
		/// Exact, case-sensitive match against the placeholder names.
		/// </summary>
		public bool IsProperty(string propertyName)
		{
			if (PossibleProperties.Contains(propertyName)) return true;
			return false;
		}

		public void InitializeBarcodeTemplate()
		{
			//einlesen aus default wenn möglich,
			InitializeBarcodeTemplate(true);
		}

		/// <summary>
		/// Errors are reported to GarbeRaHandler instead of being rethrown, and a reading error
		/// leads to the default template.
		/// </summary>
		public void InitializeBarcodeTemplate(bool doLoadValues)
		{
			bool loaded = false;
			try
			{
				loaded = LoadTemplateFromDisk();
			}
			catch (Exception ex)
			{
				// Reached only by errors outside the deserialization try, such as the file failing
				// to open, because LoadTemplateFromDisk catches its own deserialization errors and
				// returns false.
				var newex = new GarbeRa.GarbeRa("Fehler beim Lesen der Barcode Vorlage.", GarbeRaLevel.Error, ex);
				newex.Data.Add("sender", this.ToString());
				new GarbeRaHandler().Handle(newex);
				LoadDefaultTemplate();
			}
			//ansonsten defaults
			if (!loaded)
				LoadDefaultTemplate();

			//initialize lists
			try
			{
				// With false, each element Text keeps the placeholder name as it was read.
				if (doLoadValues) loadValues();
			}
			catch (Exception ex)
			{
				var newex = new GarbeRa.GarbeRa("Fehler beim Verarbeiten der Barcode Vorlage.", GarbeRaLevel.Error, ex);
				newex.Data.Add("sender", this.ToString());
				new GarbeRaHandler().Handle(newex);
			}
		}

		private void loadValues()
		{
			foreach (IBarcodeElement element in Elements)
			{
				if (IsProperty(element.Text))
				{
					// The placeholder is overwritten in place, so a later call only substitutes
					// again if the new value is itself a property name.
					element.Text = GetValueByProperty(element.Text);
				}
			}
		}
		public abstract string GetValueByProperty(string propertyName);

		public abstract void LoadDefaultTemplate();


		public bool LoadTemplateFromDisk()
		{
			if (File.Exists(TemplateFilename))
			{
				// Deserializes as the runtime subclass type, so the XML root must match that
				// subclass.
				XmlSerializer mySerializer = new XmlSerializer(this.GetType());
				TextReader myTextReader = new StreamReader(TemplateFilename);
				XmlReaderSettings myReaderSettings = new XmlReaderSettings();
				// DTDs are refused and no external resources are resolved while the file is read.
				myReaderSettings.DtdProcessing = DtdProcessing.Prohibit;
				myReaderSettings.XmlResolver = null;

				IBarcode loadedTemplate;
				try
				{
					loadedTemplate = (IBarcode)mySerializer.Deserialize(XmlReader.Create(myTextReader, myReaderSettings));
					this.Border = loadedTemplate.Border;
					this.LabelWidth = loadedTemplate.LabelWidth;
					this.LabelHeight = loadedTemplate.LabelHeight;
					this.Image = loadedTemplate.Image;
					this.ImagePositionX = loadedTemplate.ImagePositionX;
					this.ImagePositionY = loadedTemplate.ImagePositionY;
					// A template without a DPI value reads as 0 and becomes 300.
					if (loadedTemplate.DPI == 0) this.DPI = 300; else this.DPI = loadedTemplate.DPI;
					// The loaded list object is taken over rather than copied.
					this.Elements = loadedTemplate.Elements;

					return true;
				}
				catch (Exception ex)
				{
					// A malformed file is only reported on the console; the method then returns
					// false and the caller loads the default.
					Console.WriteLine(ex.Message);
				}
				finally
				{
					myTextReader.Close();
				}
			}

			return false;
		}

		public void SaveTemplateToDisk()
		{
			SaveTemplateToDisk(TemplateFilename);
		}

		public void SaveTemplateToDisk(string filename)
		{
			// Writes the public read-write properties and leaves out the get-only TemplateFilename
			// and the XmlIgnore list; an existing file is overwritten.
			XmlSerializer mySerializer = new XmlSerializer(this.GetType());

			TextWriter myTextReader = new StreamWriter(filename);
			mySerializer.Serialize(myTextReader, this);
			myTextReader.Close();
		}
	}
}
