/*
 * Wraps one page element of an XML document as a tree node and writes property edits straight back
 * into that element. Assigning Xmlinfo stores the element, forces the page id to 3, caches the
 * image and browse attributes, and adds one child node per recognised child element. The ID,
 * Browsable and PageBackgroundImage setters update both the cached field and the element, so
 * Xmlinfo must already hold a non-null element; the getters return only the cached fields.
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
	/// Summary description for CleaningPageNode.
	/// </summary>
	public class CleaningPageNode : Crownwood.DotNetMagic.Controls.Node, IScreenPage
	{
		/// <summary>
		/// Element that every setter writes into; it is null until Xmlinfo is assigned, and the
		/// setters use it without a null check.
		/// </summary>
		private System.Xml.XmlNode xmlinfo;
        private int id;
        private bool browsable;
        private string pagebackgroundimage;

		public CleaningPageNode():base()
		{
			this.Text = "Cleaning Page";
			// Both indices are the same, so the icon does not change when the node is selected.
			this.SelectedImageIndex = this.ImageIndex = 3;
		}

		public System.Xml.XmlNode Xmlinfo
		{
			set
			{
				// Stored before ID is set below, because the ID setter writes its attribute into
				// this element.
				this.xmlinfo = value;
				if(value != null)
				{
					
                    // Whatever id the element carries, this page gets 3, and the ID setter
                    // rewrites or adds the id attribute to match.
                    this.ID = 3;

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
                        // Only the exact string "1" counts as true; "0", "true" or any other text
                        // reads as false.
                        this.browsable = value.Attributes["browse"].Value == "1";
                    }
                    else
                    {
                        this.browsable = false;
                    }

					// Children become nodes in document order, and elements with any other name
					// are skipped. Nodes is not cleared first, so assigning a second element adds
					// its children after the existing ones.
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
				if(this.xmlinfo.Attributes["id"] == null)
				{
					// A missing attribute is created and given the value at once, so the
					// comparison below finds them equal. Convert.ToInt32 throws FormatException if
					// an existing id is not a number.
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
        public bool Browsable
        {
            set
            {
                this.browsable = value;
                // After any set the attribute exists: true is written as "1" and false as "0".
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
                // Creates the image attribute on first use. An empty string is written as an empty
                // attribute, which reads back as an empty path on the next load.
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
