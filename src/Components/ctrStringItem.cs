/*
 * Edits one StringItem through data bindings: its caption, counts and cable-loss settings, and the
 * solar module it uses, picked by manufacturer and then by module. Setting Item binds the string
 * fields and selects the manufacturer, which refills the module list; selecting a module then
 * rebinds every module editor to item.Module and moves the change handler onto it. Item and
 * item.Module must be set before any module selection happens, because the module handler reads
 * both at once. ModuleEditMode switches between picking a module and editing one. BackupOld holds
 * a copy for Abort, and SaveCustom writes through LastManufacturer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    internal partial class ctrStringItem : UserControl
    {
        /// <summary>
        /// Backing field for ModuleEditMode; the setter does nothing unless the value actually
        /// changes.
        /// </summary>
        private bool moduleEditMode;

        /// <summary>
        /// When on, the module value editors are enabled, Save and Abort are shown, the
        /// manufacturer box is locked and Add, Delete, Edit, Export and Import are hidden; when
        /// off, the reverse. The module combobox and the name textbox take turns in cell (1,1).
        /// </summary>
        public bool ModuleEditMode
        {
            get { return moduleEditMode; }
            set
            {
                if (moduleEditMode != value)
                {
                    moduleEditMode = value;
                    edtUmpp.Enabled = edtImpp.Enabled = edtUoc.Enabled = edtIsc.Enabled = edtPmpp.Enabled = edtModuleLength.Enabled = edtModuleWidth.Enabled = cbxCellTech.Enabled = cbxCellMat.Enabled = edtTempCoeffUoc.Enabled = edtTempCoeffIsc.Enabled = cbxUnitTempCoeffUoc.Enabled = cbxUnitTempCoeffIsc.Enabled =tbSave.Visible = tbAbort.Visible = value;
                    cbxManufacturer.Enabled = tbAdd.Visible = tbDelete.Visible = tbEdit.Visible = tbExport.Visible = tbImport.Visible = !value;
                    // Copy stays hidden in both modes.
                    tbCopy.Visible = false;
                    if (value)
                    {
                        edtModule.Visible = true;
                        cbxModule.Visible = false;
                        // Removing one control before adding the other keeps a single control in
                        // cell (1,1), spanning three columns.
                        tableLayoutPanelModule.Controls.Remove(cbxModule);
                        tableLayoutPanelModule.Controls.Add(edtModule, 1, 1);
                        tableLayoutPanelModule.SetColumnSpan(edtModule, 3);
                        // Leaving edit mode, through Save, Abort, Delete or a manufacturer change,
                        // sets the module back to notSet.
                        Item.Module.EditState = BaseItem.ItemEditState.Changed;
                    }
                    else
                    {
                        edtModule.Visible = false;
                        cbxModule.Visible = true;
                        tableLayoutPanelModule.Controls.Remove(edtModule);
                        tableLayoutPanelModule.Controls.Add(cbxModule, 1, 1);
                        tableLayoutPanelModule.SetColumnSpan(cbxModule, 3);
                        Item.Module.EditState = BaseItem.ItemEditState.notSet;
                    }
                }
            }
        }

        /// <summary>
        /// Manufacturer whose modules are listed; SaveCustom saves through it, and FillManufacturer
        /// resets it to null.
        /// </summary>
        private Manufacturer LastManufacturer;
        private StringItem item;
        /// <summary>
        /// Clone taken by Edit and applied by Abort; Add clears it.
        /// </summary>
        private SolarModule BackupOld;

        public ctrStringItem()
        {
            InitializeComponent();
            // Mono takes no row styles from the .resx; CountVisible sets the height of row 1.
            tableLayoutPanelString.RowStyles.Add(new RowStyle());
            tableLayoutPanelString.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            pbIcon.Image = Resources.Images.String_Neu_48x48_48x48;
            Disposed += new EventHandler(ctrStringItem_Disposed);
            
            // Floats are formatted with the current culture, so their decimal separator matches
            // what cbxCLQ_TextChanged parses with double.TryParse.
            cbxCLQ.Items.Add(((float)2.5).ToString());
            cbxCLQ.Items.Add(((float)4).ToString());
            cbxCLQ.Items.Add(((float)6).ToString());

            cbxCLR.Items.Add(((float)0.0178).ToString());
            cbxCLR.Items.Add(((float)0.0278).ToString());

            cbxCellTech.DisplayMember = "Text";
            cbxCellTech.Items.AddRange(TRI_KA_2.Businesslogic.CelltechItem.CellTechs);
            cbxCellMat.DisplayMember = "Text";

            cbxMeasMethod.DisplayMember = "Text";
            cbxMeasMethod.Items.AddRange(TRI_KA_2.Businesslogic.MeasMethodItem.MeasMethods);

            // The unit handlers return at once while item is still null, so here only the first
            // unit is selected.
            cbxUnitTempCoeffUoc.SelectedIndex = 0;
            cbxUnitTempCoeffUoc_SelectedIndexChanged(this, null);
            cbxUnitTempCoeffIsc.SelectedIndex = 0;
            cbxUnitTempCoeffIsc_SelectedIndexChanged(this, null);


            // Hides the count row and stacks the group boxes for that height.
            CountVisible = false;
            // DefaultDataSourceUpdateMode is read by bindings added afterwards, so it has to be
            // set before Item adds them; values then reach the item on each change instead of on
            // validation.
            edtCaption.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtCount.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtModuleCount.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtStringCount.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            edtModuleLength.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtModuleWidth.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtUmpp.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtImpp.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtUoc.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtIsc.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtPmpp.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

            edtCLa.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtCLb.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtTempCoeffUoc.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            edtTempCoeffIsc.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// The result of the question is not used here.
        /// </summary>
        private void ctrStringItem_Disposed(object sender, EventArgs e)
        {
            AskSaveChanges();
        }

        /// <summary>
        /// Returns true when no module is being edited. In edit mode it asks with Cancel as the
        /// default button; Cancel or closing the box returns false, so a caller can stop, and No
        /// returns the result of SaveCustom.
        /// </summary>
        public bool AskSaveChanges()
        {
            if (ModuleEditMode)
            {
                DialogResult result = MessageBox.Show(Resources.Strings.MsgConfUnsavedData, string.Format(Resources.Strings.MsgConfUnsavedDataC, item.Module.Text), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                switch (result)
                {
                    case DialogResult.Yes: tbAbort_Click(this, null); return true;
                    case DialogResult.No: return SaveCustom();
                    default: return false;
                }
            }
            return true;
        }

        /// <summary>
        /// An invalid module is refused with an error and the control stays in edit mode, returning
        /// false. Otherwise the manufacturer's modules are saved, edit mode ends, the list is
        /// rebuilt and the saved module is selected again by its text.
        /// </summary>
        private bool SaveCustom()
        {
            if (!item.Module.ModuleValid)
            {
                MessageBox.Show(Resources.Strings.MsgErrorModDataInvalid, Resources.Strings.MsgErrDataInvalidC, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            LastManufacturer.SaveChildren();
            ModuleEditMode = false;
            // Kept because rebuilding the list selects the first module, and the selection handler
            // replaces item.Module.
            SolarModule m = item.Module;
            cbxManufacturer_SelectedIndexChanged(this, null);
            cbxModule.SelectedIndex = cbxModule.FindStringExact(m.Text);
            // Assigning m again leaves the saved module on the string whatever the reselection
            // did.
            item.Module = m;
            return true;
        }

        /// <summary>
        /// With no manufacturers there is nothing to pick from, so the module group is hidden.
        /// </summary>
        private void ctrStringItem_Load(object sender, EventArgs e)
        {
            if (FillManufacturer() == false)
            {
                gbxModule.Visible = false;
            }
        }

        /// <summary>
        /// Null is stored but leaves the earlier bindings in place. Each binding is cleared before
        /// being added, since a control property can hold only one binding.
        /// </summary>
        public StringItem Item
        {
            get { return item; }
            set
            {
                item = value;
                if (value != null)
                {
                    edtCaption.DataBindings.Clear();
                    edtCaption.DataBindings.Add("Text", item, "Text");
                    edtCount.DataBindings.Clear();
                    edtCount.DataBindings.Add("Value", item, "NewItemCount");
                    edtModuleCount.DataBindings.Clear();
                    edtModuleCount.DataBindings.Add("Value", item, "ModuleCount");
                    edtStringCount.DataBindings.Clear();
                    edtStringCount.DataBindings.Add("Value", item, "StringCount");

                    if (item.Module != null)
                    {
                        // The module's manufacturer text is matched in the list filled by
                        // FillManufacturer; with no manufacturer text the first entry is used.
                        if (item.Module.Manufacturer != null && item.Module.Manufacturer != string.Empty)
                        {
                            SolarModule m = item.Module;
                            int iManIndex = cbxManufacturer.FindStringExact(item.Module.Manufacturer);
                            if (iManIndex >= 0)
                            {
                                cbxManufacturer.SelectedIndex = iManIndex;
                                // Selecting the manufacturer above refills cbxModule through its
                                // handler, so this search sees that manufacturer's modules and
                                // falls back to the first one.
                                int iModuleIndex = cbxModule.FindStringExact(m.Text);
                                if (iModuleIndex >= 0)
                                {
                                    cbxModule.SelectedIndex = iModuleIndex;
                                }
                                else if (cbxModule.Items.Count > 0)
                                {
                                    cbxModule.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                cbxManufacturer.SelectedIndex = 0;
                            }
                        }
                        else if (cbxManufacturer.Items.Count > 0)
                        {
                            cbxManufacturer.SelectedIndex = 0;
                        }
                    }

                    // Binding Checked raises CheckedChanged, which sets the enabled state of the
                    // cable-loss editors.
                    cbxCLEnabled.DataBindings.Clear();
                    cbxCLEnabled.DataBindings.Add("Checked", item, "CableLossOn");
                    edtCLa.DataBindings.Clear();
                    edtCLa.DataBindings.Add("Value", item, "CableLossLengthA");
                    edtCLb.DataBindings.Clear();
                    edtCLb.DataBindings.Add("Value", item, "CableLossLengthB");
                    cbxCLQ.DataBindings.Clear();
                    cbxCLQ.DataBindings.Add("Text", item, "CableLossSize");
                    cbxCLR.DataBindings.Clear();
                    cbxCLR.DataBindings.Add("Text", item, "CableLossResistivity");
                }
            }
        }

        /// <summary>
        /// Write-only. Showing the count row gives it 28 pixels and grows the string group from 109
        /// to 137, a difference of 28; the module and cable-loss groups are then placed one below
        /// the other under it.
        /// </summary>
        public bool CountVisible
        {
            set
            {
                if (value)
                {
                    tableLayoutPanelString.RowStyles[1].Height = 28;
                    lblCountC.Visible = value;
                    edtCount.Visible = value;
                    gbxString.Height = 137;
                }
                else
                {
                    tableLayoutPanelString.RowStyles[1].Height = 0;
                    lblCountC.Visible = value;
                    edtCount.Visible = value;
                    gbxString.Height = 109;
                }
                gbxModule.Top = gbxString.Top + gbxString.Height;
                gbxCableloss.Top = gbxModule.Top + gbxModule.Height;
            }
        }

        /// <summary>
        /// Attached to the selected module's ItemChanged, so a change to the module marks the whole
        /// string as changed.
        /// </summary>
        private void OnItemChanged(object sender, EventArgs e)
        {
            item.EditState = BaseItem.ItemEditState.Changed;
        }

        /// <summary>
        /// Returns true only when the module store has manufacturers and the list ends up
        /// non-empty. A node that is not a Manufacturer fails the cast in the loop; that and any
        /// other exception is shown and gives false.
        /// </summary>
        internal bool FillManufacturer()
        {
            try
            {
                LastManufacturer = null;
                if (TRI_KA_2.Businesslogic.SolarModules.Instance.Nodes.Count > 0)
                {
                    cbxManufacturer.BeginUpdate();
                    try
                    {
                        cbxManufacturer.Items.Clear();
                        cbxManufacturer.DisplayMember = "Text";
                        foreach (TRI_KA_2.Businesslogic.Manufacturer man in TRI_KA_2.Businesslogic.SolarModules.Instance.Nodes)
                        {
                            cbxManufacturer.Items.Add(man);
                        }
                        if (cbxManufacturer.Items.Count > 0)
                        {
                            return true;
                        }
                    }
                    finally
                    {
                        cbxManufacturer.EndUpdate();
                    }
                }
                return false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(Resources.Strings.MsgErrorReadModuleFile + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Clears the module list and leaves edit mode, then lists the selected manufacturer's
        /// modules. Only index 1 shows the module toolbar, with the combobox spanning three columns
        /// to leave room for it; others span four. A null selection returns with an empty list, and
        /// finally still ends the update.
        /// </summary>
        private void cbxManufacturer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbxModule.BeginUpdate();
                try
                {
                    cbxModule.Items.Clear();
                    cbxModule.DisplayMember = "Text";
                    ModuleEditMode = false;
                    TRI_KA_2.Businesslogic.Manufacturer man = cbxManufacturer.SelectedItem as TRI_KA_2.Businesslogic.Manufacturer;
                    if (man == null)
                    {
                        return;
                    }
                    LastManufacturer = man;
                    foreach (TRI_KA_2.Businesslogic.SolarModule mod in man.Modules)
                    {
                        cbxModule.Items.Add(mod);
                    }
                    if (cbxManufacturer.SelectedIndex == 1) //user defined modules
                    {
                        tableLayoutPanelModule.SetColumnSpan(cbxModule, 3);
                        toolStripModule.Visible = true;

                        tbAdd.Enabled = tbImport.Enabled = true;
                        // Right after the refill no module is selected yet, so these start
                        // disabled; selecting the first module below runs the module handler,
                        // which enables them again.
                        tbDelete.Enabled = tbEdit.Enabled = tbExport.Enabled = cbxModule.SelectedIndex >= 0 && cbxModule.Items.Count > 0;
                    }
                    else
                    {
                        toolStripModule.Visible = false;
                        tableLayoutPanelModule.SetColumnSpan(cbxModule, 4);

                        tbAdd.Enabled = tbEdit.Enabled = tbDelete.Enabled = tbExport.Enabled = tbImport.Enabled = false;
                    }
                    if (cbxModule.Items.Count > 0)
                    {
                        cbxModule.SelectedIndex = 0;
                    }
                }
                finally
                {
                    cbxModule.EndUpdate();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(Resources.Strings.MsgErrorReadModuleFile + exc.Message);
            }
        }

        /// <summary>
        /// Swaps item.Module for the selected module, or the standard one when nothing is selected,
        /// and rebinds every module editor to it.
        /// </summary>
        private void cbxModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mono raises this event with no selection when the selected module is removed from
                // the list; the string then keeps the standard module, as for a missing one. The
                // change handler moves with the module, as it is attached again below.
                item.Module.ItemChanged -= new EventHandler<EventArgs>(OnItemChanged);
                item.Module = cbxModule.SelectedItem as TRI_KA_2.Businesslogic.SolarModule ?? SolarModules.GetModuleFromText("[Standard]", "[Standard]");
                if (cbxManufacturer.SelectedIndex == 1) //user defined modules
                {
                    tbDelete.Enabled = tbEdit.Enabled = tbExport.Enabled = cbxModule.SelectedIndex >= 0 && cbxModule.Items.Count > 0;
                }

                edtModule.DataBindings.Clear();
                edtModule.DataBindings.Add("Text", item.Module, "Text");

                edtModuleLength.DataBindings.Clear();
                edtModuleLength.DataBindings.Add("Value", item.Module, "ModuleLength");

                edtModuleWidth.DataBindings.Clear();
                edtModuleWidth.DataBindings.Add("Value", item.Module, "ModuleWidth");

                edtUmpp.DataBindings.Clear();
                edtUmpp.DataBindings.Add("Value", item.Module, "Umpp");

                edtImpp.DataBindings.Clear();
                edtImpp.DataBindings.Add("Value", item.Module, "Impp");

                edtUoc.DataBindings.Clear();
                edtUoc.DataBindings.Add("Value", item.Module, "Uoc");

                edtIsc.DataBindings.Clear();
                edtIsc.DataBindings.Add("Value", item.Module, "Isc");

                edtPmpp.DataBindings.Clear();
                edtPmpp.DataBindings.Add("Value", item.Module, "Pmpp");

                // Setting Text on a drop-down list selects the entry with that text before
                // SelectedItem is bound. The cell technology goes first because its change handler
                // refills the material list that the next step selects from.
                cbxCellTech.Text = item.Module.Celltech.Text;
                cbxCellTech.DataBindings.Clear();
                cbxCellTech.DataBindings.Add("SelectedItem", item.Module, "Celltech");

                cbxCellMat.Text = item.Module.Cellmat.Text;
                cbxCellMat.DataBindings.Clear();
                cbxCellMat.DataBindings.Add("SelectedItem", item.Module, "Cellmat");
                
                cbxMeasMethod.Text = item.Module.MeasureMethod.Text;
                cbxMeasMethod.DataBindings.Clear();
                cbxMeasMethod.DataBindings.Add("SelectedItem", item.Module, "MeasureMethod");
                
                cbxShowSTC.DataBindings.Clear();
                // ShowSTC belongs to the string item, not the module.
                cbxShowSTC.DataBindings.Add("Checked", item, "ShowSTC");

                // Setting an index that is already 0 raises no event, so the handlers are called
                // directly to bind the temperature coefficient editors to the new module.
                cbxUnitTempCoeffUoc.SelectedIndex = 0;
                cbxUnitTempCoeffUoc_SelectedIndexChanged(this, null);
                cbxUnitTempCoeffIsc.SelectedIndex = 0;
                cbxUnitTempCoeffIsc_SelectedIndexChanged(this, null);

                lblFF.DataBindings.Clear();
                lblFF.DataBindings.Add("Text", item.Module, "FF_str");
                // Attached last, to the module now in place, so that the removal at the top of
                // this handler detaches exactly this subscription on the next change.
                item.Module.ItemChanged += new EventHandler<EventArgs>(OnItemChanged);
            }
            catch (Exception exc)
            {
                MessageBox.Show(Resources.Strings.MsgErrorReadModuleFile + exc.Message);
            }
        }

        /// <summary>
        /// Adds a module to the selected manufacturer, saves the list, selects the new module so
        /// that its fields are bound, and then enters edit mode.
        /// </summary>
        private void tbAdd_Click(object sender, EventArgs e)
        {
            Manufacturer man = cbxManufacturer.SelectedItem as TRI_KA_2.Businesslogic.Manufacturer;

            // A new module has no earlier values, so Abort must not copy an older module's backup
            // into it.
            BackupOld = null;
            // NextID is read and then increased: with NextID 3 the name uses 3 and the next module
            // gets 4.
            edtModule.Text = string.Format(Resources.Strings.CustomModule, man.NextID++);
            SolarModule mod = new SolarModule(edtModule.Text, true, man);
            mod.Manufacturer = man.Text;
            man.Nodes.Add(mod);
            man.SaveChildren();
            cbxModule.Items.Add(mod);
            cbxModule.SelectedIndex = cbxModule.Items.IndexOf(mod);
            ModuleEditMode = true;

            // The selection above has already run these resets; they are repeated after edit mode
            // has been entered.
            cbxUnitTempCoeffUoc.SelectedIndex = 0;
            cbxUnitTempCoeffUoc_SelectedIndexChanged(this, null);
            cbxUnitTempCoeffIsc.SelectedIndex = 0;
            cbxUnitTempCoeffIsc_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// After a confirmation, removes the selected module from the manufacturer, saves the list,
        /// and selects the first remaining module; with none left the module buttons are disabled.
        /// </summary>
        private void tbDelete_Click(object sender, EventArgs e)
        {
            Manufacturer man = cbxManufacturer.SelectedItem as TRI_KA_2.Businesslogic.Manufacturer;
            SolarModule mod = cbxModule.SelectedItem as SolarModule;

            DialogResult result = MessageBox.Show(string.Format(Resources.Strings.MsgConfDeleteModule, mod.Text), Resources.Strings.MsgConfDeleteModuleCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                man.Nodes.Remove(mod);
                man.SaveChildren();
                cbxModule.Items.Remove(mod);
                if (cbxModule.Items.Count > 0)
                {
                    cbxModule.SelectedIndex = 0;
                }
                else
                {
                    tbDelete.Enabled = tbEdit.Enabled = tbExport.Enabled = false;
                }
                ModuleEditMode = false;
            }
        }

        /// <summary>
        /// The copy is taken before edit mode starts, so Abort can return to the values from before
        /// editing.
        /// </summary>
        private void tbEdit_Click(object sender, EventArgs e)
        {
            BackupOld = item.Module.Clone() as SolarModule;
            ModuleEditMode = true;
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            SaveCustom();
        }

        /// <summary>
        /// Edit mode ends first; a backup from Edit is then passed to item.Module.Assign, which
        /// keeps the same module object bound. After Add there is no backup and the entered values
        /// stay.
        /// </summary>
        private void tbAbort_Click(object sender, EventArgs e)
        {
            ModuleEditMode = false;
            if (BackupOld != null)
            {
                item.Module.Assign(BackupOld);
            }
        }

        private void tbCopy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the fixed module file in DBPath to the chosen path, overwriting it; when the
        /// source file does not exist nothing happens. The dialog is disposed in both cases.
        /// </summary>
        private void tbExport_Click(object sender, EventArgs e)
        {
            String source = Path.Combine(TRI_KA_2.Businesslogic.SolarModules.DBPath, "MM000001.TSM");
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = Resources.Strings.FilterTSM;
            if (fd.ShowDialog() == DialogResult.OK && File.Exists(source))
            {
                File.Copy(source, fd.FileName, true);
            }
            fd.Dispose();
        }

        /// <summary>
        /// After confirmation, overwrites the module file in DBPath with the chosen file, reloads
        /// all modules, refills the manufacturers and selects index 1, which refills the module
        /// list.
        /// </summary>
        private void tbImport_Click(object sender, EventArgs e)
        {
            String dest = Path.Combine(TRI_KA_2.Businesslogic.SolarModules.DBPath, "MM000001.TSM");

            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = Resources.Strings.FilterTSM;
            if (fd.ShowDialog() == DialogResult.OK && File.Exists(fd.FileName) && MessageBox.Show(Resources.Strings.MsgConfOverwrite, Resources.Strings.MsgConfOverwriteC, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                File.Copy(fd.FileName, dest, true);
                TRI_KA_2.Businesslogic.SolarModules.LoadModulesFromFiles();
                FillManufacturer();
                cbxManufacturer.SelectedIndex = 1;
            }
            fd.Dispose();
        }

        /// <summary>
        /// Rejects a name already used by another module of the same manufacturer. The comparison
        /// is an exact, case-sensitive string equality, and the edited module is skipped by
        /// reference. Cancel keeps the focus in the textbox.
        /// </summary>
        private void edtModule_Validating(object sender, CancelEventArgs e)
        {
            Manufacturer man = cbxManufacturer.SelectedItem as TRI_KA_2.Businesslogic.Manufacturer;
            foreach (SolarModule mod in man.Modules)
            {
                if (mod.Text == edtModule.Text && mod != Item.Module)
                {
                    e.Cancel = true;
                    MessageBox.Show(string.Format(Resources.Strings.MsgErrorNotUnique, edtModule.Text),"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
        }

        /// <summary>
        /// The cable-loss values can be edited only while cable loss is switched on.
        /// </summary>
        private void cbxCablelossEnabled_CheckedChanged(object sender, EventArgs e)
        {
            edtCLa.Enabled = edtCLb.Enabled = cbxCLQ.Enabled = cbxCLR.Enabled = cbxCLEnabled.Checked;
        }

        /// <summary>
        /// A negative number is replaced by its absolute value with two decimals, so "-4" becomes
        /// "4.00" under a culture that uses a point. Writing Text raises this handler again, but
        /// the value is then positive and nothing changes.
        /// </summary>
        private void cbxCLQ_TextChanged(object sender, EventArgs e)
        {
            double v;
            if (double.TryParse(cbxCLQ.Text, out v) && v < 0)
            {
                cbxCLQ.Text = string.Format("{0:N2}", -v);
            }
        }

        /// <summary>
        /// Same as the cross-section box, with four decimals: "-0.0178" becomes "0.0178".
        /// </summary>
        private void cbxCLR_TextChanged(object sender, EventArgs e)
        {
            double v;
            if (double.TryParse(cbxCLR.Text, out v) && v < 0)
            {
                cbxCLR.Text = string.Format("{0:N4}", -v);
            }
        }

        /// <summary>
        /// Refills the materials from the selected technology and selects the first one; the STC
        /// option is shown only for the thin-film cell type. The local item here is the technology,
        /// not the string.
        /// </summary>
        private void cbxCellTech_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxCellMat.Items.Clear();
            if (cbxCellTech.SelectedItem != null) 
            {
                CelltechItem item = cbxCellTech.SelectedItem as CelltechItem;
                cbxCellMat.Items.AddRange(item.CellMats);
                cbxCellMat.SelectedIndex = 0;
                lblSTCC.Visible = cbxShowSTC.Visible = item.Tech == Celltech.ZELLENTYP_DUENNFILM;
            }
        }

        /// <summary>
        /// Index 0 binds TK_Uoc with one decimal, any other index binds TK_UocP with two. While
        /// item is null, as in the constructor, nothing is bound.
        /// </summary>
        private void cbxUnitTempCoeffUoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (item != null)
            {
                if (cbxUnitTempCoeffUoc.SelectedIndex == 0)
                {
                    edtTempCoeffUoc.DataBindings.Clear();
                    edtTempCoeffUoc.DataBindings.Add("Value", item.Module, "TK_Uoc");
                    edtTempCoeffUoc.DecimalPlaces = 1;
                }
                else
                {
                    edtTempCoeffUoc.DataBindings.Clear();
                    edtTempCoeffUoc.DataBindings.Add("Value", item.Module, "TK_UocP");
                    edtTempCoeffUoc.DecimalPlaces = 2;
                }
            }
        }

        /// <summary>
        /// Index 0 binds TK_Isc with one decimal, any other index binds TK_IscP with two; nothing
        /// is bound while item is null.
        /// </summary>
        private void cbxUnitTempCoeffIsc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (item != null)
            {
                if (cbxUnitTempCoeffIsc.SelectedIndex == 0)
                {
                    edtTempCoeffIsc.DataBindings.Clear();
                    edtTempCoeffIsc.DataBindings.Add("Value", item.Module, "TK_Isc");
                    edtTempCoeffIsc.DecimalPlaces = 1;
                }
                else
                {
                    edtTempCoeffIsc.DataBindings.Clear();
                    edtTempCoeffIsc.DataBindings.Add("Value", item.Module, "TK_IscP");
                    edtTempCoeffIsc.DecimalPlaces = 2;
                }
            }
        }
    }
}
