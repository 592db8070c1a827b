/*
 * Mirrors one XML element as a tree node for a status image entry that holds an id, a position, a
 * size and three image names. Assigning Xmlinfo reads the attributes into fields with defaults for
 * any that are missing. Each setter then writes its value back to the element, adding the
 * attribute first when it is absent. Xmlinfo must therefore hold an element before any setter
 * runs. The id also decides the node label.
 */
#region using directives
using System;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
#endregion using directives

namespace T28ConfigSoft
{
    public class StatusImageNode : Node, IXmlDataNode
    {
        /// <summary>
        /// Null until Xmlinfo is assigned. The setters dereference it.
        /// </summary>
        private XmlNode xmlinfo;
        private int id;
	    private int xpos;
        private int ypos;
        private int width;
        private int height;
        private string image1;
        private string image2;
        private string image3;

        #region constructor

	    public StatusImageNode() : base()
	    {
            // Remains the label unless ID later becomes 0 or 1.
            Text = "status image";
            SelectedImageIndex = ImageIndex = 1;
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
                xmlinfo = value;
                if (value != null)
                {
                    // A missing id goes through the ID setter as -1, which appends id="-1" to the
                    // element, so loading itself changes the document.
                    if (value.Attributes["id"] != null)
                        ID = Convert.ToInt32(value.Attributes["id"].Value);
                    else
                        ID = -1;
                    // Position and size default to 0 when their attributes are missing.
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
                    if (value.Attributes["img1"] != null)
                        image1 = value.Attributes["img1"].Value;
                    else
                        image1 = String.Empty;
                    if (value.Attributes["img2"] != null)
                        image2 = value.Attributes["img2"].Value;
                    else
                        image2 = String.Empty;
                    if (value.Attributes["img3"] != null)
                        image3 = value.Attributes["img3"].Value;
                    else
                        image3 = String.Empty;
                }
            }
        }

        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
                if (xmlinfo.Attributes["id"] == null)
                    xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("id"));
                // Compares strings, so a newly created attribute with an empty value is simply
                // overwritten. DiginButtonNode.Addr, by contrast, parses the old value as a number
                // before comparing.
                if (xmlinfo.Attributes["id"].Value != value.ToString())
                    xmlinfo.Attributes["id"].Value = value.ToString();
                // Only 0 and 1 relabel the node, as "Control" and "Status". Any other id,
                // including the -1 default, leaves Text as it was.
                switch (ID)
                {
                    case 0:
                        Text = "Control";
                        break;
                    case 1:
                        Text = "Status";
                        break;
                }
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
                // Coordinates and size are stored as decimal strings and read back with
                // Convert.ToInt32.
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

        public string Image1
        {
            get
            {
                return image1;
            }
            set
            {
		        image1 = value; 
                // An empty name is kept as an empty img1 attribute, which reloads as String.Empty.
                if (Xmlinfo.Attributes["img1"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("img1"));
                Xmlinfo.Attributes["img1"].Value = value;
            }
        }
	
	    public string Image2
	    {
		    get { return image2; }
		    set 
            { 
                image2 = value; 
                if (Xmlinfo.Attributes["img2"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("img2"));
                Xmlinfo.Attributes["img2"].Value = value;
            }
	    }

	    public string Image3
	    {
		    get { return image3; }
            set
            {
                image3 = value;
                if (Xmlinfo.Attributes["img3"] == null)
                    Xmlinfo.Attributes.Append(Xmlinfo.OwnerDocument.CreateAttribute("img3"));
                Xmlinfo.Attributes["img3"].Value = value;
            }
	    }
   }
}
