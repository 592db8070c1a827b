/*
 * Represents one text label element as a tree node, turning its attributes into typed fields and
 * writing each edit back into the element. Assigning Xmlinfo parses text, id, position, size, font
 * size, colour, alignment and font, using fixed defaults for missing attributes. The tree caption
 * comes from ID and Textinfo: ids 0 to 7 get fixed captions, and id -1 shows the label text in
 * brackets. Every setter needs Xmlinfo to hold a non-null element first.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using GlacialComponents.Controls;
using GlacialComponents.Controls.GlacialTreeList;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

namespace T28ConfigSoft
{
    /// <summary>
    /// Summary description for LabelNode.
    /// </summary>
	public class LabelNode : Crownwood.DotNetMagic.Controls.Node, IXmlDataNode
	{
		/// <summary>
		/// Backing XML element; each setter writes its attribute into it, creating it when missing.
		/// Font alone removes "fnt" when given an empty name.
		/// </summary>
		private System.Xml.XmlNode xmlinfo;
		private int id;
		private string textinfo;
		private int xpos;
		private int ypos;
		private int width;
		private int height;
		private int fontsize;
		private Color textcolor;
		private string textalign;
		private string font;

		public LabelNode():base()
		{
			this.Text = "LABEL";
			this.SelectedImageIndex = this.ImageIndex = 9;
		}

		public System.Xml.XmlNode Xmlinfo
		{
			set
			{
				this.xmlinfo = value;
				if(value != null)
				{
					// The text is read before the id so that, for id -1, the ID setter can build
					// the caption from it. In the other order textinfo would still be null and the
					// caption would be "[]".
					if(value.Attributes["txt"] != null)
					{
					   this.textinfo = value.Attributes["txt"].Value;
					}
					else
					{
					   this.textinfo = "";
					}
					if(value.Attributes["id"] != null)
					{
						this.ID = System.Convert.ToInt32(value.Attributes["id"].Value);
					}
					else
					{
						// With no id attribute, the ID setter adds id="-1", so loading alters the
						// element.
						this.ID = -1;
					}

					if(value.Attributes["x"] != null)
					{
						// Convert.ToInt32 throws FormatException for a non-numeric value; missing
						// x, y, w and h all default to 0.
						this.xpos = System.Convert.ToInt32(value.Attributes["x"].Value);
					}
					else
					{
						this.xpos = 0;
					}

					if(value.Attributes["y"] != null)
					{
						this.ypos = System.Convert.ToInt32(value.Attributes["y"].Value);
					}
					else
					{
						this.ypos = 0;
					}

					if(value.Attributes["w"] != null)
					{
						this.width = System.Convert.ToInt32(value.Attributes["w"].Value);
					}
					else
					{
						this.width = 0;
					}
					if(value.Attributes["h"] != null)
					{
						this.height = System.Convert.ToInt32(value.Attributes["h"].Value);
					}
					else
					{
						this.height = 0;
					}

					if(value.Attributes["fs"] != null)
					{
						this.fontsize = System.Convert.ToInt32(value.Attributes["fs"].Value);
					}
					else
					{
						// A label without fs gets size 14, but nothing is written to the element
						// until Fontsize is set.
						this.fontsize = 14;
					}

					if(value.Attributes["tc"] != null)
					{

                        int r, g, b;
                        uint newcolor;
                        // A value with 'x' after its first character, such as "0x00FF8000", is
                        // parsed as hexadecimal, which accepts the 0x prefix; anything else is
                        // parsed as decimal.
                        if (value.Attributes["tc"].Value.IndexOf('x') > 0)
                        {
                            newcolor = System.Convert.ToUInt32(value.Attributes["tc"].Value, 16);
                        }
                        else
                        {
                            newcolor = System.Convert.ToUInt32(value.Attributes["tc"].Value);
                        }
                        // Only the low 24 bits are used and alpha is forced to 255: 0x00FF8000
                        // gives r=255, g=128, b=0.
                        r = (int)(newcolor & 0x00ff0000) >> 16;
                        g = (int)(newcolor & 0x0000ff00) >> 8;
                        b = (int)(newcolor & 0x000000ff);
                        this.textcolor = System.Drawing.Color.FromArgb(255, r, g, b);
                    }
					else
					{
						// Without tc the label gets grey (128,128,128) at alpha 0x55. This is the
						// only case in which loading yields a colour that is not fully opaque.
						this.textcolor = Color.FromArgb(0x55,0x80,0x80,0x80);
					}

					if(value.Attributes["ha"] != null)
					{
						this.textalign = value.Attributes["ha"].Value;
					}
					else
					{
						// A missing ha means "c"; like the other defaults, it stays out of the
						// element until Textalign is set.
						textalign = "c";
					}
					if(value.Attributes["fnt"] != null)
					{
						this.font = value.Attributes["fnt"].Value;
					}
					else
					{
						this.font = string.Empty;
					}
				}
			}
			get
			{
				return this.xmlinfo;
			}
		}

		public int ID
		{
			set
			{
				this.id = value;
				if(this.xmlinfo.Attributes["id"] == null)
				{
					this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("id"));
					this.xmlinfo.Attributes["id"].Value = value.ToString();
				}
				if(System.Convert.ToInt32(this.xmlinfo.Attributes["id"].Value) != value)
					this.xmlinfo.Attributes["id"].Value = value.ToString();

				// ID reads back the value just stored. Ids 0 to 7 get fixed captions, -1 shows the
				// text in brackets, and any other id keeps the current Text, such as the
				// constructor's "LABEL".
				switch(ID)
				{
					case -1:
						this.Text = string.Format("[{0}]", Textinfo);
						break;
					case 0:
						this.Text = "Tzone Name";
						break;
					case 1:
						this.Text = "Setpoint";
						break;
					case 2:
						this.Text = "Cur. temp";
						break;
					case 3:
						this.Text = "Setp Label";
						break;
					case 4:
						this.Text = "Clean Timer";
						break;
					case 5:
						this.Text = "Clock Time";
						break;
					case 6:
						this.Text = "Soft. Version";
						break;
					case 7:
						this.Text = "Clock date";
						break;
				}
			}
			get
			{
				return this.id;
			}
		}
		public string Textinfo
		{
			set
			{
				this.textinfo = value;
				if(this.xmlinfo.Attributes["txt"] == null)
				{
					this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("txt"));
				}
				Xmlinfo.Attributes["txt"].Value = value;
				// Only a label with id -1 shows its own text, so only then does the caption follow
				// the new text.
				if(this.id == -1)
					this.Text = string.Format("[{0}]", Textinfo);
			}
			get
			{
				return this.textinfo;
			}
		}

		public int XPos
		{
			set
			{
				this.xpos = value;
				if(Xmlinfo.Attributes["x"] == null)
				{
					Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("x"));
				}
				Xmlinfo.Attributes["x"].Value = value.ToString();
			}
			get
			{
				return this.xpos;
			}
		}
		public int YPos
		{
			set
			{
				this.ypos = value;
				if(Xmlinfo.Attributes["y"] == null)
				{
					Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("y"));
				}
				Xmlinfo.Attributes["y"].Value = value.ToString();
			}
			get
			{
				return this.ypos;
			}
		}
		public int Width
		{
			set
			{
				this.width = value;
				if(Xmlinfo.Attributes["w"] == null)
				{
					Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("w"));
				}
				Xmlinfo.Attributes["w"].Value = value.ToString();
			}
			get
			{
				return this.width;
			}
		}
		public int Height
		{
			set
			{
				this.height = value;
				if(Xmlinfo.Attributes["h"] == null)
				{
					Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("h"));
				}
				Xmlinfo.Attributes["h"].Value = value.ToString();
			}
			get
			{
				return this.height;
			}
		}
		public int Fontsize
		{
			set
			{
				this.fontsize = value;
				if(Xmlinfo.Attributes["fs"] == null)
				{
					Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("fs"));
				}
				Xmlinfo.Attributes["fs"].Value = value.ToString();
			}
			get
			{
				return this.fontsize;
			}
		}
		public Color TextColor
		{
			set
			{
				this.textcolor = value;
                // The alpha byte is dropped and the rest is written in decimal: orange (255,128,0)
                // is stored as "16744448". Reloading it gives alpha 255 whatever alpha was set.
                uint colorvalue = (uint)(value.ToArgb() & 0x00ffffff);
                if(Xmlinfo.Attributes["tc"] == null)
                {
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("tc"));
                }
                Xmlinfo.Attributes["tc"].Value = colorvalue.ToString();
			}
			get
			{
				return this.textcolor;
			}
		}
		public string Textalign
		{
			set
			{
				this.textalign = value;
				if(Xmlinfo.Attributes["ha"] == null)
				{
					Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("ha"));
				}
				Xmlinfo.Attributes["ha"].Value = value;
			}
			get
			{
				return this.textalign;
			}
		}
		public string Font
		{
			set
			{
				this.font = value;
				// Only string.Empty takes the removal path; on reload a missing fnt gives
				// string.Empty again, so the empty value round-trips.
				if(value == string.Empty)
				{
					if(Xmlinfo.Attributes["fnt"] != null)
					{
						Xmlinfo.Attributes.Remove(Xmlinfo.Attributes["fnt"]);
					}
				}
				else
				{
					if(Xmlinfo.Attributes["fnt"] == null)
					{
						Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("fnt"));
					}
					Xmlinfo.Attributes["fnt"].Value = value;
				}
			}
			get
			{
				return this.font;
			}
		}
	}
}
