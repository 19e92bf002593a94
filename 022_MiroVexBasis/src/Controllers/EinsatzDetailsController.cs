/// <summary>
/// Basiskomponenten für die Einsatzdetails
/// </summary>
namespace MiroVex.Basis.Controllers
{
    using Infralution.Controls.VirtualTree;
    using System.Data;
    using MiroVex.Basis.Models;
    using MiroVex.Basis.Views;
    using System.Drawing;
    using ZenraVo.CTR;
    using System.Windows.Forms;

    /// <summary>
    /// Controllerklasse fuer die Einsatzdetails
    /// Nutzt die Basis als Ausgangspunkt. Bietet rudimentäre Möglichkeiten der
    /// Darstellung von Einsatzzeiten, Einsatzdaten, Einsatzdetails etc.
    /// Die jeweiligen Programme bauen auf die Basis auf und müssen diese verfeinern und ausbauen
    /// </summary>
    public class EinsatzDetailsController : IEinsatzDetailsController
    {
        /// <summary>
        /// 
        /// </summary>
        private IEinsatzDetailsModel _model;
        /// <summary>
        /// 
        /// </summary>
        private IEinsatzDetailsView _view;

        /// <summary>
        /// Internal Model
        /// </summary>
        protected IEinsatzDetailsModel Model
        {
            // Read-only for subclasses; the instance changes only through the constructor or
            // SetModel, so overrides always see the model injected last.
            get { return _model; }
        }

        /// <summary>
        /// Controllerkonstruktor mit Dependency Injection
        /// </summary>
        /// <param name="pModel">Einsatzdetailsmodel</param>
        /// <param name="pView"></param>
        public EinsatzDetailsController(IEinsatzDetailsModel pModel, IEinsatzDetailsView pView)
        {
            // No null checks: both references are stored as given. BuildTreeColumns later
            // dereferences the model, while VerbrauchLoeschen tolerates a null model.
            _model = pModel;
            _view = pView;
        }

        /// <summary>
        /// 
        /// </summary>
        public EinsatzDetailsController(){ }

