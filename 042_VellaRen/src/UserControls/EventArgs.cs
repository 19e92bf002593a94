using System;
using System.Data;

namespace VellaRen.UserControls
{
    /// <summary>
    /// A parameter button's caption and its new value; Wert is null when the value was cleared.
    /// </summary>
    public class AdditionalParameterSelectedEventArgs : EventArgs
    {
        public string Name { get; private set; }
        public object Wert { get; private set; }

        public AdditionalParameterSelectedEventArgs(string name, object wert)
        {
            Name = name;
            Wert = wert;
        }
    }

    /// <summary>
    /// The text read from the barcode field.
    /// </summary>
    public class BarCodeEventArgs : EventArgs
    {
        public string Barcode { get; private set; }

        public BarCodeEventArgs(string barcode)
        {
            Barcode = barcode;
        }
    }

    /// <summary>
    /// The booking row selected in the history; null when no row is selected.
    /// </summary>
    public class VerbrauchStornierenEventArgs : EventArgs
    {
        public DataRow SelectedRow { get; private set; }

        public VerbrauchStornierenEventArgs(DataRow selectedRow)
        {
            SelectedRow = selectedRow;
        }
    }
}
