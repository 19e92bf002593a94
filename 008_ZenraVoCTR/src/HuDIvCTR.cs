using System;

using PrivaZa;

//Referenzen für Resource Management und Internationalization
using ElnoNoIvContent.Contract;
using ElnoNoIvLOG.Contract;

namespace ZenraVo.CTR
{

	// Diese Klassen-Deklarationszeile ist für das Service-Attribut erforderlich.
	[ServiceAttribute(LazyCreation = false,
	Promote = true)]
	internal class HuDIvCTR : global::HuDIvCTR.Contract.IHuDIvControls
	{
		/// <summary>
		/// Stores the provider and the resolved services in shared static slots for later lookups.
		/// GetService may return null when a service is not registered.
		/// </summary>
		internal HuDIvCTR(IServiceProvider provider)
		{
			//IServiceProvider-Referenz für spätere Abfragen sichern
			MyProviderRef.Provider = provider;

			//IContentManager-Referenz für die Exceptionbehandlung sichern

			MyProviderRef.ContentManager = (IContentManager)
				provider.GetService(typeof(IContentManager));

			//Interface für Logging
			MyProviderRef.LogService = (ILogService)
				provider.GetService(typeof(ILogService));

		}
	}
}
