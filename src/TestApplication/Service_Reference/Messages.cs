/*
 * Message contracts for the gateway's two operations. Because each is wrapped, its body is one
 * element, named by WrapperName in the ExecuteFlow namespace, with the members as children. A
 * request therefore travels as an ExecuteFlow or ExecuteFlowWithReturn element with a flowID
 * child, and the stub gateway looks that child up by this namespace. ExecuteFlowResponse has no
 * members, so its reply is an empty wrapper.
 */
namespace CompuFlowGateway.TestApplication.CFGateway {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteFlow", WrapperNamespace="http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow", IsWrapped=true)]
    public partial class ExecuteFlowRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow", Order=0)]
        public string flowID;
        
        public ExecuteFlowRequest(string flowID) {
            this.flowID = flowID;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteFlowResponse", WrapperNamespace="http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow", IsWrapped=true)]
    public partial class ExecuteFlowResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteFlowWithReturn", WrapperNamespace="http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow", IsWrapped=true)]
    public partial class ExecuteFlowWithReturnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow", Order=0)]
        public string flowID;
        
        public ExecuteFlowWithReturnRequest(string flowID) {
            this.flowID = flowID;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteFlowWithReturnResponse", WrapperNamespace="http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow", IsWrapped=true)]
    public partial class ExecuteFlowWithReturnResponse {
        
        /// <summary>
        /// Carried as base64 text inside the wrapper, which the serializer decodes back to bytes.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow", Order=0)]
        public byte[] ExecuteFlowWithReturnResult;
    }
}
