using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
namespace iTunesFastForward.Amazon {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MultiOperationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.MultiOperation MultiOperation;
        
        public MultiOperationRequest() {
        }
        
        public MultiOperationRequest(iTunesFastForward.Amazon.MultiOperation MultiOperation) {
            this.MultiOperation = MultiOperation;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MultiOperationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.MultiOperationResponse MultiOperationResponse;
        
        public MultiOperationResponse1() {
        }
        
        public MultiOperationResponse1(iTunesFastForward.Amazon.MultiOperationResponse MultiOperationResponse) {
            this.MultiOperationResponse = MultiOperationResponse;
        }
    }
}
