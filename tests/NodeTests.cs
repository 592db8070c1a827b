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
            node.Xmlinfo = Element("<guibutton h=\"40\" />");
            Assert.Equal("Gui button", node.Text);
            Assert.Null(node.Xmlinfo.Attributes["id"]);
            Assert.Equal(20, node.TextYpos);

            node.ID = (int)T28Defines.GUI_BUTTON_INDEX.B_TEMP_PAGE;
            Assert.Equal("Temp. Page", node.Text);
            Assert.Equal((int)ResourceTreeViewImages.TEMPSHORTCUT, node.ImageIndex);
            Assert.Equal("11", node.Xmlinfo.Attributes["id"].Value);

            node.ID = -1;
            Assert.Equal("11", node.Xmlinfo.Attributes["id"].Value);
            Assert.Equal((int)ResourceTreeViewImages.BUTTON, node.ImageIndex);

            node.TextYpos = 12;
            node.Xmlinfo = node.Xmlinfo;
            Assert.Equal(12, node.TextYpos);
        }

        [Fact]
        public void LabelCaptionFollowsIdAndColourIsReadAsHexOrDecimal()
        {
            LabelNode label = new LabelNode();
            label.Xmlinfo = Element("<textlabel txt=\"Hi\" tc=\"0x00FF8000\" />");
            Assert.Equal("[Hi]", label.Text);
            Assert.Equal("-1", label.Xmlinfo.Attributes["id"].Value);
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), label.TextColor);
            label.Textinfo = "Yo";
            Assert.Equal("[Yo]", label.Text);

            label.TextColor = Color.FromArgb(128, 255, 0, 0);
            Assert.Equal("16711680", label.Xmlinfo.Attributes["tc"].Value);

            LabelNode fixedlabel = new LabelNode();
            fixedlabel.Xmlinfo = Element("<textlabel id=\"4\" txt=\"Hi\" tc=\"16744448\" />");
            Assert.Equal("Clean Timer", fixedlabel.Text);
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), fixedlabel.TextColor);
            fixedlabel.Textinfo = "Yo";
            Assert.Equal("Clean Timer", fixedlabel.Text);
            Assert.Equal("Yo", fixedlabel.Xmlinfo.Attributes["txt"].Value);
        }

        [Fact]
        public void KeyAndDigitalInputCaptionsFollowTheirTexts()
        {
            KeypadButtonNode key = new KeypadButtonNode();
            key.Xmlinfo = Element("<key code=\"0x41\" />");
            Assert.Equal("Key  [Code: 0x41 ]", key.Text);
            Assert.Null(key.Xmlinfo.Attributes["id"]);
            key.Textinfo = null;
            Assert.Null(key.Xmlinfo.Attributes["txt"]);
            key.Textinfo = "A";
            Assert.Equal("A", key.Xmlinfo.Attributes["txt"].Value);
            Assert.Equal("Key A [Code: 0x41 ]", key.Text);

            DiginButtonNode digin = new DiginButtonNode();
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
            page.Xmlinfo = Element("<keypadpage hideifok=\"0\" hideiffail=\"0\" />");
            Assert.False(page.HideIfOK);
            Assert.Equal("0", page.Xmlinfo.Attributes["hideifok"].Value);
            Assert.Null(page.Xmlinfo.Attributes["hideiffail"]);
            Assert.Equal("-1", page.Xmlinfo.Attributes["id"].Value);

            page.HideIfOK = true;
            Assert.Equal("1", page.Xmlinfo.Attributes["hideifok"].Value);
            page.HideIfOK = false;
            Assert.Null(page.Xmlinfo.Attributes["hideifok"]);
        }

        [Fact]
        public void CleaningPageForcesIdThree()
        {
            CleaningPageNode page = new CleaningPageNode();
            page.Xmlinfo = Element("<cleaningpage id=\"7\" />");
            Assert.Equal(3, page.ID);
            Assert.Equal("3", page.Xmlinfo.Attributes["id"].Value);
        }

        [Fact]
        public void PanelFallsBackToDefaultsAndWritesSettingsBack()
        {
            PanelNode panel = new PanelNode();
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

            panel.TempBaseadr = 4;
            panel.Fadingspeed = 5;
            Assert.Equal("4", panel.Xmlinfo.Attributes["tempadr"].Value);
            Assert.Equal("5", panel.Xmlinfo.Attributes["fs"].Value);
        }

        [Fact]
        public void TempzoneConvertsSetpointsToAndFromBusValues()
        {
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
