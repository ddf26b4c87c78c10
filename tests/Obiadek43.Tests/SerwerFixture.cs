using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Uruchamia zastępnik usługi (stubs/SerwerWebApi) na wolnym porcie pętli zwrotnej i kieruje
    /// na niego ustawienie programu AdresUslugi.
    /// </summary>
    public class SerwerFixture : IDisposable
    {
        private readonly Process serwer;
        private static int ostatniPodmiot = 100;

        public SerwerFixture()
        {
            int port = WolnyPort();
            string katalog = Path.GetDirectoryName(typeof(SerwerFixture).Assembly.Location);
            while (!Directory.Exists(Path.Combine(katalog, "stubs", "SerwerWebApi")))
                katalog = Path.GetDirectoryName(katalog.TrimEnd('/'));
            string dll = Path.Combine(katalog, "stubs", "SerwerWebApi", "bin", "Debug", "net10.0", "SerwerWebApi.dll");
            serwer = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls http://127.0.0.1:{port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            serwer.OutputDataReceived += (s, e) => { };
            serwer.BeginOutputReadLine();
            // Adres zastępnika trafia do pliku konfiguracji domeny testów (Obiadek43.Tests.dll.config).
            string plik = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            System.Xml.Linq.XDocument konfiguracja = System.Xml.Linq.XDocument.Load(plik);
            konfiguracja.Root.Element("appSettings").Element("add").SetAttributeValue("value", $"http://127.0.0.1:{port}/api");
            konfiguracja.Save(plik);
            WczytajKonfiguracjePonownie();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient k = new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new InvalidOperationException("Zastępnik usługi nie wystartował.");
        }

        /// <summary>
        /// Ustawia program tak, jak Bezpieczenstwo.SprawdzPodmiot po udanym sprawdzeniu licencji,
        /// dla nowego, pustego podmiotu; zwraca jego numer.
        /// </summary>
        public static int NowyPodmiot()
        {
            Module1.podmiot = Interlocked.Increment(ref ostatniPodmiot);
            Module1.obiadekId = "klucz-testowy";
            return Module1.podmiot;
        }

        /// <summary>
        /// Mono ma RefreshSection pusty, a runner xunit wczytuje konfigurację wcześniej (program
        /// dostałby adres z poprzedniego uruchomienia): konfiguracja wczytana przez Mono jest
        /// zapominana, więc następny odczyt bierze zapisany plik.
        /// </summary>
        private static void WczytajKonfiguracjePonownie()
        {
            object system = typeof(ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.GetValue(null);
            system?.GetType().GetField("cfg", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(system, null);
            ConfigurationManager.RefreshSection("appSettings");
        }

        private static int WolnyPort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!serwer.HasExited)
                serwer.Kill();
        }
    }

    [CollectionDefinition("Serwer")]
    public class SerwerKolekcja : ICollectionFixture<SerwerFixture> { }
}
