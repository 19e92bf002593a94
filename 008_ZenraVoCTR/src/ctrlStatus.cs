/*
 * Shows one inventory status as a row: a flag image picked from the status code key, the status
 * name coloured by whether the status is active, and a radio button that mirrors selection.
 * Clicking the label or the radio button raises On_CtrlClick with this control. The control never
 * selects itself; a host that handles the event must set IsSelected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZenraVo.CTR
{
    /// <summary>
    /// UserControl für den Status
    /// </summary>
    public partial class ctrlStatus : UserControl
    {
        #region Private Variables
        /// <summary>
        /// All five bitmaps are loaded from project resources in the constructor, but only the one
        /// matching the code key is shown.
        /// </summary>
        private Bitmap imgStatusEinsatzbereit = null;
        private Bitmap imgStatusNichtEinsatzbereit = null;
        private Bitmap imgStatusBedingtEinsatzbereit = null;
        private Bitmap imgStatusAusgesondert = null;
        private Bitmap imgStatusGeloescht = null;
        private bool isSelected;
        private ZenraVo.BLL.InventarStatus status;
        #endregion
        #region Public Events
        /// <summary>
        /// Handlers receive the clicked control itself, so one handler can serve many rows.
        /// </summary>
        public delegate void CtrlClick(ctrlStatus Ctrl);
        public event CtrlClick On_CtrlClick;
        #endregion
        #region Public Functions
        /// <summary>
        /// Konstruktor für den ctrlStatus UserControl
        /// </summary>
        /// <param name="Status">Status</param>
        public ctrlStatus(ZenraVo.BLL.InventarStatus Status)
        {
            InitializeComponent();
            imgStatusEinsatzbereit = ZenraVo.CTR.Properties.Resources.flag_green;
            imgStatusNichtEinsatzbereit = ZenraVo.CTR.Properties.Resources.flag_red;
            imgStatusBedingtEinsatzbereit = ZenraVo.CTR.Properties.Resources.flag_yellow;
            imgStatusAusgesondert = ZenraVo.CTR.Properties.Resources.flag_gray;
            imgStatusGeloescht = ZenraVo.CTR.Properties.Resources.papierkorb;
            lblBezeichnung.Text = Status.Bezeichnung;          
            // ToUpper makes the match case-insensitive: "Geloescht" becomes "GELOESCHT" and shows
            // the bin image. A key matching none of the five branches keeps the designer's default
            // green flag. Status and its CodeKey must be non-null here.
            string codeKey = Status.CodeKey.ToUpper();
            if (codeKey.Equals("EINSATZBEREIT"))
            {
                pBox_Standard.Image = imgStatusEinsatzbereit;      
            }
            else if (codeKey.Equals("BEDINGTEINSATZBEREIT"))
            {
                pBox_Standard.Image = imgStatusBedingtEinsatzbereit;
            }
            else if (codeKey.Equals("NICHTEINSATZBEREIT"))
            {
                pBox_Standard.Image = imgStatusNichtEinsatzbereit;
            }
            else if (codeKey.Equals("AUSGESONDERT"))
            {
                pBox_Standard.Image = imgStatusAusgesondert;
            }
            else if (codeKey.Equals("GELOESCHT"))
            {
                pBox_Standard.Image = imgStatusGeloescht;
            }

            // The colour reflects the active flag independently of the image, so an inactive
            // "EINSATZBEREIT" status shows a green flag with red text.
            if (Status.Aktiv)
            {
                lblBezeichnung.ForeColor = Color.Green;
            }
            else
            {
                lblBezeichnung.ForeColor = Color.Red;
            }          
            // Setting the Status property later does not redraw the image, text or colour, since
            // only the constructor applies them.
            status = Status;
        }
        #endregion
        #region Public Properties

        public ZenraVo.BLL.InventarStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        private void lblBezeichnung_Click(object sender, EventArgs e)
        {
            // Raised only when something is subscribed.
            if (On_CtrlClick != null) On_CtrlClick(this);
        }
        #endregion
        public bool IsSelected 
        {
            get { return isSelected; }
            set
            {
                // Only a real change touches the radio button, so assigning the same value again
                // does nothing.
                if (isSelected != value)
                {
                    isSelected = value;
                    if (isSelected)
                    {
                        radioButton1.Checked = true;
                    }
                    else
                    {
                        radioButton1.Checked = false;
                    }                    
                }                
            }
        }

        private void pnl_new_Back_Click(object sender, EventArgs e)
        {

        }
    }
}
