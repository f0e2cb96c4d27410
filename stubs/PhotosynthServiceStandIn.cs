// Stand-in for the Photosynth web service, which is gone. It is not the real service: written
// from the calls of PhotosynthServiceHttpPostClient, it hosts the PhotosynthServiceHttpPost
// contract with WCF over BasicHttpBinding and serves the collections' files by HTTP GET, both on
// loopback. Its collections are the subfolders, named by Guid, of a folder on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using PhotosynthImporter.PhotosynthService;

[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
public class PhotosynthServiceStandIn : PhotosynthServiceHttpPost, IDisposable
{
    private const int MaxUploadSize = 100 * 1024 * 1024;
    private const int RecommendUploadSize = 10 * 1024 * 1024;

    private readonly string collectionsFolder;
    private readonly ServiceHost host;
    private readonly HttpListener fileServer = new HttpListener();
    private readonly Dictionary<string, int> views = new Dictionary<string, int>();
    private HashSet<Guid> collections;
    private int calls;

    /// <summary>Files are served at /collections/ on the service address's host and port.</summary>
    public PhotosynthServiceStandIn(string serviceAddress, string collectionsFolder)
    {
        this.collectionsFolder = collectionsFolder;
        FilesUrl = new Uri(new Uri(serviceAddress), "/collections/").ToString();
        ReadCollections();
        host = new ServiceHost(this);
        host.AddServiceEndpoint(typeof(PhotosynthServiceHttpPost), new BasicHttpBinding(), serviceAddress);
        // Mono's WCF listens on every address of the port: the files share its listener.
        fileServer.Prefixes.Add(new UriBuilder(FilesUrl) { Host = "*" }.ToString());
    }

    public string FilesUrl { get; private set; }

    /// <summary>Serves until the process is stopped.</summary>
    public static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("Usage: PhotosynthServiceStandIn.exe serviceAddress collectionsFolder");
            return 2;
        }
        var standIn = new PhotosynthServiceStandIn(args[0], args[1]);
        standIn.Start();
        Console.WriteLine("Service at {0}, collection files at {1}", args[0], standIn.FilesUrl);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    public void Start()
    {
        host.Open();
        fileServer.Start();
        new Thread(ServeFiles) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        fileServer.Close();
        host.Close();
    }

    private void ServeFiles()
    {
        while (fileServer.IsListening)
        {
            HttpListenerContext request;
            try { request = fileServer.GetContext(); }
            catch (HttpListenerException) { return; }
            catch (ObjectDisposedException) { return; }
            // /collections/<collection id>/<file name>
            var segments = request.Request.Url.AbsolutePath.Split('/');
            Guid id;
            var path = segments.Length == 4 && Guid.TryParse(segments[2], out id) && collections.Contains(id)
                ? Path.Combine(CollectionFolder(id), Path.GetFileName(segments[3])) : null;
            using (var response = request.Response)
            {
                if (path == null || !File.Exists(path)) { response.StatusCode = 404; continue; }
                var bytes = File.ReadAllBytes(path);
                response.ContentType = "application/octet-stream";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }
    }

    private void ReadCollections()
    {
        collections = new HashSet<Guid>();
        foreach (var folder in Directory.GetDirectories(collectionsFolder))
        {
            Guid id;
            if (Guid.TryParse(Path.GetFileName(folder), out id)) { collections.Add(id); }
        }
    }

    private string CollectionFolder(Guid id)
    {
        return Path.Combine(collectionsFolder, id.ToString());
    }

    private string CollectionUrl(Guid id)
    {
        return FilesUrl + id + "/";
    }

    private CreateCollectionResult CreateCollection(string name)
    {
        calls++;
        if (string.IsNullOrEmpty(name)) { return new CreateCollectionResult { Result = Result.InvalidArgument }; }
        var id = Guid.NewGuid();
        Directory.CreateDirectory(CollectionFolder(id));
        collections.Add(id);
        return new CreateCollectionResult { Result = Result.OK, CollectionId = id, UploadUrl = CollectionUrl(id) };
    }

    public CreatePanoramaResponse1 CreatePanorama(CreatePanoramaRequest1 request)
    {
        return new CreatePanoramaResponse1 { CreateCollectionResult = CreateCollection(request.name) };
    }

    public CreateSynthResponse1 CreateSynth(CreateSynthRequest1 request)
    {
        return new CreateSynthResponse1 { CreateCollectionResult = CreateCollection(request.name) };
    }

    public GetServerInfoResponse1 GetServerInfo(GetServerInfoRequest1 request)
    {
        calls++;
        return new GetServerInfoResponse1 { ServerInfo = new ServerInfo { Result = Result.OK, MaxUploadSize = MaxUploadSize, RecommendUploadSize = RecommendUploadSize, SyntherDownloadUrl = FilesUrl + "synther/" } };
    }

    public ReportUploadStatusResponse1 ReportUploadStatus(ReportUploadStatusRequest1 request)
    {
        calls++;
        Console.WriteLine("Upload status {0}: {1}", request.statusCode, request.fileName);
        return new ReportUploadStatusResponse1();
    }

    public GetCollectionResponse1 GetCollection(GetCollectionRequest1 request)
    {
        calls++;
        Guid id;
        if (!Guid.TryParse(request.collectionId, out id) || !collections.Contains(id))
        {
            return new GetCollectionResponse1 { PhotosynthResponse = new PhotosynthResponse { Result = Result.CannotFindCollection } };
        }
        return new GetCollectionResponse1 { PhotosynthResponse = new PhotosynthResponse { Result = Result.OK, CollectionRoot = CollectionUrl(id), PrivacyLevel = PrivacyLevel.Public } };
    }

    public IncrementSynthViewCountResponse1 IncrementSynthViewCount(IncrementSynthViewCountRequest1 request)
    {
        calls++;
        var key = request.collectionId + " " + request.type;
        int count;
        views.TryGetValue(key, out count);
        views[key] = count + 1;
        return new IncrementSynthViewCountResponse1();
    }

    public RefreshServiceResponse1 RefreshService(RefreshServiceRequest1 request)
    {
        calls++;
        ReadCollections();
        return new RefreshServiceResponse1 { LiveLabsResponse = new LiveLabsResponse { Result = Result.OK, Message = collections.Count + " collections" } };
    }

    public PingResponse1 Ping(PingRequest1 request)
    {
        calls++;
        return new PingResponse1 { @string = "alive" };
    }

    public GetWebServiceStatsResponse1 GetWebServiceStats(GetWebServiceStatsRequest1 request)
    {
        calls++;
        var counted = string.Join(", ", views.Select(view => view.Key + ": " + view.Value));
        return new GetWebServiceStatsResponse1 { LiveLabsResponse = new LiveLabsResponse { Result = Result.OK, Message = calls + " calls; views: " + counted } };
    }
}
