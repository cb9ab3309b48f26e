/*
 * Defines the shared types for this namespace: delegates for download progress, download
 * completion, screen messages and file-info lookups; enums for output targets and entry kinds; and
 * two typed collections. RadioItems keeps each stored item in step with a RadioButton in its
 * owner's Controls, matched by position. After each insert it asks the owner to lay the buttons
 * out again. SimpleItems is a typed list that stores items without touching any controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace FTPSmartSearch {
    #region delegate
    delegate void azDownloadProgresChanged(azDownloadProgressChangedEventArgs e) ;
    delegate void azDownloadCompleted(string downloadFile, System.ComponentModel.AsyncCompletedEventArgs e) ;
    #endregion

    #region structure

    public class RadioItems : System.Collections.CollectionBase {
        /// <summary>
        /// The owner whose Controls collection mirrors the items. OnInsert reads it on every
        /// insert, so it must not be null.
        /// </summary>
        private pRadioButtonsList owner ;
        public RadioItems(pRadioButtonsList a_owner) {
            this.owner = a_owner ;
        }
        /// <summary>
        /// Adding through List runs CollectionBase's hooks, so OnInsert gets the pre-add count as
        /// its index. For example, an empty collection on an empty owner gets index 0, and a new
        /// RadioButton is created.
        /// </summary>
        public int Add(object si) {
            return this.List.Add(si) ;
        }
        public RadioItem this[int i] {
            get {
                System.Windows.Forms.MessageBox.Show("get") ;
                return (RadioItem)this.InnerList[i];
            }
            set {
                this.InnerList[i] = value;
                System.Windows.Forms.MessageBox.Show("set");
            }
        }
        /// <summary>
        /// InnerList bypasses the hooks, so OnInsert is called by hand for each new item. With 2
        /// existing items and 3 added, Count is 5, giving indices 5-3+0=2, then 3, then 4.
        /// </summary>
        public void AddRange(RadioItem[] si) {
            this.InnerList.AddRange(si) ;
            for (int i = 0; i < si.Length; i++) {
                this.OnInsert(this.InnerList.Count - si.Length + i, si[i]);
            }
        }
        public void Insert(int index, RadioItem value) {
            System.Windows.Forms.MessageBox.Show("insertRadioItem");
        }
        /// <summary>
        /// An index that matches an existing control reuses that button, copying its text and
        /// checked state. Otherwise a button is appended and then addressed by index, so the index
        /// must equal the control count before the append.
        /// </summary>
        protected override void OnInsert(int index, object value) {
            if (index >= 0 && index < this.owner.Controls.Count) {
                this.owner.Controls[index].Text = ((RadioItem)value).Text;
                ((System.Windows.Forms.RadioButton)this.owner.Controls[index]).Checked = ((RadioItem)value).IsChecket;

            } else {
                System.Windows.Forms.RadioButton rb = new System.Windows.Forms.RadioButton();
                this.owner.Controls.Add(rb);
                this.owner.Controls[index].Text = ((RadioItem)value).Text;
                ((System.Windows.Forms.RadioButton)this.owner.Controls[index]).Checked = ((RadioItem)value).IsChecket;
            }
            base.OnInsert(index, value);
            this.owner.CalculatePossition();
        }
        protected override void OnSet(int index, object oldValue, object newValue) {
            System.Windows.Forms.MessageBox.Show("onset") ;
            base.OnSet(index, oldValue, newValue);
        }
        protected override void OnRemove(int index, object value) {
            System.Windows.Forms.MessageBox.Show("onRemove");
        }
    }
    public class SimpleItems : System.Collections.CollectionBase {
        public SimpleItems() {
        }
        public SimpleItem Add(SimpleItem si) {
            this.InnerList.Add(si) ;
            return si ;
        }
        public void Remove(SimpleItem si){
            System.Windows.Forms.MessageBox.Show("SimpleItem.remove") ;
            this.InnerList.Remove(si) ;
    	}
        public bool Contains(SimpleItem si) {
            return this.InnerList.Contains(si);
        }
        public SimpleItem this[int i] {
            get {
                return (SimpleItem)this.InnerList[i];
            }
            set {
                this.InnerList[i] = value;
            }
        }
        public void AddRange(SimpleItem[] si) {
            this.InnerList.AddRange(si) ;
        }
        /// <summary>
        /// Returns a new array holding the current items in order. Resizing that array leaves the
        /// collection unchanged.
        /// </summary>
        public SimpleItem[] GetValues(){
            System.Windows.Forms.MessageBox.Show("SimpleItem.GetValues") ;
            SimpleItem[] rslt = new SimpleItem[this.InnerList.Count];
            this.InnerList.CopyTo(0, rslt, 0, this.InnerList.Count);
            return rslt ;
		}
    }

    #endregion

    #region enum
    /// <summary>
    /// Each value is a separate bit, so targets can be combined with bitwise OR. For example,
    /// console | logFile = 9.
    /// </summary>
    enum exceptionTarget : byte { none = 0, console = 1, messageBox = 2, screan = 4, logFile = 8, printer = 16, logServer = 32 }
    enum registryType : int { directory = 0, file = 1, link = 2, unknown = 3 }
    #endregion

    #region delegate send message to screan
    delegate void sendToScreanDelegate(string message);
    #endregion

    #region delegate find file info
    delegate void findfileinfo(Directory directory) ;
    #endregion
}

namespace System.Windows.Form {
    #region enum radio orientation
    enum RadioOrientation { Vertical, Horizontal } ;
    #endregion
}
