namespace PhotosynthImporter.PhotosynthService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public enum Result {
        
        InvalidPuidFormat,
        
        CannotFindCollection,
        
        CannotFindUser,
        
        MalformedManifest,
        
        MissingCollectionEntry,
        
        EncounteredUnaccountedFile,
        
        CollectionAlreadyExists,
        
        AlreadyCommittedCollection,
        
        AuthenticationError,
        
        UnknownError,
        
        UploadsAreDisabled,
        
        CannotProcessCollection,
        
        UserQuotaExceededTheLimit,
        
        NotCollectionOwner,
        
        NotLoggedIn,
        
        InvalidSynthData,
        
        SynthEditsAreDisabled,
        
        InvalidArgument,
        
        OK,
        
        CollectionIsAvailable,
        
        CollectionIsDeleted,
        
        CollectionIsProcessing,
        
        CollectionIsAvailableWithoutTags,
        
        CollectionIsProcessingWithoutTags,
        
        CollectionNotEdited,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public enum PrivacyLevel {
        
        Public,
        
        Unlisted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://labs.live.com/")]
    public enum ViewType {
        
        Site,
        
        Embed,
        
        Map,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://labs.live.com/", ConfigurationName="PhotosynthService.PhotosynthServiceSoap")]
    public interface PhotosynthServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CreatePanorama", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.CreateCollectionResult CreatePanorama(string Name, string Tags);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/AddPanoramaPhoto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.AddPhotoResult AddPanoramaPhoto(System.Guid PanoramaId, string FileId, int FileChunkCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CommitPanorama", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.CommitResult CommitPanorama(System.Guid PanoramaId, string Manifest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CancelPanorama", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.Result CancelPanorama(System.Guid PanoramaId, int Reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CreateSynth", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.CreateCollectionResult CreateSynth(string Name, string Tags);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/AddSynthPhoto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.AddPhotoResult AddSynthPhoto(System.Guid CollectionId, string ImageHash, string PhotoName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CommitSynth", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.CommitResult CommitSynth(System.Guid CollectionId, string Manifest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/CancelSynth", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.Result CancelSynth(System.Guid CollectionId, int Reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetServerInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.ServerInfo GetServerInfo(string ClientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/IsClientUpdateRequired", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.Result IsClientUpdateRequired(out string DownloadUrl, string ClientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetUserStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.Result GetUserStatus(out string UserStatus, out long StorageQuota, out long StorageConsumption);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/RevertEdit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.Result RevertEdit(System.Guid CollectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/ReportUploadStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void ReportUploadStatus(int statusCode, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetCollection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.PhotosynthResponse GetCollection(string collectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetCollectionStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.Result GetCollectionStatus(System.Guid collectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetCollectionData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.CollectionResult GetCollectionData(System.Guid collectionId, bool incrementEmbedCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/IncrementSynthViewCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void IncrementSynthViewCount(string collectionId, PhotosynthImporter.PhotosynthService.ViewType type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/DeleteGeotag", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.Result DeleteGeotag(System.Guid collectionId, bool alignmentOnly);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/RefreshService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.LiveLabsResponse RefreshService(string applicationGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/Ping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://labs.live.com/GetWebServiceStats", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PhotosynthImporter.PhotosynthService.LiveLabsResponse GetWebServiceStats(string applicationGuid);
    }
}
