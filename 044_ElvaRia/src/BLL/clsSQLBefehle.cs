namespace ElvaRia.BLL
{
    /// <summary>
    /// The shared SQL statements of the watch roster, read by WacheDB. Every value is a parameter
    /// that the calling WacheDB method adds under the same name.
    /// </summary>
    public static class clsSQLBefehle
    {
        // ********** //
        // Mitarbeiter //
        // ********** //

        /// <summary>Staff on the duty roster of one day (@DATUM1 to @DATUM2): ID, MaName ("Nachname, Vorname"), Typ.</summary>
        public const string WacheGetMitarbeiterByDatum =
            @"SELECT P.ID, P.Nachname + ', ' + P.Vorname AS MaName, D.Typ FROM MOD_WACHE_DIENSTPLAN_MITARBEITER D INNER JOIN TBL_PERSONAL P ON P.ID = D.PersonalID WHERE D.Datum BETWEEN @DATUM1 AND @DATUM2 ORDER BY P.Nachname, P.Vorname";

        /// <summary>All ZenraVo staff: ID, MaName, and as Typ the value of the watch section field (@FeldDefinitionIDWachabteilung).</summary>
        public const string WacheGetAllHI2Personal =
            @"SELECT P.ID, P.Nachname + ', ' + P.Vorname AS MaName, D.Wert AS Typ FROM TBL_PERSONAL P LEFT JOIN pTBL_PERSONAL_DATEN D ON D.PersonalID = P.ID AND D.FeldDefinitionenID = @FeldDefinitionIDWachabteilung ORDER BY P.Nachname, P.Vorname";

        /// <summary>The staff assigned to a module on one day (@DATUM1 to @DATUM2): ID, MaName.</summary>
        public const string WacheZuordnungGetMitarbieter =
            @"SELECT P.ID, P.Nachname + ', ' + P.Vorname AS MaName FROM TBL_PERSONAL P WHERE P.ID IN (SELECT Z.PersonalID FROM MOD_WACHE_WACHZUORDNUNG Z WHERE Z.Datum BETWEEN @DATUM1 AND @DATUM2)";

        // ****** //
        // Module //
        // ****** //

        /// <summary>The modules that have assignments on @DATUM.</summary>
        public const string WacheGetModuleByDatum =
            @"SELECT M.ID, M.Name, M.ModulTypID, M.Reihenfolge FROM MOD_WACHE_MODULE M WHERE M.ID IN (SELECT Z.ModulID FROM MOD_WACHE_WACHZUORDNUNG Z WHERE Z.Datum = @DATUM) ORDER BY M.Reihenfolge, M.Name";

        /// <summary>The module type with ID @ID.</summary>
        public const string WacheGetModultypByID =
            @"SELECT ID, Name, MitPositionen, Felder, Reihenfolge, IsKennung, Kennungen FROM MOD_WACHE_MODULTYPEN WHERE ID = @ID";

        /// <summary>The modules of the module type @MODULTYPID, in their order.</summary>
        public const string WacheGetModuleByModultyp =
            @"SELECT ID, Name, ModulTypID, Reihenfolge FROM MOD_WACHE_MODULE WHERE ModulTypID = @MODULTYPID ORDER BY Reihenfolge, Name";

        /// <summary>The positions of the module type @MODULTYPID, in their order.</summary>
        public const string WacheGetModulePositionenByModultyp =
            @"SELECT ID, Name, ModulTypID, Pflicht, Reihenfolge FROM MOD_WACHE_MODULPOSITIONEN WHERE ModulTypID = @MODULTYPID ORDER BY Reihenfolge, Name";

        // ************** //
        // Wachzuordnung //
        // ************** //

        /// <summary>The assignments of position @MODULPOSITIONID on @DATUM (position 0 holds the call signs).</summary>
        public const string WacheGetWachzuordnungByPositionID =
            @"SELECT ID, ModulID, ModulpositionID, PersonalID, Datum, Kennung, QualiText FROM MOD_WACHE_WACHZUORDNUNG WHERE ModulpositionID = @MODULPOSITIONID AND Datum = @DATUM";

        /// <summary>All assignments on @DATUM.</summary>
        public const string WacheGetWachzuordnungByDatum =
            @"SELECT ID, ModulID, ModulpositionID, PersonalID, Datum, Kennung, QualiText FROM MOD_WACHE_WACHZUORDNUNG WHERE Datum = @DATUM";

        /// <summary>Adds one assignment and returns its new ID.</summary>
        public const string WacheAddZuordnung =
            @"INSERT INTO MOD_WACHE_WACHZUORDNUNG (ModulID, ModulpositionID, PersonalID, Datum, Kennung, QualiText) OUTPUT INSERTED.ID VALUES(@MODULID, @MODULPOSITIONID, @PERSONALID, @DATUM, @KENNUNG, @QUALITEXT)";

        // *************** //
        // Qualifikationen //
        // *************** //

        /// <summary>The qualifications of position @MODULPOSITIONID, for editing: ID, QualifikationID, Bezeichnung, QualifikationPflicht.</summary>
        public const string WacheGetQualifikationenByModulpositionID =
            @"SELECT WQ.ID, WQ.QualifikationID, Q.Bezeichnung, WQ.QualifikationPflicht FROM MOD_WACHE_QUALIFIKATIONEN WQ INNER JOIN pTBL_QUALIFIKATIONEN Q ON Q.ID = WQ.QualifikationID WHERE WQ.ModulpositionID = @MODULPOSITIONID ORDER BY Q.Bezeichnung";

        /// <summary>The qualifications position @MODULPOSITIONID asks for, the mandatory ones first.</summary>
        public const string WacheGetQualifikationenByPositionID =
            @"SELECT WQ.ID, WQ.QualifikationID, WQ.QualifikationPflicht, Q.Bezeichnung FROM MOD_WACHE_QUALIFIKATIONEN WQ INNER JOIN pTBL_QUALIFIKATIONEN Q ON Q.ID = WQ.QualifikationID WHERE WQ.ModulpositionID = @MODULPOSITIONID ORDER BY WQ.QualifikationPflicht DESC, Q.Bezeichnung";

        /// <summary>A row when person @PERSONALID holds qualification @QUALIFIKATIONSID and it has not run out; none otherwise.</summary>
        public const string WacheCheckQualifikation =
            @"SELECT ID FROM pTBL_PERSONAL_QUALIFIKATIONEN WHERE PersonalID = @PERSONALID AND QualifikationsID = @QUALIFIKATIONSID AND (Ablaufdatum IS NULL OR Ablaufdatum >= GETDATE())";

        // ************************ //
        // WacheVerwaltung-Befehlen //
        // ************************ //

        /// <summary>All module types in their order.</summary>
        public const string WacheVerwaltungGetModultypen =
            @"SELECT ID, Name, MitPositionen, Felder, Reihenfolge, IsKennung, Kennungen FROM MOD_WACHE_MODULTYPEN ORDER BY Reihenfolge, Name";

        /// <summary>Adds a module type.</summary>
        public const string WacheVerwaltungAddModulTyp =
            @"INSERT INTO MOD_WACHE_MODULTYPEN (Name, MitPositionen, Felder, Reihenfolge, IsKennung, Kennungen) VALUES(@NAME, @MITPOSITION, @FELDER, @REIHENFOLGE, @ISKENNUNG, @KENNUNGEN)";

        /// <summary>Changes a module type, keeping its order.</summary>
        public const string WacheVerwaltungUpdateModulTyp =
            @"UPDATE MOD_WACHE_MODULTYPEN SET Name = @NAME, MitPositionen = @MITPOSITION, Felder = @FELDER, IsKennung = @ISKENNUNG, Kennungen = @KENNUNGEN WHERE ID = @ID";

        /// <summary>Changes a module type and its order.</summary>
        public const string WacheVerwaltungUpdateModulTypMitReihenfolge =
            @"UPDATE MOD_WACHE_MODULTYPEN SET Name = @NAME, MitPositionen = @MITPOSITION, Felder = @FELDER, Reihenfolge = @REIHENFOLGE, IsKennung = @ISKENNUNG, Kennungen = @KENNUNGEN WHERE ID = @ID";

        /// <summary>All modules with the name of their type.</summary>
        public const string WacheVerwaltungGetModule =
            @"SELECT M.ID, M.Name, M.ModulTypID, T.Name AS ModulTypName, M.Reihenfolge FROM MOD_WACHE_MODULE M LEFT JOIN MOD_WACHE_MODULTYPEN T ON T.ID = M.ModulTypID ORDER BY T.Reihenfolge, M.Reihenfolge, M.Name";

        /// <summary>All positions, one row per required qualification (rows of one position one after another).</summary>
        public const string WacheVerwaltungGetModulpositionen =
            @"SELECT P.ID, P.Name, P.Pflicht, P.Reihenfolge, P.ModulTypID, T.Name AS ModulTypName, Q.Bezeichnung AS Qualifikation FROM MOD_WACHE_MODULPOSITIONEN P LEFT JOIN MOD_WACHE_MODULTYPEN T ON T.ID = P.ModulTypID LEFT JOIN MOD_WACHE_QUALIFIKATIONEN WQ ON WQ.ModulpositionID = P.ID LEFT JOIN pTBL_QUALIFIKATIONEN Q ON Q.ID = WQ.QualifikationID ORDER BY T.Reihenfolge, P.ModulTypID, P.Reihenfolge, P.ID, Q.Bezeichnung";

        /// <summary>The position with ID @ID and the name of its type.</summary>
        public const string WacheVerwaltungGetModulpositionenByID =
            @"SELECT P.ID, P.Name, P.Pflicht, P.Reihenfolge, P.ModulTypID, T.Name AS ModulTypName FROM MOD_WACHE_MODULPOSITIONEN P LEFT JOIN MOD_WACHE_MODULTYPEN T ON T.ID = P.ModulTypID WHERE P.ID = @ID";

        /// <summary>The active daily report templates of type @VORLAGENTYP.</summary>
        public const string WacheGetTagesberichtVorlagen =
            @"SELECT ID, VorlagenName, VorlagenText, Aktiv, VorlagenTyp FROM MOD_WACHE_TAGESBERICHTVORLAGEN WHERE Aktiv = 1 AND VorlagenTyp = @VORLAGENTYP ORDER BY VorlagenName";

        /// <summary>All daily report templates of type @VORLAGENTYP.</summary>
        public const string WacheVerwaltungGetTagesberichtVorlagen =
            @"SELECT ID, VorlagenName, VorlagenText, Aktiv, VorlagenTyp FROM MOD_WACHE_TAGESBERICHTVORLAGEN WHERE VorlagenTyp = @VORLAGENTYP ORDER BY VorlagenName";
    }
}
