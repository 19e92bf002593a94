/*
 * Turns a start number and a count into a run of consecutive inventory numbers, shows for each one
 * whether it is free, and passes the list to the Stammdaten page at index 2. setInventarnummer
 * first does a dry run of the increments to catch parse errors, then rebuilds the run from the
 * start, checking each number with existsInventarnummer. A parse error disables Next. Numbers that
 * are already taken only show a hint and do not block Next.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZenraVo.BLL;

namespace ZenraVo.Forms.InventarMassenerfassung.Wizard
{
    public partial class Inventarnummern : HuDIvWizard.InternalWizardPage
    {
        /// <summary>
        /// Working value during generation. Each step overwrites it, so it ends at the last number
        /// produced.
        /// </summary>
        private string _Inventarnummer = null;
        private int _Anzahl = -1;
        /// <summary>
        /// False when any generated number is already taken. It only controls whether lblHinweis is
        /// visible.
        /// </summary>
        private bool bInventarnummernOK = false;
        private List<string> _lstInventarnummern = new List<string>();
        /// <summary>
        /// False when the dry run threw. This flag alone decides whether Next is enabled.
        /// </summary>
        private bool bOKInventarnummern = true;

        private InventarDB idb = null;

        public Inventarnummern()
        {
            InitializeComponent();

            GlobalData.Feldformat.Format(this);

            this.idb = new InventarDB(GlobalData.DB.DAL, GlobalData.UserRights);
        }

        /// <summary>
        /// Resets the list, the display and the flags before each run, so it can be called again
        /// with new input.
        /// </summary>
        public void setInventarnummer(string Inventarnummer, int Anzahl)
        {
            this.lvInventarnummern.Items.Clear();
            this._lstInventarnummern.Clear();
            this._Inventarnummer = Inventarnummer;
            this._Anzahl = Anzahl;
            this.bOKInventarnummern = true;
            try
            {
                // This is a dry run of the same increment, used only to catch parse errors first.
                // If there is no numeric part, a non-digit after the letters, or the number passes
                // int.MaxValue, the page shows the error and Next stays disabled. A single start
                // number is tried once as well when it is taken, since saving then counts it up.
                for (int i = 0; i < _Anzahl - 1 || (i == 0 && idb.existsInventarnummer(Inventarnummer)); i++)
                {
                    string strPattern = @"^[a-zA-Z]+";

                    string letters = Regex.Match(_Inventarnummer, strPattern).Value;
                    string numbers = Regex.Replace(_Inventarnummer, strPattern, "");

                    int number = int.Parse(numbers) + 1;

                    int stellen = numbers.Length;
                    stellen = number / Math.Pow(10, stellen) == 1 ? stellen + 1 : stellen;

                    string i_nummer = letters + (int.Parse(numbers) + 1).ToString("D" + stellen);
                    _Inventarnummer = i_nummer;

                }
            }
            catch (Exception ex)
            {
                // For example, "12AB" has no leading letters, so int.Parse receives "12AB", throws
                // FormatException, and the message is shown in red.
                this.bOKInventarnummern = false;

                ListViewItem item = new ListViewItem();
                item.Text = "Abbruch beim Erstellen der Inventarnummern: " + ex.Message; ;
                item.ForeColor = Color.Red;
                this.lvInventarnummern.Items.Add(item);
            }
            if (bOKInventarnummern)
            {
                this.bInventarnummernOK = true;

                // The dry run advanced _Inventarnummer, so it is reset to the start value before
                // the real list is built.
                _Inventarnummer = Inventarnummer;
                this._lstInventarnummern.Add(_Inventarnummer);
                if (idb.existsInventarnummer(_Inventarnummer))
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = "Hinweis: Die Inventarnummer " + _Inventarnummer.ToString() + " ist bereits vergeben!";
                    item.ForeColor = Color.DarkGoldenrod;
                    this.lvInventarnummern.Items.Add(item);

                    this.bInventarnummernOK = false;
                }
                else
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = "Die Inventarnummer " + _Inventarnummer.ToString() + " kann erstellt werden!";
                    item.ForeColor = Color.Green;
                    this.lvInventarnummern.Items.Add(item);
                }

                // Produces Anzahl-1 further numbers, so an Anzahl of 1 or less gives only the
                // start number. For "INV0098" with Anzahl 3: "0098" has 4 digits, 99/10000 is not
                // 1, and D4 gives INV0099, then INV0100.
                for (int i = 0; i < _Anzahl - 1; i++)
                {
                    string strPattern = @"^[a-zA-Z]+";

                    string letters = Regex.Match(_Inventarnummer, strPattern).Value;
                    string numbers = Regex.Replace(_Inventarnummer, strPattern, "");

                    int number = int.Parse(numbers);

                    int stellen = numbers.Length;
                    // The digit count grows when the next number reaches the next power of ten.
                    // For "INV99", 100/100 = 1, so stellen becomes 3 and the result is INV100.
                    stellen = (number + 1) / Math.Pow(10, stellen) == 1 ? stellen + 1 : stellen;

                    string i_nummer = letters + (number + 1).ToString("D" + stellen);
                    _Inventarnummer = i_nummer;
                    this._lstInventarnummern.Add(_Inventarnummer);
                    if (idb.existsInventarnummer(_Inventarnummer))
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = "Hinweis: Die Inventarnummer " + _Inventarnummer.ToString() + " ist bereits vergeben!";
                        item.ForeColor = Color.DarkGoldenrod;
                        this.lvInventarnummern.Items.Add(item);

                        this.bInventarnummernOK = false;
                    }
                    else
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = "Die Inventarnummer " + _Inventarnummer.ToString() + " kann erstellt werden!";
                        item.ForeColor = Color.Green;
                        this.lvInventarnummern.Items.Add(item);
                    }
                }
                // The hint label appears when at least one number in the run is already taken.
                if (!bInventarnummernOK)
                {
                    this.lblHinweis.Visible = true;
                }
                else
                {
                    this.lblHinweis.Visible = false;
                }
            }

        }

        private void StandortAnlegen_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Depends only on whether parsing worked. Taken numbers still allow Next.
            if (bOKInventarnummern)
            {
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Back | HuDIvWizard.WizardButtons.Next);
            }
            else
            {
                this.SetWizardButtons(HuDIvWizard.WizardButtons.Back);
            }
        }

        private void StandortAnlegen_WizardBack(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            // Jumps directly to the first page, skipping any pages in between.
            this.GetWizard().SetActivePage(0);
            e.Cancel = true;
        }

        private void StandortAnlegen_WizardNext(object sender, HuDIvWizard.WizardPageEventArgs e)
        {
            MassenerfassungWiz wiz = (MassenerfassungWiz)this.GetWizard();
            Stammdaten pg = (Stammdaten)wiz.Pages[2];

            // Passes the list by reference. A later setInventarnummer call clears and refills this
            // same instance, which the Stammdaten page also holds.
            pg.Inventarnummern = this._lstInventarnummern;

            this.GetWizard().SetActivePage(pg);
        }
    }
}
