/*
 * Keeps a tree node and one XML element in step for a button entry. Assigning Xmlinfo reads the
 * element's attributes into fields and fills in defaults for any that are missing. Each property
 * setter then updates its field and writes the matching attribute back, creating the attribute
 * first when it is absent. Because the element is the shared state, Xmlinfo must hold a non-null
 * element before any setter runs, since the setters dereference it. The node's Text is rebuilt
 * from the address and the TextShortOff text whenever either of them changes.
 */
#region using directives
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
#endregion using directives

namespace T28ConfigSoft
{
    public class DiginButtonNode : Node, IXmlDataNode
    {
        /// <summary>
        /// The element this node mirrors. It stays null until Xmlinfo is assigned, and every setter
        /// below reads or writes its attributes.
        /// </summary>
        private XmlNode xmlinfo;
        private int adr;
	    /// <summary>
	    /// Loaded from the ps attribute, with 0 as the default, and exposed as PixelShift.
	    /// </summary>
	    private int ps;
        private string textsoff;
        private string textson;
        private string textloff;
        private string textlon;
        private int xpos;
        private int ypos;
        private int width;
        private int height;

        /// <summary>
        /// Loaded from the tys and tyl attributes, each defaulting to 0.
        /// </summary>
        private int shorttxtypos;
        private int longtxtypos;
        /// <summary>
        /// Defaults to 14 when the fs attribute is absent, unlike the other numeric fields, which
        /// default to 0.
        /// </summary>
        private int fontsize;
        /// <summary>
        /// When tcoff or tcon is absent, the colour defaults to grey with alpha 85. Parsed values
        /// always get alpha 255.
        /// </summary>
        private Color textcoloroff;
        private Color textcoloron;
        private string font;
        /// <summary>
        /// Each image field is String.Empty when its attribute is missing.
        /// </summary>
        private string imageshortoff;
        private string imageshorton;
        private string imagelongon;

        #region constructor

	    /// <summary>
	    /// The button icon is used for both the normal and the selected state, so the icon does not
	    /// change when the entry is selected.
	    /// </summary>
	    public DiginButtonNode() : base()
	    {
            // Shown only until Xmlinfo receives an element, after which UpdateNodeText replaces
            // it.
            Text = "digital in";
            SelectedImageIndex = ImageIndex = (int)ResourceTreeViewImages.BUTTON;
	    }
        #endregion Constructors

