using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.DAL;

namespace HuDREPORTS.Parametereingabe
{
    /// <summary>
    /// One parameter of a report: its name, its default value and, if it is taken from an object
    /// value, the field definition.
    /// </summary>
    public class Berichtsparameter
    {
        public string Name;
        public string Default;
        public int? FelddefinitionsID;
    }
}

namespace HuDREPORTS
{
    /// <summary>
    /// Asks for the values of a report's parameters, one text box each, preset with the given
    /// value or the parameter's default. Parameter holds the entered values after OK.
    /// </summary>
    public class ParameterEingabe : Form
    {
        private readonly Hashtable parameter = new Hashtable();

        public ParameterEingabe(DataAccessSQLClient pDal, Parametereingabe.Berichtsparameter[] pParameter, Hashtable pPredefinedParams)
        {
            Text = "Parameter";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.Padding = new Padding(8);
            table.AutoSize = true;
            foreach (Parametereingabe.Berichtsparameter p in pParameter)
            {
                TextBox box = new TextBox();
                box.Width = 200;
                box.Text = pPredefinedParams != null && pPredefinedParams.ContainsKey(p.Name) ? Convert.ToString(pPredefinedParams[p.Name]) : p.Default;
                box.TextChanged += delegate { parameter[p.Name] = box.Text; };
                parameter[p.Name] = box.Text;
                Label label = new Label();
                label.Text = p.Name;
                label.AutoSize = true;
                label.Anchor = AnchorStyles.Left;
                table.Controls.Add(label);
                table.Controls.Add(box);
            }
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Text = "Abbrechen";
            cancel.DialogResult = DialogResult.Cancel;
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Parameter name to entered value.
        /// </summary>
        public Hashtable Parameter
        {
            get { return parameter; }
        }
    }
}
