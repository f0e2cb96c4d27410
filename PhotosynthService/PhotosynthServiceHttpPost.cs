namespace PhotosynthImporter.PhotosynthService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://labs.live.com/", ConfigurationName="PhotosynthService.PhotosynthServiceHttpPost")]
    public interface PhotosynthServiceHttpPost {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CreatePanorama", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.CreatePanoramaResponse1 CreatePanorama(PhotosynthImporter.PhotosynthService.CreatePanoramaRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CreateSynth", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.CreateSynthResponse1 CreateSynth(PhotosynthImporter.PhotosynthService.CreateSynthRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetServerInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.GetServerInfoResponse1 GetServerInfo(PhotosynthImporter.PhotosynthService.GetServerInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/ReportUploadStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.ReportUploadStatusResponse1 ReportUploadStatus(PhotosynthImporter.PhotosynthService.ReportUploadStatusRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetCollection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.GetCollectionResponse1 GetCollection(PhotosynthImporter.PhotosynthService.GetCollectionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/IncrementSynthViewCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.IncrementSynthViewCountResponse1 IncrementSynthViewCount(PhotosynthImporter.PhotosynthService.IncrementSynthViewCountRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/RefreshService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.RefreshServiceResponse1 RefreshService(PhotosynthImporter.PhotosynthService.RefreshServiceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/Ping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.PingResponse1 Ping(PhotosynthImporter.PhotosynthService.PingRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetWebServiceStats", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.GetWebServiceStatsResponse1 GetWebServiceStats(PhotosynthImporter.PhotosynthService.GetWebServiceStatsRequest1 request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreatePanoramaRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string tags;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreatePanoramaResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://labs.live.com/", Order=0)]
        public PhotosynthImporter.PhotosynthService.CreateCollectionResult CreateCollectionResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSynthRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string tags;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSynthResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://labs.live.com/", Order=0)]
        public PhotosynthImporter.PhotosynthService.CreateCollectionResult CreateCollectionResult;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServerInfoRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string clientVersion;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetServerInfoResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://labs.live.com/", Order=0)]
        public PhotosynthImporter.PhotosynthService.ServerInfo ServerInfo;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReportUploadStatusRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string statusCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string fileName;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReportUploadStatusResponse1 {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCollectionRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string collectionId;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCollectionResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://labs.live.com/", Order=0)]
        public PhotosynthImporter.PhotosynthService.PhotosynthResponse PhotosynthResponse;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IncrementSynthViewCountRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string collectionId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string type;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IncrementSynthViewCountResponse1 {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefreshServiceRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string applicationGuid;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefreshServiceResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://labs.live.com/", Order=0)]
        public PhotosynthImporter.PhotosynthService.LiveLabsResponse LiveLabsResponse;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PingRequest1 {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://labs.live.com/", Order=0)]
        public string @string;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWebServiceStatsRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string applicationGuid;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWebServiceStatsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://labs.live.com/", Order=0)]
        public PhotosynthImporter.PhotosynthService.LiveLabsResponse LiveLabsResponse;
    }
}