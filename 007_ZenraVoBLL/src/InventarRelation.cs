/*
 * Holds one link between an Inventar and a parent Inventar, with an id and a count, as plain
 * settable data.
 */
namespace ZenraVo.BLL
{
	public class InventarRelation
	{
		private int id;
		private Inventar inventar;
		/// <summary>
		/// The Inventar on the other side of the link from the inventar field.
		/// </summary>
		private Inventar parent;
		private int menge;
		/// <summary>
		/// count of the object
		/// </summary>
		public int Menge
		{
			get{ return this.menge;}
			set{ this.menge = value;}
		}
		/// <summary>
		/// id
		/// </summary>
		public int ID
		{
			get{ return this.id;}
			set{ this.id = value;}
		}
		public Inventar Inventar
		{
			get{ return this.inventar; }
			set{ this.inventar = value; }
		}
		public Inventar Parent
		{
			get{ return this.parent; }
			set{ this.parent = value; }
		}
		/// <summary>
		/// Copies each argument straight into its field without any checks, so null Inventars and
		/// negative counts are kept as given.
		/// </summary>
		public InventarRelation(int pID, Inventar pInventar, Inventar pParent, int pMenge)
		{
			id = pID;
			inventar = pInventar;
			parent = pParent;
			menge = pMenge;
		}
	}
}
