/*
 * Runs PublishSiteHtml against the stub engine, which collects its status items, and checks the
 * single item it reports for a retrieval directory with and without Site.html.
 */
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using ObnoRen.CompuFlow.Common.Status;
using ObnoRen.CompuFlow.Engine;
using ObnoRen.CompuFlow.Publisher.TestPublisher;
using Xunit;

public class PublishSiteHtmlTests
{
    static StatusProgressItem Publish(string retrievalOutputDirectory)
    {
        ExecutionEngine engine = new ExecutionEngine();
        // Only the retrieval output directory is given. The first test still expects the copy
        // under the system temp path, although the temp directory argument is null.
        new PublishSiteHtml().Publish(new NameValueCollection(), new Hashtable(), null, null, null, retrievalOutputDirectory, null, engine);
        return Assert.Single(engine.Items);
    }

    [Fact]
    public void CopiesSiteHtmlToTheTempFolder()
    {
        string retrieved = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(retrieved, "Site.html"), "<p>retrieved</p>");
        StatusProgressItem item = Publish(retrieved);
        string copy = Path.Combine(Path.GetTempPath(), "Site.html");
        Assert.Equal("Copying to " + copy, item.Description);
        Assert.Equal("OK", item.Status);
        Assert.Equal("<p>retrieved</p>", File.ReadAllText(copy));
    }

    [Fact]
    public void ReportsErrorWithoutSiteHtml()
    {
        // A missing file still has to yield exactly one item.
        Assert.Equal("Error", Publish(Directory.CreateTempSubdirectory().FullName).Status);
    }
}
