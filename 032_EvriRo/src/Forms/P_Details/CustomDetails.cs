/*
 * Hosts the editable data fields of one Personal record, checks them and writes the changed ones
 * to the database through GlobalData.personalDB. DetailsChanged is a public handler with the
 * standard event signature: it checks that every field is correct and that at least one has
 * changed, enables the save button only when both hold, and raises On_PersonalDetailsChanged. The
 * save button runs SaveAktualisierung, and checkOnSave asks the user first. Field types are
 * matched by exact GetType equality, so a subclass of a field control is neither checked nor
 * saved. HuDatenfeldZeitdauer controls are checked for correctness but never written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.CTR;

namespace EvriRo.Forms.P_Details
{
    public partial class CustomDetails : UserControl
    {
        /// <summary>
        /// member variable. Felder vor.
        /// </summary>
        public List<Control> Felder;

        /// <summary>
        /// The record being edited; its ID keys every lookup, update, delete and add in
        /// SaveAktualisierung.
        /// </summary>
        private Personal Personal;

        /// <summary>
        /// Receives true only when all fields are correct and at least one has changed, which is
        /// also exactly when the save button becomes enabled.
        /// </summary>
        public delegate void PersonalDetails_Changed(bool allesKorrekt);
        public event PersonalDetails_Changed On_PersonalDetailsChanged;

        /// <summary>
        /// Raised at the end of SaveAktualisierung with true on every call, including when single
        /// writes failed; those failures surface only as message boxes.
        /// </summary>
        public delegate void Personal_Details_Saved(bool allesKorrekt);
        public event Personal_Details_Saved On_PersonalDetails_Saved;

        public delegate void CustomDetails_Closed(object sender, EventArgs e);
        public event CustomDetails_Closed On_CustomDetailsClosed;

        /// <summary>
        /// The Personal may be null; getPersonalID and checkOnSave handle that case.
        /// </summary>
        public CustomDetails(Personal personal)
        {
            InitializeComponent();
            // Starts empty. CheckOn_Korrekt, SaveAktualisierung and CheckOnChange read only this
            // list, so a control that is placed on Panel but not added here is never validated or
            // saved.
            Felder = new List<Control>();
            Personal = personal;
        }

        /// <summary>
        /// Returns null rather than throwing when the control was built without a Personal.
        /// </summary>
        public int? getPersonalID()
        {
            if (Personal != null)
                return Personal.ID;
            else
                return null;
        }

        #region Event-Handler
        /// <summary>
        /// Example: all fields are valid but none has changed, so the save button is disabled and
        /// listeners receive false. An invalid field gives false whatever the changes.
        /// </summary>
        public void DetailsChanged(object sender, EventArgs e)
        {
            bool allesKorrekt = false;
            if (CheckOn_Korrekt() == true)
            {
                if (HasChanged() == true)
                {
                    allesKorrekt = true;
                    tsbtnSave.Enabled = true;
                }
                else
                {
                    tsbtnSave.Enabled = false;
                }
            }
            else
            {
                tsbtnSave.Enabled = false;
            }

            // The event is raised after the button state is set, so listeners see the button
            // already updated.
            if (On_PersonalDetailsChanged != null)
                On_PersonalDetailsChanged(allesKorrekt);
        }
        
        /// <summary>
        /// Methode zur Prüfung, ob das Panel noch nicht gespeicherte Eingaben enthält
        /// </summary>
        /// <returns></returns>
        public bool HasChanged()
        {
            bool hasChanged = false;
            foreach (Control c in Panel.Controls)
            {
                if (c.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn tempHuField = (HuDatenfeldDyn)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        hasChanged = true;
                        break;
                    }
                }
                else if (c.GetType() == typeof(HuDatenfeldKontakt))
                {
                    HuDatenfeldKontakt tempHuField = (HuDatenfeldKontakt)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        hasChanged = true;
                        break;
                    }
                }
                else if (c.GetType() == typeof(HuDatenfeldScript))
                {
                    HuDatenfeldScript tempHuField = (HuDatenfeldScript)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        hasChanged = true;
                        break;
                    }
                }
            }

            return hasChanged;
        }

        /// <summary>
        /// An empty Felder list counts as correct. The loop stops at the first failing field.
        /// </summary>
        public bool CheckOn_Korrekt()
        {
            bool allesKorrekt = true;
            foreach (Control c in Felder)
            {
                if (c.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn tempHuField = (HuDatenfeldDyn)c;
                    if (tempHuField.IstKorrekt == false)
                    {
                        allesKorrekt = false;
                        break;
                    }
                }
                else if (c.GetType() == typeof(ComboBox))
                {
                    if ((ComboBox)c != null)
                    {
                        ComboBox cb = (ComboBox)c;

                        // A ComboBox counts as incorrect when nothing is shown in it. Its Text is
                        // not compared against its items.
                        if (c.Text == "" || c.Text == null)
                        {
                            allesKorrekt = false;
                            break;
                        }
                    }
                }
                else if (c.GetType() == typeof(HuDatenfeldKontakt))
                {
                    HuDatenfeldKontakt tempHuField = (HuDatenfeldKontakt)c;
                    if (tempHuField.IstKorrekt == false)
                    {
                        allesKorrekt = false;
                        break;
                    }
                }
                else if (c.GetType() == typeof(HuDatenfeldZeitdauer))
                {
                    HuDatenfeldZeitdauer tempHuField = (HuDatenfeldZeitdauer)c;
                    if (tempHuField.IstKorrekt == false)
                    {
                        allesKorrekt = false;
                        break;
                    }
                }
            }
            return allesKorrekt;
        }
        #endregion

        /// <summary>
        /// Methode zur Abspeicherung der Aktualisierungsvorhaben aus den Hudateneingabefeldern
        /// </summary>
        #region Event-Handler_Speichern
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            if (CheckOn_Korrekt())
            {
                SaveAktualisierung();
            }
        }

        /// <summary>
        /// Prompts only when a Personal exists and the save button is enabled. The button state is
        /// the sign of unsaved, valid changes. Choosing No leaves the changes unsaved and does not
        /// disable the button.
        /// </summary>
        public void checkOnSave()
        {
            if (Personal != null)
            {
                if (tsbtnSave.Enabled)
                {
                    if (MessageBox.Show("Änderungen noch nicht gespeichert. Jetzt speichern ?", "Änderungen speichern", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        SaveAktualisierung();
                    }
                }
            }
        }

        /// <summary>
        /// For each changed field, the stored row decides the action. If a row exists, a null or
        /// whitespace value deletes it and any other value updates it. If no row exists, the value
        /// is added, and null is passed through as null. The fields are written one by one with no
        /// rollback, so earlier writes stay if a later one fails.
        /// </summary>
        public void SaveAktualisierung()
        {
            foreach (Control c in Felder)
            {

                if (c.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn tempHuField = (HuDatenfeldDyn)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        // Queries the database once per changed field to choose between update or
                        // delete and add.
                        if (GlobalData.personalDB.existsPersonalFeld(Personal.ID, tempHuField.FeldDefinitionID) == true)
                        {
                            bool ok = false;
                            if (tempHuField.Wert == null)
                                ok = true;
                            else if (tempHuField.Wert.ToString().Trim().Length == 0)
                                ok = true;
                            // ok set to true here means "value is empty, delete the row", not
                            // success.
                            if (ok == false)
                            {
                                bool update_ok = false;
                                if (tempHuField.DatenTyp != "DATETIME")
                                    update_ok = GlobalData.personalDB.updatePersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, tempHuField.Wert.ToString(), GlobalData.CurrentUserID);
                                else
                                {
                                    // DATETIME values go through Convert.ToDateTime on the value's
                                    // string form and then through the DAL formatter, so the
                                    // stored text uses the DAL's date format. A string that cannot
                                    // be parsed throws and ends the whole save loop.
                                    DateTime dt = Convert.ToDateTime(tempHuField.Wert.ToString());
                                    string strValue = GlobalData.DAL.DatetimeToString(dt);
                                    update_ok = GlobalData.personalDB.updatePersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, strValue, GlobalData.CurrentUserID);
                                }
                                if (update_ok == false)
                                {
                                    MessageBox.Show("Personal konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    // After a successful write, the field is rebound to the value
                                    // it now stores in the database.
                                    tempHuField.bindControl(tempHuField.Wert);
                                }
                            }
                            else
                            {
                                bool del_ok = GlobalData.personalDB.deletePersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, GlobalData.CurrentUserID);
                                if (del_ok == false)
                                {
                                    MessageBox.Show("Personal konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    tempHuField.bindControl(tempHuField.Wert);
                                }
                            }
                        }
                        else
                        {
                            // Unlike the update path, this add path has no blank check: a
                            // whitespace-only string is stored as is, and only null becomes a null
                            // value.
                            bool add_ok = false;
                            if (tempHuField.Wert != null)
                            {
                                if (tempHuField.DatenTyp != "DATETIME")
                                    add_ok = GlobalData.personalDB.addPersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, tempHuField.Wert.ToString(), GlobalData.CurrentUserID);
                                else
                                {
                                    DateTime dt = Convert.ToDateTime(tempHuField.Wert.ToString());
                                    string strValue = GlobalData.DAL.DatetimeToString(dt);
                                    add_ok = GlobalData.personalDB.addPersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, strValue, GlobalData.CurrentUserID);
                                }
                            }
                            else
                            {
                                add_ok = GlobalData.personalDB.addPersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, null, GlobalData.CurrentUserID);
                            }
                            if (add_ok == false)
                            {
                                MessageBox.Show("Personal konnte nicht gespeichert werden.");
                            }
                            else
                            {
                                tempHuField.bindControl(tempHuField.Wert);
                            }

                        }
                    }
                }
                else if (c.GetType() == typeof(HuDatenfeldKontakt))
                {
                    HuDatenfeldKontakt tempHuField = (HuDatenfeldKontakt)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        if (GlobalData.personalDB.existsPersonalFeld(Personal.ID, tempHuField.FeldDefinitionID) == true)
                        {
                            // A contact is stored as its ID in text form, and removing the contact
                            // deletes the row.
                            if (tempHuField.Kontakt != null)
                            {
                                bool update_ok = GlobalData.personalDB.updatePersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, tempHuField.Kontakt.ID.ToString(), GlobalData.CurrentUserID);
                                if (update_ok == false)
                                {
                                    MessageBox.Show("Personal konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    tempHuField.bindControl(tempHuField.Kontakt);
                                }
                            }
                            else
                            {
                                bool del_ok = GlobalData.personalDB.deletePersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, GlobalData.CurrentUserID);
                                if (del_ok == false)
                                {
                                    MessageBox.Show("Personal konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    tempHuField.bindControl(tempHuField.Kontakt);
                                }
                            }
                        }
                        else
                        {
                            // With no existing row, even a cleared contact is written as a null
                            // value rather than skipped.
                            bool add_ok = GlobalData.personalDB.addPersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, tempHuField.Kontakt != null ? tempHuField.Kontakt.ID.ToString() : null, GlobalData.CurrentUserID);
                            if (add_ok == false)
                            {
                                MessageBox.Show("Personal konnte nicht gespeichert werden.");
                            }
                            else
                            {
                                tempHuField.bindControl(tempHuField.Kontakt);
                            }

                        }
                    }
                }

                if (c.GetType() == typeof(HuDatenfeldScript))
                {
                    HuDatenfeldScript tempHuField = (HuDatenfeldScript)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        if (GlobalData.personalDB.existsPersonalFeld(Personal.ID, tempHuField.FeldDefinitionID) == true)
                        {
                            // The same empty-value rule as for HuDatenfeldDyn applies, but without
                            // DATETIME conversion, because the script field's value is always
                            // stored through ToString.
                            bool ok = false;
                            if (tempHuField.Wert == null)
                                ok = true;
                            else if (tempHuField.Wert.ToString().Trim().Length == 0)
                                ok = true;
                            if (ok == false)
                            {
                                bool update_ok = GlobalData.personalDB.updatePersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, tempHuField.Wert.ToString(), GlobalData.CurrentUserID);
                                if (update_ok == false)
                                {
                                    MessageBox.Show("Personal konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    tempHuField.bindControl(tempHuField.Wert);
                                }
                            }
                            else
                            {
                                bool del_ok = GlobalData.personalDB.deletePersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, GlobalData.CurrentUserID);
                                if (del_ok == false)
                                {
                                    MessageBox.Show("Personal konnte nicht gespeichert werden.");
                                }
                                else
                                {
                                    tempHuField.bindControl(tempHuField.Wert);
                                }
                            }
                        }
                        else
                        {
                            bool add_ok = GlobalData.personalDB.addPersonal_Daten(Personal.ID, tempHuField.FeldDefinitionID, tempHuField.Wert != null ? tempHuField.Wert.ToString() : null, GlobalData.CurrentUserID);
                            if (add_ok == false)
                            {
                                MessageBox.Show("Personal konnte nicht gespeichert werden.");
                            }
                            else
                            {
                                tempHuField.bindControl(tempHuField.Wert);
                            }

                        }
                    }
                }
            }

            // The button is disabled even when some writes failed, so checkOnSave will not prompt
            // again for those fields until another change calls DetailsChanged.
            tsbtnSave.Enabled = false;
            if (On_PersonalDetails_Saved != null)
                On_PersonalDetails_Saved(true);
        }

        /// <summary>
        /// Works like HasChanged, but scans Felder instead of Panel.Controls, so the two can differ
        /// when the lists hold different controls.
        /// </summary>
        public bool CheckOnChange()
        {
            bool hasChanged = false;
            foreach (Control c in Felder)
            {
                if (c.GetType() == typeof(HuDatenfeldDyn))
                {
                    HuDatenfeldDyn tempHuField = (HuDatenfeldDyn)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        hasChanged = true;
                        break;
                    }
                }
                else if (c.GetType() == typeof(HuDatenfeldKontakt))
                {
                    HuDatenfeldKontakt tempHuField = (HuDatenfeldKontakt)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        hasChanged = true;
                        break;
                    }
                }

                if (c.GetType() == typeof(HuDatenfeldScript))
                {
                    HuDatenfeldScript tempHuField = (HuDatenfeldScript)c;
                    if (tempHuField.WurdeGeaendert == true)
                    {
                        hasChanged = true;
                        break;
                    }
                }
            }

            return hasChanged;
        }
        #endregion

        private void tsbtnClose_Click(object sender, EventArgs e)
        {
            if (On_CustomDetailsClosed != null)
                On_CustomDetailsClosed(this, new EventArgs());
        }
    }
}
