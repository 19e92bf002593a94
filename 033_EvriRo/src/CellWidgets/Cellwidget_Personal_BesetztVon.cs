/*
 * Supplies the display text for a cell whose row is bound to a DataRow. For a row of
 * TBL_PLANSTELLEN it lists the distinct, non-blank "Name" values from the DataSet's table at index
 * 1 whose "ID" equals this row's "ID", joined with ", ". For any other row, or when nothing
 * matches, it uses the base cell text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infralution.Controls.VirtualTree;

namespace EvriRo.CellWidgets
{
    class Cellwidget_Personal_BesetztVon : Infralution.Controls.VirtualTree.CellWidget
    {
        /// <summary>
        /// Kept from the constructor so the Text property can reach the row's bound item.
        /// </summary>
        Infralution.Controls.VirtualTree.RowWidget rowWidget;
        public Cellwidget_Personal_BesetztVon(Infralution.Controls.VirtualTree.RowWidget rowWidget, Infralution.Controls.VirtualTree.Column column)
            : base(rowWidget, column)
        {
            this.rowWidget = rowWidget;
        }



        protected override string Text
        {
            get
            {
                if (rowWidget.Row.Item != null)
                {
                    System.Data.DataRow drPersonalDetailCurrent = (System.Data.DataRow)rowWidget.Row.Item;
                    // The table name check ignores case, because both sides are compared in upper
                    // case.
                    if (drPersonalDetailCurrent.Table.TableName.ToUpper().Equals("TBL_PLANSTELLEN"))
                    {
                        // The ID is converted through its string form, so a DBNull or non-numeric
                        // ID makes Convert.ToInt32 throw.
                        int planstellenID = Convert.ToInt32(drPersonalDetailCurrent["ID"].ToString());

                        if (drPersonalDetailCurrent.Table.DataSet.Tables.Contains("TBL_FUNKTIONEN"))
                        {
                            // The filter compares the ID column with this row's ID, for example
                            // "ID =42", and reads from the table at index 1 of the DataSet.
                            System.Data.DataRow[] drRows = drPersonalDetailCurrent.Table.DataSet.Tables[1].Select("ID =" + planstellenID);
                            if (drRows.Length > 0)
                            {
                                System.Text.StringBuilder sbOutput = new System.Text.StringBuilder();
                                System.Collections.Generic.List<string> lPlanstellen = new List<string>();
                                foreach (System.Data.DataRow drRow in drRows)
                                {
                                    if (drRow["Name"] != DBNull.Value)
                                    {
                                        if (drRow["Name"].ToString().Trim().Length > 0)
                                        {
                                            // The list holds the names already written, so a name
                                            // found on several matching rows appears once, in the
                                            // order first seen.
                                            if (!lPlanstellen.Contains(drRow["Name"].ToString()))
                                            {
                                                sbOutput.Append(", " + drRow["Name"].ToString());
                                                lPlanstellen.Add(drRow["Name"].ToString());
                                            }
                                        }
                                    }

                                }
                                string sReturn = null;
                                // Example: names "A", DBNull, "A", "B" build ", A, B", and
                                // removing the first two characters gives "A, B". If every
                                // matching name is DBNull or blank, the property returns null, not
                                // the base text.
                                if (sbOutput.ToString().Length > 0)
                                {
                                    sReturn = sbOutput.ToString().Remove(0, 2);
                                }
                                return sReturn;
                            }
                            else
                            return base.Text;
                        }
                        else
                            return base.Text;
                    }
                    else return base.Text;
                }
                else return base.Text;
            }
            
        }
    }
}
