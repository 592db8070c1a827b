/*
 * Checks, one node class at a time, how assigning Xmlinfo reads an XML element into properties and
 * how each property setter writes back into that element. Every test builds a detached element
 * with Element, assigns it, then asserts captions, icon indices and attribute values. Round trips
 * are proven by assigning Xmlinfo to itself, which re-reads the element, so a value survives only
 * if its setter stored it as an attribute. Defaults for missing attributes, and attributes written
 * during load such as id "-1", are checked alongside.
 */
using System.Drawing;
using System.Xml;
using Xunit;

namespace T28ConfigSoft.Tests
{
    /// <summary>
    /// The rules by which the node classes load their element and write back into it.
    /// </summary>
    public class NodeTests
    {
        /// <summary>
        /// Parses the markup into a fresh document and returns its root, so each node gets an
        /// element with an owner document and nothing is shared between tests.
        /// </summary>
        private static XmlNode Element(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement;
        }

        [Fact]
        public void GuiButtonIdGivesCaptionAndOnlyNonNegativeIdsReachTheElement()
        {
            GuiButtonNode node = new GuiButtonNode();
            // The element has no id, so the caption is the generic "Gui button" and no id
            // attribute is added on load; the expected TextYpos of 20 is half of h="40".
            node.Xmlinfo = Element("<guibutton h=\"40\" />");
            Assert.Equal("Gui button", node.Text);
            Assert.Null(node.Xmlinfo.Attributes["id"]);
            Assert.Equal(20, node.TextYpos);

            // B_TEMP_PAGE is the twelfth enum member, value 11, so the caption becomes "Temp.
            // Page", the icon switches to TEMPSHORTCUT (1) and the element gets id "11".
            node.ID = (int)T28Defines.GUI_BUTTON_INDEX.B_TEMP_PAGE;
            Assert.Equal("Temp. Page", node.Text);
            Assert.Equal((int)ResourceTreeViewImages.TEMPSHORTCUT, node.ImageIndex);
            Assert.Equal("11", node.Xmlinfo.Attributes["id"].Value);

            // A negative id changes the node but not the element: the attribute keeps "11" while
            // the icon falls back to BUTTON (10).
            node.ID = -1;
            Assert.Equal("11", node.Xmlinfo.Attributes["id"].Value);
            Assert.Equal((int)ResourceTreeViewImages.BUTTON, node.ImageIndex);

            // Reassigning the same element re-reads it, so 12 survives only because the TextYpos
            // setter wrote it into the element.
            node.TextYpos = 12;
            node.Xmlinfo = node.Xmlinfo;
            Assert.Equal(12, node.TextYpos);
        }

        [Fact]
        public void LabelCaptionFollowsIdAndColourIsReadAsHexOrDecimal()
        {
            LabelNode label = new LabelNode();
            // Loading a label without id writes id "-1" and brackets the text in the caption. The
            // colour 0x00FF8000 is read as hex, red FF, green 80, blue 00, and the expected alpha
            // is 255 even though the top byte is 00.
            label.Xmlinfo = Element("<textlabel txt=\"Hi\" tc=\"0x00FF8000\" />");
            Assert.Equal("[Hi]", label.Text);
            Assert.Equal("-1", label.Xmlinfo.Attributes["id"].Value);
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), label.TextColor);
            // Changing the text rebuilds the bracketed caption.
            label.Textinfo = "Yo";
            Assert.Equal("[Yo]", label.Text);

            // The colour is written as a decimal RGB value without alpha: red 0xFF0000 is
            // 16711680, and the alpha of 128 is dropped.
            label.TextColor = Color.FromArgb(128, 255, 0, 0);
            Assert.Equal("16711680", label.Xmlinfo.Attributes["tc"].Value);

