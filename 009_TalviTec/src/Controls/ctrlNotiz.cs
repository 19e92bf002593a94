namespace TalviTec.Controls
{
    /// <summary>
    /// Eine interne Notiz eines Arbeitsberichts (MOD_AB_NOTIZEN), dargestellt wie ein Kommentar.
    /// </summary>
    public class ctrlNotiz : ctrlKommentar
    {
        public string Notiz_RTF
        {
            set { Kommentar_RTF = value; }
        }
    }
}
