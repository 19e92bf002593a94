// Sub-namespaces of this library that callers import but that hold none of the types they use.
// A namespace exists in an assembly only through a type, so each holds one empty marker class.
namespace ZenraVo.CTR.UI.Modules { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.validation { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.Export { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.Classes { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.Berichte.Configuration { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.Dialoge.WS { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.Component { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.Verwaltung2 { internal static class NamespaceMarker { } }
namespace ZenraVo.CTR.Templates { internal static class NamespaceMarker { } }