        public XmlNode Xmlinfo
        {
            get
            {
                return xmlinfo;
            }
            set
            {
                // The field is stored even when the value is null. Parsing and write-back happen
                // only for a non-null element, so assigning null leaves the previous field values
                // in place.
                xmlinfo = value;
                if (value != null)
                {
                    // Goes through the Addr property, which writes adr back only when it changes
                    // and refreshes Text. The element must carry an adr attribute, because its
                    // Value is read directly.
                    Addr = Convert.ToInt32(value.Attributes["adr"].Value);
                    if (value.Attributes["x"] != null)
                        xpos = Convert.ToInt32(value.Attributes["x"].Value);
                    else
                        xpos = 0;
                    if (value.Attributes["y"] != null)
                        ypos = Convert.ToInt32(value.Attributes["y"].Value);
                    else
                        ypos = 0;
                    if (value.Attributes["w"] != null)
                        width = Convert.ToInt32(value.Attributes["w"].Value);
                    else
                        width = 0;
                    if (value.Attributes["h"] != null)
                        height = Convert.ToInt32(value.Attributes["h"].Value);
                    else
                        height = 0;
                    if (value.Attributes["ps"] != null)
                        ps = Convert.ToInt32(value.Attributes["ps"].Value);
                    else
                        ps = 0;
                    if (value.Attributes["fs"] != null)
                        fontsize = Convert.ToInt32(value.Attributes["fs"].Value);
                    else
                        fontsize = 14;
                    if (value.Attributes["txtsoff"] != null)
                        textsoff = value.Attributes["txtsoff"].Value;
                    else
                        textsoff = "";
                    if (value.Attributes["txtson"] != null)
                        textson = value.Attributes["txtson"].Value;
                    else
                        textson = "";
                    if (value.Attributes["txtloff"] != null)
                        textloff = value.Attributes["txtloff"].Value;
                    else
                        textloff = "";
                    if (value.Attributes["txtlon"] != null)
                        textlon = value.Attributes["txtlon"].Value;
                    else
                        textlon = "";
                    // A value with an x after its first character is parsed as hex.
                    // Convert.ToUInt32 with base 16 accepts a 0x prefix, so "0xFF8000" and the
                    // decimal "16744448" both give 16744448, which the masks split into R=255,
                    // G=128, B=0. Any byte above the low three is ignored.
                    if (value.Attributes["tcon"] != null)
                    {
                        uint intTcValue;
                        if (value.Attributes["tcon"].Value.IndexOf('x') > 0)
                            intTcValue = Convert.ToUInt32(value.Attributes["tcon"].Value, 16);// hex string
                        else
                            intTcValue = Convert.ToUInt32(value.Attributes["tcon"].Value);// dec string
                        int R = (int)(intTcValue & 0xFF0000) >> 16;
                        int G = (int)(intTcValue & 0x00FF00) >> 8;
                        int B = (int)(intTcValue & 0x0000FF);
                        textcoloron = Color.FromArgb(255, R, G, B);
                    }
                    else
                        textcoloron = Color.FromArgb(85, 128, 128, 128);
                    // Parsed the same way as tcon. A missing tcoff also gives the translucent grey
                    // default.
                    if (value.Attributes["tcoff"] != null)
                    {
                        uint intTcValue;
                        if (value.Attributes["tcoff"].Value.IndexOf('x') > 0)
                            intTcValue = Convert.ToUInt32(value.Attributes["tcoff"].Value, 16);// hex string
                        else
                            intTcValue = Convert.ToUInt32(value.Attributes["tcoff"].Value);// dec string
                        int R = (int)(intTcValue & 0xFF0000) >> 16;
                        int G = (int)(intTcValue & 0x00FF00) >> 8;
                        int B = (int)(intTcValue & 0x0000FF);
                        textcoloroff = Color.FromArgb(255, R, G, B);
                    }
                    else
                        textcoloroff = Color.FromArgb(85, 128, 128, 128);
                    // A missing fnt gives String.Empty, which the Font setter treats as "no font"
                    // by removing the attribute.
                    if (value.Attributes["fnt"] != null)
                        font = value.Attributes["fnt"].Value;
                    else
                        font = String.Empty;
                    if (value.Attributes["imgoff"] != null)
                        imageshortoff = value.Attributes["imgoff"].Value;
                    else
                        imageshortoff = String.Empty;
                    if (value.Attributes["imgons"] != null)
                        imageshorton = value.Attributes["imgons"].Value;
                    else
                        imageshorton = String.Empty;
                    if (value.Attributes["imgonl"] != null)
                        imagelongon = value.Attributes["imgonl"].Value;
                    else
                        imagelongon = String.Empty;
                    if (value.Attributes["tys"] != null)
                        shorttxtypos = Convert.ToInt32(value.Attributes["tys"].Value);
                    else
                        shorttxtypos = 0;
                    if (value.Attributes["tyl"] != null)
                        longtxtypos = Convert.ToInt32(value.Attributes["tyl"].Value);
                    else
                        longtxtypos = 0;
                    // This call is needed because Addr already rebuilt Text earlier, while
                    // textsoff still held its previous value (null on the first load, which
                    // formats as empty). Calling it here uses the text just read.
                    UpdateNodeText();
                }
            }
        }

        public int Addr
        {
            get
            {
                return adr;
            }
            set
            {
                adr = value;
                if (xmlinfo.Attributes["adr"] == null)
                    xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("adr"));
                // The attribute is rewritten only when its parsed value differs. A newly created
                // attribute has an empty value, on which Convert.ToInt32 throws; loading requires
                // adr, so the element always has it.
                if (Convert.ToInt32(xmlinfo.Attributes["adr"].Value) != value)
                    xmlinfo.Attributes["adr"].Value = value.ToString();
                UpdateNodeText();
            }
        }

        /// <summary>
        /// Builds the label from adr and textsoff: adr 3 with textsoff "Lamp" gives "Button 3 :
        /// Lamp". It is called from Addr, TextShortOff and the Xmlinfo load. The other text setters
        /// do not call it, because their texts are not part of the label.
        /// </summary>
        private void UpdateNodeText()
        {
            Text = String.Format("Button {0} : {1}", adr, textsoff);
        }

