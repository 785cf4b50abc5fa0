/*
 * Keeps two tables for the client: one-shot response callbacks by request id and multicast push
 * handlers by route. PomeloClient fills them with request and on, and drains them from update;
 * neither table has a lock of its own.
 */
using System;
using System.Collections.Generic;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    /// <summary>
    /// Response callbacks by request id and push handlers by route.
    /// </summary>
    public class EventManager
    {
        Dictionary<uint, Action<JsonObject>> callBackMap = new Dictionary<uint, Action<JsonObject>>();
        Dictionary<string, Action<JsonObject>> eventMap = new Dictionary<string, Action<JsonObject>>();

        public void AddCallBack(uint id, Action<JsonObject> callback)
        {
            // Id 0 marks a notify, which gets no response, so id 0 and a null callback are not
            // stored; a repeated id replaces the earlier callback.
            if (id > 0 && callback != null)
                callBackMap[id] = callback;
        }

        // A response runs its request's callback once.
        public void InvokeCallBack(uint id, JsonObject data)
        {
            Action<JsonObject> callback;
            if (!callBackMap.TryGetValue(id, out callback)) return;
            // Removed before the call, so a second response with the same id finds nothing.
            callBackMap.Remove(id);
            callback(data);
        }

        public void AddOnEvent(string eventName, Action<JsonObject> callback)
        {
            Action<JsonObject> handlers;
            eventMap.TryGetValue(eventName, out handlers);
            // A missing route yields null, and null + callback is just callback; later handlers
            // are appended and run in the order added.
            eventMap[eventName] = handlers + callback;
        }

        public void InvokeOnEvent(string route, JsonObject msg)
        {
            Action<JsonObject> handlers;
            if (eventMap.TryGetValue(route, out handlers) && handlers != null)
                handlers(msg);
        }
    }
}
