using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using BowlingKingWebCommon;
using MiniJSON;
using UnityEngine;
using Xunit;

/// <summary>
/// BKApi and WWWManager against an HTTP peer on 127.0.0.1. The peer speaks the web API as BKApi
/// does: the form field "data" holds the BKPacketEncryptor-encrypted JSON request, and the reply
/// body is the encrypted JSON answer with its "ErrorCode". PhaseTitle's title states are entered
/// as its state table would (private members, by reflection), and the engine stand-in's frame loop
/// runs until the answer has arrived.
/// </summary>
[Collection("Engine")]
public class WebApiTests : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	readonly string baseUrl;
	readonly string oldDataFolder = EngineLoop.dataFolder;
	readonly string dataFolder = Path.Combine(Path.GetTempPath(), "webapi-tests-" + Guid.NewGuid().ToString("N"));
	readonly ManualResetEventSlim closing = new ManualResetEventSlim();
	readonly List<KeyValuePair<string, Dictionary<string, object>>> requests = new List<KeyValuePair<string, Dictionary<string, object>>>();

	// API name and request -> HTTP status and reply JSON (encrypted by the peer).
	Func<string, Dictionary<string, object>, KeyValuePair<int, Dictionary<string, object>>> answer;
	byte[] fileBytes = Encoding.UTF8.GetBytes("<Node><ID>1</ID></Node>");

	public WebApiTests()
	{
		EngineLoop.dataFolder = dataFolder;
		EngineLoop.Reset();

		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();

		baseUrl = "http://127.0.0.1:" + port + "/";
		listener.Prefixes.Add(baseUrl);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();

		BKApi.Instance.SetBaseUrl(baseUrl);
		WWWManager._cfTimeOutMaxTime = 5f;
	}

	public void Dispose()
	{
		closing.Set();
		listener.Close();
		ResourceManager.Instance.ResetVersion();
		EngineLoop.Reset();
		EngineLoop.dataFolder = oldDataFolder;
		try { Directory.Delete(dataFolder, true); } catch (IOException) { }
	}

	void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); }
			catch (Exception) { return; }
			ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
		}
	}

	void Handle(HttpListenerContext ctx)
	{
		string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
		byte[] body;
		int status = 200;
		if (path.StartsWith("files/"))
		{
			if (path == "files/slow") closing.Wait(10000);
			body = fileBytes;
		}
		else
		{
			string form = new StreamReader(ctx.Request.InputStream).ReadToEnd();
			Dictionary<string, object> request = null;
			foreach (string pair in form.Split('&'))
			{
				string[] kv = pair.Split('=');
				if (kv.Length == 2 && kv[0] == "data")
					request = (Dictionary<string, object>)Json.Deserialize(BKPacketEncryptor.Decrypt(WebUtility.UrlDecode(kv[1])));
			}
			lock (requests) requests.Add(new KeyValuePair<string, Dictionary<string, object>>(path, request));
			KeyValuePair<int, Dictionary<string, object>> reply = answer(path, request);
			status = reply.Key;
			body = Encoding.UTF8.GetBytes(BKPacketEncryptor.Encrypt(Json.Serialize(reply.Value)));
		}
		try
		{
			ctx.Response.StatusCode = status;
			ctx.Response.OutputStream.Write(body, 0, body.Length);
			ctx.Response.Close();
		}
		catch (Exception) { }
	}

	static object Get(object target, string field)
	{
		return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
	}

	static void Call(object target, string method)
	{
		target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, null);
	}

	Dictionary<string, object> Request(string api)
	{
		lock (requests) return requests.Find(r => r.Key == api).Value;
	}

	[Fact]
	public void FailedLoginReachesFailureBranch()
	{
		answer = (api, req) => new KeyValuePair<int, Dictionary<string, object>>(500, new Dictionary<string, object>());
		PhaseTitle title = new GameObject("PhaseTitle").AddComponent<PhaseTitle>();
		title.panelTitle = new GameObject("PanelTitle").AddComponent<PanelTitle>();
		title.panelTitle.loadingObject = new GameObject("loading");
		title.panelTitle.ConnectingObject = new GameObject("connecting");
		title.GetType().GetField("m_currentStataData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(title, (int)PhaseTitle.State.Login);

		Call(title, "Login");

		Assert.True(EngineLoop.RunUntil(() => (int)Get(title, "m_currentStataData") == (int)PhaseTitle.State.None, 10f, 1f / 30f, true));
		Assert.NotNull(Request("Login"));
		Assert.Null(Get(title, "m_serverIP"));
		Assert.False((bool)Get(title, "m_bNextState"));
		Assert.True(PrefabManager.Instance.panelPopupFail._activeSelf);
	}

	[Fact]
	public void WWWManagerDownloadsPatchFile()
	{
		fileBytes = Encoding.UTF8.GetBytes("<Node><ID>7</ID></Node>");

		ResourceManager.Instance.ProcessPatch(BraveRix.eServerType.eServerType_Dev, 7, new string[] { baseUrl + "files/New_RefPatchTest.xts" });

		Assert.True(EngineLoop.RunUntil(() => !ResourceManager.Instance.IsPatching, 10f, 1f / 30f, true));
		Assert.Equal(7, ResourceManager.Instance.ResourceDevVersion);
		Assert.Equal(fileBytes, File.ReadAllBytes(Path.Combine(Application.temporaryCachePath, "New_RefPatchTest.xts")));
	}

	[Fact]
	public void WWWManagerReportsTimeOut()
	{
		WWWManager._cfTimeOutMaxTime = 1f;
		WWWManager.WWWObject result = null;

		WWWManager.Instance.LoadWWWAsync(baseUrl + "files/slow", obj => result = obj);

		Assert.True(EngineLoop.RunUntil(() => result != null, 5f, 1f / 30f, true));
		Assert.True(result.isTimeOut);
		Assert.False(WWWManager.IsSuccessWWWObject(result));
		Assert.Equal(baseUrl + "files/slow", result.wwwPath);
	}
}
