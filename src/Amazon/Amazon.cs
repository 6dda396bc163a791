namespace iTunesFastForward.Amazon {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29")]
    public partial class Help : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string marketplaceDomainField;
        
        private string aWSAccessKeyIdField;
        
        private string subscriptionIdField;
        
        private string associateTagField;
        
        private string validateField;
        
        private HelpRequest sharedField;
        
        private HelpRequest[] requestField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MarketplaceDomain {
            get {
                return this.marketplaceDomainField;
            }
            set {
                this.marketplaceDomainField = value;
                this.RaisePropertyChanged("MarketplaceDomain");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AWSAccessKeyId {
            get {
                return this.aWSAccessKeyIdField;
            }
            set {
                this.aWSAccessKeyIdField = value;
                this.RaisePropertyChanged("AWSAccessKeyId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
                this.RaisePropertyChanged("SubscriptionId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AssociateTag {
            get {
                return this.associateTagField;
            }
            set {
                this.associateTagField = value;
                this.RaisePropertyChanged("AssociateTag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Validate {
            get {
                return this.validateField;
            }
            set {
                this.validateField = value;
                this.RaisePropertyChanged("Validate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public HelpRequest Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
                this.RaisePropertyChanged("Shared");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Request", Order=6)]
        public HelpRequest[] Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
                this.RaisePropertyChanged("Request");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29")]
    public partial class HelpRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string aboutField;
        
        private HelpRequestHelpType helpTypeField;

        private bool helpTypeFieldSpecified;
        
        private string[] responseGroupField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string About {
            get {
                return this.aboutField;
            }
            set {
                this.aboutField = value;
                this.RaisePropertyChanged("About");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HelpRequestHelpType HelpType {
            get {
                return this.helpTypeField;
            }
            set {
                this.helpTypeField = value;
                this.RaisePropertyChanged("HelpType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HelpTypeSpecified {
            get {
                return this.helpTypeFieldSpecified;
            }
            set {
                this.helpTypeFieldSpecified = value;
                this.RaisePropertyChanged("HelpTypeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ResponseGroup", Order=2)]
        public string[] ResponseGroup {
            get {
                return this.responseGroupField;
            }
            set {
                this.responseGroupField = value;
                this.RaisePropertyChanged("ResponseGroup");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2007-10-29")]
    public partial class CartItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cartItemIdField;
        
        private string aSINField;
        
        private string exchangeIdField;
        
        private string merchantIdField;
        
        private string sellerIdField;
        
        private string sellerNicknameField;
        
        private string quantityField;
        
        private string titleField;
        
        private string productGroupField;
        
        private string listOwnerField;
        
        private string listTypeField;
        
        private CartItemKeyValuePair[] metaDataField;
        
        private Price priceField;
        
        private Price itemTotalField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CartItemId {
            get {
                return this.cartItemIdField;
            }
            set {
                this.cartItemIdField = value;
                this.RaisePropertyChanged("CartItemId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ASIN {
            get {
                return this.aSINField;
            }
            set {
                this.aSINField = value;
                this.RaisePropertyChanged("ASIN");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ExchangeId {
            get {
                return this.exchangeIdField;
            }
            set {
                this.exchangeIdField = value;
                this.RaisePropertyChanged("ExchangeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MerchantId {
            get {
                return this.merchantIdField;
            }
            set {
                this.merchantIdField = value;
                this.RaisePropertyChanged("MerchantId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SellerId {
            get {
                return this.sellerIdField;
            }
            set {
                this.sellerIdField = value;
                this.RaisePropertyChanged("SellerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SellerNickname {
            get {
                return this.sellerNicknameField;
            }
            set {
                this.sellerNicknameField = value;
                this.RaisePropertyChanged("SellerNickname");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("Quantity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged("Title");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ProductGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
                this.RaisePropertyChanged("ProductGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ListOwner {
            get {
                return this.listOwnerField;
            }
            set {
                this.listOwnerField = value;
                this.RaisePropertyChanged("ListOwner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ListType {
            get {
                return this.listTypeField;
            }
            set {
                this.listTypeField = value;
                this.RaisePropertyChanged("ListType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("KeyValuePair", IsNullable=false)]
        public CartItemKeyValuePair[] MetaData {
            get {
                return this.metaDataField;
            }
            set {
                this.metaDataField = value;
                this.RaisePropertyChanged("MetaData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Price Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public Price ItemTotal {
            get {
                return this.itemTotalField;
            }
            set {
                this.itemTotalField = value;
                this.RaisePropertyChanged("ItemTotal");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
