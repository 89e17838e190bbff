// Stand-in for the VIP club's server (outside code that can't be had): a small HTTP server on
// 127.0.0.1, on a free port, started the first time a scene asks for its address. It has no
// notice page vip.php.html (the page is put up only while the VIP server does not work), and its
// mailer listener takes the e-mail the club posts. It logs each request.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

public static class VipServer
{
	static readonly object gate = new object();
	static HttpListener listener;
	static string address;

	/// <summary>The server's address, http://127.0.0.1:PORT; the server starts on the first call.</summary>
	public static string Address
	{
		get
		{
			lock (gate)
			{
				if (address == null) Start();
				return address;
			}
		}
	}

	static void Start()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		address = "http://127.0.0.1:" + port;
		listener = new HttpListener();
		listener.Prefixes.Add(address + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true, Name = "VipServer" }.Start();
	}

	static void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (Exception) { return; }
			try { Answer(context); }
			catch (Exception e) { Debug.Log("VipServer: " + e.Message); }
		}
	}

	static void Answer(HttpListenerContext context)
	{
		HttpListenerRequest request = context.Request;
		string path = request.Url.AbsolutePath;
		int status = 404;
		string body = "";
		if (path.EndsWith("/vip_mailer_listener.php"))
		{
			string form;
			using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
				form = reader.ReadToEnd();
			string mail = Field(form, "mail-instruction");
			Debug.Log("VipServer: e-mail received: " + mail + " (confirm=" + request.QueryString["confirm"] + ", jkid=" + request.QueryString["jkid"] + ")");
			status = 200;
			body = "OK";
		}
		else if (path.EndsWith("/vip.php.html"))
		{
			Debug.Log("VipServer: VIP check: no notice page, the VIP server works");
		}
		else
		{
			Debug.Log("VipServer: " + request.HttpMethod + " " + path + ": not found");
		}
		byte[] bytes = Encoding.UTF8.GetBytes(body);
		context.Response.StatusCode = status;
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}

	/// <summary>A field of a url-encoded form.</summary>
	static string Field(string form, string name)
	{
		foreach (string pair in form.Split('&'))
		{
			int cut = pair.IndexOf('=');
			if (cut > 0 && WebUtility.UrlDecode(pair.Substring(0, cut)) == name)
				return WebUtility.UrlDecode(pair.Substring(cut + 1));
		}
		return "";
	}
}
