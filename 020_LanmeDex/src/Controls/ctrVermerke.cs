using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanmeDex.Controls
{
    /// <summary>
    /// Check list of the notes (Vermerke) a company offers for the back of the service ID card. Each
    /// note is a List&lt;string&gt; of text lines (Firmen.xml); placeholders such as "#dtBestallung#"
    /// in them are filled from Platzhalter, both in the list and in VermerkeAusgewaehlt.
    /// CheckedChanged tells that the choice changed.
    /// </summary>
    public class ctrVermerke : UserControl
    {
        public event EventHandler CheckedChanged;

        private ArrayList vermerke;
        private Dictionary<string, string> platzhalter;
        private bool imSetzen;

        public ctrVermerke(ArrayList pVermerke, Dictionary<string, string> pPlatzhalter)
        {
            this.AutoScroll = true;
            this.platzhalter = pPlatzhalter;
            this.Vermerke = pVermerke;
        }

        /// <summary>
        /// Replaces the offered notes; none is ticked afterwards.
        /// </summary>
        public ArrayList Vermerke
        {
            get { return this.vermerke; }
            set
            {
                this.vermerke = value;
                this.SuspendLayout();
                this.Controls.Clear();
                if (value != null)
                {
                    // Docked to the top in reverse, so the first note stands at the top.
                    for (int i = value.Count - 1; i >= 0; i--)
                    {
                        CheckBox cb = new CheckBox();
                        cb.Tag = value[i];
                        cb.Dock = DockStyle.Top;
                        cb.AutoSize = true;
                        cb.CheckedChanged += new EventHandler(this.cb_CheckedChanged);
                        this.Controls.Add(cb);
                    }
                }
                this.refreshTexte();
                this.ResumeLayout();
            }
        }

        public Dictionary<string, string> Platzhalter
        {
            get { return this.platzhalter; }
            set
            {
                this.platzhalter = value;
                this.refreshTexte();
            }
        }

        /// <summary>
        /// The ticked notes in list order, each a List&lt;string&gt; of lines with the placeholders
        /// filled.
        /// </summary>
        public ArrayList VermerkeAusgewaehlt
        {
            get
            {
                ArrayList list = new ArrayList();
                for (int i = this.Controls.Count - 1; i >= 0; i--)
                {
                    CheckBox cb = (CheckBox)this.Controls[i];
                    if (cb.Checked)
                    {
                        list.Add(this.ausfuellen((List<string>)cb.Tag));
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Ticks the default notes for a law enforcement officer (Vollzugsbeamter): those that name
        /// the appointment date (#dtBestallung#); for anyone else no note is ticked.
        /// </summary>
        public void SetDefault(bool pVollzugsbeamter)
        {
            this.imSetzen = true;
            foreach (CheckBox cb in this.Controls)
            {
                bool bestallung = false;
                foreach (string zeile in (List<string>)cb.Tag)
                {
                    if (zeile.Contains("#dtBestallung#"))
                    {
                        bestallung = true;
                    }
                }
                cb.Checked = pVollzugsbeamter && bestallung;
            }
            this.imSetzen = false;
            this.OnCheckedChanged();
        }

        private List<string> ausfuellen(List<string> pZeilen)
        {
            List<string> zeilen = new List<string>();
            foreach (string zeile in pZeilen)
            {
                string text = zeile;
                if (this.platzhalter != null)
                {
                    foreach (KeyValuePair<string, string> p in this.platzhalter)
                    {
                        text = text.Replace(p.Key, p.Value);
                    }
                }
                zeilen.Add(text);
            }
            return zeilen;
        }

        private void refreshTexte()
        {
            foreach (CheckBox cb in this.Controls)
            {
                cb.Text = string.Join(" ", this.ausfuellen((List<string>)cb.Tag).ToArray());
            }
        }

        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.imSetzen)
            {
                this.OnCheckedChanged();
            }
        }

        private void OnCheckedChanged()
        {
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, EventArgs.Empty);
            }
        }
    }
}
