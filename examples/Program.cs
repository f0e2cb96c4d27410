using System;
using System.ServiceModel;
using PhotosynthImporter.PhotosynthService;

/// <summary>
/// Exports a collection's point cloud: looks the collection up through the Photosynth service,
/// then downloads and decodes its point files into a text file.
/// Usage: PointCloudExport.exe serviceAddress collectionId pointFilesPerGroup outputPath
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 4)
        {
            Console.Error.WriteLine("Usage: PointCloudExport.exe serviceAddress collectionId pointFilesPerGroup(e.g. 2,1) outputPath");
            return 2;
        }
        var client = new PhotosynthServiceHttpPostClient(new BasicHttpBinding(), new EndpointAddress(args[0]));
        var collection = client.GetCollection(args[1]);
        client.Close();
        if (collection.Result != Result.OK)
        {
            Console.WriteLine(collection.Result);
            return 1;
        }
        var dims = Array.ConvertAll(args[2].Split(','), int.Parse);

        var context = new SingleThreadSynchronizationContext();
        PhotosynthProcessor.syncContext = context;
        var processor = new PhotosynthProcessor.PointCloudProcessor();
        processor.JobCompleted += (sender, job) => Console.WriteLine("{0}: {1} points", job.Item1, job.Item2);
        processor.ProcessPointCloud(collection.CollectionRoot + "points_", dims, args[3]);
        context.RunUntil(() => processor.IsComplete);
        context.RunPosted();
        Console.WriteLine("Failures: {0}, total points: {1}", processor.Failures, processor.TotalPoints);
        return 0;
    }
}
