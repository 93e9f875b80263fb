/*
 * Runs a serial queue of JSON POST requests, sending only the head of the list at a time and
 * handing its deserialized reply to that request's callback. The status moves from Stopped to Idle
 * to Busy. MakeNextRequest decides whether to start or continue. MakeRequest sends the head and,
 * in its finally block, removes it and calls MakeNextRequest again, so the queue drains without
 * outside calls. Replies with status OK may update AppSettings.Token. StopQueue halts the loop
 * after the current send, and Start, or any add that calls MakeNextRequest, resumes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Net.Http;

using Xamarin.Forms;

namespace CalneFen
{
    public class WebRequestQueue
    {
        #region Global Variable Declarations

        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("WebRequestQueue");

        #endregion

        #region Class Variables

        private static CancellationToken token = new CancellationToken();
        /// <summary>
        /// Stopped means no send loop runs, Idle means the loop may send the next head, and Busy
        /// means a send is in flight with its request still at index 0.
        /// </summary>
        private QueueStatus currentStatus;
        /// <summary>
        /// Static, so it is shared by every instance of the queue; it holds the request being sent,
        /// which stays in the list until MakeRequest's finally block removes it.
        /// </summary>
        private static QueueRequest currentRequest;

        /// <summary>
        /// Set from the start of a send until the queue empties or StopQueue runs, even after the
        /// using block has disposed it; MakeNextRequest will not start from Stopped while it is
        /// non-null.
        /// </summary>
        private HttpClient httpClient;

        /// <summary>
        /// Index 0 is the request being sent or the next one to send; most edits take a lock on the
        /// list itself.
        /// </summary>
        public List<QueueRequest> requests = new List<QueueRequest>();

        #endregion

        #region Abstract Classes and Enumerators

        private enum QueueStatus
        {
            Stopped,
            Idle,
            Busy
        }

        /// <summary>
        /// Only the names are used: ToString() of a value becomes the error text passed to
        /// FromError in the catch blocks.
        /// </summary>
        private enum WebRequestStatus
        {
            Completed,
            WebException,
            BeginWebRequestGeneralError,
            FinishWebRequestGeneralError
        }

        /// <summary>
        /// Non-generic base so that requests with different result types can share one list; the
        /// generic constructor does not set Id.
        /// </summary>
        public abstract class QueueRequest
        {
            public string Url;
            public string Id;
            public object Json;
        }

        /// <summary>
        /// MakeRequest picks the reply type by comparing this runtime type against
        /// &lt;ResultJson,ResultJson&gt; and &lt;ResultJsonJson,ResultJsonJson&gt;, and treats
        /// every other pairing as &lt;ResultArrayJson,ResultArrayJson&gt;.
        /// </summary>
        public class QueueRequest<T, TResult> : QueueRequest
        {
            public Func<T, TResult> Callback;

            public QueueRequest(string url, object json, Func<T, TResult> callback)
            {
                Url = url;
                Json = json;
                Callback = callback;
            }
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Starts Stopped with no client; nothing is sent until an add or Start calls
        /// MakeNextRequest.
        /// </summary>
        public WebRequestQueue()
        {
            currentStatus = QueueStatus.Stopped;
            httpClient = null;
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Appends to the tail and nudges the queue; if a send is in flight, MakeNextRequest does
        /// nothing and the request waits until the running loop reaches it.
        /// </summary>
        public async void AddToQueue<T, TResult>(string url, object json, Func<T, TResult> callback)
        {
            lock (requests) requests.Add(new QueueRequest<T, TResult>(url, json, callback));

            MakeNextRequest();
        }

        /// <summary>
        /// The queue is nudged only when callnextrequest is true, so with the default false the
        /// request waits for a running loop or a later Start.
        /// </summary>
        public async void AddToQueue<T, TResult>(QueueRequest queueRequest, bool callnextrequest = false)
        {

            var jsonInput = queueRequest.Json;

            lock (requests) requests.Add(queueRequest);

            if (callnextrequest)
                MakeNextRequest();
        }

        /// <summary>
        /// While Busy, index 0 is the request being sent, so inserting at 1 makes this the next
        /// one; otherwise it goes to 0 and is sent first. For example, Busy with [A (sending), B]
        /// becomes [A, new, B].
        /// </summary>
        public void AddToTopOfQueue<T, TResult>(string url, object json, Func<T, TResult> callback)
        {
            if (currentStatus == QueueStatus.Busy)
            {
                lock (requests) requests.Insert(1, new QueueRequest<T, TResult>(url, json, callback));
            }
            else
            {
                lock (requests) requests.Insert(0, new QueueRequest<T, TResult>(url, json, callback));
            }

            MakeNextRequest();
        }

        /// <summary>
        /// Uses the same placement rule as the overload above, for a ready-made request.
        /// </summary>
        public void AddToTopOfQueue<T, TResult>(QueueRequest queueRequest)
        {
            if (currentStatus == QueueStatus.Busy)
            {
                lock (requests) requests.Insert(1, queueRequest);
            }
            else
            {
                lock (requests) requests.Insert(0, queueRequest);
            }

            MakeNextRequest();
        }

        /// <summary>
        /// Removes each request whose URL Web.CanDeleteFromQueue accepts, in two passes so the list
        /// is not changed while it is being enumerated.
        /// </summary>
        public void ClearQueue()
        {
            var indexesToRemove = new List<int>();

            int removedCount = 0;
            int fullIndex = 0;

            foreach (var request in requests)
            {
                if (Web.CanDeleteFromQueue(request.Url))
                {
                    Log.Debug("Marking request obsolete: " + request.Url);
                    indexesToRemove.Add(fullIndex);
                }

                fullIndex++;
            }

            if (indexesToRemove.Count() > 0)
            {
                foreach (var index in indexesToRemove)
                {
                    // The indexes were collected in ascending order and each removal shifts later
                    // items down by one, so removedCount is subtracted: marked indexes 1 and 3
                    // become RemoveAt(1) and then RemoveAt(2).
                    lock (requests) requests.RemoveAt(index - removedCount);

                    removedCount++;
                }
            }
        }

        /// <summary>
        /// From Stopped it starts only if requests wait and no client is held; from Idle it sends
        /// or stops; from Busy it does nothing.
        /// </summary>
        public async void Start()
        {
            MakeNextRequest();
        }

        /// <summary>
        /// Puts the current request back at the front so it is sent again on restart, unless it is
        /// still there (while Busy it stays at index 0 until its finally block removes it). This
        /// only happens from Idle or Busy.
        /// </summary>
        public void StopQueue()
        {
            if (currentStatus ==  QueueStatus.Idle || currentStatus == QueueStatus.Busy)
            {
                // Disposing and nulling the client here is what later lets MakeNextRequest start
                // again from Stopped.
                currentStatus = QueueStatus.Stopped;

                if (httpClient != null)
                {
                    httpClient.Dispose();
                    httpClient = null;
                }

                lock (requests)
                    if (!requests.Contains(currentRequest))
                        requests.Insert(0, currentRequest);
            }
        }

        /// <summary>
        /// Idle with an empty list stops the loop and releases the client, and Idle with items
        /// sends the head. Stopped moves to Idle first when it can start. Busy is left alone, so a
        /// send in flight is not doubled.
        /// </summary>
        private void MakeNextRequest()
        {
            Log.Debug("Queue status is (MakeNextRequest): " + currentStatus.ToString());
            if (currentStatus == QueueStatus.Idle)
            {
                if (requests.Count == 0)
                {
                    currentStatus = QueueStatus.Stopped;

                    if (httpClient != null)
                    {
                        httpClient.Dispose();
                        httpClient = null;
                    }
                }
                else if (requests.Count > 0)
                    MakeRequest();
            }
            else if (currentStatus == QueueStatus.Stopped)
            {
                try
                {
                    // A non-null httpClient means a send still holds a client, so starting now
                    // would run two requests at once.
                    if (requests.Count() > 0 && httpClient == null)
                    {
                        currentStatus = QueueStatus.Idle;

                        Log.Debug("Calling MakeRequest now");

                        MakeRequest();
                    }
                    else
                    {
                        Log.Debug("MakeRequest not called: " + requests.Count() + (httpClient == null ? "NULL!!" : "OK"));
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("ERROR THAT's WHY!!!!" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Sends the head request and reports the outcome to its callback; its finally block
        /// removes the request and re-enters MakeNextRequest, which keeps the queue moving.
        /// </summary>
        private async void MakeRequest(bool retryAfterfailedToken = false)
        {
            var process = Guid.NewGuid();

            // The Guid tags every log line of this one attempt, so interleaved attempts can be
            // told apart.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (retryAfterfailedToken)
                    Log.Debug("=========================================> Starting MakeRequest AFTER FAILED TOKEN! " + process.ToString());
                else
                    Log.Debug("=========================================> Starting MakeRequest " + process.ToString());
            });

            // When retryAfterfailedToken is true, this status guard is skipped, so that path sends
            // even while Busy or Stopped.
            if (!retryAfterfailedToken)
            {
                if (currentStatus == QueueStatus.Stopped || currentStatus == QueueStatus.Busy)
                {
                    Log.Debug("== Cannot start! Returning " + process.ToString());
                    return;
                }
            }

            // Busy is set before the head is read, so a nudge arriving meanwhile returns without
            // sending.
            currentStatus = QueueStatus.Busy;

            lock (requests) currentRequest = requests.FirstOrDefault();

            if (currentRequest != null)
            {
                StringContent content = null;
                // Set once the reply is handed to the callback; a throw after that is not answered again.
                var replied = false;

                try
                {
                    var jsonParam = JsonConvert.SerializeObject(currentRequest.Json);

                    // The using block disposes the client at its end but leaves the field set; the
                    // finally block or StopQueue nulls it.
                    using (httpClient = new HttpClient())
                    {
                        content = new StringContent(jsonParam);
                        content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                        var response = await httpClient.PostAsync(new Uri(currentRequest.Url), content);

                        // The reply's content type is forced to JSON before reading. A non-2xx
                        // status makes EnsureSuccessStatusCode throw, which lands in the general
                        // catch and gives the callback a BeginWebRequestGeneralError result.
                        response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                        response.EnsureSuccessStatusCode();

                        var contentResult = await response.Content.ReadAsByteArrayAsync();
                        var resultString = Encoding.UTF8.GetString(contentResult, 0, contentResult.Length);

                        Log.Debug("== Message received: " + currentRequest.Url + " " + process.ToString());

                        var type = currentRequest.GetType();

                        // An exact type comparison, so a subclass of these generic types would
                        // fall through to the array branch.
                        if (type == typeof(QueueRequest<Web.ResultJson, Web.ResultJson>))
                        {
                            var result = JsonConvert.DeserializeObject<Web.ResultJson>(resultString);

                            try
                            {
                                // A /login reply carries the token in value, and other OK replies
                                // carry it in token. That token is kept unless value is "failed
                                // token" in any letter case, or exactly "error211".
                                if (result != null && currentRequest.Url.EndsWith("/login") && result.status == "OK")
                                {
                                    AppSettings.Token = result.value;
                                }
                                else if (result != null && result.status == "OK")
                                {
                                    if (result.value?.ToLower() != "failed token" && result.value != "error211")
                                        AppSettings.Token = result.token;
                                }
                            } catch(Exception ex)
                            {
                                Log.Error("Could not save token...");
                            }

                            // Set before the callback, so a throw inside the callback is not
                            // followed by a second, error reply from the general catch.
                            replied = true;
                            ((QueueRequest<Web.ResultJson, Web.ResultJson>)currentRequest).Callback?.Invoke(result);
                        }
                        else if (type == typeof(QueueRequest<Web.ResultJsonJson, Web.ResultJsonJson>))
                        {
                            var result = JsonConvert.DeserializeObject<Web.ResultJsonJson>(resultString);

                            try
                            {
                                // A null token makes ToLower throw; the inner catch logs it, no
                                // token is saved, and the callback still receives the result.
                                if (result != null && result.status == "OK" && result.token.ToLower() != "failed token")
                                    AppSettings.Token = result.token;
                            }
                            catch (Exception ex)
                            {
                                Log.Error("Could not save token...");
                            }

                            replied = true;
                            ((QueueRequest<Web.ResultJsonJson, Web.ResultJsonJson>)currentRequest).Callback?.Invoke(result);
                        }
                        else
                        {
                            // Any request type other than the two above is read as
                            // ResultArrayJson; if its runtime type is not that pairing, the cast
                            // below throws after replied is set, so no error reply follows.
                            var result = JsonConvert.DeserializeObject<Web.ResultArrayJson>(resultString);

                            try
                            {
                                if (result != null && result.status == "OK" && result.token.ToLower() != "failed token")
                                    AppSettings.Token = result.token;
                            }
                            catch (Exception ex)
                            {
                                Log.Error("Could not save token...");
                            }

                            replied = true;
                            ((QueueRequest<Web.ResultArrayJson, Web.ResultArrayJson>)currentRequest).Callback?.Invoke(result);
                        }
                    }
                }
                catch (WebException ex)
                {
                    Log.Error("== Error: " + ex.StackTrace + " " + process.ToString());

                    // Each pairing gets a FromError result whose text is the name WebException;
                    // the array branch's cast is wrapped because other pairings would fail it.
                    var type = currentRequest.GetType();

                    if (type == typeof(QueueRequest<Web.ResultJson, Web.ResultJson>))
                    {
                        QueueRequest<Web.ResultJson, Web.ResultJson> queueRequest = ((QueueRequest<Web.ResultJson, Web.ResultJson>)currentRequest);
                        queueRequest.Callback?.Invoke(Web.ResultJson.FromError(WebRequestStatus.WebException.ToString()));
                    }
                    else if (type == typeof(QueueRequest<Web.ResultJsonJson, Web.ResultJsonJson>))
                    {
                        var queueRequest = ((QueueRequest<Web.ResultJsonJson, Web.ResultJsonJson>)currentRequest);
                        queueRequest.Callback?.Invoke(Web.ResultJsonJson.FromError(WebRequestStatus.WebException.ToString()));
                    }
                    else
                    {
                        try
                        {
                            QueueRequest<Web.ResultArrayJson, Web.ResultArrayJson> queueRequest = ((QueueRequest<Web.ResultArrayJson, Web.ResultArrayJson>)currentRequest);
                            queueRequest.Callback?.Invoke(Web.ResultArrayJson.FromError(WebRequestStatus.WebException.ToString()));
                        }
                        catch (Exception ex2)
                        {
                            Log.Error("Web exception when trying to process web request");
                        }
                    }
                }
                catch (ObjectDisposedException ex)
                {
                    // No callback runs in this case, but the finally block still removes the
                    // request and moves on.
                    Log.Error("== OBJECT DISPOSED! Cannot do callback for " + currentRequest.Url);
                }
                catch (Exception ex)
                {
                    Log.Error("== Error: " + ex.Message + " " + process.ToString());
                    // Returning here still runs the finally block, so the request is removed and
                    // the queue continues; it only skips the error reply.
                    if (replied)
                        return;

                    var type = currentRequest.GetType();

                    if (type == typeof(QueueRequest<Web.ResultJson, Web.ResultJson>))
                    {
                        var queueRequest = ((QueueRequest<Web.ResultJson, Web.ResultJson>)currentRequest);

                        queueRequest.Callback?.Invoke(Web.ResultJson.FromError(WebRequestStatus.BeginWebRequestGeneralError.ToString()));
                    }
                    else if (type == typeof(QueueRequest<Web.ResultJsonJson, Web.ResultJsonJson>))
                    {
                        var queueRequest = ((QueueRequest<Web.ResultJsonJson, Web.ResultJsonJson>)currentRequest);

                        queueRequest.Callback?.Invoke(Web.ResultJsonJson.FromError(WebRequestStatus.BeginWebRequestGeneralError.ToString()));
                    }
                    else
                    {
                        try
                        {
                            var queueRequest = ((QueueRequest<Web.ResultArrayJson, Web.ResultArrayJson>)currentRequest);

                            queueRequest.Callback?.Invoke(Web.ResultArrayJson.FromError(WebRequestStatus.BeginWebRequestGeneralError.ToString()));
                        }
                        catch (Exception ex2)
                        {
                            Log.Error("Could not process web request");
                        }
                    }
                }
                finally
                {
                    // StopQueue during the send leaves the queue stopped until it is started again.
                    var stopped = currentStatus == QueueStatus.Stopped;

                    // Remove matches by reference, so only this attempt's request leaves the list,
                    // wherever it now sits.
                    if (requests != null)
                    {
                        if (requests.Count > 0)
                        {
                            lock (requests) requests.Remove(currentRequest);

                            Log.Debug("== Requests waiting: " + requests.Count() + " " + process.ToString());
                        }
                    }
                    else
                        Log.Debug("== Requests is null " + process.ToString());

                    // An empty list ends the loop: the already disposed client is released and
                    // nulled, so a later nudge from Stopped can start. Otherwise Idle lets the
                    // MakeNextRequest below send the next head.
                    if (requests.Count() == 0)
                    {
                        if (httpClient != null)
                        {
                            httpClient.Dispose();
                            httpClient = null;
                        }

                        currentStatus = QueueStatus.Stopped;

                        Log.Debug("== Queue stopped. No more requests " + process.ToString());
                    }
                    else if (!stopped)
                    {
                        lock (requests) Log.Debug("== Starting next request " + requests.First().Url + " " + process.ToString());

                        currentStatus = QueueStatus.Idle;
                    }

                    if (content != null)
                    {
                        content.Dispose();
                        content = null;
                    }

                    Log.Debug("=========================================> REACHED FINAL " + process.ToString());

                    // Runs after every attempt, success or failure, so the queue drains without
                    // outside calls, unless it was stopped.
                    if (!stopped)
                        MakeNextRequest();
                }
            }
            else
            {
                // With no head to send, it waits two seconds and then calls MakeNextRequest, which
                // from Idle stops the queue if the list is empty or tries again.
                currentStatus = QueueStatus.Idle;
                await Task.Delay(2000);
                MakeNextRequest();
            }
        }

        /// <summary>
        /// When not logged in, returns the first request whose Json is not a Web.BaseJson, or null
        /// if there is none; when logged in, returns the head, or null on an empty list.
        /// </summary>
        private QueueRequest GetNextRequest()
        {
            if (!App.Instance.IsLoggedIn)
            {
                foreach (var request in requests)
                {
                    if (!App.Instance.IsLoggedIn && !(request.Json is Web.BaseJson))
                    {
                        return request;
                    }
                }

                Log.Debug("Not logged in yet, skipping " + requests.Count() + " messages...");

                return null;
            }

            return requests.FirstOrDefault();
        }

        /// <summary>
        /// Posts stored credentials to /login over httpClient, which must already be a live client
        /// or PostAsync throws. Returns false when not configured or when credentials are empty.
        /// </summary>
        private async Task<bool> Login()
        {
            var username = AppSettings.UserName;
            var password = AppSettings.Password;
            bool loggedIn = false;

            if (AppSettings.IsConfigured && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                var jsonParam = JsonConvert.SerializeObject(new Web.LoginJson
                {
                    username = username,
                    password = password
                }
                );

                var content = new StringContent(jsonParam);
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

                var response = await httpClient.PostAsync(new Uri(Web.ParseUrl("/login")), content);

                response.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
                // A non-2xx status throws out of Login rather than returning false.
                response.EnsureSuccessStatusCode();

                var contentResult = await response.Content.ReadAsByteArrayAsync();
                var resultString = Encoding.UTF8.GetString(contentResult, 0, contentResult.Length);

                Log.Debug("Message received");

                var result = JsonConvert.DeserializeObject<Web.ResultJson>(resultString);

                if (result != null && result.status == "OK")
                {
                    Log.Debug("Token updated!");

                    // As in the /login branch of MakeRequest, the token comes from value, not
                    // token.
                    AppSettings.Token = result.value;
                    loggedIn = true;
                }
                else
                {
                    loggedIn = false;
                }
            }
            else
            {
                loggedIn = false;
            }

            return loggedIn;
        }

        #endregion
    }
}
