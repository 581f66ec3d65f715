/*
 * Shows one measurement read-only, with its properties in the left pane of a split view and its
 * chart in the right, both fed from the Item property.
 */
using System.Windows.Forms;

using Miritra.Zaltanex.TRI_KA_2.Resources;
using Miritra.Zaltanex.TRI_KA_2.Components;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;

namespace Miritra.Zaltanex.TRI_KA_2.Forms
{
    partial class dlgMeasurementItem : Form
    {
        public dlgMeasurementItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mono validates every control when the dialog closes, the disabled ones of the read-only
        /// panel too, and so writes their values back into the measurement; nothing is edited
        /// here, so there is nothing to validate.
        /// </summary>
        public override bool ValidateChildren()
        {
            return true;
        }

        /// <summary>
        /// Setting a different item retitles the window from its Text, passes it to both controls
        /// and turns editing off; assigning the same reference again does nothing. A new value must
        /// not be null, since its Text is read first.
        /// </summary>
        internal MeasurementItem Item
        {
            get { return ctrMeasurmentItem1.Item; }
            set {
            if (ctrMeasurmentItem1.Item != value)
            {
                this.Text = string.Format(Strings.ItemPropertiesTitle, value.Text);
                ctrMeasurmentItem1.Item = value;
                ctrMeasurmentItem1.EditEnabled = false;
                ctrChart1.Item = value;
            }
            }
        }
    }
}
