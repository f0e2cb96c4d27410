namespace PhotosynthImporter.PhotosynthService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PhotosynthServiceHttpPostClient : System.ServiceModel.ClientBase<PhotosynthServiceHttpPost>, PhotosynthServiceHttpPost {  
        
        public PhotosynthServiceHttpPostClient() {
        }
        
        public PhotosynthServiceHttpPostClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PhotosynthServiceHttpPostClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PhotosynthServiceHttpPostClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PhotosynthServiceHttpPostClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePanoramaResponse1 PhotosynthServiceHttpPost.CreatePanorama(CreatePanoramaRequest1 request) {
            return base.Channel.CreatePanorama(request);
        }
        
        public CreateCollectionResult CreatePanorama(string name, string tags) {
            CreatePanoramaRequest1 inValue = new CreatePanoramaRequest1();
            inValue.name = name;
            inValue.tags = tags;
            CreatePanoramaResponse1 retVal = ((PhotosynthServiceHttpPost)(this)).CreatePanorama(inValue);
            return retVal.CreateCollectionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateSynthResponse1 PhotosynthServiceHttpPost.CreateSynth(CreateSynthRequest1 request) {
            return base.Channel.CreateSynth(request);
        }
        
        public CreateCollectionResult CreateSynth(string name, string tags) {
            CreateSynthRequest1 inValue = new CreateSynthRequest1();
            inValue.name = name;
            inValue.tags = tags;
            CreateSynthResponse1 retVal = ((PhotosynthServiceHttpPost)(this)).CreateSynth(inValue);
            return retVal.CreateCollectionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetServerInfoResponse1 PhotosynthServiceHttpPost.GetServerInfo(GetServerInfoRequest1 request) {
            return base.Channel.GetServerInfo(request);
        }
        
        public ServerInfo GetServerInfo(string clientVersion) {
            GetServerInfoRequest1 inValue = new GetServerInfoRequest1();
            inValue.clientVersion = clientVersion;
            GetServerInfoResponse1 retVal = ((PhotosynthServiceHttpPost)(this)).GetServerInfo(inValue);
            return retVal.ServerInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReportUploadStatusResponse1 PhotosynthServiceHttpPost.ReportUploadStatus(ReportUploadStatusRequest1 request) {
            return base.Channel.ReportUploadStatus(request);
        }
        
        public void ReportUploadStatus(string statusCode, string fileName) {
            ReportUploadStatusRequest1 inValue = new ReportUploadStatusRequest1();
            inValue.statusCode = statusCode;
            inValue.fileName = fileName;
            ((PhotosynthServiceHttpPost)(this)).ReportUploadStatus(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCollectionResponse1 PhotosynthServiceHttpPost.GetCollection(GetCollectionRequest1 request) {
            return base.Channel.GetCollection(request);
        }
        
        public PhotosynthResponse GetCollection(string collectionId) {
            GetCollectionRequest1 inValue = new GetCollectionRequest1();
            inValue.collectionId = collectionId;
            GetCollectionResponse1 retVal = ((PhotosynthServiceHttpPost)(this)).GetCollection(inValue);
            return retVal.PhotosynthResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IncrementSynthViewCountResponse1 PhotosynthServiceHttpPost.IncrementSynthViewCount(IncrementSynthViewCountRequest1 request) {
            return base.Channel.IncrementSynthViewCount(request);
        }
        
        public void IncrementSynthViewCount(string collectionId, string type) {
            IncrementSynthViewCountRequest1 inValue = new IncrementSynthViewCountRequest1();
            inValue.collectionId = collectionId;
            inValue.type = type;
            ((PhotosynthServiceHttpPost)(this)).IncrementSynthViewCount(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RefreshServiceResponse1 PhotosynthServiceHttpPost.RefreshService(RefreshServiceRequest1 request) {
            return base.Channel.RefreshService(request);
        }
        
        public LiveLabsResponse RefreshService(string applicationGuid) {
            RefreshServiceRequest1 inValue = new RefreshServiceRequest1();
            inValue.applicationGuid = applicationGuid;
            RefreshServiceResponse1 retVal = ((PhotosynthServiceHttpPost)(this)).RefreshService(inValue);
            return retVal.LiveLabsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PingResponse1 PhotosynthServiceHttpPost.Ping(PingRequest1 request) {
            return base.Channel.Ping(request);
        }
        
        public string Ping() {
            PingRequest1 inValue = new PingRequest1();
            PingResponse1 retVal = ((PhotosynthServiceHttpPost)(this)).Ping(inValue);
            return retVal.@string;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWebServiceStatsResponse1 PhotosynthServiceHttpPost.GetWebServiceStats(GetWebServiceStatsRequest1 request) {
            return base.Channel.GetWebServiceStats(request);
        }
        
        public LiveLabsResponse GetWebServiceStats(string applicationGuid) {
            GetWebServiceStatsRequest1 inValue = new GetWebServiceStatsRequest1();
            inValue.applicationGuid = applicationGuid;
            GetWebServiceStatsResponse1 retVal = ((PhotosynthServiceHttpPost)(this)).GetWebServiceStats(inValue);
            return retVal.LiveLabsResponse;
        }
    }
}
