using System;
using System.Drawing;
using System.Windows.Forms;

namespace T28ConfigSoft
{
	/// <summary>
	/// Main window: the project's tree, and beside it the editor of the selected keypad key. The
	/// document is written back to the project file when the window closes.
	/// </summary>
	public class FormMain : Form
	{
		private TreeView treeView;

		private UserControlKeypadButton userControlKeypadButton;

		private PanelNode panelnode;

		private string projectfile;

		public FormMain(string path)
		{
			this.projectfile = path;
			this.panelnode = Program.LoadProject(path);
			this.treeView = new TreeView();
			this.treeView.Name = "treeView";
			this.treeView.Dock = DockStyle.Left;
			this.treeView.Width = 260;
			this.treeView.HideSelection = false;
			this.treeView.Nodes.Add(this.panelnode);
			this.treeView.ExpandAll();
			this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
			this.userControlKeypadButton = new UserControlKeypadButton();
			this.userControlKeypadButton.Visible = false;
			this.Controls.Add(this.userControlKeypadButton);
			this.Controls.Add(this.treeView);
			this.ClientSize = new Size(830, 500);
			this.Text = "T28ConfigSoft - " + path;
			this.FormClosed += new FormClosedEventHandler(this.FormMain_FormClosed);
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The key is handed over before the editor is shown, so its first Load sees the
			// controls already filled.
			KeypadButtonNode keypadbuttonnode = e.Node as KeypadButtonNode;
			if (keypadbuttonnode != null)
			{
				this.userControlKeypadButton.KeypadButtonnode = keypadbuttonnode;
			}
			this.userControlKeypadButton.Visible = keypadbuttonnode != null;
		}

		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.panelnode.Xmlinfo.OwnerDocument.Save(this.projectfile);
		}
	}
}
