/*
 * Defines one positioned label item and the alignment choices BarcodeBuilder applies to it. The
 * properties are plain read-write fields so XmlSerializer can round-trip elements inside a
 * template. The constructors chain, so each one starts from the parameterless defaults before
 * setting text, position, alignment, font and backing fill.
 */
using System;

namespace IxnoRix
{
    public enum ElementAlignment
    {
        /// <summary>
        /// The German aliases share the values of Near, Center and Far, so either name compares
        /// equal; Free has no alias and makes BarcodeBuilder keep PositionX.
        /// </summary>
        Near, Center, Far, Free, Links = Near, Mitte = Center, Zentriert = Center, Rechts = Far
    }
    
    /// <summary>
    /// One label element. FontName also picks the kind: names containing "ElnoNo Barcode" are
    /// drawn as Code 128, names containing "DataMatrix" as a DataMatrix square whose side is
    /// FontSize in centimetres.
    /// </summary>
    [Serializable]
    public class BaseElement : IBarcodeElement
    {
        private int _id;
        private string _fontName;
        private float _fontSize;
        private bool _fontStyleBold;
        /// <summary>
        /// A color name handed to Color.FromName, such as "black".
        /// </summary>
        private string _fontColor;
        private string _text;
        /// <summary>
        /// True means the text is drawn without the white backing rectangle.
        /// </summary>
        private bool _transparency;
        /// <summary>
        /// Centimetres from the label's left and top edges, converted to pixels at the template
        /// DPI.
        /// </summary>
        private double _positionX;
        private double _positionY;
        private ElementAlignment _alignment;
        #region IBarcodeElement properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        public float FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public bool FontStyleBold
        {
            get { return _fontStyleBold; }
            set { _fontStyleBold = value; }
        }

        public string FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public bool Transparency
        {
            get { return _transparency; }
            set { _transparency = value; }
        }

        public double PositionX
        {
            get { return _positionX; }
            set { _positionX = value; }
        }

        public double PositionY
        {
            get { return _positionY; }
            set { _positionY = value; }
        }

        public ElementAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }
        #endregion

        /// <summary>
        /// Defaults are 8-point regular Arial in black with no backing fill; Text stays null,
        /// positions stay 0 and Alignment is Near, the enum's first value.
        /// </summary>
        public BaseElement()
        {
            FontName = "Arial";
            FontSize = 8;
            FontStyleBold = false;
            FontColor = "black";
            Transparency = true;
        }
        public BaseElement(int id, string text, double positionX, double positionY, ElementAlignment alignment)
            : this()
        {
            Id = id;
            Text = text;
            PositionX = positionX;
            PositionY = positionY;
            Alignment = alignment;
        }
        public BaseElement(int id, string text, double positionX, double positionY, ElementAlignment alignment, string fontName, float fontSize)
            : this(id, text, positionX, positionY, alignment)
        {
            FontName = fontName;
            FontSize = fontSize;
        }
        /// <summary>
        /// The only constructor that sets Transparency; the others keep the default of true.
        /// </summary>
        public BaseElement(int id, string text, double positionX, double positionY, ElementAlignment alignment, string fontName, float fontSize, bool transparency)
            : this(id, text, positionX, positionY, alignment, fontName, fontSize)
        {
            FontName = fontName;
            FontSize = fontSize;
            Transparency = transparency;
        }
    }
}
