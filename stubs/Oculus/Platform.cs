// Stand-in for the Oculus Platform store SDK. The store can't be had here, so the entitlement
// check always answers "not entitled" (IsError true); nothing switches that. As in the SDK, the
// answer comes later: RunCallbacks, which the engine loop calls each frame, delivers it.
using System.Collections.Generic;

namespace Oculus.Platform
{
    public static class Core
    {
        public static void AsyncInitialize(string appId = null) { }
    }

    public static class Entitlements
    {
        public static Request IsUserEntitledToApplication() => new Request();
    }

    public class Request
    {
        static readonly Queue<Message.Callback> waiting = new Queue<Message.Callback>();

        public Request OnComplete(Message.Callback callback)
        {
            waiting.Enqueue(callback);
            return this;
        }

        public static void RunCallbacks()
        {
            for (int n = waiting.Count; n > 0; n--) waiting.Dequeue()(new Message());
        }

        internal static void Reset() => waiting.Clear();
    }

    public class Message
    {
        public delegate void Callback(Message message);
        public bool IsError => true;
    }
}
