/*
 * Forwards content and UI requests to the shared main form (GlobalData.frmMain) and to GlobalData,
 * so callers working through IContentManager never reach them directly. The requests cover opening
 * inventory and object detail windows, adding docked content, showing the barcode preview and the
 * wait form, location changes, field formatting and location refreshes. Open detail windows are
 * found by a key built from the inventory ID. A business-object change is broadcast to every
 * docked content that implements IContentNotifier.
 */
using System;
using System.Windows.Forms;
using ZenraVo.Forms.Details;
using ZenraVo.ITF;
using WeifenLuo.WinFormsUI.Docking;
using ElnoNoIvContent.Contract;
using ZenraVo.Component;
using System.Globalization;
using ZenraVo.CTR;
using ZenraVo.Database;
using ZenraVo.Properties;
using ZenraVo.CTR;

namespace ZenraVo.Component
{
    public class ContentManager : IContract, IContentManager
    {
        public ContentManager()
        {
        }

        #region Implementation of IContract
        #region Implementation of IContentManager
        public void CreateContent_InventarDetails(Int32 pInventarID)
        {
            // Status.Standard opens the record normally, with an empty tab name and every other
            // optional argument null; the overload below differs only by passing pActiveTabName.
            GlobalData.frmMain.newInventarDetails(Details.Status.Standard, pInventarID, null, null, null, "", null);
        }

        public void CreateContent_InventarDetails(Int32 pInventarID,String pActiveTabName)
        {
            GlobalData.frmMain.newInventarDetails(Details.Status.Standard, pInventarID, null, null, null, pActiveTabName, null);
        }

        public Type getMainType()
        {
            return GlobalData.frmMain.GetType();
        }

        public CultureInfo getCultureinfo()
        {
            return GlobalData.CultureInfo;
        }

        public void CreateContent_ObjektDetails(Int32 pObjektID, Boolean pVisible)
        {
            GlobalData.frmMain.newObjektDetails(pObjektID,pVisible);
        }

        public void CreateContent_InventarKopie(Int32 pInventarID)
        {
            // The same call as the standard overload except for Status.Kopie, so only the status
            // tells the details window to work on a copy.
            GlobalData.frmMain.newInventarDetails(Details.Status.Kopie, pInventarID, null, null, null, "", null);
        }

        public void NewContent(DockContent pContent,Boolean pVisible)
        {
            GlobalData.frmMain.newContent(pContent, pVisible);
        }

        public void OpenBarcodePreview(Object pObject)
        {
            frmBarcodePreview dialog = new frmBarcodePreview(GlobalData.PrinterName, pObject);
            // ShowDialog blocks the caller until the preview window is closed.
            dialog.ShowDialog();
        }

        public void Standort_InitiateChange(Int32 pInventarID, Int32? pStandortID)
        {
            GlobalData.Standort_initiateChange(pInventarID, pStandortID);
        }

        public void SetFeldFormat(Control pControl)
        {
            GlobalData.Feldformat.Format(pControl);
        }

        public void RefreshInventarDetailsContent(Int32 pInventarID)
        {
            // Detail windows are keyed as "I#" plus the ID, so inventory 42 is looked up as
            // "I#42"; if no such window is open, nothing happens.
            if (GlobalData.CheckForContent("I#" + pInventarID))
            {
                DockContent _DockContent = GlobalData.GetContent("I#" + pInventarID);
                Details _Details = (Details)_DockContent;
                if (_Details == null) return;
                _Details.Rebind();
            }
        }

        public void BuinessObjectChanged(Object pSender, Object pBusinessObject, string pAction)
        {
            // Every content in the main dock panel is visited, and each IContentNotifier gets the
            // sender, object and action exactly as passed in.
            foreach (IDockContent _DockContent in GlobalData.frmMain.dockPanelMain.Contents)
            {
                DockContent _Content = (DockContent)_DockContent;
                if (_Content is IContentNotifier)
                {
                    IContentNotifier _Notifier = (IContentNotifier)_Content;
                    _Notifier.ObjectDataRefreshed(pSender, pBusinessObject, pAction);
                }
            }
        }

        public void RefreshStandorte(Boolean pForce)
        {
            GlobalData.refreshStandorte(pForce);
        }

        public void ShowPleaseWaitMessage(String message)
        {
            // The message is set before Show, so the form already shows the new text when it
            // appears.
            GlobalData.frmWait.setMessage(message);
            GlobalData.frmWait.Show();
        }

        public void HidePleaseWaitMessage()
        {
            // Hide keeps the form instance in GlobalData, so the next ShowPleaseWaitMessage reuses
            // it.
            GlobalData.frmWait.Hide();
        }
        #endregion
        #endregion

    }
}
