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
        private static System.Collections.Concurrent.BlockingCollection<Action> kolejkaOkien;

        /// <summary>
        /// Wykonuje test z oknami na jednym, stałym wątku okien (Mono WinForms wiąże okna i zegary
        /// z wątkiem, a xunit uruchamia testy na różnych); dalsze części asynchronicznych obsług
        /// zdarzeń wracają na ten wątek.
        /// </summary>
        public static void Uruchom(Action test)
        {
            if (kolejkaOkien == null)
            {
                kolejkaOkien = new System.Collections.Concurrent.BlockingCollection<Action>();
                System.Threading.Thread watek = new System.Threading.Thread(() =>
                {
                    System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    foreach (Action a in kolejkaOkien.GetConsumingEnumerable())
                        a();
                }) { IsBackground = true };
                watek.SetApartmentState(System.Threading.ApartmentState.STA);
                watek.Start();
            }
            Exception blad = null;
            using (var koniec = new System.Threading.ManualResetEventSlim())
            {
                kolejkaOkien.Add(() =>
                {
                    try { test(); }
                    catch (Exception e) { blad = e; }
                    finally { koniec.Set(); }
                });
                koniec.Wait();
            }
            if (blad != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(blad).Throw();
        }

        /// <summary>
        /// Kolejne komunikaty dostaną te odpowiedzi (pozostałe: OK/Cancel); zeruje też obsługę okien
        /// (GdyOtwarte), więc wywołuje się je przed nią.
        /// </summary>
        public static void Odpowiadaj(params DialogResult[] pOdpowiedzi)
        {
            Komunikaty.Clear();
            odpowiedzi.Clear();
            obslugaOkien.Clear();
            foreach (DialogResult o in pOdpowiedzi)
                odpowiedzi.Enqueue(o);
            if (zegar == null)
            {
                zegar = new Timer { Interval = 50 };
                zegar.Tick += (s, e) => ZamknijKomunikat();
                zegar.Start();
            }
        }

        private static readonly List<Func<Form, bool>> obslugaOkien = new List<Func<Form, bool>>();

        /// <summary>
        /// Gdy otworzy się okno typu T (np. modalne), wykona na nim akcję (raz).
        /// </summary>
        public static void GdyOtwarte<T>(Action<T> akcja) where T : Form
        {
            obslugaOkien.Add(f =>
            {
                if (!(f is T okno) || !okno.Visible)
                    return false;
                akcja(okno);
                return true;
            });
        }

        /// <summary>
        /// Akcja z własnego zegara, gdy warunek się spełni (okna dialogowe wczytują dane po pokazaniu).
        /// </summary>
        public static void Gdy(Func<bool> warunek, Action akcja)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                if (!warunek())
                    return;
                t.Stop();
                akcja();
            };
            t.Start();
        }

        public static void Kliknij(Form f, string przycisk) => Pole<Button>(f, przycisk).PerformClick();

        private static void ZamknijKomunikat()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                obslugaOkien.RemoveAll(o => o(f));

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
