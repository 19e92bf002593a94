/*
 * Builds a preview of a location barcode layout in panel2. The definition's prefix comes first,
 * then one placeholder label per field (an "X" for each unit of the field's index length) with the
 * field's description beneath it. The combined text is passed through Code128.codeIt and drawn in
 * a barcode font. designBarCode must run first: it stores the definition and fills
 * BarCodeSegmentliste, which both buildLabelsOnSegementListe overloads then use to mark one field
 * in bold underline after resetting the others.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using ZenraVo.BLL;
using IxnoRix;

namespace ZenraVo.CTR
{
    public partial class ctr_StandortBarcode : UserControl
    {
        /// <summary>
        /// Segment labels kept in the same order as StandortDefinitionenFelder, so a field's index
        /// in that list is its label's index here.
        /// </summary>
        private List<Label> BarCodeSegmentliste;

        public ctr_StandortBarcode()
        {
            // Created before InitializeComponent so that highlight calls made before any design
            // find an empty list and do nothing.
            BarCodeSegmentliste = new List<Label>();
            InitializeComponent();
        }

        /// <summary>
        /// Highlights the field stored in the node's Tag, which the cast requires to be a
        /// StandortDefinitionFeld.
        /// </summary>
        public void buildLabelsOnSegementListe(TreeNode SelectedNode)
        {
            // Nothing is highlighted until designBarCode has built at least one segment.
            if (BarCodeSegmentliste.Count > 0)
            {
                foreach (Label lb in BarCodeSegmentliste)
                {
                    lb.Font = fontBarcode;
                }
                StandortDefinitionFeld gewFeld = (StandortDefinitionFeld)SelectedNode.Tag;
                int j = 0;
                // Linear search with Equals; the loop stops with j at the first matching field,
                // which is also the index of its label.
                for (j = 0; j < selectedStandortDefinition.StandortDefinitionenFelder.Count; j++)
                {
                    if (selectedStandortDefinition.StandortDefinitionenFelder[j].Equals(gewFeld))
                        break;
                }
                Label label = BarCodeSegmentliste[j];
                label.Font = fontBarcodeBU;
            }
        }
        /// <summary>
        /// Same highlighting as the tree-node overload, but the field is passed in directly.
        /// </summary>
        public void buildLabelsOnSegementListe(StandortDefinitionFeld pgewFeld)
        {
            if (BarCodeSegmentliste.Count > 0)
            {
                foreach (Label lb in BarCodeSegmentliste)
                {
                    lb.Font = fontBarcode;
                }
                StandortDefinitionFeld gewFeld = pgewFeld;
                int j = 0;
                for (j = 0; j < selectedStandortDefinition.StandortDefinitionenFelder.Count; j++)
                {
                    if (selectedStandortDefinition.StandortDefinitionenFelder[j].Equals(gewFeld))
                        break;
                }
                Label label = BarCodeSegmentliste[j];
                label.Font = fontBarcodeBU;
            }
        }
        /// <summary>
        /// Set by designBarCode; both highlight methods read its field list.
        /// </summary>
        private StandortDefinition selectedStandortDefinition;

        public void designBarCode(StandortDefinition pselectedStandortDefinition)
        {
            selectedStandortDefinition = pselectedStandortDefinition;
            // Both lists are cleared so a redesign doesn't keep labels from the previous
            // definition.
            BarCodeSegmentliste.Clear();

            panel2.Controls.Clear();

            string barcodeText = "";
            //Barcodetext
            Label label = new Label();
            label.Location = new System.Drawing.Point(6, 25);
            label.Font = fontFooter;
            label.Text = "Barcode: ";
            this.panel2.Controls.Add(label);

            Label labelCodeCaption = new Label();
            labelCodeCaption.Location = new System.Drawing.Point(6, 100);
            labelCodeCaption.Font = fontFooter;
            labelCodeCaption.Text = "Code: ";
            this.panel2.Controls.Add(labelCodeCaption);

            Label labelErkennungszeichen = new Label();
            labelErkennungszeichen.Location = new System.Drawing.Point(127, 100);
            labelErkennungszeichen.Height = fontBarcode.Height;
            labelErkennungszeichen.Font = fontBarcode;
            labelErkennungszeichen.Text = selectedStandortDefinition.Erkennungszeichen;
            labelErkennungszeichen.AutoSize = true;
            barcodeText = labelErkennungszeichen.Text;
            this.panel2.Controls.Add(labelErkennungszeichen);

            // Starts at the prefix label, and each segment moves 150 px right before it is placed.
            // For example, the first segment sits at X=277 and the second at X=427, both at Y=100.
            Point segmentPosition = new Point(labelErkennungszeichen.Location.X, labelErkennungszeichen.Location.Y);

            for (int i = 0; i < selectedStandortDefinition.StandortDefinitionenFelder.Count; i++)
            {
                Label labSegment = new Label();
                labSegment.Font = fontBarcode;
                StandortDefinitionFeld gewFeld = selectedStandortDefinition.StandortDefinitionenFelder[i];
                // For example, an IndexLaenge of 3 gives "XXX", and 0 leaves the label text empty.
                for (int j = 0; j < gewFeld.IndexLaenge; j++)
                {
                    labSegment.Text = labSegment.Text + "X";
                }

                segmentPosition.X = segmentPosition.X + 150;
                labSegment.Location = segmentPosition;
                labSegment.Height = fontBarcode.Height;
                labSegment.AutoSize = true;
                this.panel2.Controls.Add(labSegment);
                BarCodeSegmentliste.Add(labSegment);
                barcodeText = barcodeText + labSegment.Text;
                Label labFeldBezeichnung = new Label();
                labFeldBezeichnung.Text = gewFeld.Bezeichnung;
                labFeldBezeichnung.Font = fontFooter2;
                labFeldBezeichnung.Height = fontFooter.Height * 2;
                // Each description sits 50 px below its segment, at Y=150.
                labFeldBezeichnung.Location = new Point(labSegment.Location.X, labSegment.Location.Y + 50);
                labFeldBezeichnung.AutoSize = true;
                this.panel2.Controls.Add(labFeldBezeichnung);
            }

            //Barcode-Code
            Label labcode = new Label();
            // The encoded barcode goes on the top row, next to the "Barcode: " caption.
            labcode.Location = new System.Drawing.Point(120, 25);
            labcode.Font = fontCode;
            // barcodeText holds the prefix plus all placeholders. For example, prefix "L" with lengths 2
            // and 3 gives "LXXXXX" before encoding.
            barcodeText = Code128.codeIt(barcodeText);
            labcode.Text = barcodeText;
            labcode.AutoSize = true;
            this.panel2.Controls.Add(labcode);
        }
    }
}
