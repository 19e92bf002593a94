/*
 * Sets up a virtual tree grid to show "Einsaetze" records in eight fixed columns, then attaches
 * two row bindings. One binding covers data view rows and the other maps each column to a named
 * data row field. Both bindings reuse the same column objects, so the columns must exist before
 * either binding is built. The whole setup runs between SuspendLayout and ResumeLayout. Update
 * does nothing here, and both methods are virtual so a subclass can replace them.
 */
using System.Drawing;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using MiroVex.Basis.Models;

namespace MiroVex.Basis.Views
{
    public class VerbrauchView : IVerbrauchView
    {
        /// <summary>
        /// Clearing the columns and row bindings first means each call replaces the earlier layout
        /// instead of adding a second set of columns and bindings.
        /// </summary>
        public virtual void BuildTreeColumns(ZenraVo.CTR.VirtualTree pTree)
        {
            pTree.Columns.Clear();
            pTree.RowBindings.Clear();
            // Held until ResumeLayout at the end, so the tree lays out once after all columns and
            // bindings are in place rather than after each Add.
            pTree.SuspendLayout();

            // All eight columns are created up front because the same instances are passed to both
            // the view binding and the row binding below.
            Column _column_EinsatzNr = new Column();
            Column _column_EinsatzDat = new Column();
            Column _column_EinsatzVon = new Column();
            Column _column_EinsatzBis = new Column();
            Column _column_EinsatzDAUER = new Column();
            Column _column_EinsatzStatus = new Column();
            Column _column_EinsatzBN = new Column();
            Column _column_EinsatzUNDATE = new Column();

            // Every column gets AlphaBlend 55, width 120, and is movable and resizable. Only Name,
            // alignment and back color vary, and the order of Add calls sets the left-to-right
            // column order.
            _column_EinsatzNr.Caption = "Einsatznummer";
            _column_EinsatzNr.CellStyle.AlphaBlend = 55;
            _column_EinsatzNr.Width = 120;
            _column_EinsatzNr.Movable = true;
            _column_EinsatzNr.Resizable = true;
            pTree.Columns.Add(_column_EinsatzNr);

            _column_EinsatzDat.Caption = "Einsatzdatum";
            _column_EinsatzDat.CellStyle.AlphaBlend = 55;
            _column_EinsatzDat.Width = 120;
            _column_EinsatzDat.Movable = true;
            _column_EinsatzDat.Resizable = true;
            pTree.Columns.Add(_column_EinsatzDat);

            // Only the Von, Bis, Dauer and Status columns get a Name; the other four are left
            // unnamed.
            _column_EinsatzVon.Name = "VON";
            _column_EinsatzVon.Caption = "Von";
            _column_EinsatzVon.CellStyle.AlphaBlend = 55;
            _column_EinsatzVon.Width = 120;
            _column_EinsatzVon.Movable = true;
            _column_EinsatzVon.Resizable = true;
            pTree.Columns.Add(_column_EinsatzVon);

            _column_EinsatzBis.Name = "BIS";
            _column_EinsatzBis.Caption = "Bis";
            _column_EinsatzBis.CellStyle.AlphaBlend = 55;
            _column_EinsatzBis.Width = 120;
            _column_EinsatzBis.Movable = true;
            _column_EinsatzBis.Resizable = true;
            pTree.Columns.Add(_column_EinsatzBis);

            // The column Name "EinsatzDAUER" is not the bound field name, which is "DAUER" further
            // down. No format is set here, so the hh:mm in the caption depends on what that field
            // already holds.
            _column_EinsatzDAUER.Name = "EinsatzDAUER";
            _column_EinsatzDAUER.Caption = "Dauer (hh:mm)";
            _column_EinsatzDAUER.CellStyle.AlphaBlend = 55;
            _column_EinsatzDAUER.Width = 120;
            _column_EinsatzDAUER.Movable = true;
            _column_EinsatzDAUER.Resizable = true;
            _column_EinsatzDAUER.CellStyle.HorzAlignment = StringAlignment.Center;
            pTree.Columns.Add(_column_EinsatzDAUER);

            _column_EinsatzStatus.Caption = "Status";
            _column_EinsatzStatus.Name = "Status";
            _column_EinsatzStatus.CellStyle.AlphaBlend = 55;
            _column_EinsatzStatus.Width = 120;
            _column_EinsatzStatus.Movable = true;
            _column_EinsatzStatus.Resizable = true;
            pTree.Columns.Add(_column_EinsatzStatus);

            _column_EinsatzBN.Caption = "Benutzername";
            // The user name column and the acceptance date column are the only two with a light
            // blue background.
            _column_EinsatzBN.CellStyle.BackColor = Color.LightBlue;
            _column_EinsatzBN.CellStyle.AlphaBlend = 55;
            _column_EinsatzBN.Width = 120;
            _column_EinsatzBN.Movable = true;
            _column_EinsatzBN.Resizable = true;
            pTree.Columns.Add(_column_EinsatzBN);

            _column_EinsatzUNDATE.Caption = "Übernahmedatum";
            _column_EinsatzUNDATE.CellStyle.BackColor = Color.LightBlue;
            _column_EinsatzUNDATE.CellStyle.AlphaBlend = 55;
            _column_EinsatzUNDATE.Width = 120;
            _column_EinsatzUNDATE.Movable = true;
            _column_EinsatzUNDATE.Resizable = true;
            pTree.Columns.Add(_column_EinsatzUNDATE);


            // Create a binding for the data view rows
            DataViewRowBinding _rowBinding = new DataViewRowBinding("Einsaetze");

            // Bind the columns we created to the data
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzNr));
            // The view cell bindings take only the column, while the row cell bindings below also
            // name a source field.
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzDat));
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzVon));
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzBis));
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzDAUER));
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzStatus));
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzBN));
            _rowBinding.CellBindings.Add(new DataViewCellBinding(_column_EinsatzUNDATE));

            pTree.RowBindings.Add(_rowBinding);

            // Create a binding to the individual data rows
            DataRowRowBinding _datarow = new DataRowRowBinding("Einsaetze", null, null);

            // Bind the columns to the row fields
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzNr, "Einsatznummer"));
            // Each string must match a field name in the bound rows; for example, the
            // "Übernahmedatum" column reads the field "AcceptDate".
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzDat, "Einsatzdatum"));
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzVon, "VON"));
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzBis, "BIS"));
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzDAUER, "DAUER"));
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzStatus, "Status"));
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzBN, "Benutzername"));
            _datarow.CellBindings.Add(new DataRowCellBinding(_column_EinsatzUNDATE, "AcceptDate"));

            // Add to the row bindings
            pTree.RowBindings.Add(_datarow);


            // Closes the SuspendLayout call made before the columns were built.
            pTree.ResumeLayout();
        }

        /// <summary>
        /// The body is empty, so a model passed to this base view changes nothing on screen unless
        /// a subclass overrides Update.
        /// </summary>
        public virtual void Update(IVerbrauchModel pModel) {}
    }
}
