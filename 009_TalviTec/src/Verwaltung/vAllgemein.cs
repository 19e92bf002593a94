/*
 * Loads application-wide settings from TBL_ANWENDUNG into this settings control's data fields and
 * writes them back. Each field's Tag is the Schluessel key of its row. LoadData reads every
 * AB_FELD_ and AB_FUNKTION_ row in one query and binds each field from that table. The save button
 * writes every field back with an insert-or-update per key and then reloads. HasChanged from a
 * field enables saving and each load disables it again; BIT fields are stored as the strings True
 * and False.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace TalviTec.Verwaltung
{
    public partial class vAllgemein : UserControl
    {

        public vAllgemein()
        {
            // The layout must exist before LoadData, since loading walks the created child
            // controls.
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {


            // The query takes no parameters, so the collection stays empty; the two LIKE patterns
            // fetch every row a field could need, and lookup by key is then done in memory.
            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            string SQL = "SELECT Wert, Schluessel FROM TBL_ANWENDUNG WHERE Schluessel like 'AB_FELD_%' OR Schluessel like 'AB_FUNKTION_%'";

            DataTable dt = GlobalData.DAL.getDataTable(SQL, parameters);
            if (dt != null)
            {
                // Only HuDatenfeldDyn controls sitting directly in a GroupBox that is itself a
                // direct child of this control are bound; fields placed elsewhere are not reached
                // by this walk, nor by the one in tsbtnSave_Click.
                foreach (Control gb in Controls)
                {
                    if (gb is GroupBox)
                    {
                        foreach (Control hdf in gb.Controls)
                        {
                            if (hdf is ZenraVo.CTR.HuDatenfeldDyn)
                            {
                                ZenraVo.CTR.HuDatenfeldDyn hdfHDF = (ZenraVo.CTR.HuDatenfeldDyn)hdf;


                                if (hdfHDF.DatenTyp == "BIT")
                                {
                                    // A missing key, a null Wert or a text Convert.ToBoolean
                                    // rejects all bind false.
                                    hdfHDF.bindControl(GetBoolWertFromDataTable(dt, hdfHDF.Tag.ToString()));
                                }
                                else
                                {
                                    string strWert = GetStringWertFromDataTable(dt, hdfHDF.Tag.ToString());

                                    // The field with this name holds a group reference, so it is
                                    // bound with an ID and a display text instead of plain text.
                                    if (hdfHDF.Name == "hdfGobalDispatcher")
                                    {
                                        //Tu spezielle Behandlung für Auswahlen:

                                        int iGefunden = -1;
                                        // Example: a stored Wert of "12" parses to 12, the group
                                        // with ID 12 is looked up and bound with its ID and
                                        // Bezeichnung; an empty or non-numeric Wert binds nothing.
                                        if (int.TryParse(strWert, out iGefunden))
                                        {
                                            ZenraVo.BLL.PersonalGruppeDB dispatcher = new ZenraVo.BLL.PersonalGruppeDB(GlobalData.DAL);
                                            ZenraVo.BLL.Personalgruppe pg = dispatcher.GetPersonalGruppeByID(iGefunden);
                                            hdfHDF.bindControl(pg.ID, pg.Bezeichnung);
                                        }
                                        else
                                        {
                                            hdfHDF.bindControl(null, null);
                                        }
                                    }
                                    else
                                    {
                                        hdfHDF.bindControl(strWert);
                                    }
                                }
                            }
                        }
                    }
                }
                EnableDependentFields();
            }
            else
            {

                // Without a result table every reached field is reset: BIT fields to false, all
                // others to null.
                foreach (Control gb in Controls)
                {
                    if (gb is GroupBox)
                    {
                        foreach (Control hdf in gb.Controls)
                        {
                            if (hdf is ZenraVo.CTR.HuDatenfeldDyn)
                            {
                                ZenraVo.CTR.HuDatenfeldDyn hdfHDF = (ZenraVo.CTR.HuDatenfeldDyn)hdf;
                                if (hdfHDF.DatenTyp == "BIT")
                                {
                                    hdfHDF.bindControl(false);
                                }
                                else
                                {
                                    hdfHDF.bindControl(null);
                                }
                            }
                        }
                    }
                }
            }

            // Loading leaves no pending edits, so saving stays disabled until a field raises
            // HasChanged.
            tsbtnSave.Enabled = false;
        }


        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            foreach (Control gb in Controls)
            {
                if (gb is GroupBox)
                {
                    foreach (Control hdf in gb.Controls)
                    {
                        if (hdf is ZenraVo.CTR.HuDatenfeldDyn)
                        {
                            ZenraVo.CTR.HuDatenfeldDyn hdfHDF = (ZenraVo.CTR.HuDatenfeldDyn)hdf;
                            // An unset or unparsable BIT value is saved as False; bool.ToString
                            // writes True or False, which GetBoolWertFromDataTable reads back.
                            if (hdfHDF.DatenTyp == "BIT")
                            {
                                bool wert = false;
                                if (hdfHDF.Wert != null)
                                {
                                    bool.TryParse(hdfHDF.Wert.ToString(), out wert);
                                }
                                SaveWertToDB(hdfHDF.Tag.ToString(), wert.ToString());
                            }
                            else
                            {
                                if (hdfHDF.Name == "hdfGobalDispatcher")
                                {
                                    // For the group field the ID is stored, matching the
                                    // int.TryParse in LoadData; a null ID is saved as an empty
                                    // string.
                                    SaveWertToDB(hdfHDF.Tag.ToString(), hdfHDF.WertID != null ? hdfHDF.WertID.ToString() : "");
                                }
                                else
                                {
                                    SaveWertToDB(hdfHDF.Tag.ToString(), hdfHDF.Wert != null ? hdfHDF.Wert.ToString() : "");
                                }

                            }
                            
                        }
                    }
                }
            }
            // Reloading rebinds every field from what the table now holds.
            LoadData();
            tsbtnSave.Enabled = false;
        }

        /// <summary>
        /// Inserts the row for schluessel if none exists, otherwise overwrites its Wert; both
        /// values go in as VarChar parameters, so quotes in them need no escaping.
        /// </summary>
        private void SaveWertToDB(string schluessel, string wert)
        {

            ZenraVo.DAL.DataAccessParameterCollection parameters = new ZenraVo.DAL.DataAccessParameterCollection();
            parameters.Add("@Schluessel", schluessel, SqlDbType.VarChar);
            parameters.Add("@Wert", wert, SqlDbType.VarChar);
            string SQL = @"IF (NOT EXISTS(SELECT Wert FROM TBL_ANWENDUNG WHERE Schluessel = @Schluessel)) BEGIN 
INSERT INTO TBL_ANWENDUNG(Wert, Schluessel) VALUES(@Wert, @Schluessel) END ELSE
BEGIN 
 UPDATE TBL_ANWENDUNG SET Wert = @Wert WHERE Schluessel = @Schluessel END ";

            GlobalData.DAL.ExecuteNonQuery(SQL, parameters);

        }

        /// <summary>
        /// Shared handler for the fields' HasChanged events.
        /// </summary>
        private void HasChanged(object sender, EventArgs e)
        {
            tsbtnSave.Enabled = true;
            EnableDependentFields();
        }

        private bool GetBoolWertFromDataTable(DataTable dt, string schluessel)
        {

            if (dt != null)
            {
                try
                {
                    // Quotes in the key are doubled so the DataTable filter stays one string
                    // literal. The first row with a non-null Wert decides and later duplicates are
                    // ignored. Example: "False" gives false, while "1" makes Convert.ToBoolean
                    // throw and the catch returns false.
                    DataRow[] ds = dt.Select("Schluessel = '" + (schluessel ?? "").Replace("'", "''") + "'");
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds)
                        {
                            if (dr["Wert"] != DBNull.Value)
                            {
                                return Convert.ToBoolean(dr["Wert"].ToString());
                            }
                        
                        }
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return false;
        }

        private string GetStringWertFromDataTable(DataTable dt, string schluessel)
        {

            if (dt != null)
            {
                try
                {
                    // Same lookup as the bool variant: the first non-null Wert as text, or an
                    // empty string when no row matches or the filter throws.
                    DataRow[] ds = dt.Select("Schluessel = '" + (schluessel ?? "").Replace("'", "''") + "'");
                    if (ds != null)
                    {
                        foreach (DataRow dr in ds)
                        {
                            if (dr["Wert"] != DBNull.Value)
                            {
                                return dr["Wert"].ToString();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    return "";
                }
            }

            return "";
        }

    
        private void EnableDependentFields()
        {
        }


        private void OpenPGTree(object sender, EventArgs e)
        {
        }

        private void hdfGobalDispatcher_HasChanged(object sender, EventArgs e)
        {
            // Unlike HasChanged, this handler only enables saving.
            tsbtnSave.Enabled = true;
        }
    }
}
