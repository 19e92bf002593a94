/*
 * Base for builders that create VirtualTree columns bound to DataRow fields.
 * getDictionaryFeldIdMaskIdToFeldName uses the data access object given to the constructor to load
 * a map from "fieldId;maskId" keys to display names. createColumn_FeldDef uses that map to caption
 * a column whose name is such a key and returns the column for the caller to place. addColumn
 * builds a column from explicit settings and adds it to the given tree. Both methods attach a
 * DataRowCellBinding for the column to the supplied row binding or bindings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZenraVo.DAL;
using System.Drawing;
using Infralution.Controls.VirtualTree;


namespace ZenraVo.CTR
{
	public abstract class VirtualTreeBuilder
	{
		/// <summary>
		/// Used only to run the field-name query.
		/// </summary>
		DataAccessSQLClient mDAL;
		
		
		public VirtualTreeBuilder(DataAccessSQLClient pDAL)
		{
			mDAL = pDAL;
		}

		protected Dictionary<string,string> getDictionaryFeldIdMaskIdToFeldName()
		{
			Dictionary<string,string> dicFeldIdMaskIdToFeldName = new Dictionary<string,string>();
            DataAccessParameterCollection eParamColl = new DataAccessParameterCollection();
            // The query has no parameters and no filter, so it reads every pairing of mask and
            // field definition.
            string sql = @"SELECT TBL_MASKEN_FELDER.FeldDefinitionenID, TBL_MASKEN_FELDER.MaskenID, TBL_FELDDEFINITIONEN.Name FROM TBL_MASKEN_FELDER INNER JOIN TBL_FELDDEFINITIONEN ON TBL_MASKEN_FELDER.FeldDefinitionenID = TBL_FELDDEFINITIONEN.ID ";

            DataTable dtFeldDef = mDAL.getDataTable(sql, eParamColl);
			foreach (DataRow row in dtFeldDef.Rows)
			{
				string sFeldDefId = row["FeldDefinitionenID"].ToString();
				string sMaskenId = row["MaskenID"].ToString();
				string sFeldName = row["Name"].ToString();
				// For example, field definition 12 on mask 3 becomes the key "12;3". A repeated
				// pair overwrites the earlier name instead of throwing, because the indexer
				// assigns.
				string sFeldIdMaskId = sFeldDefId + ";" + sMaskenId;
				dicFeldIdMaskIdToFeldName[sFeldIdMaskId] = sFeldName;
			}
			return dicFeldIdMaskIdToFeldName;
		}



		protected Column createColumn_FeldDef(ZenraVo.BLL.ColumnDefinition pColDef, DataRowRowBinding pDataRowRowBinding_TBL, Dictionary<string, string> pDicFeldIdMaskIdToFeldName)
		{
			string sColDefName = pColDef.ColumnName;
			// Returns null when the name is missing, has no semicolon, or is not a key in the map,
			// so callers must check for null.
			if (sColDefName == null || !sColDefName.Contains(";") || !pDicFeldIdMaskIdToFeldName.ContainsKey(sColDefName))
			{
				return null;
			}
			else
			{
				string name2show = pDicFeldIdMaskIdToFeldName[sColDefName];
				Column column = new Column();
				column.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
				column.Caption = name2show;
				// The key itself becomes DataField and Name, not the display name, so the bound
				// DataRow needs a column named like "12;3".
				column.DataField = pColDef.ColumnName;
				column.Name = column.DataField;
				column.Width = pColDef.Width;
				column.Sortable = false;
				column.Resizable = true;
				column.CellStyle.AlphaBlend = 55;
				column.Movable = true;
				// add sortable Columns
				column.Sortable = true;
				column.HeaderStyle.HorzAlignment = StringAlignment.Near;
				DataRowCellBinding drCB = new DataRowCellBinding();
				drCB.Column = column;
				drCB.Field = column.DataField;
				drCB.LookupField = null;
				// The column is bound here but not added to any tree's Columns.
				pDataRowRowBinding_TBL.CellBindings.Add(drCB);
				return column;
			}
		}


		/// <summary>
		/// Builds one column and binds it to up to two row bindings, sharing a single cell binding;
		/// either binding may be null. The column is added to the given tree.
		/// </summary>
		protected void addColumn(VirtualTree oVirtualTree, string sCaption, string sDataField, int nWidth, bool fMovable, bool fSortable, System.Nullable<Color> oBackColor, ColumnAutoSizePolicy oPolicy, DataRowRowBinding oRowBind1, DataRowRowBinding oRowBind2)
		{     
            Column oColumn = new Column();
		    oColumn.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            oColumn.Caption = sCaption;
            oColumn.DataField = sDataField;
            oColumn.Name = sDataField;
            // A null color leaves the cell style's default back color.
            if (oBackColor!=null)
                oColumn.CellStyle.BackColor = oBackColor.Value;
            oColumn.CellStyle.AlphaBlend = 55;
            oColumn.Width = nWidth;
            oColumn.Movable = fMovable;
            oColumn.Sortable = fSortable;
            oColumn.Resizable = true;
            oColumn.HeaderStyle.HorzAlignment = StringAlignment.Near;            
            oVirtualTree.Columns.Add(oColumn);
            DataRowCellBinding oCellBind = new DataRowCellBinding();
            oCellBind.Column = oColumn;
            oCellBind.Field = oColumn.DataField;
            oCellBind.LookupField = null;
            if (oRowBind1!=null)
                oRowBind1.CellBindings.Add(oCellBind);
            if (oRowBind2 != null)
                oRowBind2.CellBindings.Add(oCellBind);
        }
	}
}
