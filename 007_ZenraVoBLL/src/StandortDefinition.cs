using System;




namespace ZenraVo.BLL
{
    /// <summary>
    /// One kind of location for inventory recording. Every effective change to its values, or to
    /// its field collection, raises Changed with this definition as sender.
    /// </summary>
    public class StandortDefinition
    {
        /// <summary>
        /// Set only in the constructor and has no setter, so the ID never raises Changed.
        /// </summary>
        private int id;
        private string erkennungszeichen = null;
        private string bezeichnung = null;
        private string codeflag = null;
        public delegate void ChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Occurs when the definition or one of its fields changes.
        /// </summary>
        public event ChangedDelegate Changed;
        /// <summary>
        /// Only stored and returned through DelegateName. This class never invokes it.
        /// </summary>
        StandortDefinition.ChangedDelegate delegateName;
        StandortDefinitionFeldCollection felddefinitionen;
        /// <summary>
        /// Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override string ToString()
        {
            // Returns null when the definition was built with a null Bezeichnung.
            return this.bezeichnung;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="StandortDefinition"/> class.
        /// </summary>
        /// <param name="pID">The p ID.</param>
        /// <param name="pErkennungszeichen">The p erkennungszeichen.</param>
        /// <param name="pBezeichnung">The p bezeichnung.</param>
        /// <param name="pStandortdefinitionenfelder">The p standortdefinitionenfelder.</param>
        /// <param name="pCodeFlag">The p code flag.</param>
        public StandortDefinition(int pID, string pErkennungszeichen, string pBezeichnung, StandortDefinitionFeldCollection pStandortdefinitionenfelder, string pCodeFlag)
        {
            this.id = pID;
            this.erkennungszeichen = pErkennungszeichen;
            this.bezeichnung = pBezeichnung;
            this.felddefinitionen = pStandortdefinitionenfelder;
            // The collection must not be null here, because the subscription dereferences it.
            // Field edits then surface as changes of this definition.
            this.felddefinitionen.Changed += new StandortDefinitionFeldCollection.ChangedDelegate(felddefinitionen_Changed);
            this.codeflag = pCodeFlag;
        }
        /// <summary>
        /// Relays any collection change as a plain Changed with EventArgs.Empty. The field details
        /// in e are not passed on, so listeners learn only that this definition changed.
        /// </summary>
        void felddefinitionen_Changed(object sender, StandortDefinitionFeldCollection.StandortFeldEventArgs e)
        {
            // Changed is null while nothing is subscribed, so raising it without this check would
            // throw.
            if (Changed != null)
                Changed(this, System.EventArgs.Empty);
        }
        /// <summary>
        /// Gets the ID.
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }
        }
        /// <summary>
        /// Gets or sets the delegate name.
        /// </summary>
        /// <value>The name of the delegate.</value>
        public StandortDefinition.ChangedDelegate DelegateName
        {
            get
            {
                return this.delegateName;
            }
            set
            {
                this.delegateName = value;
            }
        }
        /// <summary>
        /// Gets or sets the Erkennungszeichen.
        /// </summary>
        public string Erkennungszeichen
        {
            get
            {
                return this.erkennungszeichen;
            }
            set
            {
                // String inequality compares by value, so assigning identical text raises no
                // event. Going from null to an empty string does count as a change.
                if (this.erkennungszeichen != value)
                {
                    this.erkennungszeichen = value;
                    if (Changed != null)
                        Changed(this, System.EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Bezeichnung.
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnung;
            }
            set
            {
                if (this.bezeichnung != value)
                {
                    this.bezeichnung = value;
                    if (Changed != null)
                        Changed(this, System.EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the standort definitionen felder.
        /// </summary>
        /// <value>The standort definitionen felder.</value>
        public StandortDefinitionFeldCollection StandortDefinitionenFelder
        {
            get
            {
                return this.felddefinitionen;
            }
            set
            {
                // Compares by reference. Assigning the same instance raises nothing, while an
                // equal but distinct collection still counts as a change.
                if (!object.ReferenceEquals(this.felddefinitionen, value))
                {
                    if (this.felddefinitionen != null)
                        this.felddefinitionen.Changed -= new StandortDefinitionFeldCollection.ChangedDelegate(felddefinitionen_Changed);
                    this.felddefinitionen = value;
                    if (this.felddefinitionen != null)
                        this.felddefinitionen.Changed += new StandortDefinitionFeldCollection.ChangedDelegate(felddefinitionen_Changed);
                    if (Changed != null)
                        Changed(this, System.EventArgs.Empty);
                }
                
            }
        }

        /// <summary>
        /// Gets or sets the code flag.
        /// </summary>
        public string CodeFlag
        {
            get
            {
                return this.codeflag;
            }
            set
            {
                if (this.codeflag != value)
                {
                    this.codeflag = value;
                    if (Changed != null)
                        Changed(this, System.EventArgs.Empty);
                }
            }
        }
    }
}
