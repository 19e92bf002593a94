using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZenraVo.CTR;
using ZenraVo.DAL;
using ZenleLix.Controllers;
using ZenleLix.Models;
using ZenleLix.Views;
using HuDIvWizard;

namespace ZenleLix.UserControls
{
	public partial class FrontPage : ExternalWizardPage, IMassenerfassungsView
	{
		private IMassenerfassungsController _controller;
		private IMassenerfassungsModel _model;
		private readonly WizardButtons _myButtons = WizardButtons.Next;
		private readonly WizardButtons _myButtonsFail = WizardButtons.Empty;

		private static readonly int DEFAULT_ID_COLUMN = 1;

		private ListViewItem _curItem = null;

		#region Constructor

		public FrontPage()
		{
			InitializeComponent();
			this.Dock = DockStyle.Fill;
		}

		#endregion

		#region interface IMassenerfassungsView

		public void allowToContinue(bool pAllowed)
		{
			if (pAllowed)
			{
				// The buttons are cleared first and Next is set afterwards, so the final state is
				// always Next alone.
				allowToContinue(false);
				SetWizardButtons(_myButtons);
			}
			else
			{
				SetWizardButtons(_myButtonsFail);
			}

		}

		public void allowBack(bool pAllowed)
		{
			// Wir haben keine vorherige Seite ...
		}

		public void Update(IMassenerfassungsModel pModel)
		{
			return;
		}

		#endregion

		public void LinkUp(IMassenerfassungsController pController, IMassenerfassungsModel pModel)
		{
			_controller = pController;
			_model = pModel;
			_model.AddObserver(this);
		}

		private void setItems(String pFilter)
		{
			// The handler stays detached while the list is rebuilt, so clearing and adding items
			// cannot change _curItem or the buttons partway through.
			allowCheckedEvent(false); // Während des WorkAround-Aufbaus der Eigenschaft 'Checked' zum Ereignis nicht aufbaren lassen!
			lvItems.Items.Clear();
			allowToContinue(false);
			_curItem = null;

			foreach (DataRow row in _model.AvailableLists.Rows)
			{
				String Praefix = row["Praefix"].ToString();
				// A null filter shows every list. Otherwise the match is a case-insensitive
				// substring test on Praefix, so "ab" matches "XAbc".
				if ((null == pFilter) || ((null != Praefix) && (Praefix.ToLower().Contains(pFilter.ToLower()))))
				{
					ListViewItem item = new ListViewItem(Praefix);
					item.Tag = row;
					lvItems.Items.Add(item);
				}
			}

			// Nothing is ticked after a rebuild, so no item may stay remembered.
			_curItem = null;
			allowCheckedEvent(true);
		}

		private void allowCheckedEvent(Boolean pAllow)
		{
			if (pAllow)
			{
				lvItems.ItemChecked += lvItems_ItemChecked;
			}
			else
			{
				lvItems.ItemChecked -= lvItems_ItemChecked;
			}
		}

		private void activateImportControls(Boolean pEnabled)
		{
			gbImport.Enabled = pEnabled;
		}

		private DataTable getFieldDefinitions()
		{
			/**
			 * Ermittelung der Felddefintionen für den Import.
			 */
			String sSQL = "SELECT ID, Name FROM TBL_FELDDEFINITIONEN;";
			DataAccessParameterCollection dap = new DataAccessParameterCollection();
			return GlobalData.DAL.getDataTable(sSQL, dap);
		}

		private ImportConfig getImportConfiguration()
		{
			/**
			 * Hier wird der User gefragt, wie der Import durchgeführt werden kann.
			 */
			char sep = default(char);
			if (rbKomma.Checked)
			{
				// The delimiter comes from the radio button's Tag, which holds "," or ";".
				sep = rbKomma.Tag.ToString()[0];
			}
			else if (rbSemicolon.Checked)
			{
				sep = rbSemicolon.Tag.ToString()[0];
			}
			else
			{
				String other = txtOtherDelimiter.Text;
				// An empty "other" delimiter falls back to a comma, and only its first character
				// is used, matching the one-character limit on the text box.
				sep = ((null == other) || (other.Length <= 0)) ? ',' : other[0];
			}

			return new ImportConfig(txtFile.Text, sep, chkHeading.Checked);
		}

		private void displayFieldDefinitions()
		{
		}


		#region FrontPage

