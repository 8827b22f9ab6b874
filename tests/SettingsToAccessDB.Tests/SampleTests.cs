/*
 * Drives the sample form in memory. Controls are looked up by name, and their protected On…
 * handlers are invoked through reflection. This lets the form's event-driven behavior be checked:
 * zooming through the size box, stepping with the up and down buttons, adding text and combo
 * items, and dragging the panel.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SettingsToAccessDBSample;
using Xunit;

namespace SettingsToAccessDB.Tests
{
    /// <summary>
    /// Form1 without showing it: Form1_Load (the modal question) and Form1_FormClosing need a shown window.
    /// </summary>
    public class SampleTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test works on its own Form1.
        /// </summary>
        private readonly Form1 form = new Form1();

        private Control Find(string name)
        {
            // Searches all nested containers; an unknown name makes [0] throw
            // IndexOutOfRangeException.
            return form.Controls.Find(name, true)[0];
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The overload is chosen by the exact runtime type of e, such as KeyEventArgs for
            // OnKeyDown; if none matches, GetMethod returns null and Invoke throws
            // NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        [Fact]
        public void SizeBoxZoomsFromItsFirstChangeWithinClamps()
        {
            Control sizeText = Find("SizeText");
            Control button = Find("sizeChangableButton1");
            Control inPanel = Find("sizeChangableButton2");

            sizeText.Text = "150";
            // The expected heights fit a 23-pixel button at 100 percent: 23 × 1.5 = 34.5 → 34. 300
            // is held at 200, giving 46, and 10 is raised to 50, giving 11.5 → 11. Non-numeric or
            // empty text gives 23 again.
            Assert.Equal(new[] { 34, 112 }, new[] { button.Height, inPanel.Width });
            sizeText.Text = "300";
            Assert.Equal(46, button.Height);
            sizeText.Text = "10";
            Assert.Equal(11, button.Height);
            sizeText.Text = "abc";
            Assert.Equal(23, button.Height);
            sizeText.Text = "";
            Assert.Equal(23, button.Height);
        }

        [Fact]
        public void UpAndDownStepTheSizeBoxWithinClamps()
        {
            Control sizeText = Find("SizeText");
            // One step up gives 110 and a height of 25, since 23 × 1.1 = 25.3.
            Raise(Find("buttonUp"), "OnClick", EventArgs.Empty);
            Assert.Equal("110", sizeText.Text);
            Assert.Equal(25, Find("sizeChangableButton1").Height);

            sizeText.Text = "195";
            // A step up from 195 would pass 200, so it stops at 200; likewise a step down from 55
            // stops at 50.
            Raise(Find("buttonUp"), "OnClick", EventArgs.Empty);
            Assert.Equal("200", sizeText.Text);
            sizeText.Text = "55";
            Raise(Find("buttonDown"), "OnClick", EventArgs.Empty);
            Assert.Equal("50", sizeText.Text);
        }

        [Fact]
        public void TextAndComboItemsAreAdded()
        {
            Find("textSavableTextBox1").Text = "hello";
            Raise(Find("sizeChangableButton1"), "OnClick", EventArgs.Empty);
            Assert.Equal(new object[] { "hello" }, ((ListBox)Find("textSavableListBox1")).Items.Cast<object>());

            ComboBox combo = (ComboBox)Find("textSavableComboBox1");
            combo.Text = "item";
            // A key other than Return adds nothing; only Return adds the typed text as an item.
            Raise(combo, "OnKeyDown", new KeyEventArgs(Keys.A));
            Raise(combo, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal(new object[] { "item" }, combo.Items.Cast<object>());
        }

        [Fact]
        public void PanelIsDraggedByItselfOrItsLabel()
        {
            Control panel = Find("sizeChangablePanel1");
            Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 15, 12, 0));
            // The move is 5 right and 2 down from the mouse-down point (10,10 → 15,12), and the
            // panel ends at 200, 97.
            Assert.Equal(new[] { 200, 97 }, new[] { panel.Left, panel.Top });

            Control label = Find("labelDrag");
            Raise(label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
            // A move with no button held is ignored; the next move, 2 left and 1 down from 3,3,
            // brings the panel to 198, 98.
            Raise(label, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, 30, 0));
            Raise(label, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 1, 4, 0));
            Assert.Equal(new[] { 198, 98 }, new[] { panel.Left, panel.Top });
        }
    }
}
