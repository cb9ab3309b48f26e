/*
 * A GroupBox that hosts a row or column of RadioButton controls and offers several list views over
 * them for code and the designer. Items keeps its own list of RadioItem objects and mirrors each
 * add, insert and removal onto the owner's Controls. ItemObjects has no storage: it reads or
 * writes the buttons directly and builds a fresh RadioItem for every read. Adding, inserting, and
 * removing through Items re-run CalculatePossition, which stacks the buttons from the padded
 * top-left corner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace FTPSmartSearch
{
    [DefaultProperty("ItemObjects"),
    DefaultEvent("SelectedIndexChanged")]
    public class pRadioButtonsList:GroupBox
    {

        #region Collections
        /// <summary>
        /// Content serialization makes the designer write out the collection's contents instead of
        /// assigning a new collection object.
        /// </summary>
        [Category("Collections"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SimpleItems SimpleItems
        {
            get { return _SimpleItems; }
        }
        

        private SimpleItems _SimpleItems = new SimpleItems();
        #endregion Collections

        #region Control properties

        /// <summary>
        /// Layout settings are kept in their own fields, so this Padding is separate from the base
        /// control's padding; setting either property lays out the buttons again.
        /// </summary>
        private Padding padding;
        private Orientation orientation;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Browsable(true)]
        public Padding Padding
        {
            get { return padding; }
            set { padding = value; CalculatePossition(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),Browsable(true)]
        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; CalculatePossition(); }
        }

        public pRadioButtonsList()
        {
            _items = new ObjectCollection(this);
            _itemObjects = new ItemObjectCollection(this);
            _radioItems = new RadioItems(this);
            orientation = Orientation.Horizontal;
        }

        /// <summary>
        /// Places children in Controls order: the first at the client origin offset by Padding.Left
        /// and Padding.Top, each next one directly right of (Horizontal) or below (Vertical) the
        /// previous one, using its current size and no gap. With padding 5 and 100x24 buttons laid
        /// out horizontally: (5,5), (105,5), (205,5).
        /// </summary>
        public void CalculatePossition()
        {
            int counter =0;
            foreach (Control control in this.Controls)
            {
                if (counter != 0)
                {
                    if (orientation == Orientation.Vertical)
                    {
                        control.Location = new Point(this.Controls[counter - 1].Location.X, this.Controls[counter - 1].Location.Y + this.Controls[counter - 1].Size.Height);
                    }
                    else
                    {
                        control.Location = new Point(this.Controls[counter - 1].Location.X + this.Controls[counter - 1].Size.Width, this.Controls[counter - 1].Location.Y);
                    }
                }
                else
                {
                    control.Location = new Point(this.ClientRectangle.X + Padding.Left, this.ClientRectangle.Y + Padding.Top);
                }
                counter++;
            }
            this.Refresh();
        }

        public void AddRange(RadioItem[] RadioItemRange)
        {
            foreach (RadioItem r in RadioItemRange)
            {
                Add(r);
            }
        }

        public void Add(RadioItem a_radio)
        {
            // Only the text and checked state are copied into a new button that takes the group's
            // font; the RadioItem itself is not kept, so later changes to it do not reach the
            // button.
            RadioButton n_radio = new RadioButton();
            n_radio.Font = this.Font;
            n_radio.Text = a_radio.Text;
            n_radio.Checked = a_radio.IsChecket;
            this.Controls.Add(n_radio);
            CalculatePossition();
        }

        /// <summary>
        /// Number of child controls, which are the buttons; ItemObjects reports it as its count.
        /// </summary>
        int Count
        {
            get
            {
                return this.Controls.Count;
            }
        }

        /// <summary>
        /// Removes every child control without touching the list kept by Items.
        /// </summary>
        void Clear()
        {
            this.Controls.Clear();
        }


        #endregion
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ObjectCollection Items
        {
            get { return _items; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ItemObjectCollection ItemObjects
        {
            get { return _itemObjects; }

        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioItems RItems
        {
            get { return _radioItems; }
        }

        ObjectCollection _items;
        ItemObjectCollection _itemObjects;
        RadioItems _radioItems;

        /// <summary>
        /// Keeps its own ArrayList of RadioItems beside the buttons, so list index i matches button
        /// i only while all changes go through this collection; buttons added through the owner or
        /// ItemObjects are not in this list.
        /// </summary>
        public class ObjectCollection : System.Collections.IList
        {
            pRadioButtonsList owner;
            System.Collections.ArrayList list;

            public ObjectCollection(pRadioButtonsList owner)
            {
                this.owner = owner;
                this.list = new System.Collections.ArrayList();
            }

            public void CopyTo(System.Array array, int index)
            {
                List.CopyTo(array, index);
            }
            public virtual int Count
            {
                get
                {
                    return List.Count;
                }
            }

            bool System.Collections.ICollection.IsSynchronized
            {
                get
                {
                    return false;
                }
            }
            object System.Collections.ICollection.SyncRoot
            {
                get
                {
                    return this;
                }
            }
            public System.Collections.IEnumerator GetEnumerator()
            {
                return List.GetEnumerator();
            }

            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }
            bool System.Collections.IList.IsFixedSize
            {
                get
                {
                    return false;
                }
            }

            object System.Collections.IList.this[int index]
            {
                get
                {
                    return List[index];
                }
                set
                {
                    List[index] = value;
                }
            }
            public RadioItem this[int index]
            {
                get
                {
                    return (RadioItem)List[index];
                }
                set
                {
                    List[index] = value;
                }
            }

            protected virtual System.Collections.ArrayList List
            {
                get
                {
                    return list;
                }
            }
            /// <summary>
            /// Stores the item first, then asks the owner to build its button, and returns the list
            /// position; a value that is not a RadioItem throws InvalidCastException after it has
            /// already been stored.
            /// </summary>
            public int Add(object value)
            {
                int n = List.Add(value);
                owner.Add((RadioItem)value);
                return n;
            }
            public int Add(RadioItem value)
            {
                int n = List.Add(value);
                owner.Add(value);
                return n;
            }
            public  void AddRange(RadioItem[] items)
            {
               
                List.AddRange(items);
                owner.AddRange(items);
            }
            public virtual void Clear()
            {
                List.Clear();
                owner.Clear();
            }

            public bool Contains(object value)
            {
                return List.Contains(value);
            }

            public int IndexOf(object value)
            {
                return List.IndexOf(value);
            }
            /// <summary>
            /// ArrayList.Insert runs first and rejects indexes outside 0..Count. For an index
            /// inside the existing buttons, a new button is appended and shifted left one slot per
            /// step: with buttons A, B, C and index 1, the loop moves C to 3 and then B to 2,
            /// leaving the new button at 1, which then gets the item's text and checked state.
            /// </summary>
            public void Insert(int index, object value)
            {
                List.Insert(index, value);
                if (index >= 0 && index < owner.Controls.Count)
                {
                    RadioButton n = new RadioButton();
                    owner.Controls.Add(n);

                    for (int i = owner.Controls.Count - 1; i > index; i--)
                    {
                        owner.Controls.SetChildIndex(owner.Controls[i - 1], i);
                    }
                    owner.Controls[index].Text = ((RadioItem)value).Text;
                    ((RadioButton)owner.Controls[index]).Checked = ((RadioItem)value).IsChecket;
                }
                else if (index >= 0 && index >= owner.Controls.Count)
                {
                    // An index at or past the button count appends the new button at the end.
                    RadioButton n = new RadioButton();
                    owner.Controls.Add(n);
                    owner.Controls[owner.Controls.Count - 1].Text = ((RadioItem)value).Text;
                    ((RadioButton)owner.Controls[owner.Controls.Count - 1]).Checked = ((RadioItem)value).IsChecket;
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
                owner.CalculatePossition();
            }

            public void Remove(object value)
            {
               // The button to remove is found by the value's position in the list, so the list
               // and the buttons must still line up; a value not in the list throws
               // IndexOutOfRangeException.
               int index = list.IndexOf(value);
               if (index < 0)
               {
                   throw new IndexOutOfRangeException();
               }
               else
               {
                   owner.Controls.RemoveAt(index);
                   List.Remove(value);
                   owner.CalculatePossition();
               }
            }

            public void RemoveAt(int index)
            {
                if (index < 0 || index > this.List.Count - 1) { throw new System.IndexOutOfRangeException(); }
                List.RemoveAt(index);
                owner.Controls.RemoveAt(index);
                owner.CalculatePossition();
                
            }

        }

        /// <summary>
        /// A view with no storage of its own: each read builds a new RadioItem from a button's text
        /// and checked state, so editing a returned item changes nothing until it is assigned back
        /// through the indexer. It also serves as its own enumerator, so nested or simultaneous
        /// loops over it share one position.
        /// </summary>
        public class ItemObjectCollection : System.Collections.IList, System.Collections.IEnumerator
        {
            pRadioButtonsList owner;
            int itemIndex = 0;

            public ItemObjectCollection(pRadioButtonsList owner)
            {
                this.owner = owner;
                this.Reset();
            }


            #region IList Members
            public RadioItem Add(RadioItem a_RadioItem)
            {
                owner.Add(a_RadioItem);
                return a_RadioItem;
            }

            int System.Collections.IList.Add(object a_objectItem)
            {
                owner.Add((RadioItem)a_objectItem);
                return owner.Count;
            }

            public void AddRange(RadioItem[] a_RadioItems)
            {
                owner.AddRange(a_RadioItems);
            }

            /// <summary>
            /// Requires an actual RadioItem[]; any other ICollection throws InvalidCastException.
            /// </summary>
            public virtual void AddRange(System.Collections.ICollection c)
            {
                owner.AddRange((RadioItem[])c);
            }
            bool System.Collections.IList.Contains(object a_objectItem)
            {
                System.Collections.IEnumerator enume = owner.Controls.GetEnumerator();
                while (enume.MoveNext())
                {
                    if (((RadioButton)enume.Current).Text == ((RadioItem)a_objectItem).Text)
                    {
                        return true;
                    } 
                }
                return false;
            }
            void System.Collections.IList.Clear()
            {
                owner.Clear();
            }
            /// <summary>
            /// Returns the position of the first button whose text equals the item's text; the
            /// checked state is ignored, and -1 means no match.
            /// </summary>
            int System.Collections.IList.IndexOf(object a_objectItem)
            {
                int a = 0;
                System.Collections.IEnumerator enume = owner.Controls.GetEnumerator();
                while (enume.MoveNext())
                {
                    if (((RadioButton)enume.Current).Text == ((RadioItem)a_objectItem).Text)
                    {
                        return a;
                    }
                    a++;
                }
                return -1;
            }

            void System.Collections.IList.Insert(int index, object a_objectItem)
            {
                // Accepts 0 through Count inclusive and otherwise does nothing; the new button is
                // appended and moved into place by the same shifting as Items.Insert, without
                // touching the Items list.
                if (index >= 0 && index <= owner.Controls.Count)
                {
                    RadioButton n = new RadioButton();
                    owner.Controls.Add(n);

                    for (int i = owner.Controls.Count - 1; i > index; i--)
                    {
                        owner.Controls.SetChildIndex(owner.Controls[i - 1], i);
                    }
                    owner.Controls[index].Text = ((RadioItem)a_objectItem).Text;
                    ((RadioButton)owner.Controls[index]).Checked = ((RadioItem)a_objectItem).IsChecket;
                    owner.CalculatePossition();
                }
            }

            void System.Collections.IList.Remove(object a_objectItem)
            {
                int i = 0;
                System.Collections.IEnumerator enume = owner.Controls.GetEnumerator();

                while (enume.MoveNext())
                {
                    if (((RadioButton)enume.Current).Text == ((RadioItem)a_objectItem).Text)
                    {
                        owner.Controls.RemoveAt(i);
                    }
                    i++;
                }
            }

            /// <summary>
            /// Removes the button only; neither the Items list nor the layout is updated.
            /// </summary>
            void System.Collections.IList.RemoveAt(int index)
            {
                owner.Controls.RemoveAt(index);
            }

            object System.Collections.IList.this[int index]
            {
                get
                {
                    return new RadioItem(((RadioButton)owner.Controls[index]).Text, ((RadioButton)owner.Controls[index]).Checked);
                }
                set
                {
                    ((RadioButton)owner.Controls[index]).Text = ((RadioItem)value).Text;
                    ((RadioButton)owner.Controls[index]).Checked = ((RadioItem)value).IsChecket;
                }
            }

            /// <summary>
            /// Get returns a new snapshot; set copies text and checked state into the existing
            /// button without laying the buttons out again.
            /// </summary>
            public RadioItem this[int index]
            {
                get
                {
                    return (new RadioItem(((RadioButton)owner.Controls[index]).Text, ((RadioButton)owner.Controls[index]).Checked));
                }
                set
                {
                    ((RadioButton)owner.Controls[index]).Text = value.Text;
                    ((RadioButton)owner.Controls[index]).Checked = value.IsChecket;
                }
            }

            public bool IsFixedSize
            {
                get
                {
                    return false;
                }
            }

            bool System.Collections.IList.IsReadOnly
            {
                get { return false; }
            }



            #endregion

            #region ICollection Members

            /// <summary>
            /// Writes one new RadioItem per button into the array, starting at index.
            /// </summary>
            void System.Collections.ICollection.CopyTo(System.Array a_array, int index)
            {
                System.Collections.IEnumerator enume = owner.Controls.GetEnumerator();

                while (enume.MoveNext())
                {
                    a_array.SetValue(new RadioItem(((RadioButton)enume.Current).Text, ((RadioButton)enume.Current).Checked), index++);
                }
            }

            int System.Collections.ICollection.Count
            {
                get { return this.owner.Controls.Count; }
            }

            object System.Collections.ICollection.SyncRoot
            {
                get { return this; }
            }

            bool System.Collections.ICollection.IsSynchronized
            {
                get { return false; }
            }

            #endregion

            #region IEnumerable Members

            /// <summary>
            /// Resets the shared position and returns this object, so each foreach starts at the
            /// first button.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                this.Reset();
                return this;
            }

            #endregion

            #region IEnumerator Members
            public bool MoveNext()
            {
                // itemIndex starts at -1 and advances while it is below Count - 1: with three
                // buttons it moves to 0, 1 and 2, and the fourth call returns false; with no
                // buttons the first call returns false.
                if (this.itemIndex >= owner.Controls.Count - 1 || this.itemIndex < -1)
                {
                    return false;
                }
                else
                {
                    this.itemIndex++;
                    return true;
                }
            }

            public void Reset()
            {
                this.itemIndex = -1;
            }

            /// <summary>
            /// Reading before the first MoveNext uses index -1, which the Controls indexer rejects;
            /// after MoveNext returns false, it still yields the last button.
            /// </summary>
            public object Current
            {
                get
                {
                    return (new RadioItem(((RadioButton)owner.Controls[itemIndex]).Text, ((RadioButton)owner.Controls[itemIndex]).Checked));
                }
            }

            #endregion
        }
    }

    /// <summary>
    /// wrapper for RadioButton
    /// </summary>
    public class RadioItem
    {
        /// <summary>
        /// A plain text and checked pair; the list control only copies these values into or out of
        /// RadioButtons.
        /// </summary>
        string _text;
        bool _ischecket;

        /// <summary>
        /// default constructor
        /// empty text and false for checked
        /// </summary>
        public RadioItem()
            : this("", false)
        { }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="a_text">replace item</param>
        /// <remarks>parameter checket = false</remarks>
        public RadioItem(string a_text)
            : this(a_text, false)
        {  }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="a_text">replace item</param>
        /// <param name="a_ischecked">default value</param>
        public RadioItem(string a_text, bool a_ischecked)
        { _text = a_text; _ischecket = a_ischecked; }

        //--------------------PROPERTIES-------------------------
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public bool IsChecket
        {
            get { return _ischecket; }
            set { _ischecket = value; }
        }
    }

    

    public class SimpleItem
    {
        /// <summary>
        /// Defaults kept by the parameterless constructor: name "SimpleItem" and id -1.
        /// </summary>
        private string _Name = "SimpleItem";
        private int _Id = -1;

        public SimpleItem()
        {
        }

        public SimpleItem(int Id, string Name)
        {
            _Id = Id;
            _Name = Name;
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
