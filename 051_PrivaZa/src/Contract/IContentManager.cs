using System;
using System.Globalization;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ElnoNoIvContent.Contract
{
    /// <summary>
    /// The host's content service: opens detail views and custom contents in the main form's
    /// DockPanel and tells open contents about changed business objects.
    /// </summary>
    public interface IContentManager
    {
        void CreateContent_InventarDetails(Int32 pInventarID);
        void CreateContent_InventarDetails(Int32 pInventarID, String pActiveTabName);
        void CreateContent_InventarKopie(Int32 pInventarID);
        void CreateContent_ObjektDetails(Int32 pObjektID, Boolean pVisible);
        void NewContent(DockContent pContent, Boolean pVisible);
        Type getMainType();
        CultureInfo getCultureinfo();
        void OpenBarcodePreview(Object pObject);
        void Standort_InitiateChange(Int32 pInventarID, Int32? pStandortID);
        void SetFeldFormat(Control pControl);
        void RefreshInventarDetailsContent(Int32 pInventarID);
        void BuinessObjectChanged(Object pSender, Object pBusinessObject, string pAction);
        void RefreshStandorte(Boolean pForce);
        void ShowPleaseWaitMessage(String message);
        void HidePleaseWaitMessage();
    }
}
