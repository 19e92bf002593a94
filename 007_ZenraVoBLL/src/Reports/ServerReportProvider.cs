using System;
using System.Data;
using ZenraVo.DAL;

namespace ZenraVo.BLL.Reports
{
    /// <summary>
    /// Die Serverberichte eines Moduls und Bereichs als Menübaum. Die Berichte stehen in TBL_BERICHTE
    /// unter ihrem Serverpfad mit Punkten statt Schrägstrichen ("Inventar.Inventardetail.Gruppe.Bericht",
    /// siehe vServerReports). Unter Modul und Bereich werden die weiteren Teile zu Untermenüs, der letzte
    /// zum Bericht; dessen Node trägt im Tag den ganzen Namen. Gezeigt werden nur Berichte, auf die der
    /// Benutzer das Recht "open" (Rechtetyp "Report") hat.
    /// </summary>
    public class ServerReportProvider
    {
        private DataAccessSQLClient dal;
        private Rights rights;

        public ServerReportProvider(DataAccessSQLClient pDAL, Rights pRights)
        {
            dal = pDAL;
            rights = pRights;
        }

        public TreeStruct<string> GetServerReports(string pModul, string pBereich)
        {
            TreeStruct<string> result = new TreeStruct<string>();
            string praefix = pModul + "." + pBereich + ".";
            DataAccessParameterCollection param = new DataAccessParameterCollection();
            param.Add("@PRAEFIX", praefix + "%", SqlDbType.VarChar);
            foreach (DataRow row in dal.getDataTable("SELECT Name FROM TBL_BERICHTE WHERE Name LIKE @PRAEFIX ORDER BY Name", param).Rows)
            {
                string name = row["Name"].ToString();
                if (!rights.hasObjectRight("Report", "open", name)) continue;
                string[] teile = name.Substring(praefix.Length).Split('.');
                Node<string> knoten = null;
                for (int i = 0; i < teile.Length; i++)
                {
                    System.Collections.Generic.List<Node<string>> ebene = knoten == null ? result.Nodes : knoten.Childnodes;
                    Node<string> naechster = i < teile.Length - 1 ? ebene.Find(delegate(Node<string> n) { return n.Tag == null && n.Value == teile[i]; }) : null;
                    if (naechster == null)
                    {
                        naechster = knoten == null ? result.addNode(teile[i]) : knoten.addNode(teile[i]);
                        if (i == teile.Length - 1) naechster.Tag = name;
                    }
                    knoten = naechster;
                }
            }
            return result;
        }
    }
}
