/*
 * User control that lists every cost centre from Global.Kostenstellen with a checkbox and an icon
 * showing whether it is active, and lets the user mark which ones count for ordering. On
 * construction the list is filled, and then the entries in the filtered set are pre-checked.
 * Speichern sends the checked IDs to the database as a comma-separated string and refreshes the
 * global filter.
 */
using DalveDor.Properties;
using ZenraVo.BLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DalveDor.Verwaltung
{
    /// <summary>
    /// Bestellwesen-Stammdaten-Kostenstellen
    /// </summary>
    public partial class vKostenstellen : UserControl
    {        
        /// <summary>
        /// Index 0 holds the inactive icon and index 1 the active one; loadKostenstellen relies on
        /// this order.
        /// </summary>
        private ImageList imageList;

        public vKostenstellen()
        {
            InitializeComponent();

            imageList = new ImageList();
            imageList.Images.Add(Resources.money_delete);
            imageList.Images.Add(Resources.money);
            lvKostenstellen.SmallImageList = imageList;

            loadKostenstellen();
            // Must run after loadKostenstellen, because it only ticks items that are already in
            // the list.
            checkKostenstellen();
        }

        private void loadKostenstellen()
        {
            lvKostenstellen.Items.Clear();
            List<ListViewItem> ItemListe = new List<ListViewItem>();
            foreach (Kostenstelle objItem in Global.Kostenstellen.Values)
            {
                ListViewItem item = new ListViewItem(objItem.Bezeichnung);
                // The Kostenstelle object is kept in Tag so that later checks and saving can read
                // its ID.
                item.Tag = objItem;
                if (objItem.Aktiv)
                    item.ImageIndex = 1;
                else
                    item.ImageIndex = 0;
                ItemListe.Add(item);
            }
            lvKostenstellen.Items.AddRange(ItemListe.ToArray());
        }

        private void checkKostenstellen()
        {
            // The filtered dictionary is rebuilt first, so the check marks reflect the current
            // global state.
            Global.FilterKostenstellen();
            KostenstelleDictionary objKostenstellen = Global.KostenstellenGefiltert;

            foreach (ListViewItem item in lvKostenstellen.Items)
            {
                Kostenstelle objKostenstelle = (Kostenstelle)item.Tag;
                if (objKostenstellen.Contains(objKostenstelle.ID))
                    item.Checked = true;
            }

        }
        
        private void tsbtnSpeichern_Click(object sender, EventArgs e)
        {
            List<string> iKostenstellen= new List<string>();
            foreach (ListViewItem item in lvKostenstellen.CheckedItems)
            {
                Kostenstelle objKostenstelle = (Kostenstelle)item.Tag;
                iKostenstellen.Add(objKostenstelle.ID.ToString());
            }

            // Example: checked IDs 3 and 7 give "3,7"; with nothing checked the string is empty.
            string ids = string.Join(",", iKostenstellen.ToArray());            
            Global.DB.UpdateKostenstellenBestellwesenrelevant(ids);            
            //Filter zurücksetzen und neu laden lassen
            Global.KostenstellenGefiltert.Clear();
            // The same ID string becomes the global setting before FilterKostenstellen runs again.
            Global.KostenstellenBestellwesenrelevant = ids;
            Global.FilterKostenstellen();
        }
    }
}
