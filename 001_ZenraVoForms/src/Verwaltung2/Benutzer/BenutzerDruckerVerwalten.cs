/*
 * Lets the current user pick a printer for each of seven print purposes at two levels: one saved
 * for the user alone, and one saved for the user on this computer. Each purpose has a link label
 * on each tab that shows the saved printer name or the placeholder "bitte wählen", plus a picture
 * box that deletes it. The constructor loads both levels from UserSettings, then
 * refreshGueltigeDruckerInfo works out which printer applies and writes it into the GlobalData
 * printer fields. Every pick or delete updates the label, resolves again, and writes the option to
 * the database at once, rebuilding the shared oUS field each time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenraVo.CTR.Sprache;
using ZenraVo.Settings;

namespace ZenraVo.Forms.Verwaltung2.Benutzer
{
    public partial class BenutzerDruckerVerwalten : Form
    {
        /// <summary>
        /// User ID that every settings record in this form is read and written under; set once from
        /// GlobalData.CurrentUser in the constructor and not changed afterwards.
        /// </summary>
        int _ID = 0;
        /// <summary>
        /// Holds the UserSettings instance built by the latest load or handler. Every method
        /// replaces it with a new instance before use, so no state is passed between handlers
        /// through this field.
        /// </summary>
        UserSettings oUS = null;

        public BenutzerDruckerVerwalten()
        {
            // Controls must exist before the load methods below assign their Text.
            InitializeComponent();
            // Must be set before both loads, because they and every handler build their
            // UserSettings from this ID.
            _ID = GlobalData.CurrentUser.ID;

            // Both tabs have to be filled before the resolution step, because
            // refreshGueltigeDruckerInfo reads the link texts of both tabs, not the stored
            // options.
            loadPrintersettingsUser();

            loadPrintersettingsComputer();

            // Runs before the plugin checks, so GlobalData receives printers for hidden purposes
            // too; hiding a row below does not stop its stored value from taking effect.
            refreshGueltigeDruckerInfo();

            // wenn Kleiderkammer nicht geladen, dann ein paar Steuerelemente verstecken
            if (!GlobalData.isPluginLoaded("RaldaTor"))
            {
                // Hides the issue and return rows on the user tab, the workplace tab and the
                // summary group together; label11 and the other summary captions stay visible.
                label2.Visible = false;
                label3.Visible = false;
                lnkAusgabebarcodesKK.Visible = false;
                lnkRuecknahmebarcodesKK.Visible = false;
                pbDeleteAusgabeKK.Visible = false;
                pbDeleteRuecknahmeKK.Visible = false;

                label7.Visible = false;
                label8.Visible = false;
                lnkAusgabebarcodesKKArbeitsplatz.Visible = false;
                lnkRuecknahmebarcodesKKArbeitsplatz.Visible = false;
                pbDeleteAusgabeKKArbeitsplatz.Visible = false;
                pbDeleteRuecknahmeKKArbeitsplatz.Visible = false;

                label13.Visible = false;
                label14.Visible = false;
                lblAusgabebarcodesKKValue.Visible = false;
                lblRuecknahmebarcodesKKValue.Visible = false;
            }

            // wenn Dienstausweise nicht geladen, dann ein paar Steuerelemente verstecken
            if (!GlobalData.isPluginLoaded("LanmeDex"))
            {
                // Hides the card-printer rows on both tabs and in the summary group; the
                // GlobalData fields for these purposes have already been filled above regardless.
                label5.Visible = false;
                lnkDienstausweise.Visible = false;
                pbDeleteDienstausweise.Visible = false;
                label10.Visible = false;
                lnkDienstausweiseArbeitsplatz.Visible = false;
                pbDeleteDienstausweiseArbeitsplatz.Visible = false;

                label15.Visible = false;
                lblDienstausweiseValue.Visible = false;

                // Passbilder und Mitgliedsausweise sind auch vom Dienstausweise-Plugin abhängig!
                label16.Visible = false;
                // The member-card and photo rows are hidden here as well, so with this plugin
                // missing only the default, barcode and, if the other plugin is loaded, issue and
                // return rows remain.
                lnkMitgliedsausweise.Visible = false;
                pbDeleteMitgliedsausweise.Visible = false;
                label17.Visible = false;
                lnkMitgliedsausweiseArbeitsplatz.Visible = false;
                pbDeleteMitgliedsausweiseArbeitsplatz.Visible = false;
                label18.Visible = false;
                lblMitgliedsausweiseValue.Visible = false;
                label19.Visible = false;
                lnkPassbilder.Visible = false;
                pbDeletePassbilder.Visible = false;
                label20.Visible = false;
                lnkPassbilderArbeitsplatz.Visible = false;
                pbDeletePassbilderArbeitsplatz.Visible = false;
                label21.Visible = false;
                lblPassbilderValue.Visible = false;
            }

            // Called last, after every link text and visibility has been set.
            clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Settings are written to the database as soon as a printer is picked or deleted, so
        /// Cancel only closes the dialog. It does not roll back earlier choices or the GlobalData
        /// values set by refreshGueltigeDruckerInfo.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Fills the user tab from the user-level options. Computername is left unset here, unlike
        /// in loadPrintersettingsComputer, and that is the only thing that separates the two levels
        /// in this form.
        /// </summary>
        private void loadPrintersettingsUser()
        {
            // Presets the placeholder; the stored values read below overwrite these texts.
            lnkStandardbarcodes.Text = "bitte wählen";
            lnkAusgabebarcodesKK.Text = "bitte wählen";
            lnkRuecknahmebarcodesKK.Text = "bitte wählen";
            lnkStandarddrucker.Text = "bitte wählen";
            lnkDienstausweise.Text = "bitte wählen";
            lnkMitgliedsausweise.Text = "bitte wählen";
            lnkPassbilder.Text = "bitte wählen";
            int iUser = _ID;
            // Category name shared by every read and write in this form. Both levels use it, with
            // the same seven option keys.
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                // The default-printer row is stored under the key "Standard"; the other keys match
                // the row names.
                lnkStandardbarcodes.Text = oUS.LoadOption("Standardbarcodes");
                lnkAusgabebarcodesKK.Text = oUS.LoadOption("Ausgabebarcodes");
                lnkRuecknahmebarcodesKK.Text = oUS.LoadOption("Ruecknahmebarcodes");
                lnkStandarddrucker.Text = oUS.LoadOption("Standard");
                lnkDienstausweise.Text = oUS.LoadOption("Dienstausweise");
                lnkMitgliedsausweise.Text = oUS.LoadOption("Mitgliedsausweise");
                lnkPassbilder.Text = oUS.LoadOption("Passbilder");
            }
            try
            {
                // A deleted setting is stored as an empty string and lands here. For example,
                // after pbDeleteStandard_Click the next load finds "" for "Standard" and shows
                // "bitte wählen" again.
                if (string.IsNullOrEmpty(lnkStandardbarcodes.Text))
                {
                    lnkStandardbarcodes.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkAusgabebarcodesKK.Text))
                {
                    lnkAusgabebarcodesKK.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkRuecknahmebarcodesKK.Text))
                {
                    lnkRuecknahmebarcodesKK.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkStandarddrucker.Text))
                {
                    lnkStandarddrucker.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkDienstausweise.Text))
                {
                    lnkDienstausweise.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkMitgliedsausweise.Text))
                {
                    lnkMitgliedsausweise.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkPassbilder.Text))
                {
                    lnkPassbilder.Text = "bitte wählen";
                }

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Same as loadPrintersettingsUser, but for the workplace tab. It reads the options saved
        /// for this user on this computer.
        /// </summary>
        private void loadPrintersettingsComputer()
        {
            lnkStandardbarcodesArbeitsplatz.Text = "bitte wählen";
            lnkAusgabebarcodesKKArbeitsplatz.Text = "bitte wählen";
            lnkRuecknahmebarcodesKKArbeitsplatz.Text = "bitte wählen";
            lnkStandarddruckerArbeitsplatz.Text = "bitte wählen";
            lnkDienstausweiseArbeitsplatz.Text = "bitte wählen";
            lnkMitgliedsausweiseArbeitsplatz.Text = "bitte wählen";
            lnkPassbilderArbeitsplatz.Text = "bitte wählen";
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            // Must be assigned before ReadUserSettings, so the read targets the record for this
            // machine's name rather than the user-level record.
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                lnkStandardbarcodesArbeitsplatz.Text = oUS.LoadOption("Standardbarcodes");
                lnkAusgabebarcodesKKArbeitsplatz.Text = oUS.LoadOption("Ausgabebarcodes");
                lnkRuecknahmebarcodesKKArbeitsplatz.Text = oUS.LoadOption("Ruecknahmebarcodes");
                lnkStandarddruckerArbeitsplatz.Text = oUS.LoadOption("Standard");
                lnkDienstausweiseArbeitsplatz.Text = oUS.LoadOption("Dienstausweise");
                lnkMitgliedsausweiseArbeitsplatz.Text = oUS.LoadOption("Mitgliedsausweise");
                lnkPassbilderArbeitsplatz.Text = oUS.LoadOption("Passbilder");
            }
            try
            {
                // Same empty-to-placeholder mapping as on the user tab, so a deleted workplace
                // setting shows "bitte wählen" and is skipped by the resolution.
                if (string.IsNullOrEmpty(lnkStandardbarcodesArbeitsplatz.Text))
                {
                    lnkStandardbarcodesArbeitsplatz.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkAusgabebarcodesKKArbeitsplatz.Text))
                {
                    lnkAusgabebarcodesKKArbeitsplatz.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkRuecknahmebarcodesKKArbeitsplatz.Text))
                {
                    lnkRuecknahmebarcodesKKArbeitsplatz.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkStandarddruckerArbeitsplatz.Text))
                {
                    lnkStandarddruckerArbeitsplatz.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkDienstausweiseArbeitsplatz.Text))
                {
                    lnkDienstausweiseArbeitsplatz.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkMitgliedsausweiseArbeitsplatz.Text))
                {
                    lnkMitgliedsausweiseArbeitsplatz.Text = "bitte wählen";
                }
                if (string.IsNullOrEmpty(lnkPassbilderArbeitsplatz.Text))
                {
                    lnkPassbilderArbeitsplatz.Text = "bitte wählen";
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Picks the user-level default printer. If the dialog is cancelled, nothing changes. On
        /// OK, the label, GlobalData.PrinterNameDefault and the stored "Standard" option are
        /// updated in that order.
        /// </summary>
        private void lnkStandarddrucker_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            // Requests the newer-style Windows print dialog instead of the older one.
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkStandarddrucker.Text = pd.PrinterSettings.PrinterName;
                // Called right after the label changes, because the resolution reads the label
                // text; calling it before this assignment would publish the old printer.
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                // A fresh instance is built and read before storing. Computername stays unset, so
                // the option goes to the user level.
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Standard", pd.PrinterSettings.PrinterName);
                    // Writes immediately; this form has no separate save step.
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same flow for the user-level barcode printer. Its resolved value ends up in
        /// GlobalData.PrinterName, stored under "Standardbarcodes".
        /// </summary>
        private void lnkStandardbarcodes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkStandardbarcodes.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Standardbarcodes", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same flow for the issue barcode printer, stored under "Ausgabebarcodes" and resolved
        /// into GlobalData.PrinterNameAusgabeKK.
        /// </summary>
        private void lnkAusgabebarcodesKK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkAusgabebarcodesKK.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Ausgabebarcodes", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same flow for the return barcode printer, stored under "Ruecknahmebarcodes" and resolved
        /// into GlobalData.PrinterNameRuecknahmeKK.
        /// </summary>
        private void lnkRuecknahmebarcodesKK_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkRuecknahmebarcodesKK.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Ruecknahmebarcodes", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Same flow for the service card printer, stored under "Dienstausweise" and resolved into
        /// GlobalData.PrinterNameDienstausweise.
        /// </summary>
        private void lnkDienstausweise_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkDienstausweise.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Dienstausweise", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Clears the user-level default printer. The label returns to the placeholder and
        /// "Standard" is stored as an empty string, which loadPrintersettingsUser maps back to the
        /// placeholder.
        /// </summary>
        private void pbDeleteStandard_Click(object sender, EventArgs e)
        {
            lnkStandarddrucker.Text = "bitte wählen";
            // If no workplace printer is set, the resolution now falls back to
            // GlobalData.PrinterNameDefault, which still holds the name from before. For example,
            // after picking "PrinterA" and then deleting it, the summary reads "PrinterA
            // (Konfigurationsdatei oder letzte Einstellung)" rather than "--".
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Standard", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the user-level barcode printer by storing an empty "Standardbarcodes" option.
        /// GlobalData.PrinterName keeps its previous value unless a workplace barcode printer is
        /// set.
        /// </summary>
        private void pbDeleteStandardBarcode_Click(object sender, EventArgs e)
        {
            lnkStandardbarcodes.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Standardbarcodes", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the user-level issue printer. As with the other deletes, the GlobalData field
        /// keeps its earlier name when neither level has a value.
        /// </summary>
        private void pbDeleteAusgabeKK_Click(object sender, EventArgs e)
        {
            lnkAusgabebarcodesKK.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Ausgabebarcodes", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the user-level return printer by storing an empty "Ruecknahmebarcodes" option
        /// under this user's ID.
        /// </summary>
        private void pbDeleteRuecknahmeKK_Click(object sender, EventArgs e)
        {
            lnkRuecknahmebarcodesKK.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Ruecknahmebarcodes", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the user-level service card printer. The row may be hidden when its plugin is
        /// missing, but the handler still works if it is reached.
        /// </summary>
        private void pbDeleteDienstausweise_Click(object sender, EventArgs e)
        {
            lnkDienstausweise.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Dienstausweise", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Workplace version of the default-printer pick. Computername is set before reading, so
        /// "Standard" is saved for this user on this computer. By the order in
        /// refreshGueltigeDruckerInfo, this value overrides the user-level choice.
        /// </summary>
        private void lnkStandarddruckerArbeitsplatz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkStandarddruckerArbeitsplatz.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                // Without this assignment the write would go to the user-level record and
                // overwrite the user-tab value instead.
                oUS.Computername = SystemInformation.ComputerName;
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Standard", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Workplace barcode printer. Once chosen, it replaces the user-level one in
        /// GlobalData.PrinterName, and the summary shows the "(Arbeitsplatzbezug)" suffix.
        /// </summary>
        private void lnkStandardbarcodesArbeitsplatz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkStandardbarcodesArbeitsplatz.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.Computername = SystemInformation.ComputerName;
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Standardbarcodes", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Workplace issue printer, saved under "Ausgabebarcodes" in the record for this computer
        /// name.
        /// </summary>
        private void lnkAusgabebarcodesKKArbeitsplatz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkAusgabebarcodesKKArbeitsplatz.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.Computername = SystemInformation.ComputerName;
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Ausgabebarcodes", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Workplace return printer, saved under "Ruecknahmebarcodes" in the record for this
        /// computer name.
        /// </summary>
        private void lnkRuecknahmebarcodesKKArbeitsplatz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkRuecknahmebarcodesKKArbeitsplatz.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.Computername = SystemInformation.ComputerName;
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Ruecknahmebarcodes", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Workplace service card printer, saved under "Dienstausweise" in the record for this
        /// computer name.
        /// </summary>
        private void lnkDienstausweiseArbeitsplatz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkDienstausweiseArbeitsplatz.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.Computername = SystemInformation.ComputerName;
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Dienstausweise", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Removing the workplace default lets the user-level one apply again. For example,
        /// workplace "PrinterB" with user "PrinterA" resolves to PrinterB; after this click it
        /// resolves to "PrinterA (Benutzerbezug)".
        /// </summary>
        private void pbDeleteStandardArbeitsplatz_Click(object sender, EventArgs e)
        {
            lnkStandarddruckerArbeitsplatz.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Standard", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the workplace barcode printer. GlobalData.PrinterName then falls back to the
        /// user-tab label, or keeps its current value if that label is the placeholder.
        /// </summary>
        private void pbDeleteStandardBarcodeArbeitsplatz_Click(object sender, EventArgs e)
        {
            lnkStandardbarcodesArbeitsplatz.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Standardbarcodes", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the workplace return printer by storing an empty option in the record for this
        /// computer name.
        /// </summary>
        private void pbDeleteRuecknahmeKKArbeitsplatz_Click(object sender, EventArgs e)
        {
            lnkRuecknahmebarcodesKKArbeitsplatz.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Ruecknahmebarcodes", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the workplace service card printer. The user-level service card printer, if set,
        /// takes over in the summary.
        /// </summary>
        private void pbDeleteDienstausweiseArbeitsplatz_Click(object sender, EventArgs e)
        {
            lnkDienstausweiseArbeitsplatz.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Dienstausweise", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the workplace issue printer by storing an empty "Ausgabebarcodes" option for this
        /// computer.
        /// </summary>
        private void pbDeleteAusgabeKKArbeitsplatz_Click(object sender, EventArgs e)
        {
            lnkAusgabebarcodesKKArbeitsplatz.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Ausgabebarcodes", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Resolves the printer in effect for each of seven purposes, publishes it in a GlobalData
        /// field and shows it in the summary group. A workplace label that is neither empty nor the
        /// placeholder wins. Otherwise a valid user label is used, otherwise the existing
        /// GlobalData value is kept, and otherwise the field becomes "" and the summary shows "--".
        /// The placeholder is compared as exact text, so changing it means changing every
        /// comparison here and in the load and delete methods.
        /// </summary>
        private void refreshGueltigeDruckerInfo()
        {
            // richtigen Standarddrucker bestimmen (Arbeitsplatz schlägt Benutzer schlägt Kommandozeile/letzte Angabe)
            if (!string.IsNullOrEmpty(lnkStandarddruckerArbeitsplatz.Text) && !lnkStandarddruckerArbeitsplatz.Text.Equals("bitte wählen"))
            {
                // Example: workplace "PrinterB" and user "PrinterA" give PrinterNameDefault =
                // "PrinterB" and the summary "PrinterB (Arbeitsplatzbezug)"; the user value is
                // ignored.
                GlobalData.PrinterNameDefault = lnkStandarddruckerArbeitsplatz.Text;
                this.lblStandarddruckerValue.Text = GlobalData.PrinterNameDefault + " (Arbeitsplatzbezug)";
            }
            else
            {
                if (!string.IsNullOrEmpty(lnkStandarddrucker.Text) && !lnkStandarddrucker.Text.Equals("bitte wählen"))
                {
                    GlobalData.PrinterNameDefault = lnkStandarddrucker.Text;
                    this.lblStandarddruckerValue.Text = GlobalData.PrinterNameDefault + " (Benutzerbezug)";
                }
                else
                {
                    // When neither label is set, whatever GlobalData already holds, from startup
                    // or from an earlier call, is kept unchanged and only relabelled.
                    if (!string.IsNullOrEmpty(GlobalData.PrinterNameDefault))
                    {
                        this.lblStandarddruckerValue.Text = GlobalData.PrinterNameDefault + " (Konfigurationsdatei oder letzte Einstellung)";
                    }
                    else
                    {
                        // Turns a null value into an empty string, so none of these seven fields
                        // is null after a call.
                        GlobalData.PrinterNameDefault = "";
                        this.lblStandarddruckerValue.Text = "--";
                    }
                }
            }

            // richtigen Barcodedrucker bestimmen (Arbeitsplatz schlägt Benutzer schlägt Kommandozeile/letzte Angabe)
            if (!string.IsNullOrEmpty(lnkStandardbarcodesArbeitsplatz.Text) && !lnkStandardbarcodesArbeitsplatz.Text.Equals("bitte wählen"))
            {
                // The barcode row resolves into GlobalData.PrinterName, the one field here without
                // a purpose suffix in its name.
                GlobalData.PrinterName = lnkStandardbarcodesArbeitsplatz.Text;
                this.lblStandardbarcodesValue.Text = GlobalData.PrinterName + " (Arbeitsplatzbezug)";
            }
            else
            {
                if (!string.IsNullOrEmpty(lnkStandardbarcodes.Text) && !lnkStandardbarcodes.Text.Equals("bitte wählen"))
                {
                    GlobalData.PrinterName = lnkStandardbarcodes.Text;
                    this.lblStandardbarcodesValue.Text = GlobalData.PrinterName + " (Benutzerbezug)";
                }
                else
                {
                    if (!string.IsNullOrEmpty(GlobalData.PrinterName))
                    {
                        this.lblStandardbarcodesValue.Text = GlobalData.PrinterName + " (Konfigurationsdatei oder letzte Einstellung)";
                    }
                    else
                    {
                        GlobalData.PrinterName = "";
                        this.lblStandardbarcodesValue.Text = "--";
                    }
                }
            }

            // richtigen Kleiderkammer-Ausgabedrucker bestimmen (Arbeitsplatz schlägt Benutzer schlägt Kommandozeile/letzte Angabe)
            if (!string.IsNullOrEmpty(lnkAusgabebarcodesKKArbeitsplatz.Text) && !lnkAusgabebarcodesKKArbeitsplatz.Text.Equals("bitte wählen"))
            {
                // Resolved even when the issue rows are hidden, so a stored choice still reaches
                // GlobalData.PrinterNameAusgabeKK.
                GlobalData.PrinterNameAusgabeKK = lnkAusgabebarcodesKKArbeitsplatz.Text;
                this.lblAusgabebarcodesKKValue.Text = GlobalData.PrinterNameAusgabeKK + " (Arbeitsplatzbezug)";
            }
            else
            {
                if (!string.IsNullOrEmpty(lnkAusgabebarcodesKK.Text) && !lnkAusgabebarcodesKK.Text.Equals("bitte wählen"))
                {
                    GlobalData.PrinterNameAusgabeKK = lnkAusgabebarcodesKK.Text;
                    this.lblAusgabebarcodesKKValue.Text = GlobalData.PrinterNameAusgabeKK + " (Benutzerbezug)";
                }
                else
                {
                    if (!string.IsNullOrEmpty(GlobalData.PrinterNameAusgabeKK))
                    {
                        this.lblAusgabebarcodesKKValue.Text = GlobalData.PrinterNameAusgabeKK + " (Konfigurationsdatei oder letzte Einstellung)";
                    }
                    else
                    {
                        GlobalData.PrinterNameAusgabeKK = "";
                        this.lblAusgabebarcodesKKValue.Text = "--";
                    }
                }
            }

            // richtigen Kleiderkammer-Rücknahmedrucker bestimmen (Arbeitsplatz schlägt Benutzer schlägt Kommandozeile/letzte Angabe)
            if (!string.IsNullOrEmpty(lnkRuecknahmebarcodesKKArbeitsplatz.Text) && !lnkRuecknahmebarcodesKKArbeitsplatz.Text.Equals("bitte wählen"))
            {
                // Same three-step order for the return printer, writing
                // GlobalData.PrinterNameRuecknahmeKK.
                GlobalData.PrinterNameRuecknahmeKK = lnkRuecknahmebarcodesKKArbeitsplatz.Text;
                this.lblRuecknahmebarcodesKKValue.Text = GlobalData.PrinterNameRuecknahmeKK + " (Arbeitsplatzbezug)";
            }
            else
            {
                if (!string.IsNullOrEmpty(lnkRuecknahmebarcodesKK.Text) && !lnkRuecknahmebarcodesKK.Text.Equals("bitte wählen"))
                {
                    GlobalData.PrinterNameRuecknahmeKK = lnkRuecknahmebarcodesKK.Text;
                    this.lblRuecknahmebarcodesKKValue.Text = GlobalData.PrinterNameRuecknahmeKK + " (Benutzerbezug)";
                }
                else
                {
                    if (!string.IsNullOrEmpty(GlobalData.PrinterNameRuecknahmeKK))
                    {
                        this.lblRuecknahmebarcodesKKValue.Text = GlobalData.PrinterNameRuecknahmeKK + " (Konfigurationsdatei oder letzte Einstellung)";
                    }
                    else
                    {
                        GlobalData.PrinterNameRuecknahmeKK = "";
                        this.lblRuecknahmebarcodesKKValue.Text = "--";
                    }
                }
            }

            // richtigen Dienstausweisedrucker bestimmen (Arbeitsplatz schlägt Benutzer schlägt Kommandozeile/letzte Angabe)
            if (!string.IsNullOrEmpty(lnkDienstausweiseArbeitsplatz.Text) && !lnkDienstausweiseArbeitsplatz.Text.Equals("bitte wählen"))
            {
                // Same three-step order for the service card printer, writing
                // GlobalData.PrinterNameDienstausweise.
                GlobalData.PrinterNameDienstausweise = lnkDienstausweiseArbeitsplatz.Text;
                this.lblDienstausweiseValue.Text = GlobalData.PrinterNameDienstausweise + " (Arbeitsplatzbezug)";
            }
            else
            {
                if (!string.IsNullOrEmpty(lnkDienstausweise.Text) && !lnkDienstausweise.Text.Equals("bitte wählen"))
                {
                    GlobalData.PrinterNameDienstausweise = lnkDienstausweise.Text;
                    this.lblDienstausweiseValue.Text = GlobalData.PrinterNameDienstausweise + " (Benutzerbezug)";
                }
                else
                {
                    if (!string.IsNullOrEmpty(GlobalData.PrinterNameDienstausweise))
                    {
                        this.lblDienstausweiseValue.Text = GlobalData.PrinterNameDienstausweise + " (Konfigurationsdatei oder letzte Einstellung)";
                    }
                    else
                    {
                        GlobalData.PrinterNameDienstausweise = "";
                        this.lblDienstausweiseValue.Text = "--";
                    }
                }
            }

            // richtigen Mitgliedsausweisedrucker bestimmen (Arbeitsplatz schlägt Benutzer schlägt Kommandozeile/letzte Angabe)
            if (!string.IsNullOrEmpty(lnkMitgliedsausweiseArbeitsplatz.Text) && !lnkMitgliedsausweiseArbeitsplatz.Text.Equals("bitte wählen"))
            {
                // Same three-step order for the member card printer, writing
                // GlobalData.PrinterNameMitgliedsausweise.
                GlobalData.PrinterNameMitgliedsausweise = lnkMitgliedsausweiseArbeitsplatz.Text;
                this.lblMitgliedsausweiseValue.Text = GlobalData.PrinterNameMitgliedsausweise + " (Arbeitsplatzbezug)";
            }
            else
            {
                if (!string.IsNullOrEmpty(lnkMitgliedsausweise.Text) && !lnkMitgliedsausweise.Text.Equals("bitte wählen"))
                {
                    GlobalData.PrinterNameMitgliedsausweise = lnkMitgliedsausweise.Text;
                    this.lblMitgliedsausweiseValue.Text = GlobalData.PrinterNameMitgliedsausweise + " (Benutzerbezug)";
                }
                else
                {
                    if (!string.IsNullOrEmpty(GlobalData.PrinterNameMitgliedsausweise))
                    {
                        this.lblMitgliedsausweiseValue.Text = GlobalData.PrinterNameMitgliedsausweise + " (Konfigurationsdatei oder letzte Einstellung)";
                    }
                    else
                    {
                        GlobalData.PrinterNameMitgliedsausweise = "";
                        this.lblMitgliedsausweiseValue.Text = "--";
                    }
                }
            }

            // richtigen Passbilderdrucker bestimmen (Arbeitsplatz schlägt Benutzer schlägt Kommandozeile/letzte Angabe)
            if (!string.IsNullOrEmpty(lnkPassbilderArbeitsplatz.Text) && !lnkPassbilderArbeitsplatz.Text.Equals("bitte wählen"))
            {
                // Same three-step order for the photo printer, writing
                // GlobalData.PrinterNamePassbilder; this is the last of the seven purposes.
                GlobalData.PrinterNamePassbilder = lnkPassbilderArbeitsplatz.Text;
                this.lblPassbilderValue.Text = GlobalData.PrinterNamePassbilder + " (Arbeitsplatzbezug)";
            }
            else
            {
                if (!string.IsNullOrEmpty(lnkPassbilder.Text) && !lnkPassbilder.Text.Equals("bitte wählen"))
                {
                    GlobalData.PrinterNamePassbilder = lnkPassbilder.Text;
                    this.lblPassbilderValue.Text = GlobalData.PrinterNamePassbilder + " (Benutzerbezug)";
                }
                else
                {
                    if (!string.IsNullOrEmpty(GlobalData.PrinterNamePassbilder))
                    {
                        this.lblPassbilderValue.Text = GlobalData.PrinterNamePassbilder + " (Konfigurationsdatei oder letzte Einstellung)";
                    }
                    else
                    {
                        GlobalData.PrinterNamePassbilder = "";
                        this.lblPassbilderValue.Text = "--";
                    }
                }
            }
        }

        /// <summary>
        /// Clears the user-level member card printer by storing an empty "Mitgliedsausweise"
        /// option. GlobalData keeps its earlier name unless a workplace value applies.
        /// </summary>
        private void pbDeleteMitgliedsausweise_Click(object sender, EventArgs e)
        {
            lnkMitgliedsausweise.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Mitgliedsausweise", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Picks the user-level member card printer. As in the other pick handlers, the label is
        /// set before the refresh call and the option is written on OK only.
        /// </summary>
        private void lnkMitgliedsausweise_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkMitgliedsausweise.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Mitgliedsausweise", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Workplace member card printer. Because Computername is set, it is saved for this
        /// computer and takes precedence over the user-level member card printer.
        /// </summary>
        private void lnkMitgliedsausweiseArbeitsplatz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkMitgliedsausweiseArbeitsplatz.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.Computername = SystemInformation.ComputerName;
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Mitgliedsausweise", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Clears the workplace member card printer, so the user-level value, if any, applies
        /// again.
        /// </summary>
        private void pbDeleteMitgliedsausweiseArbeitsplatz_Click(object sender, EventArgs e)
        {
            lnkMitgliedsausweiseArbeitsplatz.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Mitgliedsausweise", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Picks the user-level photo printer, stored under "Passbilder" with no computer name.
        /// </summary>
        private void lnkPassbilder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkPassbilder.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Passbilder", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }

        /// <summary>
        /// Clears the user-level photo printer by storing an empty "Passbilder" option.
        /// </summary>
        private void pbDeletePassbilder_Click(object sender, EventArgs e)
        {
            lnkPassbilder.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Passbilder", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Clears the workplace photo printer for this computer name. The summary then shows the
        /// user-level photo printer or the existing GlobalData value.
        /// </summary>
        private void pbDeletePassbilderArbeitsplatz_Click(object sender, EventArgs e)
        {
            lnkPassbilderArbeitsplatz.Text = "bitte wählen";
            refreshGueltigeDruckerInfo();
            int iUser = _ID;
            oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
            oUS.Computername = SystemInformation.ComputerName;
            oUS.ReadUserSettings(GlobalData.DB.DAL);
            if (oUS != null)
            {
                oUS.StoreOption("Passbilder", "");
                oUS.WriteUserSettings(GlobalData.DB.DAL);
            }
        }

        /// <summary>
        /// Workplace photo printer. Once chosen, it overrides the user-level photo printer in
        /// GlobalData.PrinterNamePassbilder.
        /// </summary>
        private void lnkPassbilderArbeitsplatz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.UseEXDialog = true;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                lnkPassbilderArbeitsplatz.Text = pd.PrinterSettings.PrinterName;
                refreshGueltigeDruckerInfo();
                int iUser = _ID;
                oUS = new UserSettings(iUser, "ZENRAVO-Drucker");
                oUS.Computername = SystemInformation.ComputerName;
                oUS.ReadUserSettings(GlobalData.DB.DAL);
                if (oUS != null)
                {
                    oUS.StoreOption("Passbilder", pd.PrinterSettings.PrinterName);
                    oUS.WriteUserSettings(GlobalData.DB.DAL);
                }
            }
        }
    }
}
