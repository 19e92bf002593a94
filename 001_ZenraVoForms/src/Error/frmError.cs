/*
 * Shows an error dialog for a caught exception. The constructor stores the exception and sets the
 * explanatory label. The Load handler puts the message into the text box and gathers system and
 * process details into two string fields. The details checkbox switches the text box between the
 * bare message and a longer report. The send button mails the exception and both gathered strings
 * over SMTP, or hands them to clsMapi when sending throws, so both mail paths depend on Load
 * having run first.
 */
using System;
using System.Text;
using System.Management;
using System.Windows.Forms; 

namespace ZenraVo.Forms.Error
{
    public class frmError : Form 
    {
        private Label label1;
        private TextBox txtError;
        private PictureBox pictureBox1;
        private Button btnOK;
        private Button btnSendMail;
        private CheckBox cbShowDetails;
        /// <summary>
        /// Set once by the constructor and then dereferenced without a check by Load, the checkbox
        /// handler and both mail paths, so the constructor's argument must not be null.
        /// </summary>
        private Exception exception = null;
        /// <summary>
        /// Filled only by frmError_Load and read only when a mail is built; every entry ends in
        /// CRLF.
        /// </summary>
        private string strSysteminfos = "";
        /// <summary>
        /// One line per readable process, filled by frmError_Load and read only for the mail body,
        /// never shown in the dialog.
        /// </summary>
        private string strProzessinfos = "";
        private System.ComponentModel.IContainer components = null;

