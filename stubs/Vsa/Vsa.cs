// Stands in for Microsoft.Vsa (the engine, site and item interfaces, VsaException).
using System;
using System.Reflection;

namespace Microsoft.Vsa
{
    public enum VsaItemType { Reference, AppGlobal, Code }
    public enum VsaItemFlag { None, Module, Class, Export }
    /// <summary>
    /// These members count up from zero, while VSA's VsaError members carry HRESULT codes, so their
    /// numeric values differ.
    /// </summary>
    public enum VsaError { EngineNotInitialized, EngineNotCompiled, ItemNameInUse, RootMonikerNotSet, SiteNotSet }

    public class VsaException : Exception
    {
        public VsaException(VsaError error) : this(error, error.ToString()) { }
        public VsaException(VsaError error, string message) : base(message) { ErrorCode = error; }

        public new VsaError ErrorCode { get; private set; }
    }

    public interface IVsaError
    {
        int Line { get; }
        string Description { get; }
    }

    /// <summary>The host side of an engine: it hears of compiler errors and hands out global objects.</summary>
    public interface IVsaSite
    {
        object GetEventSourceInstance(string itemName, string eventSourceName);
        object GetGlobalInstance(string name);
        void Notify(string notify, object info);
        bool OnCompilerError(IVsaError error);
        void GetCompiledState(out byte[] pe, out byte[] debugInfo);
    }

    public interface IVsaItem { string Name { get; } VsaItemType ItemType { get; } }
    public interface IVsaReferenceItem : IVsaItem { string AssemblyName { get; set; } }
    public interface IVsaCodeItem : IVsaItem { string SourceText { get; set; } }
    public interface IVsaGlobalItem : IVsaItem { string TypeString { get; set; } }
    public interface IVsaItems { IVsaItem CreateItem(string name, VsaItemType itemType, VsaItemFlag itemFlag); }

    public interface IVsaEngine
    {
        string RootMoniker { get; set; }
        string Name { get; set; }
        string RootNamespace { get; set; }
        IVsaSite Site { get; set; }
        IVsaItems Items { get; }
        Assembly Assembly { get; }
        bool IsRunning { get; }
        void InitNew();
        void SetOption(string name, object value);
        bool Compile();
        void Run();
        void Reset();
        void RevokeCache();
    }
}
