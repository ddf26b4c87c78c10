using System;
using System.IO;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Infra.Narzedzia
{
    /// <summary>
    /// Odczyt i zapis wartości programu w rejestrze użytkownika (HKCU\Software\{firma}).
    /// </summary>
    public static class ObslugaRejestru
    {
        /// <summary>
        /// Zwraca wartość klucza albo null, gdy klucza lub wartości nie ma; nigdy nie zgłasza wyjątku.
        /// </summary>
        public static string DajWartoscKlucza(string pFirma, string pNazwa)
        {
            try
            {
                using (RegistryKey klucz = Registry.CurrentUser.OpenSubKey(@"Software\" + pFirma))
                {
                    return klucz?.GetValue(pNazwa) as string;
                }
            }
            catch
            {
                return null;
            }
        }

        public static void ZapiszWartoscKlucza(string pFirma, string pNazwa, string pWartosc)
        {
            using (RegistryKey klucz = Registry.CurrentUser.CreateSubKey(@"Software\" + pFirma))
            {
                klucz.SetValue(pNazwa, pWartosc);
            }
        }
    }

    /// <summary>
    /// Ustawienia użytkownika w pliku XML: {ApplicationData}/{firma}/{program}/ustawienia.xml.
    /// </summary>
    public static class ObslugaSettingsFile
    {
        private static string DajPlik(string pFirma, string pProgram)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), pFirma, pProgram, "ustawienia.xml");
        }

        /// <summary>
        /// Zwraca wartość klucza albo null, gdy nie ma pliku lub klucza.
        /// </summary>
        public static string OdczytajKlucz(string pFirma, string pProgram, string pKlucz)
        {
            string plik = DajPlik(pFirma, pProgram);
            if (!File.Exists(plik))
                return null;
            foreach (XElement e in XDocument.Load(plik).Root.Elements("klucz"))
            {
                if ((string)e.Attribute("nazwa") == pKlucz)
                    return e.Value;
            }
            return null;
        }

        public static void ZapiszKlucz(string pFirma, string pProgram, string pKlucz, string pWartosc)
        {
            string plik = DajPlik(pFirma, pProgram);
            Directory.CreateDirectory(Path.GetDirectoryName(plik));
            XDocument doc = File.Exists(plik) ? XDocument.Load(plik) : new XDocument(new XElement("ustawienia"));
            XElement el = null;
            foreach (XElement e in doc.Root.Elements("klucz"))
            {
                if ((string)e.Attribute("nazwa") == pKlucz)
                    el = e;
            }
            if (el == null)
            {
                el = new XElement("klucz", new XAttribute("nazwa", pKlucz));
                doc.Root.Add(el);
            }
            el.Value = pWartosc ?? "";
            doc.Save(plik);
        }
    }
}
