using System; 
using System.Reflection; 
using Microsoft.Vsa;
using Microsoft.VisualBasic.Vsa;
using System.Collections;
using System.Windows.Forms;


namespace ZenraVo.CTR
{
	/// <summary>
	/// Hosts one engine per instance; this class is the engine's site, so it answers compiler error
	/// and global-object lookups for scripts.
	/// </summary>
	public class ScriptEngine : IVsaSite
	{
		
		private IVsaEngine Engine; 		
		private IVsaCodeItem iCodeItem;
		
		//Global code items list for calling dynamic scripts
		protected Hashtable globalItemLookupTable;

		public ScriptEngine()
		{
			Start();			
		}	

		private void Start()
		{
			try
			{
				Engine = new VsaEngine();
				Engine.RootMoniker = "myapp://ScriptEngine";
				Engine.Name = "vsaEngine";
				Engine.RootNamespace = "VsaEngine";
				Engine.Site = this;
				// Site and naming must be set before InitNew, and options and items can only be
				// added after it.
				Engine.InitNew();
				Engine.SetOption("alwaysGenerateIL", true);
				Engine.SetOption("autoRef", true);
				Engine.SetOption("Fast", false);

				CreateReference("Mscorlib.dll");
				CreateReference("System.dll");
				CreateReference("System.Windows.Forms.dll");
				CreateReference("System.Data.dll");
				CreateReference("System.Drawing.dll");
        CreateReference("System.XML.dll");

				// The table is created last, so if an earlier step throws a VsaException it stays
				// null and global items cannot be stored.
				globalItemLookupTable = new Hashtable();
			}
			catch(Microsoft.Vsa.VsaException vsaException)
			{
				GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa("Scripting engine error: "+vsaException.Message,GarbeRa.GarbeRaLevel.Exception,vsaException);
				GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
				handler.Handle(garbeRa);
			}
		}

		public IVsaReferenceItem CreateReference(string assemblyName)
		{
			//Create the IVsaReferenceItem for the AssemblyName, then return the instance
			IVsaReferenceItem item = (IVsaReferenceItem)Engine.Items.CreateItem(assemblyName, VsaItemType.Reference, VsaItemFlag.None);
			// The file name serves both as item name and as the assembly to load.
			item.AssemblyName = assemblyName;
			return item;
		}

		private IVsaCodeItem CreateCodeItem(string itemName)
		{
			//Create the CodeItem, which implements the IVsaCodeItem interface
			try
			{ 
				IVsaCodeItem item = (IVsaCodeItem)Engine.Items.CreateItem(itemName, VsaItemType.Code ,VsaItemFlag.Export);
				return item;
			}
			catch(Microsoft.Vsa.VsaException vsaException)
			{
				GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa("Problem creating the code item: "+vsaException.Message,GarbeRa.GarbeRaLevel.Exception,vsaException);
				GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
				handler.Handle(garbeRa);
			}
			return null;
		}

		private void CreateGlobalItem(string itemName, string type, object instance, bool isAnEventSource, IVsaCodeItem CodeItem)
		{
			//Create the GlobalItem type which is used when dynamic code needs to 
			//access an object in the host
			try
			{
				IVsaGlobalItem item = (IVsaGlobalItem)Engine.Items.CreateItem(itemName, VsaItemType.AppGlobal, VsaItemFlag.None);
				
				item.TypeString = type;
				// Hashtable.Add throws ArgumentException on a duplicate name; that is not a
				// VsaException, so it leaves this method unhandled.
				globalItemLookupTable.Add(itemName, instance);
			}
			catch(Microsoft.Vsa.VsaException vsaException)
			{
				GarbeRa.GarbeRa garbeRa = new GarbeRa.GarbeRa("Problem creating the global item: "+vsaException.Message,GarbeRa.GarbeRaLevel.Exception,vsaException);
				GarbeRa.GarbeRaHandler handler = new GarbeRa.GarbeRaHandler();
				handler.Handle(garbeRa);
			}
		}
		
		public void Run()
		{
			//Compile and run the dynamic source
 
			if (Engine.Compile())
			{
				Engine.Run();

				//Get a reference to the compiled assembly
				Type SimpleScript = Engine.Assembly.GetType("VsaEngine.Script");
				 
				//Invoke the dynamic Main method
				 MethodInfo eval = SimpleScript.GetMethod("Main");
				 // Main must be static and take no parameters, since both target and arguments are
				 // null.
				 eval.Invoke(null, null);
			}		
		}
	
		public bool AddCode(string strCode)
		{
			//Add source code for the dynamic script to run
			// Reset only when running, so new code can be added after an earlier Run.
			if (Engine.IsRunning)
				Engine.Reset();
			Engine.RevokeCache();
			
			// The item named "ScriptItem" is created on the first call and reused by later calls
			// through iCodeItem.
			if (iCodeItem == null)
				iCodeItem = CreateCodeItem("ScriptItem");

			iCodeItem.SourceText = strCode;

			if (Engine.Compile())
				return true;
			else
				return false;
		}

		public void AddGlobalObject(String strName,String strType,Object ctrl)
		{
			//Add the command control to the dynamic script global table.
			//Now the dynamic code can manipulate the controls public properties.
			CreateGlobalItem(strName, strType, ctrl, true, iCodeItem);
		}

		public object GetEventSourceInstance(string itemName, string eventSourceName)
		{
			//Retrieve the global code instance stored in the globalItemLookupTable
			foreach (DictionaryEntry i in globalItemLookupTable)
			{			
				// Matches ignoring case and returns the first hit; itemName is not used.
				if (string.Compare((string)i.Key, eventSourceName, true) == 0)
					return i.Value;
			}
			// Null when no global of that name was added.
			return null;
		}

		public object GetGlobalInstance(string name)
		{
			//Retrieve the global code instance stored in the globalItemLookupTable
			foreach (DictionaryEntry i in globalItemLookupTable)
			{			
				// Matches ignoring case, so "Grid" and "grid" find the same instance.
				if (string.Compare((string)i.Key, name, true) == 0)
					return i.Value;
			}
			return null;
		}

		public void Notify(string notify, object info)
		{
		}

		public bool OnCompilerError(IVsaError error)
		{
			//If Engine could not compile the dynamic script, the compiler errors can be captured here
			MessageBox.Show(("[" + error.Line).ToString() + "] Compiler error: " + error.Description);
			// Returning true lets the engine keep reporting further errors, each in its own
			// message box.
			return true;
		}

		public void GetCompiledState(out byte[] pe, out byte[] debugInfo)
		{
			// No cached image is supplied, so the engine compiles from source.
			pe = null;
			debugInfo = null;
		}
	}
}
