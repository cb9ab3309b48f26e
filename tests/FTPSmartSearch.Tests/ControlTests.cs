/*
 * Tests the radio controls without a form: that the files list draws its item text beside the
 * radio glyph, that RadioButtonGroup keeps SelectedIndex on the checked item through selection,
 * insertion, removal and Clear, and lays its buttons out side by side, and that pRadioButtonsList
 * gives every added or inserted item a control of its own.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Form;
using System.Windows.Forms;
using Xunit;

namespace FTPSmartSearch.Tests
{
    /// <summary>
    /// the rules of the radio controls: selection, buttons and layout of their items, drawing
    /// </summary>
    public class ControlTests
    {
        //draws one item of the files list on a bitmap
        private class DrawnList : RadioButtonsList
        {
            /// <summary>
            /// Adds the text as item 0 and draws index 0 into a new 200 by 20 bitmap through the
            /// protected OnDrawItem, so two lists with different text can be compared pixel by
            /// pixel; a second call on one instance would still draw index 0.
            /// </summary>
            public Bitmap Draw(string text)
            {
                Items.Add(text);
                Bitmap bitmap = new Bitmap(200, 20);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    OnDrawItem(new DrawItemEventArgs(g, Font, new Rectangle(0, 0, 200, 20), 0, DrawItemState.None));
                }
                return bitmap;
            }
        }

        /// <summary>
        /// An empty item draws only the glyph, so if the four W's reached into the glyph's columns
        /// some pixel there would differ.
        /// </summary>
        [Fact]
        public void FilesListDrawsTheTextBesideTheRadioGlyph()
        {
            Bitmap glyph = new DrawnList().Draw("");
            Bitmap item = new DrawnList().Draw("WWWW");

            // Only columns 0 to width-1 are compared, over all 20 rows.
            int width = RadioButtonRenderer.GetGlyphSize(Graphics.FromImage(glyph), System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal).Width;
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < 20; y++)
                {
                    Assert.Equal(glyph.GetPixel(x, y), item.GetPixel(x, y));
                }
            }
        }

        [Fact]
        public void RadioButtonGroupKeepsSelectedIndexOnTheCheckedItem()
        {
            RadioButtonGroup group = new RadioButtonGroup();
            int raised = 0;
            group.SelectedIndexChanged += delegate { raised++; };
            // The pre-checked second item sets SelectedIndex to 1 without raising the event, since
            // raised is still 1 after the one assignment below.
            group.Items.AddRange(new RadioButtonGroup.RadioItem[] { new RadioButtonGroup.RadioItem("a"), new RadioButtonGroup.RadioItem("b", true) });
            Assert.Equal(1, group.SelectedIndex);

            group.SelectedIndex = 0;
            // Setting the index checks item 0, unchecks item 1 and raises the event once.
            Assert.Equal(new[] { true, false }, group.Items.Cast<RadioButtonGroup.RadioItem>().Select(i => i.IsChecket));
            Assert.Equal(1, raised);

            // Inserting before the checked item moves it from 0 to 1, so the selection follows the
            // item, not the position; the long text shows the button grows past its text and the
            // next button starts at or beyond its right edge.
            group.Items.Insert(0, new RadioButtonGroup.RadioItem("the inserted item, wider than a radio button of default size"));
            Assert.Equal(1, group.SelectedIndex);
            Assert.True(group.Controls[0].Width > TextRenderer.MeasureText(group.Controls[0].Text, group.Font).Width);
            Assert.True(group.Controls[1].Left >= group.Controls[0].Right);

            // Removing the inserted item brings the selection back to 0; removing the checked item
            // itself leaves -1.
            group.Items.RemoveAt(0);
            Assert.Equal(0, group.SelectedIndex);
            group.Items.Remove(group.Items[0]);
            Assert.Equal(-1, group.SelectedIndex);

            group.SelectedIndex = 0;
            // Clear also leaves -1 while an item is selected.
            group.Items.Clear();
            Assert.Equal(-1, group.SelectedIndex);
        }

        [Fact]
        public void pRadioButtonsListGivesEachAddedOrInsertedItemARadioButton()
        {
            // Items come through RItems.Add, RItems.AddRange and an insert at index 3, the end, on
            // the IList view of ItemObjects; each path must yield one control, in order a to d,
            // the last not overlapping the third.
            pRadioButtonsList list = new pRadioButtonsList();
            list.RItems.Add(new RadioItem("a"));
            list.RItems.AddRange(new RadioItem[] { new RadioItem("b"), new RadioItem("c") });
            ((IList)list.ItemObjects).Insert(3, new RadioItem("d"));

            Assert.Equal(new[] { "a", "b", "c", "d" }, list.Controls.Cast<Control>().Select(c => c.Text));
            Assert.True(list.Controls[3].Left >= list.Controls[2].Right);
        }
    }
}
