using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using T28ConfigSoft.Properties;

namespace T28ConfigSoft
{
	/// <summary>
	/// Helpers shared by the editors.
	/// </summary>
	public static class Commontools
	{
		/// <summary>
		/// Asks for an image file, copies it into the project's img folder and shows it in the
		/// box. Returns its file name, or null when the dialog is cancelled.
		/// </summary>
		public static string SelectImage(PictureBox box, string title, Control owner)
		{
			string imgpath = Path.Combine(Program.CurrentProjectPath, "img");
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = title;
			dialog.Filter = "Image files (*.png;*.bmp;*.jpg;*.gif)|*.png;*.bmp;*.jpg;*.gif";
			if (!string.IsNullOrEmpty(Settings.Default.DefaultImagesPath))
			{
				dialog.InitialDirectory = Settings.Default.DefaultImagesPath;
			}
			else
			{
				dialog.InitialDirectory = imgpath;
			}
			if (dialog.ShowDialog(owner) != DialogResult.OK)
			{
				return null;
			}
			string name = Path.GetFileName(dialog.FileName);
			string path = Path.Combine(imgpath, name);
			Directory.CreateDirectory(imgpath);
			if (Path.GetFullPath(dialog.FileName) != Path.GetFullPath(path))
			{
				File.Copy(dialog.FileName, path, true);
			}
			ShowImage(box, path);
			return name;
		}

		/// <summary>
		/// Shows the image file in the box. Copying the bitmap and disposing the original releases
		/// the file handle that GDI+ keeps open for a Bitmap loaded from a path; the image the box
		/// showed before is released too.
		/// </summary>
		public static void ShowImage(PictureBox box, string path)
		{
			Bitmap bitmap = new Bitmap(path);
			Image old = box.Image;
			box.Image = new Bitmap(bitmap);
			if (old != null)
			{
				old.Dispose();
			}
			bitmap.Dispose();
		}
	}
}
