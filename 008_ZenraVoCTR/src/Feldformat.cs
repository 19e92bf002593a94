/*
 * Pushes one shared data-access client and a fixed set of colors into dynamic field controls by
 * walking a WinForms control tree. Format compares each control's exact runtime type against a
 * fixed list of field types. A match gets the client and the base color, and most types also get
 * the two mandatory-field colors and a repaint request. A control that matches none of the types
 * has its child controls formatted recursively, so one call on a form reaches every nested field.
 * The client and colors are fixed at construction, so one instance formats any number of forms the
 * same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.DAL;
using ZenraVo.BLL;

namespace ZenraVo.CTR
{
    public class Feldformat
    {
        /// <summary>
        /// Base color given as ColorControl to every matched field, including the script and
        /// duration fields.
        /// </summary>
        private Color colorControl;
        /// <summary>
        /// Passed to ColorPflichtfeld2 in every branch that sets the mandatory-field colors.
        /// </summary>
        private Color colorPflichtfeldOK;
        /// <summary>
        /// Passed to ColorPflichtfeld1, so the 1/2 order of the properties is the reverse of the
        /// NichtOK/OK order of the constructor parameters.
        /// </summary>
        private Color colorPflichtfeldNichtOK;
        /// <summary>
        /// Handed to each matched field through its DAL property, so all formatted fields share
        /// this one instance.
        /// </summary>
        private DataAccessSQLClient dal;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Feldformat(DataAccessSQLClient pDAL, Color pColorControl, Color pColorPflichtfeldOK, Color pColorPflichtfeldNichtOK)
        {
            // The constructor only stores the values; nothing is applied to any control until
            // Format is called.
            this.colorControl = pColorControl;
            this.colorPflichtfeldOK = pColorPflichtfeldOK;
            this.colorPflichtfeldNichtOK = pColorPflichtfeldNichtOK;
            this.dal = pDAL;
        }
        /// <summary>
        /// Format auf Control anwenden (rekursiv)
        /// </summary>
        /// <param name="pControl"></param>
        public void Format(Control pControl)
        {
            // This uses exact type equality, not "is", so a subclass of a listed type matches no
            // branch and only its children are formatted. A null pControl throws here, outside
            // every try block, and the exception reaches the caller.
            if (pControl.GetType() == typeof(HuDatenfeldDyn))
            {
                // Each branch wraps its setup in try/catch, so a failing property setter is
                // reported and Format returns normally. The enclosing loop then still processes
                // the sibling controls.
                try
                {
                    HuDatenfeldDyn feld = (HuDatenfeldDyn)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    // Field 1 receives the "not OK" color and field 2 the "OK" color. Every branch
                    // that sets both colors uses this same pairing.
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    // Invalidate requests a repaint so the new colors are drawn.
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    // The original exception becomes the inner exception of a GarbeRa at level
                    // Error, which keeps its message.
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    // The control's name is attached under the key pControl only when it is not
                    // null.
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Abteilung>))
            {
                try
                {
                    HuDatenfeld<Abteilung> feld = (HuDatenfeld<Abteilung>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Dienstgradgruppe>))
            {
                try
                {
                    HuDatenfeld<Dienstgradgruppe> feld = (HuDatenfeld<Dienstgradgruppe>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Kostenstelle>))
            {
                try
                {
                    HuDatenfeld<Kostenstelle> feld = (HuDatenfeld<Kostenstelle>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Lehrgang>))
            {
                try
                {
                    HuDatenfeld<Lehrgang> feld = (HuDatenfeld<Lehrgang>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Nutzungsart>))
            {
                try
                {
                    HuDatenfeld<Nutzungsart> feld = (HuDatenfeld<Nutzungsart>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Qualifikation>))
            {
                try
                {
                    HuDatenfeld<Qualifikation> feld = (HuDatenfeld<Qualifikation>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Standort>))
            {
                try
                {
                    HuDatenfeld<Standort> feld = (HuDatenfeld<Standort>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeld<Warengruppe>))
            {
                try
                {
                    HuDatenfeld<Warengruppe> feld = (HuDatenfeld<Warengruppe>)pControl;
                    feld.DAL = dal;
                    feld.ColorControl = this.colorControl;
                    feld.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    feld.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    feld.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeldKontakt))
            {
                try
                {
                    // Gets the same four values and the same repaint request as the generic fields
                    // above.
                    HuDatenfeldKontakt hdf = (HuDatenfeldKontakt)pControl;
                    hdf.DAL = this.dal;
                    hdf.ColorControl = this.colorControl;
                    hdf.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    hdf.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                    hdf.Invalidate();
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeldScript))
            {
                try
                {
                    // Only the client and the base color are set here: there are no
                    // mandatory-field colors and no Invalidate call.
                    HuDatenfeldScript hdf = (HuDatenfeldScript)pControl;
                    hdf.DAL = this.dal;
                    hdf.ColorControl = this.colorControl;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.GetType() == typeof(HuDatenfeldZeitdauer))
            {
                try
                {
                    // Gets all four values like the other fields, but this branch does not call
                    // Invalidate.
                    HuDatenfeldZeitdauer hdf = (HuDatenfeldZeitdauer)pControl;
                    hdf.DAL = this.dal;
                    hdf.ColorControl = this.colorControl;
                    hdf.ColorPflichtfeld1 = this.colorPflichtfeldNichtOK;
                    hdf.ColorPflichtfeld2 = this.colorPflichtfeldOK;
                }
                catch (Exception ex)
                {
                    GarbeRa.GarbeRa ex2 = new GarbeRa.GarbeRa(ex.Message, GarbeRa.GarbeRaLevel.Error, ex);
                    if (pControl.Name != null)
                        ex2.Data.Add("pControl", pControl.Name);
                    GarbeRa.GarbeRaHandler eh = new GarbeRa.GarbeRaHandler();
                    eh.Handle(ex2);
                }
            }
            else if (pControl.Controls.Count > 0)
            {
                foreach (Control cntrl in pControl.Controls)
                {
                    // The recursion depth equals the nesting depth of the control tree, and each
                    // child is checked against the same type list.
                    this.Format(cntrl);
                }
            }
        }
    }
}
