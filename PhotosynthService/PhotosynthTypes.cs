namespace PhotosynthImporter.PhotosynthService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public partial class CreateCollectionResult {
        
        private PhotosynthImporter.PhotosynthService.Result resultField;
        
        private System.Guid collectionIdField;
        
        private string uploadUrlField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PhotosynthImporter.PhotosynthService.Result Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.Guid CollectionId {
            get {
                return this.collectionIdField;
            }
            set {
                this.collectionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string UploadUrl {
            get {
                return this.uploadUrlField;
            }
            set {
                this.uploadUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public partial class ServerInfo {
        
        private PhotosynthImporter.PhotosynthService.Result resultField;
        
        private int maxUploadSizeField;
        
        private int recommendUploadSizeField;
        
        private string syntherDownloadUrlField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PhotosynthImporter.PhotosynthService.Result Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int MaxUploadSize {
            get {
                return this.maxUploadSizeField;
            }
            set {
                this.maxUploadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int RecommendUploadSize {
            get {
                return this.recommendUploadSizeField;
            }
            set {
                this.recommendUploadSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SyntherDownloadUrl {
            get {
                return this.syntherDownloadUrlField;
            }
            set {
                this.syntherDownloadUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public partial class PhotosynthResponse {
        
        private PhotosynthImporter.PhotosynthService.Result resultField;
        
        private string collectionRootField;
        
        private PhotosynthImporter.PhotosynthService.PrivacyLevel privacyLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PhotosynthImporter.PhotosynthService.Result Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CollectionRoot {
            get {
                return this.collectionRootField;
            }
            set {
                this.collectionRootField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PhotosynthImporter.PhotosynthService.PrivacyLevel PrivacyLevel {
            get {
                return this.privacyLevelField;
            }
            set {
                this.privacyLevelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public partial class LiveLabsResponse {
        
        private PhotosynthImporter.PhotosynthService.Result resultField;
        
        private string messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PhotosynthImporter.PhotosynthService.Result Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public partial class AddPhotoResult {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public partial class CommitResult {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public partial class CollectionResult {
    }
}