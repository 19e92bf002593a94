/*
 * Builds the docked window for one object as a header above a tab control. The tab control holds
 * fixed pages for details, inventory, documents, hazardous substances, fire inspections and
 * history, followed by one page for each visible plugin extension. Any page can close the whole
 * window through its close event, and changes on the hazardous substances page reload the history
 * page.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.Forms.Objekt.Controls;

namespace ZenraVo.Forms.Objekt
{
    /// <summary>
    /// Window of one object ("O#" + ID): the header with picture and location above its details,
    /// inventory, documents, hazardous substances, fire inspections and history.
    /// </summary>
    public class ObjektDetailsContent : DockContent
    {
        private TabControl tabControl = new TabControl();

        public ObjektDetailsContent(BLL.Objekt pObjekt)
        {
            // For object ID 17 the window name becomes O#17, and the tab shows the object's full
            // location name.
            this.Name = "O#" + pObjekt.ID;
            this.TabText = pObjekt.Standort.BezeichnungKomplett;
            this.Icon = Properties.Resources.objekte;

            ObjektDetails details = new ObjektDetails(pObjekt);
            // Each page's close event closes the whole window, not just that page.
            details.ObjektDetailsClosed += delegate { Close(); };
            addPage("Details", details);

            ObjektInventare inventare = new ObjektInventare(pObjekt);
            inventare.ObjektDetailsClosed += delegate { Close(); };
            addPage("Inventar", inventare);
            inventare.preLoadInventar();

            ObjektDokumente dokumente = new ObjektDokumente(pObjekt);
            dokumente.ObjektDetailsClosed += delegate { Close(); };
            addPage("Dokumente", dokumente);

            Controls.Gefahrstoffe.Gefahrstoffe gefahrstoffe = new Controls.Gefahrstoffe.Gefahrstoffe();
            // All three kinds of substances are read from the database once, here in the
            // constructor.
            gefahrstoffe.bindControl(pObjekt, GlobalData.DB.getGefahrstoffeNFPAByObjekt(pObjekt.ID),
                GlobalData.DB.getGefahrstoffeADRByObjekt(pObjekt.ID), GlobalData.DB.getGefahrstoffeCustomByObjekt(pObjekt.ID));
            gefahrstoffe.ObjektDetailsClosed += delegate { Close(); };
            addPage("Gefahrstoffe", gefahrstoffe);

            ObjektBrandschau brandschau = new ObjektBrandschau(pObjekt);
            brandschau.ObjektDetailsClosed += delegate { Close(); };
            addPage("Brandschau", brandschau);

            ObjektHistorie historie = new ObjektHistorie();
            historie.refresh_View(pObjekt);
            historie.ObjektDetailsClosed += delegate { Close(); };
            // Whenever the substances change, the history reloads for the object carried in the
            // event.
            gefahrstoffe.Changed += delegate(object sender, Controls.Gefahrstoffe.Gefahrstoffe.GefahrstoffEventArgs e) { historie.refresh_View(e.Objekt); };
            addPage("Historie", historie);

            // A page of each loaded plugin that extends the object and shows for it (e.g. its
            // inspections), named by the plugin.
            foreach (Types.AvailablePlugin plugin in GlobalData.Plugins.AvailablePlugins)
            {
                ITF.ObjektExtension erweiterung = plugin.Instance.objektExt;
                if (erweiterung == null) continue;
                // The DAL and the object are set before Sichtbar is asked. An extension that
                // reports itself not visible gets no page and no close handler.
                erweiterung.SetDAL(GlobalData.DB.DAL);
                erweiterung.SetObjekt(pObjekt);
                if (!erweiterung.Sichtbar()) continue;
                erweiterung.Close += delegate { Close(); };
                addPage(plugin.Instance.PluginName, erweiterung);
            }

            DetailsHeader header = new DetailsHeader();
            header.Dock = DockStyle.Top;
            header.SetObjekt(pObjekt, GlobalData.DB.DAL, false);
            tabControl.Dock = DockStyle.Fill;
            // The Fill tab control is added before the Top header, so the header docks first and
            // the tabs take the remaining space. In the reverse order the tabs would lie under the
            // header.
            Controls.Add(tabControl);
            Controls.Add(header);
        }

        private void addPage(string pText, Control pControl)
        {
            // Pages appear in the order addPage is called, and each control fills its page.
            TabPage page = new TabPage(pText);
            pControl.Dock = DockStyle.Fill;
            page.Controls.Add(pControl);
            tabControl.TabPages.Add(page);
        }
    }
}
