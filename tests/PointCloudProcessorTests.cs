using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// PhotosynthProcessor.syncContext is one for the whole process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PointCloudProcessorTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly SingleThreadSynchronizationContext context = new SingleThreadSynchronizationContext();
    private readonly PhotosynthProcessor.PointCloudProcessor processor = new PhotosynthProcessor.PointCloudProcessor();
    private readonly List<Tuple<string, int>> jobs = new List<Tuple<string, int>>();

    public PointCloudProcessorTests()
    {
        Directory.CreateDirectory(folder);
        PhotosynthProcessor.syncContext = context;
        processor.JobCompleted += (sender, job) => jobs.Add(job);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    private static byte[] CompressedInt(int value)
    {
        var groups = new List<byte> { (byte)(value & 127 | 128) };
        for (value >>= 7; value > 0; value >>= 7) { groups.Insert(0, (byte)(value & 127)); }
        return groups.ToArray();
    }

    private static void BigEndian(Stream stream, byte[] bytes)
    {
        Array.Reverse(bytes);
        stream.Write(bytes, 0, bytes.Length);
    }

    /// <summary>A point file: one set of two quantized image points, then the points; point k is (k, -k, k/4) with colour 200k.</summary>
    private void WriteBin(string name, ushort versionMinor, int points)
    {
        using (var stream = File.Create(Path.Combine(folder, name)))
        {
            BigEndian(stream, BitConverter.GetBytes((ushort)1));
            BigEndian(stream, BitConverter.GetBytes(versionMinor));
            foreach (var value in new[] { 1, 2, 130, 5, 7, 20000, points })
            {
                var bytes = CompressedInt(value);
                stream.Write(bytes, 0, bytes.Length);
            }
            for (int k = 0; k < points; k++)
            {
                foreach (var coordinate in new[] { k, -k, k / 4f }) { BigEndian(stream, BitConverter.GetBytes(coordinate)); }
                BigEndian(stream, BitConverter.GetBytes((ushort)(k * 200)));
            }
        }
    }

    private void RunUntilComplete(int[] dims)
    {
        processor.ProcessPointCloud(new Uri(folder + "/points_").AbsoluteUri, dims, Path.Combine(folder, "points.txt"));
        context.RunUntil(() => processor.IsComplete);
    }

    /// <summary>Runs the export; returns the text file's lines as they are when IsComplete is first seen true.</summary>
    private string[] Export(int[] dims)
    {
        RunUntilComplete(dims);
        var lines = File.ReadAllLines(Path.Combine(folder, "points.txt"));
        context.RunPosted();
        return lines;
    }

    [Fact]
    public void ExportsEveryPointOfEveryFile()
    {
        var expected = new[] { Tuple.Create("points_0_0.bin", 50000), Tuple.Create("points_0_1.bin", 40000), Tuple.Create("points_1_0.bin", 60000) };
        foreach (var file in expected) { WriteBin(file.Item1, 0, file.Item2); }

        var lines = Export(new[] { 2, 1 });

        jobs.Sort((a, b) => string.CompareOrdinal(a.Item1, b.Item1));
        Assert.Equal(expected, jobs);
        Assert.True(processor.IsComplete);
        Assert.Equal(0, processor.Failures);
        Assert.Equal(150000, processor.TotalPoints);
        Assert.Equal(150000, lines.Length);
        // colour 59600 = 0b11101_000110_10000: red 29 of 31, green 6 of 63, blue 16 of 31
        Assert.Contains("298,-298,74.5,238,24,131", lines);
    }

    [Fact]
    public void CountsEveryJobAMissingFileEndsAsFailedAndClosesTheFile()
    {
        WriteBin("points_0_1.bin", 0, 50000);
        WriteBin("points_0_2.bin", 0, 50000);

        // Export reads the text file, which it can only once the file is closed
        var lines = Export(new[] { 3 });

        // the missing file fails first and ends the batch; a job that still completes is not a failure
        var completed = jobs.FindAll(job => job.Item1 != "Failed");
        Assert.Contains(Tuple.Create("Failed", 0), jobs);
        Assert.Equal(3 - completed.Count, processor.Failures);
        // each file decoded before the batch ended is written whole, though cancelled jobs go uncounted
        Assert.Equal(0, lines.Length % 50000);

        // the same processor exporting again counts that export's failures and points alone
        WriteBin("points_0_0.bin", 0, 10);
        Export(new[] { 1 });
        Assert.Equal(0, processor.Failures);
        Assert.Equal(10, processor.TotalPoints);
    }

    [Fact]
    public void ReadsNoPointsFromAFileOfAnotherVersion()
    {
        WriteBin("points_0_0.bin", 1, 10);

        var lines = Export(new[] { 1 });

        Assert.Equal(new[] { Tuple.Create("points_0_0.bin", 0) }, jobs);
        Assert.Equal(0, processor.TotalPoints);
        Assert.Empty(lines);
    }
}
