using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System.Data;
using System.Drawing;

namespace VellaRen.VirtualTree
{
    /// <summary>
    /// Erweiterte Verion des virtuellen Baumes für Verbrauchsbuchungen.
    /// </summary>
    public class VerbrauchHistorieTree : ZenraVo.CTR.VirtualTree
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der VerbrauchHistorieTree-Klasse.
        /// </summary>
        public VerbrauchHistorieTree()
        {
            // Ereignishandler hinzufügen
            GetRowData += new Infralution.Controls.VirtualTree.GetRowDataHandler(VerbrauchHistorieTree_GetRowData);
        }

        /// <summary>
        /// Ereignishandler für die Datenanzeige.
        /// </summary>
        /// <param name="sender">Objekt, das den Aufruf durchgeführt hat.</param>
        /// <param name="e">Ereignisargumente.</param>
        private void VerbrauchHistorieTree_GetRowData(object sender, GetRowDataEventArgs e)
        {
            // Row items are DataRows here; the null check only helps for items that are null,
            // while another item type would make the cast throw.
            DataRow dataRow = (DataRow)e.Row.Item;
            if (dataRow == null) return;

            bool storniert = false;
            // The storno value is parsed from its text, so DBNull or anything other than
            // "True"/"False" counts as not cancelled.
            bool.TryParse(dataRow[DataTableDefinitionNames.VerbrauchStornoColumn].ToString(), out storniert);

            if (storniert)
            {
                // A copy of the even style is changed, not the shared one, so other rows keep
                // their normal look; the same copy then serves for odd rows as well.
                Style strikeStyle = new Style(e.RowData.EvenStyle);
                strikeStyle.BackColor = Color.LightSteelBlue;
                strikeStyle.Font = new Font(strikeStyle.Font, FontStyle.Strikeout);
                e.RowData.EvenStyle = strikeStyle;

                e.RowData.OddStyle = strikeStyle;
            }
        }
    }
}
