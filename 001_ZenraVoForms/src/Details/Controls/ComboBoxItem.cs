/*
 * Pairs an integer ID with a display text, so a ComboBox shows the text through ToString while the
 * selected item still carries its ID.
 */
namespace ZenraVo.Forms.Details.Controls
{
    internal class ComboBoxItem
    {
        private string typ;
        private int id;

        public string Typ
        {
            get { return typ; }
            set { typ = value; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public ComboBoxItem(int pID, string pTyp)
        {
            id = pID;
            typ = pTyp;
        }

        public override string ToString()
        {
            return typ;
        }
    }
}
