/*
 * A list box that paints each entry as a radio button glyph followed by its text, with the glyph
 * checked for selected entries and greyed when disabled.
 */
using System;
using System.Windows.Forms;

namespace FTPSmartSearch
{
    class RadioButtonsList : ListBox
    {
        public RadioButtonsList()
        {
            // Owner drawing at fixed height makes the list box call OnDrawItem for each item it
            // paints.
            DrawMode = DrawMode.OwnerDrawFixed;

        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index -1 comes when an empty list is painted, and stale indices can exceed the item
            // count.
            if (e.Index < 0) return;
            if (e.Index > Items.Count - 1) return;


            System.Windows.Forms.VisualStyles.RadioButtonState stavVolby;
            bool vybrano = false;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                vybrano = true;
            }
            if (vybrano)
            {
                stavVolby =
                    System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal;
            }
            else
            {
                stavVolby =
                    System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal;
            }



            // Disabled takes priority over grayed. Both map to the disabled glyph styles while
            // keeping the checked state.
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                if (vybrano)
                {
                    stavVolby =
                        System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled;
                }
                else
                {
                    stavVolby =
                        System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled;
                }
            }
            else if ((e.State & DrawItemState.Grayed) == DrawItemState.Grayed)
            {
                if (vybrano)
                {
                    stavVolby =
                        System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled;
                }
                else
                {
                    stavVolby =
                        System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled;
                }
            }


            //text beside the glyph
            int glyph = RadioButtonRenderer.GetGlyphSize(e.Graphics, stavVolby).Width;
            // The text box starts right of the glyph. With bounds at X 0, width 200 and a 13-wide
            // glyph, text covers X 13, width 187.
            System.Drawing.Rectangle text = new System.Drawing.Rectangle(e.Bounds.X + glyph, e.Bounds.Y, e.Bounds.Width - glyph, e.Bounds.Height);
            // The glyph is drawn at the item's top-left corner. The false flag means no focus
            // rectangle is drawn.
            RadioButtonRenderer.DrawRadioButton(e.Graphics, e.Bounds.Location, text, Items[e.Index].ToString(), e.Font, TextFormatFlags.LeftAndRightPadding,false, stavVolby);
        }

    }
}
