// Replacement of the game's status server (statushost.example), which can't be had here. It serves
// the status file that the person running it gives, on this machine, to plain requests and to
// requests sent through it as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the game's own
// address stays as it is.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class StatusServer : IDisposable
{
	private readonly TcpListener listener;
	private readonly string status;

	/// <summary>status is the reply itself, or the path of a file that holds it.</summary>
	public StatusServer(int port, string status)
	{
		this.status = status;
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(Serve);
	}

	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	public void Dispose() { listener.Stop(); }

	private async Task Serve()
	{
		while (true)
		{
			TcpClient client;
			try { client = await listener.AcceptTcpClientAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Answer(client));
		}
	}

	private void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string requestLine = reader.ReadLine() ?? string.Empty;
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			string[] parts = requestLine.Split(' ');
			bool found = parts.Length > 1 && parts[0] == "GET" && parts[1].EndsWith("/info/status.txt");
			string body = found ? (File.Exists(status) ? File.ReadAllText(status) : status) : "not found";
			byte[] content = Encoding.UTF8.GetBytes(body);
			byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") +
				"\r\nContent-Type: text/plain\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(content, 0, content.Length);
		}
	}

	/// <summary>StatusServer PORT STATUS-OR-FILE: serves until stopped.</summary>
	public static void Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.Error.WriteLine("usage: StatusServer PORT STATUS-OR-FILE   (for example 8099 \"1,https://example.org/campaign\")");
			Environment.Exit(2);
		}
		using (StatusServer server = new StatusServer(int.Parse(args[0]), args[1]))
		{
			Console.WriteLine("serving /info/status.txt on 127.0.0.1:" + server.Port);
			Task.Delay(-1).Wait();
		}
	}
}
