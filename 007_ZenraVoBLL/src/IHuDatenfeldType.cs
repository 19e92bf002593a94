using System;

namespace ZenraVo.BLL
{
    /// <summary>
    /// Schnittstelle zur logischen Trennung zwischen Datenfeld(Inventar)- und Maskentypen
    /// </summary>
    public interface IHuDatenfeldType
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        int ID { get; }

        /// <summary>
        /// Gets the bezeichnung.
        /// </summary>
        /// <value>The bezeichnung.</value>
        String Bezeichnung{ get; }

        /// <summary>
        /// Gets the bezeichnung komplett.
        /// </summary>
        /// <value>The bezeichnung komplett.</value>
        String BezeichnungKomplett { get; }
    }

    //#####################
    /// <summary>
    /// Enumeration für Zeitintervalle
    /// </summary>
    public enum IntervalKey
    {
        /// <summary>
        /// Kein Intervall
        /// </summary>
        Keiner,
        /// <summary>
        /// Zeitintervall in Tagen
        /// </summary>
        Tage,
        /// <summary>
        /// Zeitintervall in Monaten
        /// </summary>
        Monate,
        /// <summary>
        /// Zeitintervall in Jahren
        /// </summary>
        Jahre,
        /// <summary>
        /// Zeitintervall in Wochen
        /// </summary>
        Wochen,
        // Dieselben Werte unter den Namen, die die Aufrufer auch verwenden.
        LEERSTELLE = Keiner,
        Day = Tage,
        Month = Monate,
        Year = Jahre
    }


}
