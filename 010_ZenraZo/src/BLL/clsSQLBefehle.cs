/*
 * Holds parameterised SQL texts for the MOD_AUTOMATION_TASKS table as static strings, covering
 * lookup by name or ID, listing, insert, full and partial updates, and delete.
 */
namespace ZenraZo.BLL
{
    class clsSQLBefehle
    {
        /// <summary>
        /// NOLOCK reads without taking shared locks, so results may include uncommitted changes.
        /// </summary>
        public static string AutomationGetTaskByName =
            @"SELECT * FROM MOD_AUTOMATION_TASKS WITH (NOLOCK) WHERE NAME = @NAME";
        public static string AutomationGetAllTasks = 
			@"SELECT * FROM MOD_AUTOMATION_TASKS WITH (NOLOCK) ORDER BY NAME";
        /// <summary>
        /// The left join keeps tasks that have no linked report; Bericht is NULL for them.
        /// </summary>
        public static string AutomationGetTaskById = 
			@"SELECT a.ID, a.Name, a.Betreff, a.Datenabfrage, a.Empfaenger, a.Intervall, a.Vordefiniert, 
                                                        a.VordefiniertName, a.LLBerichtID, a.LLParameterName, a.LLParameterFeld, a.LLGesamtbericht, b.Name AS Bericht 
                                                        FROM MOD_AUTOMATION_TASKS AS a WITH (NOLOCK) 
                                                        LEFT JOIN MOD_BERICHTE_DATASETS as b ON a.LLBerichtID = b.ID
                                                        WHERE a.ID = @ID";
        public static string AutomationTaskAdd = 
			@"INSERT INTO MOD_AUTOMATION_TASKS (NAME, BETREFF, DATENABFRAGE, EMPFAENGER, INTERVALL, VORDEFINIERT, VORDEFINIERTNAME, LLBerichtID, LLParameterName, LLParameterFeld, LLGesamtbericht) VALUES (@NAME, @BETREFF, @DATENABFRAGE, @EMPFAENGER, @INTERVALL, @VORDEFINIERT, @VORDEFINIERTNAME, @LLBERICHTID, @LLParameterName, @LLParameterFeld, @GESAMTBERICHT)";
        public static string AutomationTaskUpdate = 
			@"UPDATE MOD_AUTOMATION_TASKS SET NAME = @NAME, BETREFF=@BETREFF, DATENABFRAGE=@DATENABFRAGE, EMPFAENGER=@EMPFAENGER, INTERVALL = @INTERVALL, VORDEFINIERT=@VORDEFINIERT, VORDEFINIERTNAME=@VORDEFINIERTNAME, LLBerichtID=@LLBERICHTID, LLParameterName=@LLParameterName, LLParameterFeld=@LLParameterFeld, LLGesamtbericht=@GESAMTBERICHT  WHERE ID = @ID";
        /// <summary>
        /// Changes only the recipients and leaves every other column as it is.
        /// </summary>
        public static string AutomationTaskUpdateEmpfaenger = 
			@"UPDATE MOD_AUTOMATION_TASKS SET EMPFAENGER=@EMPFAENGER WHERE ID = @ID";
        public static string AutomationTaskDelete = 
			@"DELETE FROM MOD_AUTOMATION_TASKS WHERE ID = @ID";
        /// <summary>
        /// Aktiv is set only by this statement; the insert does not include it.
        /// </summary>
        public static string AutomationTaskUpdateAktiv = 
			@"UPDATE MOD_AUTOMATION_TASKS SET Aktiv=@AKTIV WHERE ID = @ID";
    }
}
