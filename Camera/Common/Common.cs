/*
 * Plain data types for the camera request and the dialog result, plus a Json.NET wrapper that
 * serializes any object to a JSON string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MileTor.Camera.Common
{
    public class RequestInterface
    {
        public int PhotoInterface;
        public string ImageFormat;
        public int CapturesTotal;
        public int CapturesTimes;
        public bool IsAutoConnect;
    }

    public class DialogResponse
    {
        public int code;
        public string message;
        /// <summary>
        /// The list starts out empty so the dialog can append frames straight away.
        /// </summary>
        public List<string> data = new List<string>();
    }

    public static class JsonHelper
    {
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
