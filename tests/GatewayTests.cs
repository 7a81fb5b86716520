/*
 * Calls both operations on the stub gateway in-process; configured flows succeed and unlisted ones
 * come back as SOAP faults.
 */
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using CompuFlowGateway.TestApplication.CFGateway;
using Xunit;

public class GatewayTests
{
    static readonly ExecuteFlowWebServiceSoap Gateway = Start();

    static ExecuteFlowWebServiceSoap Start()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = "http://" + free.LocalEndpoint + "/";
        free.Stop();
        // Not awaited: Listen starts the listener before it returns, and its loop keeps serving in
        // the background.
        CompuFlowGateway.Program.Listen(url);
        return new ChannelFactory<ExecuteFlowWebServiceSoap>(new BasicHttpBinding(), new EndpointAddress(url)).CreateChannel();
    }

    [Fact]
    public void RunsConfiguredFlows()
    {
        byte[] result = Gateway.ExecuteFlowWithReturn(new ExecuteFlowWithReturnRequest("Site")).ExecuteFlowWithReturnResult;
        // The stub joins the Site parameter set as key=value lines separated by newlines, in
        // configured order.
        Assert.Equal("url=http://localhost/\npages=10", Encoding.UTF8.GetString(result));
        Assert.NotNull(Gateway.ExecuteFlow(new ExecuteFlowRequest("Report")));
    }

    [Fact]
    public void RefusesAnUnknownFlow()
    {
        // The stub puts the flow ID in the fault string, which becomes this message.
        FaultException fault = Assert.Throws<FaultException>(() => Gateway.ExecuteFlow(new ExecuteFlowRequest("Unknown")));
        Assert.Contains("Unknown", fault.Message);
    }
}