		private void FrontPage_Load(object sender, EventArgs e)
		{
			// With no lists, there is nothing to choose from, so the wizard is closed instead of
			// showing an empty page.
			if ((_model.AvailableLists != null) && (_model.AvailableLists.Rows.Count > 0))
			{
				setItems(null);
				activateImportControls(false);
				displayFieldDefinitions();
			}
			else
			{
				MessageBox.Show("Es gibt keine dynamischen Listen, die befüllt werden könnten.\nDer Wizard wird beendet.", "Keine Listen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.GetWizard().Close();
			}
		}

		private void FrontPage_SetActive(object sender, CancelEventArgs e)
		{
			// The button state is checked again on every activation, so returning to this page
			// keeps the rule of exactly one ticked list.
			allowToContinue(lvItems.CheckedIndices.Count == 1);
		}

		#endregion

		#region eigene WorkArounds

		/**
		 * Die folgende Methode Workaround ist nötig, weil es einen Unterschied gibt zwischen dem Klick-Ereignis auf den Text des ListView-Item statt des Check-Bestätigungs-Kästchens.
		 * Nur das Checkbox eigene Ereignis ist hierfür geeignet, ansonsten würde ja bereits hier die ausgewählt zu behandelnde Tabelle gesetzt werden.
		 */
		private void lvItems_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// A previous item is remembered, so this event can follow a new tick and must clear
			// the old one; it also fires when that old tick is cleared by code.
			if (null != _curItem) // das Ereignis tritt auch beim Korrigieren des Ticks auf :(
			{
				// Ticking or unticking the remembered item again forgets it, so the next tick
				// starts fresh.
				if (_curItem == e.Item) // man hat das Item genauso wie vorher wieder ausgewählt.
				{
					_curItem = null;
				}
				else
				{
					// The handler is detached while the old item is unticked, so that change does
					// not re-enter here and overwrite _curItem.
					allowCheckedEvent(false);
					_curItem.Checked = false;
					allowCheckedEvent(true);
					_curItem = e.Item;
				}
			}
			else
			{
				_curItem = e.Item;
			}
			// Next is enabled only when exactly one list is ticked; zero ticks, or a moment with
			// two, keeps it disabled.
			bool newState = (lvItems.CheckedIndices.Count == 1);
			allowToContinue(newState);
		}

		#endregion

		#region Oberfläche von ListView-Items steuern

		private void btnFilter_Click(object sender, EventArgs e)
		{
			setItems(txtFilter.Text);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			txtFilter.Text = "";
			setItems(null);
		}

		#endregion

		private void FrontPage_WizardNext(object sender, WizardPageEventArgs e)
		{
			// This assumes SetActive and ItemChecked have kept Next enabled only while one item is
			// ticked, so index 0 exists.
			DataRow listData = lvItems.CheckedItems[0].Tag as DataRow;
			bool imp = cbImport.Checked;
			_model.Importing = imp;
			if (imp)
			{
				ImportConfig cfg = getImportConfiguration();
				if (cfg.isValid())
				{
					_model.ImportConfiguration = cfg;
					// A progress file left over for the chosen CSV is offered for resuming. A
					// progress file the user chose directly is never offered again.
					if (_model.ImportConfiguration.isProgessFile() == false)
					{
						// User gewählt, dass er seine Datei nutzen möchte, nicht aber die Progress-Datei.
						if (File.Exists(_model.ImportConfiguration.getProgressFile()))
						{
							// In diesem Fall: vorgeschlagene Progress-Datei existiert schon!
							DialogResult dr = MessageBox.Show("Es existiert eine Datei, die bereits verarbeiteten Fortschritt enthält.\n\nSoll diese Datei anstelle der aktuell gewählten Datei genutzt werden?", "Fortschritt nutzen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							_model.UseProgressFile = (dr == DialogResult.Yes);
						}
						else
						{
							_model.UseProgressFile = false;
						}
					}
					else
					{
						_model.UseProgressFile = false; // bereits ImportConfiguration-Objekt auf true gesetzt.
					}

					// hier wird der Import auf dynamische Liste gesetzt:
					_model.setDynList(Convert.ToInt32(listData["ID"]), listData["Tabelle"].ToString());
				}
				else
				{
					_model.UseProgressFile = false;
					MessageBox.Show("Die Import-Konfiguration ist ungültig. Bitte überprüfen.", "Ungültige Konfiguration", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Cancelling keeps the wizard on this page until the import settings are
					// valid.
					e.Cancel = true;
					return;
				}
			}
			else
			{
				// hier wird der Manual List Modus auf die dynamische Liste gesetzt.
				_model.setDynList(Convert.ToInt32(listData["ID"]), listData["Tabelle"].ToString());
			}
		}

		private void cbImport_CheckedChanged(object sender, EventArgs e)
		{
			activateImportControls(cbImport.Checked);
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			dlgOpenFile.ShowDialog();
		}

		private void dlgOpenFile_FileOk(object sender, CancelEventArgs e)
		{
			this.txtFile.Text = dlgOpenFile.FileName;
		}

	}
}
