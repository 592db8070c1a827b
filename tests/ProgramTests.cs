/*
 * Runs the program's parts together on a real project file in a temporary folder: LoadProject
 * builds the tree, FormMain shows it, the key editor writes edits into the XML, Commontools copies
 * a picked image and closing the window saves the file. Each test gets a fresh folder from the
 * constructor and loses it in Dispose. Tests run one at a time, as Program.CurrentProjectPath is a
 * static field that every load sets and image copying reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace T28ConfigSoft.Tests
{
    /// <summary>
    /// The program as Main joins it: a project file opened into the main window, a key edited in
    /// its editor, an image picked, and the file saved on close. Needs a display (xvfb-run).
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// The project has every page kind plus elements that leave no node: the unknown element
        /// inside the normal page and otherpage under the panel. The key's attributes fill the
        /// editor fields read in the editing test.
        /// </summary>
        private const string Project =
            "<panel baseadr=\"1\">" +
            "<normalpage id=\"1\"><textlabel txt=\"Hello\" /><guibutton id=\"0\" />" +
            "<digin adr=\"3\" txtsoff=\"Start\" /><unknown /></normalpage>" +
            "<keypadpage id=\"2\"><key id=\"1\" txt=\"A\" code=\"0x41\" y=\"20\" w=\"50\" h=\"40\" fs=\"14\" tc=\"0\" ha=\"c\" /></keypadpage>" +
            "<cleaningpage /><screensaverpage id=\"4\" />" +
            "<temperaturepage id=\"5\"><temp zoneadr=\"1\" /><controlimg id=\"0\" /></temperaturepage>" +
            "<otherpage />" +
            "</panel>";

        private string folder;

        private string file;

        public ProgramTests()
        {
            // A random folder name per test keeps each project file and its img subfolder apart
            // from other runs.
            this.folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(this.folder);
            this.file = Path.Combine(this.folder, "project.xml");
            File.WriteAllText(this.file, Project);
        }

        public void Dispose()
        {
            // Deletes recursively, taking the img subfolder created by the image test with it.
            Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// Collects captions depth first, parent before children, in the order the tree shows them.
        /// </summary>
        private static void Captions(TreeNode node, List<string> captions)
        {
            captions.Add(node.Text);
            foreach (TreeNode child in node.Nodes)
            {
                Captions(child, captions);
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls by Name; with no match, indexing the empty array throws
            // and fails the test.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the main window on the project with the keypad key selected.
        /// </summary>
        private FormMain ShowKey(out KeypadButtonNode key)
        {
            FormMain form = new FormMain(this.file);
            form.Show();
            TreeView tree = Find<TreeView>(form, "treeView");
            // Root panel, then its second page (the keypad page), then that page's only key,
            // following the element order of Project.
            key = (KeypadButtonNode)tree.Nodes[0].Nodes[1].Nodes[0];
            tree.SelectedNode = key;
            // Lets the window finish loading and the selection handler show the editor before the
            // test reads it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void LoadingBuildsTheTreeOfPagesAndElements()
        {
            PanelNode panel = Program.LoadProject(this.file);
            List<string> captions = new List<string>();
            Captions(panel, captions);
            // The guibutton with id 0 shows "Temp +", and the key caption is built from its txt
            // and code attributes.
            Assert.Equal(
                new[] { "T28 Panel", "Button Page", "[Hello]", "Temp +", "Button 3 : Start",
                    "Keypad Page", "Key A [Code: 0x41 ]", "Cleaning Page", "ScreenSaver Page",
                    "Temperature Page", "Temp. Info Shortcut", "Control" },
                captions);
            Assert.Equal(1, panel.Baseadr);
            // The stored path is the full path of the folder holding the file.
            Assert.Equal(Path.GetFullPath(this.folder), Program.CurrentProjectPath);
        }

        [Fact]
        public void EditingAKeyWritesItsElementAndCaption()
        {
            KeypadButtonNode key;
            using (FormMain form = this.ShowKey(out key))
            {
                UserControlKeypadButton editor = Find<UserControlKeypadButton>(form, "UserControlKeypadButton");
                Assert.True(editor.Visible);
                Assert.Equal("A", Find<TextBox>(editor, "textBoxbuttontext").Text);
                Assert.Equal(50m, Find<NumericUpDown>(editor, "numericUpDownwidth").Value);

                // Each edit reaches the element at once, before any save, and the key's caption is
                // rebuilt from the new text and code.
                Find<TextBox>(editor, "textBoxbuttontext").Text = "B";
                Find<TextBox>(editor, "textBoxkeycode").Text = "0x42";
                Find<NumericUpDown>(editor, "numericUpDownxpos").Value = 30;
                Assert.Equal("B", key.Xmlinfo.Attributes["txt"].Value);
                Assert.Equal("0x42", key.Xmlinfo.Attributes["code"].Value);
                Assert.Equal("30", key.Xmlinfo.Attributes["x"].Value);
                Assert.Equal("Key B [Code: 0x42 ]", key.Text);

                // Selecting a page, which is not a key, hides the editor.
                Find<TreeView>(form, "treeView").SelectedNode = key.Parent;
                Application.DoEvents();
                Assert.False(editor.Visible);
            }
        }

        [Fact]
        public void ClosingTheWindowSavesTheProject()
        {
            KeypadButtonNode key;
            FormMain form = this.ShowKey(out key);
            // Edits the node directly; closing raises FormClosed, which saves the whole document
            // back to the project file.
            key.KeyCode = "0x43";
            form.Close();
            XmlDocument saved = new XmlDocument();
            saved.Load(this.file);
            Assert.Equal("0x43", saved.SelectSingleNode("/panel/keypadpage/key/@code").Value);
        }

        [Fact]
        public void SelectingAnImageCopiesItIntoTheProject()
        {
            // The picked file sits in the project folder, not in img, so SelectImage has to copy
            // it.
            string source = Path.Combine(this.folder, "pick.png");
            using (Bitmap bitmap = new Bitmap(4, 4))
            {
                bitmap.Save(source);
            }
            KeypadButtonNode key;
            using (FormMain form = this.ShowKey(out key))
            {
                // The file dialog runs its own message loop, and the timer answers it from there.
                Timer timer = new Timer();
                timer.Interval = 500;
                timer.Tick += delegate
                {
                    // The newest form is the dialog: its focused box takes the file name.
                    timer.Stop();
                    Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                    Button open = null;
                    foreach (Control control in dialog.Controls)
                    {
                        if (control is ComboBox && control.Focused)
                        {
                            control.Text = source;
                        }
                        if (control is Button && control.Text == "Open")
                        {
                            open = (Button)control;
                        }
                    }
                    open.PerformClick();
                };
                timer.Start();
                // PerformClick blocks inside the dialog until the timer's Open click closes it, so
                // the asserts below see the result.
                Find<Button>(form, "buttonselectimagedown").PerformClick();

                // The chosen name is stored on the key and in its imgd attribute, the file lands
                // in img and the preview box holds a copy.
                Assert.Equal("pick.png", key.Imagedown);
                Assert.Equal("pick.png", key.Xmlinfo.Attributes["imgd"].Value);
                Assert.True(File.Exists(Path.Combine(this.folder, "img/pick.png")));
                Assert.NotNull(Find<PictureBox>(form, "pictureBoximgdown").Image);
            }
        }
    }
}
