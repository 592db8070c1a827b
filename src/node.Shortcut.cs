/*
 * Three tree-node classes each mirror one XML element of a screen layout: a temperature display, a
 * GUI button and a keypad key. Assigning Xmlinfo reads each known attribute into a private field
 * and substitutes a default when an attribute is absent. After that, each property setter writes
 * its value straight back into the same attribute, appending the attribute first if it is missing,
 * so the XmlNode and the fields stay in step. Xmlinfo must therefore be assigned before any other
 * setter is used. The button and key classes also refresh their tree label and icon from their ID,
 * caption or key code.
 */
using System;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Controls;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
namespace T28ConfigSoft
{
    /// <summary>
    /// Holds one temperature display element: zone address, box geometry, the positions and font
    /// sizes of the current-temperature and setpoint text, text colour and alignments, a symbol
    /// position and several image file names. The fields are a parsed copy, and the XmlNode is the
    /// stored form that every setter updates.
    /// </summary>
    public class TempShortcutNode: Node,IXmlDataNode 
    {
        /// <summary>
        /// The element backing this node. Every setter writes into it, so it must be non-null
        /// before any setter other than Xmlinfo runs; otherwise the attribute lookup throws
        /// NullReferenceException.
        /// </summary>
        System.Xml.XmlNode xmlinfo;
        int zoneadr;//区域地址
        int ps;//像素偏移量
        int xpos;
        int ypos;
        int width;
        int height;
        int tty;//温度显示的Y坐标位置
        int sty;//温度设定显示的Y坐标
        
        int sx;//设定值的x坐标
        int tx;//当前温度的x坐标

        int tempfontsize;//当前温度字体显示的大小
        int setpfontsize;//温度设定值显示字体的大小

        bool hidesetpoint;//是否隐藏设定值
        Color textcolor;//温度或者设定值的字体颜色

        /// <summary>
        /// Alignment codes for the two text lines, kept exactly as read from "tha" and "sha". "c"
        /// is used when the attribute is absent, and no other value is checked.
        /// </summary>
        string temptextalign;
        string setptextalign;
        
        string font;//字体
        string image;//区域背景图
        string coolimage;//制冷图标
        string heatimage;//制热图标
        string saveimage;//节能模式下图标

        int symbolx;//图标的x坐标
        int symboly;//图标的y坐标
        
        /// <summary>
        /// Gives the tree node a fixed label and the temperature-shortcut icon. The fields keep
        /// their C# defaults (zeros, null strings, an empty Color) until Xmlinfo is assigned.
        /// </summary>
        public TempShortcutNode ()
            :base()
        {
            this.Text = "Temp. Info Shortcut";
            this.ImageIndex = this.SelectedImageIndex = (int)ResourceTreeViewImages.TEMPSHORTCUT;
        }

