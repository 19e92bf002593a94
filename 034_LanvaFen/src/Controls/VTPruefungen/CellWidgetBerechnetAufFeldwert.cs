using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace LanvaFen.Controls.VTPruefungen
{
	/// <summary>
	/// Zeigt die Intervallüberschreitung der berechneten Prüfung an.
	/// </summary>
	class CellWidgetBerechnetAufFeldwert : CellWidget
	{
		/// <summary>
		/// Today's date without time, fixed when the widget is built, so that day differences count
		/// whole calendar days rather than hours.
		/// </summary>
		private DateTime _dtJetzt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
		private int _imageWidth;
		private bool _IntervallUeberschritten;
		private bool _WarnIntervallGreift;
		private Bitmap _imgWarning = null;
		private Bitmap _imgWarningRed = null;

		/// <summary>
		/// Konstruktorüberladung
		/// </summary>
		/// <param name="rowWidget"></param>
		/// <param name="column"></param>
		public CellWidgetBerechnetAufFeldwert(RowWidget rowWidget, Column column)
			: base(rowWidget, column)
		{
			this._imgWarningRed = global::LanvaFen.Properties.Resources.WarningHSRed;
			this._imgWarning = global::LanvaFen.Properties.Resources.WarningHS;
			this._imageWidth = 16;
		}

		/// <summary>
		/// Prüft, ob das Warnintervall greift.
		/// </summary>
		private void WarnIntervallPruefen()
		{
			// Rows with no item leave both flags as they were; only parsable values change them.
			if (this.Row.Item != null)//Null cell content?
			{
				DataRow drRow = (DataRow)this.Row.Item;
				bool blnFeldwertWarnung = false;

				//prüfung per Feldwert
				if (drRow["PruefTerminBerechnetAufFeldwertWarn"] != System.DBNull.Value)
				{
					int intValue;
					// int.TryParse(Wert,out Variable): Wert wird in Integervariable "Variable" geschrieben.
					if (int.TryParse(drRow["PruefTerminBerechnetAufFeldwertWarn"].ToString(), out intValue))
					{
						// A negative remaining warn value means the meter reading has entered the
						// warning range, while zero or more clears it.
						if (intValue < 0)
						{
							blnFeldwertWarnung = true;
							this._WarnIntervallGreift = true;
						}
						else
						{
							this._WarnIntervallGreift = false;
						}
					}
				}
				//Prüfung per Datum 
				if (drRow["PruefTerminBerechnetWarnung"] != DBNull.Value)
				{
					DateTime datePruefTermin;
					if (DateTime.TryParse(drRow["PruefTerminBerechnetWarnung"].ToString(), out datePruefTermin))
					{
						// A warning date of today already counts as reached.
						if (datePruefTermin <= this._dtJetzt)
						{
							this._WarnIntervallGreift = true;
						}
						else
						{
							this._WarnIntervallGreift = blnFeldwertWarnung;
						}
					}
				}
			}
		}

		/// <summary>
		/// Liefert den angezeigten Text aus den Tagen bis zum Prüftermin und dem Feldwert.
		/// </summary>
		protected override string Text
		{
			get
			{
				#region Null-Datenzelle 6
				// The getter also sets _IntervallUeberschritten and, through WarnIntervallPruefen,
				// _WarnIntervallGreift, so PaintText has to read Text before it checks these flags
				// to see the current row.
				if (this.Row.Item != null)//Null cell content?
				{
					//row holen
					DataRow rowData = (DataRow)this.Row.Item;
					this._IntervallUeberschritten = false;


					#region Prüfung per Feldwert
					string strIntervallFeldwert = string.Empty;

					if (rowData["PruefTerminBerechnetAufFeldwert"] != DBNull.Value)
					{
						int intIntervall;
						if (int.TryParse(rowData["PruefTerminBerechnetAufFeldwert"].ToString(), out intIntervall))
						{
							//negativer Wert wird jetzt positiv
							intIntervall = intIntervall * -1;
							string strVorzeichen = string.Empty;
							if (intIntervall > 0)//positiver wert
							{
								strVorzeichen = "+";//Wert ist Plus
								this._IntervallUeberschritten = true;
							}
							else if (intIntervall < 0)
							{
								this._IntervallUeberschritten = false;
							}
							strIntervallFeldwert = " | " + strVorzeichen + intIntervall.ToString();

							// The warning state is only refreshed when the field value parses as
							// an integer, so a date-only warning is ignored if that value is
							// missing.
							WarnIntervallPruefen();
						}//End if parse int value
					}//End if feldwert == null

					#endregion Prüfung per Feldwert

					string strIntervallTage = string.Empty;
					DateTime datePruefTermin;
					if (rowData["PruefTermin"] != System.DBNull.Value)
					{
						if (DateTime.TryParse(rowData["PruefTermin"].ToString(), out datePruefTermin))
						{
							DateTime dt = new DateTime(datePruefTermin.Year, datePruefTermin.Month, datePruefTermin.Day);
							TimeSpan tspDifferenz = dt - this._dtJetzt;
							int intTage = tspDifferenz.Days;
							// Days overdue are positive: a test date of yesterday gives 1, and one
							// of tomorrow gives -1.
							intTage = intTage * -1;

							if (intTage > 0)
							{
								this._IntervallUeberschritten = true;
							}

							strIntervallTage = String.Format("'{0}' Tag(e)", intTage);
						}//End if datetryparse pruefztermin

					}//if PruefTermin != null

					// The days part comes first and the field-value part is appended, for example
					// "'2' Tag(e) | +3".
					return strIntervallTage + strIntervallFeldwert;
				}//if row.item != null
				else
					return base.Text; //Null handling...end row.item == null
			}//end get
			#endregion Null-Datenzelle
		}//end override text

		/// <summary>
		/// Bild wird in entsprechender Spalte gemalt.
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="bounds"></param>
		/// <param name="style"></param>
		/// <param name="text"></param>
		protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
		{
			//alle Daten anzeigen
			CellData.AlwaysDisplayToolTip = true;
			// The overrun icon takes priority over the warning icon, and only one of them is
			// drawn.
			if (this._IntervallUeberschritten)
			{
				DrawingUtilities.DrawImage(graphics, _imgWarningRed,
				new Rectangle(bounds.X + 8, bounds.Y + 2, this._imageWidth, this._imageWidth), ImageDrawMode.Normal);

				CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen108", GlobalDataPruefungen.Host.CultureInfo);
				CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
				CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
			}
			else if (this._WarnIntervallGreift)
			{

				DrawingUtilities.DrawImage(graphics, _imgWarning,
				new Rectangle(bounds.X + 8, bounds.Y + 2, this._imageWidth, this._imageWidth), ImageDrawMode.Normal);

				CellData.ToolTip = GlobalDataPruefungen.ResourceManagerService.Get(GlobalDataPruefungen.CodeKey).GetString("Autogen109", GlobalDataPruefungen.Host.CultureInfo);
				CellData.EvenStyle.ForeColor = System.Drawing.Color.Black;
				CellData.OddStyle.ForeColor = System.Drawing.Color.Black;
			}
			else
				CellData.ToolTip = string.Empty;

			// Room for one icon is taken out of the bounds, and the text starts another 8 pixels
			// in, lining up with the icon offset.
			bounds.X = bounds.X + this._imageWidth;
			bounds.Width = bounds.Width - this._imageWidth;
			// The text is drawn from this.Text, not from the text parameter, which also
			// recalculates the flags used above.
			style.DrawString(graphics, this.Text,
			 new Rectangle(bounds.X + 8, bounds.Y, bounds.Width, bounds.Height));
		}
	}
}
