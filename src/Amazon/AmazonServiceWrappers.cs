namespace iTunesFastForward.Amazon {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ListSearchRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public ListSearch ListSearch;
        
        public ListSearchRequest1() {
        }
        
        public ListSearchRequest1(ListSearch ListSearch) {
            this.ListSearch = ListSearch;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ListSearchResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.ListSearchResponse ListSearchResponse;
        
        public ListSearchResponse1() {
        }
        
        public ListSearchResponse1(iTunesFastForward.Amazon.ListSearchResponse ListSearchResponse) {
            this.ListSearchResponse = ListSearchResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ListLookupRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public ListLookup ListLookup;
        
        public ListLookupRequest1() {
        }
        
        public ListLookupRequest1(ListLookup ListLookup) {
            this.ListLookup = ListLookup;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ListLookupResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.ListLookupResponse ListLookupResponse;
        
        public ListLookupResponse1() {
        }
        
        public ListLookupResponse1(iTunesFastForward.Amazon.ListLookupResponse ListLookupResponse) {
            this.ListLookupResponse = ListLookupResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CustomerContentSearchRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public CustomerContentSearch CustomerContentSearch;
        
        public CustomerContentSearchRequest1() {
        }
        
        public CustomerContentSearchRequest1(CustomerContentSearch CustomerContentSearch) {
            this.CustomerContentSearch = CustomerContentSearch;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CustomerContentSearchResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CustomerContentSearchResponse CustomerContentSearchResponse;
        
        public CustomerContentSearchResponse1() {
        }
        
        public CustomerContentSearchResponse1(iTunesFastForward.Amazon.CustomerContentSearchResponse CustomerContentSearchResponse) {
            this.CustomerContentSearchResponse = CustomerContentSearchResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CustomerContentLookupRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public CustomerContentLookup CustomerContentLookup;
        
        public CustomerContentLookupRequest1() {
        }
        
        public CustomerContentLookupRequest1(CustomerContentLookup CustomerContentLookup) {
            this.CustomerContentLookup = CustomerContentLookup;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CustomerContentLookupResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CustomerContentLookupResponse CustomerContentLookupResponse;
        
        public CustomerContentLookupResponse1() {
        }
        
        public CustomerContentLookupResponse1(iTunesFastForward.Amazon.CustomerContentLookupResponse CustomerContentLookupResponse) {
            this.CustomerContentLookupResponse = CustomerContentLookupResponse;
        }
    }
}
