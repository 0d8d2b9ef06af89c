using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 防盗编程器.Tests
{
    /// <summary>
    /// The main window as the program builds it (new MainForm(), without the start-up dialogs of
    /// MainForm_Shown), driven through its handlers.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        readonly MainForm form;

        public MainFormTests()
        {
            string history = Path.Combine(Application.StartupPath, "key", "searchKey");
            if (File.Exists(history))
            {
                File.Delete(history);
            }
            form = new MainForm();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        ListBox List(string name)
        {
            return Priv.Get<ListBox>(form, name);
        }

        static string[] Items(ListBox list)
        {
            return list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void StartFillsBrandsFromMenuAndSelectsTheFirst()
        {
            Assert.Equal(new[] { "Audi", "BMW", "Volkswagen" }, Items(List("BrandListBox")));
            Assert.Equal("Audi", List("BrandListBox").SelectedItem);
            Assert.Equal("A4 B8 2008-2015", List("modelListBox").SelectedItem);
            Assert.Equal("防盗编程器", form.Text);
        }

        [Fact]
        public void ModelFillsTcuAndEcuListsWithThePreselectionRules()
        {
            List("BrandListBox").SelectedItem = "BMW";
            Assert.Equal(new[] { "3 Series E90 2005-2012", "X5 E70 2007-2013" }, Items(List("modelListBox")));
            // Both kinds of unit: everything listed, nothing preselected.
            Assert.Equal(new[] { "ZF 6HP19", "GS6-37BZ" }, Items(List("engineListBox")));
            Assert.Equal(new[] { "Siemens MSV80", "Bosch MEVD17.2" }, Items(List("ecuListBox")));
            Assert.Equal(-1, List("engineListBox").SelectedIndex);
            Assert.Equal(-1, List("ecuListBox").SelectedIndex);
            // TCUs only: the first TCU is preselected.
            List("modelListBox").SelectedItem = "X5 E70 2007-2013";
            Assert.Equal("ZF 6HP26", List("engineListBox").SelectedItem);
            Assert.Empty(Items(List("ecuListBox")));
            // ECUs only: the first ECU is preselected and the TCU list is empty.
            List("BrandListBox").SelectedItem = "Audi";
            List("modelListBox").SelectedItem = "Q5 8R 2009-2016";
            Assert.Empty(Items(List("engineListBox")));
            Assert.Equal("Bosch MED17.1.1", List("ecuListBox").SelectedItem);
            // Taking the selection off the model and the brand (Ctrl+click) leaves the lists as they are.
            List("modelListBox").SelectedIndex = -1;
            List("BrandListBox").SelectedIndex = -1;
            Assert.Equal("Bosch MED17.1.1", List("ecuListBox").SelectedItem);
            // A double-click then starts nothing.
            Priv.Click(form, "ecuListBox_DoubleClick");
            Priv.Click(form, "tcuListBox_DoubleClick");
            // A brand without models leaves the model list empty.
            Priv.Get<Dictionary<string, List<string>>>(form, "brand2ModelDic")["BMW"] = new List<string>();
            List("BrandListBox").SelectedItem = "BMW";
            Assert.Empty(Items(List("modelListBox")));
        }

        [Fact]
        public void LanguageChangeSetsTextsAndReloadsTheMenu()
        {
            ListBox languages = List("listBox2");
            languages.SelectedIndex = 1;
            Assert.Equal(1, form.GetLanIndex());
            Assert.Equal("Forum", Priv.Get<Button>(form, "PlatformButton").Text);
            Assert.Equal("Please wait", Priv.Get<string>(form, "waitTitleStr"));
            Assert.Equal("OK", MainForm.OkStr);
            Assert.Equal("Brand", List("listBox1").Items[1]);
            Assert.Equal(3, List("BrandListBox").Items.Count);
            languages.SelectedIndex = 2;
            Assert.Equal(14, form.GetLanIndex());
            Assert.Equal("موافق", MainForm.OkStr);
            languages.SelectedIndex = 0;
            Assert.Equal(0, form.GetLanIndex());
            Assert.Equal("论坛", Priv.Get<Button>(form, "PlatformButton").Text);
            Assert.Equal("确定", MainForm.OkStr);
            // Taking the selection off (Ctrl+click) keeps the language.
            languages.SelectedIndex = -1;
            Assert.Equal(0, form.GetLanIndex());
        }

        [Fact]
        public void FontSizeListSetsCurFontThatSetAllFontApplies()
        {
            List("listBox3").SelectedIndex = 5;
            Assert.Equal(15F, Priv.Get<Font>(form, "curFont").Size);
            Assert.Equal("15", Priv.Get<Label>(form, "label8").Text);
            List("listBox3").SelectedIndex = -1;
            Assert.Equal("15", Priv.Get<Label>(form, "label8").Text);
            form.SetAllFont(form);
            Assert.Equal(15F, List("BrandListBox").Font.Size);
            Assert.Equal(15F, Priv.Get<Label>(form, "label5").Font.Size);
        }

        [Fact]
        public void ColourSchemeSetsButtonsAndDialogColours()
        {
            Color blue = Priv.Get<Color>(form, "PlatformColor1");
            List("listBox4").SelectedIndex = 1;
            Assert.NotEqual(blue, Priv.Get<Color>(form, "PlatformColor1"));
            Assert.Equal(Color.FromArgb(61, 208, 78), Priv.Get<Color>(form, "PlatformColor1"));
            Assert.Equal(Color.FromArgb(61, 208, 78), Priv.Get<FuncRoundButton>(form, "DealDataButton").Begin_bgcolor);
            Assert.Equal(Priv.Get<Color>(form, "PlatformColor1"), Priv.Get<Color>(form, "listItemColor"));
            List("listBox4").SelectedIndex = 0;
            Assert.Equal(blue, Priv.Get<Color>(form, "PlatformColor1"));
        }

        void Search(string text)
        {
            Priv.Get<TextBox>(form, "textBox1").Text = text;
            Priv.Click(form, "button7_Click");
        }

        [Fact]
        public void SearchFiltersTheMenuAndKeepsHistory()
        {
            Search("Simos");
            Assert.Equal(new[] { "Audi", "Volkswagen" }, Items(List("BrandListBox")));
            Assert.Equal(new[] { "Q5 8R 2009-2016" }, Items(List("modelListBox")));
            Assert.Equal("Simos 8.4", List("ecuListBox").SelectedItem);
            Assert.Equal(new[] { "Simos" }, Items(List("listBox5")));

            // The history is saved and read back by the next window.
            using (MainForm next = new MainForm())
            {
                Assert.Equal(new[] { "Simos" }, Items(Priv.Get<ListBox>(next, "listBox5")));
            }

            Search("");
            Assert.Equal(3, List("BrandListBox").Items.Count);
            Assert.Equal(2, List("modelListBox").Items.Count);

            // Picking a history entry searches again.
            List("listBox5").SelectedIndex = 0;
            Priv.Click(form, "listBox5_Click");
            Assert.Equal(new[] { "Audi", "Volkswagen" }, Items(List("BrandListBox")));
        }

        [Fact]
        public void SearchPreselectsTheUnitHoldingMostWords()
        {
            Search("Bosch EDC17");
            Assert.Equal("Bosch EDC17", Priv.Get<string>(form, "ECUStr"));
            Assert.Equal("A4 B8 2008-2015", List("modelListBox").SelectedItem);
            // "Bosch MED17.1" holds one word and comes first, "Bosch EDC17CP14" holds both.
            Assert.Equal("Bosch EDC17CP14", List("ecuListBox").SelectedItem);
            Assert.Equal(-1, List("engineListBox").SelectedIndex);
        }

        [Fact]
        public void SearchByKindComparesOnlyThatName()
        {
            List("listBox1").SelectedIndex = 1;
            List("listBox1").SelectedIndex = -1;
            Assert.Equal(1, Priv.Get<int>(form, "searchIndex"));
            Search("bmw");
            Assert.Equal(new[] { "BMW" }, Items(List("BrandListBox")));
            Assert.Equal(2, List("modelListBox").Items.Count);
            Assert.Equal("", Priv.Get<string>(form, "ECUStr"));
            // A unit name is not compared when searching by brand.
            Search("DQ200");
            Assert.Equal(3, List("BrandListBox").Items.Count);
        }

        [Fact]
        public void CloseMatchFindsAUnitWithATypo()
        {
            Search("EDC17C47");
            Assert.Contains("Bosch EDC17C46", Priv.Get<List<string>>(form, "findEcuList"));
            Assert.Equal("", Priv.Get<string>(form, "ECUStr"));
            List("BrandListBox").SelectedItem = "Volkswagen";
            Assert.Equal("Bosch EDC17C46", List("ecuListBox").SelectedItem);
        }

        [Fact]
        public void WindowButtonsMaximizeRestoreAndDragThePanel()
        {
            Priv.Click(form, "button5_Click");
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            Priv.Click(form, "button5_Click");
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Priv.Click(form, "button4_Click");
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
            form.WindowState = FormWindowState.Normal;

            Point start = form.Location;
            Priv.Call(form, "panel1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 20, 0));
            Priv.Call(form, "panel1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 55, 18, 0));
            Priv.Call(form, "panel1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 55, 18, 0));
            Assert.Equal(new Point(start.X + 5, start.Y - 2), form.Location);

            Priv.Click(form, "button6_Click");
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }
}
