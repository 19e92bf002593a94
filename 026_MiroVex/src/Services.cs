/*
 * Hands new docking content to the host's content manager, taken from the host's service
 * container. If no manager is registered, the content is not opened.
 */
using ElnoNoIvContent.Contract;
using WeifenLuo.WinFormsUI.Docking;

namespace MiroVex
{
	internal static class Services
	{
		#region public methods

		/// <summary>
		/// Opens the given DockContent.
		/// </summary>
		internal static void OpenNewContent(DockContent pContent)
		{
			IContentManager cManager = (IContentManager)GlobalData.Host.ServiceContainer.GetService(typeof(IContentManager));
			if (cManager != null)
			{
                cManager.NewContent(pContent, true);
			}
		}

		#endregion
    }
}
