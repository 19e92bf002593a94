/*
 * Holds state shared across the plugin: the host that Plugin.Initialize stores, the custom
 * adaption, the overview form and the cached user and status definitions. The user and the status
 * definitions are loaded from Host.DAL the first time they are read and then kept, so Host must be
 * set before either getter runs.
 */
using MiroVex.ICustom;
using MiroVex.UserControls;
using ZenraVo.BLL;

namespace MiroVex
{
	/// <summary>Provides access to global data for the current application domain.</summary>
	internal static class GlobalData
	{
		// Statics
		internal static ZenraVo.ITF.IPluginHost Host = null;
		private static ZenraVo.BLL.Benutzer _benutzer;
		internal static int PagingSize = 50;
		private static MiroVex.ICustom.ICustomAdaption _customAdaption;
		private static BLL.Einsatz.StatusDefinitionDictionary _statusDefinitionen= null;
		internal static IOverview OverviewForm;

		internal static MiroVex.ICustom.ICustomAdaption CustomAdaption
		{
			get { return _customAdaption; }
			set
			{
				_customAdaption = value;
			}
		}

		internal static string BenuzterName
		{
			get
			{
				if (_benutzer == null)
				{
					ZenraVo.BLL.BenutzerDB bdb = new BenutzerDB(Host.DAL);
					_benutzer = bdb.GetBenutzer(Host.BenutzerID);
				}
				return _benutzer.Nachname + ", " + _benutzer.Vorname;
			}
		}

		internal static MiroVex.BLL.Einsatz.StatusDefinitionDictionary StatusDefinitionen
		{
			get 
			{
				if (_statusDefinitionen == null)
				{
					MiroVex.BLL.Einsatz.EinsatzDB edb = new MiroVex.BLL.Einsatz.EinsatzDB(Host.DAL);
					_statusDefinitionen = edb.GetAllStatusDefinitionen();
				}
				return _statusDefinitionen;
			}
		}

        internal static void RefreshOverview()
        {
            // OverviewForm is set when Plugin.Form first creates the overview, so calls made
            // before that do nothing.
            if (OverviewForm != null)
                OverviewForm.RefreshMe();
        }

	}
}
