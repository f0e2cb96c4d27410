/*
 * Downloads a grid of binary point files over HTTP in parallel, parses each into points and
 * gathers their text into one output file. ProcessPointCloud builds the file names, wraps each one
 * in ProcessFileAsync and hands the jobs to AsyncWorker. AsyncWorker runs them with Async.Parallel
 * and posts its events through the shared synchronization context. A mailbox agent takes the text
 * from every job and writes it to the one stream, one message at a time. A null message makes the
 * agent set a wait handle, and the handlers close the stream only after that handle is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using System.Threading;
using System.Net;
using System.IO;

public static partial class PhotosynthProcessor
{
    /// <summary>
    /// Kept in Synchronization.SyncState, so every AsyncWorker and every PostEvent call in this
    /// class uses the same context; Start fills it in from the calling thread when it is still
    /// null.
    /// </summary>
    public static System.Threading.SynchronizationContext syncContext
    {
        get { return Synchronization.SyncState.SyncContext; }
        set { Synchronization.SyncState.SyncContext = value; }
    }
    /// <summary>
    /// Post queues the trigger and returns at once, so the event's handlers later run on the
    /// context's thread, not on the thread-pool thread that finished the work.
    /// </summary>
    public static void PostEvent<T>(System.Threading.SynchronizationContext syncContext, FSharpEvent<T> @event, T args)
    {
        syncContext.Post(delegate(System.Object state)
        {
            @event.Trigger(args);
        }, null);
    }
    /// <summary>
    /// For example, (2, 5) gives "2_5.bin".
    /// </summary>
    internal static string FormatBinFileName(int i, int j)
    {
        return System.String.Format("{0}_{1}.bin", i, j);
    }
    /// <summary>
    /// Nothing runs until the async is started. It fetches the stream, parses it, posts the text to
    /// the agent and returns the URL with its point count. Disposing the reader at the end of Using
    /// also closes the response stream.
    /// </summary>
    internal static FSharpAsync<System.Tuple<string, int>> ProcessFileAsync(PhotosynthProcessor.PointCloudProcessor processor, FSharpMailboxProcessor<string> fileAgent, string file)
    {
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(FSharpFunc<Unit, FSharpAsync<System.Tuple<string, int>>>.FromConverter(delegate(Unit unit)
        {
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Bind(processor.httpAsync(file), FSharpFunc<System.IO.Stream, FSharpAsync<System.Tuple<string, int>>>.FromConverter(delegate(System.IO.Stream stream)
            {
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Using(new System.IO.BinaryReader(stream), FSharpFunc<System.IO.BinaryReader, FSharpAsync<System.Tuple<string, int>>>.FromConverter(delegate(System.IO.BinaryReader reader)
                {
                    // An unsupported file version gives an empty list, so that file reports 0
                    // points.
                    FSharpList<System.Tuple<float, float, float, ushort, ushort, ushort>> pts = processor.extractPoints(reader);
                    // The text goes through the agent so that parallel jobs never write to the
                    // stream at the same time; files therefore reach the output in the order they
                    // finish, not in index order.
                    fileAgent.Post(processor.pointsToString(new System.Text.StringBuilder(), pts));
                    return ExtraTopLevelOperators.DefaultAsyncBuilder.Return(new System.Tuple<string, int>(file, pts.Length));
                }));
            }));
        }));
    }
    /// <summary>
    /// Runs a set of async jobs in parallel and raises its results as events on the shared context.
    /// The constructor starts nothing; attach handlers first, then call Start.
    /// </summary>
    public class AsyncWorker<T>
    {
        public AsyncWorker(IEnumerable<FSharpAsync<T>> jobs)
        {
            this.jobs = jobs;
            allCompleted = new FSharpEvent<T[]>();
            error = new FSharpEvent<System.Exception>();
            canceled = new FSharpEvent<System.OperationCanceledException>();
            jobCompleted = new FSharpEvent<System.Tuple<int, T>>();
            cancellationCapability = new System.Threading.CancellationTokenSource();
        }
        public void Start()
        {
            // Throws when the context is still unset and Start is called from a thread that has no
            // current SynchronizationContext.
            if (syncContext == null) { syncContext = System.Threading.SynchronizationContext.Current; }
            if (syncContext == null) { throw new System.NullReferenceException("Synchronization context is null."); }
            // Indices are 1-based: the first job is paired with 1.
            IEnumerable<System.Tuple<FSharpAsync<T>, int>> zippedJobs = SeqModule.MapIndexed<FSharpAsync<T>, System.Tuple<FSharpAsync<T>, int>>(FSharpFunc<int, FSharpFunc<FSharpAsync<T>, System.Tuple<FSharpAsync<T>, int>>>.FromConverter(delegate(int i)
            {
                return FSharpFunc<FSharpAsync<T>, System.Tuple<FSharpAsync<T>, int>>.FromConverter(delegate(FSharpAsync<T> job)
                {
                    return new System.Tuple<FSharpAsync<T>, int>(job, (i + 1));
                });
            }), this.jobs);
            // Each job is wrapped to post jobCompleted with its index and result, then pass the
            // result on unchanged. Async.Parallel returns the results in job order whatever order
            // they finish in.
            FSharpAsync<T[]> work = FSharpAsync.Parallel<T>(SeqModule.OfList<FSharpAsync<T>>(SeqModule.ToList<FSharpAsync<T>>(SeqModule.Concat<IEnumerable<FSharpAsync<T>>, FSharpAsync<T>>(SeqModule.Map<System.Tuple<FSharpAsync<T>, int>, IEnumerable<FSharpAsync<T>>>(FSharpFunc<System.Tuple<FSharpAsync<T>, int>, IEnumerable<FSharpAsync<T>>>.FromConverter(delegate(System.Tuple<FSharpAsync<T>, int> indexedJob)
            {
                return SeqModule.Singleton<FSharpAsync<T>>(ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(FSharpFunc<Unit, FSharpAsync<T>>.FromConverter(delegate(Unit unit)
                {
                    return ExtraTopLevelOperators.DefaultAsyncBuilder.Bind(indexedJob.Item1, FSharpFunc<T, FSharpAsync<T>>.FromConverter(delegate(T result)
                    {
                        PhotosynthProcessor.PostEvent<System.Tuple<int, T>>(syncContext, this.jobCompleted, new System.Tuple<int, T>(indexedJob.Item2, result));
                        return ExtraTopLevelOperators.DefaultAsyncBuilder.Return<T>(result);
                    }));
                })));
            }), zippedJobs)))));
            // Only one of the three continuations runs. If any job throws, Async.Parallel cancels
            // the others and the error continuation gets that exception. Cancelling
            // cancellationCapability's token leads to the canceled continuation.
            FSharpAsync.StartWithContinuations<T[]>(work, FSharpFunc<T[], Unit>.FromConverter(delegate(T[] res)
            {
                PhotosynthProcessor.PostEvent<T[]>(syncContext, this.allCompleted, res);
                return null;
            }), FSharpFunc<System.Exception, Unit>.FromConverter(delegate(System.Exception exn)
            {
                PhotosynthProcessor.PostEvent<System.Exception>(syncContext, this.error, exn);
                return null;
            }), FSharpFunc<System.OperationCanceledException, Unit>.FromConverter(delegate(System.OperationCanceledException exn)
            {
                PhotosynthProcessor.PostEvent<System.OperationCanceledException>(syncContext, this.canceled, exn);
                return null;
            }), FSharpOption<System.Threading.CancellationToken>.Some(cancellationCapability.Token));
        }

        internal IEnumerable<FSharpAsync<T>> jobs;

        internal FSharpEvent<T[]> allCompleted;
        internal FSharpEvent<System.Exception> error;
        internal FSharpEvent<System.OperationCanceledException> canceled;
        internal FSharpEvent<System.Tuple<int, T>> jobCompleted;

        internal System.Threading.CancellationTokenSource cancellationCapability;
    }

    public partial class PointCloudProcessor
    {
        /// <summary>
        /// These counters are written by the handlers in ProcessPointCloud, which run on the
        /// synchronization context.
        /// </summary>
        internal int jobsComplete;
        internal int jobsFailed;
        internal int totalJobs;
        internal int totalPoints;
        internal FSharpEvent<Tuple<string, int>> jobCompleted;

        public PointCloudProcessor()
        {
            jobsComplete = 0;
            jobsFailed = 0;
            totalJobs = 0;
            totalPoints = 0;

            jobCompleted = new FSharpEvent<Tuple<string, int>>();
        }

        public event FSharpHandler<Tuple<string, int>> JobCompleted
        {
            add { jobCompleted.Publish.AddHandler(value); }
            remove { jobCompleted.Publish.RemoveHandler(value); }
        }
        public bool IsComplete
        {
            // This is also true before any run, when both values are 0, and after an error or a
            // cancel, because those handlers set jobsComplete to totalJobs.
            get { return jobsComplete == totalJobs; }
        }
        public int Failures
        {
            get { return jobsFailed; }
        }
        public int TotalPoints
        {
            get { return totalPoints; }
        }

        /// <summary>
        /// dims[i] is the number of files in row i. For example, dims = [2, 1] gives 0_0.bin,
        /// 0_1.bin and 1_0.bin, and a 0 entry gives that row no files. The method returns right
        /// after Start, and its results arrive later through events.
        /// </summary>
        public void ProcessPointCloud(string baseUrl, int[] dims, string txtPath)
        {
            var files = ListModule.OfArray<string>(ArrayModule.Concat<string>(ArrayModule.MapIndexed<int, string[]>(FSharpFunc<int, FSharpFunc<int, string[]>>.FromConverter(delegate(int i)
            {
                return FSharpFunc<int, string[]>.FromConverter(delegate(int d)
                {
                    return ArrayModule.Map<int, string>(FSharpFunc<int, string>.FromConverter(j => FormatBinFileName(i, j)), SeqModule.ToArray<int>(Operators.CreateSequence<int>(Operators.OperatorIntrinsics.RangeInt32(0, 1, d - 1))));
                });
            }), dims)));
            // The counters are reset so that a processor can run again.
            totalJobs = files.Length;
            jobsComplete = 0;
            jobsFailed = 0;
            totalPoints = 0;

            var info = new System.IO.FileInfo(txtPath);
            // Creates the output file, or truncates it if it already exists. The agent writes to
            // this stream and the handlers below close it.
            var sw = info.Create();
            var written = new System.Threading.ManualResetEvent(false);
            var fileAgent = FSharpMailboxProcessor<string>.Start(FSharpFunc<FSharpMailboxProcessor<string>, FSharpAsync<Unit>>.FromConverter(delegate(FSharpMailboxProcessor<string> inbox)
            {
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(FSharpFunc<Unit, FSharpAsync<Unit>>.FromConverter(delegate(Unit unit)
                {
                    return ExtraTopLevelOperators.DefaultAsyncBuilder.While(FSharpFunc<Unit, bool>.FromConverter(u => true), ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(FSharpFunc<Unit, FSharpAsync<Unit>>.FromConverter(delegate(Unit loopUnit)
                    {
                        return ExtraTopLevelOperators.DefaultAsyncBuilder.Bind(inbox.Receive(null), FSharpFunc<string, FSharpAsync<Unit>>.FromConverter(delegate(string line)
                        {
                            // null is the end marker: it sets written and writes nothing. Every
                            // text posted before the null has already been written, because each
                            // write is awaited before the next message is received.
                            if (line == null) { written.Set(); return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero(); }
                            // ASCII encoding turns any character outside that range into '?'.
                            return CommonExtensions.AsyncWrite(sw, System.Text.Encoding.ASCII.GetBytes(line), null, null);
                        }));
                    })));
                }));
            }), null);

            // The name is appended straight to baseUrl with no separator, so baseUrl has to end
            // with '/'.
            IEnumerable<FSharpAsync<System.Tuple<string, int>>> jobs = SeqModule.Map<string, FSharpAsync<System.Tuple<string, int>>>(FSharpFunc<string, FSharpAsync<System.Tuple<string, int>>>.FromConverter(file => ProcessFileAsync(this, fileAgent, (baseUrl + file))), files);
            // Turning the sequence into a list creates each job exactly once.
            var jobsList = ListModule.OfSeq<FSharpAsync<System.Tuple<string, int>>>(jobs);
            var worker = new AsyncWorker<System.Tuple<string, int>>(jobsList);

            CommonExtensions.AddToObservable<Tuple<int, Tuple<string, int>>>(worker.jobCompleted.Publish, FSharpFunc<Tuple<int, Tuple<string, int>>, Unit>.FromConverter(delegate(Tuple<int, Tuple<string, int>> indexedResult)
            {
                Tuple<string, int> result = indexedResult.Item2;
                string url = result.Item1;
                int points = result.Item2;
                // Keeps the text after the last '/', for example "0_1.bin". If the URL has no '/',
                // LastIndexOf returns -1 and the whole string is kept.
                var fileName = url.Substring(url.LastIndexOf('/') + 1);
                this.jobsComplete++;
                // checked makes an overflowing total throw instead of wrapping around.
                this.totalPoints = checked(this.totalPoints + points);
                PostEvent<Tuple<string, int>>(syncContext, jobCompleted, new Tuple<string, int>(fileName, points));
                if (this.jobsComplete == this.totalJobs)
                {
                    // null reaches the agent after every text posted before it; written is set once they are on the stream
                    fileAgent.Post(null);
                    // This blocks the context's thread until the agent has written every queued
                    // text, so the stream is never closed while a write is pending.
                    written.WaitOne();
                    sw.Close();
                    sw.Dispose();
                }
                return null;
            }));
            CommonExtensions.AddToObservable<System.Exception>(worker.error.Publish, FSharpFunc<System.Exception, Unit>.FromConverter(delegate(System.Exception ex)
            {
                // the first failure ends the whole batch: every job that has not completed has failed
                this.jobsFailed += this.totalJobs - this.jobsComplete;
                this.jobsComplete = this.totalJobs;
                // One "Failed" notice with 0 points goes out for the whole batch, not one for each
                // failed job.
                PostEvent<Tuple<string, int>>(syncContext, jobCompleted, new Tuple<string, int>("Failed", 0));
                fileAgent.Post(null);
                written.WaitOne();
                sw.Close();
                sw.Dispose();
                return null;
            }));
            CommonExtensions.AddToObservable<System.OperationCanceledException>(worker.canceled.Publish, FSharpFunc<System.OperationCanceledException, Unit>.FromConverter(delegate(System.OperationCanceledException ex)
            {
                worker.cancellationCapability.Cancel();
                // Every job is counted as failed, including the ones that already finished, so
                // Failures equals the job count after a cancel.
                this.jobsComplete = this.totalJobs;
                this.jobsFailed = this.totalJobs;
                fileAgent.Post(null);
                written.WaitOne();
                sw.Close();
                sw.Dispose();
                return null;
            }));
            // This recomputes the total from the result array, replacing the running sum built up
            // in the jobCompleted handler.
            CommonExtensions.AddToObservable<Tuple<string, int>[]>(worker.allCompleted.Publish, FSharpFunc<Tuple<string, int>[], Unit>.FromConverter(delegate(Tuple<string, int>[] results)
            {
                var points = 0;
                for (int i = 0; i < results.Length; i++)
                {
                    points = checked(points + results[i].Item2);
                }
                this.totalPoints = points;
                return null;
            }));
            worker.Start();
        }

        /// <summary>
        /// The caller owns the returned response stream; in ProcessFileAsync it is closed when the
        /// BinaryReader is disposed.
        /// </summary>
        internal FSharpAsync<System.IO.Stream> httpAsync(string url)
        {
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(FSharpFunc<Unit, FSharpAsync<System.IO.Stream>>.FromConverter(delegate(Unit unit)
            {
                var request = WebRequest.Create(url);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Bind(WebExtensions.AsyncGetResponse(request), FSharpFunc<WebResponse, FSharpAsync<System.IO.Stream>>.FromConverter(delegate(WebResponse response)
                {
                    return ExtraTopLevelOperators.DefaultAsyncBuilder.Return<System.IO.Stream>(response.GetResponseStream());
                }));
            }));
        }
        internal float readBigEndianFloat(BinaryReader br)
        {
            var pulledBytes = br.ReadBytes(4);
            // Reversing the bytes turns big-endian into little-endian, which gives the right value
            // only where BitConverter.IsLittleEndian is true. For example, 3F 80 00 00 reads as
            // 1.0f.
            var littleEndianBytes = new byte[] { pulledBytes[3], pulledBytes[2], pulledBytes[1], pulledBytes[0] };
            return BitConverter.ToSingle(littleEndianBytes, 0);
        }
        internal ushort readBigEndianShort(BinaryReader br)
        {
            var firstByte = br.ReadByte();
            var secondByte = br.ReadByte();
            // The first byte is the high one: 0x01 then 0x02 gives 0x0102, which is 258.
            return (ushort)(secondByte | firstByte << 8);
        }
        /// <summary>
        /// Reads a major and minor version and accepts only 1.0. It then skips a number of sets,
        /// each holding pairs of compressed ints, and passes the point count that follows to
        /// readPoints.
        /// </summary>
        internal FSharpList<Tuple<float, float, float, ushort, ushort, ushort>> extractPoints(BinaryReader br)
        {
            ushort versionMajor = readBigEndianShort(br);
            ushort versionMinor = readBigEndianShort(br);
            if (versionMajor != 1 || versionMinor != 0)
            {
                return FSharpList<Tuple<float, float, float, ushort, ushort, ushort>>.Empty;
            }
            int numSets = this.readCompressedInt(0, br);
            for (int j = 0; j < numSets; j++)
            {
                int numPointsInSet = this.readCompressedInt(0, br);
                for (int k = 0; k < numPointsInSet; k++)
                {
                    // These values are never used; reading them only moves the reader past the
                    // sets and up to the point section.
                    int xQuantized = this.readCompressedInt(0, br);
                    int yQuantized = this.readCompressedInt(0, br);
                }
            }
            int numPoints = this.readCompressedInt(0, br);
            return this.readPoints(FSharpList<Tuple<float, float, float, ushort, ushort, ushort>>.Empty, numPoints, br);
        }
    }
}
