/*
 * Builds the columns and row bindings of an inventory grid for four layouts: grouped by item and
 * location, an older item and location layout, items with their inspections, and stock quantities
 * per location. Every builder runs the same sequence. It clears the grid, creates a view binding
 * and a row binding for the item table and for one detail table, and adds columns either in a
 * fixed default order or in the order of the saved definitions. It then links the two row bindings
 * through a named relation, adds the bindings, sets Tag and MainColumn, and only after that
 * reports unrecognised column names by throwing VirtualTreeBuilderException.
 */
using System;
using System.Collections.Generic;
using ZenraVo.BLL;
using Infralution.Controls.VirtualTree;


namespace ZenraVo.CTR
{
    /// <summary>
    /// Stellt den TreeView für die Anzeige der InventarFachlogik zusammen.
    /// </summary>
    public partial class VirtualTreeBuilderInventar : VirtualTreeBuilder
    {

        #region virtuelle Funktionen

        /// <summary>
        /// Setzt InventarViews mit Gruppierung.
        /// </summary>
        protected void setColumnsGroupedView(
            Infralution.Controls.VirtualTree.VirtualTree oVirtualTree,
            List<ColumnDefinition> oColumns, Rights oUserRights)
        {
            // Unknown or unresolvable column names are concatenated here and reported together
            // once setup has finished.
            string ignorierteDyns = "";
            // Fetched once per call and shared by every field-definition column in the loop; the
            // default layout never consults it.
            Dictionary<string, string> dictFeldIdMaskIdToFeldName = getDictionaryFeldIdMaskIdToFeldName();
            List<Column> additionalDigitizedFields = new List<Column>();

            // vorhandene Columns und RowBindings löschen
            oVirtualTree.RowBindings.Clear();
            // Clearing columns and row bindings first means nothing from an earlier build mixes
            // with this one; every later step only adds.
            oVirtualTree.Columns.Clear();

            // New binding objects are created on every call, so nothing bound by an earlier build
            // is reused. Each table gets a view binding and a row binding, and the column
            // factories receive only the row bindings.
            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR_STANDORTE = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR_STANDORTE_MENGE = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            rrbTBL_INVENTAR.CellBindings.Clear();
            rrbTBL_INVENTAR_STANDORTE_MENGE.CellBindings.Clear();

            oVirtualTree.Columns.Clear();

            // The binding names are the same in the grouped, older and stock builders. The Table
            // strings name the data tables these bindings apply to.
            vrbTBL_INVENTAR.Name = "viewBindingTBL_INVENTAR";
            vrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            vrbTBL_INVENTAR_STANDORTE.Name = "viewBindingTBL_INVENTAR_STANDORTE";
            vrbTBL_INVENTAR_STANDORTE.Table = "TBL_INVENTAR_STANDORTE";

            rrbTBL_INVENTAR.Name = "rowBindingTBL_INVENTAR";
            rrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            rrbTBL_INVENTAR_STANDORTE_MENGE.Name = "rowBindingTBL_INVENTAR_STANDORTE";
            rrbTBL_INVENTAR_STANDORTE_MENGE.Table = "TBL_INVENTAR_STANDORTE";


            // When no saved column definitions exist, a default layout is built in this fixed
            // order. Rights are still applied here, while the location, quantity and status
            // columns are always shown. A null rights object grants every field.
            if (oColumns == null || !(oColumns.Count > 0))
            {
                // Each right check uses the field key of that column. A column the user may not
                // read is simply omitted, and no error is recorded for it.
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldInventarnummer")) oVirtualTree.Columns.Add(createColumn_Grouped_Inventarnummer(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAnlagennummer")) oVirtualTree.Columns.Add(createColumn_Grouped_Anlagennummer(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldBezeichnung")) oVirtualTree.Columns.Add(createColumn_Grouped_Bezeichnung(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldWarengruppe")) oVirtualTree.Columns.Add(createColumn_Grouped_WarengruppenBezeichnung(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAbteilung")) oVirtualTree.Columns.Add(createColumn_Grouped_AbteilungsBezeichnung(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldKostenstelle")) oVirtualTree.Columns.Add(createColumn_Grouped_KostenstellenBezeichnung(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldMengeneinheit")) oVirtualTree.Columns.Add(createColumn_Grouped_MengeneinheitBezeichnung(null, rrbTBL_INVENTAR));
                // The location and quantity columns are handed the location row binding, while the
                // status column after them goes back to the item binding.
                oVirtualTree.Columns.Add(createColumn_Grouped_StandortBezeichnung(null, rrbTBL_INVENTAR_STANDORTE_MENGE));
                oVirtualTree.Columns.Add(createColumn_Grouped_Menge(null, rrbTBL_INVENTAR_STANDORTE_MENGE));
                oVirtualTree.Columns.Add(createColumn_Grouped_StatusBezeichnung(null, rrbTBL_INVENTAR));
            }
            else
            {
                // Saved definitions are applied in list order, so the grid column order follows
                // the stored order. A duplicate name adds the column a second time.
                foreach (ColumnDefinition cd in oColumns)
                {
                    // Names are compared with ==, an exact, case-sensitive match, so a saved name
                    // "inventarnummer" matches no branch and is reported as unknown.
                    if (cd.ColumnName == "Inventarnummer")
                    {
                        // A missing right drops the column without a trace, whereas an
                        // unrecognised name is collected for the error.
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldInventarnummer")) oVirtualTree.Columns.Add(createColumn_Grouped_Inventarnummer(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Anlagennummer")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAnlagennummer")) oVirtualTree.Columns.Add(createColumn_Grouped_Anlagennummer(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Bezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldBezeichnung")) oVirtualTree.Columns.Add(createColumn_Grouped_Bezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "WarengruppenBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldWarengruppe")) oVirtualTree.Columns.Add(createColumn_Grouped_WarengruppenBezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "AbteilungsBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAbteilung")) oVirtualTree.Columns.Add(createColumn_Grouped_AbteilungsBezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "KostenstellenBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldKostenstelle")) oVirtualTree.Columns.Add(createColumn_Grouped_KostenstellenBezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "MengeneinheitBezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldMengeneinheit")) oVirtualTree.Columns.Add(createColumn_Grouped_MengeneinheitBezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "StandortBezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_Grouped_StandortBezeichnung(cd, rrbTBL_INVENTAR_STANDORTE_MENGE));
                    }
                    else if (cd.ColumnName == "Menge")
                    {
                        // Menge, like StandortBezeichnung, is handed the location row binding, in
                        // the saved layout as in the default one.
                        oVirtualTree.Columns.Add(createColumn_Grouped_Menge(cd, rrbTBL_INVENTAR_STANDORTE_MENGE));
                    }
                    else if (cd.ColumnName == "StatusBezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_Grouped_StatusBezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "AbteilungsID")
                    {
                        // AbteilungsID appears only through a saved definition, never in the
                        // default layout, and it needs the same fldAbteilung right as
                        // AbteilungsBezeichnung.
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAbteilung")) oVirtualTree.Columns.Add(createColumn_Grouped_AbteilungsID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName.Contains(";"))
                    {
                        Infralution.Controls.VirtualTree.Column fieldColumn = createColumn_FeldDef(cd, rrbTBL_INVENTAR, dictFeldIdMaskIdToFeldName);
                        if (fieldColumn != null)
                            oVirtualTree.Columns.Add(fieldColumn);
                        else
                            ignorierteDyns += cd.ColumnName;
                    }
                    else
                    {
                        // Example: saved names Inventarnummer, Foo, Menge add the Inventarnummer
                        // and Menge columns, collect Foo, and after setup throw with a message
                        // ending in "ColumnName ungültig: Foo!".
                        ignorierteDyns += cd.ColumnName;
                    }
                } // foreach Columns
            }


            // The child relation on the item row binding and the parent relation on the location
            // row binding must carry the same relation name. This pairing makes the grid show
            // location rows beneath each item row.
            rrbTBL_INVENTAR.ChildRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
            rrbTBL_INVENTAR_STANDORTE_MENGE.ParentRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
            // Row bindings are added in parent-before-child order: view binding, then item rows,
            // then the location view, then location rows. The location cell bindings created by
            // the column factories above become active only once their row binding is in this
            // collection.
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR_STANDORTE);
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR_STANDORTE_MENGE);

            // The Tag is always replaced with this list, which stays empty in this view, so no
            // extra-column list from an earlier view survives.
            oVirtualTree.Tag = additionalDigitizedFields;

            if (oVirtualTree.Columns.Count > 0)
            {
                // The main column, which holds the tree lines and expand buttons, is looked up by
                // the name Inventarnummer. It is looked up only when at least one column exists;
                // with no columns at all it is set to null.
                oVirtualTree.MainColumn = oVirtualTree.Columns["Inventarnummer"];
            }
            else
            {
                oVirtualTree.MainColumn = null;
            }

            // The exception is thrown only at the very end, after columns, row bindings, Tag and
            // MainColumn are all in place. The grid is therefore fully usable with the recognised
            // columns even when the caller catches this error. Unknown names are joined without a
            // separator, so "Foo" and "Bar" appear as "FooBar" in the message.
            if (ignorierteDyns.Length > 0)
            {
                string message = "VirtualTreeBuilder.setColumnsGroupedView: ColumnName ungültig: " + ignorierteDyns + "!";
                throw new VirtualTreeBuilderException(message);
            }
        }


        /// <summary>
        /// This builds the older layout. Pruefungen appears only when pShowPruefungen is set,
        /// independent of the user's rights.
        /// </summary>
        [Obsolete("VERALTET")]
        protected void setColumnsALT(
            Infralution.Controls.VirtualTree.VirtualTree oVirtualTree, 
            List<ColumnDefinition> oColumns, Rights oUserRights, bool pShowPruefungen)
        {
            // Unknown names are collected exactly as in setColumnsGroupedView, but this method
            // reads other names: the ID variants WarengruppenID, KostenstellenID and StandortID in
            // place of the Bezeichnung columns.
            string ignorierteDyns = "";
            Dictionary<string, string> dictFeldIdMaskIdToFeldName = getDictionaryFeldIdMaskIdToFeldName();
            List<Column> additionalDigitizedFields = new List<Column>();

            // vorhandene Columns und RowBindings löschen
            oVirtualTree.RowBindings.Clear();

            // The same two binding pairs as in setColumnsGroupedView, for TBL_INVENTAR and
            // TBL_INVENTAR_STANDORTE.
            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR_STANDORTE = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR_STANDORTE_MENGE = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            rrbTBL_INVENTAR.CellBindings.Clear();
            rrbTBL_INVENTAR_STANDORTE_MENGE.CellBindings.Clear();

            // Columns are cleared only here, after the new bindings exist; the order does not
            // matter, because none of the new bindings is attached to the grid yet.
            oVirtualTree.Columns.Clear();

            vrbTBL_INVENTAR.Name = "viewBindingTBL_INVENTAR";
            vrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            vrbTBL_INVENTAR_STANDORTE.Name = "viewBindingTBL_INVENTAR_STANDORTE";
            vrbTBL_INVENTAR_STANDORTE.Table = "TBL_INVENTAR_STANDORTE";

            rrbTBL_INVENTAR.Name = "rowBindingTBL_INVENTAR";
            rrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            rrbTBL_INVENTAR_STANDORTE_MENGE.Name = "rowBindingTBL_INVENTAR_STANDORTE";
            rrbTBL_INVENTAR_STANDORTE_MENGE.Table = "TBL_INVENTAR_STANDORTE";


            if (oColumns == null || !(oColumns.Count > 0))
            {
                // Default order: Inventarnummer, then Pruefungen when pShowPruefungen is true,
                // then Bezeichnung, WarengruppenID, AbteilungsID and KostenstellenID as rights
                // allow, then StandortID and Menge in any case. The default contains no
                // WarengruppenName or AbteilungsName.
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldInventarnummer")) oVirtualTree.Columns.Add(createColumn_ALT_Inventarnummer(null, rrbTBL_INVENTAR));
                if (pShowPruefungen) oVirtualTree.Columns.Add(createColumn_ALT_Pruefungen(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldBezeichnung")) oVirtualTree.Columns.Add(createColumn_ALT_Bezeichnung(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldWarengruppe")) oVirtualTree.Columns.Add(createColumn_ALT_WarengruppenID(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAbteilung")) oVirtualTree.Columns.Add(createColumn_ALT_AbteilungsID(null, rrbTBL_INVENTAR));
                if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldKostenstelle")) oVirtualTree.Columns.Add(createColumn_ALT_KostenstellenID(null, rrbTBL_INVENTAR));
                // The location and quantity factories receive both row bindings, unlike the
                // grouped view where they receive only the location binding.
                oVirtualTree.Columns.Add(createColumn_ALT_StandortID(null, rrbTBL_INVENTAR, rrbTBL_INVENTAR_STANDORTE_MENGE));
                oVirtualTree.Columns.Add(createColumn_ALT_Menge(null, rrbTBL_INVENTAR, rrbTBL_INVENTAR_STANDORTE_MENGE));
            }
            else
            {
                foreach (ColumnDefinition cd in oColumns)
                {
                    if (cd.ColumnName == "Inventarnummer")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldInventarnummer")) oVirtualTree.Columns.Add(createColumn_ALT_Inventarnummer(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Pruefungen")
                    {
                        // A saved Pruefungen entry with pShowPruefungen false is dropped silently:
                        // its name matched a branch, so it is not collected as unknown.
                        if (pShowPruefungen) oVirtualTree.Columns.Add(createColumn_ALT_Pruefungen(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Bezeichnung")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldBezeichnung")) oVirtualTree.Columns.Add(createColumn_ALT_Bezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "WarengruppenID")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldWarengruppe")) oVirtualTree.Columns.Add(createColumn_ALT_WarengruppenID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "AbteilungsID")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldAbteilung")) oVirtualTree.Columns.Add(createColumn_ALT_AbteilungsID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "KostenstellenID")
                    {
                        if (oUserRights == null || oUserRights.hasObjectRight("Feld", "read", "fldKostenstelle")) oVirtualTree.Columns.Add(createColumn_ALT_KostenstellenID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "StandortID")
                    {
                        oVirtualTree.Columns.Add(createColumn_ALT_StandortID(cd, rrbTBL_INVENTAR, rrbTBL_INVENTAR_STANDORTE_MENGE));
                    }
                    else if (cd.ColumnName == "Menge")
                    {
                        oVirtualTree.Columns.Add(createColumn_ALT_Menge(cd, rrbTBL_INVENTAR, rrbTBL_INVENTAR_STANDORTE_MENGE));
                    }
                    else if (cd.ColumnName == "WarengruppenName")
                    {
                        // WarengruppenName and AbteilungsName are offered only through saved
                        // definitions.
                        oVirtualTree.Columns.Add(createColumn_ALT_WarengruppenName(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "AbteilungsName")
                    {
                        oVirtualTree.Columns.Add(createColumn_ALT_AbteilungsName(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName.Contains(";"))
                    {

                        Infralution.Controls.VirtualTree.Column fieldColumn = createColumn_FeldDef(cd, rrbTBL_INVENTAR, dictFeldIdMaskIdToFeldName);
                        if (fieldColumn != null)
                            oVirtualTree.Columns.Add(fieldColumn);
                        else
                            ignorierteDyns += cd.ColumnName;
                    }
                    else
                    {
                        ignorierteDyns += cd.ColumnName;
                    }
                } // foreach Columns
            }


            // The relation name must be identical on both bindings to link items with their
            // location rows.
            rrbTBL_INVENTAR.ChildRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
            rrbTBL_INVENTAR_STANDORTE_MENGE.ParentRelation = "TBL_INVENTARTBL_INVENTAR_STANDORT";
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR_STANDORTE);
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR_STANDORTE_MENGE);

            // Nothing is ever added to this list here, so consumers of Tag find no extra columns
            // for this layout.
            oVirtualTree.Tag = additionalDigitizedFields;

            if (oVirtualTree.Columns.Count > 0)
            {
                // The main column is looked up by Inventarnummer, as in the grouped view. A layout
                // whose rights or saved list leave that column out has columns, but none of that
                // name.
                oVirtualTree.MainColumn = oVirtualTree.Columns["Inventarnummer"];
            }
            else
            {
                oVirtualTree.MainColumn = null;
            }

            if (ignorierteDyns.Length > 0)
            {
                // The method name in the message tells the caller which builder met the unknown
                // names.
                string message = "VirtualTreeBuilder.setColumnsALT: ColumnName ungültig: " + ignorierteDyns + "!";
                throw new VirtualTreeBuilderException(message);
            }
        }

         
        /// <summary>
        /// The inspection view applies no field rights at all; every known column is added
        /// regardless of the user.
        /// </summary>
        protected void setColumnsPruefungen(Infralution.Controls.VirtualTree.VirtualTree oVirtualTree, List<ColumnDefinition> oColumns, Rights oUserRights)
        {
            string ignorierteDyns = "";
            Dictionary<string, string> dictFeldIdMaskIdToFeldName = getDictionaryFeldIdMaskIdToFeldName();
            List<Column> additionalDigitizedFields = new List<Column>();

            // vorhandene Columns und RowBindings löschen
            oVirtualTree.RowBindings.Clear();
            oVirtualTree.Columns.Clear();

            // This view uses TBL_INVENTAR_PRUEFUNGEN as its detail table, and each binding is
            // configured right where it is created. No CellBindings are cleared, because the
            // objects are new.
            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            vrbTBL_INVENTAR.Name = "viewBindingTBL_INVENTAR";
            vrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR_PRUEFUNGEN = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            vrbTBL_INVENTAR_PRUEFUNGEN.Name = "viewBindingTBL_INVENTAR_PRUEFUNGEN";
            vrbTBL_INVENTAR_PRUEFUNGEN.Table = "TBL_INVENTAR_PRUEFUNGEN";

            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataRowRowBinding();
            rrbTBL_INVENTAR.Name = "rowBindingTBL_INVENTAR";
            rrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR_PRUEFUNGEN = new Infralution.Controls.VirtualTree.DataRowRowBinding();
            rrbTBL_INVENTAR_PRUEFUNGEN.Name = "rowBindingTBL_INVENTAR_PRUEFUNGEN";
            rrbTBL_INVENTAR_PRUEFUNGEN.Table = "TBL_INVENTAR_PRUEFUNGEN";


            // A null or empty list selects the default layout, as in the other builders.
            if (oColumns == null || !(oColumns.Count > 0))
            {
                // The default layout adds all seven columns unconditionally. StandortID and Menge
                // receive only the item binding here, because this view has no location binding.
                oVirtualTree.Columns.Add(createColumn_Pruef_Inventarnummer(null, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Pruef_Bezeichnung(null, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Pruef_StandortID(null, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Pruef_Menge(null, rrbTBL_INVENTAR));
                // Inspection date, definition and last inspection date receive both bindings,
                // because their values relate an item row to its inspection rows.
                oVirtualTree.Columns.Add(createColumn_Pruef_PruefDatum(null, rrbTBL_INVENTAR, rrbTBL_INVENTAR_PRUEFUNGEN));
                oVirtualTree.Columns.Add(createColumn_Pruef_PruefDefinition(null, rrbTBL_INVENTAR, rrbTBL_INVENTAR_PRUEFUNGEN));
                oVirtualTree.Columns.Add(createColumn_Pruef_LastPruefDatum(null, rrbTBL_INVENTAR, rrbTBL_INVENTAR_PRUEFUNGEN));
            }
            else
            {
                foreach (ColumnDefinition cd in oColumns)
                {
                    // Only the names of the default layout are recognised here. Any other name
                    // without a semicolon, such as StandortBezeichnung from the grouped layout, is
                    // collected and reported.
                    if (cd.ColumnName == "Inventarnummer")
                    {
                        oVirtualTree.Columns.Add(createColumn_Pruef_Inventarnummer(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Bezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_Pruef_Bezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "StandortID")
                    {
                        oVirtualTree.Columns.Add(createColumn_Pruef_StandortID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Menge")
                    {
                        oVirtualTree.Columns.Add(createColumn_Pruef_Menge(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "PruefDatum")
                    {
                        oVirtualTree.Columns.Add(createColumn_Pruef_PruefDatum(cd, rrbTBL_INVENTAR, rrbTBL_INVENTAR_PRUEFUNGEN));
                    }
                    else if (cd.ColumnName == "PruefDefinition")
                    {
                        oVirtualTree.Columns.Add(createColumn_Pruef_PruefDefinition(cd, rrbTBL_INVENTAR, rrbTBL_INVENTAR_PRUEFUNGEN));
                    }
                    else if (cd.ColumnName == "LastPruefDatum")
                    {
                        oVirtualTree.Columns.Add(createColumn_Pruef_LastPruefDatum(cd, rrbTBL_INVENTAR, rrbTBL_INVENTAR_PRUEFUNGEN));
                    }
                    else if (cd.ColumnName.Contains(";"))
                    {
                        // Field-definition columns are bound to the item rows, not the inspection
                        // rows, as in every builder here.
                        Infralution.Controls.VirtualTree.Column fieldColumn = createColumn_FeldDef(cd, rrbTBL_INVENTAR, dictFeldIdMaskIdToFeldName);
                        if (fieldColumn != null)
                            oVirtualTree.Columns.Add(fieldColumn);
                        else
                            ignorierteDyns += cd.ColumnName;
                    }
                    else
                    {
                        ignorierteDyns += cd.ColumnName;
                    }
                } // foreach Columns
            }

            // This relation links items to their inspection rows and must match on both bindings.
            rrbTBL_INVENTAR.ChildRelation = "TBL_INVENTARTBL_PRUEFUNGEN";
            rrbTBL_INVENTAR_PRUEFUNGEN.ParentRelation = "TBL_INVENTARTBL_PRUEFUNGEN";
            // The item bindings come before the inspection bindings, in the same
            // parent-before-child order as the other builders.
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR_PRUEFUNGEN);
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR_PRUEFUNGEN);

            oVirtualTree.Tag = additionalDigitizedFields;

            if (oVirtualTree.Columns.Count > 0)
            {
                // Inventarnummer is always part of this view's default layout, so only a saved
                // layout that omits it can lack a column of that name.
                oVirtualTree.MainColumn = oVirtualTree.Columns["Inventarnummer"];
            }
            else
            {
                oVirtualTree.MainColumn = null;
            }

            if (ignorierteDyns.Length > 0)
            {
                string message = "VirtualTreeBuilder.setColumnsPruefungen: ColumnName ungültig: " + ignorierteDyns + "!";
                throw new VirtualTreeBuilderException(message);
            }
        }


        /// <summary>
        /// The stock view takes no rights and builds its grouping on the WarengruppenName column.
        /// </summary>
        protected void setColumnsLagermengen(
            Infralution.Controls.VirtualTree.VirtualTree oVirtualTree,
            List<ColumnDefinition> oColumns)
        {
            string ignorierteDyns = "";
            Dictionary<string, string> dictFeldIdMaskIdToFeldName = getDictionaryFeldIdMaskIdToFeldName();

            // vorhandene Bindings löschen
            oVirtualTree.RowBindings.Clear();
            oVirtualTree.Columns.Clear();
            oVirtualTree.RowBindings.Clear();

            List<Column> additionalDigitizedFields = new List<Column>();
            // The detail bindings keep the names used for TBL_INVENTAR_STANDORTE in the other
            // builders, although their Table differs in this view.
            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            Infralution.Controls.VirtualTree.DataViewRowBinding vrbTBL_INVENTAR_STANDORTE = new Infralution.Controls.VirtualTree.DataViewRowBinding();
            Infralution.Controls.VirtualTree.DataRowRowBinding rrbTBL_INVENTAR_STANDORTE = new Infralution.Controls.VirtualTree.DataRowRowBinding();

            rrbTBL_INVENTAR.CellBindings.Clear();
            rrbTBL_INVENTAR_STANDORTE.CellBindings.Clear();

            oVirtualTree.Columns.Clear();

            vrbTBL_INVENTAR.Name = "viewBindingTBL_INVENTAR";
            vrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            vrbTBL_INVENTAR_STANDORTE.Name = "viewBindingTBL_INVENTAR_STANDORTE";
            // Both location bindings of this view point at TBL_STANDORTE, not
            // TBL_INVENTAR_STANDORTE as in the other views, and the relation name below matches
            // that table.
            vrbTBL_INVENTAR_STANDORTE.Table = "TBL_STANDORTE";

            rrbTBL_INVENTAR.Name = "rowBindingTBL_INVENTAR";
            rrbTBL_INVENTAR.Table = "TBL_INVENTAR";

            rrbTBL_INVENTAR_STANDORTE.Name = "rowBindingTBL_INVENTAR_STANDORTE";
            rrbTBL_INVENTAR_STANDORTE.Table = "TBL_STANDORTE";


            if (oColumns == null || !(oColumns.Count > 0))
            {
                // Default order: WarengruppenID, Inventarnummer and Bezeichnung, then six
                // location-bound quantity columns, then BestandProzentual. AbteilungsID,
                // KostenstellenID, WarengruppenName and AbteilungsName come only from saved
                // definitions.
                oVirtualTree.Columns.Add(createColumn_Lager_WarengruppenID(null, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_Inventarnummer(null, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_Bezeichnung(null, rrbTBL_INVENTAR));
                // Quantity-related columns receive the location binding first and the item binding
                // second; this order differs from the inspection factories.
                oVirtualTree.Columns.Add(createColumn_Lager_StandortID(null, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_IstMenge(null, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_MengeneinheitBezeichnung(null, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_Mindestmenge(null, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_Warnmenge(null, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_Sollmenge(null, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                oVirtualTree.Columns.Add(createColumn_Lager_Fehlmenge(null, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                // BestandProzentual receives only the item binding, unlike the quantity columns
                // before it.
                oVirtualTree.Columns.Add(createColumn_Lager_BestandProzentual(null, rrbTBL_INVENTAR));
           }
            else
            {
                // Each saved definition is matched in order against the stock-view names, so the
                // grid follows the saved order, and a duplicate name adds its column again.
                foreach (ColumnDefinition cd in oColumns)
                {
                    if (cd.ColumnName == "WarengruppenID")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_WarengruppenID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Inventarnummer")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_Inventarnummer(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Bezeichnung")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_Bezeichnung(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "AbteilungsID")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_AbteilungsID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "KostenstellenID")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_KostenstellenID(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "StandortID")
                    {
                        // Location-dependent columns get the location binding first and the item
                        // binding second, in the saved layout as in the default one.
                        oVirtualTree.Columns.Add(createColumn_Lager_StandortID(cd, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "IstMenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_IstMenge(cd, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Mindestmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_Mindestmenge(cd, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Warnmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_Warnmenge(cd, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Sollmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_Sollmenge(cd, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "Fehlmenge")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_Fehlmenge(cd, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "vcolBestandProzentual")
                    {
                        // The saved name for this column carries the vcol prefix that the other
                        // names lack, so a saved name of plain BestandProzentual is reported as
                        // unknown.
                        oVirtualTree.Columns.Add(createColumn_Lager_BestandProzentual(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "WarengruppenName")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_WarengruppenName(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "AbteilungsName")
                    {
                        oVirtualTree.Columns.Add(createColumn_Lager_AbteilungsName(cd, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName == "MengeneinheitBezeichnung")
                    {
                        // Here MengeneinheitBezeichnung is bound like the quantity columns,
                        // location binding first, whereas the column of the same name in
                        // setColumnsGroupedView takes only the item binding.
                        oVirtualTree.Columns.Add(createColumn_Lager_MengeneinheitBezeichnung(cd, rrbTBL_INVENTAR_STANDORTE, rrbTBL_INVENTAR));
                    }
                    else if (cd.ColumnName.Contains(";"))
                    {
                        Infralution.Controls.VirtualTree.Column fieldColumn = createColumn_FeldDef(cd, rrbTBL_INVENTAR, dictFeldIdMaskIdToFeldName);
                        if (fieldColumn != null)
                            oVirtualTree.Columns.Add(fieldColumn);
                        else
                            ignorierteDyns += cd.ColumnName;
                    }
                    else
                    {
                        ignorierteDyns += cd.ColumnName;
                    }
                } // foreach Columns
            }
            // The Tag list receives the columns named Mindestmenge, Warnmenge and Sollmenge from
            // the finished column set, so these lookups run only after every column has been
            // added. Consumers of the Tag read this list as the extra columns of this view.
            additionalDigitizedFields.Add(oVirtualTree.Columns["Mindestmenge"]);
            additionalDigitizedFields.Add(oVirtualTree.Columns["Warnmenge"]);
            additionalDigitizedFields.Add(oVirtualTree.Columns["Sollmenge"]);


            // This relation links items to stock locations and must be identical on both bindings.
            rrbTBL_INVENTAR.ChildRelation = "TBL_INVENTARTBL_STANDORTE";
            rrbTBL_INVENTAR_STANDORTE.ParentRelation = "TBL_INVENTARTBL_STANDORTE";
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR);
            oVirtualTree.RowBindings.Add(vrbTBL_INVENTAR_STANDORTE);
            // Both TBL_STANDORTE bindings come after the item bindings, keeping the
            // parent-before-child order.
            oVirtualTree.RowBindings.Add(rrbTBL_INVENTAR_STANDORTE);

            // Unlike the other views, the Tag here carries the minimum, warning and target
            // quantity columns collected above.
            oVirtualTree.Tag = additionalDigitizedFields;

            if (oVirtualTree.Columns.Count > 0)
            {
                // The main column here is WarengruppenName, which the default layout does not add;
                // only saved layouts that include it set a real main column.
                oVirtualTree.MainColumn = oVirtualTree.Columns["WarengruppenName"];
            }
            else
            {
                oVirtualTree.MainColumn = null;
            }

            if (ignorierteDyns.Length > 0)
            {
                string message = "VirtualTreeBuilder.setColumnsLagermengen: ColumnName ungültig: " + ignorierteDyns + "!";
                // The message names setColumnsLagermengen. As in the other builders, the exception
                // comes only after Tag and MainColumn are set.
                throw new VirtualTreeBuilderException(message);
            }
        }

        #endregion

    } // class VirtualTreeBuilderInventar

} // namespace
