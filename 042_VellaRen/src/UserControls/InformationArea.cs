/*
 * Passes the booking context into child controls. The setters write the type name and last item
 * into labels and location, cost centre and department into ParameterChoice, and SetMaskenFelder
 * lets an AdditionalParamsBuilder fill the flow panel. In the other direction, a parameter picked
 * in ParameterChoice goes to the controller's SetMainParameter together with its type. Picks made
 * before SetController has been called are dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenraVo.BLL;
using ZenraVo.BLL.Bestandsveraenderung;

namespace VellaRen.UserControls
{
    /// <summary>
    /// Right panel of OverviewMain: the chosen consumption type, the location / cost centre /
    /// department of the booking (ParameterChoice), the buttons of the type's extra fields and the
    /// item booked last.
    /// </summary>
    public class InformationArea : UserControl
    {
        private Controllers.IVerbrauchsbuchungController _controller;

        private Label lblModelName;
        private ParameterChoice parameterChoice;
        private FlowLayoutPanel flowLayoutPanelParameter;
        private Label lblInventar;

        public InformationArea()
        {
            lblModelName = new Label();
            parameterChoice = new ParameterChoice();
            flowLayoutPanelParameter = new FlowLayoutPanel();
            lblInventar = new Label();
            SuspendLayout();

            lblModelName.Dock = DockStyle.Top;
            lblModelName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lblModelName.Height = 22;
            lblModelName.Name = "lblModelName";

            parameterChoice.Dock = DockStyle.Top;
            parameterChoice.Name = "parameterChoice";
            parameterChoice.OnParameterSelected += new ParameterChoice.ParameterSelectedDelegate(parameterChoice_OnParameterSelected);

            // AutoScroll lets a long row of extra-field buttons scroll instead of being clipped.
            flowLayoutPanelParameter.AutoScroll = true;
            flowLayoutPanelParameter.Dock = DockStyle.Fill;
            flowLayoutPanelParameter.Name = "flowLayoutPanelParameter";

            lblInventar.Dock = DockStyle.Bottom;
            lblInventar.Height = 22;
            lblInventar.Name = "lblInventar";

            // Docking runs in reverse order of this collection, so lblModelName goes on top with
            // parameterChoice below it, lblInventar at the bottom, and the flow panel in the space
            // left over.
            Controls.Add(flowLayoutPanelParameter);
            Controls.Add(lblInventar);
            Controls.Add(parameterChoice);
            Controls.Add(lblModelName);
            Name = "InformationArea";
            Size = new Size(534, 276);
            ResumeLayout(false);
        }

        public void SetController(Controllers.IVerbrauchsbuchungController controller)
        {
            _controller = controller;
        }

        public void SetModelName(string name)
        {
            lblModelName.Text = name;
        }

        /// <summary>
        /// One button for each extra field of the consumption type (mapped fields left out unless
        /// ShowMappings is set).
        /// </summary>
        public void SetMaskenFelder(AdditionalParamsBuilder builder, Verbrauchsart verbrauchsart)
        {
            builder.BuildControl(flowLayoutPanelParameter, false, verbrauchsart);
        }

        /// <summary>
        /// Takes a plain object and hands it unchanged to ParameterChoice.Standort.
        /// </summary>
        public void SetStandort(object standort)
        {
            parameterChoice.Standort = standort;
        }

        public void SetKostenstelle(Kostenstelle kostenstelle)
        {
            parameterChoice.Kostenstelle = kostenstelle;
        }

        public void SetAbteilung(Abteilung abteilung)
        {
            parameterChoice.Abteilung = abteilung;
        }

        public void SetInventar(Inventar inventar)
        {
            // A null item clears the label instead of throwing.
            lblInventar.Text = inventar != null ? inventar.Bezeichnung : string.Empty;
        }

        private void parameterChoice_OnParameterSelected(object sender, ParameterSelectedEventArgs pse)
        {
            if (_controller != null)
                _controller.SetMainParameter(pse.Parameter, pse.Type);
        }
    }
}
