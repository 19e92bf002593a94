/*
 * Shows an about and license dialog whose controls are created by the designer part of this
 * partial class, so InitializeComponent must run before the constructor touches any control. The
 * constructor fills labels from GlobalData: license holder, versions, server, database, support
 * contacts and permitted counts. It also lists licensed plugins and hides contact rows that have
 * no value. Button handlers close the form, store a license file's text in TBL_ANWENDUNG after
 * License.checkLicense accepts it, or write a version-details text file and open it.
 * GetBuildDateTime reads the build date from the assembly's PE file header through the
 * _IMAGE_FILE_HEADER struct.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenraVo;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Management;
using System.Linq;
using DormeVo;

namespace ZenraVo.Forms.Main
{
    /// <summary>
    /// Informationen über die Anwendung
    /// </summary>
	public partial class Info : Form 
	{
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
		public Info()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // DarkOrange selects the image background with a transparent panel color. Any other
            // highlight color replaces the image with a plain fill of that color.
            if (GlobalData.HI2Farbe == Color.DarkOrange)
            {
                pnlBackground.BackColor = Color.Transparent;
                pnlBackground.BackgroundImage = Properties.Resources.Background_NoHiveShadow;
            }
            else
            {
                pnlBackground.BackgroundImage = null;
                pnlBackground.BackColor = GlobalData.HI2Farbe;
            }

            Icon = GlobalData.AppIcon;

            Text = GlobalData.ApplicationName;
            gbErreichbarkeit.Text = GlobalData.ApplicationName + " Support";
            pbLogoZenraVo.Image = GlobalData.Logo;

            System.Reflection.Assembly AssemblyInfo;
            AssemblyInfo = System.Reflection.Assembly.GetExecutingAssembly();
            // The version is rebuilt from its string form, so all four parts
            // (major.minor.build.revision) appear in the text below.
            Version VersionCheckVersion = new Version(AssemblyInfo.GetName().Version.ToString());
            string strMajorMinorVersion = VersionCheckVersion.Major + "." + VersionCheckVersion.Minor;

            // Compile-Datum der App ermitteln
            System.DateTime da;
            // The product date label uses this header timestamp, while the date inside the version
            // text on the next line comes from the file's last write time, so the two can differ.
            da = GetBuildDateTime(AssemblyInfo);
 
            string sVersionDO = string.Format("{0} ({1})", VersionCheckVersion.ToString(), System.IO.File.GetLastWriteTime(System.Reflection.Assembly.GetExecutingAssembly().Location).ToShortDateString());
            lblLizenznehmer.Text = "Lizenznehmer: " + GlobalData.License.CustomerName;
            lblLizenznehmerEmail.Text = "E-Mail: " + GlobalData.License.CustomerEmail;
            lblLizenzProduktVersion.Text =  "Produktversion: " + sVersionDO;
            lblLizenzBenutzerAnzahl.Text = "Benutzeranzahl: " + GlobalData.License.ProductUserCount;
            lbServername.Text = "Servername: " + GlobalData.ServerName;
            lbDatenbankname.Text = "Datenbankname: " + GlobalData.ServerDBName;
            label3.Text = "Produktdatum: " + da.ToShortDateString();

            lvLizensiertePlugins.Items.Clear();
            // Plugin entries are cast to LIC.Plugin in the loop, so every object in this list has
            // to be of that type or the cast throws.
            List<object> oPlugins = GlobalData.License.getPlugins();
            foreach (LIC.Plugin oPlugin in oPlugins)
            {
                string pluginName = oPlugin.Name;
                // The longer prefix is checked first, so "ElnoNoIvCTRFoo" becomes "Foo" instead
                // of "CTRFoo".
                if (pluginName.StartsWith("ElnoNoIvCTR"))
                {
                    pluginName = pluginName.Replace("ElnoNoIvCTR", "");

                }
                // This runs after the longer check, so a name left without the short prefix passes
                // through unchanged, for example "Foo" stays "Foo".
                if (pluginName.StartsWith("ElnoNoIv"))
                {
                    pluginName = pluginName.Replace("ElnoNoIv", "");

                }
                ListViewItem lvi = new ListViewItem(pluginName);
                lvLizensiertePlugins.Items.Add(lvi);

            }
            
            if (!string.IsNullOrEmpty(GlobalData.Mail))
            {
                lnklblElnoNoEmail.Text = GlobalData.Mail;
                // The link area covers characters 0 to 22 of the label text, and its LinkData is
                // the mailto URI that lnklblElnoNoEmail_LinkClicked hands to the shell.
                lnklblElnoNoEmail.Links.Add(0, 23, "mailto:" + GlobalData.Mail);
            }
            else
            {
                // With no address, both the caption and the link are hidden so no empty row is
                // shown; telephone and fax below follow the same rule.
                lblEmail.Visible = false;
                lnklblElnoNoEmail.Visible = false;
            }

            if (!string.IsNullOrEmpty(GlobalData.Telefon))
            {
                lblTelefonValue.Text = GlobalData.Telefon;
            }
            else
            {
                lblTelefon.Visible = false;
                lblTelefonValue.Visible = false;
            }

            if (!string.IsNullOrEmpty(GlobalData.Fax))
            {
                lblFaxValue.Text = GlobalData.Fax;
            }
            else
            {
                lblTelefax.Visible = false;
                lblFaxValue.Visible = false;
            }

            if (GlobalData.b2Footer)
            {
                pictureBox3.Visible = true;
            }
            else
            {
                pictureBox3.Visible = false;
            }

            // If the text is empty, lblB2Text keeps the text set by the designer resources.
            if (!string.IsNullOrEmpty(GlobalData.Entwicklung))
            {
                lblB2Text.Text = GlobalData.Entwicklung;
            }

            // Only the shown text comes from EntwicklungLink; lnkB2Link_LinkClicked opens a fixed
            // address whatever this text is.
            if (!string.IsNullOrEmpty(GlobalData.EntwicklungLink))
            {
                lnkB2Link.Text = GlobalData.EntwicklungLink;
            }
            else
            {
                lnkB2Link.Visible = false;
            }

            // Each count includes only the entries that Values_Berechtigt allows for the current
            // UserRights, followed by a localized resource string.
            lblAnzahlStandorteGesamt.Text = GlobalData.Standorte.Values_Berechtigt(GlobalData.UserRights).Count + " " + GlobalData.ResourceManager.GetString("Autogen153", GlobalData.CultureInfo);
            lblAnzahlAbteilungenGesamt.Text = GlobalData.Abteilungen.Values_Berechtigt(GlobalData.UserRights).Count + " " + GlobalData.ResourceManager.GetString("Autogen154", GlobalData.CultureInfo);
            lblAnzahlWarengruppenGesamt.Text = GlobalData.Warengruppen.Values_Berechtigt(GlobalData.UserRights).Count + " " + GlobalData.ResourceManager.GetString("Autogen155", GlobalData.CultureInfo);

            //Feldformatierung
            GlobalData.Feldformat.Format(this);

            // The changes tab is taken out at run time, so only the about page is shown.
            tabControl1.TabPages.Remove(tpChanges);


            // The language switch runs last, after formatting, so it applies to the fully set-up
            // form.
            CTR.Sprache.clsSprache.changeLanguage(this);
        }

        /// <summary>
        /// Fenster wird geschlossen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// E-Mail-Link anklicken
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnklblElnoNoEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData holds the "mailto:" URI added in the constructor, so the shell opens the
            // default mail program.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void Info_Load(object sender, EventArgs e)
        {

        }

        private void lnkB2Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void btnLoadLicense_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {

                // The whole file is read as one string, and that exact text is both checked and
                // stored.
                StreamReader sr = new StreamReader(dlg.FileName);
                string sLicense = sr.ReadToEnd();
                sr.Close();

                bool isLicenseValid = License.checkLicense(sLicense);
                if (isLicenseValid == true)
                {
                    DAL.DataAccessParameterCollection oParameters = new DAL.DataAccessParameterCollection();
                    string sReturn = "";
                    // Whether a 'Lizenz' row already exists decides between insert and update;
                    // getScalar returning null means no row.
                    string sValueQuery = "SELECT WERT FROM TBL_ANWENDUNG WHERE Schluessel = 'Lizenz'";
                    // Single quotes are doubled so the license text can sit inside the quoted SQL
                    // literals below; for example, ab'c becomes ab''c.
                    string sLicenseSql = sLicense.Replace("'", "''");

                    sReturn = GlobalData.DB.DAL.getScalar(sValueQuery, oParameters);

                    if (sReturn == null)
                    {
                        string sInsert = "INSERT INTO TBL_ANWENDUNG (Schluessel, Wert) VALUES ('Lizenz','" + sLicenseSql + "')";
                        GlobalData.DB.DAL.sendStatement(sInsert, oParameters);

                    }
                    else {
                        string sUpdate = "UPDATE TBL_ANWENDUNG SET Wert = '" + sLicenseSql + "' where Schluessel = 'Lizenz'";
                        GlobalData.DB.DAL.sendStatement(sUpdate, oParameters);

                    }

                    
                    MessageBox.Show("Lizenz erfolgreich eingespielt!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    // After one successful load, the button stays disabled for as long as this
                    // form is open.
                    btnLoadLicense.Enabled = false;

                    License.checkLicense(sLicense);

                    
                }
                else
                {
                    MessageBox.Show("Fehlerhafte Lizenz!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Mirrors the 20-byte COFF file header of a PE image (2+2+4+4+4+2+2 bytes). Sequential
        /// layout makes Marshal.PtrToStructure map the bytes in field order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct _IMAGE_FILE_HEADER
        {
            public ushort Machine;
            public ushort NumberOfSections;
            /// <summary>
            /// Seconds since 1970-01-01 UTC, which GetBuildDateTime turns into a local date.
            /// </summary>
            public uint TimeDateStamp;
            public uint PointerToSymbolTable;
            public uint NumberOfSymbols;
            public ushort SizeOfOptionalHeader;
            public ushort Characteristics;
        }
        /// <summary>
        /// Versionsdetails Datei generieren und öffnen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGenerateVersiondetails_Click(object sender, EventArgs e)
        {

            //Datei erstellen
            var tempPath = System.IO.Path.GetTempPath();
            // A fixed name in the temp folder, so each click overwrites the previous file.
            string filename = Path.Combine(tempPath, "Versionsdetails.txt");
            using (StreamWriter outputFile = new StreamWriter(filename))
            {
                System.Reflection.Assembly AssemblyInfo;
                AssemblyInfo = System.Reflection.Assembly.GetExecutingAssembly();
                Version VersionCheckVersion = new Version(AssemblyInfo.GetName().Version.ToString());
                string strMajorMinorVersion = VersionCheckVersion.Major + "." + VersionCheckVersion.Minor;

                string sVersionDO = string.Format("{0} ({1})", VersionCheckVersion.ToString(), System.IO.File.GetCreationTime(System.Reflection.Assembly.GetExecutingAssembly().Location).ToShortDateString());
                outputFile.WriteLine("Lizenznehmer: " + GlobalData.License.CustomerName);
                outputFile.WriteLine("E-Mail: " + GlobalData.License.CustomerEmail);
                outputFile.WriteLine("Produktversion: " + sVersionDO);
                outputFile.WriteLine("Benutzeranzahl: " + GlobalData.License.ProductUserCount);
                outputFile.WriteLine("Servername: " + GlobalData.ServerName);
                outputFile.WriteLine("Datenbankname: " + GlobalData.ServerDBName);
                outputFile.WriteLine("");
                outputFile.WriteLine("lizensierte Plugins:");
                List<object> oPlugins = GlobalData.License.getPlugins();
                // Unlike the list view, plugin names are written here without the prefixes
                // removed, and each name is followed by its version.
                foreach (LIC.Plugin oPlugin in oPlugins)
                {
                    string pluginName = oPlugin.Name;
                    string pluginVersion = oPlugin.Version;
                    outputFile.WriteLine("\t" + pluginName + " - " + pluginVersion);
                }
                outputFile.WriteLine("");

                outputFile.WriteLine("Executables:");

                //EXE-Liste aufbauen
                string[] exeFiles = Directory.GetFiles(".", "*.exe");
                foreach (var exeFile in exeFiles)
                {
                    FileInfo oExe = new FileInfo(exeFile);
                    string exeFilename = oExe.Name;
                    string exeVersion = FileVersionInfo.GetVersionInfo(exeFile).ProductVersion;
                    outputFile.WriteLine("\t" + exeFilename + " - " + exeVersion);
                }
                outputFile.WriteLine("");

                outputFile.WriteLine("Bibliotheken:");

                //DLL-Liste aufbauen
                string[] dllFiles = Directory.GetFiles(".", "*.dll");
                foreach (var dllFile in dllFiles)
                {
                    FileInfo oDll = new FileInfo(dllFile);
                    string dllFilename = oDll.Name;
                    string dllVersion = FileVersionInfo.GetVersionInfo(dllFile).ProductVersion;
                    outputFile.WriteLine("\t" + dllFilename + " - " + dllVersion);
                }

                outputFile.WriteLine("");


                outputFile.WriteLine("Systeminformationen:");
                outputFile.WriteLine("\tComputername: " + Environment.MachineName);
                outputFile.WriteLine("\tBenutzername: " + Environment.UserName);
                outputFile.WriteLine("\tBetriebssystem: " + Environment.OSVersion);
                outputFile.WriteLine("\tProzessoren: " + Environment.ProcessorCount);
                ManagementObjectSearcher processor = new ManagementObjectSearcher("SELECT * FROM Win32_processor");
                ManagementObjectCollection processors = processor.Get();
                foreach (ManagementObject m in processors)
                {
                    // Win32_Processor returns one object per processor, and each object's caption
                    // is written on its own line.
                    string caption = m["caption"].ToString();
                    outputFile.WriteLine("\tProzessor: " + caption);
                }

                ManagementObjectSearcher vmem = new ManagementObjectSearcher("SELECT Capacity FROM Win32_PhysicalMemory");
                ManagementObjectCollection vmems = vmem.Get();
                foreach(ManagementObject m in vmems)
                {
                    try
                    {
                        // Capacity is in bytes and is divided by 1000 twice, so 8589934592 bytes
                        // is written as 8589 MB. A module whose value fails to parse is skipped.
                        long capacity = long.Parse(m["Capacity"].ToString());
                        outputFile.WriteLine("\tRAM: " + capacity / 1000 / 1000 + " MB");
                    }
                    catch (Exception)
                    {
                        //nix tun
                    }
                }

                outputFile.WriteLine("");
            }

            // The using block has already closed the file, so the shell can open it with the
            // default program for .txt files. Errors when starting it are ignored.
            if (System.IO.File.Exists(filename))
            {
                try
                {
                    System.Diagnostics.Process.Start(filename);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Compile-Datum des angeforderten Assembly ermitteln
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private static DateTime GetBuildDateTime(Assembly assembly)
        {
            string filePath = assembly.Location;
            if (System.IO.File.Exists(filePath))
            {
                const int c_PeHeaderOffset = 60;
                // Marshal.SizeOf gives 20 for the header struct, so the buffer is 20 bytes and
                // also holds the 4-byte reads used before it.
                byte[] b = new byte[Math.Max(Marshal.SizeOf(typeof(_IMAGE_FILE_HEADER)), 4)];
                System.IO.Stream s = null;

                try
                {
                    s = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    // Offset 60 of the DOS header holds the 32-bit file position of the PE
                    // signature.
                    s.Position = c_PeHeaderOffset;
                    s.Read(b, 0, 4);
                    // The 4 bytes are read as an unsigned integer in machine byte order, which on
                    // little-endian machines matches the PE format, and the stream jumps to that
                    // position.
                    s.Position = System.BitConverter.ToUInt32(b, 0);
                    // This read skips the 4-byte PE signature, so the next read starts at the file
                    // header.
                    s.Read(b, 0, 4);
                    s.Read(b, 0, b.Length);
                }
                finally
                {
                    if (s != null)
                    {
                        s.Close();
                    }
                }

                // The buffer is pinned so that its address stays fixed while Marshal copies it
                // into the struct.
                GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
                _IMAGE_FILE_HEADER ImgFileHdr;
                try
                {
                    ImgFileHdr = (_IMAGE_FILE_HEADER)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(_IMAGE_FILE_HEADER));
                }
                finally
                {
                    h.Free();
                }

                // A TimeDateStamp of 86400, for example, gives 1970-01-02 00:00 UTC, which is then
                // moved to local time. The uint times the long tick count is computed as long.
                return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1) + new TimeSpan(ImgFileHdr.TimeDateStamp * TimeSpan.TicksPerSecond));
            }
            else
                return default(DateTime);
        }
    }
}
