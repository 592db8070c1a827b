using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
using T28ConfigSoft.Properties;

namespace T28ConfigSoft
{
	/// <summary>
	/// Start of the program: opens a project file and shows it in the main window.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Folder that holds the open project file; key images are kept in its img subfolder.
		/// </summary>
		public static string CurrentProjectPath;

		/// <summary>
		/// The project file is the first argument; without one a dialog asks for it, and Cancel
		/// ends the program.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			string path;
			if (args.Length > 0)
			{
				path = args[0];
			}
			else
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.InitialDirectory = Settings.Default.DefaultProjectsPath;
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				path = dialog.FileName;
			}
			Application.Run(new FormMain(path));
		}

		/// <summary>
		/// Reads a project file: its root element is the panel, and each child element with a
		/// page name becomes a page node. Other elements are skipped.
		/// </summary>
		public static PanelNode LoadProject(string path)
		{
			XmlDocument document = new XmlDocument();
			document.Load(path);
			CurrentProjectPath = Path.GetDirectoryName(Path.GetFullPath(path));
			PanelNode panel = new PanelNode();
			panel.Xmlinfo = document.DocumentElement;
			foreach (XmlNode node in document.DocumentElement.ChildNodes)
			{
				IScreenPage page = null;
				switch (node.Name)
				{
					case "normalpage":
						page = new NormalPageNode();
						break;
					case "keypadpage":
						page = new KeypadPageNode();
						break;
					case "cleaningpage":
						page = new CleaningPageNode();
						break;
					case "screensaverpage":
						page = new ScreenSaverPageNode();
						break;
					case "temperaturepage":
						page = new TemperaturePageNode();
						break;
				}
				if (page != null)
				{
					page.Xmlinfo = node;
					panel.Nodes.Add((Node)page);
				}
			}
			return panel;
		}
	}
}
