namespace EvriRo
{
    // The overview form's part of GlobalData, kept in its own piece: it compiles with the
    // plugin form EvriRo.Forms.frmOverview.
    public partial class GlobalData
    {
        public static EvriRo.Forms.frmOverview frmOverview;

        public static bool CheckForContent(string pName)
        {
            // frmOverview must be assigned before this is called; it is never set in this class.
            return frmOverview.checkForContent(pName);
        }
    }
}
