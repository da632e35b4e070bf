// Stand-in for the game's server (not the game's code): the console program. It serves the game
// client on 127.0.0.1 until it is stopped (Ctrl+C or end of the process).
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			ServerOptions options = ServerOptions.Parse(args);
			Server server = new Server(options);
			server.Start();

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
