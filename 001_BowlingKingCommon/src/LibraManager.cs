/*
 * Fetches the current user's A/B test assignment as a string with a blocking HTTP GET. SetUID
 * stores the user id. Load sends that id as the userid query parameter, with an apikey header, to
 * the configured Libra URL, falling back to a built-in address when the shard config gives an
 * empty one. Load returns an empty string instead of null.
 */
using UnityEngine;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Specialized;

public class LibraManager : MonoBehaviour
{
	private static LibraManager m_instance;
	
	private static string API_KEY = "LIBRA_API_KEY";
	
	/// <summary>
	/// Static, so the id stored by SetUID is the one every request sends.
	/// </summary>
	private static string m_UID = string.Empty;
	private string m_result = string.Empty;
    private string GameId = "12"; 
	
	private const string devApiKey     = "LIBRA_DEV_API_KEY";
	private const string realApiKey    = "LIBRA_API_KEY";

	public static LibraManager Instance
	{
		get
		{
			if (null == m_instance)
			{
				m_instance = new LibraManager();
			}
			
			return m_instance;
		}
	}
	
	public void SetUID(string uid)
	{
		m_UID = uid;
	}
	
	/// <summary>
	/// Runs the request synchronously, then turns a null result into an empty string for callers.
	/// </summary>
	public string Load()
	{
		GetABTestResult();
		
		if (m_result == null) 
		{
			m_result = string.Empty;
		}
		
		return m_result;
	}
	
	private void GetABTestResult()
	{
		NameValueCollection ApiKeyHeader = new NameValueCollection();
		ApiKeyHeader.Add("apikey", API_KEY);
		
		NameValueCollection useridParam = new NameValueCollection();
		useridParam.Add("userid", m_UID);
		
		string _url = "http://libra.abtest.example:8080/12";

		// A non-empty LibraURL from the shard config replaces the built-in address.
		if (ShardConfigInfo.Instance.LibraURL.Length > 0)
		{
			_url = ShardConfigInfo.Instance.LibraURL;
		}

		m_result = DoGET(_url, useridParam, ApiKeyHeader);
    }

    /// <summary>
    /// Copies headers and query parameters onto the WebClient, downloads the body and decodes it as
    /// UTF-8. On a WebException that carries a response, such as an HTTP error status, the error
    /// body is returned instead. Without a response the result stays null. Other exception types
    /// are not caught here.
    /// </summary>
    string DoGET(string URL, NameValueCollection QueryStringParameters = null, NameValueCollection RequestHeaders = null)
    {
        string result = null;

        using (WebClient wc = new WebClient())
        {
            try
            {
                // Add headers if any were supplied
                if (RequestHeaders != null && RequestHeaders.Count > 0)
                {
                    foreach (string key in RequestHeaders.AllKeys)
                    {
                        wc.Headers.Add(key, RequestHeaders[key]);
                    }
                }

                // Add query parameters if any were supplied
                if (QueryStringParameters != null && QueryStringParameters.Count > 0)
                {
                    foreach (string key in QueryStringParameters.AllKeys)
                    {
                        wc.QueryString.Add(key, QueryStringParameters[key]);
                    }
                }

                // Blocks the calling thread until the server answers or the request fails.
                byte[] data = wc.DownloadData(URL);

                result = System.Text.Encoding.UTF8.GetString(data);

            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    Stream dataStream = ex.Response.GetResponseStream();
					
                    if (dataStream != null)
                    {
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
			
            return result;
        }

    }
}
