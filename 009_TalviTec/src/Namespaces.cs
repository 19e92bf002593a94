// Namespaces that the part's files name in using lines only; no type of them is used.
namespace TalviTec.Method { }
namespace TalviTec.Forms { }
namespace ZenraVo.SETTINGS { }
namespace ZenraVo.GlobalVar { }
namespace GlobalTools { }
