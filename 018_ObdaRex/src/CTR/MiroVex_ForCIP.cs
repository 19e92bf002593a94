/*
 * A VirtualTree subclass that picks a cell widget for each column by name and relays checkbox
 * clicks to its own subscribers. CreateCellWidget gives the dumb_PruefID column the checkbox
 * widget and the columns named by the INVENTARNUMMER, WARENGRUPPE, STANDORT and ABTEILUNG code
 * flags their validating widgets. Every other column gets CellWidget_Spalten. Each checkbox
 * widget's event is wired to a private handler that re-raises On_BrivazaReader_CheckChanged with
 * the same row and state.
 */
using System;
using System.Resources;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Infralution.Controls.VirtualTree;
using ObdaRex;
using ObdaRex.BLL;

namespace ObdaRex.CTR
{
    public class MiroVex_ForCIP:Infralution.Controls.VirtualTree.VirtualTree
    {
        public event BrivazaReader_RowCheckChanged On_BrivazaReader_CheckChanged;
        /// <summary>
        /// Invoked when the user changes the row sort.
        /// </summary>
        protected override void OnSortColumnChanged()
        {
            base.OnSortColumnChanged();
        }

        /// <summary>
        /// The tests run in order and the first match wins, so if two code flags map to the same
        /// column name, the earlier branch decides.
        /// </summary>
        protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
        {
            if (column.Name.Equals("dumb_PruefID"))
            {
                CellWidget_BrivazaReader_Pruefung cmp = new CellWidget_BrivazaReader_Pruefung(rowWidget, column);
                cmp.On_BrivazaReader_CheckChanged +=new CellWidget_BrivazaReader_Pruefung.BrivazaReader_RowCheckChanged(cmp_On_BrivazaReader_CheckChanged);
                return cmp;
            }
            else if (column.Name.Equals(GlobalData.Spaltenspezifikationen.GetByCodeFlag("INVENTARNUMMER").Spaltenname))
            {

                    return new CellWidget_Inventarnummer(rowWidget, column);
            }
            else if (column.Name.Equals(GlobalData.Spaltenspezifikationen.GetByCodeFlag("WARENGRUPPE").Spaltenname))
            {
                return new CellWidget_Warengruppe(rowWidget, column);
            }
            else if (column.Name.Equals(GlobalData.Spaltenspezifikationen.GetByCodeFlag("STANDORT").Spaltenname))
            {
                return new CellWidget_Standort(rowWidget, column);
            }
            else if (column.Name.Equals(GlobalData.Spaltenspezifikationen.GetByCodeFlag("ABTEILUNG").Spaltenname))
            {
                return new CellWidget_Abteilung(rowWidget, column);
            }
            else
            {

                return new CellWidget_Spalten(rowWidget, column);
            }
        }

        /// <summary>
        /// Bridges the widget's and the tree's delegate types, which share a signature but are
        /// distinct nested types; with no subscriber the click is dropped.
        /// </summary>
        private void cmp_On_BrivazaReader_CheckChanged(DataRow Row, bool is_checked)
        {
            if (On_BrivazaReader_CheckChanged != null) On_BrivazaReader_CheckChanged(Row, is_checked);
        }

        #region Delegates
        public delegate void BrivazaReader_RowCheckChanged(DataRow Row, bool is_checked);
        #endregion

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