        /// <summary>
        /// Treespalten des übergebenen Trees hinzufügen
        /// </summary>
        /// <param name="pTree"></param>
        public virtual void BuildTreeColumns(ZenraVo.CTR.VirtualTree pTree)
        {
            #region Columns
            //Vorhandene Spalten löschen
            if (pTree.Columns.Count > 0) pTree.Columns.Clear();
            // Bindings are cleared unconditionally, even when there were no columns. A second call
            // to BuildTreeColumns then rebuilds the tree instead of adding another set of bindings
            // that point at the old, removed column objects.
            pTree.RowBindings.Clear();

            // Columns appear left to right in the order they are added, starting with the vehicle
            // column. Every column uses the same alpha blend of 55, is movable and resizable, and
            // gets its Width in pixels.
            Column colKFZ = new Column();
            colKFZ.Caption = "Fahrzeug";
            colKFZ.DataField = "KFZKennzeichen";
            colKFZ.CellStyle.AlphaBlend = 55;
            colKFZ.Width = 180;
            colKFZ.Movable = true;
            colKFZ.Resizable = true;
            pTree.Columns.Add(colKFZ);

            Column colBezeichnung = new Column();
            colBezeichnung.Caption = "Bezeichnung";
            colBezeichnung.DataField = "InventarBezeichnung";
            colBezeichnung.CellStyle.AlphaBlend = 55;
            colBezeichnung.Width = 200;
            colBezeichnung.Movable = true;
            colBezeichnung.Resizable = true;
            pTree.Columns.Add(colBezeichnung);

            Column colInventarNummer = new Column();
            colInventarNummer.Caption = "Inventarnummer";
            colInventarNummer.DataField = "InventarNummer";
            colInventarNummer.CellStyle.AlphaBlend = 55;
            colInventarNummer.Width = 100;
            colInventarNummer.Movable = true;
            colInventarNummer.Resizable = true;
            pTree.Columns.Add(colInventarNummer);

            Column colMenge = new Column();
            colMenge.Caption = "Menge";
            colMenge.DataField = "Verbrauchsmenge";
            colMenge.CellStyle.AlphaBlend = 55;
            colMenge.Width = 50;
            colMenge.Movable = true;
            colMenge.Resizable = true;
            pTree.Columns.Add(colMenge);

            Column colPreisProEinheit = new Column();
            colPreisProEinheit.Caption = "Preis/Einheit";
            colPreisProEinheit.DataField = "PreisEinheit";
            colPreisProEinheit.CellStyle.AlphaBlend = 55;
            colPreisProEinheit.Width = 100;
            colPreisProEinheit.Movable = true;
            colPreisProEinheit.Resizable = true;
            pTree.Columns.Add(colPreisProEinheit);

            Column colVerbrauchsart = new Column();
            colVerbrauchsart.Caption = "Verbrauchsart";
            colVerbrauchsart.DataField = "Verbrauchsart";
            colVerbrauchsart.Name = "Verbrauchsart";
            colVerbrauchsart.CellStyle.AlphaBlend = 55;
            colVerbrauchsart.Width = 150;
            colVerbrauchsart.Movable = true;
            colVerbrauchsart.Resizable = true;
            pTree.Columns.Add(colVerbrauchsart);

            Column colVerbrauchViaDevice = new Column();
            colVerbrauchViaDevice.Caption = "Gebucht auf Standort";
            colVerbrauchViaDevice.DataField = "Standortname";
            colVerbrauchViaDevice.CellStyle.AlphaBlend = 55;
            colVerbrauchViaDevice.Width = 220;
            colVerbrauchViaDevice.Movable = true;
            colVerbrauchViaDevice.Resizable = true;
            pTree.Columns.Add(colVerbrauchViaDevice);

            Column colZugewiesenVon = new Column();
            colZugewiesenVon.Caption = "Zugewiesen von";
            colZugewiesenVon.DataField = "ZugewiesenVon";
            colZugewiesenVon.CellStyle.AlphaBlend = 55;
            colZugewiesenVon.Width = 150;
            colZugewiesenVon.Movable = true;
            colZugewiesenVon.Resizable = true;
            pTree.Columns.Add(colZugewiesenVon);

            Column colZugewiesenAm = new Column();
            colZugewiesenAm.Caption = "Zugewiesen am";
            colZugewiesenAm.DataField = "ZugewiesenAm";
            colZugewiesenAm.CellStyle.AlphaBlend = 55;
            colZugewiesenAm.Width = 120;
            colZugewiesenAm.Movable = true;
            colZugewiesenAm.Resizable = true;
            pTree.Columns.Add(colZugewiesenAm);

            Column colBemerkung = new Column();
            colBemerkung.Name = "Bemerkung";
            colBemerkung.Caption = "Bemerkung";
            // FillAllSpace lets this last column stretch over whatever width the other columns
            // leave free. It is the only column here without a DataField.
            colBemerkung.AutoSizePolicy = ColumnAutoSizePolicy.FillAllSpace;
            colBemerkung.CellStyle.AlphaBlend = 55;
            colBemerkung.Width = 120;
            colBemerkung.Movable = true;
            colBemerkung.Resizable = true;
            pTree.Columns.Add(colBemerkung);

            #endregion
            //Rowbinding für KFZ 
            DataViewRowBinding rowBarcode = new DataViewRowBinding(_model.DataTableNameKFZ);

            // Both row bindings read their table names from _model, so a model must be injected
            // before this method runs. With the parameterless constructor and no SetModel call,
            // the lookup of the table name above throws. Rows of the KFZ table fill only the
            // vehicle column and leave the other columns empty.
            rowBarcode.CellBindings.Add(new DataViewCellBinding(colKFZ));
            pTree.RowBindings.Add(rowBarcode);

            //Binding für Barcode Verbrauch
            DataViewRowBinding rowVerbrauch = new DataViewRowBinding(_model.TableNameEinsatzDetails);
            // Consumption rows fill every column except the vehicle column, so vehicle and
            // consumption rows share one grid while each uses its own cells.
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colBezeichnung));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colInventarNummer));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colMenge));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colPreisProEinheit));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colVerbrauchsart));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colVerbrauchViaDevice));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colZugewiesenVon));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colZugewiesenAm));
            rowVerbrauch.CellBindings.Add(new DataViewCellBinding(colBemerkung));
            // For each of the two tables there is one binding for DataView items and one for
            // DataRow items, and each pair uses the same column objects.
            pTree.RowBindings.Add(rowVerbrauch);


            //Header KFZ
            DataRowRowBinding rowKFZHeader = new DataRowRowBinding(_model.DataTableNameKFZ);
            // The header binding applies to DataRow items of the KFZ table and paints them light
            // gray, so vehicle rows stand out from the consumption rows beneath them.
            rowKFZHeader.Style.BackColor = Color.LightGray;
            rowKFZHeader.CellBindings.Add(new DataRowCellBinding(colKFZ, colKFZ.DataField));
            pTree.RowBindings.Add(rowKFZHeader);


            //VErbrauchsbuchungen
            DataRowRowBinding rowVerbrauchsbuchungen = new DataRowRowBinding(_model.TableNameEinsatzDetails);
            // Each DataRowCellBinding reads the field named by its column's DataField. Changing a
            // column's DataField above therefore also changes what this binding shows.
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colBezeichnung, colBezeichnung.DataField));
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colInventarNummer, colInventarNummer.DataField));
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colMenge, colMenge.DataField));
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colPreisProEinheit, colPreisProEinheit.DataField));
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colVerbrauchsart, colVerbrauchsart.DataField));
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colVerbrauchViaDevice, colVerbrauchViaDevice.DataField));
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colZugewiesenVon, colZugewiesenVon.DataField));
            rowVerbrauchsbuchungen.CellBindings.Add(new DataRowCellBinding(colZugewiesenAm, colZugewiesenAm.DataField));
            pTree.RowBindings.Add(rowVerbrauchsbuchungen);

            // Header rows get their children through the relation named relKFZ. That relation is
            // not created here, so the data set behind the tree must provide a relation of that
            // name from the KFZ table to the consumption table.
            rowKFZHeader.ChildRelation = "relKFZ";
        }

        /// <summary>
        /// Ein neues Modell injizeiren
        /// </summary>
        /// <param name="pEinsatzDetailsModel"></param>
        public void SetModel(IEinsatzDetailsModel pEinsatzDetailsModel)
        {
            // Only the reference is swapped and the tree is not rebuilt. Call BuildTreeColumns
            // again if the new model uses other table names.
            _model = pEinsatzDetailsModel;
        }

        /// <summary>
        /// Setzt die View auf eine neu injizierte View
        /// </summary>
        /// <param name="pEinsatzDetailsView"></param>
        public void SetView(IEinsatzDetailsView pEinsatzDetailsView)
        {
            // Replaces the stored view reference only; nothing here registers the view with the
            // model as an observer.
            _view = pEinsatzDetailsView;
        }

        /// <summary>
        /// Einen Datensatz hinzufügen. 
        /// </summary>
        /// <param name="pSelectedRow"></param>
        public virtual void VerbrauchHinzufuegen(DataRow pSelectedRow) { }

        /// <summary>
        /// Verbrauch wird gelöscht 
        /// </summary>
        public virtual void VerbrauchLoeschen(DataRow pSelectedRow)
        {
            // With no selected row there is nothing to delete, so the method returns before any
            // dialog appears.
            if (pSelectedRow == null) return;

            int materialVerbrauchId;
            // The id is read from the MaterialVerbrauchId column as text. A value that is not a
            // whole number within int range, for example 3000000000, ends the method silently,
            // while 17 is passed on as 17. A row that lacks this column makes the indexer throw.
            if (!int.TryParse(pSelectedRow["MaterialVerbrauchId"].ToString(), out materialVerbrauchId)) return;

            // The user confirms before the model is touched, because deleting also reverses the
            // booking.
            DialogResult res = MessageBox.Show("Möchten Sie wirklich den bereits gebuchten Verbrauch löschen und die Buchung rückgängig machen?", "Verbrauchsbuchung löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Only Yes proceeds; No or closing the box leaves the booking unchanged.
            if (res == DialogResult.Yes)
            {
                // Without an injected model, the confirmed deletion is skipped without notice.
                // Otherwise the model deletes the record with the parsed id.
                if (_model != null) _model.VerbrauchLoeschen(materialVerbrauchId);
            }
        }
    }
}
