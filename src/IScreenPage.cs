/*
 * Declares two contracts: screen pages expose an XmlNode, ID, background image string and
 * browsable flag; the other only the XmlNode.
 */
using System;
using System.Xml;
namespace T28ConfigSoft{
    public interface IScreenPage
    {
        XmlNode Xmlinfo {get; set;}
        int ID{get; set;}
        String PageBackgroundImage { get; set; }
        Boolean Browsable { get; set; }
    }

    internal interface IXmlDataNode
    {
        XmlNode Xmlinfo
        {
            get;
            set;
        }
    }
}