        public XmlNode Xmlinfo
        {
            get
            {
                return this.xmlinfo;
            }
            // Loads every attribute straight into its field rather than through the property
            // setters, so reading an element never adds or changes attributes. A null value only
            // clears the reference and leaves the previous field values in place. A numeric
            // attribute that is present but not an integer, including an empty one, makes
            // Convert.ToInt32 throw FormatException part way through, and the fields read before
            // it stay updated.
            set
            {
                xmlinfo = value;
                if (value != null)
                {
                    // A missing zone address becomes -1, while the coordinates and offsets below
                    // default to 0.
                    if (value.Attributes["zoneadr"] != null)
                        this.zoneadr = Convert.ToInt32(value.Attributes["zoneadr"].Value);
                    else
                        this.zoneadr = -1;
                    if(value.Attributes["x"]!=null)
                        this.xpos = Convert.ToInt32(value.Attributes["x"].Value);
                    else
                        this.xpos = 0;
                    if(value.Attributes["y"]!=null)
                        this.ypos = Convert.ToInt32(value.Attributes["y"].Value);
                    else
                        this.ypos = 0;
                    if(value.Attributes["w"]!=null)
                        this.width = Convert.ToInt32(value.Attributes["w"].Value);
                    else
                        this.width = 0;
                    if(value.Attributes["h"]!=null)
                        this.height = Convert.ToInt32(value.Attributes["h"].Value);
                    else
                        this.height = 0;
                    if (value.Attributes["ps"] != null)
                        this.ps = Convert.ToInt32(value.Attributes["ps"].Value);
                    else
                        this.ps = 0;
                    if(value.Attributes["tty"]!=null)
                        this.tty = Convert.ToInt32(value.Attributes["tty"].Value);
                    else
                        this.tty =0;
                    if (value.Attributes["sty"] != null)
                        this.sty = Convert.ToInt32(value.Attributes["sty"].Value);
                    else
                        this.sty = 0;
                    if (value.Attributes["tx"] != null)
                        this.tx = Convert.ToInt32(value.Attributes["tx"].Value);
                    else
                        this.tx = 0;
                    if (value.Attributes["sx"] != null)
                        this.sx = Convert.ToInt32(value.Attributes["sx"].Value);
                    else
                        this.sx = 0;
                    // Both font sizes fall back to 14 only when their attribute is absent.
                    if (value.Attributes["tfs"] != null)
                        this.tempfontsize = Convert.ToInt32(value.Attributes["tfs"].Value);
                    else
                        this.tempfontsize = 14;
                    if (value.Attributes["sfs"] != null)
                        this.setpfontsize = Convert.ToInt32(value.Attributes["sfs"].Value);
                    else
                        this.setpfontsize = 14;
                    if (value.Attributes["tha"] != null)
                        this.temptextalign = value.Attributes["tha"].Value;
                    else
                        this.temptextalign = "c";
                    if (value.Attributes["sha"] != null)
                        this.setptextalign = value.Attributes["sha"].Value;
                    else
                        this.setptextalign = "c";
                    // Only the exact text "1" hides the setpoint; "0", "true" or any other text
                    // leaves it shown. The HideSetpoint setter writes back "1" or "0".
                    if (value.Attributes["nosetp"] != null)
                        this.hidesetpoint = value.Attributes["nosetp"].Value == "1";
                    else
                        this.hidesetpoint = false;
                    // Missing image names become String.Empty rather than null, so the getters
                    // never return null after a load.
                    if(value.Attributes["img"]!=null)
                        this.image = value.Attributes["img"].Value;
                    else
                        this.image = String.Empty;
                    if(value.Attributes["coolimg"]!=null)
                        this.coolimage = value.Attributes["coolimg"].Value;
                    else
                        this.coolimage = String.Empty;
                    if(value.Attributes["heatimg"]!=null)
                        this.heatimage = value.Attributes["heatimg"].Value;
                    else
                        this.heatimage = String.Empty;
                    if(value.Attributes["saveimg"]!=null)
                        this.saveimage = value.Attributes["saveimg"].Value;
                    else
                        this.saveimage = String.Empty;
                    if(value.Attributes["symx"]!=null)
                        this.symbolx = Convert.ToInt32(value.Attributes["symx"].Value);
                    else
                        this.symbolx = 0;
                    if(value.Attributes["symy"]!=null)
                        this.symboly = Convert.ToInt32(value.Attributes["symy"].Value);
                    else
                        this.symboly = 0;
                    // The text colour is stored as a 24-bit RGB number in either decimal or
                    // hexadecimal form.
                    if (value.Attributes["tc"] != null)
                    {
                        UInt32 c;
                        int r, g, b;
                        // An 'x' anywhere after the first character selects base 16, and
                        // Convert.ToUInt32 with base 16 accepts a leading "0x", so "0xFF8000"
                        // parses to 16744448. Any other text is parsed as decimal, so "16744448"
                        // gives the same colour.
                        if (value.Attributes["tc"].Value.IndexOf('x') > 0)
                        {
                            c = Convert.ToUInt32(value.Attributes["tc"].Value, 16);
                        }
                        else
                        {
                            c = Convert.ToUInt32(value.Attributes["tc"].Value);
                        }
                        // The masks pick out the bytes. For 16744448 (0xFF8000), red is 0xFF0000
                        // shifted right 16 = 255, green is 0x8000 shifted right 8 = 128, and blue
                        // is 0. Because each mask keeps at most 24 bits, the int cast cannot turn
                        // negative before the shift.
                        r = (int)(c & 0xFF0000) >> 16;
                        g = (int)(c & 0x00FF00) >> 8;
                        b = (int)(c & 0x0000FF);
                        // A loaded colour is always fully opaque, and any bits above the low 24
                        // are discarded by the masks.
                        this.textcolor = Color.FromArgb(255, r, g, b);
                    }
                    else
                        this.textcolor = Color.FromArgb(85, 128, 128, 128);

                    // An absent "fnt" is held as String.Empty, which matches the Font setter
                    // removing the attribute when given String.Empty.
                    if(value.Attributes["fnt"]!=null)
                        this.font = value.Attributes["fnt"].Value;
                    else
                        this.font = String.Empty;
                }
            }
        }

        /// <summary>
        /// Each setter below follows one pattern: store the field, append the attribute if the
        /// element lacks it, then overwrite its text. After the first assignment the attribute
        /// exists even if it was absent on load.
        /// </summary>
        public int ZoneAddr
        {
            get
            {
                return this.zoneadr;
            }
            set
            {
                this.zoneadr = value;
                // xmlinfo and Xmlinfo are interchangeable here because the getter returns the
                // field unchanged; both throw if no element was assigned.
                if (this.xmlinfo.Attributes["zoneadr"] == null)
                {
                    // The attribute is created from the element's OwnerDocument because an
                    // attribute can only be appended to an element of the document that created
                    // it.
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("zoneadr"));
                }
                // Integers are written as decimal text, for example -1 becomes "-1", which the
                // Xmlinfo setter parses back with Convert.ToInt32.
                this.xmlinfo.Attributes["zoneadr"].Value = value.ToString();
            }
        }

        /// <summary>
        /// Stored under "ps" and defaulting to 0 on load; no code in this class uses it in a
        /// calculation.
        /// </summary>
        public int PixelShift
        {
            get
            {
                return this.ps;
            }
            set
            {
                this.ps = value;
                if (this.xmlinfo.Attributes["ps"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("ps"));
                }
                this.xmlinfo.Attributes["ps"].Value = value.ToString();
            }
        }

