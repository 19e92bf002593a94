/*
 * Shows a series of WizardPage controls in one form, one at a time, in a panel that fills the form
 * above a row of buttons. Pages added through Pages get a reference back to the sheet, and each
 * page is moved into the panel the first time it is activated. Back, Next and Finish first call
 * the active page's handler. The handler can cancel, name another page through NewPage, or switch
 * pages itself, in which case the sheet does nothing more. Every page that is actually shown is
 * recorded in Seitenverlauf. OnLoad sizes the form and shows the first page, and WizardClosed is
 * raised once the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HuDIvWizard
{
    /// <summary>
    /// The wizard form: shows one of its Pages at a time above the Back, Next, Finish and Cancel
    /// buttons. Next goes to the page after the active one (or to WizardPageEventArgs.NewPage),
    /// Back to the one before it; after the last page Next ends the wizard like Finish.
    /// Finish closes with DialogResult.OK, Cancel with DialogResult.Cancel.
    /// </summary>
    public class WizardSheet : Form
    {
        public delegate void WizardClosedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised from OnClosed, after the base Closed handlers have run.
        /// </summary>
        public event WizardClosedEventHandler WizardClosed;

        /// <summary>
        /// A WizardPageCollection, so every insert and remove keeps the page's sheet reference and
        /// activePage consistent.
        /// </summary>
        private readonly WizardPageCollection pages;
        private readonly List<int> seitenverlauf = new List<int>();
        /// <summary>
        /// Stays null until a SetActivePage call gets through, and is reset to null when the active
        /// page is removed from Pages; while it is null, Back and Next do nothing.
        /// </summary>
        private WizardPage activePage;
        private readonly Panel pagePanel = new Panel();
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
        private readonly Button backButton = new Button();
        private readonly Button nextButton = new Button();
        private readonly Button finishButton = new Button();
        private readonly Button cancelButton = new Button();

        public WizardSheet()
        {
            pages = new WizardPageCollection(this);

            pagePanel.Dock = DockStyle.Fill;
            buttonPanel.Dock = DockStyle.Bottom;
            // The same 46 pixels are added to the largest page height in OnLoad to get the client
            // height.
            buttonPanel.Height = 46;
            // Right-to-left flow puts the first added button at the right edge, so the loop below
            // shows, from left to right: Back, Next, Finish, Cancel.
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Padding = new Padding(8, 10, 8, 0);
            // Draws a separator line along the top edge of the button row.
            buttonPanel.Paint += delegate(object s, PaintEventArgs e) { e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, buttonPanel.Width, 0); };
            foreach (Button b in new Button[] { cancelButton, finishButton, nextButton, backButton })
            {
                b.Size = new Size(90, 24);
                buttonPanel.Controls.Add(b);
            }
            backButton.Text = "< Zurück";
            nextButton.Text = "Weiter >";
            finishButton.Text = "Fertig stellen";
            cancelButton.Text = "Abbrechen";
            backButton.Click += delegate { PressBack(); };
            nextButton.Click += delegate { PressNext(); };
            finishButton.Click += delegate { PressFinish(); };
            // Cancel closes straight away, without calling any page handler.
            cancelButton.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
            CancelButton = cancelButton;
            // The button panel is added last, so it is docked first and takes the bottom strip;
            // the page panel then fills what remains.
            Controls.Add(pagePanel);
            Controls.Add(buttonPanel);
            // All three page buttons start disabled until a page calls SetWizardButtons;
            // AcceptButton becomes nextButton.
            SetWizardButtons(WizardButtons.Empty);
        }

        /// <summary>
        /// Callers see a plain Collection, but the instance is the subclass, so Add and Remove run
        /// its overrides.
        /// </summary>
        public Collection<WizardPage> Pages
        {
            get { return pages; }
        }

        /// <summary>
        /// The indexes of the pages in the order they were shown; going back to a page drops the
        /// pages shown after it.
        /// </summary>
        public List<int> Seitenverlauf
        {
            get { return seitenverlauf; }
        }

        public int GetActiveIndex()
        {
            // Returns -1 while no page is active.
            return pages.IndexOf(activePage);
        }

        public void SetActivePage(int index)
        {
            // An index out of range is ignored; for example, Back on page 0 asks for -1 and
            // nothing changes.
            if (index < 0 || index >= pages.Count) return;
            SetActivePage(pages[index]);
        }

        public void SetActivePage(string pageName)
        {
            // Only the first page whose Name matches is activated; if no page matches, nothing
            // happens.
            foreach (WizardPage page in pages)
            {
                if (page.Name == pageName)
                {
                    SetActivePage(page);
                    return;
                }
            }
        }

        /// <summary>
        /// Raises SetActive on the page (Cancel keeps the current page) and shows it, unless the
        /// handler has already switched to another page itself.
        /// </summary>
        public void SetActivePage(WizardPage page)
        {
            int index = pages.IndexOf(page);
            // A page that is not in Pages is ignored.
            if (index < 0) return;
            // On its first activation the page is added hidden and set to fill the panel, so it
            // does not flash before the handler has run.
            if (page.Parent != pagePanel)
            {
                page.Visible = false;
                page.Dock = DockStyle.Fill;
                pagePanel.Controls.Add(page);
            }
            // If OnSetActive switches to another page through a nested call, activePage differs
            // from before, and this outer call must not override that switch.
            WizardPage before = activePage;
            CancelEventArgs e = new CancelEventArgs();
            page.OnSetActive(e);
            if (e.Cancel || activePage != before) return;

            activePage = page;
            page.Visible = true;
            // Every other page in the panel is hidden, so only one page is visible.
            foreach (Control c in pagePanel.Controls)
                if (c != page) c.Visible = false;
            // Example: the history is [0,1,3]. Showing index 1 trims it to [0,1]; showing index 4
            // instead appends, giving [0,1,3,4]. Showing the last entry again removes nothing.
            int pos = seitenverlauf.IndexOf(index);
            if (pos >= 0)
                seitenverlauf.RemoveRange(pos + 1, seitenverlauf.Count - pos - 1);
            else
                seitenverlauf.Add(index);
        }

        public void SetWizardButtons(WizardButtons buttons)
        {
            // Each button is enabled only when its flag is set in buttons.
            backButton.Enabled = (buttons & WizardButtons.Back) != 0;
            nextButton.Enabled = (buttons & WizardButtons.Next) != 0;
            finishButton.Enabled = (buttons & WizardButtons.Finish) != 0;
            // Enter presses Finish while Finish is enabled, and Next otherwise.
            AcceptButton = finishButton.Enabled ? finishButton : nextButton;
        }

        private void PressNext()
        {
            if (activePage == null) return;
            WizardPage before = activePage;
            // The index is taken before the page handler runs, so the step to the next page starts
            // from the page the user was on.
            int index = GetActiveIndex();
            WizardPageEventArgs e = new WizardPageEventArgs();
            before.OnWizardNext(e);
            if (e.Cancel || activePage != before) return;
            // NewPage takes precedence over the order of Pages; a NewPage that is not in Pages
            // leaves everything unchanged.
            if (e.NewPage != null)
                SetActivePage(e.NewPage);
            else if (index + 1 < pages.Count)
                SetActivePage(index + 1);
            else
                PressFinish();
        }

        private void PressBack()
        {
            if (activePage == null) return;
            WizardPage before = activePage;
            int index = GetActiveIndex();
            WizardPageEventArgs e = new WizardPageEventArgs();
            before.OnWizardBack(e);
            if (e.Cancel || activePage != before) return;
            if (e.NewPage != null)
                SetActivePage(e.NewPage);
            else
                SetActivePage(index - 1);
        }

        private void PressFinish()
        {
            // With no active page, Finish closes with OK and no page is asked first.
            if (activePage != null)
            {
                CancelEventArgs e = new CancelEventArgs();
                activePage.OnWizardFinish(e);
                if (e.Cancel) return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Sizes the form to the largest page and shows the first one.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Example: pages of 400x300 and 350x320 give 400x320, so the client area becomes
            // 400x366. With no pages the size stays empty and the form keeps its own size.
            Size largest = Size.Empty;
            foreach (WizardPage page in pages)
                largest = new Size(Math.Max(largest.Width, page.Width), Math.Max(largest.Height, page.Height));
            if (!largest.IsEmpty)
                ClientSize = new Size(largest.Width, largest.Height + buttonPanel.Height);
            // A page that a caller activated before the form loaded stays active.
            if (activePage == null && pages.Count > 0)
                SetActivePage(0);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Subscribers run after the form has closed, when DialogResult already holds OK or
            // Cancel.
            if (WizardClosed != null) WizardClosed(this, e);
        }

        private class WizardPageCollection : Collection<WizardPage>
        {
            private readonly WizardSheet sheet;

            public WizardPageCollection(WizardSheet sheet)
            {
                this.sheet = sheet;
            }

            protected override void InsertItem(int index, WizardPage item)
            {
                // Sets the page's sheet reference before the page is stored.
                item.wizard = sheet;
                base.InsertItem(index, item);
            }

            protected override void RemoveItem(int index)
            {
                WizardPage page = this[index];
                // Removing the active page leaves no page active; the page is also taken out of
                // the panel and loses its sheet reference.
                if (page == sheet.activePage) sheet.activePage = null;
                sheet.pagePanel.Controls.Remove(page);
                page.wizard = null;
                base.RemoveItem(index);
            }
        }
    }
}
