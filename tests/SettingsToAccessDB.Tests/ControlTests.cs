/*
 * Exercises the resizable and savable Windows Forms controls against a fresh SQLite database. One
 * test checks zooming by percentage from recorded sizes. The others save a control's layout,
 * window state, column widths, text or items under one header, change the control, then load it
 * back and compare. Each control is named through Named, and a reloaded copy gets the same name as
 * the saved one, so both use the same stored keys.
 */
using System.Linq;
using System.Windows.Forms;
using SettingsToAccessDB.DAOs;
using Xunit;
using S = SettingsToAccessDB.SettingsToAccessDBSingleton;

namespace SettingsToAccessDB.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Every test in this class stores its rows under this single header.
        /// </summary>
        private const string header = "controls";

        public ControlTests()
        {
            // xUnit builds a new instance for each test, so every test starts on its own empty
            // database file, and the static connection settings point at that file.
            TestDatabase.Create();
        }

        /// <summary>
        /// Returns the same control, so a named control can be created inside an expression.
        /// </summary>
        private static T Named<T>(T control, string name) where T : Control
        {
            control.Name = name;
            return control;
        }

        [Fact]
        public void ZoomIsComputedFromTheRecordedSizes()
        {
            var form = new SizeChangableForm { Width = 300, Height = 200 };
            var panel = new SizeChangablePanel { Left = 10, Top = 20, Width = 200, Height = 100 };
            var button = new SizeChangableButton { Left = 4, Top = 6, Width = 50, Height = 25, pFontSize = 9f };
            panel.Controls.Add(button);
            form.Controls.Add(panel);
            var adapter = new ControlSizeChangeAdapter();
            // InitSize records the sizes that every later ChangeSize scales from; it is called
            // once, before any change.
            adapter.InitSize(form);

            // At 150 percent each recorded value is multiplied by 1.5: Left 4 → 6, Top 6 → 9,
            // Width 50 → 75, and Height 25 → 37.5, which is expected as 37. The font goes 9 →
            // 13.5, the panel 10, 20, 200, 100 → 15, 30, 300, 150, and the form width 300 → 450.
            adapter.ChangeSize(form, 150);
            Assert.Equal(new[] { 6, 9, 75, 37 }, new[] { button.Left, button.Top, button.Width, button.Height });
            Assert.Equal(13.5f, button.Font.Size);
            Assert.Equal(new[] { 15, 30, 300, 150 }, new[] { panel.Left, panel.Top, panel.Width, panel.Height });
            Assert.Equal(450, form.Width);

            // 200 percent is taken from the recorded sizes, not from the 150 percent ones: Width
            // is 50 × 2 = 100 rather than 75 × 2 = 150, the font is 9 × 2 = 18 and the panel width
            // is 200 × 2 = 400.
            adapter.ChangeSize(form, 200);
            Assert.Equal(new[] { 8, 12, 100, 50 }, new[] { button.Left, button.Top, button.Width, button.Height });
            Assert.Equal(18f, button.Font.Size);
            Assert.Equal(400, panel.Width);
        }

        [Fact]
        public void LayoutIsSavedLoadedAndReset()
        {
            var button = Named(new SizeChangableButton { Left = 5, Top = 6, Width = 70, Height = 25, pFontSize = 9f }, "button");
            // Records 5, 6, 70, 25 as the initial layout that ResetTopLeftHeightWidth later
            // returns to.
            button.InitSize();
            using (DAOContext con = TestDatabase.Open())
            {
                button.Left = 40;
                button.Top = 41;
                button.Width = 90;
                button.SaveData(con, header);
                // Bounds and font are scrambled, so the assertions below can only pass if LoadData
                // restores them.
                button.Bounds = new System.Drawing.Rectangle(1, 2, 3, 4);
                button.pFontSize = 12f;
                button.LoadData(con, header);
                Assert.Equal(new[] { 40, 41, 90, 25 }, new[] { button.Left, button.Top, button.Width, button.Height });
                // The font size reads 9 after loading, even though pFontSize was set to 12 just
                // before.
                Assert.Equal(9f, button.Font.Size);

                // Reset followed by a load yields the InitSize values, not the 40, 41, 90 that
                // were saved.
                button.ResetTopLeftHeightWidth(con, header);
                button.LoadData(con, header);
                Assert.Equal(new[] { 5, 6, 70, 25 }, new[] { button.Left, button.Top, button.Width, button.Height });

                button.Left = 0;
                // A Left of 0 is saved here, and the assertion below expects the load to leave the
                // current Left of 30 unchanged.
                button.SaveData(con, header);
                button.Left = 30;
                button.LoadData(con, header);
                Assert.Equal(30, button.Left);
            }
        }

        [Fact]
        public void FormKeepsItsMaximizedStateAndListViewItsColumnWidths()
        {
            var form = Named(new SizeChangableForm { Width = 320, Height = 240 }, "form");
            var list = Named(new SizeChangableListView(), "list");
            list.Columns.Add("a", 40);
            list.Columns.Add("b", 60);
            using (DAOContext con = TestDatabase.Open())
            {
                // Saved first in the normal state at 320 × 240, then saved again maximized.
                form.SaveData(con, header);
                form.WindowState = FormWindowState.Maximized;
                form.SaveData(con, header);
                list.SaveData(con, header);

                // A different starting size of 100 × 100 makes a restored width visible.
                var loaded = Named(new SizeChangableForm { Width = 100, Height = 100 }, "form");
                loaded.LoadData(con, header);
                Assert.Equal(FormWindowState.Maximized, loaded.WindowState);

                form.WindowState = FormWindowState.Normal;
                form.SaveData(con, header);
                loaded = Named(new SizeChangableForm { Width = 100, Height = 100 }, "form");
                loaded.LoadData(con, header);
                Assert.Equal(FormWindowState.Normal, loaded.WindowState);
                // After the form is saved again in the normal state, the width of 320 comes back
                // along with the state.
                Assert.Equal(320, loaded.Width);

                list.Columns[0].Width = 5;
                list.Columns[1].Width = 5;
                // The widths 40 and 60 saved earlier replace the 5s assigned just before.
                list.LoadData(con, header);
                Assert.Equal(new[] { 40, 60 }, list.Columns.Cast<ColumnHeader>().Select(c => c.Width));
            }
        }

        [Fact]
        public void TreeAdapterSavesAndLoadsNestedControls()
        {
            var form = Named(new Form(), "form");
            var outer = new Panel();
            var inner = new Panel();
            var button = Named(new SizeChangableButton { Left = 7, Top = 8 }, "deep");
            var check = Named(new SizeChangableCheckBox { Left = 9, Top = 10 }, "check");
            inner.Controls.Add(button);
            outer.Controls.Add(inner);
            outer.Controls.Add(check);
            form.Controls.Add(outer);
            // The adapter works on the whole tree: the form and both panels are plain controls,
            // and the button sits two containers down inside unnamed panels.
            var adapter = new ControlSizeSaveAdapter();
            using (DAOContext con = TestDatabase.Open())
            {
                // Saves the button at Left 7 and the check box at Top 10; the moves below are then
                // undone by LoadData.
                adapter.SaveData(form, con, header);
                button.Left = 70;
                check.Top = 90;
                adapter.LoadData(form, con, header);
            }
            Assert.Equal(7, button.Left);
            Assert.Equal(10, check.Top);
        }

        [Fact]
        public void TextBoxTextComesBackEncryptedOnlyWithAPasswordChar()
        {
            using (DAOContext con = TestDatabase.Open())
            {
                // Without a PasswordChar the text is stored exactly as entered.
                var box = Named(new TextSavableTextBox { Text = "secret" }, "box");
                box.SaveData(con, header);
                Assert.Equal("secret", S.getValue(con, header, "KEY_EXT_BOX"));

                box.PasswordChar = 'x';
                box.SaveData(con, header);
                // With a PasswordChar the stored text is neither empty nor the plain text, yet
                // loading into a box that also has a PasswordChar gives back "secret".
                string stored = S.getValue(con, header, "KEY_EXT_BOX");
                Assert.NotEqual("", stored);
                Assert.NotEqual("secret", stored);

                var loaded = Named(new TextSavableTextBox { PasswordChar = 'x' }, "box");
                loaded.LoadData(con, header);
                Assert.Equal("secret", loaded.Text);

                box.PasswordChar = '*';
                box.SaveData(con, header);
                // Changing the PasswordChar from 'x' to '*' stores exactly the same text, so the
                // stored form does not depend on which character is set and repeats from one save
                // to the next.
                Assert.Equal(stored, S.getValue(con, header, "KEY_EXT_BOX"));
            }
        }

        [Fact]
        public void ComboAndListBoxesKeepItemsAndSelectedIndex()
        {
            using (DAOContext con = TestDatabase.Open())
            {
                var combo = Named(new TextSavableComboBox(), "combo");
                combo.Items.AddRange(new object[] { "a", "b", "c" });
                combo.SelectedIndex = 2;
                combo.SaveData(con, header);
                var list = Named(new TextSavableListBox(), "list");
                list.Items.AddRange(new object[] { "x", "y" });
                list.SelectedIndex = 1;
                list.SaveData(con, header);

                var loadedCombo = Named(new TextSavableComboBox(), "combo");
                // The pre-existing "old" item must be gone after loading, because the item list is
                // replaced rather than appended to.
                loadedCombo.Items.Add("old");
                loadedCombo.LoadData(con, header);
                Assert.Equal(new[] { "a", "b", "c" }, loadedCombo.Items.Cast<string>());
                // SelectedIndex 2 is restored along with the items.
                Assert.Equal(2, loadedCombo.SelectedIndex);
                var loadedList = Named(new TextSavableListBox(), "list");
                loadedList.LoadData(con, header);
                Assert.Equal(new[] { "x", "y" }, loadedList.Items.Cast<string>());
                Assert.Equal(1, loadedList.SelectedIndex);
            }
        }

        [Fact]
        public void SizeChangableListBoxKeepsItemsOnlyWithIsTextSave()
        {
            using (DAOContext con = TestDatabase.Open())
            {
                var list = Named(new SizeChangableListBox { IsTextSave = true }, "list");
                list.Items.AddRange(new object[] { "a", "b" });
                list.SaveData(con, header);

                var without = Named(new SizeChangableListBox(), "list");
                without.Items.Add("own");
                without.LoadData(con, header);
                // Without IsTextSave the load leaves the control's own items alone, even though
                // rows were saved under this name.
                Assert.Equal(new[] { "own" }, without.Items.Cast<string>());

                var with = Named(new SizeChangableListBox { IsTextSave = true }, "list");
                with.LoadData(con, header);
                Assert.Equal(new[] { "a", "b" }, with.Items.Cast<string>());
            }
        }
    }
}
