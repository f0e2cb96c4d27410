using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using PhotosynthImporter.PhotosynthService;
using Xunit;

/// <summary>The client's calls, and the example that joins both parts, against the stand-in on a loopback port.</summary>
public class PhotosynthServiceTests : IDisposable
{
    private const string SampleCollectionId = "5b1c7e3a-2f4d-4c8e-9a61-0d3e8f2b7c45";

    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly string address;
    private readonly PhotosynthServiceStandIn standIn;
    private readonly PhotosynthServiceHttpPostClient client;

    public PhotosynthServiceTests()
    {
        var sample = Path.Combine(folder, SampleCollectionId);
        Directory.CreateDirectory(sample);
        foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "collections", SampleCollectionId)))
        {
            File.Copy(file, Path.Combine(sample, Path.GetFileName(file)));
        }
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        address = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/PhotosynthService";
        port.Stop();
        standIn = new PhotosynthServiceStandIn(address, folder);
        standIn.Start();
        client = new PhotosynthServiceHttpPostClient(new BasicHttpBinding(), new EndpointAddress(address));
    }

    public void Dispose()
    {
        client.Close();
        standIn.Dispose();
        // Recursive, so collections made by the tests and the exported points file go too.
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ReportsServiceInformation()
    {
        Assert.Equal("alive", client.Ping());
        var info = client.GetServerInfo("1.0");
        Assert.Equal(Result.OK, info.Result);
        Assert.True(info.RecommendUploadSize > 0 && info.MaxUploadSize >= info.RecommendUploadSize);
        Assert.StartsWith(standIn.FilesUrl, info.SyntherDownloadUrl);
        Directory.CreateDirectory(Path.Combine(folder, Guid.NewGuid().ToString()));
        var refreshed = client.RefreshService(Guid.NewGuid().ToString());
        Assert.Equal(Result.OK, refreshed.Result);
        // The copied sample plus the folder made above; RefreshService rereads the folder, so the
        // new one counts.
        Assert.Equal("2 collections", refreshed.Message);
        var stats = client.GetWebServiceStats(Guid.NewGuid().ToString());
        Assert.Equal(Result.OK, stats.Result);
        Assert.StartsWith("4 calls", stats.Message);
    }

    [Fact]
    public void CreatesCollections()
    {
        var synth = client.CreateSynth("synth", "tag");
        var panorama = client.CreatePanorama("panorama", "tag");

        foreach (var created in new[] { synth, panorama })
        {
            Assert.Equal(Result.OK, created.Result);
            Assert.Equal(standIn.FilesUrl + created.CollectionId + "/", created.UploadUrl);
            Assert.True(Directory.Exists(Path.Combine(folder, created.CollectionId.ToString())));
        }
        Assert.NotEqual(synth.CollectionId, panorama.CollectionId);
    }

    [Fact]
    public void LooksUpACollectionAndCountsItsViews()
    {
        var collection = client.GetCollection(SampleCollectionId);
        client.IncrementSynthViewCount(SampleCollectionId, ViewType.Embed.ToString());
        client.IncrementSynthViewCount(SampleCollectionId, ViewType.Embed.ToString());

        Assert.Equal(Result.OK, collection.Result);
        Assert.Equal(standIn.FilesUrl + SampleCollectionId + "/", collection.CollectionRoot);
        Assert.Equal(PrivacyLevel.Public, collection.PrivacyLevel);
        // Views are keyed by collection id and view type joined by a space and listed at the end
        // of the message; this test makes only that one key.
        Assert.EndsWith(SampleCollectionId + " Embed: 2", client.GetWebServiceStats("").Message);
        Assert.Equal(Result.CannotFindCollection, client.GetCollection(Guid.NewGuid().ToString()).Result);
    }

    [Fact]
    public void ReportsAnUploadStatus()
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { client.ReportUploadStatus("500", "photo.jpg"); }
        finally { Console.SetOut(console); }

        Assert.Contains("500: photo.jpg", output.ToString());
    }

    [Fact]
    public void ExampleExportsTheSampleCollection()
    {
        var txtPath = Path.Combine(folder, "points.txt");

        Assert.Equal(0, Program.Main(new[] { address, SampleCollectionId, "2,1", txtPath }));
        Assert.Equal(9, File.ReadAllLines(txtPath).Length);
        // An unknown collection id gets CannotFindCollection, so Main returns 1 before reading any
        // points.
        Assert.Equal(1, Program.Main(new[] { address, Guid.NewGuid().ToString(), "2,1", txtPath }));
    }
}
