namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    using Aga.Controls.Tree;

    using Miritra.Zaltanex.TRI_KA_2.Resources;

    /// <summary>
    /// Element eines Baumes: Ein String (aber nur dann, wenn er zuvor oder danach
    /// von einer Messung umgeben wird).
    /// Oder eine Messung.
    /// Für jeden dieser Elemente einen Eintrag in der Datei "Folder.ind" 
    /// anlegen, so dass man diese im XML-Editor von Windows auch bearbeiten kann
    /// Strings haben zusätzlich auch noch einen Datenteil als String
    /// </summary>
    internal abstract class BaseItem : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// das IndexFile für den jeweiligen Ordner
        /// in Nicht/Unicode UTF-8 festgelegt
        /// </summary>
        public const string IndexFilename = @"\FOLDER.IND";

        /// <summary>
        /// Erzeugt ein neues Kind-Item passenden Typs
        /// </summary>
        public abstract BaseItem CreateChild();

        /// <summary>
        /// Schreibt das Item in den Index
        /// </summary>
        public abstract void SaveToXML(XmlWriter w);

        /// <summary>
        /// Liest das Item aus dem Index
        /// </summary>
        public abstract void LoadFromXML(XmlReader r);

        /// <summary>
        /// Collection einer Liste von BaseItems im Baum
        /// </summary>
        public NodeCollection Nodes { get => _nodes; set { _nodes = value; _nodes.Owner = this; foreach (var item in _nodes) { item._parent = this; } } }

        /// <summary>
        /// BaseItem was darüber liegt
        /// </summary>
        public BaseItem Parent
        {
            get => _parent;
            set
            {
                if (value != _parent)
                {
                    // entfernen aus alten parent dort
                    if (_parent != null)
                    {
                        _parent.Nodes.Remove(this);
                    }
                    // With null the item is only detached; RemoveItem has already cleared _parent
                    // and set Index to -1.
                    if (value != null)
                    {
                        // Nodes.Add already sets _parent and Index. The cached _model is read by
                        // Model only while the item has no parent.
                        value.Nodes.Add(this);
                        _parent = value;
                        _model = _parent.FindModel();
                    }
                }
            }
        }

        /// <summary>
        /// Index des aktuellen BaseItem im Parent
        /// </summary>
        public int Index { get => _index; set => _index = value; }

        /// <summary>
        /// Item davor
        /// </summary>
        public BaseItem PreviousNode
        {
            get
            {
                var i = Index;
                // Looks only among siblings, so the first child returns null rather than its
                // parent.
                if (i > 0)
                {
                    return _parent.Nodes[i - 1];
                }
                return null;
            }
        }

        public BaseItem NextNode
        {
            get
            {
                var i = Index;
                // When this is the last child, the successor is the parent's next sibling, walking
                // up as far as needed. It never descends into children.
                if ((i >= 0) && (i < (_parent.Nodes.Count - 1)))
                {
                    return _parent.Nodes[i + 1];
                }
                else if (!(_parent is null))
                {
                    return _parent.NextNode;
                }
                return null;
            }
        }

        /// <summary>
        /// Text im Baum
        /// </summary>
        public virtual string Text
        {
            get => _text;
            set
            {
                if (_text != value)
                {
                    _text = value;
                    // Because of the EditState rule, a rename marks only an unmarked item as
                    // Changed; an Added item stays Added.
                    EditState = ItemEditState.Changed;
                    NotifyModel();

                    NotifyPropertyChanged("Text");
                }
            }
        }

        /// <summary>
        /// Bild für Baum Anzeige 
        /// Ordner,Ungelöste Messung, Gelöste Messung
        /// </summary>
        public Image Image => GetImage;

        /// <summary>
        /// Die Eigentliche Procedur 
        /// sie wird Vererbt bis zur MessungItem hin,
        /// </summary>
        protected virtual Image GetImage => Resources.Images.Empty;

        protected virtual Image GetPrintImage => Resources.Images.Empty;

        public Image PrintImage => GetPrintImage;

        /// <summary>
        /// Bild für den neuen,geänderten status
        /// Ungelöste Messung, Gelöste Messung
        /// </summary>
        public Image StateImage
        {
            get
            {
                switch (EditState)
                {
                    case ItemEditState.Changed: return Resources.Images.Edit;
                    case ItemEditState.Added: return Resources.Images.Add;
                    case ItemEditState.Removed: return Resources.Images.Delete;
                }

                return Resources.Images.Empty;
            }
        }

        /// <summary>
        /// Status der angezeigten Checkbox im Baum  
        /// Haken,Leer,Box
        /// </summary>
        public virtual CheckState PrintCheckState
        {
            get => _printCheckState;
            set
            {
                if (_printCheckState != value)
                {
                    _printCheckState = value;
                    NotifyModel();

                    // A changed print mark is written to disk at once, except while the model is
                    // updating or the item has no model.
                    if ((Model != null) && !Model.Updateing)
                    {
                        SaveToFile();
                    }
                }
            }
        }

        /// <summary>
        /// Status der angezeigten Checkbox im Baum  
        /// Haken,Leer,Box
        /// </summary>
        public virtual CheckState ExportCheckState
        {
            get => _exportCheckState;
            set
            {
                if (_exportCheckState != value)
                {
                    _exportCheckState = value;
                    NotifyModel();
                }
            }
        }

        /// <summary>
        /// ist diese Messung im Filter aufgenommen
        /// </summary>
        public virtual bool Filtered
        {
            get => _filtered;
            set
            {
                if (_filtered != value)
                {
                    _filtered = value;
                    // nur Filtered endern, keine Darstellungsänderungen
                    TreePath p = Model.GetPath(Parent);
                    TreeModelEventArgs args = new TreeModelEventArgs(p, new int[] { Index }, new object[] { this });
                    Model.OnStructureChanged(args);
                }
            }
        }

        public virtual CheckState Print
        {
            get => _print;
            set
            {
                if (_print != value)
                {
                    _print = value;
                    NotifyModel();
                }
            }
        }

        public object Tag { get => _tag; set => _tag = value; }

        /// <summary>
        /// Anzahl neuer Items bei Multiple New
        /// </summary>
        public decimal NewItemCount { get; set; }

        public string TypeName { get; set; }

        public decimal IDFrom { get; set; }

        public decimal IDTo { get; set; }

        public virtual bool IsLeaf => false;

        /// <summary>
        /// Durch dieses Kapselung können andere Objekte auf die Änderungen
        /// des aktuellen Objektes reagieren 
        /// es wird NotifyModel() aufgerufen, bried notwendig, da das Model
        /// nur die Objekte als Items kennt
        /// </summary>
        public ItemEditState EditState
        {
            get => _editState;
            set
            {
                // The state only moves from notSet to another value, or from any value back to
                // notSet. For example, Added followed by Changed stays Added until a save or load
                // resets it.
                if (_editState != value)
                {
                    if (_editState == ItemEditState.notSet)
                    {
                        _editState = value;
                        NotifyModel();
                        return;
                    }

                    if (value == ItemEditState.notSet)
                    {
                        _editState = value;
                        NotifyModel();
                    }
                }
            }
        }

        /// <summary>
        /// gibt es zum Item einen eindeutige ID die im Ordnerindex gespeicher wird
        /// </summary>
        protected string ID
        {
            // Prefix plus the number padded to six digits, e.g. prefix "XY" with _id 42 gives
            // "XY000042".
            get => string.Format("{0}{1:D6}", IDprefix, _id);
            // A value is only taken if it contains the prefix; the six characters after the first
            // two are then parsed as the number.
            set { if (value.Contains(IDprefix)) _id = int.Parse(value.Substring(2, 6)); }
        }

        /// <summary>
        /// der Prefix für erkennung des Items
        /// 
        /// STRING
        /// MEASUREMENT
        /// </summary>
        protected string IDprefix { get; set; }

        /// <summary>
        /// nächste ID die Verwendet werden soll, ans dem letzte gespeichern wird 
        /// neues Item immer an der niedrigsten noch nicht verwendeten freien Nummer anlegen.
        /// </summary>
        public int NextID { get; set; }

        protected virtual int GetIndexVersion() => 1;

        /// <summary>
        /// relative Verzeichnis unter dem specificatinsPath
        /// </summary>
        public virtual string Dir
        {
            // Methode wird Vererbt basierend auf Typ/Marker/etc des Objektes
            // wie übergeben der Texte / Pfade etc
            get
            {
                string dir;
                // A parentless item has no directory, so Path is null as well and the file methods
                // skip it.
                if (Parent != null)
                {
                    dir = Parent.Dir;
                }
                else
                {
                    // Project Root
                    return null;
                }

                if (dir != null)
                {
                    // Example: a parent Dir of "D:\Data" and an ID of "XY000003" give
                    // "D:\Data\XY000003".
                    return string.Format(@"{0}\{1}", dir, ID);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// der Absolute Pfad der Datei, in der das Item gespeichert wird
        /// </summary>
        public virtual string Path
        {
            get
            {
                string dir = Dir;
                if (dir != null)
                {
                    // IndexFilename already starts with the backslash, giving e.g.
                    // "D:\Data\XY000003\FOLDER.IND".
                    return dir + IndexFilename;
                }
                else
                {
                    return null;
                }
            }
        }

        private int _index = -1;
        /// <summary>
        /// Für Multiple New: Anzahl der neuen Items die mitgenommen werden soll
        /// </summary>
        public BaseItem()
        {
            _text = string.Empty;
            _nodes = new NodeCollection(this);
            _filtered = false;
            _print = CheckState.Unchecked;
            _parent = null;
            _id = -1;
            // With no parent or model yet, this only stores the value; nothing is saved.
            PrintCheckState = CheckState.Checked;
            EditState = ItemEditState.notSet;
            NextID = 0;
            NewItemCount = 1;
        }

        /// <summary>
        /// Erzeugt ein neues BaseItem und fügt es im Baum ein
        /// 
        /// </summary>
        /// <param name="text">angezeigter Text im Baum</param>
        /// <param name="withNewID">falls er ein neues Indexelement bekommen soll</param>
        /// <param name="parent">sein parent im Graph</param>
        public BaseItem(string text, bool withNewID, BaseItem parent)
            : this()
        {

            // Parent must not be null when withNewID is set, because the number is taken from it.
            // Example: a parent with NextID 5 gives the child 5 and is left at 6.
            Parent = parent;
            if (withNewID == true)
            {
                _id = Parent.NextID;
                Parent.NextID++;
            }
            _text = text;
        }

        public override string ToString() => Text;

        /// <summary>
        /// Gibt den Quellbaum zurück
        /// </summary>
        /// <returns>Trikafile</returns>
        TRIKAFileModel FindModel()
        {
            BaseItem item = this;

            while (item != null)
            {
                if (item.Model != null)
                {
                    return item.Model;
                }
                item = item.Parent;
            }

            return null;
        }

        public void NotifyModel()
        {
            TRIKAFileModel model = FindModel();

            // A parentless item raises no event, because the event is addressed by the parent's
            // path and this Index.
            if ((model != null) && (Parent != null))
            {
                TreePath p = model.GetPath(Parent);
                if (p != null)
                {
                    TreeModelEventArgs args = new TreeModelEventArgs(p, new int[] { Index }, new object[] { this });
                    model.OnNodesChanged(args);
                }
            }
        }

        /// <summary>
        /// Event wenn das Item selbst geändert wurde
        /// und die Änderung in die anzeige kommt
        /// zb Text
        /// um NotifyPropertyChanged zu unterscheieden
        /// </summary>
        public event EventHandler<EventArgs> ItemChanged;

        internal void OnItemChanged(EventArgs args)
        {
            if (ItemChanged != null)
            {
                ItemChanged(this, args);
            }
        }
        #region INotifyPropertyChanged Member
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        /// <summary>
        /// Markiert das Element als bearbeitet
        /// 
        /// bewirkt dass das Item im Baum angezeigt wird 
        /// als Item welches gesendet werden kann
        /// 
        /// </summary>
        public void Changed() => OnItemChanged(new EventArgs());

        /// <summary>
        /// Klont ein Baseitem mit seinen Nodes
        /// </summary>
        /// <returns>Cloned Item</returns>
        public virtual object Clone()
        {
            // erstellt 
            BaseItem cloned = (BaseItem)Activator.CreateInstance(GetType());

            // Every subclass needs a public parameterless constructor for
            // Activator.CreateInstance.
            cloned.Assign(this);

            foreach (BaseItem node in Nodes)
            {
                // Children are cloned recursively, and Nodes.Add makes the clone their parent. The
                // clone itself has no parent.
                cloned.Nodes.Add((BaseItem)node.Clone());
            }
            return cloned;
        }

        /// <summary>
        /// Klont alle Werte von einem Item in ein neues
        /// 
        /// Ausser Nodes umd Parent 
        /// Evendlaufs noch ein paar andere Items, die explizit angesagt werden müssen
        /// 
        /// </summary>
        /// <param name="FromItem">From</param>
        public virtual void Assign(BaseItem FromItem)
        {
            // Parent, Nodes, NextID, Tag, TypeName, IDFrom and IDTo are not copied.
            _text = FromItem._text;
            _id = FromItem._id;
            // The copied Index is overwritten as soon as the clone is inserted into a collection.
            _index = FromItem._index;
            IDprefix = FromItem.IDprefix;
            _editState = FromItem._editState;
            _image = FromItem._image;
            _stateImage = FromItem._stateImage;
            _printCheckState = FromItem._printCheckState;
            _exportCheckState = FromItem._exportCheckState;
            _print = FromItem._print;
            _filtered = FromItem._filtered;
            NewItemCount = FromItem.NewItemCount;

            // für clone Marker
            ClonedFrom = FromItem;
        }

        /// <summary>
        /// Reference equality, since == on object is not overloaded.
        /// </summary>
        public override bool Equals(object obj) => (obj is BaseItem) && (this == obj);

        public override int GetHashCode() => (Dir + Text).GetHashCode();

        public BaseItem GetOrAddChildItem(BaseItem newItem)
        {

            foreach (BaseItem item in Nodes)
            {
                if (item.Text.Equals(newItem.Text))
                {
                    return item;
                }
            }
            // sonst neu anlegen wir belegen Defaults
            newItem.Parent = this;
            // The Parent setter above already added the item to Nodes, so the Add below is ignored
            // by InsertItem. Postfix increment: the child gets the current NextID and the parent
            // moves on by one.
            newItem._id = NextID++;

            Nodes.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// SHorthand besonders für den Reader
        /// </summary>
        /// <param name="text">text des Items</param>
        /// <returns>neues Item</returns>
        public BaseItem GetorAddNodeByText(string text)
        {
            foreach (BaseItem item in Nodes)
            {
                if (item.Text.Equals(text))
                    return item;
            }
            // sonst neu anlegen wir belegen Defaults
            BaseItem newItem = CreateChild();
            // Setting Text here marks the new item Changed, since its state is still notSet. No
            // model event is raised because it has no parent yet.
            newItem.Text = text;
            // Setting Parent already adds the item to Nodes, so the Add below is ignored by
            // InsertItem. The same postfix rule gives the child the current NextID.
            newItem.Parent = this;
            newItem._id = NextID++;

            Nodes.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// Diese Funktion ist für das direkte Editieren im Baum verantwortlich
        /// </summary>
        public virtual void SaveToFile()
        {
            // not for RootItem
            if (string.IsNullOrEmpty(Dir))
            {
                return;
            }

            try
            {
                // Order: the item's own folder and index come first, then the parent's index, so
                // the parent lists this item with its current nextID.
                if (EditState != ItemEditState.Removed)
                {
                    if (!Directory.Exists(Dir))
                    {
                        // create new dir
                        Directory.CreateDirectory(Dir);
                    }

                    SaveIndex();

                    // write Index of parent too
                    if (!(this is RootItem))    // App-Root-Item
                    {
                        Parent.SaveIndex();
                    }

                    EditState = ItemEditState.notSet;
                }
                else
                {// write Index of parent too
                    // A removed item writes no files of its own; only the parent's index is
                    // rewritten.
                    Parent.SaveIndex();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format(Strings.MsgErrorFileSave, Path, e.Message));
            }
        }

        /// <summary>
        /// Diese Funktion schreibt den Inhalt des Objektes in den Index
        /// </summary>
        public void SaveIndex()
        {            
            // An empty folder restarts numbering at 0, so the next child gets ID 0 again.
            if (Nodes.Count <= 0)
            {
                // if no children are there next id back to 0
                NextID = 0;
            }

            try
            {
                // not for RootItem
                if (!string.IsNullOrEmpty(Dir))
                {
                    if (!Directory.Exists(Dir))
                    {
                        // create new dir
                        Directory.CreateDirectory(Dir);
                    }

                    // FileMode.Create replaces any existing index completely.
                    using (Stream s = new FileStream(Path, FileMode.Create))
                    {
                        using (XmlWriter w = XmlWriter.Create(s, new XmlWriterSettings { Indent = true }))
                        {
                            SaveIndexXML(w);
                            w.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format(Strings.MsgErrorFileSave, Path, e.Message));
                // Rethrown after the message so a caller can tell the save failed.
                throw;
            }
        }

        public void SaveIndexXML(XmlWriter w)
        {
            // The order of root attributes, nextID and items must match what LoadIndexXML reads.
            w.WriteStartDocument();

            w.WriteStartElement("MIRELIXIndexFile");
            w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            w.WriteAttributeString("FileVersion", GetIndexVersion().ToString());

            // XmlConvert writes culture-independent text, which ReadElementContentAsInt reads back
            // on load.
            w.WriteElementString("nextID", XmlConvert.ToString(NextID));
            w.WriteStartElement("items");
            foreach (BaseItem item in Nodes)
            {
                item.SaveToXML(w);
            }
            w.WriteEndElement();
            w.WriteEndElement();
        }

        public virtual void SaveChildren()
        {
            foreach (BaseItem node in Nodes)
            {
                // String and measurement items have no index file of their own; they are written
                // as entries in their parent's index.
                if (!(node is StringItem) && !(node is MeasurementItem))
                {
                    node.SaveIndex();
                }

                node.SaveChildren();
                // Resets this item's state once per child, so an item with no children keeps its
                // state.
                EditState = ItemEditState.notSet;
            }
        }

        /// <summary>
        /// Diese Funktion ist für das direkte Laden im Baum verantwortlich
        /// </summary>
        public virtual void LoadFromFile()
        {
            // Index des Parents laden; its entries replace the children it holds, this item included
            BaseItem parent = Parent;
            parent.Nodes.Clear();
            parent.LoadIndex();
            EditState = ItemEditState.notSet;
        }

        /// <summary>
        /// LadeFuntion des Indexes
        /// </summary>
        public void LoadIndex()
        {
            // Messung erstmal nicht beachten
            if (File.Exists(Path))
            {
                // No resolver means no external DTD or entity is fetched while reading. Whitespace
                // nodes are not reported, so the reads below see only content. A missing index
                // file loads nothing and raises no error.
                using (XmlReader r = new XmlTextReader(Path))
                {
                    (r as XmlTextReader).WhitespaceHandling = WhitespaceHandling.None;
                    (r as XmlTextReader).XmlResolver = null;

                    LoadIndexXML(r);
                }
            }
        }


        public void LoadIndexXML(XmlReader r)
        {
            // try/catch ausserhalb, da darüber alle Marker gejagt werden
            try
            {
                if (r.IsStartElement("MIRELIXIndexFile"))
                {
                    // Only versions from 1 up to GetIndexVersion() are accepted. Zero or less is
                    // rejected, and so is a file from a newer version.
                    indexVersion = XMLHelpers.GetAttributeAsInt(r, "FileVersion", 0);
                    if (indexVersion <= 0)
                    {
                        throw new Exception(string.Format("Invalid File Version {0}, must be > 0.", indexVersion));
                    }
                    if (indexVersion > GetIndexVersion())
                    {
                        throw new Exception(string.Format("Invalid File Version {0}, expected {1} or below.", indexVersion, GetIndexVersion()));
                    }

                    r.ReadStartElement("MIRELIXIndexFile");

                    // nextID must be the first child element, in no namespace, as SaveIndexXML
                    // writes it.
                    NextID = r.ReadElementContentAsInt("nextID", string.Empty);

                    // An empty items element has no end tag, so it is consumed in one step and the
                    // ReadEndElement below is skipped.
                    if (r.IsEmptyElement)
                    {
                        r.ReadStartElement();
                    }
                    else
                    {
                        r.ReadStartElement("items");

                        while (r.IsStartElement())
                        {
                            BaseItem item = CreateChild();
                            // Parent is set before LoadFromXML so the item can reach its folder
                            // and model while reading. The Add that follows is ignored.
                            item.Parent = this;
                            Nodes.Add(item);
                            item.LoadFromXML(r);
                            // Cleared after loading because setters run inside LoadFromXML, such
                            // as Text, may have marked the item Changed.
                            item.EditState = ItemEditState.notSet;
                        }

                        r.ReadEndElement();
                    }
                    r.ReadEndElement();
                }
                else
                {
                    // einfach nicht importieren
                    throw new Exception("Not a SOL-4000 Index File");
                }
            }
            catch (Exception e)
            {
                // Errors are shown, not rethrown. Children read before the error stay in Nodes.
                MessageBox.Show(string.Format(Strings.MsgErrorFileRead, Path, e.Message));
            }
        }

        public virtual void LoadChildren()
        {
            foreach (BaseItem node in Nodes)
            {
                // Depth first: each node reads its own index, which fills its Nodes, then recurses
                // into them.
                node.LoadIndex();
                node.LoadChildren();
            }

            EditState = ItemEditState.notSet;
        }

        /// <summary>
        /// type für EditState
        /// 
        /// </summary>
        public enum ItemEditState
        {
            notSet,
            Changed,
            Added,
            Removed
        }

        /// <summary>
        /// marker wenn das Item geklont ist
        /// </summary>
        public BaseItem ClonedFrom { get; set; }

        /// <summary>
        /// die globale Position des Objektes in den Organisationsbaum bis hoch zur Root
        /// </summary>
        /// <returns>Liste von Positionen Vector mit der Adresse hoch ins Root</returns>
        public List<int> IndexPath()
        {
            // Root first. Example: the second child of the fourth child of the root gives [root
            // Index, 3, 1].
            if (Parent != null)
            {
                List<int> path = Parent.IndexPath();
                path.Add(Index);
                return path;
            }
            else
            {
                return new List<int>() { Index };
            }
        }

        public bool SameIndexPath(BaseItem asItem)
        {
            List<int> a = IndexPath();
            List<int> b = asItem.IndexPath();

            // True when this item's path is a prefix of asItem's, i.e. asItem is this item or
            // below it at the same positions. Example: [0,3] against [0,3,1] is true; the reverse
            // is false.
            for (int i = 0; i < a.Count; i++)
            {
                if ((i >= b.Count) || (a[i] != b[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public void SetNodesEditState(ItemEditState itemEditState)
        {
            foreach (BaseItem item in Nodes)
            {
                // Each assignment still follows the EditState rule, so only notSet items change
                // unless itemEditState is notSet.
                item.EditState = itemEditState;

                item.SetNodesEditState(itemEditState);
            }
        }

        #region NodeCollection      
        /// <summary>
        /// Die Implementation des Nodes des TreeViews
        /// 
        /// Setzen von Pfaden etc im Baum und Observerenimn 
        /// im Model von änderungen im Baum, Aufbaum 
        /// </summary>
        internal class NodeCollection : Collection<BaseItem>
        {
            private BaseItem _owner;


            /// <summary>
            /// der Besitzer der Collection
            /// </summary>
            public BaseItem Owner { get => _owner; set => _owner = value; }

            public NodeCollection() => _owner = null;

            public NodeCollection(BaseItem owner) => _owner = owner;

            protected override void ClearItems()
            {
                // Removes one item at a time from the end, so each item goes through RemoveItem,
                // which clears its parent and index and notifies the model. Working from the end
                // means no sibling indices need shifting.
                while (Count != 0)
                {
                    RemoveAt(Count - 1);
                }
            }

            protected override void InsertItem(int index, BaseItem item)
            {
                if (item == null)
                {
                    throw new ArgumentNullException("item");
                }

                // An item already owned by this collection is ignored completely, so adding it
                // again neither duplicates nor moves it. Callers may set Parent and then call Add
                // without harm.
                if (item.Parent != _owner)
                {
                    if ((item.Parent != null) && (item.Parent.Nodes != null))
                    {
                        item.Parent.Nodes.Remove(item);
                    }

                    item._parent = _owner;
                    item.Index = index;

                    // Index is stored, not computed, so every later sibling is shifted up before
                    // the insert. Example: inserting at 1 into A(0), B(1) makes B 2 and the new
                    // item 1.
                    for (int i = index; i < Count; i++)
                    {
                        this[i].Index++;
                    }

                    base.InsertItem(index, item);

                    TRIKAFileModel model = null;

                    if (_owner != null)
                    {
                        model = _owner.FindModel();
                    }

                    if (model != null)
                    {
                        model.OnNodeInserted(_owner, index, item);
                    }
                }
            }

            protected override void RemoveItem(int index)
            {
                BaseItem item = this[index];

                item._parent = null;
                item.Index = -1;

                // Later siblings move down by one so each stored Index keeps matching its
                // position. The removed item is left with no parent and Index -1.
                for (int i = index + 1; i < Count; i++)
                {
                    this[i].Index--;
                }

                base.RemoveItem(index);

                // Needs an owner, so a collection made with the parameterless constructor must get
                // Owner set before items are removed.
                TRIKAFileModel model = _owner.FindModel();

                if (model != null)
                {
                    model.OnNodeRemoved(_owner, index, item);
                }
            }

            protected override void SetItem(int index, BaseItem item)
            {
                if (item == null)
                {
                    throw new ArgumentNullException("item");
                }

                // Replacement goes through RemoveAt and InsertItem so parent, indices and model
                // events follow the same rules as a plain remove and add.
                RemoveAt(index);
                InsertItem(index, item);
            }
        }
        #endregion

        #region Properties
        private TRIKAFileModel _model;
        private NodeCollection _nodes;
        public BaseItem _parent;
        private string _text;
        private Image _image;
        private Image _stateImage;
        private CheckState _printCheckState;
        private CheckState _exportCheckState;
        private bool _filtered;
        private CheckState _print;
        private object _tag;

        private ItemEditState _editState;

        /// <summary>
        /// ID die in den Indexdateien verwendet wird
        /// und gleichzeitig Dateiname für Messdateien
        /// 10 stelliger Dateiname bestehend aus 3 Zeichen Prefix
        /// und 6 Ziffern Aufzählung
        /// </summary>
        public int _id;

        public int indexVersion;

        #endregion

        public TRIKAFileModel Model
        {
            get
            {
                // While the item is attached, only the root's _model counts, so SetModel on the
                // root is what makes the model reachable for the whole tree.
                if (Parent != null)
                {
                    return Parent.Model;
                }
                return _model;
            }
        }

        /// <summary>
        /// To be used when Root is referenced weak
        /// to access Model propetry 
        /// </summary>
        /// <param name="model"></param>
        public void SetModel(TRIKAFileModel model)
        {
            _model = model;
        }
    }
}
