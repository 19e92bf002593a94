// Stands in for Microsoft.VisualBasic.Vsa (VsaEngine): keeps the engine's items and compiles the code
// items with the framework's Visual Basic compiler (CodeDom) into RootNamespace. Each global item
// becomes a read-only property of a module, which asks the site for the object by name.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Microsoft.Vsa;

namespace Microsoft.VisualBasic.Vsa
{
    public class VsaEngine : IVsaEngine, IVsaItems
    {
        private static readonly Dictionary<string, VsaEngine> engines = new Dictionary<string, VsaEngine>();
        private readonly List<Item> items = new List<Item>();
        private readonly Dictionary<string, object> options = new Dictionary<string, object>();
        private bool initialized;

        public string RootMoniker { get; set; }
        public string Name { get; set; }
        public string RootNamespace { get; set; }
        public IVsaSite Site { get; set; }
        public IVsaItems Items { get { return this; } }
        public Assembly Assembly { get; private set; }
        public bool IsRunning { get; private set; }

        public void InitNew()
        {
            if (RootMoniker == null) throw new VsaException(VsaError.RootMonikerNotSet);
            if (Site == null) throw new VsaException(VsaError.SiteNotSet);
            lock (engines) engines[RootMoniker] = this;
            initialized = true;
        }

        /// <summary>
        /// Any option name is stored here, whereas VSA throws a VsaException for an option it does
        /// not support.
        /// </summary>
        public void SetOption(string name, object value)
        {
            if (!initialized) throw new VsaException(VsaError.EngineNotInitialized);
            options[name] = value;
        }

        /// <summary>
        /// itemFlag is ignored here. In VSA it says whether a code item is a module or a class, and
        /// must be None for other item types.
        /// </summary>
        public IVsaItem CreateItem(string name, VsaItemType itemType, VsaItemFlag itemFlag)
        {
            if (!initialized) throw new VsaException(VsaError.EngineNotInitialized);
            if (items.Exists(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw new VsaException(VsaError.ItemNameInUse);
            Item item = new Item(name, itemType);
            items.Add(item);
            return item;
        }

        /// <summary>The object the site gives for a global item; called by the compiled scripts.</summary>
        public static object GetGlobal(string rootMoniker, string name)
        {
            VsaEngine engine;
            lock (engines) engine = engines[rootMoniker];
            return engine.Site.GetGlobalInstance(name);
        }

        /// <summary>Compiles the code items; each error goes to the site, and false means it failed.</summary>
        public bool Compile()
        {
            if (!initialized) throw new VsaException(VsaError.EngineNotInitialized);
            List<string> references = new List<string> { typeof(VsaEngine).Assembly.Location };
            List<string> sources = new List<string>();
            StringBuilder globals = new StringBuilder("Namespace " + RootNamespace + "\nPublic Module VsaGlobals\n");
            foreach (Item item in items)
            {
                if (item.ItemType == VsaItemType.Reference) references.Add(item.AssemblyName);
                else if (item.ItemType == VsaItemType.Code) sources.Add(item.SourceText ?? "");
                else globals.AppendFormat("Public ReadOnly Property {0} As {1}\nGet\nReturn CType(Microsoft.VisualBasic.Vsa.VsaEngine.GetGlobal(\"{2}\", \"{0}\"), {1})\nEnd Get\nEnd Property\n",
                    item.Name, item.TypeString ?? "Object", RootMoniker.Replace("\"", "\"\""));
            }
            sources.Add(globals.Append("End Module\nEnd Namespace\n").ToString());
            Assembly = null;
            CompilerResults results;
            try
            {
                CompilerParameters parameters = new CompilerParameters(references.ToArray()) { GenerateInMemory = true };
                using (CodeDomProvider vb = CodeDomProvider.CreateProvider("VisualBasic"))
                    results = vb.CompileAssemblyFromSource(parameters, sources.ToArray());
            }
            catch (Exception ex)
            {
                // No Visual Basic compiler could be started.
                Site.OnCompilerError(new Error(0, ex.Message));
                return false;
            }
            bool ok = true;
            foreach (CompilerError error in results.Errors)
            {
                if (error.IsWarning) continue;
                ok = false;
                if (!Site.OnCompilerError(new Error(error.Line, error.ErrorText))) break;
            }
            if (ok) Assembly = results.CompiledAssembly;
            return ok;
        }

        public void Run()
        {
            if (Assembly == null) throw new VsaException(VsaError.EngineNotCompiled);
            IsRunning = true;
        }

        /// <summary>Stops running; the items stay.</summary>
        public void Reset() { IsRunning = false; }

        /// <summary>Nothing is cached between compilations, so there is nothing to revoke.</summary>
        public void RevokeCache() { }

        private class Item : IVsaReferenceItem, IVsaCodeItem, IVsaGlobalItem
        {
            public Item(string name, VsaItemType itemType) { Name = name; ItemType = itemType; }

            public string Name { get; private set; }
            public VsaItemType ItemType { get; private set; }
            public string AssemblyName { get; set; }
            public string SourceText { get; set; }
            public string TypeString { get; set; }
        }

        private class Error : IVsaError
        {
            public Error(int line, string description) { Line = line; Description = description; }

            public int Line { get; private set; }
            public string Description { get; private set; }
        }
    }
}
