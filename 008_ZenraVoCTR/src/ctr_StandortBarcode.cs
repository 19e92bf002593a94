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
        private List<Label> BarCodeSegmentliste;

        public ctr_StandortBarcode()
        {
            BarCodeSegmentliste = new List<Label>();
            InitializeComponent();
        }

        public void buildLabelsOnSegementListe(TreeNode SelectedNode)
        {
            // An empty list means no segments have been built yet, so nothing is highlighted.
            if (BarCodeSegmentliste.Count > 0)
            {
                foreach (Label lb in BarCodeSegmentliste)
                {
                    lb.Font = fontBarcode;
                }
                // The node's Tag must hold a StandortDefinitionFeld, or this cast throws.
                StandortDefinitionFeld gewFeld = (StandortDefinitionFeld)SelectedNode.Tag;
                int j = 0;
                for (j = 0; j < selectedStandortDefinition.StandortDefinitionenFelder.Count; j++)
                {
                    if (selectedStandortDefinition.StandortDefinitionenFelder[j].Equals(gewFeld))
                        break;
                }
                // The field must be in selectedStandortDefinition; if it isn't, j ends at Count
                // and this indexer throws.
                Label label = BarCodeSegmentliste[j];
                label.Font = fontBarcodeBU;
            }
        }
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
        private StandortDefinition selectedStandortDefinition;

        public void designBarCode(StandortDefinition pselectedStandortDefinition)
        {
            selectedStandortDefinition = pselectedStandortDefinition;
            // Clearing both lists keeps segment indexes aligned with the current definition's
            // fields.
            BarCodeSegmentliste.Clear();

            panel2.Controls.Clear();

            string jj = "";
            //Barcodetext
            Label label = new Label();
            label.Location = new System.Drawing.Point(6, 25);
            label.Font = fontFooter;
            label.Text = "Barcode: ";
            this.panel2.Controls.Add(label);

            Label label1 = new Label();
            label1.Location = new System.Drawing.Point(6, 100);
            label1.Font = fontFooter;
            label1.Text = "Code: ";
            this.panel2.Controls.Add(label1);

            Label label2 = new Label();
            label2.Location = new System.Drawing.Point(127, 100);
            label2.Height = fontBarcode.Height;
            label2.Font = fontBarcode;
            label2.Text = selectedStandortDefinition.Erkennungszeichen;
            label2.AutoSize = true;
            jj = label2.Text;
            this.panel2.Controls.Add(label2);

            Point pp = new Point(label2.Location.X, label2.Location.Y);

            for (int i = 0; i < selectedStandortDefinition.StandortDefinitionenFelder.Count; i++)
            {
                Label lab = new Label();
                lab.Font = fontBarcode;
                StandortDefinitionFeld gewFeld = selectedStandortDefinition.StandortDefinitionenFelder[i];
                // One X per index character: an IndexLaenge of 3 gives "XXX", and 0 gives an empty
                // label.
                for (int j = 0; j < gewFeld.IndexLaenge; j++)
                {
                    lab.Text = lab.Text + "X";
                }

                // Each segment sits 150 px right of the previous one. With the prefix at X 127,
                // segments land at 277, 427 and so on.
                pp.X = pp.X + 150;
                lab.Location = pp;
                lab.Height = fontBarcode.Height;
                lab.AutoSize = true;
                this.panel2.Controls.Add(lab);
                // Label i belongs to field i; the highlight lookup depends on this order.
                BarCodeSegmentliste.Add(lab);
                jj = jj + lab.Text;
                Label lab1 = new Label();
                lab1.Text = gewFeld.Bezeichnung;
                lab1.Font = fontFooter2;
                lab1.Height = fontFooter.Height * 2;
                lab1.Location = new Point(lab.Location.X, lab.Location.Y + 50);
                lab1.AutoSize = true;
                this.panel2.Controls.Add(lab1);
            }

            //Barcode-Code
            Label labcode = new Label();
            labcode.Location = new System.Drawing.Point(120, 25);
            labcode.Font = fontCode;
            // jj holds the prefix plus all placeholders. For example, prefix "L" with lengths 2
            // and 3 gives "LXXXXX" before encoding.
            jj = Code128.codeIt(jj);
            labcode.Text = jj;
            labcode.AutoSize = true;
            this.panel2.Controls.Add(labcode);
        }
    }
}
