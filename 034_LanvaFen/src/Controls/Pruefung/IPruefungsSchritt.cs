/*
 * Defines the members a step exposes: state flags, a value passed in through bindValue and read
 * back through Wert, remarks and error texts with change flags, details of the last edit, and a
 * Changed event.
 */
using System;
using System.Collections.Generic;
using LanvaFen.BLL;
using ZenraVo.BLL;

namespace LanvaFen.Controls.Pruefung
{
    public interface IPruefungsSchritt
    {
        bool Bearbeitet { get; }
        bool InOrdnung { get; }
        bool Optional { get; set; }
        bool ReadOnly { get; set; }
        bool ValueChanged { get; }
        bool BemerkungenChanged { get; }

        /// <summary>
        /// Unlike ValueChanged and BemerkungenChanged, this flag has a setter, so callers can set
        /// or reset it.
        /// </summary>
        bool FehlertexteChanged { get; set; }

        /// <summary>
        /// Wert has no setter, so this is the only member here that takes a value in.
        /// </summary>
        void bindValue(object value);        
        int Nummer { get; set; }
        Int32 SchrittID { get; set; }
        object Wert { get; }
        string Anweisung { get; set; }
        string Bemerkungen { get; set; }
        string Bezeichnung { get; set; }
        LanvaFen.BLL.Pruefung Pruefung { get; set; }
        DateTime ZuletztBearbeitetAm { get; set; }
        Benutzer ZuletztBearbeitetVon { get; set; }

        Dictionary<int, string> FehlertexteAdded
        {
            get;
        }

        event EventHandler Changed;
    }
}
