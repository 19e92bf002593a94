/*
 * Pairs an integer id with a type name, so that a combo box shows the name while the code reads
 * the id back from the selected item.
 */
namespace EvriRo.Forms.Planstellen
{
    class ComboBoxItem
    {

        #region Variablen

            // comboboxitem
            string typ;
            /// <summary>
            /// Nothing checks this value, so two items may share an id.
            /// </summary>
            int id;

        #endregion

        #region Properties

            /// <summary>
            /// Typname
            /// </summary>
            public string Typ
            {
                get { return typ; }
                set { typ = value; }
            }

            /// <summary>
            /// Typid
            /// </summary>
            public int ID
            {
                get { return id; }
                set { id = value; }
            }


        #endregion

        #region Konstruktor

            /// <summary>
            /// Konstruktor
            /// </summary>
            public ComboBoxItem(int pID, string pTyp)
            {
                // Both arguments are stored as given, with no check for a null name.
                id = pID;
                typ = pTyp;
            }

        #endregion

        #region public Methoden

            /// <summary>
            /// Overridemethode für den Text in der combobox
            /// </summary>
            public override string ToString()
            {
                // The list shows the text returned here, so the id stays hidden on the item.
                return typ;
            }

        #endregion
    }
}
