// Stand-in for the game's web servers, which can't be had: an HTTP listener on 127.0.0.1 that
// answers a request for http://HOST/PATH (as it arrives when http_proxy points here) with the file
// www/HOST/PATH under its data folder, GET or POST alike, 404 when there is none. Every request
// and every POSTed form goes to its log (standard output and the Log list).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class Server
{
	readonly TcpListener listener;
	readonly string root;
	public readonly List<string> Log = new List<string>();
	public int Port { get; private set; }

	public Server(int port, string dataFolder)
	{
		root = Path.GetFullPath(Path.Combine(dataFolder, "www"));
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		new Thread(Accept) { IsBackground = true }.Start();
	}

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		string folder = args.Length > 1 ? args[1] : AppContext.BaseDirectory;
		var server = new Server(port, folder);
		Console.WriteLine("Server stand-in on 127.0.0.1:" + server.Port + ", data in " + server.root);
		Thread.Sleep(Timeout.Infinite);
	}

	public void Stop() { listener.Stop(); }

	void Accept()
	{
		while (true)
		{
			TcpClient client;
			try { client = listener.AcceptTcpClient(); }
			catch (Exception) { return; }
			ThreadPool.QueueUserWorkItem(_ => Answer(client));
		}
	}

	void Write(string line)
	{
		lock (Log) Log.Add(line);
		Console.WriteLine(line);
	}

	void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			try
			{
				string head = ReadHead(stream);
				string[] lines = head.Split("\r\n");
				string[] request = lines[0].Split(' ');
				string host = "";
				int length = 0;
				foreach (string line in lines)
				{
					int colon = line.IndexOf(':');
					if (colon < 0) continue;
					string name = line.Substring(0, colon).Trim().ToLowerInvariant(), value = line.Substring(colon + 1).Trim();
					if (name == "host") host = value;
					if (name == "content-length") length = int.Parse(value);
				}
				byte[] body = new byte[length];
				for (int read = 0; read < length;) read += stream.Read(body, read, length - read);
				Uri target = request[1].StartsWith("http://") ? new Uri(request[1]) : new Uri("http://" + host + request[1]);
				Write(request[0] + " " + target);
				if (length > 0) Write("  form: " + WebUtility.UrlDecode(Encoding.UTF8.GetString(body)));
				string file = Path.GetFullPath(Path.Combine(root, target.Host, Uri.UnescapeDataString(target.AbsolutePath).TrimStart('/')));
				bool found = file.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(file);
				byte[] content = found ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes("Not Found");
				string status = found ? "200 OK" : "404 Not Found";
				byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(header, 0, header.Length);
				stream.Write(content, 0, content.Length);
			}
			catch (Exception e)
			{
				Write("  failed: " + e.Message);
			}
		}
	}

	static string ReadHead(Stream stream)
	{
		var head = new StringBuilder();
		int b;
		while ((b = stream.ReadByte()) >= 0)
		{
			head.Append((char)b);
			if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n") break;
		}
		return head.ToString(0, Math.Max(0, head.Length - 4));
	}
}
