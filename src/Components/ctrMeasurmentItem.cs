/*
 * Shows one measurement item and lets its text and numeric fields be edited. Setting Item binds
 * the caption, place and remark text boxes and the three numeric editors to the item, and fills
 * read-only labels with formatted times, device readings, cable-loss data and raw values. STC and
 * ideal labels are bound only when the parent StringItem has a module and both the parent and the
 * item have ShowSTC set; otherwise they show Strings.NA. EditEnabled enables or disables every
 * TextBox and NumericUpDown through a breadth-first walk of the control tree. The Item setter
 * reads editEnabled, so the two properties can be set in either order.
 */
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;
using Miritra.Zaltanex.TRI_KA_2.Resources;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    internal partial class ctrMeasurmentItem : UserControl
    {
        #region Properties

        /// <summary>
        /// Backing field for Item. EditEnabled also reads it to keep editors for NaN readings
        /// disabled.
        /// </summary>
        MeasurementItem item;

        /// <summary>
        /// Set/Get the datasource
        /// </summary>
        public MeasurementItem Item
        {
            set
            {
                item = value;
                #region Base Data
                // A null value only replaces the field. The controls keep their previous text and
                // bindings.
                if (item != null)
                {
                    #region INIT
                    // WinForms throws if two bindings target the same property, and this setter
                    // can run again with another item, so each Add is preceded by Clear.
                    edtCaption.DataBindings.Clear();
                    edtCaption.DataBindings.Add("Text", item, "Text");

                    lblCapturedStart.Text = item.CapturedStart.ToString();
                    lblCapturedEnd.Text = item.CapturedEnd.ToString();
                    #endregion

                    #region Temperature
                    // NumericUpDown holds a decimal, and NaN cannot be converted to one. A NaN
                    // reading therefore leaves the editor unbound and disabled instead of bound;
                    // a valid one enables it only while editing is enabled.
                    // The editor accepts -273 to 9999 with one decimal place.
                    edtTemperature.DataBindings.Clear();
                    if (!double.IsNaN(item.Temperature))
                    {
                        edtTemperature.DataBindings.Add("Value", item, "Temperature");
                        edtTemperature.Enabled = editEnabled;
                    }
                    else
                    {
                        edtTemperature.Enabled = false;
                    }
                    // The device reading is formatted text and is shown even when the editable
                    // value is NaN. For example, 25.04 gives "25.0 °C".
                    lblTemperatureDevice.Text = string.Format("{0:F1} °C", item.TemperatureDevice);
                    #endregion

                    #region Irradiation
                    // Same NaN rule as temperature. This editor has no decimal places and its
                    // minimum is left at the default of 0, so it takes whole values from 0 to
                    // 9999. A device reading of 812.6 shows as "813 W/m²".
                    edtIrradiation.DataBindings.Clear();
                    if (!double.IsNaN(item.Irradiation))
                    {
                        edtIrradiation.DataBindings.Add("Value", item, "Irradiation");
                        edtIrradiation.Enabled = editEnabled;
                    }
                    else
                    {
                        edtIrradiation.Enabled = false;
                    }
                    lblIrradiationDevice.Text = string.Format("{0:F0} W/m²", item.IrradiationDevice);
                    #endregion

                    #region Inclination
                    // The editor accepts whole values from 0 to 359.
                    edtInclination.DataBindings.Clear();
                    if (!double.IsNaN(item.Inclination))
                    {
                        edtInclination.DataBindings.Add("Value", item, "Inclination");
                        edtInclination.Enabled = editEnabled;
                    }
                    else
                    {
                        edtInclination.Enabled = false;
                    }
                    lblInclinationDevice.Text = string.Format("{0:F0} °", item.InclinationDevice);
                    #endregion

                    #region CableLoss
                    if (item.CableLossOn)
                    {
                        // For example, a=12.5, b=10, A=4 and ρ=0.0175 give "a=12.5 m; b=10.0 m;
                        // A=4.00 mm²; ρ=0.0175 Ωmm²/m".
                        lblCableLoss.Text = string.Format(
                            "a={0:F1} m; b={1:F1} m; A={2:F2} mm²; ρ={3:F4} Ωmm²/m",
                            item.CableLossLengthA, item.CableLossLengthB,
                            item.CableLossSize, item.CableLossResistivity);
                    }
                    else
                    {
                        lblCableLoss.Text = Strings.NA;
                    }
                    #endregion

                    #region RAW
                    // Raw values are written once as text, not bound, so they only change when
                    // Item is set again. For example, a fill factor of 0.7634 shows as "0.76".
                    lblIscRaw.Text = string.Format("{0:G} A", MathHelpers.Round(item.Isc));
                    lblUocRaw.Text = string.Format("{0:G} V", MathHelpers.Round(item.Uoc));
                    lblImppRaw.Text = string.Format("{0:G} A", MathHelpers.Round(item.Impp));
                    lblUmppRaw.Text = string.Format("{0:G} V", MathHelpers.Round(item.Umpp));
                    lblPRaw.Text = string.Format("{0:G} W", MathHelpers.Round(item.Power));
                    lblFFRaw.Text = string.Format("{0:F2}", item.FillFactor);
                    #endregion

                    // The cast gives null when the parent is not a StringItem. That case, or a
                    // failure of any of the three other conditions, takes the NA branch.
                    var si = item.Parent as StringItem;
                    if (si != null && si.Module != null
                        && si.ShowSTC && item.ShowSTC)
                    {
                        #region STC
                        lblIscSTC.DataBindings.Clear();
                        // These labels read preformatted string properties of the item through
                        // bindings rather than taking a one-off copy.
                        lblIscSTC.DataBindings.Add("Text", item, "Isc_STC_str");
                        lblUocSTC.DataBindings.Clear();
                        lblUocSTC.DataBindings.Add("Text", item, "Uoc_STC_str");
                        lblImppSTC.DataBindings.Clear();
                        lblImppSTC.DataBindings.Add("Text", item, "Impp_STC_str");
                        lblUmppSTC.DataBindings.Clear();
                        lblUmppSTC.DataBindings.Add("Text", item, "Umpp_STC_str");
                        lblPSTC.DataBindings.Clear();
                        lblPSTC.DataBindings.Add("Text", item, "Power_STC_str");
                        lblFFSTC.DataBindings.Clear();
                        lblFFSTC.DataBindings.Add("Text", item, "FillFactor_STC_str");
                        #endregion

                        #region Ideals
                        lblISCIdeal.DataBindings.Clear();
                        // Ideal values come from the parent string, not from the item, so every
                        // item under the same string shows the same ideals. The power ideal is
                        // bound to ModuleTP_str.
                        lblISCIdeal.DataBindings.Add("Text", si, "IscIdeal_str");
                        lblUocIdeal.DataBindings.Clear();
                        lblUocIdeal.DataBindings.Add("Text", si, "UocIdeal_str");
                        lblImppIdeal.DataBindings.Clear();
                        lblImppIdeal.DataBindings.Add("Text", si, "ImppIdeal_str");
                        lblUmppIdeal.DataBindings.Clear();
                        lblUmppIdeal.DataBindings.Add("Text", si, "UmppIdeal_str");
                        lblPIdeal.DataBindings.Clear();
                        lblPIdeal.DataBindings.Add("Text", si, "ModuleTP_str");
                        lblFFIdeal.DataBindings.Clear();
                        lblFFIdeal.DataBindings.Add("Text", si, "FFIdeal_str");
                        #endregion
                    }
                    else
                    {
                        // These labels get fixed text instead of a binding; a previous item's
                        // bindings are removed first.
                        foreach (Label label in new[] { lblIscSTC, lblUocSTC, lblImppSTC, lblUmppSTC, lblPSTC, lblFFSTC, lblISCIdeal, lblUocIdeal, lblImppIdeal, lblUmppIdeal, lblPIdeal, lblFFIdeal })
                        {
                            label.DataBindings.Clear();
                        }
                        lblIscSTC.Text = Strings.NA;
                        lblUocSTC.Text = Strings.NA;
                        lblImppSTC.Text = Strings.NA;
                        lblUmppSTC.Text = Strings.NA;
                        lblPSTC.Text = Strings.NA;
                        lblFFSTC.Text = Strings.NA;

                        lblISCIdeal.Text = Strings.NA;
                        lblUocIdeal.Text = Strings.NA;
                        lblImppIdeal.Text = Strings.NA;
                        lblUmppIdeal.Text = Strings.NA;
                        lblPIdeal.Text = Strings.NA;
                        lblFFIdeal.Text = Strings.NA;
                    }

                    #region Devices
                    // The serial number and firmware are joined as "serial, Firmware: version".
                    lblTRIKA.Text = string.Format("{0}, Firmware: {1}", item.TRIKASN, item.TRIKAFW);
                    lblTRISEN.Text = string.Format("{0}, Firmware: {1}", item.TRISENSN, item.TRISENFW);

                    edtTRIKAPlace.DataBindings.Clear();
                    // Text bindings use the default update mode, so edits are written back to the
                    // item when the text box validates.
                    edtTRIKAPlace.DataBindings.Add("Text", item, "TRIKAPlace");
                    edtTRISENPlace.DataBindings.Clear();
                    edtTRISENPlace.DataBindings.Add("Text", item, "TRISENPlace");

                    edtRemark.DataBindings.Clear();
                    edtRemark.DataBindings.Add("Text", item, "Remark");
                    #endregion
                }
                #endregion
            }
            get
            {
                return item;
            }
        }

        /// <summary>
        /// Starts as true, so editors bound by the first Item assignment are enabled unless
        /// EditEnabled was set to false before.
        /// </summary>
        private bool editEnabled = true;

        /// <summary>
        /// Set/Get User control enabled
        /// </summary>
        public bool EditEnabled
        {
            get { return editEnabled; }
            set
            {
                // Setting the current value does nothing, including skipping the NaN check below.
                if (editEnabled != value)
                {
                    editEnabled = value;
                    if (value)
                    {
                        // Every editor is enabled first, then the three numeric editors are
                        // checked again below. Reversing the order would re-enable editors for NaN
                        // readings.
                        ActionAll<TextBox>(this, Enable);
                        ActionAll<NumericUpDown>(this, Enable);
                        // An editor left unbound for a NaN reading stays disabled.
                        if (item != null)
                        {
                            edtTemperature.Enabled = !double.IsNaN(item.Temperature);
                            edtIrradiation.Enabled = !double.IsNaN(item.Irradiation);
                            edtInclination.Enabled = !double.IsNaN(item.Inclination);
                        }
                    }
                    else
                    {
                        // Disabling applies to every editor, bound or not. Labels and the picture
                        // box are not affected.
                        ActionAll<TextBox>(this, Disable);
                        ActionAll<NumericUpDown>(this, Disable);
                    }
                }
            }
        }
        #endregion

        #region Constructors
        public ctrMeasurmentItem()
        {
            InitializeComponent();

            // This is set after InitializeComponent, so it replaces any image the resources
            // applied to pbIcon.
            pbIcon.Image = Zaltanex.TRI_KA_2.Resources.Images.sun_64;
        }

        /// <summary>
        /// Walks the tree breadth-first from root, including root itself, and calls action on each
        /// control of type T at any depth. For example: this control, then its group boxes, then
        /// the table panels, then their text boxes. Throws ArgumentNullException for a null root or
        /// action.
        /// </summary>
        static void ActionAll<T>(Control root, Action<T> action)
            where T : Control
        {
            if (root == null)
                throw new ArgumentNullException("root");

            if (action == null)
                throw new ArgumentNullException("action");

            var q = new Queue<Control>();
            q.Enqueue(root);

            // Process queue:
            while (q.Count > 0) {
                var ctrl = q.Dequeue();

                // Children are queued before the action runs, so the walk uses the child list as
                // it is at that moment.
                foreach (Control c in ctrl.Controls) {
                    q.Enqueue(c);
                }

                var target = ctrl as T;
                if (target != null)
                    action(target);
            }
        }
        /// <summary>
        /// Takes a Control parameter, so the same method converts to Action&lt;TextBox&gt; and
        /// Action&lt;NumericUpDown&gt; when passed to ActionAll.
        /// </summary>
        private static void Enable(Control ctrl)
        {
            ctrl.Enabled = true;
        }

        private static void Disable(Control ctrl)
        {
            ctrl.Enabled = false;
        }
        #endregion
    }
}
