using System;

namespace PostitCommon
{
    /// <summary>
    /// Where requests go. When the environment variable API_GATEWAY holds an address (such as
    /// http://127.0.0.1:5080), each URL keeps its path and query and is sent to that address
    /// instead of its own scheme and host; unset, URLs go out as written.
    /// </summary>
    internal class Gateway
    {
        internal static Uri Address(string URL)
        {
            Uri uri = new Uri(URL);
            string gateway = Environment.GetEnvironmentVariable("API_GATEWAY");
            if (string.IsNullOrEmpty(gateway))
            {
                return uri;
            }
            return new Uri(gateway.TrimEnd('/') + uri.PathAndQuery);
        }
    }
}
