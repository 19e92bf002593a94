/*
 * Builds an organisation chart in an exontrol chartview for the department passed to the
 * constructor and everything beneath it. On load, drawNodes walks the department tree depth first.
 * For each department it adds the department node, then one grey node per position (Planstelle)
 * via drawPlanstellen, then one node per person currently assigned to one of that position's
 * functions via drawPersonal. Every node is keyed by a string ("A"+department ID, "P"+position ID,
 * "P"+position ID+"U"+person ID), and children find their parent by that key, so a parent must be
 * added before its children. The toolbar offers a print preview and closing the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using exontrol.EXORGCHARTLib;
using System.ComponentModel;
using System.Drawing;
using ZenraVo.BLL;
using System.IO;
using System.Drawing.Imaging;
using EvriRo.Properties;
using GarbeRa;

namespace EvriRo.Forms.OrgChart {
    
    public class OrgChart:WeifenLuo.WinFormsUI.Docking.DockContent {
        /// <summary>
        /// The department the chart starts from; when it is null, OrgChart_Load draws nothing.
        /// </summary>
        private Abteilung abteilung;

        private ImageList imgList=new ImageList();
        /// <summary>
        /// Read only in drawPersonal, to decide whether a photo thumbnail is loaded for each person
        /// node.
        /// </summary>
        bool drawImages=true;
        private chartview chartview1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnPrint;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private ToolStripDropDownButton tsbtnDarstellung;
        private ToolStripMenuItem tsmPersonalfotos;
        private ToolStripMenuItem tsmKeinePersonalfotos;
        private ToolStripButton tsbtnSchliessen;
        private System.ComponentModel.IContainer components = null;

        public OrgChart(Abteilung pAbteilung) {
            Icon=Resources.personal1;
            try {
                // The static runtime key is set before InitializeComponent creates chartview1. A
                // DllNotFoundException from reaching the control library is passed on to the
                // caller.
                chartview.RuntimeKey = "YOUR-EXORGCHART-RUNTIME-KEY";
            } catch (System.DllNotFoundException ex) {
                throw ex;
            }
            InitializeComponent();
            abteilung=pAbteilung;
            // Added in this order, so the folder image comes before the Mann image; drawNodes
            // refers to the chart images by number (Image=1).
            imgList.Images.Add(Resources.f_folder);
            imgList.Images.Add(Resources.Mann);
        }

        private void OrgChart_Load(object sender, EventArgs e) {
            if (abteilung!=null) {
                // BeginUpdate and EndUpdate wrap the whole recursive build, so the chart is drawn
                // once when it is complete rather than after every node.
                chartview1.BeginUpdate();
                chartview1.DrawRoundNode=false;
                chartview1.Images(imgList);

                drawNodes(abteilung);
                chartview1.EndUpdate();
            }
        }
        /// <summary>
        /// Recursive: positions and people are added before any sub-department, and each
        /// sub-department is drawn only after its parent. That order keeps the lookup by parent key
        /// in the else branch supplied.
        /// </summary>
        private void drawNodes(Abteilung pAbteilung) {
            Node nd;
            String s="<font Arial;12>"+pAbteilung.Bezeichnung+"</font>";

            if (pAbteilung.Parent==null || pAbteilung==abteilung) {
                // The root or starting department hangs under the current explore-from node and
                // then becomes it, so the chart starts at the chosen department.
                nd=chartview1.Nodes.Add(s,chartview1.ExploreFromNode,"A"+pAbteilung.ID);
                chartview1.ExploreFromNode=nd;
                chartview1.ExploreFromNode.Image=1;
                chartview1.ExploreFromNode.Width=200;
            } else {
                // For example, department 7 with parent 3 gets the key "A7" under the node "A3",
                // which exists because department 3 was drawn earlier in the recursion.
                nd=chartview1.Nodes.Add(s,chartview1.Nodes["A"+pAbteilung.Parent.ID],"A"+pAbteilung.ID);
                nd.Image=1;
                nd.Width=200;
            }

            PlanstellenDictionary Plans=GlobalData.personalDB.getPlanstellen_forAbteilung(pAbteilung.ID);
            drawPlanstellen(pAbteilung,Plans);
            foreach(Abteilung abt in pAbteilung.Childs.Values) {
                drawNodes(abt);
            }
        }

        /// <summary>
        /// Adds a grey node for each position of the department, with the position description as
        /// its tooltip. It then asks, for each function of the position, who currently holds it.
        /// Only functions with an assigned person produce a child node, so vacant positions stay as
        /// bare grey nodes.
        /// </summary>
        private void drawPlanstellen(Abteilung pAbteilung,PlanstellenDictionary pPlanstellen) {
            Node nd;
            String s;

            if (pPlanstellen.Count>0) {
                foreach(Planstelle plan in pPlanstellen.Values) {

                    s="<solidline><b>"+plan.Bezeichnung+"</b><br>"+plan.Planstellennummer;
                    nd=chartview1.Nodes.Add(s,chartview1.Nodes["A"+pAbteilung.ID],"P"+plan.ID);
                    nd.BackColor=System.Drawing.Color.Gainsboro;
                    nd.Width=200;
                    nd.ToolTipTitle="Planstellenbeschreibung:";
                    nd.ToolTip=GlobalData.personalDB.GetPlanstellenBeschreibung(plan.ID);

                    FunktionDictionary funktionen=GlobalData.personalDB.getFunktionen_for_Planstelle(plan.ID);
                    foreach(Funktion f in funktionen.Values) {
                        DataRow dr=GlobalData.personalDB.getPersonal_forFunktion_Aktuellzugewiesen(f.ID,plan.ID);
                        Personal p=null;
                        if (dr!=null) {
                            // PersonalID is read from the row through its string form and then
                            // used to load the full Personal object.
                            int ID=Convert.ToInt32(dr["PersonalID"].ToString());
                            p=GlobalData.personalDB.GetPersonal(ID);
                        }
                        
                        if (p!=null) {
                            drawPersonal(plan,p);
                        }
                    }
                }
            }            
        }

        private void drawPersonal(Planstelle pPlanstelle,Personal pPersonal) {
            Node nd;
            String s;
            
            if (pPersonal!=null) {
                // A person who holds several functions of the same position would be reached once
                // per function. For example, person 12 holding two functions of position 5 creates
                // "P5U12" the first time and is skipped the second time.
                if (chartview1.Nodes["P"+pPlanstelle.ID+"U"+pPersonal.ID]==null) {
                    System.Drawing.Image img=null;
                    if (drawImages)
                        img=getPersonalThumbnail(pPersonal);
                    String fkt="";
                    int hinz=0;
                    // Lists every function of the position, not only the one that led here, using
                    // the male or female wording.
                    if (pPlanstelle.ausgefuehrte_Funktionen.Values.Count>0) {
                        foreach (Funktion f in pPlanstelle.ausgefuehrte_Funktionen.Values) {
                            // Any value other than "MÄNNLICH" (case-insensitive), including an
                            // empty one, selects the female description.
                            if (pPersonal.Geschlecht.ToUpper().Equals("MÄNNLICH"))
                                fkt+="<br>- "+f.Funktionsbeschreibung_m;
                            else
                                fkt+="<br>- "+f.Funktionsbeschreibung_f;
                            hinz++;                            
                        }
                    }
                    // Pads the text to at least five line breaks after the personnel number; with
                    // two functions, three extra <br> are appended.
                    if (hinz<5) {
                        for(int i=0;i<5-hinz;i++) {
                            fkt+="<br>";
                        }
                    }
                    s="<b><solidline>"+pPersonal.ToString()+"</b><br><dotline>Personalnummer: "+pPersonal.Nummer+fkt;
                    nd=chartview1.Nodes.Add(s,chartview1.Nodes["P"+pPlanstelle.ID],"P"+pPlanstelle.ID+"U"+pPersonal.ID);
                    if (img!=null) {
                        // The photo is scaled to 75×100 and converted to the COM picture type the
                        // chart node expects.
                        nd.Picture=IPDH.GetIPictureDisp(img.GetThumbnailImage(75,100,null,new IntPtr()));
                        nd.PictureAlignment=ImageAlignmentEnum.exTopImageAlignment;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the row has no thumbnail data or the bytes cannot be decoded. A decode
        /// failure is reported through the GarbeRa handler instead of being thrown, so the person
        /// node is still added without a picture.
        /// </summary>
        private System.Drawing.Image getPersonalThumbnail(Personal pPersonal) {
            DataRow dr=GlobalData.personalDB.getPersonal_Datarow(pPersonal.ID);
            byte[] personalfoto=new byte[0];
            System.Drawing.Image bmp=null;
            if (dr["ThumbDaten"]!=System.DBNull.Value) {
                personalfoto=(byte[])dr["Thumbdaten"];
                // The stream is left open because Image.FromStream needs its stream for as long as
                // the image is used.
                MemoryStream ms=new System.IO.MemoryStream(personalfoto);

                try {
                    bmp=Image.FromStream(ms);
                } catch (Exception ex) {
                    GarbeRa.GarbeRa _ex=new GarbeRa.GarbeRa(ex.Message,GarbeRa.GarbeRaLevel.HuDIv_Error,ex);
					GarbeRa.GarbeRaHandler _exh=new GarbeRa.GarbeRaHandler();
					_exh.Handle(_ex);
                }
            }

            return bmp;
        }

        #region ---------- diverse Fromulareingabemethoden -------------------
        /// <summary>
        /// The exprint component prints the chart through PrintExt and opens a preview first.
        /// </summary>
        private void tsbtnPrint_Click(object sender, EventArgs e) {
            exontrol.EXPRINTLib.exprint exp=new exontrol.EXPRINTLib.exprint();
            exp.PrintExt=chartview1;
            exp.Preview();
        }

        private void schließenToolStripMenuItem_Click(object sender,EventArgs e) {
            Close();
        }

        private void tsbtnSchliessen_Click(object sender,EventArgs e) {
            Close();
        } 
        #endregion
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgChart));
            this.chartview1 = new exontrol.EXORGCHARTLib.chartview();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnDarstellung = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmPersonalfotos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmKeinePersonalfotos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnSchliessen = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartview1
            // 
            this.chartview1.Appearance = exontrol.EXORGCHARTLib.AppearanceEnum.Sunken;
            this.chartview1.BackColorNode = System.Drawing.Color.White;
            this.chartview1.ButtonsAlign = exontrol.EXORGCHARTLib.PictureDisplayEnum.MiddleLeft;
            this.chartview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartview1.ForeColorNode = System.Drawing.Color.Black;
            this.chartview1.HasButtons = exontrol.EXORGCHARTLib.ExpandButtonEnum.exNoButton;
            this.chartview1.LinkAssistantColor = System.Drawing.SystemColors.InactiveBorder;
            this.chartview1.LinkColor = System.Drawing.Color.Black;
            this.chartview1.Location = new System.Drawing.Point(0, 25);
            this.chartview1.Name = "chartview1";
            this.chartview1.PenLink = exontrol.EXORGCHARTLib.PenTypeEnum.exStrightLink;
            this.chartview1.SelColor = System.Drawing.Color.Red;
            this.chartview1.Size = new System.Drawing.Size(292, 241);
            this.chartview1.TabIndex = 0;
            this.chartview1.ZoomHeight = 1;
            this.chartview1.ZoomWidth = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchliessen,
            this.tsbtnPrint,
            this.tsbtnDarstellung});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(292, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnPrint
            // 
            this.tsbtnPrint.Image = global::EvriRo.Properties.Resources.GlobalPrint;
            this.tsbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPrint.Name = "tsbtnPrint";
            this.tsbtnPrint.Size = new System.Drawing.Size(133, 22);
            this.tsbtnPrint.Text = "Organigramm drucken";
            this.tsbtnPrint.Visible = true;
            this.tsbtnPrint.Alignment=System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnPrint.Click += new System.EventHandler(this.tsbtnPrint_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.schließenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(131, 26);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // tsbtnSchliessen
            // 
            this.tsbtnSchliessen.Image = global::EvriRo.Properties.Resources.GlobalDelete;
            this.tsbtnSchliessen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSchliessen.Name = "tsbtnSchliessen";
            this.tsbtnSchliessen.Size = new System.Drawing.Size(78, 22);
            this.tsbtnSchliessen.Text = "Schließen";
            this.tsbtnSchliessen.Click += new System.EventHandler(this.tsbtnSchliessen_Click);
            // 
            // tsbtnDarstellung
            // 
            this.tsbtnDarstellung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnDarstellung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPersonalfotos,
            this.tsmKeinePersonalfotos});
            this.tsbtnDarstellung.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDarstellung.Image")));
            this.tsbtnDarstellung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDarstellung.Name = "tsbtnDarstellung";
            this.tsbtnDarstellung.Size = new System.Drawing.Size(74, 22);
            this.tsbtnDarstellung.Text = "Darstellung";
            this.tsbtnDarstellung.Visible = false;
            // 
            // tsmPersonalfotos
            // 
            this.tsmPersonalfotos.Name = "tsmPersonalfotos";
            this.tsmPersonalfotos.Size = new System.Drawing.Size(180, 22);
            this.tsmPersonalfotos.Text = "Personalfotos";
            // 
            // tsmKeinePersonalfotos
            // 
            this.tsmKeinePersonalfotos.Name = "tsmKeinePersonalfotos";
            this.tsmKeinePersonalfotos.Size = new System.Drawing.Size(180, 22);
            this.tsmKeinePersonalfotos.Text = "Keine Personalfotos";
            // 
            // OrgChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.chartview1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "OrgChart";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.TabText = "OrgChart";
            this.Text = "OrgChart";
            this.Load += new System.EventHandler(this.OrgChart_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    
        
        /// <summary>
        /// Derives from AxHost only to reach its protected static GetIPictureDispFromPicture, which
        /// turns a System.Drawing.Image into an IPictureDisp for the COM chart control.
        /// </summary>
        internal class IPDH:System.Windows.Forms.AxHost {
            public IPDH():base("") {
            }
            public static object GetIPictureDisp(System.Drawing.Image image) {
                return System.Windows.Forms.AxHost.GetIPictureDispFromPicture(image);
            }
        }
    }
}
