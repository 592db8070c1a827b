/*
 * Represents a keypad page element as a tree node whose properties read and write attributes of
 * that element. Assigning Xmlinfo caches the id (defaulting to -1), the two hide flags, the
 * background image and the browse flag. It then adds one child node for each recognised child
 * element. Each setter updates its field and the element together, so Xmlinfo must hold a non-null
 * element before any setter runs; the getters return only the cached fields.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using GlacialComponents.Controls;
using GlacialComponents.Controls.GlacialTreeList;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

namespace T28ConfigSoft
{
	/// <summary>
	/// Summary description for KeypadPageNode.
	/// </summary>
	public class KeypadPageNode : Crownwood.DotNetMagic.Controls.Node, IScreenPage
	{
		/// <summary>
		/// Element that all setters write into; it is null until Xmlinfo is assigned.
		/// </summary>
		private System.Xml.XmlNode xmlinfo;
        private int id;
        private bool hideifok;
        private bool hideiffail;
        private bool browsable;
        private string pagebackgroundimage;

		public KeypadPageNode():base()
		{
			this.Text = "Keypad Page";
			// Using the same index for both states keeps the icon fixed when the node is selected.
			this.SelectedImageIndex = this.ImageIndex = 3;
		}

		public System.Xml.XmlNode Xmlinfo
		{
			set
			{
				// Must be stored first, because the ID and HideIfFail setters called below write
				// into this element.
				this.xmlinfo = value;
				if(value != null)
				{
					if(value.Attributes["id"] != null)
					{
						this.ID = System.Convert.ToInt32(value.Attributes["id"].Value);
					}
					else
					{
						// With no id attribute, the ID setter adds one holding "-1", so loading
						// changes the element.
						this.ID = -1;
					}

                    if (xmlinfo.Attributes["hideifok"] != null)
                    {
                        // The field is set directly, so the element is left as it is; any value
                        // but "1" reads as false.
                        if (xmlinfo.Attributes["hideifok"].Value == "1")
                            this.hideifok = true;
                        else
                            this.hideifok = false;
                    }
                    else
                    {
                        this.hideifok = false;
                    }
                    if (xmlinfo.Attributes["hideiffail"] != null)
                    {
                        if (xmlinfo.Attributes["hideiffail"].Value == "1")
                            this.HideIfFail = true;
                        else
                            this.HideIfFail = false;
                    }
                    else
                    {
                        this.HideIfFail = false;
                    }

                    if (value.Attributes["image"] != null)
                    {
                        this.pagebackgroundimage = value.Attributes["image"].Value;
                    }
                    else
                    {
                        this.pagebackgroundimage = "";
                    }

                    if (value.Attributes["browse"] != null)
                    {
                        this.browsable = value.Attributes["browse"].Value == "1";
                    }
                    else
                    {
                        this.browsable = false;
                    }

					// Child elements become nodes in document order, and unrecognised names are
					// skipped. Existing child nodes are kept, so assigning a second element
					// appends to them.
					foreach(XmlNode node in value.ChildNodes)
					{
						if(node.Name == "textlabel")
						{
							LabelNode childnode = new LabelNode();
							childnode.Xmlinfo = node;
							this.Nodes.Add(childnode);
						}

                        if (node.Name == "temp")
                        {
                            TempShortcutNode childnode = new TempShortcutNode();
                            childnode.Xmlinfo = node;
                            this.Nodes.Add(childnode);
                        }

                        if (node.Name == "key")
                        {
                            KeypadButtonNode childnode = new KeypadButtonNode();
                            childnode.Xmlinfo = node;
                            this.Nodes.Add(childnode);
                        }

                        if (node.Name == "controlimg")
                        {
                            StatusImageNode childnode = new StatusImageNode();
                            childnode.Xmlinfo = node;
                            this.Nodes.Add(childnode);
                        }

                        if (node.Name == "guibutton")
                        {
                            GuiButtonNode childnode = new GuiButtonNode();
                            childnode.Xmlinfo = node;
                            this.Nodes.Add(childnode);
                        }

                        if (node.Name == "digin")
                        {
                            DiginButtonNode childnode = new DiginButtonNode();
                            childnode.Xmlinfo = node;
                            this.Nodes.Add(childnode);
                        }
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
				// A new attribute gets the value straight away. An existing one is parsed and
				// rewritten only when it differs, and a non-numeric id makes Convert.ToInt32 throw
				// FormatException.
				if(this.xmlinfo.Attributes["id"] == null)
				{
					this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("id"));
                    this.xmlinfo.Attributes["id"].Value = value.ToString();
				}
				if(System.Convert.ToInt32(this.xmlinfo.Attributes["id"].Value) != value)
					this.xmlinfo.Attributes["id"].Value = value.ToString();
			}
			get
			{
				return this.id;
			}
		 }
        public bool HideIfOK
        {
            set
            {
                this.hideifok = value;
                // True is stored as "1". False is stored by removing the attribute, so a later
                // load finds it missing and reads false.
                if (value == true)
                {
                    if (xmlinfo.Attributes["hideifok"] == null)
                        xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("hideifok"));
                    this.xmlinfo.Attributes["hideifok"].Value = "1";
                }
                else
                {
                    if (xmlinfo.Attributes["hideifok"] != null)
                        xmlinfo.Attributes.Remove(xmlinfo.Attributes["hideifok"]);
                }
            }
            get
            {
                return this.hideifok;
            }

        }
		public bool HideIfFail
		{
			set
			{
				this.hideiffail = value;
				// Mirrors HideIfOK: true is stored as "1", and false leaves no attribute at all,
				// which the Xmlinfo setter reads back as false.
				if(value == true)
				{
					if(xmlinfo.Attributes["hideiffail"] == null)
						xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("hideiffail"));
					this.xmlinfo.Attributes["hideiffail"].Value = "1";
				}
				else
				{
					if(xmlinfo.Attributes["hideiffail"] != null)
						xmlinfo.Attributes.Remove(xmlinfo.Attributes["hideiffail"]);
				}
			 }
			 get
			 {
				 return this.hideiffail;
			 }
		}
        public bool Browsable
        {
            set
            {
                this.browsable = value;
                // Unlike the hide flags, false is written as "0", so the browse attribute exists
                // after any set.
                if (this.xmlinfo.Attributes["browse"] == null)
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("browse"));
                if (value == true)
                    this.xmlinfo.Attributes["browse"].Value = "1";
                else
                    this.xmlinfo.Attributes["browse"].Value = "0";
            }
            get
            {
                return this.browsable;
            }

        }
        public string PageBackgroundImage
        {
            set
            {
                this.pagebackgroundimage = value;
                // An empty string is written as an empty attribute, which the Xmlinfo setter reads
                // back as an empty image path.
                if (this.xmlinfo.Attributes["image"] == null)
                    this.xmlinfo.Attributes.Append(this.xmlinfo.OwnerDocument.CreateAttribute("image"));
                this.xmlinfo.Attributes["image"].Value = value;
            }
            get
            {
                return this.pagebackgroundimage;
            }
        }
	}
}
