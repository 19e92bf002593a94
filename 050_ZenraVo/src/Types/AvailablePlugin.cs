using ZenraVo.ITF;

namespace Types
{
	/// <summary>
	/// this class stores the instance of a loaded plugin and its physical path
  /// </summary>
  public class AvailablePlugin
	{
      /// <summary>
      /// Instance starts null and AssemblyPath starts empty until the loader fills them; both
      /// setters accept any value.
      /// </summary>
      private IPlugin myInstance = null;
      private string myAssemblyPath = "";

      public ZenraVo.ITF.IPlugin Instance
      {
          get { return myInstance; }
          set { myInstance = value; }
      }

      public string AssemblyPath
      {
          get { return myAssemblyPath; }
          set { myAssemblyPath = value; }
      }
  }
}
