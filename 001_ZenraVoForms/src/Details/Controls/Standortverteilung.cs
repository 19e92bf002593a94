namespace ZenraVo.Forms.Details.Controls
{
    /// <summary>
    /// Fenster der Standortveränderung. Sein einziger Aufrufer (InventarStandorte,
    /// tsbtnStandortveraenderung_Click) übergibt kein Inventar und hängt an keinem Button, daher
    /// hat das Fenster nichts anzuzeigen.
    /// </summary>
    public class Standortverteilung : System.Windows.Forms.Form
    {
    }
}
