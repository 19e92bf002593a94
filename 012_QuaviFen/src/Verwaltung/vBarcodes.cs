/*
 * Lets the user edit barcode label templates. The templates are listed on the left, with label
 * settings, a list of elements and a rendered preview on the right. Selecting a template copies
 * its settings into the controls, redraws the preview through _barcodeBuilder and fills the
 * element list. Selecting an element loads that element into the editing controls. Edits flow the
 * other way: each change handler writes into the IBarcode or IBarcodeElement stored in the
 * selected list item's Tag and redraws. The doRefresh flag keeps ElementChanged from writing back
 * while the controls are being filled from the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using IxnoRix;
using IxnoRix.BarcodeBuilder;
using ElnoNoIvContent.Contract;
using QuaviFen.Verwaltung;
using GarbeRa;

namespace QuaviFen.Verwaltung
{
	public partial class vBarcodes: UserControl
	{
		#region private members
		
		/// <summary>
		/// Renders a template to an image for the preview and for printing. It is created in
		/// vBarcodes_Load, so handlers that draw depend on Load having run.
		/// </summary>
		private BarcodeBuilder _barcodeBuilder;
		/// <summary>
		/// Host service used here only to show and hide the wait message while templates load.
		/// </summary>
		private IContentManager _contentManager;
		
		#endregion
		
		#region defaultConstructor

		public vBarcodes()
		{
			InitializeComponent();
			
			// Resolved from the host's service container and cast directly, so the host must have
			// registered an IContentManager before this control is built.
			_contentManager = (IContentManager)Global.Host.ServiceContainer.GetService(typeof(IContentManager));
		}
		
		#endregion
		
		#region eventhandler
		
		#region vBarcodes
		private void vBarcodes_Load(object sender, EventArgs e)
		{
			_contentManager.ShowPleaseWaitMessage("Lade verfügbare Barcodes..");
			
			this._barcodeBuilder = new BarcodeBuilder();
			
			// Filling the alignment combo after the template list is harmless here: no template is
			// selected until the lines below run.
			loadBarcodesIntoListView();
			loadAlignmentsIntoCombobox();
			
			// Selecting the first template raises lvBarcodeTemplates_SelectedIndexChanged, which
			// loads settings, preview, property names and elements. With no templates, the editor
			// stays empty.
			if(lvBarcodeTemplates.Items.Count > 0)
				lvBarcodeTemplates.Items[0].Selected = true;
			
			_contentManager.HidePleaseWaitMessage();
		}
		#region print
		/// <summary>
		/// One print document is reused for every print; initPrinterSettings configures it before
		/// each Print call.
		/// </summary>
		private PrintDocument document = new PrintDocument();
		private void initPrinterSettings()
		{
			//set default printer
			if (!string.IsNullOrEmpty(Global.Host.PrinterName))
			{
				// Printer name, copy count and paper size are set only when the host names a
				// printer. Otherwise the document keeps its default printer and paper.
				document.PrinterSettings.PrinterName = Global.Host.PrinterName;
				document.PrinterSettings.Copies = 1;
				
				//calculate paper size depending on barcode size (cm to 1/100 inch)
				if (this.numLabelWidth.Value > 0 && this.numLabelHeight.Value > 0)
				{
					// Converts centimetres to hundredths of an inch, the unit PaperSize uses,
					// truncating the fraction. For example, 5 cm becomes 500 / 2.54 = 196.85,
					// which gives 196.
					int labelBreite = (int)(((double)this.numLabelWidth.Value * 100) / 2.54);
					int labelHoehe = (int)(((double)this.numLabelHeight.Value * 100) / 2.54);
					
					document.DefaultPageSettings.PaperSize = new PaperSize("Konfigurierte Groesse", labelBreite, labelHoehe);
				}
			}
			
			document.PrintPage += new PrintPageEventHandler(document_PrintPage);
		}
		#endregion
		
		#endregion
		
		#region lvBarcode
		private void loadBarcodesIntoListView()
		{
			this.lvBarcodeTemplates.Items.Clear();
			
			// Passes the current directory to the business layer, which returns the available
			// templates.
			List<IBarcode> _barcodes = BarcodeDesignerBLL.GetAvailableBarcodes(".");
			
			foreach(IBarcode barcode in _barcodes)
			{	
				addOrUpdateBarcodeToListView(barcode);
			}
			
		}
		
		/// <summary>
		/// Adds or Update an singe Barcode Item in the Listview.
		/// </summary>
		/// <param name="barcode"></param>
		private void addOrUpdateBarcodeToListView(IBarcode barcode)
		{
			ListViewItem item;
			
			// Items are keyed by TemplateFilename, so a template whose file name is already listed
			// replaces that item's data instead of adding a second item.
			if(lvBarcodeTemplates.Items.ContainsKey(barcode.TemplateFilename))	// edit item
			{
				item = lvBarcodeTemplates.Items[barcode.TemplateFilename];
				setBarcodeListViewProperties(item, barcode);
			}
			else	// new item
			{
				item = new ListViewItem();
				setBarcodeListViewProperties(item, barcode);
				
				this.lvBarcodeTemplates.Items.Add(item);
			}
		}
		
		private void setBarcodeListViewProperties(ListViewItem item, IBarcode barcode)
		{
			item.Tag = barcode;
			item.Name = barcode.TemplateFilename;
			// Shows the short type name: everything after the last dot of the full name. For
			// example, "A.B.C" is shown as "C".
			item.Text = barcode.GetType().ToString();
			
			if(item.Text.Contains("."))
			{
				item.Text = item.Text.Substring(item.Text.LastIndexOf(".") + 1);
			}
		}
		#endregion
		
		#region cmbAlignment
		private void loadAlignmentsIntoCombobox()
		{
			this.cmbAlignment.Items.Clear();
			// These strings are matched literally in selectAlignment and ElementChanged, so
			// renaming one here breaks both mappings.
			this.cmbAlignment.Items.Add("Near");
			this.cmbAlignment.Items.Add("Center");
			this.cmbAlignment.Items.Add("Far");
			this.cmbAlignment.Items.Add("Free");
		}
		#endregion
		
		#region lvElements
		private void loadElementsIntoListView(IBarcode barcode)
		{
			// Clearing the list raises SelectedIndexChanged with no selection. The handler ignores
			// that case because it requires exactly one selected item.
			this.lvElements.Items.Clear();
			
			foreach(IBarcodeElement element in barcode.Elements)
			{
				ListViewItem item = new ListViewItem();
				setElementListViewProperties(item, element);

				this.lvElements.Items.Add(item);
			}
			
			// select first element
			if(this.lvElements.Items.Count > 0)
				this.lvElements.Items[0].Selected = true;
		}
	
		private void setElementListViewProperties(ListViewItem item, IBarcodeElement element)
		{
			item.Tag = element;
			// Builds the item text as "<id> - <text>", for example "3 - Hello". ElementChanged
			// calls this again after every edit so the list follows the element.
			item.Text = element.Id + " - " + element.Text;
		}
		#endregion
		
		#region cmbText
		private void loadPossiblePropertiesIntoCombobox()
		{
			if(lvBarcodeTemplates.SelectedIndices.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				this.cmbText.Items.Clear();
				
				// "Freitext" is always the first entry and means the element holds literal text
				// from txtText. The remaining entries are the selected template's own property
				// names.
				this.cmbText.Items.Add("Freitext");
				
				foreach(string property in barcode.PossibleProperties)
				{
					cmbText.Items.Add(property);
				}
			}
		}
		#endregion
		
		private void lvBarcodeTemplates_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The preview is drawn before the elements are loaded, so the blue marking that
			// redrawBarcode gives the first element appears only at the next redraw.
			if(lvBarcodeTemplates.SelectedIndices.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				// set barcode settings
				this.setBarcodeSettingsControls(barcode);
				
				// refresh barcode preview
				this.pbBarcodePreview.Image = this._barcodeBuilder.GetBarcodeImage(barcode);
				
				// set possible barcode properties to combobox
				this.loadPossiblePropertiesIntoCombobox();
				// set elements to listview
				this.loadElementsIntoListView(barcode);
			}
		}
		
		private void selectAlignment(IBarcodeElement element)
		{
			// Only Free makes the X position editable. For the other three alignments,
			// ElementChanged stores X as 0 and the position comes from the alignment.
			switch(element.Alignment)
			{
				case ElementAlignment.Center:
					cmbAlignment.SelectedItem = "Center";
					this.numPositionX.Enabled = false;
					break;
					
				case ElementAlignment.Far:
					cmbAlignment.SelectedItem = "Far";
					this.numPositionX.Enabled = false;
					break;
					
				case ElementAlignment.Near:
					cmbAlignment.SelectedItem = "Near";
					this.numPositionX.Enabled = false;
					break;
					
				case ElementAlignment.Free:
					cmbAlignment.SelectedItem = "Free";
					this.numPositionX.Enabled = true;
					break;
			}
		}

		private void resetColor()
		{
			// Sets every element of the selected template back to black. redrawBarcode then marks
			// the current element blue, so only one element is highlighted at a time.
			if (lvBarcodeTemplates.SelectedIndices.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				foreach (IBarcodeElement element in barcode.Elements)
				{
					element.FontColor = "black";
				}
			}
		}
		
		/// <summary>
		/// Copies the element into the editing controls and marks it blue. Each control it sets can
		/// raise ElementChanged, which must not write back, so callers clear doRefresh first. The
		/// preview itself is not redrawn here.
		/// </summary>
		private void redrawBarcode(IBarcode barcode, IBarcodeElement currentElement)
		{
			resetColor();
			
			currentElement.FontColor = "blue";
			selectAlignment(currentElement);
			// NumericUpDown throws if Value lies outside Minimum and Maximum. These position boxes
			// keep the default range of 0 to 100, so element positions must fall inside it.
			numPositionY.Value = (decimal)currentElement.PositionY;
			numPositionX.Value = (decimal)currentElement.PositionX;

			// Text that equals one of the template's property names is shown as that property in
			// the combo. Any other text is treated as free text and shown in txtText.
			if (barcode.PossibleProperties.Contains(currentElement.Text))
			{
				this.cmbText.SelectedItem = currentElement.Text;

				this.txtText.Enabled = false;
				this.txtText.Text = string.Empty;
			}
			else
			{
				this.cmbText.SelectedItem = "Freitext";

				this.txtText.Enabled = true;
				this.txtText.Text = currentElement.Text;
			}
			
			this.txtFont.Text = currentElement.FontName + "; " + currentElement.FontSize;
			this.cbBold.Checked = currentElement.FontStyleBold;
			
			// Any font name containing "DataMatrix" switches the element to DataMatrix mode, where
			// FontSize holds the size from numDataMatrix. Setting numDataMatrix before
			// cbDataMatrix matters: the check-box handler copies numDataMatrix back into the
			// element.
			if(currentElement.FontName.Contains("DataMatrix"))
			{
				numDataMatrix.Value = (decimal)currentElement.FontSize;
				cbDataMatrix.Checked = true;
				btnSelectFont.Enabled = false;
				numDataMatrix.Enabled = true;
				
			}
			else
			{
				cbDataMatrix.Checked = false;
				btnSelectFont.Enabled = true;
				numDataMatrix.Enabled = false;
			}
		}
		
		private void lvElements_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps ElementChanged from writing half-filled control values into the element while
			// redrawBarcode fills the controls.
			doRefresh = false;
			
			if (lvBarcodeTemplates.SelectedItems.Count == 1 && lvElements.SelectedIndices.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				IBarcodeElement element = (IBarcodeElement)lvElements.SelectedItems[0].Tag;
				
				redrawBarcode(barcode, element);
			}
			
			doRefresh = true;

		}

		/// <summary>
		/// Starts false, so edits are ignored until an element has been selected once. Handlers
		/// that write font data clear it and set it back to true when they finish.
		/// </summary>
		private bool doRefresh = false;
		private void ElementChanged(object sender, EventArgs e)
		{
			// Keeps txtText enabled only while "Freitext" is selected. This runs even while
			// doRefresh is false.
			if(this.cmbText.SelectedItem != null)
				this.txtText.Enabled = this.cmbText.SelectedItem.ToString().Equals("Freitext");
			
			if (this.doRefresh)
			{
				if(lvBarcodeTemplates.SelectedIndices.Count == 1)
				{
					IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
					IBarcodeElement selectedElement = null;
					
					if(this.lvElements.SelectedItems.Count == 1)
					{
						selectedElement = (IBarcodeElement)lvElements.SelectedItems[0].Tag;
					}
	
					if(selectedElement != null)
					{
						foreach(BaseElement element in barcode.Elements)
						{
							// Elements are matched by Id, which numerateElements keeps unique. All
							// values are copied from the controls into the matching element in one
							// pass, and the loop stops at the first match.
							if(selectedElement.Id.Equals(element.Id))
							{
								// take over Y position
								element.PositionY = (double)numPositionY.Value;
								
								// (Free-Text or Element) or Alignement will edited
								if(this.cmbText.SelectedItem.ToString().Equals("Freitext"))
									element.Text = this.txtText.Text;
								else
									element.Text = this.cmbText.SelectedItem.ToString();
								
								if(this.cmbAlignment.SelectedItem.ToString().Equals("Center"))
								{
									element.Alignment = ElementAlignment.Center;
									element.PositionX = 0;
								}
								else if (this.cmbAlignment.SelectedItem.ToString().Equals("Far"))
								{
									element.Alignment = ElementAlignment.Far;
									element.PositionX = 0;
								}
								else if (this.cmbAlignment.SelectedItem.ToString().Equals("Near"))
								{
									element.Alignment = ElementAlignment.Near;
									element.PositionX = 0;
								}
								else if (this.cmbAlignment.SelectedItem.ToString().Equals("Free"))
								{
									element.Alignment = ElementAlignment.Free;
									element.PositionX = (double)numPositionX.Value;
								}
								
								break;
							}
						}
						
						setElementListViewProperties(lvElements.SelectedItems[0], selectedElement);
						selectAlignment(selectedElement);
					}
	
					// Redraws even when no element is selected, so template-level edits still
					// update the preview.
					pbBarcodePreview.Image = _barcodeBuilder.GetBarcodeImage(barcode);
				}
			}
		}
		
		private void btnSelectFont_Click(object sender, EventArgs e)
		{
			if (lvElements.SelectedItems != null && lvElements.SelectedItems.Count > 0)
			{
				IBarcodeElement element = (IBarcodeElement)lvElements.SelectedItems[0].Tag;
				
				FontDialog fontDialog = new FontDialog();
				// The dialog opens with the element's current font. Only the family name and size
				// are taken back from it.
				fontDialog.Font = new Font(element.FontName, element.FontSize);
				
				if (fontDialog.ShowDialog() == DialogResult.OK)
				{
					string tmpFontName = fontDialog.Font.FontFamily.Name;
					float tmpFontSize = fontDialog.Font.Size;
					
					// Bold is not written to the element here. Setting cbBold.Checked raises
					// cbBold_CheckedChanged, which stores FontStyleBold and redraws.
					if (fontDialog.Font.Bold)
					{
						cbBold.Checked = true;
					}
					else
					{
						cbBold.Checked = false;
					}
					
					element.FontName = tmpFontName;
					element.FontSize = tmpFontSize;
					
					// Changing txtFont raises ElementChanged. This also writes the other controls
					// into the element and refreshes the preview.
					txtFont.Text = tmpFontName + "; " + tmpFontSize;
				}
			}
		}
		
		private void btnResetDefault_Click(object sender, EventArgs e)
		{
		
		}

		private void setBarcodeSettingsControls(IBarcode barcode)
		{
			// Each assignment raises its change handler only when the value actually differs. That
			// handler writes the same value back and re-enters
			// lvBarcodeTemplates_SelectedIndexChanged, and the nesting ends once control and model
			// agree. The values must fit the control ranges: DPI from 1 to 999, width and height
			// from 0.01 to the default maximum of 100.
			cbBorder.Checked = barcode.Border;
			numLabelWidth.Value = (decimal)barcode.LabelWidth;
			numLabelHeight.Value = (decimal)barcode.LabelHeight;
			numDPI.Value = barcode.DPI;
		}
		
		private void btnSave_Click(object sender, EventArgs e)
		{
			
		}
		
		private void cbBorder_CheckedChanged(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
			
				barcode.Border = cbBorder.Checked;
				
				// Reselects the template so the preview, settings and element list reflect the new
				// border setting.
				lvBarcodeTemplates_SelectedIndexChanged(sender, e);
			}
		}
		
		private void numLabelWidth_ValueChanged(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				barcode.LabelWidth = (double)numLabelWidth.Value;
			
				lvBarcodeTemplates_SelectedIndexChanged(sender, e);
			}
		}

		private void numLabelHeight_ValueChanged(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;

				barcode.LabelHeight = (double)numLabelHeight.Value;

				lvBarcodeTemplates_SelectedIndexChanged(sender, e);
			}
		}
		
		private void elementEntfernenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (lvBarcodeTemplates.SelectedItems.Count == 1 && lvElements.SelectedItems.Count == 1)
			{
				IBarcodeElement element = (IBarcodeElement)lvElements.SelectedItems[0].Tag;
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				// Elements is removed from as a list of BaseElement, so an element of any other
				// type stays in place.
				if(element is BaseElement)
				{
					barcode.Elements.Remove((BaseElement)element);
					// Renumbering keeps ids at 1..n in list order. For example, removing element 2
					// of [1, 2, 3] leaves [1, 3], which becomes [1, 2].
					numerateElements(barcode);
					lvBarcodeTemplates_SelectedIndexChanged(sender, e);
				}
			}
		}
		
		/// <summary>
		/// Renumerates the elements, starting with id 1
		/// </summary>
		/// <param name="barcode"></param>
		private void numerateElements(IBarcode barcode)
		{
			int i = 1;
			// Assigns ids in the current list order, starting at 1.
			foreach (IBarcodeElement element in barcode.Elements)
			{
				element.Id = i;
				i++;
			}
		}
		
		private void neuesElementHinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				BaseElement element = new BaseElement();
				// The new element goes to the end and receives id n+1 from the renumbering.
				// Reloading the template rebuilds the element list and selects the first element.
				barcode.Elements.Add(element);
				
				numerateElements(barcode);
				lvBarcodeTemplates_SelectedIndexChanged(sender, e);
			}
		}
		
		
		private void tsbtnPrintPreview_Click(object sender, EventArgs e)
		{
			try
			{
				// Errors from printer setup and from printing itself are both reported through the
				// GarbeRa handler, with the exception message appended to the text.
				initPrinterSettings();
				
				//fire print event
				document.Print();
			}
			catch (Exception fp)
			{
				GarbeRa.GarbeRa he = new GarbeRa.GarbeRa("Der Barcode konnte nicht gedruckt werden. " + fp.Message,
				                                                                     GarbeRaLevel.Error, fp);
				new GarbeRaHandler().Handle(he);
			}
		}
		
		private void document_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			if (lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				// Prints the currently selected template, rendered again at the page origin, at the
				// bitmap's size in hundredths of an inch (the page's unit), as .NET draws it; Mono draws
				// an image given no size pixel for pixel.
				Image image = _barcodeBuilder.GetBarcodeImage(barcode);
				// The page unit is hundredths of an inch, so dividing pixels by DPI and
				// multiplying by 100 gives the printed size. For example, 600 px at 300 DPI prints
				// 200 units wide, which is 2 inches.
				e.Graphics.DrawImage(image, 0, 0, image.Width * 100f / image.HorizontalResolution, image.Height * 100f / image.VerticalResolution);
			}
		}
		
		
		private void numDPI_ValueChanged(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
			
				barcode.DPI = (int)numDPI.Value;
				
				lvBarcodeTemplates_SelectedIndexChanged(sender, e);
			}
		}
		
		private void cbDataMatrix_CheckedChanged(object sender, EventArgs e)
		{
			if (lvBarcodeTemplates.SelectedItems.Count == 1 && lvElements.SelectedItems.Count > 0)
			{
				doRefresh = false;
				
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				IBarcodeElement element = (IBarcodeElement)lvElements.SelectedItems[0].Tag;
				
				if (cbDataMatrix.Checked)
				{
					btnSelectFont.Enabled = false;
					numDataMatrix.Enabled = true;
					// Switching to DataMatrix takes the size currently shown in numDataMatrix as
					// the element's FontSize.
					txtFont.Text = "DataMatrix; " + numDataMatrix.Value;
					
					element.FontName = "DataMatrix";
					element.FontSize = (float)numDataMatrix.Value;
				}
				else if (element.FontName.Contains("DataMatrix"))
				{
					btnSelectFont.Enabled = true;
					numDataMatrix.Enabled = false;
					// Leaving DataMatrix always falls back to Arial, size 8. Selecting an element that
					// is no DataMatrix also unchecks the box, and that element keeps its font.
					txtFont.Text = "Arial; 8";
					
					element.FontName = "Arial";
					element.FontSize = 8;
				}
				
				this.pbBarcodePreview.Image = this._barcodeBuilder.GetBarcodeImage(barcode);
				
				doRefresh = true;
			}
		}
		
		private void numDataMatrix_ValueChanged(object sender, EventArgs e)
		{
			if (lvBarcodeTemplates.SelectedItems.Count == 1 && lvElements.SelectedItems.Count > 0)
			{
				doRefresh = false;
				
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				IBarcodeElement element = (IBarcodeElement)lvElements.SelectedItems[0].Tag;
				
				// Writes the size to the selected element whatever its font. The box is enabled
				// only in DataMatrix mode.
				element.FontSize = (float)numDataMatrix.Value;
				
				doRefresh = true;
				
				this.pbBarcodePreview.Image = this._barcodeBuilder.GetBarcodeImage(barcode);
			}
		}
		
		private void cbBold_CheckedChanged(object sender, EventArgs e)
		{
			if (lvBarcodeTemplates.SelectedItems.Count == 1 && lvElements.SelectedItems != null && lvElements.SelectedItems.Count > 0)
			{
				doRefresh = false;
				
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				IBarcodeElement element = (IBarcodeElement)lvElements.SelectedItems[0].Tag;
				
				if (cbBold.Checked)
				{
					element.FontStyleBold = true;
				}
				else
				{
					element.FontStyleBold = false;
				}
				
				doRefresh = true;
				
				this.pbBarcodePreview.Image = this._barcodeBuilder.GetBarcodeImage(barcode);
			}
		}
		
		private void tsbtnResetDefault_Click(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				// Replaces the template's content with its defaults. The settings, list item and
				// elements are then refreshed from the reset template.
				barcode.LoadDefaultTemplate();
				
				setBarcodeSettingsControls(barcode);
				// Looks the item up by TemplateFilename and adds a new item if no listed item has
				// that key.
				addOrUpdateBarcodeToListView(barcode);
				lvBarcodeTemplates_SelectedIndexChanged(sender, e);
			}
		}
		
		private void tsbtnSave_Click(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				// Clears the blue marking before writing, so the template is saved with every
				// element black. The preview is not redrawn afterwards.
				resetColor();
				
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				try
				{
					barcode.SaveTemplateToDisk();
				}
				catch(Exception ex)
				{
					var huDExp = new GarbeRa.GarbeRa("Die Datei konnte nicht geschrieben werden.", GarbeRaLevel.Error, ex);
					new GarbeRaHandler().Handle(huDExp);
				}
			}
		}

		private void tsbtnSaveAs_Click(object sender, EventArgs e)
		{
			if(lvBarcodeTemplates.SelectedItems.Count == 1)
			{
				resetColor();
				
				IBarcode barcode = (IBarcode)lvBarcodeTemplates.SelectedItems[0].Tag;
				
				try
				{
					// The current file is written before the dialog opens, so cancelling still
					// leaves that save in place.
					barcode.SaveTemplateToDisk();
					
					SaveFileDialog sfd = new SaveFileDialog();
					string defaultFilename = Path.GetFileName(barcode.TemplateFilename);
					
					sfd.Filter = "XML files (*.xml)|*.xml";
					sfd.DefaultExt = "xml";
					sfd.AddExtension = true;
					sfd.Title = "Barcode Vorlage speichern";
					// The dialog proposes the current template's file name without its directory.
					sfd.FileName = defaultFilename;

					if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName != "")
					{
						// Writes a copy to the chosen path. The list item stays keyed to the
						// original TemplateFilename.
						barcode.SaveTemplateToDisk(sfd.FileName);	
					}
				}
				catch(Exception ex)
				{
					var huDExp = new GarbeRa.GarbeRa("Die Datei konnte nicht geschrieben werden.", GarbeRaLevel.Error, ex);
					new GarbeRaHandler().Handle(huDExp);
				}
			}
		}
		#endregion
	}
}
