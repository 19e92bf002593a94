/*
 * Dialog for creating, editing or copying a company record. The constructor fixes the mode, and
 * the Load handler connects every field to Global.DAL and fills it, either empty for a new record
 * or from a DataRow that is passed in or fetched by ID. All eleven fields share one change
 * handler, which enables the save button only when every field on the Daten tab reports
 * IstKorrekt. Saving calls AddFirma or UpdateFirma; after an update, each changed field also gets
 * a history entry. Copying switches an open record into Neu mode, so the next save inserts it as a
 * new record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace DalveDor.Forms
{
  public partial class FirmaNeuBearbeiten : Form
  {
    private Global.Formtyp _Formtyp = Global.Formtyp.Neu;
    private DataRow _drFirma = null;
    private object _FirmenID = null;
    /// <summary>
    /// Becomes Datarow only when editing with a row passed in; otherwise Load has to fetch the row
    /// through _FirmenID.
    /// </summary>
    private DataTyp _DataTyp = DataTyp.ID;
    private enum DataTyp
    {
      ID,
      Datarow
    }
    public FirmaNeuBearbeiten(Global.Formtyp Formtyp, DataRow drFirma, object FirmenID)
    {
      InitializeComponent();
      this._Formtyp = Formtyp;
      this._drFirma = drFirma;
      this._FirmenID = FirmenID;
      this.btnCopy.Enabled = true;
      if (Formtyp == Global.Formtyp.Bearbeiten && drFirma != null)
        this._DataTyp = DataTyp.Datarow;
      if (Formtyp == Global.Formtyp.Neu)
      {
        this.Text = "Firma anlegen";
        this.btnAktion.Text = "Anlegen";
        this.btnCopy.Visible = false;
        // New records get no Historie tab, and Load skips loading the history control in Neu mode.
        this.tabControl1.TabPages.Remove(tpHistorie);
      }
      else
        this.Text = "Firma bearbeiten";
      // Save stays disabled until feldName_HasChanged finds every field on the Daten tab correct.
      this.btnAktion.Enabled = false;
    }

    private void btnAbbrechen_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btnAktion_Click(object sender, EventArgs e)
    {
      if (_Formtyp == Global.Formtyp.Neu)
      {
        Global.DB.AddFirma(feldName.Wert, feldKreditorennummer.Wert, feldNiederlassung.Wert, feldAnsprechpartner.Wert, feldStrasse.Wert, feldPLZ.Wert, feldOrt.Wert, feldTelefon.Wert, feldTelefax.Wert, feldEmail.Wert, feldAktiv.Wert);
      }
      else
      {
        Global.DB.UpdateFirma(this._FirmenID, feldName.Wert, feldKreditorennummer.Wert, feldNiederlassung.Wert, feldAnsprechpartner.Wert, feldStrasse.Wert, feldPLZ.Wert, feldOrt.Wert, feldTelefon.Wert, feldTelefax.Wert, feldEmail.Wert, feldAktiv.Wert);
        // Runs after UpdateFirma and compares each field's WertAlt with its Wert, so it only
        // records fields edited since binding.
        this.saveHistorie();
      }
        

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void FirmaNeuBearbeiten_Load(object sender, EventArgs e)
    {
      feldAktiv.DAL = Global.DAL;
      feldAnsprechpartner.DAL = Global.DAL;
      feldEmail.DAL = Global.DAL;
      feldKreditorennummer.DAL = Global.DAL;
      feldName.DAL = Global.DAL;
      feldOrt.DAL = Global.DAL;
      feldPLZ.DAL = Global.DAL;
      feldStrasse.DAL = Global.DAL;
      feldTelefax.DAL = Global.DAL;
      feldTelefon.DAL = Global.DAL;
      feldNiederlassung.DAL = Global.DAL;
      if (!Global.Rechte.EDITKREDITOR)
      { 
        feldKreditorennummer.Berechtigt = false; 
      }            
      
      if (_Formtyp == Global.Formtyp.Neu)
      {
        this.feldAktiv.bindControl(true);
        this.feldAnsprechpartner.bindControl(null);
        this.feldNiederlassung.bindControl(null);
        this.feldEmail.bindControl(null);
        this.feldKreditorennummer.bindControl(null);
        this.feldName.bindControl(null);
        this.feldOrt.bindControl(null);
        this.feldPLZ.bindControl(null);
        this.feldStrasse.bindControl(null);
        this.feldTelefax.bindControl(null);
        this.feldTelefon.bindControl(null);
      }
      else
      {
        // In ID mode, if GetFirmaByID returns no row, _drFirma stays null and no field is bound,
        // yet the history is still loaded for the given ID. In Datarow mode the row's "ID" column
        // replaces the constructor's FirmenID.
        if (_DataTyp == DataTyp.ID)
        {
          LoadData();
        }
        else
        {
          _FirmenID = _drFirma["ID"];
        }
        if (_drFirma != null)
        {
          this.feldAktiv.bindControl(this._drFirma["Aktiv"]);
          this.feldAnsprechpartner.bindControl(this._drFirma["Ansprechpartner"]);
          this.feldNiederlassung.bindControl(this._drFirma["Niederlassung"]);
          this.feldEmail.bindControl(this._drFirma["Email"]);
          this.feldKreditorennummer.bindControl(this._drFirma["Kreditorennummer"]);
          this.feldName.bindControl(this._drFirma["Name"]);
          this.feldOrt.bindControl(this._drFirma["Ort"]);
          this.feldPLZ.bindControl(this._drFirma["PLZ"]);
          this.feldStrasse.bindControl(this._drFirma["Strasse"]);
          this.feldTelefax.bindControl(this._drFirma["Telefax"]);
          this.feldTelefon.bindControl(this._drFirma["Telefon"]);
        }
        this.ctrlFirmenHistorie1.FirmenID = _FirmenID;
        this.ctrlFirmenHistorie1.LoadData();
      }
    }

    private void LoadData()
    {
      DataTable dt = Global.DB.GetFirmaByID(_FirmenID);
      // Only the first row is used; a null or empty table leaves _drFirma unchanged.
      if (dt != null && dt.Rows.Count > 0)
        _drFirma = dt.Rows[0];
    }


    /// <summary>
    /// Every field on the Daten tab raises this handler through the designer wiring, so any edit
    /// re-checks all fields, not just the sender.
    /// </summary>
    private void feldName_HasChanged(object sender, EventArgs e)
    {
      bool isOK = true;
      foreach (Control ctrl in this.tpDaten.Controls)
      {
        // Exact type comparison, so only controls of exactly this type count, not subclasses.
        if (ctrl.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
        {
          ZenraVo.CTR.HuDatenfeldDyn hdfv = (ZenraVo.CTR.HuDatenfeldDyn)ctrl;
          if (!hdfv.IstKorrekt)
          {
            isOK = false;
          }
        }
      }
      if (isOK)
      {
        this.btnAktion.Enabled = true;
      }
      else
      {
        this.btnAktion.Enabled = false;
      }
    }

    private void btnCopy_Click(object sender, EventArgs e)
    {
      // Keeps the current field values, but the next Speichern/Anlegen click goes to AddFirma and
      // creates a new record. The Kreditorennummer is cleared so it is not carried over.
      this._Formtyp = Global.Formtyp.Neu;
      this.Text = "Firma kopieren";
      this.btnCopy.Visible = false;
      this.feldKreditorennummer.bindControl(null);
    }

    private void saveHistorie()
    {
      foreach (Control ctrl in this.tpDaten.Controls)
      {
        if (ctrl.GetType() == typeof(ZenraVo.CTR.HuDatenfeldDyn))
        {
          ZenraVo.CTR.HuDatenfeldDyn hdfv = (ZenraVo.CTR.HuDatenfeldDyn)ctrl;
          if (hdfv.WurdeGeaendert)
          {
            // The change text has the form 'old' -> 'new', for example 'Berlin' -> 'Hamburg', and
            // is logged with the field label and the current user's ID and full name.
            Global.DB.AddFirmenHistorie(_FirmenID, hdfv.Bezeichnung, "'" + hdfv.WertAlt.ToString() + "' -> '" + hdfv.Wert.ToString() + "'", Global.BenutzerID, Global.Host.Benutzer.Vorname + " " + Global.Host.Benutzer.Nachname);
          }
        }
      }     
    }
  }
}
