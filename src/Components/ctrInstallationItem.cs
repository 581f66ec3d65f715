/*
 * Shows one installation item. Setting Item binds the caption box to the item's Text, fills the
 * module labels from the item, then calls SetupGrid. SetupGrid copies every child string whose
 * print box is checked, followed by one total row, into a new tblStrings table. It then points the
 * grid's binding source at that table, and the grid's columns pick their cells by column name.
 */
using System.Windows.Forms;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    internal partial class ctrInstallationItem : UserControl
    {
        private InstallationItem item;

        public ctrInstallationItem()
        {
            InitializeComponent();
            pbIcon.Image = Resources.Images.Wechsel_48x48;

        }

        public InstallationItem Item
        {
            get
            {
                return this.item;
            }

            set
            {
                this.item = value;
                // Assigning null stores null but leaves the previous bindings, labels and grid as
                // they were.
                if (this.item != null)
                {
                    // WinForms refuses a second binding on the same "Text" property, so the old
                    // binding must be removed before rebinding to a new item.
                    this.edtCaption.DataBindings.Clear();
                    this.edtCaption.DataBindings.Add("Text", this.item, "Text");

                    this.lblNbr.Text = string.Format("Nbr.: {0}", Item.Nbr);
                    this.lblModuleManu.Text = this.Item.ModuleManufacturer;
                    this.lblModuleType.Text = this.Item.ModuleType;
                    // F0 rounds to whole watts: a total of 1234.6 shows as "1235 W".
                    this.lblNominalP.Text = string.Format("{0:F0} W", this.Item.TotalIdealPower);
                    this.lblNbrOfModules.Text = string.Format("{0}", this.Item.NbrOfModules);
                    // F2 keeps two decimals: an area of 12.5 shows as "12.50 m²".
                    this.lblTotArea.Text = string.Format("{0:F2} m²", this.Item.Area);
                    SetupGrid();
                }
            }
        }

        public void SetupGrid()
        {
            if (Item == null)
            {
                return;
            }

            // A new dataset on each call keeps rows from an earlier item out of the grid.
            datasetTables tables = new datasetTables();


            foreach (StringItem rs in Item.Nodes)
            {
                // Strings that are Unchecked or Indeterminate are left out of the grid but still
                // count in the item's totals.
                if (rs.PrintCheckState == System.Windows.Forms.CheckState.Checked)
                {
                    var row = tables.Tables["tblStrings"].NewRow();
                    row["Name"] = rs.Text;
                    row["Captured"] = rs.Captured;
                    row["Irradiation"] = rs.Irradiation;
                    row["Temperature"] = rs.Temperature;
                    row["PowerNom"] = rs.PowerNom;
                    row["PowerSTC"] = rs.PowerSTC;
                    row["PowerDev"] = rs.DeviationIdeal_str;
                    tables.Tables["tblStrings"].Rows.Add(row);
                }
            }

            // The total row fills only Name and the three power columns; the capture and weather
            // columns keep their column defaults.
            var rowT = tables.Tables["tblStrings"].NewRow();
            rowT["Name"] = Resources.Strings.Total;
            rowT["PowerNom"] = this.Item.TotalIdealPower;
            rowT["PowerSTC"] = this.Item.TotalPowerSTC;
            rowT["PowerDev"] = this.Item.Deviation_str;
            tables.Tables["tblStrings"].Rows.Add(rowT);

            this.tblStringsBindingSource.DataSource = tables.Tables["tblStrings"];
        }
    }
}
