/*
 * Calls the gateway's SOAP service at the given URL over a basic HTTP binding and runs one
 * operation on one flow ID. It prints a completion line or the returned bytes as UTF-8 text and
 * exits 0. Bad arguments or a SOAP fault exit 1, and other exceptions are not caught.
 */
using System;
using System.ServiceModel;
using System.Text;
using CompuFlowGateway.TestApplication.CFGateway;

namespace CompuFlowGateway.TestApplication
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 3 || (args[1] != "ExecuteFlow" && args[1] != "ExecuteFlowWithReturn"))
            {
                Console.Error.WriteLine("Usage: TestApplication <gateway url> ExecuteFlow|ExecuteFlowWithReturn <flowID>");
                return 1;
            }
            // The binding and address come from code and the first argument, not from client
            // configuration.
            ExecuteFlowWebServiceSoap gateway = new ChannelFactory<ExecuteFlowWebServiceSoap>(new BasicHttpBinding(), new EndpointAddress(args[0])).CreateChannel();
            try
            {
                if (args[1] == "ExecuteFlow")
                {
                    gateway.ExecuteFlow(new ExecuteFlowRequest(args[2]));
                    Console.WriteLine("ExecuteFlow " + args[2] + " completed.");
                }
                else
                {
                    Console.WriteLine(Encoding.UTF8.GetString(gateway.ExecuteFlowWithReturn(new ExecuteFlowWithReturnRequest(args[2])).ExecuteFlowWithReturnResult));
                }
                return 0;
            }
            catch (FaultException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
