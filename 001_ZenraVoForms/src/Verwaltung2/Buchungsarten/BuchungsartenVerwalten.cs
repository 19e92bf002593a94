/*
 * A modal dialog with a single name field that either creates a Buchungsart (Neu) or renames an
 * existing one (Aktualisieren). The action button runs checkAngaben, then calls addBuchungsart or
 * updateBuchungsart and closes with OK. Cancel closes with Cancel, and callers reload their list
 * only on OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ZenraVo.CTR;

namespace ZenraVo.Forms.Verwaltung2.Buchungsarten
{
	/// <summary>
	/// Description of BuchungsartenVerwalten.
	/// </summary>
	public partial class BuchungsartenVerwalten : Form
	{
		/// <summary>
		/// Null in Neu mode. In Aktualisieren mode it must carry Name and ID columns.
		/// </summary>
		private DataRow Buchungsart;
		
		public enum Status{Neu,Aktualisieren};
		private Status myStatus;
		
		/// <summary>
		/// The mode chooses the title, the field's starting value and the button text.
		/// Aktualisieren with a null row throws when reading Name.
		/// </summary>
		public BuchungsartenVerwalten(Status pStatus,DataRow Buchungsart) {
			myStatus = pStatus;
			this.Buchungsart = Buchungsart;
			
			InitializeComponent();
			
			GlobalData.Feldformat.Format(this);
			
			this.KeyPress += new KeyPressEventHandler(GlobalData.ESC_KeyPress);
			
			if (myStatus.Equals(Status.Neu)) {
				this.Text = GlobalData.ResourceManager.GetString("Autogen369",GlobalData.CultureInfo);
				feldbchname.bindControl(null);
				
				btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen343",GlobalData.CultureInfo);
			} else if (myStatus.Equals(Status.Aktualisieren)) {
				this.Text = GlobalData.ResourceManager.GetString("Autogen370",GlobalData.CultureInfo);
				feldbchname.bindControl(Buchungsart["Name"].ToString());
				
				btnAktion.Text = GlobalData.ResourceManager.GetString("Autogen216",GlobalData.CultureInfo);
			}
			
			GlobalData.Feldformat.Format(this);
			
			ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
		}
		
		void btnAbbrechenClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		void btnAktionClick(object sender, EventArgs e)
		{
			if (myStatus.Equals(Status.Neu)) {
				if (checkAngaben()) {
					GlobalData.DB.addBuchungsart(feldbchname.Wert.ToString());
					
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			} else {
				if (checkAngaben()) {
					GlobalData.DB.updateBuchungsart(Convert.ToInt32(Buchungsart["ID"].ToString()),feldbchname.Wert.ToString());
					
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}
		
		/// <summary>
		/// A field that fails IstKorrekt returns false with no message. A name that
		/// existsBuchungsart reports as taken shows a message and returns false. Updates pass the
		/// row's own ID and new entries pass -1.
		/// </summary>
		private bool checkAngaben() {
			if (feldbchname.IstKorrekt) {
				if (myStatus.Equals(Status.Aktualisieren)) {
					if (!GlobalData.DB.existsBuchungsart(feldbchname.Wert.ToString(),Convert.ToInt32(Buchungsart["ID"]))) {
						return true;
					} else {
						MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen371",GlobalData.CultureInfo));
						return false;
					}
				} else {
					if (!GlobalData.DB.existsBuchungsart(feldbchname.Wert.ToString(),-1)) {
						return true;
					} else {
						MessageBox.Show(GlobalData.ResourceManager.GetString("Autogen371",GlobalData.CultureInfo));
						return false;
					}
				}
			} else {
				return false;
			}
		}
		
	}
}
