/*
 * Drives the consumption-review window for one mission, shown as a three-level tree of vehicles,
 * imported consumption rows and booked material consumption. Each action method takes the selected
 * DataRow and uses its table name to tell which tree level it came from. It then parses ids from
 * the row's columns and shows a VerbrauchZuweisen dialog or a confirmation box. The user's choice
 * goes to the model, which does the storing. The model and view must be set before use, through
 * the constructor or SetModel and SetView, because several methods read _model before any null
 * check; BuildTreeColumns defines the columns and bindings that link the three levels.
 */
using MiroVex.BLL;
using MiroVex.Basis.Controllers;
using MiroVex.Basis.Models;
using MiroVex.Basis.Views;
using MiroVex.CTR.UserControls;
using MiroVex.Contract;
using MiroVex.ICustom;
using ZenraVo.BLL;
using Infralution.Controls.VirtualTree;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace MiroVex.Custom.QUALARO.Controllers
{
    /// <summary>
    /// Controller for the VerbrauchDetails MDIChild
    /// </summary>
    class VerbrauchDetailsControlQUALARO : IVerbrauchDetailsController
    {
        /// <summary>
        /// Holds the data table names, the host (DAL, user rights, services) and the operations
        /// that change consumption data. Set by the two-argument constructor or by SetModel.
        /// </summary>
        IVerbrauchDetailsModel _model;
        /// <summary>
        /// Used only by Complete, which closes it after the consumption has been booked.
        /// </summary>
        IVerbrauchDetailsView _view;
        Standort _selectedKFZStandort = null;
        Standort _selectedInventarStandort = null;
        Standort _selectedAmpStandort = null;


        /// <summary>
        /// Takes the model and view together, so the controller is ready for use at once.
        /// </summary>
        internal VerbrauchDetailsControlQUALARO(IVerbrauchDetailsModel pModel, IVerbrauchDetailsView pView)
        {
            _model = pModel;
            _view = pView;
        }

        /// <summary>
        /// Leaves _model and _view null, so SetModel and SetView must be called before any action
        /// or BuildTreeColumns runs.
        /// </summary>
        internal VerbrauchDetailsControlQUALARO()
        { }

        /// <summary>
        /// Soll der Button angezeigt werden?
        /// </summary>
        public Boolean ShowBarcodeZuweisungButton
        {
            // Always false, so the view is told not to offer barcode assignment. This fits
            // BarcodeScanned below, which reports no success.
            get { return false; }
        }

        /// <summary>
        /// Verbrauch zuweisen, aus Importdaten
        /// </summary>
        /// <param name="pSelectedRow"></param>
        public void VerbrauchZuweisen(DataRow pSelectedRow)
        {
            // Only import rows can be assigned. Vehicle rows and booked rows
            // (DataTableNameMaterialVerbrauch) are ignored without a message, so a click on the wrong
            // tree level does nothing.
            if (pSelectedRow == null || pSelectedRow.Table.TableName == "KFZ"
                || pSelectedRow.Table.TableName == _model.DataTableNameMaterialVerbrauch)
                return;

            // The parsed value acts only as a check. A row whose ID is not a number stops here
            // with a message, and the later call to Zuweisen uses FahrtId instead.
            int importId;
            if (!int.TryParse(pSelectedRow["ID"].ToString(), out importId))
            {
                MessageBox.Show("Der Importdatensatz konnte nicht fehlerfrei gelesen werden. Bitte kontrollieren Sie Ihre Importdaten.",
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // bezeichnung becomes the dialog caption, so the user sees which imported item is
            // being assigned.
            string kennzeichen = pSelectedRow["KFZKennzeichen"].ToString();
            string bezeichnung = pSelectedRow["InventarBezeichnung"].ToString();
            decimal menge;
            int fahrzeugId; // KFZ-Standort
            int fahrtId;

            int inventarId;

            // FahrzeugId selects the vehicle's location (Standort), which decides which stock the
            // dialog offers. That is why the message speaks of the location.
            if (!int.TryParse(pSelectedRow["FahrzeugId"].ToString(), out fahrzeugId))
            {
                MessageBox.Show("Der Standort konnte nicht festgestellt werden! Bitte kontrollieren Sie Ihre Importdaten.",
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // FahrtId is the key later passed to _model.Zuweisen to tie the assignment to the
            // trip.
            if (!int.TryParse(pSelectedRow["FahrtId"].ToString(), out fahrtId))
            {
                MessageBox.Show("Das Fahrzeug konnte nicht festgestellt werden! Bitte kontrollieren Sie Ihre Importdaten.",
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Built with the model's DAL and the host's user rights, so the stock queries below
            // run with the current user's permissions.
            InventarDB inventarDB = new InventarDB(_model.DAL, _model.Host.UserRights);
            // The result of TryParse is ignored here, so inventarId stays 0 when InventarId is empty or
            // not a number. In that case getInventar is asked for id 0.
            int.TryParse(pSelectedRow["InventarId"].ToString(), out inventarId);

            // wg stays null when no inventory item is found for inventarId. The list below is then
            // requested without a Warengruppe.
            int? wg = null;
                
            // Dirty: Inventarbestand on Standorte beruhen auf der Basis der Warengruppe, welche aber nicht bekannt ist
            if (inventarDB != null)
            {
                // Looks up the imported item only to learn its Warengruppe, which narrows the
                // stock list below to that group.
                Inventar inv = inventarDB.getInventar(inventarId);
                if (inv != null)
                    wg = inv.Warengruppe.ID;
            }

            // Resolves fahrzeugId against the locations the current user is allowed to see,
            // through the host's inventory.
            Standort standort = _model.Host.GetInvent().Standorte.Values_Berechtigt(_model.Host.UserRights).Get(fahrzeugId);
            
            // Turns the location into the id string that GetInventarOnStandorteEx expects for its
            // query.
            string StandortIds = MiroVex.BLL.Helper.GetStandortIds(standort);

            List<InventarStandortEx> liste = null;
            if (inventarDB != null)
                liste = inventarDB.GetInventarOnStandorteEx(StandortIds, wg);

            // The using block disposes the dialog once it is closed, whatever the result.
            using (VerbrauchZuweisen verbrauchZuweisen = new VerbrauchZuweisen())
            {
                verbrauchZuweisen.Caption = bezeichnung;

                // Verbrauchsart and quantity are preset from the import row, so the user only
                // needs to confirm or correct them.
                verbrauchZuweisen.Verbrauchsart = pSelectedRow["Verbrauchsart"].ToString();
                // The cast drops the fraction, so a quantity of 2.7 is shown as 2. If parsing
                // fails, Menge keeps the dialog's own default.
                if (decimal.TryParse(pSelectedRow["Verbrauchsmenge"].ToString(), out menge))
                    verbrauchZuweisen.Menge = (int)menge;

                // Hands the stock list and the vehicle location to the dialog, where the user
                // picks the inventory item and the location it is taken from.
                verbrauchZuweisen.SetInventarStandortList(liste, standort);

                // Only OK leads to an assignment. The model receives fahrtId together with the
                // item, location, quantity and type chosen in the dialog.
                if (verbrauchZuweisen.ShowDialog() == DialogResult.OK)
                {
                    if (_model != null)
                        _model.Zuweisen(fahrtId, verbrauchZuweisen.InventarId, verbrauchZuweisen.StandortId, verbrauchZuweisen.Menge, verbrauchZuweisen.Verbrauchsart);
                }
            }
        }

        /// <summary>
        /// Verbrauchszuweisung aufheben
        /// </summary>
        /// <param name="pSelectedRow"></param>
        public void VerbrauchZuweisungAufheben(DataRow pSelectedRow)
        {
            // Vehicle rows and import rows are skipped, so only booked consumption rows can have
            // their assignment removed.
            if (pSelectedRow == null || pSelectedRow.Table.TableName == "KFZ" || pSelectedRow.Table.TableName == "ImportVerbrauchDetailQUALARO")
                return;

            // The -1 start value is overwritten by TryParse either way; only the parse result
            // decides whether the method goes on.
            int materialVerbrauchId = -1;

            // MaterialVerbrauchId identifies the booked row; the row's ID is not used here.
            if (!int.TryParse(pSelectedRow["MaterialVerbrauchId"].ToString(), out materialVerbrauchId))
            {
                MessageBox.Show("Die DatensatzId konnte nicht festgestellt werden.",
                                "Hinweis! Fehlerhafter Datensatz.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The removal happens only after an explicit Yes; No or closing the box leaves the
            // data unchanged.
            if (MessageBox.Show("Wollen Sie die Zuweisung wirklich löschen?", "Zuweisung löschen",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (_model != null)
                    _model.ZuweisungLoeschen(materialVerbrauchId);
            }
        }

        /// <summary>
        /// Zuweisung bearbeiten
        /// </summary>
        /// <param name="pselectedRow"></param>
        public void ZuweisungAendern(DataRow pselectedRow)
        {
        }

        /// <summary>
        /// Verbrauch für das Fahrzeug zuweisen/hinzufügen
        /// </summary>
        /// <param name="pSelectedRow">VerbrauchsDaten</param>
        public void VerbrauchHinzufuegen(DataRow pSelectedRow)
        {
            // Only import rows are excluded, so both vehicle rows and booked rows can start adding
            // a new consumption entry.
            if (pSelectedRow == null || pSelectedRow.Table.TableName == _model.DataTableNameImportdaten)
                return;

            int fvId;
            // The vehicle id is needed to find the location whose stock is offered. Without it the
            // method stops with a message.
            if (!int.TryParse(pSelectedRow["FahrzeugId"].ToString(), out fvId))
            {
                MessageBox.Show("Das Fahrzeug wurde nicht im Datenbestand von ZenraVo gefunden! Bitte kontrollieren Sie Ihre Importdaten.",
                                "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int pos;
            // The TryParse result is ignored, so pos stays 0 when Id is empty or not a number. pos
            // is passed as the first argument to _model.VerbrauchHinzufuegen.
            int.TryParse(pSelectedRow["Id"].ToString(), out pos);

            string kennzeichen = pSelectedRow["KFZKennzeichen"].ToString();

            // Same lookup as in VerbrauchZuweisen: the vehicle's location among those the current
            // user may see.
            Standort standort = _model.Host.GetInvent().Standorte.Values_Berechtigt(_model.Host.UserRights).Get(fvId);
            string StandortIds = MiroVex.BLL.Helper.GetStandortIds(standort);

            // Here the DAL is taken from the host rather than from the model.
            InventarDB inventarDB = new InventarDB(_model.Host.DAL, _model.Host.UserRights);
            List<InventarStandortEx> liste = null;

            // A null Warengruppe is passed because no imported item is known here, so the list is
            // not narrowed to one group.
            if (inventarDB != null)
                liste = inventarDB.GetInventarOnStandorteEx(StandortIds, null);

            using (VerbrauchZuweisen verbrauchZuweisen = new VerbrauchZuweisen())
            {
                // The caption shows the vehicle's licence plate. Quantity and type are not preset,
                // so the dialog starts with its own defaults.
                verbrauchZuweisen.Caption = kennzeichen;
                verbrauchZuweisen.SetInventarStandortList(liste, standort);



                // On OK, the model adds a new consumption entry with pos and the dialog's chosen
                // item, location, quantity and type.
                if (verbrauchZuweisen.ShowDialog() == DialogResult.OK)
                {
                    if (_model != null)
                        _model.VerbrauchHinzufuegen(pos, verbrauchZuweisen.InventarId,
                                                    verbrauchZuweisen.StandortId, verbrauchZuweisen.Menge, verbrauchZuweisen.Verbrauchsart);
                }
            }
        }

        /// <summary>
        /// Verbrauchsdaten löschen
        /// </summary>
        /// <param name="pSelectedRow"></param>
        public void VerbrauchLoeschen(DataRow pSelectedRow)
        {
            // Vehicle rows and import rows are skipped, so deletion only runs for the remaining
            // tree level, the booked consumption, whose own id is MaterialVerbrauchId (its ID is the mission's).
            if (pSelectedRow == null || pSelectedRow.Table.TableName == "KFZ" ||
                pSelectedRow.Table.TableName == "ImportVerbrauchDetailQUALARO")
                return;

            // Despite its name, importId receives the booked row's MaterialVerbrauchId, which
            // _model.VerbrauchLoeschen takes as its key.
            int importId = 0;

            // A booked row without a numeric MaterialVerbrauchId cannot be deleted, so the method
            // stops with a message.
            if (!int.TryParse(pSelectedRow["MaterialVerbrauchId"].ToString(), out importId))
            {
                MessageBox.Show("Die DatensatzId konnte nicht festgestellt werden.",
                                "Hinweis! Fehlerhafter Datensatz.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Deletion runs only after the user answers Yes.
            if (MessageBox.Show("Wollen Sie die Zuweisung wirklich löschen?", "Zuweisung löschen",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (_model != null)
                    _model.VerbrauchLoeschen(importId);
            }
        }


        /// <summary>
        /// Einsatz als abgeschlossen markieren
        /// </summary>
        public void Complete()
        {
            // The status flag is compared with the enum name of Completed. A mission that is
            // already completed shows a stop message and nothing is booked again.
            if (_model.EinsatzDetails.StatusFlag == CodeFlags.EinsatzStatus.Completed.ToString())
            {
                MessageBox.Show(
                    String.Format("Der Einsatz '{0}' wurde bereits abgeschlossen!", _model.EinsatzDetails.EinsatzNo),
                    "Einsatz abschließen",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            // Completing books the consumption data, so it runs only after an explicit Yes.
            if (MessageBox.Show("Möchten Sie die Überprüfung jetzt abschließen und die Verbrauchsdaten buchen?",
                                "Einsatz abschließen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // If _model.Complete throws, its message is shown and the method returns. The
                // overview is then not refreshed and the windows stay open, so the user can
                // correct the data and try again.
                try
                {
                    if (_model != null)
                        _model.Complete();

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // The missions overview is found through the host's service container. If no
                // IEinsaetze service is registered, the refresh is skipped.
                IEinsaetze iTrEinsaetze = (IEinsaetze)_model.Host.ServiceContainer.GetService(typeof(IEinsaetze));
                if (iTrEinsaetze != null)
                    iTrEinsaetze.RefreshOverview();

                // After booking, this window closes. The mission's detail window is then looked up
                // by the key "ED#" plus EinsatzNo (mission 1234 gives "ED#1234") and closed if it
                // is open.
                _view.Close();
                WeifenLuo.WinFormsUI.Docking.DockContent dc = _model.Host.getContent("ED#" + _model.EinsatzDetails.EinsatzNo);
                if (dc != null)
                    dc.Close();
            }
        }

        /// <summary>
        /// Barcodezuweisung für das übergebene Standort starten
        /// </summary>
        /// <param name="pFuerStandort">für diesen Standort</param>
        public void StartBarcodeZuweisung(Standort pFuerStandort)
        {

        }
        /// <summary>
        /// Barcode/Transponder-Code entgegen nehmen
        /// </summary>
        /// <param name="pBarcode">Barcode/Transponder-Code</param>
        /// <param name="pMessage">Rückgabe-Message</param>
        /// <param name="pSelectedKFZStandort"></param>
        /// <param name="pSelectedStandort"></param>
        /// <param name="pSelectedStandortAmp"></param>
        /// <returns>Erfolg?</returns>
        public bool BarcodeScanned(string pBarcode, out string pMessage, out Standort pSelectedKFZStandort, out Standort pSelectedStandort, out Standort pSelectedStandortAmp)
        {
            // Every out parameter must be set before returning. The empty message, null locations
            // and false tell the caller that the scan selected nothing.
            pMessage = string.Empty;
            pSelectedKFZStandort = null;
            pSelectedStandort = null;
            pSelectedStandortAmp = null;
            return false;
        }
        /// <summary>
        /// Model setzen
        /// </summary>
        /// <param name="pVerbrauchDetails"></param>
        public void SetModel(IVerbrauchDetailsModel pVerbrauchDetails)
        {
            // Replaces the model used by all later actions and by BuildTreeColumns.
            _model = pVerbrauchDetails;
        }

        /// <summary>
        /// View setzen
        /// </summary>
        /// <param name="pViewDetails"></param>
        public void SetView(IVerbrauchDetailsView pViewDetails)
        {
            // Replaces the view; Complete closes whichever view is set at that time.
            _view = pViewDetails;
        }

        /// <summary>
        /// VirtualTree Spalten erstellen
        /// </summary>
        /// <param name="pTree"></param>
        public void BuildTreeColumns(ZenraVo.CTR.VirtualTree pTree)
        {
            // Clearing columns and row bindings first lets the method run again on the same tree
            // without adding duplicate columns or bindings.
            if (pTree.Columns.Count > 0)
                pTree.Columns.Clear();

            pTree.RowBindings.Clear();

            // Every column gets the same alpha blend and is movable and resizable; only caption,
            // data field and width differ.
            Column colKfz = new Column();
            colKfz.Caption = "Fahrzeug";
            colKfz.DataField = "KFZKennzeichen";
            colKfz.CellStyle.AlphaBlend = 55;
            colKfz.Width = 180;
            colKfz.Movable = true;
            colKfz.Resizable = true;
            pTree.Columns.Add(colKfz);

            Column colBez = new Column();
            colBez.Caption = "Bezeichnung";
            colBez.DataField = "InventarBezeichnung";
            colBez.CellStyle.AlphaBlend = 55;
            colBez.Width = 200;
            colBez.Movable = true;
            colBez.Resizable = true;
            pTree.Columns.Add(colBez);

            Column colInv = new Column();
            colInv.Caption = "Inventarnummer";
            colInv.DataField = "InventarNummer";
            colInv.CellStyle.AlphaBlend = 55;
            colInv.Width = 100;
            colInv.Movable = true;
            colInv.Resizable = true;
            pTree.Columns.Add(colInv);

            // Only this column and the Verbrauchsart column also get a Name besides their
            // DataField.
            Column colMng = new Column();
            colMng.Caption = "Verbrauchte Menge";
            colMng.DataField = "VerbrauchsMenge";
            colMng.Name = "VerbrauchsMenge";
            colMng.CellStyle.AlphaBlend = 55;
            colMng.Width = 150;
            colMng.Movable = true;
            colMng.Resizable = true;
            pTree.Columns.Add(colMng);

            Column colVerbrauchsart = new Column();
            colVerbrauchsart.Caption = "Verbrauchsart";
            colVerbrauchsart.DataField = "Verbrauchsart";
            colVerbrauchsart.Name = "Verbrauchsart";
            colVerbrauchsart.CellStyle.AlphaBlend = 55;
            colVerbrauchsart.Width = 150;
            colVerbrauchsart.Movable = true;
            colVerbrauchsart.Resizable = true;
            pTree.Columns.Add(colVerbrauchsart);

            Column colPreis = new Column();
            colPreis.Caption = "Preis/Einheit";
            colPreis.DataField = "PreisEinheit";
            colPreis.CellStyle.AlphaBlend = 55;
            colPreis.Width = 100;
            colPreis.Movable = true;
            colPreis.Resizable = true;
            pTree.Columns.Add(colPreis);

            Column colStandort = new Column();
            colStandort.Caption = "Standort";
            colStandort.DataField = "InventarStandort";
            colStandort.CellStyle.AlphaBlend = 55;
            colStandort.Width = 220;
            colStandort.Movable = true;
            colStandort.Resizable = true;
            pTree.Columns.Add(colStandort);

            Column colZugewiesenAm = new Column();
            colZugewiesenAm.Caption = "Zugewiesen am";
            colZugewiesenAm.DataField = "ZugewiesenAm";
            colZugewiesenAm.CellStyle.AlphaBlend = 55;
            colZugewiesenAm.Width = 120;
            colZugewiesenAm.Movable = true;
            colZugewiesenAm.Resizable = true;
            pTree.Columns.Add(colZugewiesenAm);

            Column colZugewiesenVon = new Column();
            colZugewiesenVon.Caption = "Zugewiesen von";
            colZugewiesenVon.DataField = "ZugewiesenVon";
            colZugewiesenVon.CellStyle.AlphaBlend = 55;
            colZugewiesenVon.Width = 150;
            colZugewiesenVon.Movable = true;
            colZugewiesenVon.Resizable = true;
            pTree.Columns.Add(colZugewiesenVon);

            Column colHinweis = new Column();
            colHinweis.Caption = "Hinweis";
            colHinweis.DataField = "ImportHinweis";
            colHinweis.CellStyle.AlphaBlend = 55;
            colHinweis.Width = 200;
            colHinweis.Movable = true;
            colHinweis.Resizable = true;
            pTree.Columns.Add(colHinweis);

            // KFZ-Ebene
            DataViewRowBinding kfzBinding = new DataViewRowBinding(_model.DataTableNameKFZ);
            kfzBinding.CellBindings.Add(new DataViewCellBinding(colKfz));
            pTree.RowBindings.Add(kfzBinding);

            // ImportDaten-Ebene
            DataViewRowBinding dataBinding = new DataViewRowBinding(_model.DataTableNameImportdaten);
            dataBinding.CellBindings.Add(new DataViewCellBinding(colBez));
            dataBinding.CellBindings.Add(new DataViewCellBinding(colInv));
            dataBinding.CellBindings.Add(new DataViewCellBinding(colMng));
            dataBinding.CellBindings.Add(new DataViewCellBinding(colVerbrauchsart));
            dataBinding.CellBindings.Add(new DataViewCellBinding(colPreis));
            dataBinding.CellBindings.Add(new DataViewCellBinding(colHinweis));
            pTree.RowBindings.Add(dataBinding);

            // Kfz-Ebene
            DataRowRowBinding kfzRowBinding = new DataRowRowBinding(_model.DataTableNameKFZ, null, null);
            // Vehicle rows get a light gray background, booked rows below a light blue one, so the
            // three levels can be told apart.
            kfzRowBinding.Style.BackColor = Color.LightGray;
            kfzRowBinding.CellBindings.Add(new DataRowCellBinding(colKfz, "KFZKennzeichen"));
            pTree.RowBindings.Add(kfzRowBinding);

            // ImportDaten-Ebene
            DataRowRowBinding importRowBinding = new DataRowRowBinding(_model.DataTableNameImportdaten, null, null);
            importRowBinding.CellBindings.Add(new DataRowCellBinding(colBez, "InventarBezeichnung"));
            importRowBinding.CellBindings.Add(new DataRowCellBinding(colInv, "InventarNummer"));
            importRowBinding.CellBindings.Add(new DataRowCellBinding(colMng, "VerbrauchsMenge"));
            importRowBinding.CellBindings.Add(new DataRowCellBinding(colVerbrauchsart, "Verbrauchsart"));
            importRowBinding.CellBindings.Add(new DataRowCellBinding(colHinweis, "ImportHinweis"));
            pTree.RowBindings.Add(importRowBinding);

            // MaterialVerbrauch-Ebene
            DataRowRowBinding materialVerbrauchRowBinding = new DataRowRowBinding(_model.DataTableNameMaterialVerbrauch, null, null);
            materialVerbrauchRowBinding.Style.BackColor = Color.LightBlue;
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colBez, "InventarBezeichnung"));
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colInv, "InventarNummer"));
            // Booked rows read "Verbrauchsmenge" while import rows read "VerbrauchsMenge", so each
            // binding's field name must match its own table's column exactly.
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colMng, "Verbrauchsmenge"));
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colVerbrauchsart, "Verbrauchsart"));
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colPreis, "PreisEinheit"));
            // Only booked rows fill the Standort, Zugewiesen am and Zugewiesen von columns, since
            // the location and who assigned it are known only after an assignment.
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colStandort, "StandortName"));
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colZugewiesenAm, "ZugewiesenAm"));
            materialVerbrauchRowBinding.CellBindings.Add(new DataRowCellBinding(colZugewiesenVon, "ZugewiesenVon"));
            pTree.RowBindings.Add(materialVerbrauchRowBinding);


            // These relation names build the hierarchy: relKFZ links vehicle rows to their import
            // rows, and relVerbrauch links import rows to their booked consumption. They must
            // match the relation names in the model's data set, or the child levels stay empty.
            kfzRowBinding.ChildRelation = "relKFZ";
            dataBinding.ParentRelation = "relKFZ";
            dataBinding.ChildRelation = "relVerbrauch";
            materialVerbrauchRowBinding.ParentRelation = "relVerbrauch";
        }
    }
}
