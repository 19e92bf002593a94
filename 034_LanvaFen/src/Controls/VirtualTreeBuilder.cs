/*
 * Configures the inspection tree to show the TBL_INVENTAR table. SetColumnsPruefungen resets the
 * tree's bindings and columns and binds the table and its rows to ten cells. It then makes the
 * PruefTermin column the pinned, unmovable main and sort column.
 */
using Infralution.Controls.VirtualTree;
using LanvaFen.BLL;
using Infralution.Controls;
using LanvaFen.Controls.VTPruefungen;
using System.Windows.Forms;

namespace LanvaFen.Controls
{
    public class VirtualTreeBuilder
    {
        #region Pruefungen

        public static void SetColumnsPruefungen(ref VT_Pruefungen pVirtTree)
        {
            // Clearing first lets the method run again on the same tree without duplicating
            // bindings or columns.
            pVirtTree.RowBindings.Clear();
            pVirtTree.Columns.Clear();

            pVirtTree.AllowUserPinnedColumns = false;
            // Create a data view binding to the root inventory table
            DataViewRowBinding viewBindingINVENTAR = new DataViewRowBinding();
            viewBindingINVENTAR.Name = "viewBindingTBL_INVENTAR";
            viewBindingINVENTAR.Table = "TBL_INVENTAR";

            DataRowRowBinding rowBindingINVENTAR = new DataRowRowBinding();
            rowBindingINVENTAR.Name = "rowBindingTBL_INVENTAR";
            rowBindingINVENTAR.Table = "TBL_INVENTAR";

            // Each call passes a width of 120 pixels, a caption and a data field; the PruefTermin
            // lookups below use the third argument of this first call.
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Prüftermin", "PruefTermin"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Inventarnummer", "Inventarnummer"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Bezeichnung", "Bezeichnung"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Standort", "StandortBezeichnung"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Prüfung", "PruefDefinition"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Zuletzt durchgeführt am/von", "LastPruefDatum"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Abteilung", "AbteilungsBezeichnung"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Kostenstelle", "KostenstellenBezeichnung"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Warengruppe", "WarengruppenBezeichnung"));
            rowBindingINVENTAR.CellBindings.Add(pVirtTree.CreateColumn(120, "Abteilung Personal", "PersonalAbteilungsBezeichnung"));
            
            // Both bindings name TBL_INVENTAR: the view binding covers the table's data view, and
            // the row binding covers each of its DataRows.
            pVirtTree.RowBindings.Add(viewBindingINVENTAR);
            pVirtTree.RowBindings.Add(rowBindingINVENTAR);

            // When no columns were created, the lookups by name are skipped and MainColumn is
            // cleared instead.
            if (pVirtTree.Columns.Count > 0)
            {
                pVirtTree.Columns["PruefTermin"].Movable = false;
                pVirtTree.Columns["PruefTermin"].Pinned = true;
                pVirtTree.MainColumn = pVirtTree.Columns["PruefTermin"];
                pVirtTree.SortColumn = pVirtTree.Columns["PruefTermin"];
            }
            else
            {
                pVirtTree.MainColumn = null;
            }
        }
        

        #endregion
    }
}
