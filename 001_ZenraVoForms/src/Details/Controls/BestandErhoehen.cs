/*
 * Shows a fixed dialog that raises the stock of one inventory item at a location or for a person.
 * The user enters the new total, not the amount to add. A constructor stores the item, the target
 * and the shown stock, and SetControls then reads the item's unit to choose whole-number or
 * two-decimal input, allowing only values above the current stock. On the button the stored stock
 * is read again. If it changed meanwhile, the bounds are refreshed and the dialog waits for
 * another click; otherwise the difference is booked through the change service and
 * bestanderhoeht_event reports the new total.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZenraVo.Forms.Details.Controls {
	public class BestandErhoehen : Form {

		/// <summary>
		/// Standort and StandortMobil both book against the standort field, and Personal books
		/// against the personal field.
		/// </summary>
		public enum TypEnum {
			Personal = 0,
			Standort = 1,
			StandortMobil = 2
		}


		/// <summary>
		/// Raised only after the change service reports a successful booking, before the dialog
		/// result is set.
		/// </summary>
		public event bestanderhoehtDelegate bestanderhoeht_event;
		public delegate void bestanderhoehtDelegate(object sender, BestanderhoehtEventArgs e);

		private int inventarid;

		/// <summary>
		/// Stock passed in by the caller, which all spinner bounds are derived from; the click
		/// handler replaces it with the stored stock when the two differ.
		/// </summary>
		private decimal wert;

		// Der Standort, von dem Umgebucht werden soll
		private BLL.Standort standort;

		private BLL.Personal personal;

		private TypEnum typ;

		/// <summary>
		/// Taken from the IsDecimal column of the unit table; it stays false when no unit row
		/// matches, which gives whole-number input.
		/// </summary>
		private bool isDecimal = false;
		/// <summary>
		/// Created in the Load handler; while it is null, the click handler books nothing and shows
		/// the error message.
		/// </summary>
		private Bestandsveraenderungsservice _bestandsveraenderung;

		private System.ComponentModel.IContainer components = null;
		private NumericUpDown numericUpDown1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label lblVon;
		private Label lblStandort;
		private Button btnErhoehen;
		private TextBox txtGrund;
		private Label label4;
		private Label lblMengeneinheit;

		/// <summary>
		/// StandortID holds the person's ID when StandortTyp is Personal, and Menge is the new
		/// total the user entered, not the amount added.
		/// </summary>
		public class BestanderhoehtEventArgs : EventArgs {

			private int inventarID;
			private int standortID;
			private decimal menge;

			public BestanderhoehtEventArgs(decimal Menge, int inventarID, int standortID, Status Standort_or_Personal) {
				this.menge = Menge;
				this.inventarID = inventarID;
				this.standortID = standortID;
				this.myStatus = Standort_or_Personal;
			}

			public int InventarID {
				get {
					return inventarID;
				}
			}

			public int StandortID {
				get {
					return standortID;
				}
			}

			public decimal Menge {
				get {
					return menge;
				}
			}

			public enum Status {
				Standort, Personal, StandortMobil
			}

			private Status myStatus;

			public Status StandortTyp {
				get {
					return myStatus;
				}
			}
		}

		/// <summary>
		/// Neuer Konstruktor für Standort
		/// </summary>
		/// <param name="pInventarID">InventarId des Inventarstücks</param>
		/// <param name="pStandort">Der standort, der, dem Bestand hinzugefügt werden soll</param>
		/// <param name="pWert">Der Bestand, der dem Standort hinzugefügt wird</param>
		public BestandErhoehen(int pInventarID, BLL.Standort pStandort, TypEnum pStandortTyp, decimal pWert) {
			// InitializeComponent must run before SetControls, which writes to the controls it
			// creates.
			InitializeComponent();
			this.typ = pStandortTyp;
			this.inventarid = pInventarID;
			this.standort = pStandort;
			this.wert = pWert;
			SetControls();
			GlobalData.Feldformat.Format(this);
			ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
		}
 
		/// <summary>
		/// Konstruktor für Personal
		/// </summary>
		/// <param name="pInventarID">InventarId des Inventarstücks</param>
		/// <param name="pPersonal">Die Person, der Prson, der Bestand hinzugefügt werden soll</param>
		/// <param name="pWert">Der Bestand, der der Person hinzugefügt wird</param>
		public BestandErhoehen(int pInventarID, BLL.Personal pPersonal, decimal pWert) {
			InitializeComponent();
			this.typ = TypEnum.Personal;
			this.inventarid = pInventarID;
			this.personal = pPersonal;
			this.wert = pWert;
			SetControls();
			GlobalData.Feldformat.Format(this);
			ZenraVo.CTR.Sprache.clsSprache.changeLanguage(this);
		}

		/// <summary>
		/// For a decimal unit and a stock of 3.50, Minimum becomes 3.51, Value 4.50 and the step
		/// 0.01. For a whole unit and a stock of 7, Minimum and Value both become 8, so the current
		/// stock itself can never be chosen.
		/// </summary>
		private void SetControls() {
			this.numericUpDown1.TextChanged += new EventHandler(numericUpDown1_TextChanged);

			ZenraVo.BLL.InventarDB myInvDB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
			ZenraVo.BLL.Inventar myInv = myInvDB.getInventar(this.inventarid);
			this.lblMengeneinheit.Text = myInv.Mengeneinheit;
			DataTable dtMengeneinheiten = ZenraVo.BLL.Global.dtMengeneinheiten;
			// The unit ID is concatenated into the DataTable.Select filter; an empty result leaves
			// isDecimal as it was.
			DataRow[] foundRows1 = dtMengeneinheiten.Select("ID = " + myInv.MengeneinheitID);
			if (foundRows1.Length != 0) {
				// Wurde ein Datensatz gefunden?
				this.isDecimal = Convert.ToBoolean(foundRows1[0]["IsDecimal"]);
			}
			if (this.lblMengeneinheit.Text.Length > 0)
				this.lblMengeneinheit.Visible = true;
			if (this.isDecimal) {
				// Mengeneinheit hat Nachkommastelle (zB Kilo)
				this.numericUpDown1.DecimalPlaces = 2;
				this.numericUpDown1.Increment = new decimal(1, 0, 0, false, 2);
				this.numericUpDown1.Minimum = this.wert + new decimal(1, 0, 0, false, 2);
				this.numericUpDown1.Value = this.wert + 1;
				// Replaces the designer's limit of 100000 with 99999999.
				this.numericUpDown1.Maximum = new decimal(99999999);
				lblVon.Text = wert.ToString("F2");
			} else {
				// Mengeneinheit hat keine Nachkommastelle (zB Stück)
				this.numericUpDown1.DecimalPlaces = 0;
				this.numericUpDown1.Increment = 1;
				this.numericUpDown1.Minimum = this.wert + 1;
				this.numericUpDown1.Value = this.wert + 1;
				this.numericUpDown1.Maximum = new decimal(99999999);
				lblVon.Text = wert.ToString("F0");
			}
		}

		/// <summary>
		/// Load runs after the constructor, so the service exists only once the form is being
		/// shown.
		/// </summary>
		private void BestandErhoehen_Load(object sender, EventArgs e) {
			if (typ == TypEnum.Personal) {
				lblStandort.Text = this.personal.ToString() + "    ";
			} else {
				lblStandort.Text = this.standort.BezeichnungKomplett + "    ";
			}
			this._bestandsveraenderung = new Bestandsveraenderungsservice(GlobalData.DB.DAL, GlobalData.UserRights);
		}

		/// <summary>
		/// Erhöht den Bestand
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnErhoehen_Click(object sender, EventArgs e) {
			// Used as the booking reason whenever the reason box is left empty.
			string grund = "Bestand erhöht";
			string Beschreibung = string.Empty;
			bool success = false;

			if (this.txtGrund.Text.Length > 0)
				grund = this.txtGrund.Text;

			decimal aktuelleMenge = default(decimal);

			// The item is reloaded so its cost centre and department IDs can go with the booking;
			// each stays null when the item has none.
			BLL.InventarDB myInvDB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
			BLL.Inventar myInv = myInvDB.getInventar(this.inventarid);

			var iKostStelle = default(int?);
			if (myInv.Kostenstelle != null)
				iKostStelle = myInv.Kostenstelle.ID;

			var iAbt = default(int?);
			if (myInv.Abteilung != null)
				iAbt = myInv.Abteilung.ID;

			if (this.typ == TypEnum.Standort || this.typ == TypEnum.StandortMobil) {
				if (this.standort != null) {
					Beschreibung = "Standort '" + this.standort.BezeichnungKomplett + "'";
					aktuelleMenge = myInvDB.getInventarMengeStandort(this.inventarid, this.standort.ID);
				}
			} else if (this.typ == TypEnum.Personal) {
				if (personal != null) {
					Beschreibung = "Personal '" + personal.Vorname + " " + personal.Nachname + "'";
					aktuelleMenge = myInvDB.GetInventarMengePersonal(this.inventarid, this.personal.ID);
				}
			}

			// Both targets missing leaves aktuelleMenge at 0. A mismatch adopts the stored stock,
			// recomputes the bounds through SetControls and keeps the dialog open, so the user
			// confirms again against the new value.
			if (aktuelleMenge != this.wert) {
				// Wenn der Bestand sich zwischen open und save geändert hat (wurde von einen anderen Benutzer zwischenzeitlich geändert)
				this.wert = aktuelleMenge;

				MessageBox.Show(string.Format("Die Bestandsmenge am {0} wurde zwischenzeitlich aktualisiert!", Beschreibung), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				SetControls();
			} else {
				// Booked amount is the entered total minus the stock: a stock of 3.50 and an entry
				// of 5.25 books 1.75.
				decimal wert = Convert.ToDecimal(this.numericUpDown1.Value) - this.wert;

				if (this._bestandsveraenderung != null) {
					if (this.typ == TypEnum.Standort) {
						if (this._bestandsveraenderung.BestandErhoehen(this.inventarid, this.standort.ID, null, iKostStelle, iAbt, wert, grund)) {
							if (this.bestanderhoeht_event != null)
								this.bestanderhoeht_event(this, new BestanderhoehtEventArgs(Convert.ToDecimal(this.numericUpDown1.Value), this.inventarid, this.standort.ID, BestanderhoehtEventArgs.Status.Standort));
							success = true;
						}

					} else if (this.typ == TypEnum.StandortMobil) {
						if (this._bestandsveraenderung.BestandErhoehen(this.inventarid, this.standort.ID, null, iKostStelle, iAbt, wert, grund)) {
							if (this.bestanderhoeht_event != null)
								this.bestanderhoeht_event(this, new BestanderhoehtEventArgs(Convert.ToDecimal(this.numericUpDown1.Value), this.inventarid, this.standort.ID, BestanderhoehtEventArgs.Status.StandortMobil));
							success = true;
						}
					} else if (typ == TypEnum.Personal) {
						if (this._bestandsveraenderung.BestandErhoehen(this.inventarid, null, this.personal.ID, iKostStelle, iAbt, wert, grund)) {
							if (this.bestanderhoeht_event != null)
								this.bestanderhoeht_event(this, new BestanderhoehtEventArgs(Convert.ToDecimal(this.numericUpDown1.Value), this.inventarid, this.personal.ID, BestanderhoehtEventArgs.Status.Personal));
							success = true;
						}
					}
				}
				if (!success) {
					MessageBox.Show("Inventarbestand konnte nicht geändert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Set after the attempt whether or not the booking succeeded, which closes the
				// modal dialog.
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Rounds the value to the spinner's decimal places with midpoints away from zero, then
		/// clamps it into Minimum..Maximum. For example, 8.125 with two places becomes 8.13, and
		/// 2.00 under a Minimum of 3.51 becomes 3.51.
		/// </summary>
		private void numericUpDown1_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			decimal tmpDez = Math.Round(this.numericUpDown1.Value, this.numericUpDown1.DecimalPlaces, MidpointRounding.AwayFromZero);
			if (tmpDez > this.numericUpDown1.Maximum)
				this.numericUpDown1.Value = this.numericUpDown1.Maximum;
			else if (tmpDez < this.numericUpDown1.Minimum)
				this.numericUpDown1.Value = this.numericUpDown1.Minimum;
			else
				this.numericUpDown1.Value = tmpDez;
		}

		/// <summary>
		/// Checks the raw text as typed. For a whole unit, text such as "8.5" fails int.TryParse
		/// and disables the button, as does any text outside the bounds.
		/// </summary>
		private void numericUpDown1_TextChanged(object sender, EventArgs e) {
			// Beim tippen, OK-Button nur aktivieren, wenn min und max passt
			if (this.isDecimal) {
				decimal outDec;
				// Mengeneinheit hat Nachkommastelle (zB Kilo)
				if (decimal.TryParse(this.numericUpDown1.Text, out outDec)) {
					if (outDec <= this.numericUpDown1.Maximum && outDec >= this.numericUpDown1.Minimum) {
						this.btnErhoehen.Enabled = true;
						return;
					}
				}
			} else {
				int outInt;
				// Mengeneinheit hat keine Nachkommastelle (zB Stück)
				if (int.TryParse(this.numericUpDown1.Text, out outInt)) {
					if (outInt <= this.numericUpDown1.Maximum && outInt >= this.numericUpDown1.Minimum) {
						this.btnErhoehen.Enabled = true;
						return;
					}
				}
			}
			this.btnErhoehen.Enabled = false;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The two decimal places and the Maximum of 100000 set here are overwritten by
		/// SetControls.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestandErhoehen));
			this.numericUpDown1 = new NumericUpDown();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.lblVon = new Label();
			this.lblStandort = new Label();
			this.btnErhoehen = new Button();
			this.txtGrund = new TextBox();
			this.label4 = new Label();
			this.lblMengeneinheit = new Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.DecimalPlaces = 2;
			resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
			this.numericUpDown1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown1_Validating);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// lblVon
			// 
			resources.ApplyResources(this.lblVon, "lblVon");
			this.lblVon.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblVon.Name = "lblVon";
			// 
			// lblStandort
			// 
			resources.ApplyResources(this.lblStandort, "lblStandort");
			this.lblStandort.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblStandort.Name = "lblStandort";
			// 
			// btnErhoehen
			// 
			resources.ApplyResources(this.btnErhoehen, "btnErhoehen");
			this.btnErhoehen.Name = "btnErhoehen";
			this.btnErhoehen.UseVisualStyleBackColor = true;
			this.btnErhoehen.Click += new EventHandler(this.btnErhoehen_Click);
			// 
			// txtGrund
			// 
			this.txtGrund.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtGrund, "txtGrund");
			this.txtGrund.Name = "txtGrund";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// lblMengeneinheit
			// 
			resources.ApplyResources(this.lblMengeneinheit, "lblMengeneinheit");
			this.lblMengeneinheit.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblMengeneinheit.Name = "lblMengeneinheit";
			// 
			// BestandErhoehen
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lblMengeneinheit);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtGrund);
			this.Controls.Add(this.btnErhoehen);
			this.Controls.Add(this.lblStandort);
			this.Controls.Add(this.lblVon);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BestandErhoehen";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.BestandErhoehen_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
