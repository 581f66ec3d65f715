using System;
using System.Linq;
using System.Windows.Forms;
using Miritra.Zaltanex.TRI_KA_2.Businesslogic;

namespace Miritra.Zaltanex.TRI_KA_2.Components
{
    internal partial class ctrItemWizard : UserControl
    {
        private BaseItem item;

        public ctrItemWizard()
        {
            InitializeComponent();
        }

        public BaseItem Item
        {
            get
            {
                return this.item;
            }

            set
            {
                this.item = value;
                if (this.item != null)
                {
                    // Mono leaves removed bindings on the controls' events, where they would go on
                    // writing into the item shown before, so they are stopped first.
                    foreach (Binding binding in this.edtCaption.DataBindings.Cast<Binding>().Concat(this.edtCount.DataBindings.Cast<Binding>()))
                    {
                        binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                    }

                    // Old bindings are cleared first, since adding a second binding to the same
                    // property throws.
                    this.edtCaption.DataBindings.Clear();
                    this.edtCaption.DataBindings.Add("Text", this.item, "Text");
                    this.edtCount.DataBindings.Clear();
                    // edtCount has a minimum of 1, so NewItemCount is expected to be at least 1.
                    this.edtCount.DataBindings.Add("Value", this.item, "NewItemCount");

                    // Any other item type keeps the icon and group caption that were shown before.
                    if (item is CustomerItem)
                    {
                        this.pbIcon.Image = Resources.Images.Kunde_48x48;
                        this.gbxItem.Text = Resources.Strings.Customer;
                    }
                    else if (item is ObjectItem)
                    {
                        this.pbIcon.Image = Resources.Images.Anlage_48x48;
                        this.gbxItem.Text = Resources.Strings.Object;
                    }
                    else if (item is InstallationItem)
                    {
                        this.pbIcon.Image = Resources.Images.Wechsel_48x48;
                        this.gbxItem.Text = Resources.Strings.Installation;
                    }
                }
            }
        }
    }
}
