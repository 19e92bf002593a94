/*
 * Replaces a tree cell's text with a fixed German cancellation notice when the row's
 * VerbrauchStorniert column parses as true. Otherwise the cell keeps the base text.
 */
using System;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using System.Data;
using MiroVex.BLL.Einsatz;

namespace MiroVex.CTR.VirtualTree
{
    public class CellWidgetEinsatzDetailBemerkung : CellWidget
    {
        /// <summary>
        /// The row bound to this cell is cast once in the constructor, so a row item that is not a
        /// DataRow makes construction throw.
        /// </summary>
        DataRow oDR;

        public CellWidgetEinsatzDetailBemerkung(RowWidget oRowWidget, Column oColumn)
            : base(oRowWidget, oColumn)
        {
            oDR = (DataRow)Row.Item;

        }

        protected override String Text
        {
            get
            {
                // Tables without a VerbrauchStorniert column never show the notice and fall
                // through to the unchanged base text.
                if (oDR.Table.Columns.Contains("VerbrauchStorniert"))
                {
                    bool storniert = false;
                    // A null or unparsable value leaves storniert false, so the entry counts as not
                    // cancelled.
                    bool.TryParse(oDR["VerbrauchStorniert"].ToString(), out storniert);
                    
                    if (storniert)
                        return "Dieser Verbrauch wurde nachträglich storniert.";
                    else
                        return base.Text;
                }
                else
                {
                    return base.Text;
                }
            }
        }

    }
}
