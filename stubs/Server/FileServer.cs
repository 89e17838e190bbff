// Stand-in for the game's content server (outside code that can't be had): a small HTTP server on
// 127.0.0.1 that serves the files of one folder (the remote config, level files, resources). It
// answers GET with the file under the asked path, or 404; it logs each request.
using System;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;

public static class FileServer
{
	static HttpListener listener;
	static string root;

	public static void Start(string folder, int port)
	{
		root = Path.GetFullPath(folder);
		listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Debug.Log("FileServer: serving " + root + " at http://127.0.0.1:" + port);
		new Thread(Serve) { IsBackground = true, Name = "FileServer" }.Start();
	}

	public static void Stop()
	{
		if (listener == null) return;
		listener.Close();
		listener = null;
		Debug.Log("FileServer: stopped");
	}

	static void Serve()
	{
		HttpListener serving = listener;
		while (true)
		{
			HttpListenerContext context;
			try { context = serving.GetContext(); }
			catch (Exception) { return; }
			string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
			bool found = path.StartsWith(root) && File.Exists(path);
			Debug.Log("FileServer: GET " + context.Request.Url.AbsolutePath + (found ? "" : " not found"));
			context.Response.StatusCode = found ? 200 : 404;
			if (found)
			{
				byte[] body = File.ReadAllBytes(path);
				context.Response.OutputStream.Write(body, 0, body.Length);
			}
			context.Response.Close();
		}
	}
}