        /// <summary>
        /// Positions and sizes are plain integers with no range check, so negative values are
        /// stored as given.
        /// </summary>
        public int XPos
        {
            get
            {
                return xpos;
            }
            set
            {
                this.xpos = value;
                if (this.Xmlinfo.Attributes["x"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("x"));
                }
                this.Xmlinfo.Attributes["x"].Value = value.ToString();
            }
        }
        public int YPos
        {
            get
            {
                return this.ypos;
            }
            set
            {
                this.ypos = value;
                if (this.Xmlinfo.Attributes["y"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("y"));
                }
                this.Xmlinfo.Attributes["y"].Value = value.ToString();
            }
        }
        /// <summary>
        /// Changing Width or Height updates only "w" or "h"; no other field, such as the text or
        /// symbol positions, is recomputed.
        /// </summary>
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
                if (this.Xmlinfo.Attributes["w"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("w"));
                }
                this.Xmlinfo.Attributes["w"].Value = value.ToString();
            }
        }
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                this.height = value;
                if (this.Xmlinfo.Attributes["h"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("h"));
                }
                this.Xmlinfo.Attributes["h"].Value = value.ToString();
            }
        }
        /// <summary>
        /// The text coordinates are stored separately from XPos and YPos, and nothing here combines
        /// them.
        /// </summary>
        public int TempTextYpos
        {
            get
            {
                return this.tty;
            }
            set
            {
                this.tty = value;
                if (this.Xmlinfo.Attributes["tty"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("tty"));
                }
                this.Xmlinfo.Attributes["tty"].Value = value.ToString();
            }
        }
        public int SetpointTextYpos
        {
            get
            {
                return this.sty;
            }
            set
            {
                this.sty = value;
                if (this.Xmlinfo.Attributes["sty"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("sty"));
                }
                this.Xmlinfo.Attributes["sty"].Value = value.ToString();
            }
        }
        public int SetpointTextXpos
        {
            get
            {
                return this.sx;
            }
            set
            {
                this.sx = value;
                if (this.xmlinfo.Attributes["sx"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("sx"));
                }
                this.Xmlinfo.Attributes["sx"].Value = value.ToString();
            }
        }
        public int TempTextXpos
        {
            get
            {
                return this.tx;
            }
            set
            {
                this.tx = value;
                if (this.Xmlinfo.Attributes["tx"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("tx"));
                }
                this.Xmlinfo.Attributes["tx"].Value = value.ToString();
            }
        }
        /// <summary>
        /// Font sizes have no bounds here, and the 14 default applies only while loading.
        /// </summary>
        public int TempFontsize
        {
            get
            {
                return this.tempfontsize;
            }
            set
            {
                this.tempfontsize = value;
                if (this.xmlinfo.Attributes["tfs"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("tfs"));
                }
                this.Xmlinfo.Attributes["tfs"].Value = value.ToString();
            }
        }
        public int SetpFontsize
        {
            get
            {
                return this.setpfontsize;
            }
            set
            {
                this.setpfontsize = value;
                if (this.xmlinfo.Attributes["sfs"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("sfs"));
                }
                this.Xmlinfo.Attributes["sfs"].Value = value.ToString();
            }
        }
        /// <summary>
        /// After any set the attribute holds "1" or "0", even when false is assigned to an element
        /// that had no "nosetp".
        /// </summary>
        public bool HideSetpoint
        {
            get
            {
                return this.hidesetpoint;
            }
            set
            {
                this.hidesetpoint = value;
                if (this.xmlinfo.Attributes["nosetp"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("nosetp"));
                }
                if (this.hidesetpoint)
                {
                    this.Xmlinfo.Attributes["nosetp"].Value = "1";
                }
                else
                {
                    this.Xmlinfo.Attributes["nosetp"].Value = "0";
                }
                
            }
        }
        public Color SetpointTextColor
        {
            get
            {
                return textcolor;
            }
            set
            {
                this.textcolor = value;
                // ToArgb puts alpha in the top byte, and masking with 0xFFFFFF drops it, so opaque
                // and translucent colours both save as plain RGB. For example, Color.FromArgb(255,
                // 255, 128, 0) gives 0xFFFF8000, which masks to 0xFF8000 and is written as the
                // decimal text "16744448", even if it was read in hex. The field keeps the full
                // colour, alpha included, until the next load.
                UInt32 c = (UInt32)( 0xFFFFFF & value.ToArgb());
                if (this.xmlinfo.Attributes["tc"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("tc"));
                }
                this.Xmlinfo.Attributes["tc"].Value = c.ToString();
            }
        }
        /// <summary>
        /// Alignment text is copied into "tha" as given, with no check against the codes the loader
        /// expects.
        /// </summary>
        public string TempTextalign
        {
            get
            {
                return temptextalign;
            }
            set
            {
                this.temptextalign = value;
                if (this.Xmlinfo.Attributes["tha"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("tha"));
                }
                this.Xmlinfo.Attributes["tha"].Value = value;
            }
        }
        public string SetpTextalign
        {
            get
            {
                return this.setptextalign;
            }
            set
            {
                this.setptextalign = value;
                if (this.Xmlinfo.Attributes["sha"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("sha"));
                }
                this.Xmlinfo.Attributes["sha"].Value = value;
            }
        }
        public string Font
        {
            get
            {
                return font;
            }

            set
            {
                this.font = value;
                // String.Empty removes "fnt" instead of storing an empty value, so an element that
                // never had a font looks the same as one whose font was cleared; the field holds
                // String.Empty in both cases.
                if (value != String.Empty)
                {
                    if (this.Xmlinfo.Attributes["fnt"] == null)
                    {
                        this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("fnt"));
                    }
                    this.Xmlinfo.Attributes["fnt"].Value = value;
                }
                else
                {
                    if (this.Xmlinfo.Attributes["fnt"] != null)
                    {
                        this.Xmlinfo.Attributes.Remove(this.Xmlinfo.Attributes["fnt"]);
                    }
                }
            }
        }
        /// <summary>
        /// Unlike Font, an empty image name is kept as an empty "img" attribute rather than
        /// removed.
        /// </summary>
        public string BGImage
        {
            get
            {
                return image;
            }
            set
            {
                this.image = value;
                if (this.Xmlinfo.Attributes["img"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("img"));
                }
                this.Xmlinfo.Attributes["img"].Value = value;
            }
        }
        /// <summary>
        /// The cooling, heating and saving icon names follow the same rule as BGImage: the
        /// attribute is created on first set, and an empty name is stored, not removed.
        /// </summary>
        public string CoolImage
        {
            get
            {
                return coolimage;
            }
            set
            {
                this.coolimage = value;
                if (this.Xmlinfo.Attributes["coolimg"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("coolimg"));
                }
                this.Xmlinfo.Attributes["coolimg"].Value = value;
            }
        }
        public string HeatImage
        {
            get
            {
                return heatimage;
            }
            set
            {
                this.heatimage = value;
                if (this.Xmlinfo.Attributes["heatimg"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("heatimg"));
                }
                this.Xmlinfo.Attributes["heatimg"].Value = value;
            }
        }
        public string SaveImage
        {
            get
            {
                return saveimage;
            }
            set
            {
                this.saveimage = value;
                if (this.Xmlinfo.Attributes["saveimg"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("saveimg"));
                }
                this.Xmlinfo.Attributes["saveimg"].Value = value;
            }
        }
        /// <summary>
        /// The symbol position is stored under "symx" and "symy", and both default to 0 on load.
        /// </summary>
        public int SymbolXpos
        {
            get
            {
                return symbolx;
            }
            set
            {
                this.symbolx = value;
                if (this.Xmlinfo.Attributes["symx"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("symx"));
                }
                this.Xmlinfo.Attributes["symx"].Value = value.ToString();
            }
        }
        public int SymbolYpos
        {
            get
            {
                return symboly;
            }
            set
            {
                this.symboly = value;
                if (this.Xmlinfo.Attributes["symy"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("symy"));
                }
                this.Xmlinfo.Attributes["symy"].Value = value.ToString();
            }
        }
    }
    /// <summary>
    /// Holds one on-screen button element: a function id, geometry, caption and its Y position,
    /// font size, colour, alignment, font, and "up" and "down" image names. Its ID also chooses the
    /// tree icon and label, so the tree shows which action the button triggers.
    /// </summary>
    public class GuiButtonNode : Node, IXmlDataNode
    {
        XmlNode xmlinfo;
        int id;
        int ps;
        int ty;
        string textinfo;
        int xpos;
        int ypos;
        int width;
        int height;
        int fontsize;
        Color textcolor;
        string textalign;
        string font;
        string imageup;
        string imagedown;
        /// <summary>
        /// The "Gui button" label and the generic BUTTON icon stay until Xmlinfo loads an id; the
        /// ID setter then replaces them for known functions.
        /// </summary>
        public GuiButtonNode() : base()
        {
            this.Text = "Gui button";
            this.ImageIndex = this.SelectedImageIndex = (int)ResourceTreeViewImages.BUTTON;
        }

        public XmlNode Xmlinfo
        {
            get
            {
                return xmlinfo;
            }
            // Fields are read directly except the id, which goes through the ID property so the
            // tree icon and label follow the loaded function. xmlinfo is assigned first because
            // that setter reads it.
            set
            {
                xmlinfo = value;
                if (value != null)
                {
                    // A missing id becomes -1 through the ID setter, which writes nothing for
                    // negative values, so loading an element without "id" does not add one and the
                    // icon falls to the default case.
                    if(value.Attributes["id"]!=null)
                        this.ID = Convert.ToInt32(value.Attributes["id"].Value);
                    else
                        this.ID = -1;
                    if (value.Attributes["ps"] != null)
                        this.ps = Convert.ToInt32(value.Attributes["ps"].Value);
                    else
                        this.ps = 0;
                    if (value.Attributes["x"] != null)
                        this.xpos = Convert.ToInt32(value.Attributes["x"].Value);
                    else
                        this.xpos = 0;
                    if (value.Attributes["y"] != null)
                        this.ypos = Convert.ToInt32(value.Attributes["y"].Value);
                    else
                        this.ypos = 0;
                    if (value.Attributes["w"] != null)
                        this.width = Convert.ToInt32(value.Attributes["w"].Value);
                    else
                        this.width = 0;
                    // "h" must be read before "ty" because the fallback below divides this.height.
                    // For example, h="40" with no "ty" gives 20, and a missing "h" gives 0.
                    if (value.Attributes["h"] != null)
                        this.height = Convert.ToInt32(value.Attributes["h"].Value);
                    else
                        this.height = 0;
                    // As on the keypad key, the text Y defaults to half the height.
                    if (value.Attributes["ty"] != null)
                        this.ty = Convert.ToInt32(value.Attributes["ty"].Value);
                    else
                        this.ty = this.height / 2;
                    if (value.Attributes["fs"] != null)
                        this.fontsize = Convert.ToInt32(value.Attributes["fs"].Value);
                    else
                        this.fontsize = 14;
                    // The caption defaults to an empty string and is assigned to the field only,
                    // so neither the element nor the tree label changes here.
                    if (value.Attributes["txt"] != null)
                        this.textinfo = value.Attributes["txt"].Value;
                    else
                        this.textinfo = "";
                    // Same colour scheme as the temperature display: decimal or "0x" hex RGB,
                    // loaded as opaque, with a translucent grey when absent.
                    if (value.Attributes["tc"] != null)
                    {
                        UInt32 c;
                        int r, g, b;
                        if (value.Attributes["tc"].Value.IndexOf('x') > 0)
                        {
                            c = Convert.ToUInt32(value.Attributes["tc"].Value, 16);
                        }
                        else
                        {
                            c = Convert.ToUInt32(value.Attributes["tc"].Value);
                        }
                        r = (int)(c & 0xFF0000) >> 16;
                        g = (int)(c & 0x00FF00) >> 8;
                        b = (int)(c & 0x0000FF);
                        this.textcolor = Color.FromArgb(255, r, g, b);
                    }
                    else
                        this.textcolor = Color.FromArgb(85, 128, 128, 128);
                    if (value.Attributes["ha"] != null)
                        this.textalign = value.Attributes["ha"].Value;
                    else
                        this.textalign = "c";
                    if (value.Attributes["fnt"] != null)
                        this.font = value.Attributes["fnt"].Value;
                    else
                        this.font = String.Empty;
                    if (value.Attributes["imgu"] != null)
                        this.imageup = value.Attributes["imgu"].Value;
                    else
                        this.imageup = String.Empty;
                    if (value.Attributes["imgd"] != null)
                        this.imagedown = value.Attributes["imgd"].Value;
                    else
                        this.imagedown = String.Empty;
                }
            }
        }

        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
                // A negative id updates only the field, and an existing attribute keeps its old
                // text. A non-negative id creates the attribute when needed and then rewrites it
                // only when its parsed value differs.
                if (value >= 0)
                {
                    if (this.xmlinfo.Attributes["id"] == null)
                    {
                        this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("id"));
                        // Writing the value here makes the comparison below find the two equal, so
                        // a new attribute is written only once.
                        this.xmlinfo.Attributes["id"].Value = value.ToString();
                    }
                    // Convert.ToInt32 on the stored text throws FormatException if that text is
                    // not an integer.
                    if (Convert.ToInt32(this.xmlinfo.Attributes["id"].Value) != value)
                    {
                        this.xmlinfo.Attributes["id"].Value = value.ToString();
                    }
                }
                // The switch reads the property just set, so the icon follows the new id. Each
                // listed GUI_BUTTON_INDEX value sets both image indexes to its own icon and gives
                // the node a label naming the action.
                switch (this.ID)
                {
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_PLUS:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.UPBUTTON;
                            this.Text = "Temp +";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_MINUS:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.DOWNBUTTON;
                            this.Text = "Temp -";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_NEXT_ZONE:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.RIGHTBUTTON;
                            this.Text = "Next zone";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_PREVIOUS_ZONE:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.LEFTBUTTON;
                            this.Text = "Prev Zone";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_EXIT_PAGE:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.EXITBUTTON;
                            this.Text = "Exit Page";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_NEXT_PAGE:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.NEXTBUTTON;
                            this.Text = "Next Page";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_PREVIOUS_PAGE:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.PREVBUTTON;
                            this.Text = "Prev. Page";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_HOME:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.HOMEBUTTON;
                            this.Text = "Home Page";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_RECALL:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.LASTBUTTON;
                            this.Text = "Last Page";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_CLEAR:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.BUTTON_9;
                            this.Text = "Clean Page";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_KEYPAD:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.BUTTON_10;
                            this.Text = "Go To Keypad";
                            break;
                        }
                    case (int)T28Defines.GUI_BUTTON_INDEX.B_TEMP_PAGE:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.TEMPSHORTCUT;
                            this.Text = "Temp. Page";
                            break;
                        }
                    // Unlisted or negative ids get the generic icon but leave Text as it was, so a
                    // button changed from "Temp +" to an unlisted id keeps the old label.
                    default:
                        {
                            this.SelectedImageIndex = this.ImageIndex = (int)ResourceTreeViewImages.BUTTON;
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// Same "ps" attribute as the temperature display, with a default of 0 on load.
        /// </summary>
        public int PixelShift
        {
            get
            {
                return this.ps;
            }
            set
            {
                this.ps = value;
                if (this.xmlinfo.Attributes["ps"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("ps"));
                }
                this.xmlinfo.Attributes["ps"].Value = value.ToString();
            }
        }
        /// <summary>
        /// Once set, "ty" is written explicitly, and the height-based fallback applies only when
        /// loading an element without it.
        /// </summary>
        public int TextYpos
        {
            get
            {
                return this.ty;
            }
            set
            {
                this.ty = value;
                if (this.xmlinfo.Attributes["ty"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("ty"));
                }
                this.xmlinfo.Attributes["ty"].Value = value.ToString();
            }
        }
        /// <summary>
        /// Writes "txt" even for an empty caption and does not touch the tree label.
        /// </summary>
        public string Textinfo
        {
            get
            {
                return this.textinfo;
            }
            set
            {
                this.textinfo = value;
                if (this.xmlinfo.Attributes["txt"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("txt"));
                }
                this.Xmlinfo.Attributes["txt"].Value = value;
            }
        }

        public int XPos
        {
            get
            {
                return xpos;
            }
            set
            {
                this.xpos = value;
                if (this.Xmlinfo.Attributes["x"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("x"));
                }
                this.Xmlinfo.Attributes["x"].Value = value.ToString();
            }
        }
        public int YPos
        {
            get
            {
                return this.ypos;
            }
            set
            {
                this.ypos = value;
                if (this.Xmlinfo.Attributes["y"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("y"));
                }
                this.Xmlinfo.Attributes["y"].Value = value.ToString();
            }
        }
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
                if (this.Xmlinfo.Attributes["w"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("w"));
                }
                this.Xmlinfo.Attributes["w"].Value = value.ToString();
            }
        }
        /// <summary>
        /// A new Height leaves TextYpos unchanged, so text placed at half the old height stays
        /// where it was.
        /// </summary>
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                this.height = value;
                if (this.Xmlinfo.Attributes["h"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("h"));
                }
                this.Xmlinfo.Attributes["h"].Value = value.ToString();
            }
        }
        /// <summary>
        /// The 14 default applies only on load, and any integer is stored as given.
        /// </summary>
        public int Fontsize
        {
            get
            {
                return this.fontsize;
            }
            set
            {
                this.fontsize = value;
                if (this.xmlinfo.Attributes["fs"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("fs"));
                }
                this.Xmlinfo.Attributes["fs"].Value = value.ToString();
            }
        }
        public Color TextColor
        {
            get
            {
                return textcolor;
            }
            set
            {
                this.textcolor = value;
                // Drops alpha exactly as SetpointTextColor does and writes the RGB value as
                // decimal text.
                UInt32 c = (UInt32)(0xFFFFFF & value.ToArgb());
                if (this.xmlinfo.Attributes["tc"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("tc"));
                }
                this.Xmlinfo.Attributes["tc"].Value = c.ToString();
            }
        }
        public string Textalign
        {
            get
            {
                return textalign;
            }
            set
            {
                this.textalign = value;
                if (this.xmlinfo.Attributes["ha"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("ha"));
                }
                this.Xmlinfo.Attributes["ha"].Value = value;
            }
        }
        public string Font
        {
            get
            {
                return font;
            }
            set
            {
                this.font = value;
                // String.Empty removes "fnt" rather than storing an empty attribute, which matches
                // the loader's String.Empty default.
                if(value != String.Empty)
                {
                    if (this.Xmlinfo.Attributes["fnt"] == null)
                    {
                        this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("fnt"));
                    }
                    this.Xmlinfo.Attributes["fnt"].Value = value;
                }
                else
                {
                    if (this.Xmlinfo.Attributes["fnt"] != null)
                    {
                        this.Xmlinfo.Attributes.Remove(this.Xmlinfo.Attributes["fnt"]);
                    }
                }
            }
        }
        /// <summary>
        /// Image names for the two button states are stored verbatim, and an empty name stays as an
        /// empty attribute.
        /// </summary>
        public string Imageup
        {
            get
            {
                return imageup;
            }

            set
            {
                this.imageup = value;
                if (this.Xmlinfo.Attributes["imgu"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("imgu"));
                }
                this.Xmlinfo.Attributes["imgu"].Value = value;
            }
        }
        public string Imagedown
        {
            get
            {
                return imagedown;
            }
            set
            {
                this.imagedown = value;
                if (this.Xmlinfo.Attributes["imgd"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("imgd"));
                }
                this.Xmlinfo.Attributes["imgd"].Value = value;
            }
        }
    }
    /// <summary>
    /// Holds one keypad key element. It has the same layout attributes as the GUI button plus a key
    /// code, and its tree label shows the caption and key code instead of depending on the id.
    /// </summary>
    public class KeypadButtonNode : Node, IXmlDataNode
    {
        XmlNode xmlinfo;
        int id;
        int ps;
        int ty;
        string textinfo;
        string keycode;
        int xpos;
        int ypos;
        int width;
        int height;
        int fontsize;
        Color textcolor;
        string textalign;
        string font;
        string imageup;
        string imagedown;
        /// <summary>
        /// "keypad key" is shown only until Xmlinfo loads the caption and code through Textinfo and
        /// KeyCode, which rebuild the label.
        /// </summary>
        public KeypadButtonNode()
            : base()
        {
            this.Text = "keypad key";
            this.ImageIndex = this.SelectedImageIndex = (int)ResourceTreeViewImages.BUTTON;
        }

        public XmlNode Xmlinfo
        {
            get
            {
                return xmlinfo;
            }
            // Unlike the other two classes, loading here can change the element. ID, Textinfo and
            // KeyCode go through their setters, and Textinfo and KeyCode add an empty "txt" or
            // "code" attribute when the element lacks one.
            set
            {
                xmlinfo = value;
                if (value != null)
                {
                    // A missing id sets only the field to -1, so no "id" attribute is created. A
                    // present id goes through ID, which finds the stored text equal and writes
                    // nothing.
                    if (value.Attributes["id"] != null)
                        this.ID = Convert.ToInt32(value.Attributes["id"].Value);
                    else
                        this.id = -1;
                    if (value.Attributes["ps"] != null)
                        this.ps = Convert.ToInt32(value.Attributes["ps"].Value);
                    else
                        this.ps = 0;
                    if (value.Attributes["x"] != null)
                        this.xpos = Convert.ToInt32(value.Attributes["x"].Value);
                    else
                        this.xpos = 0;
                    if (value.Attributes["y"] != null)
                        this.ypos = Convert.ToInt32(value.Attributes["y"].Value);
                    else
                        this.ypos = 0;
                    if (value.Attributes["w"] != null)
                        this.width = Convert.ToInt32(value.Attributes["w"].Value);
                    else
                        this.width = 0;
                    if (value.Attributes["h"] != null)
                        this.height = Convert.ToInt32(value.Attributes["h"].Value);
                    else
                        this.height = 0;
                    // The fallback uses the height read just above, so h="30" without "ty" gives a
                    // text Y of 15.
                    if (value.Attributes["ty"] != null)
                        this.ty = Convert.ToInt32(value.Attributes["ty"].Value);
                    else
                        this.ty = this.height / 2;
                    if (value.Attributes["fs"] != null)
                        this.fontsize = Convert.ToInt32(value.Attributes["fs"].Value);
                    else
                        this.fontsize = 14;
                    // Textinfo runs before KeyCode, so its SetText call sees the key code from
                    // before this load (null the first time), and the label briefly reads "Key 5
                    // [Code:  ]". The KeyCode assignment next rebuilds it with the loaded code.
                    if (value.Attributes["txt"] != null)
                        this.Textinfo = value.Attributes["txt"].Value;
                    else
                        this.Textinfo = "";
                    // An absent code is assigned as an empty string, which creates an empty "code"
                    // attribute on the element.
                    if (value.Attributes["code"] != null)
                        this.KeyCode = value.Attributes["code"].Value;
                    else
                        this.KeyCode = "";
                    if (value.Attributes["tc"] != null)
                    {
                        UInt32 c;
                        int r, g, b;
                        if (value.Attributes["tc"].Value.IndexOf('x') > 0)
                        {
                            c = Convert.ToUInt32(value.Attributes["tc"].Value, 16);
                        }
                        else
                        {
                            c = Convert.ToUInt32(value.Attributes["tc"].Value);
                        }
                        r = (int)(c & 0xFF0000) >> 16;
                        g = (int)(c & 0x00FF00) >> 8;
                        b = (int)(c & 0x0000FF);
                        this.textcolor = Color.FromArgb(255, r, g, b);
                    }
                    else
                        this.textcolor = Color.FromArgb(85, 128, 128, 128);
                    if (value.Attributes["ha"] != null)
                        this.textalign = value.Attributes["ha"].Value;
                    else
                        this.textalign = "c";
                    if (value.Attributes["fnt"] != null)
                        this.font = value.Attributes["fnt"].Value;
                    else
                        this.font = String.Empty;
                    if (value.Attributes["imgu"] != null)
                        this.imageup = value.Attributes["imgu"].Value;
                    else
                        this.imageup = String.Empty;
                    if (value.Attributes["imgd"] != null)
                        this.imagedown = value.Attributes["imgd"].Value;
                    else
                        this.imagedown = String.Empty;
                }
            }
        }

        /// <summary>
        /// Unlike GuiButtonNode.ID, any value, including a negative one, is written, and the tree
        /// label and icon are not touched.
        /// </summary>
        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
                if (this.xmlinfo.Attributes["id"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("id"));
                    this.xmlinfo.Attributes["id"].Value = value.ToString();
                }
                // Compares the parsed attribute with the new value, so a freshly appended
                // attribute is written only once. Stored text that is not an integer throws
                // FormatException here.
                if (Convert.ToInt32(this.xmlinfo.Attributes["id"].Value) != value)
                {
                    this.xmlinfo.Attributes["id"].Value = value.ToString();
                }
            }
        }
        
        /// <summary>
        /// Same "ps" handling as the other two classes.
        /// </summary>
        public int PixelShift
        {
            get
            {
                return this.ps;
            }
            set
            {
                this.ps = value;
                if (this.xmlinfo.Attributes["ps"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("ps"));
                }
                this.xmlinfo.Attributes["ps"].Value = value.ToString();
            }
        }
        public int TextYpos
        {
            get
            {
                return this.ty;
            }
            set
            {
                this.ty = value;
                if (this.xmlinfo.Attributes["ty"] == null)
                {
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("ty"));
                }
                this.xmlinfo.Attributes["ty"].Value = value.ToString();
            }
        }
        public string Textinfo
        {
            get
            {
                return this.textinfo;
            }
            set
            {
                this.textinfo = value;
                // A non-null caption creates "txt" if needed and rewrites it only when the text
                // differs. Null removes the attribute and leaves the field null, which
                // String.Format shows as empty in the label.
                if (value != null)
                {
                    if (this.xmlinfo.Attributes["txt"] == null)
                    {
                        this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("txt"));
                    }
                    if (this.xmlinfo.Attributes["txt"].Value != value)
                    {
                        this.xmlinfo.Attributes["txt"].Value = value;
                    }
                }
                else if (this.xmlinfo.Attributes["txt"] != null)
                {
                    this.xmlinfo.Attributes.Remove(this.xmlinfo.Attributes["txt"]);
                }
                // The label is rebuilt after every caption change, including a change to null.
                this.SetText();
            }
        }
        /// <summary>
        /// Builds the tree label from the caption and key code fields. For example, caption "5" and
        /// code "K5" give "Key 5 [Code: K5 ]". Both Textinfo and KeyCode call it, so the label
        /// tracks whichever one changed.
        /// </summary>
        private void SetText()
        {
            this.Text = String.Format("Key {0} [Code: {1} ]", this.textinfo,this.keycode);
        }
        public string KeyCode
        {
            get
            {
                return this.keycode;
            }
            set
            {
                this.keycode = value;
                // The "code" attribute always exists after a set, even for an empty code, and it
                // is rewritten only when its text differs.
                if (this.Xmlinfo.Attributes["code"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("code"));
                }
                if (this.Xmlinfo.Attributes["code"].Value != value)
                {
                    this.Xmlinfo.Attributes["code"].Value = value;
                }
                // The label is refreshed after the field changes, so it shows the new code
                // alongside the current caption.
                this.SetText();
            }
        }
        public int XPos
        {
            get
            {
                return xpos;
            }
            set
            {
                this.xpos = value;
                if (this.Xmlinfo.Attributes["x"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("x"));
                }
                this.Xmlinfo.Attributes["x"].Value = value.ToString();
            }
        }
        public int YPos
        {
            get
            {
                return this.ypos;
            }
            set
            {
                this.ypos = value;
                if (this.Xmlinfo.Attributes["y"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("y"));
                }
                this.Xmlinfo.Attributes["y"].Value = value.ToString();
            }
        }
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
                if (this.Xmlinfo.Attributes["w"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("w"));
                }
                this.Xmlinfo.Attributes["w"].Value = value.ToString();
            }
        }
        /// <summary>
        /// As in GuiButtonNode, a new Height leaves TextYpos unchanged.
        /// </summary>
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                this.height = value;
                if (this.Xmlinfo.Attributes["h"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("h"));
                }
                this.Xmlinfo.Attributes["h"].Value = value.ToString();
            }
        }
        /// <summary>
        /// The 14 default applies only on load, and any integer is stored as given.
        /// </summary>
        public int Fontsize
        {
            get
            {
                return this.fontsize;
            }
            set
            {
                this.fontsize = value;
                if (this.Xmlinfo.Attributes["fs"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("fs"));
                }
                this.Xmlinfo.Attributes["fs"].Value = value.ToString();
            }
        }
        public Color TextColor
        {
            get
            {
                return textcolor;
            }
            set
            {
                this.textcolor = value;
                // Alpha is dropped on save as in the other classes, so a translucent colour
                // reloads as opaque.
                UInt32 c = (UInt32)(0xFFFFFF & value.ToArgb());
                if (this.Xmlinfo.Attributes["tc"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("tc"));
                }
                this.Xmlinfo.Attributes["tc"].Value = c.ToString();
            }
        }
        public string Textalign
        {
            get
            {
                return textalign;
            }
            set
            {
                this.textalign = value;
                if (this.Xmlinfo.Attributes["ha"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("ha"));
                }
                this.Xmlinfo.Attributes["ha"].Value = value;
            }
        }
        public string Font
        {
            get
            {
                return font;
            }
            set
            {
                this.font = value;
                // String.Empty removes "fnt" instead of storing an empty attribute.
                if (value != String.Empty)
                {
                    if (this.Xmlinfo.Attributes["fnt"] == null)
                    {
                        this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("fnt"));
                    }
                    this.Xmlinfo.Attributes["fnt"].Value = value;
                }
                else
                {
                    if (this.Xmlinfo.Attributes["fnt"] != null)
                    {
                        this.Xmlinfo.Attributes.Remove(this.Xmlinfo.Attributes["fnt"]);
                    }
                }
            }
        }
        /// <summary>
        /// Image names for the two key states are stored verbatim, and an empty name stays as an
        /// empty attribute.
        /// </summary>
        public string Imageup
        {
            get
            {
                return imageup;
            }

            set
            {
                this.imageup = value;
                if (this.Xmlinfo.Attributes["imgu"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("imgu"));
                }
                this.Xmlinfo.Attributes["imgu"].Value = value;
            }
        }
        public string Imagedown
        {
            get
            {
                return imagedown;
            }
            set
            {
                this.imagedown = value;
                if (this.Xmlinfo.Attributes["imgd"] == null)
                {
                    this.Xmlinfo.Attributes.Append(this.Xmlinfo.OwnerDocument.CreateAttribute("imgd"));
                }
                this.Xmlinfo.Attributes["imgd"].Value = value;
            }
        }
    }

}
