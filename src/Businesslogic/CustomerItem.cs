/*
 * Represents a customer node in an item tree: it adds a free-text contact to CheckableItem,
 * supplies its icons, creates ObjectItem children, and writes or reads itself as an XML item
 * element with a nested caddr block. Loading accepts either a single con element or a com, l1, l2,
 * l3 sequence merged into one multi-line contact.
 */
namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic {
    #region using
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Drawing;
    using Resources;

    #endregion

    internal class CustomerItem : CheckableItem {

        string contact;
        #region Properties
        public string Contact {
            get { return contact; }
            // Only a real change updates state: it marks the item Changed, raises the Contact
            // notification, then calls Changed.
            set {
                if (contact != value) {
                    contact = value;
                    EditState = ItemEditState.Changed;
                    NotifyPropertyChanged("Contact");
                    Changed();
                }
            }
        }

        protected override System.Drawing.Image GetImage {
            get { return Images.Kunde16x16; }
        }

        protected override System.Drawing.Image GetPrintImage {
            get { return Images.ReportCustomer; }
        }

        #endregion

        #region Construction/Destruction
        public CustomerItem () {
            IDprefix = "TC";
        }
        /// <summary>
        /// With withNewID the id comes from the parent's counter, which is then advanced, so NextID
        /// 5 gives id 5 and leaves 6; the parent must then be non-null.
        /// </summary>
        public CustomerItem (string text, bool withNewID, BaseItem parent) : this () {

            Parent = parent;
            if (withNewID) { _id = Parent.NextID++; }
            Text = text;
            EditState = ItemEditState.notSet;

        }

        public override BaseItem CreateChild () {
            return new ObjectItem ();
        }
        #endregion

        #region Methods

        /// <summary>
        /// The contact field is copied directly, so this copy raises no notification and sets no
        /// edit state.
        /// </summary>
        public override void Assign (BaseItem FromItem) {
            contact = ((CustomerItem) FromItem).contact;
            base.Assign (FromItem);
        }

        public override void SaveToXML (XmlWriter w) {
            w.WriteStartElement ("item");
            w.WriteAttributeString ("id", ID);
            w.WriteAttributeString ("name", Text);

            w.WriteStartElement ("caddr");
            w.WriteElementString ("con", Contact);
            w.WriteEndElement ();

            w.WriteEndElement ();
        }

        public override void LoadFromXML (XmlReader r) {

            ID = r.GetAttribute ("id");
            Text = r.GetAttribute ("name");

            // An empty item element has no caddr block, so the contact keeps its current value.
            if (r.IsEmptyElement) {
                r.ReadStartElement ("item");
                return;
            } else {
                r.ReadStartElement ("item");

                r.ReadStartElement ("caddr");
                // The four parts are joined by newlines, so A, B, empty and C give A, B, a blank
                // line and C; each assignment goes through the setter.
                if (r.IsStartElement ("com")) {
                    Contact = r.ReadElementContentAsString ("com", String.Empty);
                    Contact = Contact + Environment.NewLine + r.ReadElementContentAsString ("l1", String.Empty);
                    Contact = Contact + Environment.NewLine + r.ReadElementContentAsString ("l2", String.Empty);
                    Contact = Contact + Environment.NewLine + r.ReadElementContentAsString ("l3", String.Empty);
                }
                else {
                    Contact = r.ReadElementContentAsString ("con", String.Empty);
                }
                // Closes caddr, then item, leaving the reader past the item.
                r.ReadEndElement ();
                r.ReadEndElement ();
            } // if IsEmptyElement

            return;
        }

        #endregion

    }
}
