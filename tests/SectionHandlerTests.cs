/*
 * Feeds configuration XML straight to the two section handlers with a null parent and context, and
 * checks the lookups by flow ID that the stub gateway relies on.
 */
using System;
using System.Xml;
using ObnoRen.CompuFlow.Gateway.SectionHandlers;
using Xunit;

public class SectionHandlerTests
{
    /// <summary>
    /// Returns the root element, which is the node a section handler's Create receives.
    /// </summary>
    static XmlNode Section(string xml)
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml(xml);
        return document.DocumentElement;
    }

    [Fact]
    public void InputParametersGivesEachFlowItsOwnSet()
    {
        // Each parameterSet becomes one set keyed by its flowID and holding its add entries.
        ParametersContainer sets = (ParametersContainer)new InputParametersSectionHandler().Create(null, null, Section(
            "<InputParameters><parameterSet flowID='A'><add key='k' value='1'/></parameterSet>" +
            "<parameterSet flowID='B'><add key='k' value='2'/><add key='m' value='3'/></parameterSet></InputParameters>"));
        Assert.Equal("1", sets["A"]["k"]);
        // Keys come back in document order.
        Assert.Equal(new[] { "k", "m" }, sets["B"].AllKeys);
        Assert.Equal("2", sets["B"]["k"]);
        // A missing flow gives null, which the stub gateway turns into a SOAP fault.
        Assert.Null(sets["C"]);
    }

    [Fact]
    public void ResponseInBrowserFindsListedFlowsOnly()
    {
        ResponseInBrowserCollection items = (ResponseInBrowserCollection)new ResponseInBrowserSectionHandler().Create(null, null, Section(
            "<ResponseInBrowser><add flowID='A'/></ResponseInBrowser>"));
        Assert.Equal("A", items["A"].FlowID);
        Assert.Null(items["B"]);
        Assert.Throws<ArgumentNullException>(() => new ResponseInBrowserCollection(null));
    }
}
