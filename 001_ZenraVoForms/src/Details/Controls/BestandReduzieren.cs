/*
 * Shows a fixed dialog that lowers the stock of one inventory item at a location or for a person.
 * The user enters the stock that remains, and a non-blank reason is required. The constructors
 * store the item, the target and the current stock, and SetControls then reads the item's unit and
 * caps the spinner below the current stock, with 0 as the floor. Edits to the reason box or the
 * spinner re-evaluate the button, which needs both a reason and an in-range value. On click the
 * stock is re-read; a changed value refreshes the bounds and keeps the dialog open, otherwise the
 * difference is booked and bestandverringert_event reports the remaining total.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR.Sprache;

namespace ZenraVo.Forms.Details.Controls {
	public class BestandReduzieren : Form {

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
		/// Raised only after the change service reports a successful booking.
		/// </summary>
		public event bestandverringertDelegate bestandverringert_event;
		public delegate void bestandverringertDelegate(object sender, BestandVerringertEventArgs e);

		private int inventarid;

		/// <summary>
		/// Stock passed in by the caller, which the spinner's Maximum is derived from; the click
		/// handler replaces it with the stored stock when the two differ.
		/// </summary>
		private decimal wert;

		private Standort standort;

		private Personal personal;

		private TypEnum typ;

		/// <summary>
		/// Taken from the IsDecimal column of the unit table; it stays false when no unit row
		/// matches.
		/// </summary>
		private bool isDecimal = false;

		/// <summary>
		/// The first colour marks an empty reason box and the second a filled one;
		/// textBox1_TextChanged switches between them.
		/// </summary>
		private Color _colorPflichtfeld1 = Color.IndianRed;
		private Color _colorPflichtfeld2 = Color.FromArgb(255, 255, 128);

		/// <summary>
		/// Created in the Load handler; while it is null, the click handler books nothing and shows
		/// the error message.
		/// </summary>
		private Bestandsveraenderungsservice _bestandsveraenderung;

		private IContainer components = null;
		private NumericUpDown numericUpDown1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label lblVon;
		private Label lblStandort;
		private Button btnReduzieren;
		private Label label4;
		private TextBox txtGrund;
		private Label lblMengeneinheit;

		/// <summary>
		/// StandortID holds the person's ID when StandortTyp is Personal, and Menge is the
		/// remaining stock entered, not the amount removed.
		/// </summary>
		public class BestandVerringertEventArgs : EventArgs {

			private int inventarID;
			private int standortID;
			private decimal menge;

			public BestandVerringertEventArgs(decimal Menge, int inventarID, int standortID, Status Standort_or_Personal) {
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
		/// <param name="pStandort">Der Standort, von dem der Bestand verringert werden soll</param>
		/// <param name="pWert">Der Bestand, der von dem Standort abgezogen wird</param>
		public BestandReduzieren(int pInventarID, Standort pStandort, TypEnum pStandortTyp, decimal pWert) {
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
		/// <param name="pPersonal">Die Person, von dem der Bestand verringert werden soll</param>
		/// <param name="pWert">Der Bestand, der von der Person abgezogen wird</param>
		public BestandReduzieren(int pInventarID, Personal pPersonal, decimal pWert) {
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
		/// For a decimal unit and a stock of 2.40, Maximum becomes 2.39 and Value 1.40. A stock of
		/// 0 gives 0 for both through Math.Max, and a stock of exactly 1 gives Value 0 and Maximum
		/// 1.
		/// </summary>
		private void SetControls() {
			this.numericUpDown1.TextChanged += new EventHandler(numericUpDown1_TextChanged);
			ZenraVo.BLL.InventarDB myInvDB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
			ZenraVo.BLL.Inventar myInv = myInvDB.getInventar(this.inventarid);
			this.lblMengeneinheit.Text = myInv.Mengeneinheit;
			DataTable dtMengeneinheiten = ZenraVo.BLL.Global.dtMengeneinheiten;
			DataRow[] foundRows1 = dtMengeneinheiten.Select("ID = " + myInv.MengeneinheitID);
			// An empty result leaves isDecimal as it was, so the unit is treated as whole-number.
			if (foundRows1.Length != 0) {
				// Wurde ein Datensatz gefunden?
				this.isDecimal = Convert.ToBoolean(foundRows1[0]["IsDecimal"]);
			}
			if (this.lblMengeneinheit.Text.Length > 0) {
				this.lblMengeneinheit.Visible = true;
			}
			if (this.isDecimal) {
				if (this.wert != 1) {
					// Wenn wert 1 ist, geht der vorgang nicht, da er auf 0 gehen muss
					this.numericUpDown1.Maximum = Math.Max(0m, this.wert - new decimal(1, 0, 0, false, 2)); // Maximum -0,01
					this.numericUpDown1.Value = Math.Max(0m, this.wert - 1);
				} else {
					this.numericUpDown1.Value = 0; // Standardwert 0
					// Bestandsgrenzen von 0-1
					this.numericUpDown1.Maximum = 1;
				}
				// Mengeneinheit hat Nachkommastelle (zB Kilo)
				this.numericUpDown1.DecimalPlaces = 2;
				this.numericUpDown1.Increment = new decimal(1, 0, 0, false, 2);
				this.lblVon.Text = wert.ToString("F2");
			} else {
				// Größte ganze Zahl
				if (this.wert != 1) {
					// Casting truncates the stock. For 7.5 of a whole unit the remainder 0.5 is
					// positive, so Maximum is 7 and Value 6.5; for a stock of 10, Maximum and
					// Value are both 9.
					int resultInt = (int)wert;

					if (wert - resultInt > 0) { // Bestandsmenge steckt in Lagerheiten von Bestandspackungen fest. Menge ist nicht ganzzahlig dividierbar.
						this.numericUpDown1.Maximum = resultInt; // Maximum sind der größte Teil der Zahl
					} else {
						this.numericUpDown1.Maximum = Math.Max(0m, this.wert - 1); // Maximum -1 // Wenn wert 1 ist, geht der vorgang nicht, da er auf 0 gehen muss
					}

					this.numericUpDown1.Value = Math.Max(0m, this.wert - 1);
				} else {
					this.numericUpDown1.Value = 0; // Standardwert 0
					// Bestandsgrenzen von 0-1
					this.numericUpDown1.Maximum = 1;
				}
				// Mengeneinheit hat keine Nachkommastelle (zB Stück)
				this.numericUpDown1.DecimalPlaces = 0;
				this.numericUpDown1.Increment = 1;
				// This branch also formats the shown stock with two decimals.
				this.lblVon.Text = wert.ToString("F2");
			}
			// The lower bound is always 0, so the remaining stock can be set down to nothing.
			this.numericUpDown1.Minimum = 0;
		}

		/// <summary>
		/// The reason box starts empty, so it is given the colour marking a missing entry.
		/// </summary>
		private void BestandReduzieren_Load(object sender, EventArgs e) {
			this.txtGrund.BackColor = this._colorPflichtfeld1;
			if (typ == TypEnum.Personal) {
				lblStandort.Text = this.personal.ToString() + "    ";
			} else {
				lblStandort.Text = this.standort.BezeichnungKomplett + "    ";
			}
			this._bestandsveraenderung = new Bestandsveraenderungsservice(GlobalData.DB.DAL, GlobalData.UserRights);
		}

		/// <summary>
		/// Unlike the raise dialog, no default reason exists; the reason text is passed as typed.
		/// </summary>
		private void btnReduzieren_Click(object sender, EventArgs e) {
			string Beschreibung = string.Empty;
			bool success = false;

			BLL.InventarDB myInvDB = new ZenraVo.BLL.InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
			// The item is reloaded so its cost centre and department IDs can go with the booking;
			// each stays null when the item has none.
			BLL.Inventar myInv = myInvDB.getInventar(this.inventarid);

			var iKostStelle = default(int?);
			if (myInv.Kostenstelle != null)
				iKostStelle = myInv.Kostenstelle.ID;

			var iAbt = default(int?);
			if (myInv.Abteilung != null)
				iAbt = myInv.Abteilung.ID;

			decimal aktuelleMenge = default(decimal);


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
			// recomputes the bounds through SetControls and keeps the dialog open for another
			// confirmation.
			if (aktuelleMenge != this.wert) {
				// Wenn der Bestand sich zwischen open und save geändert hat (wurde von einen anderen Benutzer zwischenzeitlich geändert)
				this.wert = aktuelleMenge;

				MessageBox.Show(string.Format("Die Bestandsmenge am {0} wurde zwischenzeitlich aktualisiert!", Beschreibung), "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				SetControls();
			} else {
				// Booked amount is the stock minus the entered remainder: a stock of 10 and an
				// entry of 9 books 1.
				decimal wert = this.wert - Convert.ToDecimal(this.numericUpDown1.Value);

				if (this._bestandsveraenderung != null) {
					if (this.typ == TypEnum.Standort) {
						if (this._bestandsveraenderung.BestandReduzieren(this.inventarid, this.standort.ID, null, iKostStelle, iAbt, wert, this.txtGrund.Text)) {
							if (this.bestandverringert_event != null)
								this.bestandverringert_event(this, new BestandVerringertEventArgs(Convert.ToDecimal(this.numericUpDown1.Value), this.inventarid, this.standort.ID, BestandVerringertEventArgs.Status.Standort));
							success = true;
						}

					} else if (this.typ == TypEnum.StandortMobil) {
						if (this._bestandsveraenderung.BestandReduzieren(this.inventarid, this.standort.ID, null, iKostStelle, iAbt, wert, this.txtGrund.Text)) {
							if (this.bestandverringert_event != null)
								this.bestandverringert_event(this, new BestandVerringertEventArgs(Convert.ToDecimal(this.numericUpDown1.Value), this.inventarid, this.standort.ID, BestandVerringertEventArgs.Status.StandortMobil));
							success = true;
						}
					} else if (this.typ == TypEnum.Personal) {
						if (this._bestandsveraenderung.BestandReduzieren(this.inventarid, null, this.personal.ID, iKostStelle, iAbt, wert, this.txtGrund.Text)) {
							if (this.bestandverringert_event != null)
								this.bestandverringert_event(this, new BestandVerringertEventArgs(Convert.ToDecimal(this.numericUpDown1.Value), this.inventarid, this.personal.ID, BestandVerringertEventArgs.Status.Personal));
							success = true;
						}
					}
				}
				if (!success) {
					MessageBox.Show("Inventarbestand konnte nicht geändert werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Set after the attempt whether or not the booking succeeded, which closes the
				// modal dialog.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Whitespace-only text counts as empty, which disables the button and restores the warning
		/// colour.
		/// </summary>
		private void textBox1_TextChanged(object sender, EventArgs e) {
			this.btnReduzieren.Enabled = this.txtGrund.Text.Trim().Length > 0;
			if (this.txtGrund.Text.Trim().Length > 0)
				this.txtGrund.BackColor = this._colorPflichtfeld2;
			else
				this.txtGrund.BackColor = this._colorPflichtfeld1;
		}

		/// <summary>
		/// Rounds the value to the spinner's decimal places with midpoints away from zero, then
		/// clamps it into Minimum..Maximum. For example, 2.395 with a Maximum of 2.39 becomes 2.39.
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
		/// The reason check is repeated here, so typing a valid number cannot enable the button
		/// while the reason is blank. For a whole unit, text such as "4.5" fails int.TryParse and
		/// disables the button.
		/// </summary>
		private void numericUpDown1_TextChanged(object sender, EventArgs e) {
			// Beim tippen, OK-Button nur aktivieren, wenn min und max passt
			if (this.isDecimal) {
				decimal outDec;
				// Mengeneinheit hat Nachkommastelle (zB Kilo)
				if (decimal.TryParse(this.numericUpDown1.Text, out outDec)) {
					if (outDec <= this.numericUpDown1.Maximum && outDec >= this.numericUpDown1.Minimum) {
						this.btnReduzieren.Enabled = this.txtGrund.Text.Trim().Length > 0;
						return;
					}
				}
			} else {
				int outInt;
				// Mengeneinheit hat keine Nachkommastelle (zB Stück)
				if (int.TryParse(this.numericUpDown1.Text, out outInt)) {
					if (outInt <= this.numericUpDown1.Maximum && outInt >= this.numericUpDown1.Minimum) {
						this.btnReduzieren.Enabled = this.txtGrund.Text.Trim().Length > 0;
						return;
					}
				}
			}
			this.btnReduzieren.Enabled = false;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The two decimal places and the Maximum of 99999999 set here are overwritten by
		/// SetControls, and txtGrund starts in the empty-reason colour.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BestandReduzieren));
			this.numericUpDown1 = new NumericUpDown();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.lblVon = new Label();
			this.lblStandort = new Label();
			this.btnReduzieren = new Button();
			this.label4 = new Label();
			this.txtGrund = new TextBox();
			this.lblMengeneinheit = new Label();
			((ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.DecimalPlaces = 2;
			resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
			this.numericUpDown1.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Validating += new CancelEventHandler(this.numericUpDown1_Validating);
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
			this.lblVon.ForeColor = SystemColors.ControlDarkDark;
			this.lblVon.Name = "lblVon";
			// 
			// lblStandort
			// 
			resources.ApplyResources(this.lblStandort, "lblStandort");
			this.lblStandort.ForeColor = SystemColors.ControlDarkDark;
			this.lblStandort.Name = "lblStandort";
			// 
			// btnReduzieren
			// 
			resources.ApplyResources(this.btnReduzieren, "btnReduzieren");
			this.btnReduzieren.Name = "btnReduzieren";
			this.btnReduzieren.UseVisualStyleBackColor = true;
			this.btnReduzieren.Click += new EventHandler(this.btnReduzieren_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// txtGrund
			// 
			this.txtGrund.BackColor = Color.IndianRed;
			resources.ApplyResources(this.txtGrund, "txtGrund");
			this.txtGrund.Name = "txtGrund";
			this.txtGrund.TextChanged += new EventHandler(this.textBox1_TextChanged);
			// 
			// lblMengeneinheit
			// 
			resources.ApplyResources(this.lblMengeneinheit, "lblMengeneinheit");
			this.lblMengeneinheit.ForeColor = SystemColors.ControlDarkDark;
			this.lblMengeneinheit.Name = "lblMengeneinheit";
			// 
			// BestandReduzieren
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			this.Controls.Add(this.lblMengeneinheit);
			this.Controls.Add(this.txtGrund);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnReduzieren);
			this.Controls.Add(this.lblStandort);
			this.Controls.Add(this.lblVon);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BestandReduzieren";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.BestandReduzieren_Load);
			((ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
