/*
 * A tree node for a T28 panel that mirrors the panel's settings, which are stored as attributes on
 * an XML element. Assigning Xmlinfo reads each attribute into a cached field and substitutes a
 * default when the attribute is absent. Each property setter updates its field and then writes the
 * value back to the same element, creating the attribute if it is missing. Xmlinfo must therefore
 * be given a non-null element before any setter runs, because every setter dereferences it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;

namespace T28ConfigSoft
{
	public class PanelNode : Node
	{
		/// <summary>
		/// The element that settings are both loaded from and saved to; the int and bool fields
		/// below are cached copies of its attributes.
		/// </summary>
		private XmlNode xmlinfo;
		private int baseadr;
		private int tempbaseadr;
		private int wakeupaddr;
		private int wakeuptype;
		private int normalbrightness;
		private int lowbrightness;
		private bool silentTouch;
		private int fadingspeed;
		private int screensaverdelay;
		private int dimdisplaytimeout;
		private int languageid;

		public PanelNode()
		{
			Text = "T28 Panel";
			// Image index 0 is used for both the normal and the selected state.
			SelectedImageIndex = ImageIndex = 0;
		}

		public XmlNode Xmlinfo
		{
			get { return xmlinfo; }
			set 
			{
				xmlinfo = value; 
				// Assigning null stores null but leaves every cached field holding the values from
				// the previous element.
				if (value != null)
				{
					// Convert.ToInt32 throws on non-numeric text and on values outside the int
					// range; a missing attribute gives -1 here, as it does for tempadr, wka and
					// wkt.
					if (value.Attributes["baseadr"] != null)
						baseadr = Convert.ToInt32(value.Attributes["baseadr"].Value);
					else
						baseadr = -1;
					if (value.Attributes["tempadr"] != null)
						tempbaseadr = Convert.ToInt32(value.Attributes["tempadr"].Value);
					else
						tempbaseadr = -1;
					// Missing attributes from here on fall back to the fixed defaults shown: 60,
					// 22, 7, 30, 10 and 0.
					if (value.Attributes["to"] != null)
						dimdisplaytimeout = Convert.ToInt32(value.Attributes["to"].Value);
					else
						dimdisplaytimeout = 60;
					if (value.Attributes["wka"] != null)
						wakeupaddr = Convert.ToInt32(value.Attributes["wka"].Value);
					else
						wakeupaddr = -1;
					if (value.Attributes["wkt"] != null)
						wakeuptype = Convert.ToInt32(value.Attributes["wkt"].Value);
					else
						wakeuptype = -1;
					if (value.Attributes["silent"] != null)
						silentTouch = (value.Attributes["silent"].Value != "0");
					else
						silentTouch = false;
					if (value.Attributes["nbr"] != null)
						normalbrightness = Convert.ToInt32(value.Attributes["nbr"].Value);
					else
						normalbrightness = 22;
					if (value.Attributes["lbr"] != null)
						lowbrightness = Convert.ToInt32(value.Attributes["lbr"].Value);
					else
						lowbrightness = 7;
					if (value.Attributes["ssd"] != null)
						screensaverdelay = Convert.ToInt32(value.Attributes["ssd"].Value);
					else
						screensaverdelay = 30;
					if (value.Attributes["fs"] != null)
						fadingspeed = Convert.ToInt32(value.Attributes["fs"].Value);
					else
						fadingspeed = 10;
					if (value.Attributes["lan"] != null)
						languageid = Convert.ToInt32(value.Attributes["lan"].Value);
					else
						languageid = 0;
				}
			}
		}

		public int Baseadr
		{
			get { return baseadr; }
			set 
			{
				baseadr = value; 
				// Throws if Xmlinfo was never set. The attribute is created through the element's
				// OwnerDocument so that the appended node belongs to the same document. The value
				// is then written as decimal text, for example 4096 becomes "4096". The setters
				// below all follow this pattern.
				if (xmlinfo.Attributes["baseadr"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("baseadr"));
				xmlinfo.Attributes["baseadr"].Value = value.ToString();
			}
		}

		public int TempBaseadr
		{
			get { return tempbaseadr; }
			set 
			{
				tempbaseadr = value; 
				if (xmlinfo.Attributes["tempadr"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("tempadr"));
				xmlinfo.Attributes["tempadr"].Value = value.ToString(); 
			}
		}

		public int Wakeupaddr
		{
			get { return wakeupaddr; }
			set 
			{
				wakeupaddr = value;
				if (xmlinfo.Attributes["wka"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("wka"));
				xmlinfo.Attributes["wka"].Value = value.ToString();
			}
		}
		public int Wakeuptype
		{
			get { return wakeuptype; }
			set 
			{
				wakeuptype = value;
				if (xmlinfo.Attributes["wkt"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("wkt"));
				xmlinfo.Attributes["wkt"].Value = value.ToString();
			}
		}

		public int Normalbrightness
		{
			get { return normalbrightness; }
			set 
			{ 
				normalbrightness = value;
				if (xmlinfo.Attributes["nbr"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("nbr"));
				xmlinfo.Attributes["nbr"].Value = value.ToString();
			}
		}

		public int Lowbrightness
		{
			get { return lowbrightness; }
			set 
			{
				lowbrightness = value;
				if (xmlinfo.Attributes["lbr"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("lbr"));
				xmlinfo.Attributes["lbr"].Value = value.ToString();
			}
		}

		public bool SilentTouch
		{
			get { return silentTouch; }
			set
			{ 
				silentTouch = value;
				if (xmlinfo.Attributes["silent"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("silent"));
				// Writes "1" or "0", which the Xmlinfo reader maps back to true or false.
				if (value)
					xmlinfo.Attributes["silent"].Value = "1";
				else
					xmlinfo.Attributes["silent"].Value = "0";
			}
		}
			
		public int Fadingspeed
		{
			get { return fadingspeed; }
			set
			{
				fadingspeed = value;
				if (xmlinfo.Attributes["fs"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("fs"));
				xmlinfo.Attributes["fs"].Value = value.ToString();
			}
		}

		public int Screensaverdelay
		{
			get { return screensaverdelay; }
			// Values are written back unchecked, so a negative delay is stored as text such as
			// "-5".
			set { 
				screensaverdelay = value; 
				if (xmlinfo.Attributes["ssd"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("ssd"));
				xmlinfo.Attributes["ssd"].Value = value.ToString();}
		}

		public int Dimdisplaytimeout
		{
			get { return dimdisplaytimeout; }
			set { 
				dimdisplaytimeout = value;
				if (xmlinfo.Attributes["to"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("to"));
				xmlinfo.Attributes["to"].Value = value.ToString();}
		}

		public int Languageid
		{
			get { return languageid;  }
			set
			{
				// The cached field is updated before the XML, so if xmlinfo is null the field
				// already holds the new value when the exception is thrown.
				languageid = value; 
				if (xmlinfo.Attributes["lan"] == null)
					xmlinfo.Attributes.Append(xmlinfo.OwnerDocument.CreateAttribute("lan"));
				xmlinfo.Attributes["lan"].Value = value.ToString();
			}
		}
	}
}
