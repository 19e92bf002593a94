/*
 * Produces an inspection list for one user. The rights-filtered location, department, product
 * group and cost centre sets, plus all inspection definitions, are turned into CSV strings. These
 * are passed with mode flags to PruefungDB.GetInventarPruefungen4Report, sorted by inspection date
 * ascending. Only seven display columns are kept from the first returned table. iMode 0, 1 and 2
 * set the due and overdue flags, and any other value leaves all flags false, as mode 0 does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using WeifenLuo.WinFormsUI.Docking;
using ZenraVo.BLL;
using LanvaFen.BLL;
using TalviTec.BLL;
using ZenraVo.DAL;
using System.ComponentModel;

namespace ZenraZo.BLL
{
    public class Pruefungen
    {
        /// <summary>
        /// These static fields are reassigned on every loadData call.
        /// </summary>
        public static PruefungDB PruefungDB = null;
        public static PruefDefinitionDB PruefDefinitionDB = null;
        public static BenutzerDB BenutzerDB = null;

        public static DataTable loadData(int iMode, int iBenutzerID)
        {
            BenutzerDB = new BenutzerDB(Global.Host.DAL);
            Benutzer benutzer = BenutzerDB.GetBenutzer(iBenutzerID);

            ZenraVo.BLL.Rights rights = new ZenraVo.BLL.Rights(benutzer, Global.Host.DAL);
            // The rights go into the constructor here and are also passed again explicitly in the
            // report call below.
            PruefungDB = new PruefungDB(Global.Host.DAL, rights);

            PruefDefinitionDB = new PruefDefinitionDB(Global.Host.DAL);
            PruefDefinitionDictionary pruefDefDic = PruefDefinitionDB.GetAlleDefinitionen();
            DataTable dt = null;

            PruefungDB Pr = new PruefungDB(Global.Host.DAL, rights);

            string strStandorteCSV = null;

            strStandorteCSV = Global.Host.Standorte.get_Values_Berechtigt(rights).GetCSV();

            string strAbteilungenCSV = null;

            strAbteilungenCSV = Global.Host.Abteilungen.ValuesBerechtigt(rights).GetCSV();

            string strWarengruppenCSV = null;

            strWarengruppenCSV = Global.Host.Warengruppen.ValuesBerechtigt(rights).GetCSV();

            string strKostenstellenCSV = null;

            strKostenstellenCSV = Global.Host.Kostenstellen.ValuesBerechtigt(rights).GetCSV();
            // All inspection definitions go into the filter, not only those tied to the user's
            // rights.
            string pruefDefCSV = pruefDefDic.GetCSV();

            List<DynamicSearchParameter> searchParams = new List<DynamicSearchParameter>();
            Dictionary<int, string> allgemeinWerte = new Dictionary<int, string>();
            DateTime? datum = null;
            DateTime? datum2 = null;

            BackgroundWorker bw = new BackgroundWorker();
            System.Collections.Generic.List<string> columns = new System.Collections.Generic.List<string>();
            string sortcolumn = "Prueftermin";
            string order = "ASC";
            bool alleAnzeigen = false;
            bool alleAnzeigenFaelligAnklicken = false;
            bool alleAnzeigenUeberfaelligAnklicken = false;
            bool alleAnzeigenTermine = false;
            // Mode 1 sets alleAnzeigen and the due flag; mode 2 sets only the overdue flag;
            // alleAnzeigenTermine stays false in every mode.
            if (iMode == 0)
            {
                alleAnzeigen = false;
                alleAnzeigenFaelligAnklicken = false;
                alleAnzeigenUeberfaelligAnklicken = false;
            }
            if (iMode == 1)
            {
                alleAnzeigen = true;
                alleAnzeigenFaelligAnklicken = true;
                alleAnzeigenUeberfaelligAnklicken = false;
            }
            if (iMode == 2)
            {
                alleAnzeigen = false;
                alleAnzeigenFaelligAnklicken = false;
                alleAnzeigenUeberfaelligAnklicken = true;
            }
            // datum and datum2 are both null here, so no date range is passed.
            DataSet ds = PruefungDB.GetInventarPruefungen4Report(
				false,
                strAbteilungenCSV,
                strWarengruppenCSV,
                strStandorteCSV,
                false,
                strKostenstellenCSV,
                " IS NOT NULL ", false,
                pruefDefCSV,
                string.Empty,
                false,
                allgemeinWerte,
                searchParams,
                100000,
                1,
                sortcolumn,
                order,
                rights,
                datum,
                datum2,
                alleAnzeigen,
				alleAnzeigenFaelligAnklicken,
                alleAnzeigenUeberfaelligAnklicken,
				alleAnzeigenTermine
                ,null
                ,iBenutzerID);
            
            if (ds != null)
            {

                //Daten aufbereiten
                DataTable dtInventory;
                // Only the first table is used; any other tables stay in the data set unchanged
                // apart from the relations cleared below.
                dtInventory = ds.Tables[0];
                if (dtInventory != null)
                {
                    columns.Add("Inventarnummer");
                    columns.Add("Bezeichnung");
                    columns.Add("StandortBezeichnung");
                    columns.Add("Menge");
                    columns.Add("PruefTermin");
                    columns.Add("PruefTerminBerechnetWarnung");
                    columns.Add("PruefDefinition");

                    // The page's key and its relation to the locations (rownum) hold columns
                    // that are removed below.
                    ds.Relations.Clear();
                    dtInventory.PrimaryKey = null;
                    // Columns are gathered first and removed afterwards, because removing them
                    // while enumerating the collection would invalidate the enumerator.
                    List<DataColumn> toRemoveColumns = new List<DataColumn>();
                    foreach (DataColumn c in dtInventory.Columns)
                    {
                        // List<string>.Contains compares case-sensitively, so a result column
                        // survives only if its name matches one of the kept names exactly.
                        if (!columns.Contains(c.ColumnName))
                            toRemoveColumns.Add(c);
                    }

                    foreach (DataColumn c in toRemoveColumns)
                    {
                        dtInventory.Columns.Remove(c);
                    }


                    return dtInventory;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        
    }
}
