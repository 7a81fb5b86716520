// Stand-in for the CompuFlow engine: the members of its plug-in API that publishers use.
using System.Collections;
using System.Collections.Specialized;
using ObnoRen.CompuFlow.Common;
using ObnoRen.CompuFlow.Common.Status;

namespace ObnoRen.CompuFlow.Publisher.Interfaces
{
    public interface IPublisher
    {
        void Publish(NameValueCollection inputParameters, Hashtable applicationCache, string tempDirectory, string configDirectory, string dataDirectory, string retrivalOutputDirectory, string generatorOutputDirectory, IExecutionEngine pIExecutionEngine);
    }
}

namespace ObnoRen.CompuFlow.Common
{
    public interface IExecutionEngine
    {
        void AddStatusInformation(StatusProgressItem item);
    }
}

namespace ObnoRen.CompuFlow.Common.Status
{
    public class StatusProgressItem
    {
        public string Description { get; set; }
        public string Status { get; set; }
    }
}
