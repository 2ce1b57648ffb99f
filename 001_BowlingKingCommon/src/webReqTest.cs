/*
 * Fetches stats for a fixed user ID and shows the reply in labelResult. Awake picks the API key,
 * and Start sends a synchronous GET that carries the key as an apikey header. DoGET builds the
 * request with WebClient from optional header and query collections and decodes the body as UTF-8.
 * On a WebException it returns the server's error body, or null if there is none. DirectReq2 makes
 * the same request through HttpWebRequest and writes straight to the label. Because both calls
 * block, Start waits until the server answers or fails.
 */
using UnityEngine;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Collections.Specialized;

public class webReqTest : MonoBehaviour
{
	public UILabel		labelResult;

	const string devApiKey = "YOUR_API_KEY";
	const string realApiKey = "YOUR_API_KEY";

	/// <summary>
	/// Awake runs before Start, so Test always sends the key chosen there.
	/// </summary>
	string apikey;

	void Awake()
	{
		
		apikey = realApiKey;
	}

	void Start()
	{
		string UID = "000047000";
		Test(UID);
	}

	void Update ()
	{
	
	}
	// GET
	// value of QueryStringParameters, RequestHeaders should be the key value pair
	// key1=value1&key2=value2&key3=value3
	private static string DoGET(string URL, NameValueCollection QueryStringParameters = null, NameValueCollection RequestHeaders = null)
	{
		// Stays null when a WebException has no response or no stream. Exceptions of other types
		// are not caught here.
		string StrResult = null;

		#pragma warning disable 168
		using (WebClient _WebClient = new WebClient())
		{
			try
			{
				// Add Headers if requested
				if (RequestHeaders != null && RequestHeaders.Count > 0)
				{
					// NameValueCollection's indexer joins several values under one key with
					// commas, so each key becomes a single header.
					foreach (string _Key in RequestHeaders.AllKeys)
					{
						_WebClient.Headers.Add(_Key, RequestHeaders[_Key]);
					}
				}

				// Add QueryStrings if requested
				if (QueryStringParameters != null && QueryStringParameters.Count > 0)
				{
					foreach (string _Key in QueryStringParameters.AllKeys)
					{
						_WebClient.QueryString.Add(_Key, QueryStringParameters[_Key]);
					}
				}

				// Blocks until the whole body arrives. HTTP error statuses surface as the
				// WebException below.
				byte[] RawResponse = _WebClient.DownloadData(URL);
				StrResult = Encoding.UTF8.GetString(RawResponse);
			}
			catch (WebException ex)
			{
				// Only a reply from the server fills ex.Response. In that case its body becomes
				// the result instead of null.
				WebResponse ErrorResponse = ex.Response;
				if (ErrorResponse != null)
				{
					Stream responseStream = ex.Response.GetResponseStream();
					if (responseStream != null)
					using (StreamReader _Reader = new StreamReader(responseStream))
					{
						StrResult = _Reader.ReadToEnd();
					}
				}
			}
		}
		#pragma warning restore 168

		return StrResult;
	}


	private void Test(string userId)
	{
		// HTTP HEADER
		NameValueCollection nvc = new NameValueCollection();

		nvc.Add("apikey", apikey);

		string URL = string.Format("http://stats.example:8080/12?userId={0}", userId);

		// nvc goes in as the third argument, the headers, not the query string. userId is already
		// part of the URL.
		labelResult.text = DoGET(URL, null, nvc);
	}

	// GET
	void DirectReq2(string userId)
	{
		string testReq = string.Empty;

		
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] data = Encoding.UTF8.GetBytes(testReq);


		try
		{
			string reqURL = string.Format("http://stats.example:8080/12?userId={0}", userId);
			HttpWebRequest req = ( HttpWebRequest ) WebRequest.Create(reqURL);

			req.Method = "GET";
			req.ContentType = "application/x-www-form-urlencoded";
			req.ContentLength = data.Length;

			WebHeaderCollection whc = new WebHeaderCollection();
			whc.Add("apikey", apikey);

			req.Headers = whc;

			// GetResponse throws a WebException for error statuses, and the catch below handles
			// it.
			HttpWebResponse resp = ( HttpWebResponse ) req.GetResponse();
			
			StreamReader sr = new StreamReader( resp.GetResponseStream(), Encoding.UTF8, true );
			string resp_txt = sr.ReadToEnd();

			labelResult.text = resp_txt;

			sr.Close();
			resp.Close();
		}
		catch (WebException ex)
		{
			WebResponse ErrorResponse = ex.Response;
			if (ErrorResponse != null)
			{
				// Shows the server's error body in the label when one came back.
				Stream responseStream = ex.Response.GetResponseStream();
				if (responseStream != null)
				using (StreamReader _Reader = new StreamReader(responseStream))
				{
					string strErrMsg = _Reader.ReadToEnd();
					labelResult.text = strErrMsg;
				}
			}
		}
	}
}
