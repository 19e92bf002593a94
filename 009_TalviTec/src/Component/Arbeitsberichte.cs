using System.Collections.Generic;
using System.Text;
using TalviTec.Contract;
using ZenraVo.ITF;
using GarbeRa;

namespace TalviTec.Component
{
  /// <summary>
  /// Verwaltung von Arbeitsberichten
  /// </summary>
  public class Arbeitsberichte : IArbeitsberichte, IContract
  {
    #region IArbeitsberichte Members
    /// <summary>
    /// Neuen Arbeitsbericht im Host anzeigen
    /// </summary>
    /// <param name="pHost">Host, in dem der Bericht angezeigt werden soll</param>
    /// <param name="pInventarId">ID des Inventars, für das der Bericht angezeigt werden soll</param>
    /// <param name="Fehlertexte">Liste von Fehlertexten, die - falls vorhanden - in einem automatisch generierten Mängelbericht angezeigt werden sollen</param>
    public void NeuerArbeitsbericht(IPluginHost pHost, int pInventarId, List<string> Fehlertexte)
    {
      Controls.ctrlDetails lController = new TalviTec.Controls.ctrlDetails();
      if (pHost != null)
        lController.DAL = pHost.DAL;
      // -1 marks a report that is not yet stored.
      lController.ArbeitsberichtID = -1;
      lController.InventarID = pInventarId;
      lController.Host = pHost;

      // The fixed note is always set; error texts are appended only when the list is neither null
      // nor empty.
      StringBuilder lFehlertext = new StringBuilder("Automatisch erzeugter Mängelbericht nach nicht erfolgreich abgeschlossener Prüfung.");

      if (Fehlertexte != null && Fehlertexte.Count > 0)
      {
        lFehlertext.AppendLine();
        lFehlertext.AppendLine();
        lFehlertext.Append("Fehlertexte :");
        foreach (string s in Fehlertexte)
        {
          // Each error text sits on its own line, with a line break before and after it.
          lFehlertext.AppendLine();
          lFehlertext.Append(s);
          lFehlertext.AppendLine();
        }
      }

      lController.Maengelbericht = lFehlertext.ToString();

      // Without a host no tab opens and the control is dropped; an error is passed to the
      // exception handler instead of being thrown.
      if (pHost != null)
        pHost.newTab(lController, true);
      else
      {
        GarbeRa.GarbeRa lException = new GarbeRa.GarbeRa("Arbeitsberichte/Component: Das Host-Objekt ist NULL!", GarbeRaLevel.Error, null);
        GarbeRa.GarbeRaHandler lHandler = new GarbeRa.GarbeRaHandler();
        lHandler.Handle(lException);
      }
    }
    #endregion
  }
}
