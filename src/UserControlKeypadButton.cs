/*
 * Lets the user edit one keypad button node through four tabs: images, size and position, text
 * styling, and key code. Assigning KeypadButtonnode copies the node's values into the controls.
 * Each control's change handler then writes its value back to that same node object. The handlers
 * only write once the Load event has set initdone, so control events raised while the form is
 * still being built do not reach the node. Image file names are resolved under an "img" folder
 * inside Program.CurrentProjectPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace T28ConfigSoft
{
	public class UserControlKeypadButton : UserControl
	{
		private IContainer components;

		private NumericUpDown numericUpDownypos;

		private Label label2;

		private NumericUpDown numericUpDownxpos;

		private Label label1;

		private TextBox textBoxbuttontext;

		private ComboBox comboBoxtextfont;

		private ComboBox comboBoxtextalign;

		private NumericUpDown numericUpDownfontsize;

		private Label label5;

		private Label label7;

		private Label label6;

		private Label label8;

		private NumericUpDown numericUpDownwidth;

		private Label label9;

		private NumericUpDown numericUpDownheight;

		private Label label3;

		private Panel paneltextcolor;

		private Button buttonselectcolor;

		private Label label10;

		private ColorDialog colorDialog1;

		private Button buttonselectimageup;

		private PictureBox pictureBoximgup;

		private Label label11;

		private Label label12;

		private PictureBox pictureBoximgdown;

		private Button buttonselectimagedown;

		private TextBox textBoxkeycode;

		private Label label4;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private PictureBox pictureBox2;

		private PictureBox pictureBox1;

		private Label label14;

		private Label label13;

		private TabPage tabPage3;

		private TabPage tabPage4;

		/// <summary>
		/// Becomes true in the Load handler and is never reset; until then the change handlers
		/// ignore control events.
		/// </summary>
		private bool initdone;

		/// <summary>
		/// The node being edited; the handlers write to it directly, so edits show up in whoever
		/// else holds the same object.
		/// </summary>
		private KeypadButtonNode keypadbuttonnode;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each Maximum or Minimum is built from the four int parts of a decimal with only the low
		/// part set, so { 230, 0, 0, 0 } gives a limit of 230.
		/// </summary>
		private void InitializeComponent()
		{
			this.numericUpDownypos = new NumericUpDown();
			this.label2 = new Label();
			this.numericUpDownxpos = new NumericUpDown();
			this.label1 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.textBoxbuttontext = new TextBox();
			this.textBoxkeycode = new TextBox();
			this.comboBoxtextfont = new ComboBox();
			this.comboBoxtextalign = new ComboBox();
			this.numericUpDownfontsize = new NumericUpDown();
			this.label5 = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label8 = new Label();
			this.numericUpDownwidth = new NumericUpDown();
			this.label9 = new Label();
			this.numericUpDownheight = new NumericUpDown();
			this.paneltextcolor = new Panel();
			this.buttonselectcolor = new Button();
			this.label10 = new Label();
			this.colorDialog1 = new ColorDialog();
			this.buttonselectimageup = new Button();
			this.pictureBoximgup = new PictureBox();
			this.label11 = new Label();
			this.label12 = new Label();
			this.pictureBoximgdown = new PictureBox();
			this.buttonselectimagedown = new Button();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.tabPage3 = new TabPage();
			this.tabPage4 = new TabPage();
			this.pictureBox1 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.label13 = new Label();
			this.label14 = new Label();
			this.numericUpDownypos.BeginInit();
			this.numericUpDownxpos.BeginInit();
			this.numericUpDownfontsize.BeginInit();
			this.numericUpDownwidth.BeginInit();
			this.numericUpDownheight.BeginInit();
			((ISupportInitialize)this.pictureBoximgup).BeginInit();
			((ISupportInitialize)this.pictureBoximgdown).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			((ISupportInitialize)this.pictureBox2).BeginInit();
			this.SuspendLayout();
			this.numericUpDownypos.Location = new Point(143, 64);
			this.numericUpDownypos.Maximum = new decimal(new int[] { 230, 0, 0, 0 });
			this.numericUpDownypos.Name = "numericUpDownypos";
			this.numericUpDownypos.Size = new Size(58, 20);
			this.numericUpDownypos.TabIndex = 4;
			this.numericUpDownypos.ValueChanged += new EventHandler(this.numericUpDownypos_ValueChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(148, 87);
			this.label2.Name = "label2";
			this.label2.Size = new Size(53, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Y position";
			this.numericUpDownxpos.Location = new Point(65, 117);
			this.numericUpDownxpos.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.numericUpDownxpos.Name = "numericUpDownxpos";
			this.numericUpDownxpos.Size = new Size(58, 20);
			this.numericUpDownxpos.TabIndex = 5;
			this.numericUpDownxpos.ValueChanged += new EventHandler(this.numericUpDownxpos_ValueChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(70, 140);
			this.label1.Name = "label1";
			this.label1.Size = new Size(53, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "X position";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(25, 23);
			this.label3.Name = "label3";
			this.label3.Size = new Size(28, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Text";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(25, 23);
			this.label4.Name = "label4";
			this.label4.Size = new Size(55, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Keycode :";
			this.textBoxbuttontext.Location = new Point(150, 24);
			this.textBoxbuttontext.Name = "textBoxbuttontext";
			this.textBoxbuttontext.Size = new Size(53, 20);
			this.textBoxbuttontext.TabIndex = 6;
			this.textBoxbuttontext.TextChanged += new EventHandler(this.textBoxbuttontext_TextChanged);
			this.textBoxkeycode.Location = new Point(86, 20);
			this.textBoxkeycode.Name = "textBoxkeycode";
			this.textBoxkeycode.Size = new Size(53, 20);
			this.textBoxkeycode.TabIndex = 6;
			this.textBoxkeycode.TextChanged += new EventHandler(this.textBoxkeycode_TextChanged);
			this.comboBoxtextfont.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxtextfont.FormattingEnabled = true;
			this.comboBoxtextfont.Items.AddRange(new object[]
			{
				"VERA",
				"ARIAL"
			});
			this.comboBoxtextfont.Location = new Point(97, 103);
			this.comboBoxtextfont.Name = "comboBoxtextfont";
			this.comboBoxtextfont.Size = new Size(106, 21);
			this.comboBoxtextfont.TabIndex = 11;
			this.comboBoxtextfont.SelectedIndexChanged += new EventHandler(this.comboBoxtextfont_SelectedIndexChanged);
			this.comboBoxtextalign.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxtextalign.FormattingEnabled = true;
			this.comboBoxtextalign.Items.AddRange(new object[]
			{
				"LEFT",
				"RIGHT",
				"CENTER"
			});
			this.comboBoxtextalign.Location = new Point(126, 192);
			this.comboBoxtextalign.Name = "comboBoxtextalign";
			this.comboBoxtextalign.Size = new Size(77, 21);
			this.comboBoxtextalign.TabIndex = 12;
			this.comboBoxtextalign.SelectedIndexChanged += new EventHandler(this.comboBoxtextalign_SelectedIndexChanged);
			this.numericUpDownfontsize.Location = new Point(145, 148);
			this.numericUpDownfontsize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
			this.numericUpDownfontsize.Name = "numericUpDownfontsize";
			this.numericUpDownfontsize.Size = new Size(58, 20);
			this.numericUpDownfontsize.TabIndex = 10;
			this.numericUpDownfontsize.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownfontsize.ValueChanged += new EventHandler(this.numericUpDownfontsize_ValueChanged);
			this.label5.AutoSize = true;
			this.label5.Location = new Point(25, 150);
			this.label5.Name = "label5";
			this.label5.Size = new Size(51, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Font Size";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(25, 106);
			this.label7.Name = "label7";
			this.label7.Size = new Size(52, 13);
			this.label7.TabIndex = 8;
			this.label7.Text = "Text Font";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(25, 195);
			this.label6.Name = "label6";
			this.label6.Size = new Size(77, 13);
			this.label6.TabIndex = 9;
			this.label6.Text = "Text Alignment";
			this.label8.AutoSize = true;
			this.label8.Location = new Point(79, 311);
			this.label8.Name = "label8";
			this.label8.Size = new Size(35, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Width";
			this.numericUpDownwidth.Location = new Point(82, 288);
			this.numericUpDownwidth.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.numericUpDownwidth.Name = "numericUpDownwidth";
			this.numericUpDownwidth.Size = new Size(58, 20);
			this.numericUpDownwidth.TabIndex = 5;
			this.numericUpDownwidth.ValueChanged += new EventHandler(this.numericUpDownwidth_ValueChanged);
			this.label9.AutoSize = true;
			this.label9.Location = new Point(163, 262);
			this.label9.Name = "label9";
			this.label9.Size = new Size(38, 13);
			this.label9.TabIndex = 3;
			this.label9.Text = "Height";
			this.numericUpDownheight.Location = new Point(143, 239);
			this.numericUpDownheight.Maximum = new decimal(new int[] { 230, 0, 0, 0 });
			this.numericUpDownheight.Name = "numericUpDownheight";
			this.numericUpDownheight.Size = new Size(58, 20);
			this.numericUpDownheight.TabIndex = 4;
			this.numericUpDownheight.ValueChanged += new EventHandler(this.numericUpDownheight_ValueChanged);
			this.paneltextcolor.Location = new Point(89, 61);
			this.paneltextcolor.Name = "paneltextcolor";
			this.paneltextcolor.Size = new Size(33, 23);
			this.paneltextcolor.TabIndex = 15;
			this.buttonselectcolor.Location = new Point(128, 61);
			this.buttonselectcolor.Name = "buttonselectcolor";
			this.buttonselectcolor.Size = new Size(75, 23);
			this.buttonselectcolor.TabIndex = 14;
			this.buttonselectcolor.Text = "Select...";
			this.buttonselectcolor.UseVisualStyleBackColor = true;
			this.buttonselectcolor.Click += new EventHandler(this.buttonselectcolor_Click);
			this.label10.AutoSize = true;
			this.label10.Location = new Point(25, 66);
			this.label10.Name = "label10";
			this.label10.Size = new Size(55, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = "Text Color";
			this.buttonselectimageup.Location = new Point(202, 45);
			this.buttonselectimageup.Name = "buttonselectimageup";
			this.buttonselectimageup.Size = new Size(66, 23);
			this.buttonselectimageup.TabIndex = 18;
			this.buttonselectimageup.Text = "Select...";
			this.buttonselectimageup.UseVisualStyleBackColor = true;
			this.buttonselectimageup.Click += new EventHandler(this.buttonselectimageup_Click);
			this.pictureBoximgup.Location = new Point(28, 45);
			this.pictureBoximgup.Name = "pictureBoximgup";
			this.pictureBoximgup.Size = new Size(158, 94);
			this.pictureBoximgup.TabIndex = 17;
			this.pictureBoximgup.TabStop = false;
			this.label11.AutoSize = true;
			this.label11.Location = new Point(25, 29);
			this.label11.Name = "label11";
			this.label11.Size = new Size(74, 13);
			this.label11.TabIndex = 16;
			this.label11.Text = "Key Up Image";
			this.label12.AutoSize = true;
			this.label12.Location = new Point(25, 162);
			this.label12.Name = "label12";
			this.label12.Size = new Size(88, 13);
			this.label12.TabIndex = 16;
			this.label12.Text = "Key Down Image";
			this.pictureBoximgdown.Location = new Point(28, 178);
			this.pictureBoximgdown.Name = "pictureBoximgdown";
			this.pictureBoximgdown.Size = new Size(158, 99);
			this.pictureBoximgdown.TabIndex = 17;
			this.pictureBoximgdown.TabStop = false;
			this.buttonselectimagedown.Location = new Point(202, 178);
			this.buttonselectimagedown.Name = "buttonselectimagedown";
			this.buttonselectimagedown.Size = new Size(66, 23);
			this.buttonselectimagedown.TabIndex = 18;
			this.buttonselectimagedown.Text = "Select...";
			this.buttonselectimagedown.UseVisualStyleBackColor = true;
			this.buttonselectimagedown.Click += new EventHandler(this.buttonselectimagedown_Click);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(560, 497);
			this.tabControl1.TabIndex = 23;
			this.tabPage1.Controls.Add(this.pictureBoximgup);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.buttonselectimagedown);
			this.tabPage1.Controls.Add(this.pictureBoximgdown);
			this.tabPage1.Controls.Add(this.buttonselectimageup);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(552, 471);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Images";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.label13);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label1);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.numericUpDownwidth);
			this.tabPage2.Controls.Add(this.numericUpDownxpos);
			this.tabPage2.Controls.Add(this.numericUpDownheight);
			this.tabPage2.Controls.Add(this.numericUpDownypos);
			this.tabPage2.Controls.Add(this.pictureBox1);
			this.tabPage2.Controls.Add(this.pictureBox2);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(541, 462);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Button Size & Position";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.tabPage3.Controls.Add(this.textBoxbuttontext);
			this.tabPage3.Controls.Add(this.label10);
			this.tabPage3.Controls.Add(this.label3);
			this.tabPage3.Controls.Add(this.label6);
			this.tabPage3.Controls.Add(this.buttonselectcolor);
			this.tabPage3.Controls.Add(this.label7);
			this.tabPage3.Controls.Add(this.comboBoxtextfont);
			this.tabPage3.Controls.Add(this.label5);
			this.tabPage3.Controls.Add(this.paneltextcolor);
			this.tabPage3.Controls.Add(this.numericUpDownfontsize);
			this.tabPage3.Controls.Add(this.comboBoxtextalign);
			this.tabPage3.Location = new Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new Padding(3);
			this.tabPage3.Size = new Size(541, 462);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Button Text";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.tabPage4.Controls.Add(this.textBoxkeycode);
			this.tabPage4.Controls.Add(this.label4);
			this.tabPage4.Location = new Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new Padding(3);
			this.tabPage4.Size = new Size(541, 462);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Key Buscode";
			this.tabPage4.UseVisualStyleBackColor = true;
			this.pictureBox1.Image = Properties.Resources.xyafmetingen;
			this.pictureBox1.Location = new Point(54, 50);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(172, 112);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.pictureBox2.Image = Properties.Resources.hwafmetingen;
			this.pictureBox2.Location = new Point(54, 223);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(172, 112);
			this.pictureBox2.TabIndex = 7;
			this.pictureBox2.TabStop = false;
			this.label13.AutoSize = true;
			this.label13.Location = new Point(25, 197);
			this.label13.Name = "label13";
			this.label13.Size = new Size(78, 13);
			this.label13.TabIndex = 8;
			this.label13.Text = "Height, Width :";
			this.label14.AutoSize = true;
			this.label14.Location = new Point(23, 25);
			this.label14.Name = "label14";
			this.label14.Size = new Size(70, 13);
			this.label14.TabIndex = 9;
			this.label14.Text = "X,Y Position :";
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tabControl1);
			this.Name = "UserControlKeypadButton";
			this.Size = new Size(560, 497);
			this.Load += new EventHandler(this.UserControlKeypadButton_Load);
			this.numericUpDownypos.EndInit();
			this.numericUpDownxpos.EndInit();
			this.numericUpDownfontsize.EndInit();
			this.numericUpDownwidth.EndInit();
			this.numericUpDownheight.EndInit();
			((ISupportInitialize)this.pictureBoximgup).EndInit();
			((ISupportInitialize)this.pictureBoximgdown).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			((ISupportInitialize)this.pictureBox2).EndInit();
			this.ResumeLayout(false);
		}

		public UserControlKeypadButton()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent so the control fills whatever container hosts it.
			this.Dock = DockStyle.Fill;
		}

		private void UserControlKeypadButton_Load(object sender, EventArgs e)
		{
			this.initdone = true;
		}

		/// <summary>
		/// The setter dereferences value at once, so a null node throws. If it is set after Load,
		/// each control change fires its handler and writes the value back to the node.
		/// </summary>
		public KeypadButtonNode KeypadButtonnode
		{
			get
			{
				return this.keypadbuttonnode;
			}
			set
			{
				this.keypadbuttonnode = value;
				this.textBoxbuttontext.Text = value.Textinfo;
				this.textBoxkeycode.Text = value.KeyCode;
				// NumericUpDown throws ArgumentOutOfRangeException for values outside its limits:
				// X and width 0 to 300, Y and height 0 to 230, and font size 8 up to the default
				// maximum of 100.
				this.numericUpDownxpos.Value = value.XPos;
				this.numericUpDownypos.Value = value.YPos;
				this.numericUpDownwidth.Value = value.Width;
				this.numericUpDownheight.Value = value.Height;
				this.numericUpDownfontsize.Value = value.Fontsize;
				// An alignment code other than "l", "r" or "c" leaves the combo box selection as
				// it was.
				switch (value.Textalign)
				{
				case "l":
					this.comboBoxtextalign.SelectedIndex = 0;
					break;
				case "r":
					this.comboBoxtextalign.SelectedIndex = 1;
					break;
				case "c":
					this.comboBoxtextalign.SelectedIndex = 2;
					break;
				}
				this.paneltextcolor.BackColor = value.TextColor;
				// An empty font maps to VERA; after Load that selection change makes the handler
				// store "vera" in the node.
				switch (value.Font)
				{
				case "vera":
				case "":
					this.comboBoxtextfont.SelectedIndex = 0;
					break;
				case "arial":
					this.comboBoxtextfont.SelectedIndex = 1;
					break;
				}
				// For Imageup "a.bmp", the path is CurrentProjectPath\img\a.bmp; if that file is
				// missing, nothing is shown and the picture box keeps any earlier image.
				if (!string.IsNullOrEmpty(this.keypadbuttonnode.Imageup))
				{
					string path = Path.Combine(Program.CurrentProjectPath, "img");
					path = Path.Combine(path, this.keypadbuttonnode.Imageup);
					if (File.Exists(path))
					{
						Commontools.ShowImage(this.pictureBoximgup, path);
					}
				}
				if (!string.IsNullOrEmpty(this.keypadbuttonnode.Imagedown))
				{
					string path = Path.Combine(Program.CurrentProjectPath, "img");
					path = Path.Combine(path, this.keypadbuttonnode.Imagedown);
					if (File.Exists(path))
					{
						Commontools.ShowImage(this.pictureBoximgdown, path);
					}
				}
			}
		}

		private void textBoxbuttontext_TextChanged(object sender, EventArgs e)
		{
			// Same initdone gate as every value handler below; the color and image buttons do not
			// use it.
			if (this.initdone)
			{
				this.KeypadButtonnode.Textinfo = this.textBoxbuttontext.Text;
			}
		}

		private void textBoxkeycode_TextChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				this.KeypadButtonnode.KeyCode = this.textBoxkeycode.Text;
			}
		}

		private void numericUpDownxpos_ValueChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				// The control shows no decimal places, so Convert.ToInt32 receives whole numbers.
				this.KeypadButtonnode.XPos = Convert.ToInt32(this.numericUpDownxpos.Value);
			}
		}

		private void numericUpDownypos_ValueChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				this.KeypadButtonnode.YPos = Convert.ToInt32(this.numericUpDownypos.Value);
			}
		}

		private void numericUpDownwidth_ValueChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				this.KeypadButtonnode.Width = Convert.ToInt32(this.numericUpDownwidth.Value);
			}
		}

		private void numericUpDownheight_ValueChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				this.KeypadButtonnode.Height = Convert.ToInt32(this.numericUpDownheight.Value);
			}
		}

		private void numericUpDownfontsize_ValueChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				this.KeypadButtonnode.Fontsize = Convert.ToInt32(this.numericUpDownfontsize.Value);
			}
		}

		private void comboBoxtextfont_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				// The index-to-code mapping must mirror the one in the KeypadButtonnode setter, or
				// a round trip would change the value.
				switch (this.comboBoxtextfont.SelectedIndex)
				{
				case 0:
					this.KeypadButtonnode.Font = "vera";
					break;
				case 1:
					this.KeypadButtonnode.Font = "arial";
					break;
				}
			}
		}

		private void comboBoxtextalign_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.initdone)
			{
				switch (this.comboBoxtextalign.SelectedIndex)
				{
				case 0:
					this.KeypadButtonnode.Textalign = "l";
					break;
				case 1:
					this.KeypadButtonnode.Textalign = "r";
					break;
				case 2:
					this.KeypadButtonnode.Textalign = "c";
					break;
				}
			}
		}

		private void buttonselectcolor_Click(object sender, EventArgs e)
		{
			// The dialog opens on the node's current color; on Cancel, neither the node nor the
			// swatch changes.
			this.colorDialog1.Color = this.KeypadButtonnode.TextColor;
			if (this.colorDialog1.ShowDialog() == DialogResult.OK)
			{
				this.KeypadButtonnode.TextColor = this.colorDialog1.Color;
				this.paneltextcolor.BackColor = this.colorDialog1.Color;
			}
		}

		private void buttonselectimageup_Click(object sender, EventArgs e)
		{
			string filename = Commontools.SelectImage(this.pictureBoximgup, "Select the Up image (key not pressed)", this.Parent);
			// A null result leaves Imageup as it was.
			if (filename != null)
			{
				this.KeypadButtonnode.Imageup = filename;
			}
		}

		private void buttonselectimagedown_Click(object sender, EventArgs e)
		{
			string filename = Commontools.SelectImage(this.pictureBoximgdown, "Select the Down image (key pressed)", this.Parent);
			if (filename != null)
			{
				this.KeypadButtonnode.Imagedown = filename;
			}
		}
	}
}
