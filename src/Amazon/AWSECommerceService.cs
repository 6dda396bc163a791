namespace iTunesFastForward.Amazon {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartGetRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartGet CartGet;
        
        public CartGetRequest1() {
        }
        
        public CartGetRequest1(iTunesFastForward.Amazon.CartGet CartGet) {
            this.CartGet = CartGet;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartGetResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartGetResponse CartGetResponse;
        
        public CartGetResponse1() {
        }
        
        public CartGetResponse1(iTunesFastForward.Amazon.CartGetResponse CartGetResponse) {
            this.CartGetResponse = CartGetResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartAddRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartAdd CartAdd;
        
        public CartAddRequest1() {
        }
        
        public CartAddRequest1(iTunesFastForward.Amazon.CartAdd CartAdd) {
            this.CartAdd = CartAdd;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartAddResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartAddResponse CartAddResponse;
        
        public CartAddResponse1() {
        }
        
        public CartAddResponse1(iTunesFastForward.Amazon.CartAddResponse CartAddResponse) {
            this.CartAddResponse = CartAddResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartCreateRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartCreate CartCreate;
        
        public CartCreateRequest1() {
        }
        
        public CartCreateRequest1(iTunesFastForward.Amazon.CartCreate CartCreate) {
            this.CartCreate = CartCreate;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartCreateResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartCreateResponse CartCreateResponse;
        
        public CartCreateResponse1() {
        }
        
        public CartCreateResponse1(iTunesFastForward.Amazon.CartCreateResponse CartCreateResponse) {
            this.CartCreateResponse = CartCreateResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartModifyRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartModify CartModify;
        
        public CartModifyRequest1() {
        }
        
        public CartModifyRequest1(iTunesFastForward.Amazon.CartModify CartModify) {
            this.CartModify = CartModify;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartModifyResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartModifyResponse CartModifyResponse;
        
        public CartModifyResponse1() {
        }
        
        public CartModifyResponse1(iTunesFastForward.Amazon.CartModifyResponse CartModifyResponse) {
            this.CartModifyResponse = CartModifyResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartClearRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartClear CartClear;
        
        public CartClearRequest1() {
        }
        
        public CartClearRequest1(iTunesFastForward.Amazon.CartClear CartClear) {
            this.CartClear = CartClear;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CartClearResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.CartClearResponse CartClearResponse;
        
        public CartClearResponse1() {
        }
        
        public CartClearResponse1(iTunesFastForward.Amazon.CartClearResponse CartClearResponse) {
            this.CartClearResponse = CartClearResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ItemSearchRequest1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.ItemSearch ItemSearch;
        
        public ItemSearchRequest1() {
        }
        
        public ItemSearchRequest1(iTunesFastForward.Amazon.ItemSearch ItemSearch) {
            this.ItemSearch = ItemSearch;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ItemSearchResponse1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29", Order=0)]
        public iTunesFastForward.Amazon.ItemSearchResponse ItemSearchResponse;
        
        public ItemSearchResponse1() {
        }
        
        public ItemSearchResponse1(iTunesFastForward.Amazon.ItemSearchResponse ItemSearchResponse) {
            this.ItemSearchResponse = ItemSearchResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class HelpRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class HelpResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class ItemLookupRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class ItemLookupResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class BrowseNodeLookupRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class BrowseNodeLookupResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SimilarityLookupRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SimilarityLookupResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SellerLookupRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SellerLookupResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class TransactionLookupRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class TransactionLookupResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SellerListingSearchRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SellerListingSearchResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SellerListingLookupRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SellerListingLookupResponse1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class TagLookupRequest1 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class TagLookupResponse1 {
    }
}
