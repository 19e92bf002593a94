namespace ZenraVo.ITF
{
  /// <summary>
  /// Lets the host broadcast data changes to every module; sender allows a module to ignore its own
  /// messages.
  /// </summary>
  public interface IContentNotifier
  {

    #region Klassenmethoden

    // eine Botschaft vom Main Form sollte an alle Plugin verschickt werden
    // Inhalt der Botschaft:
    // 1) Objektekt Typ zum Bsp table := type 'BreadCrumbItem'
    // 2) Aktion := 'updateEinsatzMaske'
    // den Sender ID übereiben, da in einer Instanz-Anhängigkeiten bestehen können

    void ObjectDataRefreshed(object sender, object businessObject, string pAction);

    #endregion
  }
}