        public frmError(Exception pException)
        {
            InitializeComponent();
            GlobalData.Feldformat.Format(this);
            this.exception = pException;
            this.Icon = GlobalData.AppIcon;
            this.label1.Text = "Leider ist ein Fehler aufgetreten. Nachfolgend finden Sie Informationen, die für die Entwickler von " + GlobalData.ApplicationName + " zur Fehlerdiagnose hilfreich sein können. Bitte senden Sie sie per EMail direkt an " + GlobalData.Mail + ".";
            ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmError_Load(object sender, EventArgs e)
        {
            // Anzeige der Anwendung für die die Fehler-Mail gilt
            System.Reflection.Assembly aAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Version version = new Version(aAssembly.GetName().Version.ToString());
            String schweVersion = version.Major.ToString() + "." + version.Minor.ToString();
            // Load always starts in the short view, which matches the unchecked state that
            // cbShowDetails_CheckedChanged restores.
            this.txtError.Text = this.exception.Message;

            #region Systeminformationen ermitteln
            // These header lines need no WMI, so they are in the report even when the hardware
            // query below is skipped.
            strSysteminfos += "data-bee-Version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n";
            // Without a license the customer name is left empty rather than failing.
            strSysteminfos += "Lizenznehmer: " + (GlobalData.License != null ? GlobalData.License.CustomerName : "") + "\r\n";
            strSysteminfos += "Datenbankname: " + GlobalData.ServerDBName + "\r\n";

            strSysteminfos += "Computername: " + System.Environment.MachineName + "\r\n";
            strSysteminfos += "Benutzername: " + System.Environment.UserName + "\r\n";
            strSysteminfos += "Betriebssystem: " + System.Environment.OSVersion + "\r\n";
            strSysteminfos += "Prozessoren: " + System.Environment.ProcessorCount + "\r\n";

            // Durch ein WMI-Query werden Hardwareinformationen abgefragt. Where WMI cannot be read
            // (Mono does not implement it), the hardware lines are left out.
            try
            {
                ManagementObjectSearcher moSearch = new ManagementObjectSearcher("SELECT * FROM Win32_processor");
                ManagementObjectCollection moCollection = moSearch.Get();

                foreach(ManagementObject moObject in moCollection)
                {
                    // Each processor the query returns adds its own line, so a machine with two
                    // sockets lists two.
                    string s = moObject["caption"].ToString();
                    strSysteminfos += "Prozessor: " + s + "\r\n";
                }

                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Capacity FROM Win32_PhysicalMemory");
                ManagementObjectCollection items = searcher.Get();

                foreach (ManagementObject item in items)
                {
                    try
                    {
                        // Integer division gives decimal megabytes, for example a Capacity of
                        // 8589934592 bytes becomes 8589 MB. A module whose value is missing or not
                        // a number is dropped by the empty catch, and the other modules are still
                        // listed.
                        long capacity = long.Parse(item["Capacity"].ToString());
                        strSysteminfos += "RAM: " + capacity / 1000 / 1000 + " MB\r\n";
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (NotImplementedException)
            {
            }
            // "." reads the processes of the local machine.
            System.Diagnostics.Process[] plist = System.Diagnostics.Process.GetProcesses(".");
            foreach (System.Diagnostics.Process process in plist)
            {
                // A process that has ended since the list was read can no longer be read and is
                // left out.
                try
                {
                    // WorkingSet64 is in bytes, so 52428800 becomes 52428 KB, again by dividing by
                    // 1000.
                    long memory= process.WorkingSet64 / 1000;
                    strProzessinfos += process.ProcessName + "\t\t\t" + memory.ToString() + " KB\r\n";   
                }
                catch (InvalidOperationException)
                {
                }
            }
            #endregion
        }

        private void btnSendMail_Click(object sender, EventArgs e)
        {
			System.Net.Mail.MailMessage msg=new System.Net.Mail.MailMessage();
            msg.To.Add(GlobalData.Mail);
            msg.Subject = GlobalData.ApplicationName + "-Fehlermeldung: " + DateTime.Now.ToShortDateString();
            msg.From = new System.Net.Mail.MailAddress("Fehler@vendor.example");
            // Concatenating InnerException uses its ToString, and a null inner exception adds
            // nothing. The fallback at the catch builds the same text, so a change here has to be
            // made there too.
            msg.Body = this.exception.Message + "\n\n\nInnerException:" + this.exception.InnerException + "\n\n\nStackTrace:" + this.exception.StackTrace +
                "\n\n\nSysteminfos:\n" + strSysteminfos + "\n\n\nProzessinfos:\n" + strProzessinfos;

            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient("smtp.1und1.de");
            // The mail account comes from the settings (MailUser, MailPassword), not from the program.
            smtpClient.Credentials = new System.Net.NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["MailUser"], System.Configuration.ConfigurationManager.AppSettings["MailPassword"]);
            smtpClient.EnableSsl = true;

            try
            {
                smtpClient.Send(msg);
                // The dialog closes only after a successful send; on the fallback path it stays
                // open.
                this.Close();
            }
            catch(Exception)
            {
                // Any exception from Send leads here, and the same subject and body are passed to
                // clsMapi with the same recipient.
                clsMapi mapi=new clsMapi ();
                mapi.AddRecipientTo(GlobalData.Mail);
                mapi.SendMailPopup(GlobalData.ApplicationName + "-Fehlermeldung: " + DateTime.Now.ToShortDateString(), this.exception.Message + "\n\n\nInnerException:" + 
                    this.exception.InnerException + "\n\n\nStackTrace:" + this.exception.StackTrace + "\n\n\nSysteminfos:\n" + this.strSysteminfos + "\n\n\nProzessinfos:\n" + strProzessinfos);
            }
        }

        private void cbShowDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbShowDetails.Checked == true)
            {
                // Anzeige der Anwendung für die die Fehler-Mail gilt
                System.Reflection.Assembly aAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Version version = new Version(aAssembly.GetName().Version.ToString());
                String schweVersion = version.Major.ToString() + "." + version.Minor.ToString();

                // Both labels come from the resource manager in the current culture and are put in
                // front of the full version and the message.
                this.txtError.Text = GlobalData.ResourceManager.GetString("Autogen1311", GlobalData.CultureInfo) + version.ToString() + "\r\n\r\n";
                this.txtError.Text += GlobalData.ResourceManager.GetString("Autogen218", GlobalData.CultureInfo) + this.exception.Message + "\r\n\r\n";
                this.txtError.Text += "InnerException:\r\n" + this.exception.InnerException + "\r\n\r\n";
                this.txtError.Text += "StackTrace:\r\n" + this.exception.StackTrace;
            }
            else
            {
                // Unchecking brings back only the message, as Load shows it.
                this.txtError.Text = this.exception.Message;
            }
        }

        #region Vom Designer generiert
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmError));
            this.label1 = new System.Windows.Forms.Label();
            this.txtError = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSendMail = new System.Windows.Forms.Button();
            this.cbShowDetails = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtError
            // 
            resources.ApplyResources(this.txtError, "txtError");
            this.txtError.Name = "txtError";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZenraVo.Properties.Resources.WarningHS;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSendMail
            // 
            resources.ApplyResources(this.btnSendMail, "btnSendMail");
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.UseVisualStyleBackColor = true;
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            // 
            // cbShowDetails
            // 
            resources.ApplyResources(this.cbShowDetails, "cbShowDetails");
            this.cbShowDetails.Name = "cbShowDetails";
            this.cbShowDetails.UseVisualStyleBackColor = true;
            this.cbShowDetails.CheckedChanged += new System.EventHandler(this.cbShowDetails_CheckedChanged);
            // 
            // frmError
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbShowDetails);
            this.Controls.Add(this.btnSendMail);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmError";
            this.Load += new System.EventHandler(this.frmError_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