            LabelNode fixedlabel = new LabelNode();
            // Id 4 gives the fixed caption "Clean Timer" instead of the text; the decimal 16744448
            // is 0xFF8000, the same orange as the hex form above.
            fixedlabel.Xmlinfo = Element("<textlabel id=\"4\" txt=\"Hi\" tc=\"16744448\" />");
            Assert.Equal("Clean Timer", fixedlabel.Text);
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), fixedlabel.TextColor);
            // With a fixed caption the text still reaches the txt attribute while the caption
            // stays as it was.
            fixedlabel.Textinfo = "Yo";
            Assert.Equal("Clean Timer", fixedlabel.Text);
            Assert.Equal("Yo", fixedlabel.Xmlinfo.Attributes["txt"].Value);
        }

        [Fact]
        public void KeyAndDigitalInputCaptionsFollowTheirTexts()
        {
            KeypadButtonNode key = new KeypadButtonNode();
            // A key without text shows two spaces between "Key" and the code bracket, and no id
            // attribute is added on load.
            key.Xmlinfo = Element("<key code=\"0x41\" />");
            Assert.Equal("Key  [Code: 0x41 ]", key.Text);
            Assert.Null(key.Xmlinfo.Attributes["id"]);
            // A null text leaves no txt attribute rather than writing an empty one.
            key.Textinfo = null;
            Assert.Null(key.Xmlinfo.Attributes["txt"]);
            // The text then goes into both the txt attribute and the caption, between "Key" and
            // the code.
            key.Textinfo = "A";
            Assert.Equal("A", key.Xmlinfo.Attributes["txt"].Value);
            Assert.Equal("Key A [Code: 0x41 ]", key.Text);

            DiginButtonNode digin = new DiginButtonNode();
            // A digital input's caption joins its address and its short off text and follows both
            // setters, while Addr also rewrites adr.
            digin.Xmlinfo = Element("<digin adr=\"3\" txtsoff=\"Start\" />");
            Assert.Equal("Button 3 : Start", digin.Text);
            digin.TextShortOff = "Stop";
            digin.Addr = 5;
            Assert.Equal("Button 5 : Stop", digin.Text);
            Assert.Equal("5", digin.Xmlinfo.Attributes["adr"].Value);
        }

        [Fact]
        public void KeypadPageHideFlagsAreStoredOnlyAsOne()
        {
            KeypadPageNode page = new KeypadPageNode();
            // Both flags read false from "0", and the page writes id "-1" on load since the
            // element has none.
            page.Xmlinfo = Element("<keypadpage hideifok=\"0\" hideiffail=\"0\" />");
            Assert.False(page.HideIfOK);
            Assert.Equal("0", page.Xmlinfo.Attributes["hideifok"].Value);
            Assert.Null(page.Xmlinfo.Attributes["hideiffail"]);
            Assert.Equal("-1", page.Xmlinfo.Attributes["id"].Value);

            // True is written as "1", and false removes the attribute rather than writing "0".
            page.HideIfOK = true;
            Assert.Equal("1", page.Xmlinfo.Attributes["hideifok"].Value);
            page.HideIfOK = false;
            Assert.Null(page.Xmlinfo.Attributes["hideifok"]);
        }

        [Fact]
        public void CleaningPageForcesIdThree()
        {
            CleaningPageNode page = new CleaningPageNode();
            // The element's own id is overridden: both the property and the attribute read 3 after
            // load, whatever id the element held.
            page.Xmlinfo = Element("<cleaningpage id=\"7\" />");
            Assert.Equal(3, page.ID);
            Assert.Equal("3", page.Xmlinfo.Attributes["id"].Value);
        }

        [Fact]
        public void PanelFallsBackToDefaultsAndWritesSettingsBack()
        {
            PanelNode panel = new PanelNode();
            // Only fs is present, so every other setting takes its default: -1 for the addresses
            // and wakeup type, 60, 22, 7 and 30 for the display timings and brightness, 0 for the
            // language and false for silent touch.
            panel.Xmlinfo = Element("<panel fs=\"3\" />");
            Assert.Equal(3, panel.Fadingspeed);
            Assert.Equal(-1, panel.Baseadr);
            Assert.Equal(-1, panel.TempBaseadr);
            Assert.Equal(-1, panel.Wakeupaddr);
            Assert.Equal(-1, panel.Wakeuptype);
            Assert.Equal(60, panel.Dimdisplaytimeout);
            Assert.Equal(22, panel.Normalbrightness);
            Assert.Equal(7, panel.Lowbrightness);
            Assert.Equal(30, panel.Screensaverdelay);
            Assert.Equal(0, panel.Languageid);
            Assert.False(panel.SilentTouch);

            // Setters write straight into the element; TempBaseadr is stored under the attribute
            // name tempadr.
            panel.TempBaseadr = 4;
            panel.Fadingspeed = 5;
            Assert.Equal("4", panel.Xmlinfo.Attributes["tempadr"].Value);
            Assert.Equal("5", panel.Xmlinfo.Attributes["fs"].Value);

            panel.Baseadr = 1;
            panel.Wakeupaddr = 2;
            panel.Wakeuptype = 3;
            panel.Normalbrightness = 20;
            panel.Lowbrightness = 6;
            panel.SilentTouch = true;
            panel.Screensaverdelay = 40;
            panel.Dimdisplaytimeout = 50;
            panel.Languageid = 2;
            // Re-reading the element must return every value set above, so each setter has to
            // create its attribute, including ones the element lacked at first.
            panel.Xmlinfo = panel.Xmlinfo;
            Assert.Equal(new object[] { 1, 2, 3, 20, 6, true, 40, 50, 2 },
                new object[] { panel.Baseadr, panel.Wakeupaddr, panel.Wakeuptype, panel.Normalbrightness,
                    panel.Lowbrightness, panel.SilentTouch, panel.Screensaverdelay, panel.Dimdisplaytimeout,
                    panel.Languageid });
        }

        [Fact]
        public void PagesStoreABackgroundImageTheElementLacks()
        {
            // All five page kinds load the same bare element, so the image rule is checked for
            // each of them.
            IScreenPage[] pages = { new NormalPageNode(), new KeypadPageNode(), new CleaningPageNode(),
                new ScreenSaverPageNode(), new TemperaturePageNode() };
            foreach (IScreenPage page in pages)
            {
                page.Xmlinfo = Element("<page />");
                // A missing image attribute reads as an empty string, and the setter then creates
                // the attribute.
                Assert.Equal("", page.PageBackgroundImage);
                page.PageBackgroundImage = "bg.png";
                Assert.Equal("bg.png", page.Xmlinfo.Attributes["image"].Value);
            }
        }

        [Fact]
        public void ElementSettersCreateTheAttributesTheElementLacks()
        {
            // Both colours are opaque because the label test shows alpha is not stored, so a
            // translucent colour would not come back equal.
            Color orange = Color.FromArgb(255, 255, 128, 0);
            Color blue = Color.FromArgb(255, 0, 0, 255);

            // The element lacks every attribute set below, so each setter must add its own;
            // reassigning Xmlinfo then reads them all back for one combined comparison.
            DiginButtonNode digin = new DiginButtonNode();
            digin.Xmlinfo = Element("<digin adr=\"3\" />");
            digin.TextShortOff = "a";
            digin.TextShortOn = "b";
            digin.TextLongOff = "c";
            digin.TextLongOn = "d";
            digin.XPos = 1;
            digin.YPos = 2;
            digin.Width = 3;
            digin.Height = 4;
            digin.TextColorOff = orange;
            digin.TextColorOn = blue;
            digin.Xmlinfo = digin.Xmlinfo;
            Assert.Equal(new object[] { "a", "b", "c", "d", 1, 2, 3, 4, orange, blue },
                new object[] { digin.TextShortOff, digin.TextShortOn, digin.TextLongOff, digin.TextLongOn,
                    digin.XPos, digin.YPos, digin.Width, digin.Height, digin.TextColorOff, digin.TextColorOn });

            LabelNode label = new LabelNode();
            label.Xmlinfo = Element("<textlabel />");
            label.XPos = 1;
            label.YPos = 2;
            label.Width = 3;
            label.Height = 4;
            label.Fontsize = 5;
            label.TextColor = orange;
            label.Textalign = "l";
            label.Xmlinfo = label.Xmlinfo;
            Assert.Equal(new object[] { 1, 2, 3, 4, 5, orange, "l" },
                new object[] { label.XPos, label.YPos, label.Width, label.Height, label.Fontsize, label.TextColor,
                    label.Textalign });

            StatusImageNode image = new StatusImageNode();
            image.Xmlinfo = Element("<controlimg />");
            image.XPos = 1;
            image.YPos = 2;
            image.Width = 3;
            image.Height = 4;
            image.Xmlinfo = image.Xmlinfo;
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { image.XPos, image.YPos, image.Width, image.Height });

            // The temperature shortcut carries the most settings, text positions, alignments and
            // symbol position, each checked by the same round trip.
            TempShortcutNode temp = new TempShortcutNode();
            temp.Xmlinfo = Element("<temp />");
            temp.XPos = 1;
            temp.YPos = 2;
            temp.Width = 3;
            temp.Height = 4;
            temp.TempTextYpos = 5;
            temp.SetpointTextYpos = 6;
            temp.TempTextXpos = 7;
            temp.TempTextalign = "l";
            temp.SetpTextalign = "r";
            temp.SymbolXpos = 8;
            temp.SymbolYpos = 9;
            temp.Xmlinfo = temp.Xmlinfo;
            Assert.Equal(new object[] { 1, 2, 3, 4, 5, 6, 7, "l", "r", 8, 9 },
                new object[] { temp.XPos, temp.YPos, temp.Width, temp.Height, temp.TempTextYpos,
                    temp.SetpointTextYpos, temp.TempTextXpos, temp.TempTextalign, temp.SetpTextalign,
                    temp.SymbolXpos, temp.SymbolYpos });

            GuiButtonNode button = new GuiButtonNode();
            button.Xmlinfo = Element("<guibutton />");
            button.XPos = 1;
            button.YPos = 2;
            button.Width = 3;
            button.Height = 4;
            button.Xmlinfo = button.Xmlinfo;
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { button.XPos, button.YPos, button.Width, button.Height });

            KeypadButtonNode key = new KeypadButtonNode();
            key.Xmlinfo = Element("<key />");
            key.XPos = 1;
            key.YPos = 2;
            key.Width = 3;
            key.Height = 4;
            key.Fontsize = 5;
            key.TextColor = orange;
            key.Xmlinfo = key.Xmlinfo;
            Assert.Equal(new object[] { 1, 2, 3, 4, 5, orange },
                new object[] { key.XPos, key.YPos, key.Width, key.Height, key.Fontsize, key.TextColor });
        }

        [Fact]
        public void TempzoneConvertsSetpointsToAndFromBusValues()
        {
            // A new zone starts with bus setpoints 80 and 110. The asserted pairs fit half a
            // degree per bus step, 103 giving 21.5 and 104 giving 22, and the bus value reads back
            // unchanged after the conversion.
            Tempzone zone = new Tempzone("Living", 1);
            Assert.Equal(80, zone.Busminsetp);
            Assert.Equal(110, zone.Busmaxsetp);
            zone.Busminsetp = 103;
            zone.Busmaxsetp = 104;
            Assert.Equal(21.5m, zone.minsetpoint);
            Assert.Equal(22m, zone.maxsetpoint);
            Assert.Equal(103, zone.Busminsetp);
        }
    }
}
