#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace System.Windows.Form
{
    /// <summary>
    /// Radio Button Group box
    /// </summary>
    [Serializable]
    [DefaultProperty("Items")]
    [DefaultEvent("SelectedIndexChanged")]
    class RadioButtonGroup : System.Windows.Forms.GroupBox
    {
        /// <summary>
        /// For storage of ListOfValues
        /// </summary>
        private RadioButtonGroup.ObjectCollection _items;
        /// <summary>
        /// For storage of Padding values
        /// </summary>
        private System.Windows.Forms.Padding radiopadding;
        /// <summary>
        /// For storage of Orientation values - does radio items appear vertical or horizontal
        /// </summary>
        private System.Windows.Forms.Orientation orientation;

        #region "Event SelectedIndexChanged"
        /// <summary>
        /// Event - SelectedIndexChanged
        /// </summary>
        public event EventHandler SelectedIndexChanged;
        #endregion

        /// <summary>
        /// Padding between radio items
        /// </summary>
        public System.Windows.Forms.Padding RadioPadding
        {
            get
            {
                return radiopadding;
            }
            set
            {
                radiopadding = value;
                // Changing spacing or orientation repositions the buttons at once.
                CalculatePossition();
            }
        }
        /// <summary>
        /// Orientation of radio items
        /// </summary>
        public System.Windows.Forms.Orientation Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                orientation = value;
                CalculatePossition();
            }
        }
        /// <summary>
        /// Collection of radio items
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioButtonGroup.ObjectCollection Items
        {
            get
            {
                return this._items;
            }
        }
        /// <summary>
        /// Index of selected radio item
        /// </summary>
        private int selectedindex = -1;
        /// <summary>
        /// Gets or sets index of selected radio item
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return selectedindex;

            }
            set
            {
                try
                {
                    // Items[value] throws IndexOutOfRangeException for any index outside the list,
                    // which the catch below turns into no selection.
                    RadioItem temp = Items[value];
                    //a checked copy: SetItem clears the others and raises SelectedIndexChanged, then temp goes back
                    Items.SetItem(value, new RadioItem(temp.Text, true));
                    // The first SetItem ran ClearChecked while temp was still in the list, so temp
                    // is now unchecked. Marking it checked lets the second SetItem see no change,
                    // raise no second event and put the caller's original object back.
                    temp.IsChecket = true;
                    Items.SetItem(value, temp);
                    selectedindex = value;

                }
                catch (IndexOutOfRangeException)
                {
                    // Any out-of-range value, -1 included, lands here: every item and button is
                    // unchecked and selectedindex becomes -1, with no SelectedIndexChanged raised.
                    selectedindex = -1;
                    Items.ClearChecked();

                }


            }
        }

        /// <summary>
        /// Creates a new radio button group for the control
        /// </summary>
        public RadioButtonGroup()
            : base()
        {
            this._items = new RadioButtonGroup.ObjectCollection(this);

        }

        /// <summary>
        /// Calculation of Possitions of radio items
        /// </summary>
        public void CalculatePossition()
        {
            // Tracks the position of x in Controls so the previous control can be read by index.
            int item = 0;
            foreach (System.Windows.Forms.Control x in Controls)
            {
                if (item == 0)
                {
                    // The first button sits at the group's Padding, not RadioPadding. Each later
                    // one is placed from the previous control's final position, so the order of
                    // Controls decides the layout.
                    x.Location = new Point(ClientRectangle.X + Padding.Left, ClientRectangle.Y + Padding.Top);

                }
                else
                {
                    if (orientation == Orientation.Vertical)
                    {
                        // Vertical: below the previous one by its height plus RadioPadding.Top.
                        // For example, first at y 3 with height 17 and Top 4 gives y 24.
                        // RadioPadding.Bottom and Right are not used.
                        x.Location = new Point(Controls[item - 1].Location.X, Controls[item - 1].Location.Y + Controls[item - 1].Size.Height + RadioPadding.Top);
                    }
                    else
                    {
                        // Horizontal: right of the previous one by its width plus
                        // RadioPadding.Left, at the same y.
                        x.Location = new Point(Controls[item - 1].Location.X + Controls[item - 1].Size.Width + RadioPadding.Left, Controls[item - 1].Location.Y);
                    }

                }

                item++;
            }

            Refresh();

        }
        /// <summary>
        /// Items for RadioButton
        /// <example>
        /// <code>
        /// RadioButtonGroup radiogroup2 = new RadioButtonGroup();
        /// radiogroup2.Font += new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        /// radiogroup2.Items.Add(new RadioButtonGroup.RadioItem());
        /// radiogroup2.Items.Add(new RadioButtonGroup.RadioItem("Second Item", true));
        /// radiogroup2.Items[0].Text = "First Item";
        /// radiogroup2.Items.Add(new RadioButtonGroup.RadioItem("Third Item"));
        /// RadioButtonGroup.RadioItem[] array = { new RadioButtonGroup.RadioItem("RadioItem11"), new RadioButtonGroup.RadioItem("RadioItem22", true), new RadioButtonGroup.RadioItem("RadioItem 33") };
        /// radiogroup2.Items.AddRange(array);
        /// radiogroup2.Items.RemoveAt(0);
        /// radiogroup2.Items.Clear();
        /// </code>
        /// </example>
        /// </summary>
        public class ObjectCollection : System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable
        {
            /// <summary>
            /// owner reference
            /// </summary>
            private RadioButtonGroup owner;
            /// <summary>
            /// For Collections 
            /// </summary>
            private ArrayList list;

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="owner">owner reference</param>
            public ObjectCollection(RadioButtonGroup owner)
            {
                this.owner = owner;
                // Entry i of this list is shown by owner.Controls[i]; each method keeps the two in
                // the same order.
                this.list = new ArrayList();

            }

            /// <summary>
            /// Sets the item at index and updates its radio button.
            /// <example>
            /// <code>
            /// RadioButtonGroup radioButtonGroup = new RadioButtonGroup();
            /// radioButtonGroup.Items.SetItem(0, new RadioButtonGroup.RadioItem("First Item"));
            /// </code>
            /// </example>
            /// </summary>
            /// <param name="index">index</param>
            /// <param name="item">RadioItem</param>
            /// <returns>Boolean</returns>
            public bool SetItem(int index, RadioButtonGroup.RadioItem item)
            {
                bool retVal = false;
                // Only indexes of existing items are accepted; the button at the same index is
                // expected to exist.
                if (index<0 || index > list.Count - 1)
                {
                        throw new IndexOutOfRangeException();
                }

                // Checks are cleared only when the checked state changes. When item is checked,
                // selectedindex moves to index and the return value becomes true.
                if (item.IsChecket != ((RadioItem)list[index]).IsChecket)
                {
                    this.ClearChecked();

                    if (item.IsChecket)
                    {
                        retVal = true;
                        this.owner.selectedindex = index;

                    }

                }
                owner.Controls[index].Text = item.Text;
                ((RadioButton)owner.Controls[index]).Checked = item.IsChecket;
                // The list entry is replaced only after ClearChecked, so the clearing never
                // touches the incoming item and its IsChecket survives.
                this.list[index] = item;

                // The event fires only when this call checked an item that was not checked before,
                // and only after list and button are both updated. Its sender is the RadioButton,
                // not the group.
                if (owner.SelectedIndexChanged != null)
                {
                    if (retVal)
                    {
                        owner.SelectedIndexChanged(owner.Controls[index], new EventArgs());

                    }
                }

                return retVal;
            }
            /// <summary>
            /// Selected Item event handler
            /// </summary>
            /// <param name="sender">sender</param>
            /// <param name="e">EventArgs</param>
            private void Radio_Click(object sender, EventArgs e)
            {
                RadioButton radioclick = sender as RadioButton;
                int index = -1;

                // With AutoCheck, a RadioButton sets Checked before raising Click, so a click
                // normally arrives here already checked.
                if (radioclick.Checked)
                {
                    index = owner.Controls.IndexOf(radioclick);
                    // Clicking the item that is already selected finds the flags equal and raises
                    // no event.
                    if (((RadioItem)list[index]).IsChecket != radioclick.Checked)
                    {
                        if (index >= 0)
                        {
                            this.ClearChecked();
                            this.owner.selectedindex = index;

                            ((RadioItem)list[index]).IsChecket = true;
                            ((RadioButton)owner.Controls[index]).Checked = true;
                            if (owner.SelectedIndexChanged != null)
                            {
                                owner.SelectedIndexChanged(sender, e);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Implement ICollection interface
            /// </summary>
            /// <param name="array">Array</param>
            /// <param name="index">index</param>
            public void CopyTo(Array array, int index)
            {
                this.List.CopyTo(array, index);
            }
            /// <summary>
            /// Implement ICollection interface
            /// </summary>
            public virtual int Count
            {
                get
                {
                    return this.List.Count;
                }
            }
            /// <summary>
            /// Implement ICollection interface
            /// </summary>
            bool System.Collections.ICollection.IsSynchronized
            {
                get
                {
                    return false;
                }
            }
            /// <summary>
            /// Implement ICollection interface
            /// </summary>
            object System.Collections.ICollection.SyncRoot
            {
                get
                {
                    return this;
                }
            }
            /// <summary>
            /// Implement IEnumerable interface
            /// </summary>
            /// <returns>enumerator of items</returns>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return List.GetEnumerator();
            }
            /// <summary>
            /// Implement IList interface
            /// </summary>
            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }
            /// <summary>
            /// Implement IList interface
            /// </summary>
            bool System.Collections.IList.IsFixedSize
            {
                get
                {
                    return false;
                }
            }
            /// <summary>
            /// Implement IList interface
            /// </summary>
            object System.Collections.IList.this[int index]
            {
                get
                {
                    return this[index];
                }
                set
                {
                    // A value that is not a RadioItem throws InvalidCastException here.
                    this[index] = (RadioButtonGroup.RadioItem)value;
                }
            }
            /// <summary>
            /// IList / Item indexer.
            /// </summary>
            public RadioButtonGroup.RadioItem this[int index]
            {
                get
                {
                    if (index < 0 || index>list.Count - 1)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    return (RadioItem)List[index];
                }
                set
                {
                    if (index < 0 || index > list.Count - 1)
                    {
                        throw new IndexOutOfRangeException();
                    }
                    if (value.IsChecket)
                    {
                        this.ClearChecked();
                        // This raises SelectedIndexChanged through SetItem on the item still
                        // stored at index, before List[index] is replaced below, so a handler
                        // reading Items[index] gets the previous item.
                        owner.SelectedIndex = index;
                    }
                    List[index] = value;
                    owner.Controls[index].Text = value.Text;
                    ((RadioButton)owner.Controls[index]).Checked = value.IsChecket;

                }
            }
            /// <summary>
            /// collection of item
            /// </summary>
            protected virtual ArrayList List
            {
                get
                {
                    return this.list;
                }
            }
            /// <summary>
            /// Method to add items (Object version), returns zero based index of new item.
            /// </summary>
            public int Add(object value)
            {
                // A value that is not a RadioItem becomes null and fails at the first member
                // access in Add.
                return this.Add(value as RadioItem);
            }
            /// <summary>
            /// Method to add items, returns zero based index of new item.
            /// </summary>
            public int Add(RadioItem value)
            {
                if (value.IsChecket)
                {
                    // Clearing before the add keeps the new item's check. list.Count here is the
                    // index the item is about to get, e.g. 3 for a list holding three items. Add
                    // raises no SelectedIndexChanged.
                    this.ClearChecked();
                    owner.selectedindex = list.Count;
                }
                int retVal = List.Add(value);
                RadioButton radio = new RadioButton();
                radio.AutoSize = true;
                // The font is copied from the group once, when the button is created.
                radio.Font = owner.Font;
                radio.Text = value.Text;
                radio.Checked = value.IsChecket;
                radio.Click += new EventHandler(Radio_Click);
                // Buttons are appended in the same order as list entries, keeping
                // owner.Controls[i] paired with list[i]. SetItem, the indexer and ClearChecked
                // rely on that pairing.
                owner.Controls.Add(radio);
                owner.CalculatePossition();
                return retVal;
            }
            /// <summary>
            /// Method to add RadioItem[] to collection
            /// </summary>
            public void AddRange(RadioButtonGroup.RadioItem[] items)
            {
                // Each checked item clears the ones before it, so the last checked item in the
                // array ends up selected. The layout is recalculated once per item.
                foreach (RadioItem item in items)
                {
                    this.Add(item);
                }
            }
            /// <summary>
            /// Method to clear collection.
            /// </summary>
            public virtual void Clear()
            {
                // Removes every button along with the items; no SelectedIndexChanged is raised.
                this.List.Clear();
                owner.Controls.Clear();
                owner.selectedindex = -1;
            }
            /// <summary>
            /// Method Contains
            /// </summary>
            public bool Contains(object value)
            {
                // Matches by reference: two RadioItems with the same text are different entries.
                return this.List.Contains(value);
            }
            /// <summary>
            /// Method IndexOf
            /// </summary>
            public int IndexOf(object value)
            {
                return this.List.IndexOf(value);
            }
            /// <summary>
            /// Method Insert
            /// </summary>
            public void Insert(int index, object value)
            {
                // Clearing happens before the insert so the new item's IsChecket survives the
                // clear.
                if (((RadioItem)value).IsChecket)
                {
                    this.ClearChecked();
                }

                // ArrayList.Insert throws ArgumentOutOfRangeException for an index below zero or
                // above Count, before any button is created.
                this.List.Insert(index, value);
                // Inserting at or before the selection shifts it: selected 2, insert at 1,
                // selected becomes 3. A selection of -1 never shifts, because index is not
                // negative here.
                if (index <= owner.selectedindex)
                {
                    owner.selectedindex++;
                }
                if (index >=0 && index<owner.Controls.Count)
                {
                    RadioButton radio = new RadioButton();
                    radio.AutoSize = true;
                    radio.Click += new EventHandler(Radio_Click);
                    owner.Controls.Add(radio);

                    // The new button was appended last; each pass moves the control before x up
                    // one slot, bubbling the new one down to index. For buttons A,B,C and index 1:
                    // A,B,C,N becomes A,B,N,C, then A,N,B,C.
                    for (int x = owner.Controls.Count - 1; x > index; x--)
                    {
                        owner.Controls.SetChildIndex(owner.Controls[x - 1], x);
                    }
                    owner.Controls[index].Text = ((RadioItem)value).Text;
                    ((RadioButton)owner.Controls[index]).Checked = ((RadioItem)value).IsChecket;

                    
                    if (((RadioItem)value).IsChecket)
                    {
                        // The inserted item is already checked in the list, so the setter's
                        // SetItem finds no change: selectedindex is recorded but
                        // SelectedIndexChanged is not raised.
                        owner.SelectedIndex = index;
                    }

                }
                else if (index >=0 && index>=owner.Controls.Count)
                {
                    // An index equal to the old count appends: the new button simply goes last,
                    // matching its list position.
                    RadioButton radio = new RadioButton();
                    radio.AutoSize = true;
                    radio.Click += new EventHandler(Radio_Click);
                    owner.Controls.Add(radio);

                    owner.Controls[owner.Controls.Count - 1].Text = ((RadioItem)value).Text;
                    ((RadioButton)owner.Controls[owner.Controls.Count - 1]).Checked = ((RadioItem)value).IsChecket;

                    if (((RadioItem)value).IsChecket)
                    {
                        owner.SelectedIndex = owner.Controls.Count-1;
                    }
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
                owner.CalculatePossition();
            }
            /// <summary>
            /// Method Remove
            /// </summary>
            public void Remove(object value)
            {
                // Lookup uses reference equality, since RadioItem does not override Equals. An
                // item not in the list throws instead of being ignored.
                int intIndex = list.IndexOf(value);
                if (intIndex < 0)
                {
                    throw new IndexOutOfRangeException();
                }
                this.RemoveAt(intIndex);
            }
            /// <summary>
            /// Method RemoveAt
            /// </summary>
            public void RemoveAt(int index)
            {
                if (index<0 || index> List.Count-1)
                {
                    throw new IndexOutOfRangeException();
                }
                // Both removals use the same index to keep buttons paired with list entries.
                this.List.RemoveAt(index);
                owner.Controls.RemoveAt(index);
                // Removing the selected item leaves no selection. Removing one before it shifts
                // the index down, e.g. selected 3, remove 1, selected 2. No event is raised.
                if (index == owner.selectedindex)
                {
                    owner.selectedindex = -1;
                }
                else if (index < owner.selectedindex)
                {
                    owner.selectedindex--;
                }
                owner.CalculatePossition();
            }
            /// <summary>
            /// Clear Checked state
            /// </summary>
            public void ClearChecked()
            {
                // Every child is cast to RadioButton, so the group must hold only the buttons this
                // collection adds. selectedindex and events are left to the caller.
                foreach (Control x in owner.Controls)
                {
                    ((RadioButton)x).Checked = false;
                }
                foreach (RadioButtonGroup.RadioItem item in list)
                {

                    item.IsChecket = false;
                }
            }
        }
        /// <summary>
        /// Class which store value from radiobuttong
        /// Text and If is checked
        /// </summary>
        public class RadioItem
        {
            /// <summary>
            /// Variable fro saving Text
            /// </summary>
            private string _text;
            /// <summary>
            /// Variable fro state of checked
            /// </summary>
            private bool _ischecket;
            /// <summary>
            /// Constructor
            /// </summary>
            public RadioItem()
                : this("", false)
            {

            }
            /// <summary>
            /// Constructor
            /// </summary>
            public RadioItem(string a_text)
                : this(a_text, false)
            {

            }
            /// <summary>
            /// Constructor
            /// </summary>
            public RadioItem(string a_text, bool a_ischecked)
            {
                _text = a_text;
                _ischecket = a_ischecked;
            }
            /// <summary>
            /// Get or set a Text into radio items
            /// </summary>
            public string Text
            {
                get
                {
                    return _text;
                }
                set
                {
                    // The new text reaches the RadioButton only through SetItem or the indexer.
                    _text = value;
                }
            }
            /// <summary>
            /// Get or set state of IsChecked
            /// </summary>
            public bool IsChecket
            {
                get
                {
                    return _ischecket;
                }
                // Assigning this does not touch the RadioButton or selectedindex; go through
                // SetItem or the indexer to show a change.
                set
                {
                    _ischecket = value;
                }
            }

        }


    }
}
