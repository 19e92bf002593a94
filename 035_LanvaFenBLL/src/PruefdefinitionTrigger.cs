using System;
using System.Collections.Generic;

namespace LanvaFen.BLL
{
    /// <summary>
    /// Ein auslösendes Ereignis einer Prüfdefinition in einer Warengruppe (TBL_TRIGGER_PRUEFDEFINITIONEN).
    /// ZEITINTERVALL: WertIntervall und WarnIntervall sind Dauern nach ISO 8601 ("P1Y").
    /// FELDWERT: CodeFlag nennt das Datenfeld des Inventars, WertAnfang ist der Startwert, WertIntervall
    /// der Abstand bis zur nächsten Prüfung, WarnIntervall der Vorlauf der Warnung; WertBasis "V" zählt
    /// ab dem Startwert, "I" ab dem Wert der letzten Prüfung.
    /// </summary>
    public class PruefdefinitionTrigger
    {
        public int Id { get; set; }
        public int PruefDefWarengruppenId { get; set; }
        public int TriggerTypId { get; set; }
        public string TriggerTypCodeFlag { get; set; }
        public string CodeFlag { get; set; }
        public string Name { get; set; }
        public string WertAnfang { get; set; }
        public string WertIntervall { get; set; }
        public string WarnIntervall { get; set; }
        public string WertBasis { get; set; }
        public bool Einmalig { get; set; }
        public PruefDefinition PruefDefinition { get; set; }
    }

    /// <summary>
    /// Auslöser nach ihrer ID.
    /// </summary>
    public class PruefDefinitionTriggerDictionary : Dictionary<int, PruefdefinitionTrigger>
    {
        /// <summary>
        /// Die Prüfdefinitionen der Auslöser, jede einmal.
        /// </summary>
        public PruefDefinitionDictionary AllePruefDefinitionen
        {
            get
            {
                PruefDefinitionDictionary result = new PruefDefinitionDictionary();
                foreach (PruefdefinitionTrigger t in this.Values)
                    if (t.PruefDefinition != null && !result.Contains(t.PruefDefinition.ID)) result.Add(t.PruefDefinition.ID, t.PruefDefinition);
                return result;
            }
        }

        public PruefDefinitionDictionary AktivePruefDefinitionen
        {
            get { return AllePruefDefinitionen.Aktive; }
        }
    }

    /// <summary>
    /// Eine Prüfdefinition mit ihren Auslösern, nach dem CodeFlag des Auslösertyps.
    /// </summary>
    public class PruefdefWithTrigger
    {
        private PruefDefinition pruefdefinition;
        private Dictionary<string, PruefdefinitionTrigger> trigger = new Dictionary<string, PruefdefinitionTrigger>();

        public PruefdefWithTrigger(PruefDefinition pPruefdefinition)
        {
            pruefdefinition = pPruefdefinition;
        }

        public PruefDefinition Pruefdefinition { get { return pruefdefinition; } }

        public void AddTrigger(PruefdefinitionTrigger pTrigger)
        {
            trigger[pTrigger.TriggerTypCodeFlag ?? string.Empty] = pTrigger;
        }

        /// <summary>
        /// Der Auslöser dieses Typs, oder null.
        /// </summary>
        public PruefdefinitionTrigger GetTrigger(string pTriggerTypCodeFlag)
        {
            PruefdefinitionTrigger result;
            trigger.TryGetValue(pTriggerTypCodeFlag ?? string.Empty, out result);
            return result;
        }
    }

    /// <summary>
    /// Ein Typ von Auslösern (TBL_TRIGGER_TYPEN), z. B. ZEITINTERVALL oder FELDWERT.
    /// </summary>
    public class TriggerTyp
    {
        public TriggerTyp(int pId, string pCodeFlag, string pName)
        {
            Id = pId;
            CodeFlag = pCodeFlag;
            Name = pName;
        }

        public int Id { get; private set; }
        public string CodeFlag { get; private set; }
        public string Codeflag { get { return CodeFlag; } }
        public string Name { get; private set; }
    }

    /// <summary>
    /// Auslösertypen nach CodeFlag; ein unbekanntes CodeFlag gibt null.
    /// </summary>
    public class TriggerTypDictionary
    {
        private Dictionary<string, TriggerTyp> typen = new Dictionary<string, TriggerTyp>(StringComparer.OrdinalIgnoreCase);

        public TriggerTyp this[string pCodeFlag]
        {
            get
            {
                TriggerTyp result;
                if (pCodeFlag == null || !typen.TryGetValue(pCodeFlag, out result)) return null;
                return result;
            }
        }

        public void Add(TriggerTyp pTyp)
        {
            typen[pTyp.CodeFlag] = pTyp;
        }

        public ICollection<TriggerTyp> Values { get { return typen.Values; } }

        public int Count { get { return typen.Count; } }
    }
}
