using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace ZenraVo.Forms.Verwaltung2
{
	/// <summary>
	/// The tree nodes stored in Verwaltung.resx (tvVerwaltung.Nodes, .Nodes1). Verwaltung finds its
	/// nodes by Name, and Mono's TreeNode deserialization reads the Text, images, Tag and children
	/// but drops the Name; this one takes it as well.
	/// </summary>
	[Serializable]
	public class VerwaltungKnoten : TreeNode
	{
		public VerwaltungKnoten()
		{
		}

		protected VerwaltungKnoten(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context)
		{
			this.Name = serializationInfo.GetString("Name");
		}
	}
}
