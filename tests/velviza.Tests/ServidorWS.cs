/*
 * Runs the Python SOAP server from the repository as a child process for the tests in the "ws"
 * collection. The constructor reads the port from the first endpoint address in App.config and
 * makes a unique temporary data folder. It then starts python3 with both, collects stdout and
 * stderr into one buffer, and polls until the server is ready, has exited, or 30 seconds have
 * passed. Dispose kills the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace velviza.Tests
{
    // The replacement SOAP server (stubs/ws_server/server.py) on the port of src/App.config, with a fresh data folder.
    // Shared by every test class marked [Collection("ws")].
    public sealed class ServidorWS : IDisposable
    {
        public int Porta { get; }
        public string PastaDados { get; }
        public string PastaSaida => Path.Combine(PastaDados, "outbox");   // mail of velviza_EnviarEmail, *.eml

        readonly Process processo;
        readonly StringBuilder saida = new StringBuilder();

        public ServidorWS()
        {
            string raiz = Raiz();
            string config = Path.Combine(raiz, "src", "App.config");
            // The port is taken from the application's own endpoint address, so the server listens
            // where the code under test will call.
            Porta = new Uri(XDocument.Load(config).Descendants("endpoint").First().Attribute("address").Value).Port;
            PastaDados = Path.Combine(Path.GetTempPath(), "velviza_ws_" + Guid.NewGuid().ToString("N"));
            var psi = new ProcessStartInfo("python3", "\"" + Path.Combine(raiz, "stubs", "ws_server", "server.py") + "\" --data \"" + PastaDados + "\" --config \"" + config + "\" --pai " + Process.GetCurrentProcess().Id)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true
            };
            processo = Process.Start(psi);
            // Output events arrive on background threads, so every append here and the read in
            // Texto lock the same builder.
            processo.OutputDataReceived += (s, e) => { lock (saida) saida.AppendLine(e.Data); };
            processo.ErrorDataReceived += (s, e) => { lock (saida) saida.AppendLine(e.Data); };
            processo.BeginOutputReadLine();
            processo.BeginErrorReadLine();

            // ready when our process has announced itself and the port takes a connection
            for (DateTime fim = DateTime.Now.AddSeconds(30); ; Thread.Sleep(100))
            {
                if (processo.HasExited || DateTime.Now > fim)
                    throw new InvalidOperationException("ws_server não iniciou: " + Texto());
                // Checking for the announcement first stops another program already listening on
                // the port from passing the connection check.
                if (!Texto().Contains("ws_server: http://")) continue;
                // A refused connection throws SocketException, which is swallowed so the loop
                // sleeps 100 ms and tries again.
                try { using (new TcpClient("127.0.0.1", Porta)) break; }
                catch (SocketException) { }
            }
        }

        string Texto() { lock (saida) return saida.ToString(); }

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time, and walking up its
        /// parent folders finds the root that holds the server script.
        /// </summary>
        static string Raiz([CallerFilePath] string arquivo = "")
        {
            for (string d = Path.GetDirectoryName(arquivo); d != null; d = Path.GetDirectoryName(d))
                if (File.Exists(Path.Combine(d, "stubs", "ws_server", "server.py"))) return d;
            throw new DirectoryNotFoundException("stubs/ws_server/server.py");
        }

        public void Dispose()
        {
            // The process can exit between the HasExited check and Kill, and Kill then throws
            // InvalidOperationException.
            try { if (!processo.HasExited) { processo.Kill(); processo.WaitForExit(5000); } } catch (InvalidOperationException) { }
            try { Directory.Delete(PastaDados, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    [CollectionDefinition("ws")]
    public class ColecaoWS : ICollectionFixture<ServidorWS> { }
}
