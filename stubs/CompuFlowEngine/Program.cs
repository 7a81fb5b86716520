// Stand-in for the CompuFlow engine: loads a publisher from its assembly and runs it as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using ObnoRen.CompuFlow.Common;
using ObnoRen.CompuFlow.Common.Status;
using ObnoRen.CompuFlow.Publisher.Interfaces;

namespace ObnoRen.CompuFlow.Engine
{
    public class ExecutionEngine : IExecutionEngine
    {
        public readonly List<StatusProgressItem> Items = new List<StatusProgressItem>();

        public void AddStatusInformation(StatusProgressItem item)
        {
            Items.Add(item);
        }

        static int Main(string[] args)
        {
            Type type = args.Length == 3 && File.Exists(args[0]) ? Assembly.LoadFrom(args[0]).GetType(args[1]) : null;
            if (type == null)
            {
                Console.Error.WriteLine("Usage: CompuFlowEngine <publisher assembly> <publisher type> <retrieval output directory>");
                return 1;
            }
            ExecutionEngine engine = new ExecutionEngine();
            string temp = Path.GetTempPath();
            ((IPublisher)Activator.CreateInstance(type)).Publish(new NameValueCollection(), new Hashtable(), temp, temp, temp, args[2], temp, engine);
            foreach (StatusProgressItem item in engine.Items)
            {
                Console.WriteLine(item.Description + ": " + item.Status);
            }
            return 0;
        }
    }
}
