using System.Drawing;
using System.Windows.Forms;
using LanvaFen.IMPORT.Mapping;

namespace LanvaFen.IMPORT.UserControll.Wizard
{
    /// <summary>
    /// An entry of the property menu of NeuMappingDef: shows a property of the import and carries
    /// the cell that the property is given. Checked says the property is assigned; Position is the
    /// cell's place relative to the marked region.
    /// </summary>
    public class ConTextMenuItem : ToolStripMenuItem
    {
        private Zelle zelle;

        public ConTextMenuItem(string bezeichnung, bool pflicht, string codeFlag)
            : base(bezeichnung)
        {
            zelle = new Zelle(bezeichnung, pflicht, codeFlag);
        }

        public Zelle Zelle
        {
            get { return zelle; }
        }

        public Point Position
        {
            get { return zelle.Position; }
            set { zelle.Position = value; }
        }
    }
}
