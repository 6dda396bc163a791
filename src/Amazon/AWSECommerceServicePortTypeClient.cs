namespace iTunesFastForward.Amazon {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class AWSECommerceServicePortTypeClient : System.ServiceModel.ClientBase<iTunesFastForward.Amazon.AWSECommerceServicePortType> {
        
        public AWSECommerceServicePortTypeClient() {
        }
        
        public iTunesFastForward.Amazon.ItemSearchResponse ItemSearch(iTunesFastForward.Amazon.ItemSearch ItemSearch1) {
            iTunesFastForward.Amazon.ItemSearchRequest1 inValue = new iTunesFastForward.Amazon.ItemSearchRequest1();
            inValue.ItemSearch = ItemSearch1;
            iTunesFastForward.Amazon.ItemSearchResponse1 retVal = base.Channel.ItemSearch(inValue);
            return retVal.ItemSearchResponse;
        }
    }
}
