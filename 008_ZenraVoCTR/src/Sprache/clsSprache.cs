/*
 * Translates user-interface text through a shared table of upper-case keys: the string overloads
 * return formatted texts, and the Control overload replaces the captions of a control and
 * everything below it. changeLanguage(Control) loads the static htLanguage from
 * clsGlobaleSprache.htActLanguage and handles the control and its direct children. It then hands
 * each child's subtree to changeLanguageControlsRecursive, which picks a helper by control type
 * for columns, tree nodes, tool strip and menu items, and the HuDatenfeld family. Every private
 * helper reads htLanguage directly, so a public call must have refreshed it first. A Tag (a
 * column's DataField for the virtual tree) names the key. When bHighlightMissingSprachkeys is set,
 * untagged items are shown as "---", printed, and mostly passed to saveSprachEntry, which records
 * them in TBL_SPRACHWERTE.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data;
using ZenraVo.BLL;
using ZenraVo.DAL;
using System.Data.Sql;
using WeifenLuo.WinFormsUI.Docking;
using ARMSoft.FlexibleTreeView.Column;
using ZenraVo.CTR.Filter;
using ZenraVo.CTR.InventarTree;   
using ZenraVo.CTR.ABTree;   
using Infralution.Controls.VirtualTree;


namespace ZenraVo.CTR.Sprache
{
    /// <summary>
    /// Has only static members, so every form in the process shares one table reference and one
    /// highlight flag; nothing here is per instance.
    /// </summary>
    public class clsSprache
    {
        /// <summary>
        /// Reassigned on every public changeLanguage call, either to the global table or to a fresh
        /// empty Hashtable. The private helpers read it without refreshing, so they see whatever
        /// the last public call left here. Lookups always upper-case the key, so entries must be
        /// stored under upper-case keys.
        /// </summary>
        public static Hashtable htLanguage = null;
        /// <summary>
        /// Refreshed only by the five-argument changeLanguageHistory and read only there; it is
        /// kept apart from htLanguage so history texts and UI texts never mix.
        /// </summary>
        public static Hashtable htLanguageHistory = null;
        /// <summary>
        /// Turns on the marking mode. Untagged items are printed to the console, most of them are
        /// recorded through saveSprachEntry, and they show "---". For plain controls, it also makes
        /// a missing key show "---" instead of keeping the old text.
        /// </summary>
        public static bool bHighlightMissingSprachkeys = false;

        /// <summary>
        /// Forwards empty strings for all four replacements, so any %1 to %4 placeholders in the
        /// stored text are removed from the result rather than left in it.
        /// </summary>
        static public string changeLanguageHistory(string sKey)
        {
            return changeLanguageHistory(sKey, "","","","");
        }
        /// <summary>
        /// Fills only %1; %2, %3 and %4 are replaced by empty strings.
        /// </summary>
        static public string changeLanguageHistory(string sKey, string sReplace1)
        {
            return changeLanguageHistory(sKey, sReplace1, "", "", "");
        }
        /// <summary>
        /// Fills %1 and %2; %3 and %4 are replaced by empty strings.
        /// </summary>
        static public string changeLanguageHistory(string sKey, string sReplace1, string sReplace2)
        {
            return changeLanguageHistory(sKey, sReplace1, sReplace2, "", "");
        }

        /// <summary>
        /// Fills %1 to %3; %4 is replaced by an empty string.
        /// </summary>
        static public string changeLanguageHistory(string sKey, string sReplace1, string sReplace2, string sReplace3)
        {
            return changeLanguageHistory(sKey, sReplace1, sReplace2, sReplace3, "");
        }

        /// <summary>
        /// All history overloads end here. Unlike changeLanguage, it does not test for an empty
        /// table, does not expand "*NL*", and returns "---" for a missing key whatever the
        /// highlight flag says. The replacements are chained in order, so text inserted for %1 is
        /// scanned again by the later calls. For example, entry "A %1", sReplace1 "%2" and
        /// sReplace2 "x" yield "A x".
        /// </summary>
        static public string changeLanguageHistory(string sKey, string sReplace1, string sReplace2, string sReplace3, string sReplace4)
        {
            // With no global history table loaded, an empty table is used, so every key falls
            // through to the "---" result.
            if (clsGlobaleSprache.htActLanguageHitory == null)
            {
                htLanguageHistory = new Hashtable();
            }
            else
            {
                htLanguageHistory = clsGlobaleSprache.htActLanguageHitory;
            }

            // The key is upper-cased before the lookup, so "saved" and "SAVED" reach the same
            // entry. A null sKey throws here, and this method has no catch.
            if (htLanguageHistory.ContainsKey(sKey.ToUpper()))
                return htLanguageHistory[sKey.ToUpper()].ToString().Replace("%1", sReplace1).Replace("%2", sReplace2).Replace("%3", sReplace3).Replace("%4", sReplace4);
            else
                return "---";
        }


        /// <summary>
        /// Forwards an empty replacement, so a %1 placeholder in the stored text disappears instead
        /// of staying visible.
        /// </summary>
        static public string changeLanguage(string sKey)
        {
            return changeLanguage(sKey, "");
        }


        /// <summary>
        /// Returns one of three results. For an empty table it returns the key itself. For a found
        /// key it returns the stored text with %1 filled and "*NL*" turned into a line break. For a
        /// missing key it returns a marker or the key. Example: if "GREETING" maps to "Hello
        /// %1*NL*Bye", changeLanguage("greeting", "Ann") returns "Hello Ann", a line break, then
        /// "Bye".
        /// </summary>
        static public string changeLanguage(string sKey, string sReplace)
        {

            if (clsGlobaleSprache.htActLanguage == null)
            {
                htLanguage = new Hashtable();
            }
            else
            {
                htLanguage = clsGlobaleSprache.htActLanguage;
            }

            // An empty table means no language is loaded. The caller then gets the key back
            // unchanged, for example "greeting", instead of a marker.
            if (htLanguage.Count == 0)
            {
                return sKey;
            }
            else
            {
                if (htLanguage.ContainsKey(sKey.ToUpper()))
                {
                    // Only %1 is substituted here; a %2 or %3 in the stored text stays literal
                    // with this overload.
                    return htLanguage[sKey.ToUpper()].ToString().Replace("%1", sReplace).Replace("*NL*", Environment.NewLine);
                }
                else
                {
                    // With highlighting on, the missing key goes to the console and the caller
                    // gets "--- " plus the replacement, for example "--- Ann". With it off, the
                    // raw key is returned, the same as with an empty table.
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sKey + " - " + sKey + " -- Key ohne SprachTag");
                        return "--- " + sReplace;
                    }
                    else
                    {
                        return sKey;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as the two-argument version but fills %1 and %2. A missing key in a
        /// non-empty table always yields the marker, here "--- a b" for replacements "a" and "b",
        /// whatever the highlight flag is.
        /// </summary>
        static public string changeLanguage(string sKey, string sReplace1, string sReplace2)
        {

            if (clsGlobaleSprache.htActLanguage == null)
            {
                htLanguage = new Hashtable();
            }
            else
            {
                htLanguage = clsGlobaleSprache.htActLanguage;
            }

            // The same empty-table rule applies: with no language loaded, the untranslated key is
            // returned and the replacements are dropped.
            if (htLanguage.Count == 0)
            {
                return sKey;
            }
            else
            {
                if (htLanguage.ContainsKey(sKey.ToUpper()))
                {
                    return htLanguage[sKey.ToUpper()].ToString().Replace("%1", sReplace1).Replace("%2", sReplace2).Replace("*NL*", Environment.NewLine);
                }
                else
                {
                    // The marker keeps both replacement values, so the missing text is still
                    // readable next to the "---".
                    return "--- " + sReplace1 + " " + sReplace2;
                }
            }
        }

        /// <summary>
        /// Three-placeholder version: it fills %1 to %3 and expands "*NL*". A missing key always
        /// yields "--- a b c" for replacements "a", "b" and "c", ignoring the highlight flag.
        /// </summary>
        static public string changeLanguage(string sKey, string sReplace1, string sReplace2, string sReplace3)
        {

            if (clsGlobaleSprache.htActLanguage == null)
            {
                htLanguage = new Hashtable();
            }
            else
            {
                htLanguage = clsGlobaleSprache.htActLanguage;
            }

            if (htLanguage.Count == 0)
            {
                return sKey;
            }
            else
            {
                if (htLanguage.ContainsKey(sKey.ToUpper()))
                {
                    return htLanguage[sKey.ToUpper()].ToString().Replace("%1", sReplace1).Replace("%2", sReplace2).Replace("%3", sReplace3).Replace("*NL*", Environment.NewLine);
                }
                else
                {
                    return "--- " + sReplace1 + " " + sReplace2 + " " + sReplace3;
                }
            }
        }


        /// <summary>
        /// Entry point for translating a whole control tree. It refreshes htLanguage, then handles
        /// ctl itself and its context menus, then its direct children, and passes deeper levels to
        /// changeLanguageControlsRecursive. Call it again after the global table changes, since
        /// captions are only rewritten during this walk.
        /// </summary>
        static public void changeLanguage(Control ctl)
        {
            try
            {
                // This refresh is what the private helpers depend on; they read htLanguage without
                // loading it themselves.
                if (clsGlobaleSprache.htActLanguage == null)
                {
                    htLanguage = new Hashtable();
                }
                else
                {
                    htLanguage = clsGlobaleSprache.htActLanguage;
                }
                // A control of any listed type is left as it is, and none of its children are
                // visited. This means a TextBox's Text, which is its content, is never
                // overwritten.
                if (ctl is TextBox 
                    || ctl is PictureBox
                    || ctl is FilterAbteilungen
                    || ctl is FilterAdresstyp
                    || ctl is FilterKostenstellen 
                    || ctl is FilterNutzungsarten
                    || ctl is FilterPersonal 
                    || ctl is FilterStandorte 
                    || ctl is FilterStatus
                    || ctl is FilterWarengruppen)
                {
                }
                else
                {
                    // The Tag holds the language key; its string form is upper-cased to match the
                    // table.
                    if (ctl.Tag != null)
                    {
                        string sTag = ctl.Tag.ToString().ToUpper();
                        string sName = ctl.Text.ToString();
                        if (htLanguage.ContainsKey(sTag))
                        {
                            // "*NL*" in the stored text becomes a real line break in the caption.
                            ctl.Text = (htLanguage[sTag]).ToString().Replace("*NL*", Environment.NewLine);

                            // A docked window shows its caption on its tab as well, so TabText
                            // gets the same text.
                            if (ctl is DockContent)
                            {
                                DockContent DC = (DockContent)ctl;
                                DC.TabText = (htLanguage[sTag]).ToString();
                            }
                        }
                        else
                        {
                            // A missing key changes the caption only when a language is loaded
                            // (non-empty table) and highlighting is on; otherwise the designer
                            // text stays.
                            if (clsGlobaleSprache.htActLanguage.Count > 0)
                            {
                                if (bHighlightMissingSprachkeys)
                                {
                                    ctl.Text = "---";
                                    if (ctl is DockContent)
                                    {
                                        DockContent DC = (DockContent)ctl;
                                        DC.TabText = "---";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // An untagged top-level control is printed and marked but not passed to
                        // saveSprachEntry, unlike untagged controls further down.
                        if (bHighlightMissingSprachkeys)
                        {
                            Console.WriteLine(ctl.Name + " - " + ctl.Text + " - " + ctl.GetType() + " -- Control ohne SprachTag");
                            ctl.Text = "---";
                        }
                    }


                    // changeLanguageToolStrip does nothing for null, because null matches neither
                    // of its type tests, so a missing tab menu needs no check here.
                    if (ctl is DockContent)
                    {
                        DockContent DC = (DockContent)ctl;
                        changeLanguageToolStrip(DC.TabPageContextMenuStrip, "");
                    }

                    // The calendar's menu is also reached by the general ContextMenuStrip check
                    // below, so it is processed twice. On the second pass, tagged items get the
                    // same text again, and the "---" guard in changeLanguageToolStrip stops
                    // untagged items being logged twice.
                    if (ctl is MindFusion.Scheduling.WinForms.Calendar)
                    {
                        MindFusion.Scheduling.WinForms.Calendar MFSC = (MindFusion.Scheduling.WinForms.Calendar)ctl;
                        changeLanguageToolStrip(MFSC.ContextMenuStrip, "");
                    }

                    if (ctl.ContextMenuStrip != null)
                    {
                        changeLanguageToolStrip(ctl.ContextMenuStrip, "");
                    }

                    // The control can itself be a context menu, which is a Control in WinForms, so
                    // its items are translated directly.
                    if (ctl is ContextMenuStrip)
                    {
                        changeLanguageToolStrip(ctl, "");
                    }


                    // Direct children get their own Tag lookup here, before their type is checked.
                    // The exclusion list above is not applied to them; it applies again only from
                    // the next level down.
                    foreach (Control c in ctl.Controls)
                    {
                        if (c.Tag != null)
                        {
                            string sTag = c.Tag.ToString().ToUpper();
                            string sName = ctl.Text.ToString();
                            if (htLanguage.ContainsKey(sTag))
                            {
                                // Unlike the top-level control, a direct child that is a
                                // DockContent gets no TabText update on this path.
                                c.Text = (htLanguage[sTag]).ToString().Replace("*NL*", Environment.NewLine);
                            }
                            else
                            {
                                if (clsGlobaleSprache.htActLanguage.Count > 0)
                                {
                                    if (bHighlightMissingSprachkeys)
                                        c.Text = "---";
                                }
                            }

                        }
                        else
                        {
                            // An untagged direct child is printed with its parent's name as prefix
                            // but not saved to the database.
                            if (bHighlightMissingSprachkeys)
                            {
                                Console.WriteLine(c.Parent.Name + "." + c.Name + " = " + c.Text + " ; " + c.GetType() + " -- Control ohne SprachTag");
                                // Any exception from the assignment is discarded, so the loop
                                // continues with the next child.
                                try
                                {
                                    c.Text = "---";
                                }
                                catch { }
                            }
                        }

                        // The menus of direct children are translated with the parent's name as
                        // the path prefix used in logs and saved keys.
                        if (c is DockContent)
                        {
                            DockContent DC = (DockContent)c;
                            changeLanguageToolStrip(DC.TabPageContextMenuStrip, ctl.Name);
                        }

                        if (c.ContextMenuStrip != null)
                        {
                            changeLanguageToolStrip(c.ContextMenuStrip, ctl.Name);
                        }

                        // Only the first matching branch of this chain runs. Only the final else
                        // descends into child controls, so the children of the specially handled
                        // types are not visited from here.
                        if (c is MindFusion.Scheduling.WinForms.Calendar)
                        {
                            MindFusion.Scheduling.WinForms.Calendar MFSC = (MindFusion.Scheduling.WinForms.Calendar)c;
                            changeLanguageToolStrip(MFSC.ContextMenuStrip, ctl.Name);
                        }
                        else
                            if (c is ElnoNoListView)
                            {
                                changeLanguageElnoNoListViewColumns(c, ctl.Name);
                            }
                            else
                        if (c is ListView)
                        {
                            changeLanguageListViewColumns(c, ctl.Name);
                        }
                        else if (c is TreeView)
                        {
                            changeLanguageTreeViewNodes(c, ctl.Name);
                        }
                        else if (c is ARMSoft.FlexibleTreeView.FlexibleTreeView)
                        {
                            changeLanguageFelxibleTreeViewColumns(c, ctl.Name);
                        }
                            else if (c is ToolStrip)
                        {
                            changeLanguageToolStrip(c, ctl.Name);
                        }
                        else if (c is WebBrowser)
                        {
                            changeLanguageHuDatenfeld(c, ctl.Name);
                        }
                        else if (c is HuDatenfeld<IHuDatenfeldType>)
                        {
                            changeLanguageHuDatenfeld(c, ctl.Name);
                        }
                        else if (c is HuDatenfeldDyn)
                        {
                            changeLanguageHuDatenfeldDyn(c, ctl.Name);
                        }
                        else if (c is HuDatenfeldAdressentyp)
                        {
                            changeLanguageHuDatenfeldAdressentyp(c, ctl.Name);
                        }
                        else if (c is HuDatenfeldIntervall)
                        {
                            changeLanguageHuDatenfeldIntervall(c, ctl.Name);
                        }
                        else if (c is HuDatenfeldKontakt)
                        {
                            changeLanguageHuDatenfeldKontakt(c, ctl.Name);
                        }
                        else if (c is HuDatenfeldScript)
                        {
                            changeLanguageHuDatenfeldScript(c, ctl.Name);
                        }
                        else if (c is HuDatenfeldZeitdauer)
                        {
                            changeLanguageHuDatenfeldZeitdauer(c, ctl.Name);
                        }
                        else if (c is ZenraVo.CTR.InventarTree.InventarTree)
                        {
                            changeLanguageVirtualTreeViewColumns(c, ctl.Name);
                        }
                        else
                        {
                            // The prefix passed on is ctl.Name, not the child's path. For Form1
                            // containing panel1 containing button1, button1 is logged and saved as
                            // "Form1.button1", and only deeper levels add further names.
                            changeLanguageControlsRecursive(c.Controls, ctl.Name);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from this walk or from a helper ends the rest of the walk. The
                // message is only written to the console and is not passed to the caller.
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Walks one level of controls and recurses further. It applies the exclusion list, the Tag
        /// lookup, menu handling and type dispatch to each control. For each untagged control in
        /// highlight mode it records the dotted path built from sParentName.
        /// </summary>
        static private void changeLanguageControlsRecursive(Control.ControlCollection ctl, string sParentName)
        {
            foreach (Control c in ctl)
            {
                // Same exclusion as in changeLanguage(Control): listed types and their whole
                // subtrees are skipped at every depth.
                if (c is TextBox
                    || c is PictureBox
                    || c is FilterAbteilungen
                    || c is FilterAdresstyp
                    || c is FilterKostenstellen
                    || c is FilterNutzungsarten
                    || c is FilterPersonal
                    || c is FilterStandorte
                    || c is FilterStatus
                    || c is FilterWarengruppen)
                {
                }
                else
                {

                    if (c.Tag != null)
                    {
                        string sTag = c.Tag.ToString().ToUpper();
                        // A found key replaces Text (with "*NL*" expanded), and for a docked
                        // window the tab caption too.
                        if (htLanguage.ContainsKey(sTag))
                        {
                            c.Text = (htLanguage[sTag]).ToString().Replace("*NL*", Environment.NewLine);
                            if (c is DockContent)
                            {
                                DockContent DC = (DockContent)c;
                                DC.TabText = (htLanguage[sTag]).ToString();
                            }
                        }
                        else
                        {
                            // As at the top level, a missing key shows "---" only with a loaded
                            // language and highlighting on.
                            if (clsGlobaleSprache.htActLanguage.Count > 0)
                            {
                                if (bHighlightMissingSprachkeys)
                                {
                                    c.Text = "---";
                                    if (c is DockContent)
                                    {
                                        DockContent DC = (DockContent)c;
                                        DC.TabText = "---";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (bHighlightMissingSprachkeys)
                        {
                            Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " ; " + c.GetType() + " -- Control ohne SprachTag");
                            // The original text is saved before it is overwritten. If the order
                            // were swapped, saveSprachEntry would see "---" and skip the entry.
                            saveSprachEntry(sParentName + "." + c.Name, c.Text, c.GetType().ToString());
                            // A failing Text assignment is discarded so that the remaining
                            // siblings are still processed.
                            try
                            { 
                                c.Text = "---";
                            }
                            catch { }

                            if (c is DockContent)
                            {
                                DockContent DC = (DockContent)c;
                                DC.TabText = "---";
                            }
                        }
                    }

                    // Docked windows, controls with a ContextMenuStrip, and calendars have their
                    // menus translated with the current path prefix.
                    if (c is DockContent)
                    {
                        DockContent DC = (DockContent)c;
                        changeLanguageToolStrip(DC.TabPageContextMenuStrip, sParentName);
                    }

                    if (c.ContextMenuStrip != null)
                    {
                        changeLanguageToolStrip(c.ContextMenuStrip, sParentName);
                    }

                    // First match wins. The list and tree types get column or node handling, and
                    // only the final else recurses into children.
                    if (c is MindFusion.Scheduling.WinForms.Calendar)
                    {
                        MindFusion.Scheduling.WinForms.Calendar MFSC = (MindFusion.Scheduling.WinForms.Calendar)c;
                        changeLanguageToolStrip(MFSC.ContextMenuStrip, sParentName);
                    }
                    else
                        if (c is ElnoNoListView)
                        {
                            changeLanguageElnoNoListViewColumns(c, sParentName);
                        }
                        else
                        if (c is ListView)
                    {
                        changeLanguageListViewColumns(c, sParentName);
                    }
                    else if (c is TreeView)
                    {
                        // Trees of these three types keep their nodes untouched. Their
                        // ContextMenuStrip has already been handled by the general check above.
                        if (c is WGTree
                            || c is SOTree
                            || c is ZenraVo.CTR.ABTree.ABTree)
                        {
                        }
                        else
                            changeLanguageTreeViewNodes(c, sParentName);
                    }
                    else if (c is ARMSoft.FlexibleTreeView.FlexibleTreeView)
                    {
                        changeLanguageFelxibleTreeViewColumns(c, sParentName);
                    }
                    else if (c is ToolStrip)
                    {
                        changeLanguageToolStrip(c, sParentName);
                    }
                    else if (c is WebBrowser)
                    {
                    }
                    else if (c is HuDatenfeld<IHuDatenfeldType>)
                    {
                        changeLanguageHuDatenfeld(c, sParentName);
                    }
                    else if (c is HuDatenfeldDyn)
                    {
                        changeLanguageHuDatenfeldDyn(c, sParentName);
                    }
                    else if (c is HuDatenfeldAdressentyp)
                    {
                        changeLanguageHuDatenfeldAdressentyp(c, sParentName);
                    }
                    else if (c is HuDatenfeldIntervall)
                    {
                        changeLanguageHuDatenfeldIntervall(c, sParentName);
                    }
                    else if (c is HuDatenfeldKontakt)
                    {
                        changeLanguageHuDatenfeldKontakt(c, sParentName);
                    }
                    else if (c is HuDatenfeldScript)
                    {
                        changeLanguageHuDatenfeldScript(c, sParentName);
                    }
                    else if (c is HuDatenfeldZeitdauer)
                    {
                        changeLanguageHuDatenfeldZeitdauer(c, sParentName);
                    }
                    else if (c is ZenraVo.CTR.InventarTree.InventarTree)
                    {
                        changeLanguageVirtualTreeViewColumns(c, sParentName);
                    }
                    else
                    {
                        // The path grows by one name per level. With sParentName "Form1" and
                        // c.Name "panel2", the children of panel2 are handled under
                        // "Form1.panel2".
                        if (c.Controls != null)
                            changeLanguageControlsRecursive(c.Controls, sParentName + "." + c.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Translates a ListView's column headers, its groups and its context menu. Unlike plain
        /// controls, a tagged column whose key is missing is set to "---" whenever a language is
        /// loaded, even with highlighting off.
        /// </summary>
        static private void changeLanguageListViewColumns(Control ctl, string sParentName)
        {
            ListView _ctl = (ListView)ctl;

            foreach (ColumnHeader c in _ctl.Columns)
            {
                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Text = "---";
                        }
                    }
                }
                else
                {
                    // An untagged column is logged and saved only in highlight mode. Its original
                    // text is saved before it is replaced.
                    if (bHighlightMissingSprachkeys)
                    {
                        String sName = c.Name;
                        // Columns often have no Name, so the header text becomes the path part. An
                        // unnamed column "Price" under "Form1" is saved as "Form1.Price".
                        if (string.IsNullOrEmpty(sName))
                        {
                            sName = c.Text;
                        }

                        Console.WriteLine(sParentName + "." + sName + " = " + c.Text + " -- ListView.ColumnHeader ohne SprachTag");
                        saveSprachEntry(sParentName + "." + sName, c.Text, "ListView.ColumnHeader");
                        c.Text = "---";
                    }
                }
            }

            // Groups follow the same rules but use Header instead of Text.
            foreach (ListViewGroup c in _ctl.Groups)
            {
                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Header = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Header = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Header + " -- ListView.ListViewGroup ohne SprachTag");
                        saveSprachEntry(sParentName + "." + c.Name, c.Header, "ListView.ListViewGroup");
                        c.Header = "---";
                    }
                }
            }

            // The same menu was already handled by the caller's ContextMenuStrip check. This
            // second pass rewrites the same texts, and the "---" guard prevents duplicate logging.
            if (_ctl.ContextMenuStrip != null)
            {
                changeLanguageToolStrip(_ctl.ContextMenuStrip, sParentName);
            }
        }

        /// <summary>
        /// Column and menu handling for ElnoNoListView, the same as for ListView but without
        /// groups.
        /// </summary>
        static private void changeLanguageElnoNoListViewColumns(Control ctl, string sParentName)
        {
            ElnoNoListView _ctl = (ElnoNoListView)ctl;

            foreach (ColumnHeader c in _ctl.Columns)
            {
                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Text = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                    if (bHighlightMissingSprachkeys)
                    {
                        // As with ListView, an empty column Name falls back to the header text for
                        // the logged and saved path.
                        String sName = c.Name;
                        if (string.IsNullOrEmpty(sName))
                        {
                            sName = c.Text;
                        }

                        Console.WriteLine(sParentName + "." + sName + " = " + c.Text + " -- ElnoNoListView.ColumnHeader ohne SprachTag");
                        saveSprachEntry(sParentName + "." + sName, c.Text, "ElnoNoListView.ColumnHeader");
                        c.Text = "---";
                    }
                    }
                }
            }

            if (_ctl.ContextMenuStrip != null)
            {
                changeLanguageToolStrip(_ctl.ContextMenuStrip, sParentName);
            }
        }

        
        /// <summary>
        /// Does no lookup at all. Outside highlight mode it changes nothing but the context menu.
        /// In highlight mode every top-level node is printed, recorded with its current text, and
        /// set to "---", and the same happens to its descendants.
        /// </summary>
        static private void changeLanguageTreeViewNodes(Control ctl, string sParentName)
        {
            TreeView _ctl = (TreeView)ctl;

            foreach (TreeNode c in _ctl.Nodes)
            {

                if (bHighlightMissingSprachkeys)
                {
                    Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " ; " + c.GetType() + " -- Control ohne SprachTag");
                    saveSprachEntry(sParentName + "." + c.Name, c.Text, c.GetType().ToString());
                    c.Text = "---";
                }
                // GetNodeCount(false) counts only direct children, so recursion happens only when
                // there is a level below. The prefix becomes the node's own name: node "root" with
                // child "leaf" records "root.leaf", without the form's path.
                if (c.GetNodeCount(false) > 0)
                    changeLanguageTreeViewNodes2(c.Nodes, c.Name);
            }

            if (_ctl.ContextMenuStrip != null)
            {
                changeLanguageToolStrip(_ctl.ContextMenuStrip, sParentName);
            }
        }

        /// <summary>
        /// Handles nested node collections with the same marking as the top level, one recursion
        /// per level of depth.
        /// </summary>
        static private void changeLanguageTreeViewNodes2(TreeNodeCollection ctl, string sParentName)
        {
            TreeNodeCollection _ctl = ctl;

            foreach (TreeNode c in _ctl)
            {

                if (bHighlightMissingSprachkeys)
                {
                    Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " ; " + c.GetType() + " -- Control ohne SprachTag");
                    saveSprachEntry(sParentName + "." + c.Name, c.Text, c.GetType().ToString());
                    c.Text = "---";
                }
                // Each level again starts the prefix from the immediate parent node's name, so
                // saved keys for deep nodes contain only two parts.
                if (c.GetNodeCount(false) > 0)
                    changeLanguageTreeViewNodes2(c.Nodes, c.Name);
            }
        }


        /// <summary>
        /// Translates FlexibleTreeView columns and the context menu. The rules are the same as for
        /// ListView columns: a tagged column with a missing key becomes "---" whenever a language
        /// is loaded.
        /// </summary>
        static private void changeLanguageFelxibleTreeViewColumns(Control ctl, string sParentName)
        {
            ARMSoft.FlexibleTreeView.FlexibleTreeView _ctl = (ARMSoft.FlexibleTreeView.FlexibleTreeView)ctl;

            foreach (TreeColumn c in _ctl.Columns)
            {
                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Text = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        // An empty column Name falls back to its text for the logged and saved
                        // path.
                        String sName = c.Name;
                        if (string.IsNullOrEmpty(sName))
                        {
                            sName = c.Text;
                        }

                        Console.WriteLine(sParentName + "." + sName + " = " + c.Text + " -- FlexibleTreeView.TreeColumn ohne SprachTag");
                        saveSprachEntry(sParentName + "." + sName, c.Text, "FlexibleTreeView.TreeColumn");
                        c.Text = "---";
                    }
                }
            }


            if (_ctl.ContextMenuStrip != null)
            {
                changeLanguageToolStrip(_ctl.ContextMenuStrip, sParentName);
            }
        }


        /// <summary>
        /// Translates VirtualTree column captions, using each column's DataField as the key instead
        /// of a Tag. The cast succeeds only for controls derived from VirtualTree; the callers pass
        /// InventarTree instances.
        /// </summary>
        static private void changeLanguageVirtualTreeViewColumns(Control ctl, string sParentName)
        {
            VirtualTree _ctl = (VirtualTree)ctl;

            foreach (Infralution.Controls.VirtualTree.Column c in _ctl.Columns)
            {
                // A column without a DataField has no key and is treated like an untagged control:
                // it is marked only in highlight mode.
                if (c.DataField != null)
                {
                    string sTag = c.DataField.ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Caption = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Caption = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.DataField + " = " + c.Caption + " -- VirtualTreeViews.TreeColumn ohne SprachTag");
                        // The saved key uses the column's Name because DataField is null on this
                        // path.
                        saveSprachEntry(sParentName + "." + c.Name, c.Caption, "VirtualTreeViews.TreeColumn");
                        c.Caption = "---";
                    }
                }
            }


            if (_ctl.ContextMenuStrip != null)
            {
                changeLanguageToolStrip(_ctl.ContextMenuStrip, sParentName);
            }

            // The column-header menu is translated separately from the body's ContextMenuStrip, so
            // both menus are handled.
            if (_ctl.HeaderContextMenu != null)
            {
                changeLanguageToolStrip(_ctl.HeaderContextMenu, sParentName);
            }
        }


        /// <summary>
        /// Translates the items of a ToolStrip or a ContextMenuStrip; for null or any other control
        /// it does nothing. A ContextMenuStrip derives from ToolStrip, so a context menu passes
        /// through both blocks below and each item is handled twice.
        /// </summary>
        static private void changeLanguageToolStrip(Control ctl, string sParentName)
        {
            if (ctl is ToolStrip)
            {
                ToolStrip _ctl = (ToolStrip)ctl;

                // Each item falls into one of three cases: a drop-down button, another drop-down
                // item such as a menu item, or a plain item. Only the first two recurse into
                // sub-items.
                foreach (ToolStripItem c in _ctl.Items)
                {
                    if (c is ToolStripDropDownButton)
                    {
                        if (c.Tag != null)
                        {
                            string sTag = c.Tag.ToString().ToUpper();
                            if (htLanguage.ContainsKey(sTag))
                            {
                                c.Text = (htLanguage[sTag]).ToString();
                            }
                            else
                            {
                                if (clsGlobaleSprache.htActLanguage.Count > 0)
                                {
                                    c.Text = "---";
                                }
                            }
                        }
                        else
                        {
                            if (bHighlightMissingSprachkeys)
                            {
                                // Items already showing "---" are skipped. The second pass over a
                                // context menu, or a menu reached from several callers, therefore
                                // neither logs nor marks again.
                                if (!c.Text.Equals("---"))
                                {
                                    Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " -- ToolStrip.ToolStripDropDownButton ohne SprachTag");
                                    saveSprachEntry(sParentName + "." + c.Name, c.Text, "ToolStrip.ToolStripDropDownButton");
                                    c.Text = "---";
                                }
                            }
                        }
                        // changeLanguageToolStripItems handles this item's own text once more
                        // before it descends into its drop-down entries. A tagged item gets the
                        // same text again, and the "---" guard stops a second log.
                        changeLanguageToolStripItems((ToolStripDropDownButton)c, sParentName);
                    }
                    else
                        if (c is ToolStripDropDownItem)
                        {
                            // ToolStripDropDownButton also derives from ToolStripDropDownItem, so
                            // it is caught by the branch above first and this branch receives the
                            // other drop-down items.
                            if (c.Tag != null)
                            {
                                string sTag = c.Tag.ToString().ToUpper();
                                if (htLanguage.ContainsKey(sTag))
                                {
                                    c.Text = (htLanguage[sTag]).ToString();
                                }
                                else
                                {
                                    if (clsGlobaleSprache.htActLanguage.Count > 0)
                                    {
                                        c.Text = "---";
                                    }
                                }
                            }
                            else
                            {
                                if (bHighlightMissingSprachkeys)
                                {
                                    if (!c.Text.Equals("---"))
                                    {
                                        // On this path, the logged and saved key is built from the
                                        // item's Text rather than its Name, for example
                                        // "Form1.Open".
                                        Console.WriteLine(sParentName + "." + c.Text + " = " + c.Text + " -- ToolStrip.ToolStripDropDownItem ohne SprachTag");
                                        saveSprachEntry(sParentName + "." + c.Text, c.Text, "ToolStrip.ToolStripDropDownItem");
                                        c.Text = "---";
                                    }
                                }
                            }
                            changeLanguageToolStripItems((ToolStripDropDownItem)c, sParentName);
                        }
                        else
                        {
                            if (c.Tag != null)
                            {
                                string sTag = c.Tag.ToString().ToUpper();
                                if (htLanguage.ContainsKey(sTag))
                                {
                                    c.Text = (htLanguage[sTag]).ToString();
                                }
                                else
                                {
                                    if (clsGlobaleSprache.htActLanguage.Count > 0)
                                    {
                                        c.Text = "---";
                                    }
                                }
                            }
                            else
                            {
                                if (bHighlightMissingSprachkeys)
                                {
                                    if (!c.Text.Equals("---"))
                                    {
                                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " -- ToolStrip.ToolStripItem ohne SprachTag");
                                        saveSprachEntry(sParentName + "." + c.Name, c.Text, "ToolStrip.ToolStripItem");
                                        c.Text = "---";
                                    }
                                }
                            }
                        }
                }
            }

            // Same three-way handling for a context menu's items, with "ContextMenuStrip." type
            // labels in the console output and saved entries.
            if (ctl is ContextMenuStrip)
            {
                ContextMenuStrip _ctl = (ContextMenuStrip)ctl;

                foreach (ToolStripItem c in _ctl.Items)
                {
                    if (c is ToolStripDropDownButton)
                    {
                        if (c.Tag != null)
                        {
                            string sTag = c.Tag.ToString().ToUpper();
                            if (htLanguage.ContainsKey(sTag))
                            {
                                c.Text = (htLanguage[sTag]).ToString();
                            }
                            else
                            {
                                if (clsGlobaleSprache.htActLanguage.Count > 0)
                                {
                                    c.Text = "---";
                                }
                            }
                        }
                        else
                        {
                            if (bHighlightMissingSprachkeys)
                            {
                                if (!c.Text.Equals("---"))
                                {
                                    Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " -- ContextMenuStrip.ToolStripDropDownButton ohne SprachTag");
                                    saveSprachEntry(sParentName + "." + c.Name, c.Text, "ContextMenuStrip.ToolStripDropDownButton");
                                    c.Text = "---";
                                }
                            }
                        }

                        changeLanguageToolStripItems((ToolStripDropDownButton)c, sParentName);
                    }
                    else
                        if (c is ToolStripDropDownItem)
                        {
                            if (c.Tag != null)
                            {
                                string sTag = c.Tag.ToString().ToUpper();
                                if (htLanguage.ContainsKey(sTag))
                                {
                                    c.Text = (htLanguage[sTag]).ToString();
                                }
                                else
                                {
                                    if (clsGlobaleSprache.htActLanguage.Count > 0)
                                    {
                                        c.Text = "---";
                                    }
                                }
                            }
                            else
                            {
                                if (bHighlightMissingSprachkeys)
                                {
                                    if (!c.Text.Equals("---"))
                                    {
                                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " -- ContextMenuStrip.ToolStripDropDownItem ohne SprachTag");
                                        saveSprachEntry(sParentName + "." + c.Name, c.Text, "ContextMenuStrip.ToolStripDropDownItem");
                                        c.Text = "---";
                                    }
                                }
                            }

                            changeLanguageToolStripItems((ToolStripDropDownItem)c, sParentName);
                        }
                        else
                        {
                            if (c.Tag != null)
                            {
                                string sTag = c.Tag.ToString().ToUpper();
                                if (htLanguage.ContainsKey(sTag))
                                {
                                    c.Text = (htLanguage[sTag]).ToString();
                                }
                                else
                                {
                                    if (clsGlobaleSprache.htActLanguage.Count > 0)
                                    {
                                        c.Text = "---";
                                    }
                                }
                            }
                            else
                            {
                                if (bHighlightMissingSprachkeys)
                                {
                                    // The "---" guard matters most here, because the ToolStrip
                                    // block above has already handled this item on the same call.
                                    if (!c.Text.Equals("---"))
                                    {
                                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Text + " -- ContextMenuStrip.ToolStripItem ohne SprachTag");
                                        saveSprachEntry(sParentName + "." + c.Name, c.Text, "ContextMenuStrip.ToolStripItem");
                                        c.Text = "---";
                                    }
                                }
                            }
                        }

                }
            }
        }


        /// <summary>
        /// Handles one drop-down item and then its DropDownItems, depth first. Non-drop-down
        /// children such as separators are not touched. For nested items, the prefix grows by the
        /// item's Name: under "Form1", the entries of item "fileMenu" are logged as
        /// "Form1.fileMenu.x".
        /// </summary>
        static private void changeLanguageToolStripItems(ToolStripItem tsi, string sParentName)
        {
            if (tsi is ToolStripDropDownButton || tsi is ToolStripDropDownItem)
            {
                if (tsi.Tag != null)
                {
                    string sTag = tsi.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        tsi.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        // As for columns, a tagged item whose key is missing is set to "---"
                        // whenever a language is loaded, regardless of the highlight flag.
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            tsi.Text = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        if (!tsi.Text.Equals("---"))
                        {
                            String sName = tsi.Name;
                            // An unnamed item falls back to its text for the logged and saved
                            // path.
                            if (string.IsNullOrEmpty(sName))
                            {
                                sName = tsi.Text;
                            }

                            Console.WriteLine(sParentName + "." + sName + " = " + tsi.Text + " -- ToolStripItem ohne SprachTag");
                            saveSprachEntry(sParentName + "." + sName, tsi.Text, "ToolStripItem");
                            tsi.Text = "---";
                        }
                    }
                }
                
                // The prefix is extended only for the children; the item's own log line above uses
                // the unextended path.
                sParentName = sParentName + "." + tsi.Name;

                // The cast holds for both accepted types, because ToolStripDropDownButton derives
                // from ToolStripDropDownItem.
                ToolStripDropDownItem ddi = (ToolStripDropDownItem)tsi;
                foreach (ToolStripItem tsi1 in ddi.DropDownItems)
                {
                    // Both branches make the same recursive call; any entry that is not a
                    // drop-down item is skipped.
                    if (tsi1 is ToolStripDropDownButton)
                    {
                        changeLanguageToolStripItems(tsi1, sParentName);
                    }
                    else
                        if (tsi1 is ToolStripDropDownItem)
                        {
                            changeLanguageToolStripItems(tsi1, sParentName);
                        }
                }
            }
        }


        /// <summary>
        /// Handles a single HuDatenfeld. A found key writes Text, a missing key with a loaded
        /// language writes "---" to Bezeichnung whatever the flag, and an untagged field in
        /// highlight mode has its Bezeichnung logged, saved and replaced.
        /// </summary>
        static private void changeLanguageHuDatenfeld(Control ctl, string sParentName)
        {
            // The type test matches only HuDatenfeld<IHuDatenfeldType> and its subclasses; C#
            // class generics are invariant, so a HuDatenfeld with another type argument does not
            // match.
            if (ctl is HuDatenfeld<IHuDatenfeldType>)
            {
                HuDatenfeld<IHuDatenfeldType> c = (HuDatenfeld<IHuDatenfeldType>)ctl;

                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Bezeichnung = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Bezeichnung + " -- HuDatenfeld ohne SprachTag");
                        // The Bezeichnung is saved before it is overwritten, so the original label
                        // reaches the database.
                        saveSprachEntry(sParentName + "." + c.Name, c.Bezeichnung, "HuDatenfeld");
                        c.Bezeichnung = "---";
                    }
                }
            }
        }


        /// <summary>
        /// HuDatenfeldDyn uses the same three paths as changeLanguageHuDatenfeld: Text for a found
        /// key, Bezeichnung for the "---" marker, and a log and save of the untagged label in
        /// highlight mode.
        /// </summary>
        static private void changeLanguageHuDatenfeldDyn(Control ctl, string sParentName)
        {
            // The type test repeats the caller's dispatch, so a control of another type is ignored
            // instead of failing at the cast.
            if (ctl is HuDatenfeldDyn)
            {
                HuDatenfeldDyn c = (HuDatenfeldDyn)ctl;

                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Bezeichnung = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Bezeichnung + " -- HuDatenfeldDyn ohne SprachTag");
                        saveSprachEntry(sParentName + "." + c.Name, c.Bezeichnung, "HuDatenfeldDyn");
                        c.Bezeichnung = "---";
                    }
                }
            }
        }


        /// <summary>
        /// HuDatenfeldAdressentyp is handled the same way; only the type label in console output
        /// and saved rows differs.
        /// </summary>
        static private void changeLanguageHuDatenfeldAdressentyp(Control ctl, string sParentName)
        {
            if (ctl is HuDatenfeldAdressentyp)
            {
                HuDatenfeldAdressentyp c = (HuDatenfeldAdressentyp)ctl;

                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Bezeichnung = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Bezeichnung + " -- HuDatenfeldAdressentyp ohne SprachTag");
                        // The saved row carries "HuDatenfeldAdressentyp" as its control type, with
                        // the original Bezeichnung as its value.
                        saveSprachEntry(sParentName + "." + c.Name, c.Bezeichnung, "HuDatenfeldAdressentyp");
                        c.Bezeichnung = "---";
                    }
                }
            }
        }


        /// <summary>
        /// HuDatenfeldIntervall follows the same pattern; a found key writes Text, and the marker
        /// paths write Bezeichnung.
        /// </summary>
        static private void changeLanguageHuDatenfeldIntervall(Control ctl, string sParentName)
        {
            if (ctl is HuDatenfeldIntervall)
            {
                HuDatenfeldIntervall c = (HuDatenfeldIntervall)ctl;

                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Bezeichnung = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Bezeichnung + " -- HuDatenfeldIntervall ohne SprachTag");
                        saveSprachEntry(sParentName + "." + c.Name, c.Bezeichnung, "HuDatenfeldIntervall");
                        c.Bezeichnung = "---";
                    }
                }
            }
        }


        /// <summary>
        /// HuDatenfeldKontakt follows the same pattern, with its own type label.
        /// </summary>
        static private void changeLanguageHuDatenfeldKontakt(Control ctl, string sParentName)
        {
            if (ctl is HuDatenfeldKontakt)
            {
                HuDatenfeldKontakt c = (HuDatenfeldKontakt)ctl;

                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Bezeichnung = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Bezeichnung + " -- HuDatenfeldKontakt ohne SprachTag");
                        saveSprachEntry(sParentName + "." + c.Name, c.Bezeichnung, "HuDatenfeldKontakt");
                        c.Bezeichnung = "---";
                    }
                }
            }
        }


        /// <summary>
        /// HuDatenfeldScript follows the same pattern, with its own type label.
        /// </summary>
        static private void changeLanguageHuDatenfeldScript(Control ctl, string sParentName)
        {
            if (ctl is HuDatenfeldScript)
            {
                HuDatenfeldScript c = (HuDatenfeldScript)ctl;

                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Bezeichnung = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Bezeichnung + " -- HuDatenfeldScript ohne SprachTag");
                        saveSprachEntry(sParentName + "." + c.Name, c.Bezeichnung, "HuDatenfeldScript");
                        c.Bezeichnung = "---";
                    }
                }
            }
        }


        /// <summary>
        /// HuDatenfeldZeitdauer follows the same pattern, with its own type label.
        /// </summary>
        static private void changeLanguageHuDatenfeldZeitdauer(Control ctl, string sParentName)
        {
            if (ctl is HuDatenfeldZeitdauer)
            {
                HuDatenfeldZeitdauer c = (HuDatenfeldZeitdauer)ctl;

                if (c.Tag != null)
                {
                    string sTag = c.Tag.ToString().ToUpper();
                    if (htLanguage.ContainsKey(sTag))
                    {
                        c.Text = (htLanguage[sTag]).ToString();
                    }
                    else
                    {
                        if (clsGlobaleSprache.htActLanguage.Count > 0)
                        {
                            c.Bezeichnung = "---";
                        }
                    }
                }
                else
                {
                    if (bHighlightMissingSprachkeys)
                    {
                        Console.WriteLine(sParentName + "." + c.Name + " = " + c.Bezeichnung + " -- HuDatenfeldZeitdauer ohne SprachTag");
                        // As in the other field handlers, the save runs before the marker is
                        // written, so it records the original label.
                        saveSprachEntry(sParentName + "." + c.Name, c.Bezeichnung, "HuDatenfeldZeitdauer");
                        c.Bezeichnung = "---";
                    }
                }
            }
        }

        /// <summary>
        /// Records a text that has no language key in TBL_SPRACHWERTE, under the current
        /// CultureCode, as dotted path, original text and control type. It returns quietly when
        /// there is nothing to store or when the database call fails.
        /// </summary>
        static private void saveSprachEntry(String sName, String sValue, string Datatype)
        {
            // An empty text carries nothing to translate, so no row is written.
            if (String.IsNullOrEmpty(sValue)) return;
            // A value of "---" is the marker this class itself writes. Skipping it keeps
            // already-marked items from being stored as their own text.
            if (sValue.Equals("---")) return;

            try
            {
                // All four values are passed as VarChar parameters, so paths and texts reach the
                // SQL as values and are never pasted into the statement.
                ZenraVo.DAL.DataAccessParameterCollection sc = new ZenraVo.DAL.DataAccessParameterCollection();

                sc.Add("@LanguageCode", clsGlobaleSprache.CultureCode, SqlDbType.VarChar);
                sc.Add("@Key", sName, SqlDbType.VarChar);
                sc.Add("@Value", sValue, SqlDbType.VarChar);
                sc.Add("@Datatype", Datatype, SqlDbType.VarChar);

                // The insert runs only if no row has the same language, key and value. Saving
                // ("Form1.button1", "OK") twice adds one row, while a later "Ok" for the same key
                // adds a second row. Controltype is not part of the check.
                string sInsert = @"IF NOT EXISTS (SELECT LanguageCode, [Key], Value FROM TBL_SPRACHWERTE WHERE LanguageCode=@LanguageCode AND [Key]=@Key AND Value=@Value)
                        insert into TBL_SPRACHWERTE (LanguageCode, [Key], Value, Controltype)
                        values (@LanguageCode, @Key, @Value, @Datatype)";

                // Any failure here, such as a missing connection, is swallowed by the empty catch,
                // so the UI walk that called this continues.
                clsGlobaleSprache.DAL.ExecuteNonQuery(sInsert, sc);
            }
            catch (Exception)
            {
            }
        }

    }
}