        public int PixelShift
        {
            get
            {
                return ps;
            }
            set
            {
                // Unlike Addr, the ps attribute is written on every set, even when the value is
                // unchanged.
                ps = value;
                if (xmlinfo.Attributes["ps"] == null)
                    xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("ps"));
                xmlinfo.Attributes["ps"].Value = value.ToString();
            }
        }

        public string TextShortOff
        {
            get
            {
                return textsoff;
            }
            set
            {
                textsoff = value;
                // Writing txtsoff also refreshes the node label, since this is the text the label
                // shows.
                if (Xmlinfo.Attributes["txtsoff"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("txtsoff"));
                Xmlinfo.Attributes["txtsoff"].Value = value;
                UpdateNodeText();
            }
        }

        public string TextShortOn
        {
            get
            {
                return textson;
            }
            set
            {
                textson = value;
                // The value is only stored, so the label is left unchanged.
                if (Xmlinfo.Attributes["txtson"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("txtson"));
                Xmlinfo.Attributes["txtson"].Value = value;
            }
        }

        public string TextLongOff
        {
            get
            {
                return textloff;
            }
            set
            {
                textloff = value;
                if (Xmlinfo.Attributes["txtloff"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("txtloff"));
                Xmlinfo.Attributes["txtloff"].Value = value;
            }
        }

        public string TextLongOn
        {
            get
            {
                return textlon;
            }
            set
            {
                textlon = value;
                if (Xmlinfo.Attributes["txtlon"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("txtlon"));
                Xmlinfo.Attributes["txtlon"].Value = value;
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
                xpos = value;
                // Position and size are written as decimal strings and parsed back with
                // Convert.ToInt32 on the next load.
                if (Xmlinfo.Attributes["x"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("x"));
                Xmlinfo.Attributes["x"].Value = value.ToString();
            }
        }

        public int YPos
        {
            get
            {
                return ypos;
            }
            set
            {
                ypos = value;
                if (Xmlinfo.Attributes["y"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("y"));
                Xmlinfo.Attributes["y"].Value = value.ToString();
            }
        }

        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
                if (Xmlinfo.Attributes["w"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("w"));
                Xmlinfo.Attributes["w"].Value = value.ToString();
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
                height = value;
                if (Xmlinfo.Attributes["h"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("h"));
                Xmlinfo.Attributes["h"].Value = value.ToString();
            }
        }

        public int ShortTxtYpos
        {
            get
            {
                return shorttxtypos;
            }
            set
            {
                shorttxtypos = value;
                // Checks the field xmlinfo but writes through the Xmlinfo property. Both refer to
                // the same element.
                if (xmlinfo.Attributes["tys"] == null)
                    xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("tys"));
                Xmlinfo.Attributes["tys"].Value = value.ToString();
            }
        }

        public int LongTxtYpos
        {
            get
            {
                return longtxtypos;
            }
            set
            {
                longtxtypos = value;
                if (xmlinfo.Attributes["tyl"] == null)
                    xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("tyl"));
                Xmlinfo.Attributes["tyl"].Value = value.ToString();
            }
        }

        public int Fontsize
        {
            get
            {
                return fontsize;
            }
            set
            {
                fontsize = value;
                // Setting 14 writes an explicit fs="14", which reloads to the same size as an
                // absent attribute.
                if (xmlinfo.Attributes["fs"] == null)
                    xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("fs"));
                Xmlinfo.Attributes["fs"].Value = value.ToString();
            }
        }

        public Color TextColorOff
        {
            get
            {
                return textcoloroff;
            }
            set
            {
                textcoloroff = value;
                // Only the RGB bytes are stored, in decimal. Example: opaque orange 0xFFFF8000 is
                // written as 16744448.
                uint intVal = (uint)(0x00FFFFFF & value.ToArgb());
                if (Xmlinfo.Attributes["tcoff"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("tcoff"));
                Xmlinfo.Attributes["tcoff"].Value = intVal.ToString();
            }
        }

        public Color TextColorOn
        {
            get
            {
                return textcoloron;
            }
            set
            {
                textcoloron = value;
                // Uses the same encoding as TextColorOff, so alpha is dropped. Setting the
                // translucent grey default writes 8421504, and a reload turns that into opaque
                // grey.
                uint intVal = (uint)(0x00FFFFFF & value.ToArgb());
                if (Xmlinfo.Attributes["tcon"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("tcon"));
                Xmlinfo.Attributes["tcon"].Value = intVal.ToString();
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
		        font = value;
		        // An empty font removes fnt instead of storing an empty value, so the element
		        // matches one loaded without the attribute. The text and image setters keep an
		        // empty attribute instead.
		        if (value == String.Empty)
		        {
			        if (Xmlinfo.Attributes["fnt"] != null)
				        Xmlinfo.Attributes.Remove(Xmlinfo.Attributes["fnt"]);
		        } 
		        else
		        {
			        if (Xmlinfo.Attributes["fnt"] == null)
				        Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("fnt"));
			        Xmlinfo.Attributes["fnt"].Value = value;
		        }
            }
        }
	
	    public string ImageShortOff
	    {
		    get { return imageshortoff; }
		    set 
            { 
                imageshortoff = value; 
                // An empty string is stored as an empty imgoff attribute, which loads back as
                // String.Empty, just like a missing one.
                if (Xmlinfo.Attributes["imgoff"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("imgoff"));
                Xmlinfo.Attributes["imgoff"].Value = value;
            }
	    }

	    public string ImageShortOn
	    {
		    get { return imageshorton; }
		    set 
            { 
                imageshorton = value; 
                if (Xmlinfo.Attributes["imgons"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("imgons"));
                Xmlinfo.Attributes["imgons"].Value = value;
            }
	    }

	    public string ImageLongOn
	    {
		    get { return imagelongon; }
		    set 
            { 
                imagelongon = value;
                if (Xmlinfo.Attributes["imgonl"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("imgonl"));
                Xmlinfo.Attributes["imgonl"].Value = value;
            }
	    }
    }
}
