using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Google.Protobuf;

using cz.velvolio.proto.v2t.engine;
using System.IO;
using System.Net.Http.Headers;
using System.Net.WebSockets;

namespace Seldetix.Audio
{
    public abstract class AudioPacketizerBase : IDisposable
    {
        protected CancellationTokenSource Breaker { get; private set; } = new CancellationTokenSource();
        private ConcurrentQueue<Events> queue = new ConcurrentQueue<Events>();
        private ConcurrentDictionary<TaskCompletionSource<bool>, int> waitingTasks = new ConcurrentDictionary<TaskCompletionSource<bool>, int>();
        private Thread worker { get; set; }

        public int QueueSize
        {
            get
            {
                return queue.Count;
            }
        }

        public virtual string AudioFormatOption
        {
            get
            {
                return "auto:0";
            }
        }

        /// <summary>
        /// Max amount of non-empty events acquired after calling GetNextAsync or TryGetNext 
        /// that does not contain final transcript
        /// </summary>
        public int MaxQueuedResults { get; }

        ManualResetEventSlim fillLock = new ManualResetEventSlim();

        public AudioPacketizerBase(bool startImmediately = false, int maxQueuedResults = 32)
        {
            worker = new Thread(work) { Name = $"{GetType().Name}:Worker" };
            MaxQueuedResults = maxQueuedResults;

            if (startImmediately) Start();
        }

        /// <summary>
        /// Gets next engine result
        /// </summary>
        /// <returns>Task that will result in a next non-empty event or null when there is nothing more to read</returns>
        public Task<Events> GetNextAsync(CancellationToken cancellationToken = default)
        {
            // A crash is reported before the queue is tried; TryGetNext gives the end of the
            // stream (null) only once the queue is empty.
            if (IsCrashed) return Task.FromException<Events>(Error);

            if (TryGetNext(out Events result)) return Task.FromResult(result);

            // After being woken, the method calls itself again. A wake-up only means the state
            // changed, so the queue, the crash state and end-of-stream are all checked anew.
            return Task.Run(async () =>
            {
                await waitForNext(cancellationToken);
                return await GetNextAsync(cancellationToken);
            }, cancellationToken);
        }

        private Task waitForNext(CancellationToken cancellationToken = default)
        {
            var tcs = new TaskCompletionSource<bool>();

            // Without a real token no cancellation is registered, and the wait ends only when the
            // worker signals, stops or is disposed.
            if (cancellationToken != default(CancellationToken))
            {
                cancellationToken.Register(() =>
                {
                    waitingTasks.TryRemove(tcs, out int _);
                    if (!tcs.Task.IsCompleted) tcs.SetCanceled();
                });
            }

            waitingTasks.TryAdd(tcs, 0);
            // A result, the end or a crash that came before the waiter was added would never
            // signal it, so the state is checked once more.
            if (queue.Count > 0 || StreamReadFinished || IsCrashed) tcs.TrySetResult(true);
            return tcs.Task;
        }

        /// <summary>
        /// Tries to get next engine result
        /// </summary>
        /// <param name="result">null if there are no new results</param>
        /// <returns>Status if no new results are avaliable</returns>
        public bool TryGetNext(out Events result)
        {
            if (IsCrashed) throw Error;
            // Once finished, this always reports success with a null result. Callers treat a true
            // return with null as end of data.
            if (IsFinished)
            {
                result = null;
                return true;
            }

            bool hasResult = queue.TryDequeue(out result);
            if (StreamReadFinished && !hasResult)
            {
                IsFinished = true;
                result = null;
                return true;
            }

            // Every dequeue attempt wakes a worker that may be blocked on a full queue.
            fillLock.Set();
            return hasResult;
        }

        /// <summary>
        /// It is guaranteed that input stream will not be read more times when this flag is true
        /// </summary>
        public bool StreamReadFinished { get; protected set; }

        /// <summary>
        /// as per V2T-GRPC-API.md, "inputExhausted" property of TaskEvent is always true for V2T worker
        /// and "taskFinished" property of TaskEvent is always true after "input exhausted"
        /// so effectively finished property is same as StreamReadFinished property
        /// </summary>
        public bool IsFinished { get; protected set; }

        /// <summary>
        /// Packetizer work loop
        /// </summary>
        void work()
        {
            while (!Breaker.IsCancellationRequested && !StreamReadFinished)
            {
                try
                {
                    Events result = Next();
                    while (result != null)
                    {
                        // The queue is bounded by MaxQueuedResults. When it is full, the worker
                        // blocks until a reader dequeues or Breaker is cancelled.
                        if (queue.Count < MaxQueuedResults)
                        {
                            queue.Enqueue(result);

                            if (waitingTasks.Count > 0)
                            {
                                // The waiter set is swapped for a fresh one before signalling.
                                // Waiters that register during the signal land in the new set and
                                // are not lost.
                                var set = waitingTasks;
                                waitingTasks = new ConcurrentDictionary<TaskCompletionSource<bool>, int>();
                                foreach (var tcs in set.Keys) tcs.TrySetResult(true);
                            }

                            result = null;
                        }
                        else
                        {
                            fillLock.Reset();
                            // A stop during the wait keeps the result in hand for the next start.
                            try { fillLock.Wait(Breaker.Token); }
                            catch (OperationCanceledException) { queue.Enqueue(result); throw; }
                        }
                    }
                }
                // A wait that Stop or Dispose cancels is no crash.
                catch (OperationCanceledException) when (Breaker.IsCancellationRequested) { }
                catch (Exception e)
                {
                    Error = e;
                    Stop();
                }
            }

            Running = false;
            // When the loop ends, any remaining waiters are released so they re-check state and
            // see end-of-stream or the error.
            foreach (var tcs in waitingTasks.Keys) tcs.TrySetResult(true);
        }

