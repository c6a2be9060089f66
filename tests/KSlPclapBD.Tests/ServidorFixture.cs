/*
 * Starts the test server as a mono child process on a free loopback port and waits until it prints
 * its listening line. Dispose kills that process; Terminar then Iniciar restarts it on the same
 * port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace KSlPclapBD.Tests
{
	// Runs the stand-in server (stubs/KSlPclapWCF, built with the tests) under mono on a free port of localhost.
	public class ServidorFixture : IDisposable
	{
		public readonly string Servidor;
		private readonly string g_programa;
		private Process g_proceso;

		public ServidorFixture()
		{
			// Port 0 makes the OS pick a free port, which is released again before the server
			// binds it.
			TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
			libre.Start();
			Servidor = "localhost:" + ((IPEndPoint)libre.LocalEndpoint).Port;
			libre.Stop();
			DirectoryInfo salida = new DirectoryInfo(AppContext.BaseDirectory);
			DirectoryInfo raiz = salida;
			// Walks up from the test output folder to the one holding KSlPclapBD.slnx; if no
			// ancestor has it, raiz becomes null and this throws.
			while (!File.Exists(Path.Combine(raiz.FullName, "KSlPclapBD.slnx"))) {
				raiz = raiz.Parent;
			}
			// salida.Parent.Name is the folder above the output folder, e.g. Debug in
			// bin/Debug/net48.
			g_programa = Path.Combine(raiz.FullName, "stubs", "KSlPclapWCF", "bin", salida.Parent.Name, "net48", "KSlPclapWCF.exe");
			Iniciar();
		}

		public void Iniciar()
		{
			ManualResetEventSlim escuchando = new ManualResetEventSlim();
			g_proceso = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + g_programa + "\" net.tcp://" + Servidor + "/KSlPclapWCF") { RedirectStandardOutput = true } };
			g_proceso.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("Escuchando")) escuchando.Set(); };
			g_proceso.Start();
			g_proceso.BeginOutputReadLine();
			// Waits at most 30 seconds for a line starting with "Escuchando".
			if (!escuchando.Wait(TimeSpan.FromSeconds(30))) {
				throw new InvalidOperationException("El servidor no escucha en " + Servidor);
			}
		}

		public void Terminar()
		{
			g_proceso.Kill();
			g_proceso.WaitForExit();
		}

		public void Dispose()
		{
			Terminar();
		}
	}
}
