/*
 * Holds a booking type's fixed ID, its name and an optional, nullable position limit, and notifies
 * Changed subscribers when the name changes.
 */
using System;

namespace WeltaZo.BLL
{
	public class Buchungstyp
	{
		public event ChangedDelegate Changed;
		public delegate void ChangedDelegate(object sender, EventArgs e);
		public Buchungstyp(int pID, string pName, Nullable<int> pMaximalePositionen)
		{
			id = pID;
			name = pName;
			maximalePositionen = pMaximalePositionen;
		}
		public int ID { get { return id; } }
		public string Name
		{
			get { return name; }
			set
			{
				// An equal assignment is skipped, so Changed fires only on an actual difference.
				if (name != value)
				{
					name = value;
					if (Changed != null) Changed(this, new EventArgs());
				}
			}
		}
		public Nullable<int> MaximalePositionen
		{
			get { return maximalePositionen; }
			// Unlike Name, changing this value raises no Changed event.
			set { this.maximalePositionen = value; }
		}
		private int id;
		private string name;
		private Nullable<int> maximalePositionen;
	}
}