        /// <summary>
        /// Summary: does the automated parts of audio packetizing
        /// Post: returns object that can be serialized direclty into event or null if stream did end
        /// </summary>
        /// <remarks>
        /// Guaranteed that this method will never be called after returning null
        /// </remarks>
        abstract protected Events Next();

        public Exception Error { get; private set; }

        public bool IsCrashed { get { return Error != null; } }
        public bool Running { get; private set; }

        public void Start()
        {
            if (IsCrashed) throw new InvalidOperationException("Cannot re-start crashed packetizer", Error);

            if (Running) return;
            // A thread runs only once, so each start gets a new worker, once the worker of an
            // earlier start has ended.
            if (worker.IsAlive) worker.Join();
            worker = new Thread(work) { Name = worker.Name };
            // A fresh Breaker is created for each start, because a cancelled source cannot be
            // reused.
            Breaker = new CancellationTokenSource();

            try
            {
                // OnStart runs before the worker thread starts, so subclasses can open their input
                // first. For a web stream, that means connecting.
                OnStart();
                Running = true;
                worker.Start();
            }
            catch (AggregateException e) when (e.InnerExceptions.Count == 1 && e.InnerException is TaskCanceledException) { }
        }

        public Task StartAsync()
        {
            return Task.Run(() => { Start(); }, Breaker.Token);
        }

        public void Stop()
        {
            if (!Running) return;
            Running = false;
            Breaker.Cancel();
            OnStop();

            foreach (TaskCompletionSource<bool> tcs in waitingTasks.Keys)
            {
                // Waiters see the stored error if the stop came from a crash, and otherwise see a
                // cancellation.
                if (Error != null) tcs.SetException(Error);
                else tcs.SetCanceled();
            }
        }

        /// <summary>
        /// Any stuff that needs to be done after work() loop exited
        /// </summary>
        protected virtual void OnStop() { }

        protected virtual void OnStart() { }

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (Running) Stop();
                // The worker ends before the fields that it reads are cleared.
                if (worker.IsAlive) worker.Join();

                Breaker = null;
                worker = null;
                queue = null;

                foreach (var tcs in waitingTasks.Keys) tcs.TrySetCanceled();
                waitingTasks.Clear();
                waitingTasks = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }

    /// <summary>
    /// StreamPacketizer converts binary data stream into audio events
    /// </summary>
    public class StreamPacketizer : AudioPacketizerBase
    {
        protected Stream inputStream;
        byte[] buffer = new byte[2048];

        public StreamPacketizer(Stream input) : base()
        {
            inputStream = input;
        }

        protected override Events Next()
        {
            // The read waits on Breaker, so Stop can interrupt a read that is blocked.
            var readTask = inputStream.ReadAsync(buffer, 0, buffer.Length);
            readTask.Wait(Breaker.Token);

            int read = readTask.Result;
            // A read of zero bytes means the stream has ended. After this, Next is never called
            // again.
            if (read == 0)
            {
                StreamReadFinished = true;
                return null;
            }
            else
            {
                return new Events
                {
                    Events_ =
                    {
                        new Event
                        {
                            Audio = new Event.Types.Audio
                            {
                                Body = ByteString.CopyFrom(buffer, 0, read)
                            }
                        }
                    }
                };
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    inputStream?.Dispose();
                    inputStream = null;
                }

                buffer = null;

                disposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion
    }

    /// <summary>
    /// WebStreamPacketizer converts binary data stream based on url into audio events
    /// </summary>
    public class WebStreamPacketizer : StreamPacketizer
    {
        string Url { get; }

        HttpClient client;
        bool connected = false;

        /// <summary>
        /// No stream exists until ConnectAsync succeeds, so the base class is given null here.
        /// </summary>
        public WebStreamPacketizer(string url) : base(null)
        {
            Url = url;
        }

        public void Connect() { ConnectAsync().Wait(); }
        public async Task ConnectAsync()
        {
            if (connected) throw new InvalidOperationException("Already connected");

            client = new HttpClient();
            // ResponseHeadersRead returns as soon as the headers arrive, so the audio body is read
            // as it streams instead of being buffered whole.
            var responsePackets = await client.GetAsync(Uri.EscapeUriString(Url), HttpCompletionOption.ResponseHeadersRead, Breaker.Token);
            if (!responsePackets.IsSuccessStatusCode) throw new HttpRequestException($"cannot connect to '{Url}', response: {responsePackets.ReasonPhrase}");
            inputStream = await responsePackets.Content.ReadAsStreamAsync();

            connected = true;
        }

        protected override void OnStart()
        {
            if (!connected) Connect();
            if (client == null) throw new InvalidOperationException($"Cannot start, { nameof(WebStreamPacketizer) } is not connected");
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected override void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    client?.Dispose();
                    client = null;
                }

                disposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
