/*
 * Draws the due-date cell of a tree row from its bound DataRow. It picks a red or normal warning
 * icon and a calendar icon for a calculated or manually set date. It gathers matching lines into a
 * tooltip and draws the shortened date text after two icon slots. All day counts are whole
 * calendar days measured from the midnight taken at construction. Text keeps only the first
 * space-separated token of the base text, and PaintText uses that trimmed text both to decide
 * whether a date exists and to draw it.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;

namespace LanvaFen.Controls.VTPruefungen
{
	/// <summary>
	/// Zeigt den Prüftermin mit Symbolen für Überschreitung, Warnung und Terminart an.
	/// </summary>
	class CellWidgetTermin : CellWidget
	{
		/// <summary>
		/// Midnight of the day the widget was created; a widget that stays alive past midnight
		/// keeps counting from the earlier day.
		/// </summary>
		private DateTime _dtJetzt;
		/// <summary>
		/// Side of each square icon in pixels, which is also the width of one icon slot.
		/// </summary>
		private int _imageWidth;
		private Image _imgTerminFestgelegt = null;
		private Image _imgTerminBerechnet = null;
		private Bitmap _imgWarning = null;
		private Bitmap _imgWarningRed = null;
		

		/// <summary>
		/// Konstruktorüberladung
		/// </summary>
		/// <param name="rowWidget"></param>
		/// <param name="column"></param>
		public CellWidgetTermin(RowWidget rowWidget, Column column)
			: base(rowWidget, column)
		{
			this._imageWidth = 16;
			this._imgTerminFestgelegt = global::LanvaFen.Properties.Resources.calendar_edit;
			this._imgTerminBerechnet = global::LanvaFen.Properties.Resources.calendar_view_day;
			this._imgWarningRed = global::LanvaFen.Properties.Resources.WarningHSRed;
			this._imgWarning = global::LanvaFen.Properties.Resources.WarningHS;
			this._dtJetzt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
		}

		/// <summary>
		/// im Text Wert steckt noch mehr Inhalt, der hier nicht angezeigt werden sollte...
		/// </summary>
		protected override string Text
		{
			get
			{
				try
				{
					// Split always returns at least one element for a non-null string, so index 0
					// exists; "a b" gives "a". A null base text throws inside the try, and the
					// catch then returns that null.
					return base.Text.Split(' ')[0];
				}
				catch
				{
					return base.Text;
				}
			}
		}

		/// <summary>
		/// Painting in B1-Column (TerminSpalte)
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="bounds"></param>
		/// <param name="style"></param>
		/// <param name="text"></param>
		protected override void PaintText(Graphics graphics, Rectangle bounds, Style style, string text)
		{
			//alle Daten anzeigen
			CellData.AlwaysDisplayToolTip = true;

			//prüfen, ist im item eine gültige Zeile
			if (this.Row.Item == null || (this.Row.Item).GetType() != typeof(DataRow))
			{ }
			else
			{
				// Counts the icons drawn, at most one warning icon plus one calendar icon, so 0 to
				// 2.
				int counter = 0;

				bool bTerminUeberschritten = false;
				bool bWarnungsTerminGreift = false;
				bool bFeldwertUeberschritten = false;
				bool bFeldwertWarnung = false;

				System.Text.StringBuilder sb = new StringBuilder();

				#region Datenzeile
				if (this.Row.Item != null)//Null cell content?
				{
					//row holen
					DataRow rowData = (DataRow)this.Row.Item;

					#region Prüfung per Datum
					if (rowData["PruefTerminBerechnetWarnung"] != System.DBNull.Value)
					{
						DateTime warnTermin;
						if (DateTime.TryParse(rowData["PruefTerminBerechnetWarnung"].ToString(), out warnTermin))
						{
							if (warnTermin <= this._dtJetzt)
							{
								bWarnungsTerminGreift = true;
							}
						}
					}

					int intIntervall = 0;
					int intIntervall2 = 0;
					if (rowData["PruefTermin"] != DBNull.Value)
					{
						DateTime datePruefTermin;
						if (DateTime.TryParse(rowData["PruefTermin"].ToString(), out datePruefTermin))
						{
							// Time of day is dropped so only whole days count. After negation,
							// overdue days are positive: a due date 3 days ago gives -3, then 3,
							// and sets the overdue flag. A date 5 days ahead gives 5, then -5,
							// which is kept in intIntervall2 so the tooltips can show 5 remaining
							// days. A due date of today gives 0 and sets neither.
							DateTime dt = new DateTime(datePruefTermin.Year, datePruefTermin.Month, datePruefTermin.Day);

							TimeSpan tspDifferenz = dt - this._dtJetzt;
							intIntervall = tspDifferenz.Days;
							intIntervall = intIntervall * -1;

							if (intIntervall > 0)
							{
								bTerminUeberschritten = true;
							}
							else if (intIntervall < 0) intIntervall2 = intIntervall;
						}
					}
					#endregion Prüfung per Datum

					#region Prüfung per Feldwert
					if (rowData["PruefTerminBerechnetAufFeldwertWarn"] != System.DBNull.Value)
					{
						int intFeldwertWarn;
						if (int.TryParse(rowData["PruefTerminBerechnetAufFeldwertWarn"].ToString(), out intFeldwertWarn))
						{
							// A negative warn value means the field value has reached its warning
							// range.
							if (intFeldwertWarn < 0)
							{
								bFeldwertWarnung = true;
							}
						}//Int.TryParse
					}//End if feldwert != null

					string strIntervallFeldwert = string.Empty;

					if (rowData["PruefTerminBerechnetAufFeldwert"] != DBNull.Value)
					{
						int intIntervallFeldwert;
						if (int.TryParse(rowData["PruefTerminBerechnetAufFeldwert"].ToString(), out intIntervallFeldwert))
						{
							//negativer Wert wird jetzt positiv
							intIntervallFeldwert = intIntervallFeldwert * -1;
							string strVorzeichen = string.Empty;
							// After negation, a stored -4 becomes 4 and shows as "+4" with the
							// overdue flag. A stored 4 becomes "-4" without a flag, and 0 shows as
							// "0".
							if (intIntervallFeldwert > 0)//positiver wert
							{
								strVorzeichen = "+";//Wert ist Plus
								bFeldwertUeberschritten = true;
							}

							strIntervallFeldwert = strVorzeichen + intIntervallFeldwert.ToString();

						}//End if parse int value
					}//End if feldwert == null
					#endregion Prüfung per Feldwert
					
					// The red icon wins; the plain warning icon and its tooltip lines appear only
					// when neither the date nor the field value is exceeded.
					if (bTerminUeberschritten || bFeldwertUeberschritten)
					{
						DrawingUtilities.DrawImage(graphics, _imgWarningRed,
						new Rectangle(bounds.X + counter * this._imageWidth, bounds.Y + 2, this._imageWidth, this._imageWidth), ImageDrawMode.Normal);

						counter++;
						if (bTerminUeberschritten) sb.AppendLine( String.Format("Prüftermin um {0} Tag(e) überschritten!", intIntervall) );
						if (bFeldwertUeberschritten) sb.AppendLine(string.Format("Feldwert überschritten! ({0})", strIntervallFeldwert));
					}
					else if (bWarnungsTerminGreift || bFeldwertWarnung)
					{
						DrawingUtilities.DrawImage(graphics, _imgWarning,
						new Rectangle(bounds.X + counter * this._imageWidth, bounds.Y + 2, this._imageWidth, this._imageWidth), ImageDrawMode.Normal);

						counter++;
							if (bWarnungsTerminGreift) sb.AppendLine(string.Format("Prüftermin liegt im Warnintervall. Noch {0} Tag(e) bis zum Prüftermin.", intIntervall2 * -1) );
							if (bFeldwertWarnung) sb.AppendLine("Feldwert liegt im Warnbereich.");
					}

					//PruefungTerminiertAuf -> auf Basis bzw. angelehnt an DateTime
					if (rowData["PruefungTerminiertAuf"] == DBNull.Value && !string.IsNullOrEmpty(this.Text))
					{
						// No PruefungTerminiertAuf value means the date was calculated from the
						// interval. The calendar icon sits in the second slot at a fixed offset,
						// so the first slot stays blank when no warning icon was drawn.
						DrawingUtilities.DrawImage(graphics, this._imgTerminBerechnet,
						new Rectangle(bounds.X + 16, bounds.Y + 2, this._imageWidth, this._imageWidth), ImageDrawMode.Normal);

						counter++;
						// This can repeat the remaining-days count that the warning-date line
						// already added.
						if (intIntervall2 < 0) sb.AppendLine( String.Format("Noch {0} Tage bis zum Prüftermin", intIntervall2 * -1) );
						sb.AppendLine("Prüftermin auf Basis des Intervalls berechnet.");
					}
					else if (!string.IsNullOrEmpty(this.Text))
					{
						DrawingUtilities.DrawImage(graphics, this._imgTerminFestgelegt,
						new Rectangle(bounds.X + 16, bounds.Y + 2, this._imageWidth, this._imageWidth), ImageDrawMode.Normal);

						counter++;
						sb.AppendLine("Prüftermin manuell festgelegt.");
					}
					else sb.AppendLine("Prüftermin wurde nicht definiert.");

					// The width is narrowed by the icons drawn; the text starts in its own cell
					// after the two icon slots.
					if (counter > 0) bounds.Width = bounds.Width - counter * this._imageWidth;
					
					// The tooltip is rebuilt on every paint, so it always matches the icons just
					// drawn.
					CellData.ToolTip = sb.ToString();

					// Draws the trimmed Text, not the text parameter, so anything after the first
					// space never shows.
					style.DrawString(graphics, Text,
					new Rectangle(bounds.X + 2 * this._imageWidth, bounds.Y + 1, bounds.Width, bounds.Height));
				}//end row.item != null
				#endregion Datenzeile
			}
		}
	}
}
