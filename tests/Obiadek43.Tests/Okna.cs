using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Pomoc w testach okien: obsługa zdarzeń do zakończenia zadania i odpowiadanie na komunikaty
    /// (MessageBox), które program pokazuje w trakcie.
    /// </summary>
    public static class Okna
    {
        /// <summary>
        /// Teksty pokazanych komunikatów, w kolejności.
        /// </summary>
        public static readonly List<string> Komunikaty = new List<string>();

        private static readonly Queue<DialogResult> odpowiedzi = new Queue<DialogResult>();
        private static Timer zegar;

        /// <summary>
        /// Kolejne komunikaty dostaną te odpowiedzi (pozostałe: OK/Cancel).
        /// </summary>
        public static void Odpowiadaj(params DialogResult[] pOdpowiedzi)
        {
            Komunikaty.Clear();
            odpowiedzi.Clear();
            foreach (DialogResult o in pOdpowiedzi)
                odpowiedzi.Enqueue(o);
            if (zegar == null)
            {
                zegar = new Timer { Interval = 50 };
                zegar.Tick += (s, e) => ZamknijKomunikat();
                zegar.Start();
            }
        }

        private static void ZamknijKomunikat()
        {
            Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (okno == null)
                return;
            // Mono rysuje treść komunikatu sam; jest w polu msgbox_text okna.
            object tekst = okno.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(okno);
            Komunikaty.Add(tekst + " | " + okno.Text);
            okno.DialogResult = odpowiedzi.Count > 0 ? odpowiedzi.Dequeue() : DialogResult.Cancel;
        }

        /// <summary>
        /// Obsługuje zdarzenia okien, aż warunek będzie spełniony (najwyżej 20 s).
        /// </summary>
        public static void Czekaj(Func<bool> warunek)
        {
            DateTime koniec = DateTime.Now.AddSeconds(20);
            while (!warunek())
            {
                if (DateTime.Now > koniec)
                    throw new TimeoutException("Okno nie skończyło pracy.");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Wykonuje zadanie asynchroniczne, obsługując w tym czasie zdarzenia okien.
        /// </summary>
        public static T Wykonaj<T>(Task<T> zadanie)
        {
            Czekaj(() => zadanie.IsCompleted);
            return zadanie.GetAwaiter().GetResult();
        }

        public static void Wykonaj(Task zadanie)
        {
            Czekaj(() => zadanie.IsCompleted);
            zadanie.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Prywatne pole okna (kontrolka z Designera).
        /// </summary>
        public static T Pole<T>(object okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(okno);
        }
    }
}
