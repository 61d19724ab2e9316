using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bauteileverwaltung.Tests
{
    /// <summary>
    /// Each test gets its own new database, opened through the program's start.
    /// </summary>
    public abstract class Hilfe : IDisposable
    {
        protected readonly string Ordner = Path.Combine(Path.GetTempPath(), "bt" + Guid.NewGuid().ToString("N"));
        protected readonly SqlCeConnection Verbindung;

        protected Hilfe()
        {
            Directory.CreateDirectory(Ordner);
            Verbindung = Program.DatenbankOeffnen("Data Source=" + Path.Combine(Ordner, "Bauteile.sdf"));
        }

        public void Dispose()
        {
            foreach (Form F in new FormCollectionKopie()) F.Dispose();
            Directory.Delete(Ordner, true);
        }

        /// <summary>Liest eine Spalte der ersten Zeile einer Abfrage.</summary>
        protected string Wert(string _Sql)
        {
            Verbindung.Open();
            SqlCeDataReader R = new SqlCeCommand(_Sql, Verbindung).ExecuteReader();
            string Ergebnis = R.Read() ? (R.IsDBNull(0) ? null : R.GetString(0)) : "keine Zeile";
            Verbindung.Close();
            return Ergebnis;
        }

        protected void Ausfuehren(string _Sql)
        {
            Verbindung.Open();
            new SqlCeCommand(_Sql, Verbindung).ExecuteNonQuery();
            Verbindung.Close();
        }

        protected static T Feld<T>(object _Objekt, string _Name)
        {
            for (Type Typ = _Objekt.GetType(); ; Typ = Typ.BaseType)
            {
                FieldInfo F = Typ.GetField(_Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (F != null) return (T)F.GetValue(_Objekt);
            }
        }

        /// <summary>Wählt im nächsten Dateidialog die Datei _Pfad aus.</summary>
        protected static void DateiWaehlen(string _Pfad)
        {
            Wenn("DialogForm", F =>
            {
                object Dialog = Feld<object>(F, "owner");
                Feld<ComboBox>(Dialog, "fileNameComboBox").Text = _Pfad;
                Klick(Dialog, "openSaveButton");
            });
        }

        /// <summary>Legt ein einfarbiges Bild an.</summary>
        protected string Bild(string _Name, Color _Farbe)
        {
            string Pfad = Path.Combine(Ordner, _Name + ".png");
            using (Bitmap B = new Bitmap(8, 8))
            {
                using (Graphics G = Graphics.FromImage(B)) G.Clear(_Farbe);
                B.Save(Pfad);
            }
            return Pfad;
        }

        protected static T Zeigen<T>(T _Form) where T : Form
        {
            _Form.Show();
            Application.DoEvents();
            return _Form;
        }

        /// <summary>Lässt die Nachrichtenschleife eine Weile laufen, z.B. bis ein Bild geladen ist.</summary>
        protected static void Pumpen(int _Millisekunden = 300)
        {
            for (int i = 0; i < _Millisekunden / 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        protected static void Klick(object _Form, string _Button)
        {
            Feld<Button>(_Form, _Button).PerformClick();
        }

        /// <summary>Löst ein Ereignis eines Controls aus, z.B. "OnLeave" oder "OnDoubleClick".</summary>
        protected static void Ereignis(Control _Control, string _OnMethode)
        {
            typeof(Control).GetMethod(_OnMethode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_Control, new object[] { EventArgs.Empty });
        }

        /// <summary>Öffnet jeden Eintrag einer Liste mit einem Doppelklick.</summary>
        protected static void AlleDoppelklicken(ListView _Liste)
        {
            foreach (ListViewItem Eintrag in _Liste.Items)
            {
                Eintrag.Selected = true;
                Ereignis(_Liste, "OnDoubleClick");
                Eintrag.Selected = false;
            }
        }

        /// <summary>Tippt ein Zeichen; true, wenn ein Handler es abweist.</summary>
        protected static bool Taste(Control _Control, char _Zeichen)
        {
            KeyPressEventArgs E = new KeyPressEventArgs(_Zeichen);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_Control, new object[] { E });
            return E.Handled;
        }

        /// <summary>
        /// Führt _Aktion aus, sobald ein Dialog vom Typ _Typ offen ist, auch in einem modalen
        /// ShowDialog oder MessageBox.Show.
        /// </summary>
        protected static Timer Wenn(string _Typ, Action<Form> _Aktion)
        {
            Timer T = new Timer { Interval = 50 };
            T.Tick += delegate
            {
                foreach (Form F in new FormCollectionKopie())
                {
                    if (F.GetType().Name == _Typ && F.Visible)
                    {
                        T.Stop();
                        _Aktion(F);
                        return;
                    }
                }
            };
            T.Start();
            return T;
        }

        /// <summary>
        /// Führt _Aktion aus und gibt den Text der MessageBox zurück, die dabei erscheint (null,
        /// wenn keine); sie wird mit _Antwort geschlossen.
        /// </summary>
        protected static string Meldung(Action _Aktion, DialogResult _Antwort = DialogResult.OK)
        {
            string Text = null;
            Timer T = Wenn("MessageBoxForm", F => { Text = Feld<string>(F, "msgbox_text"); F.DialogResult = _Antwort; });
            _Aktion();
            T.Stop();
            return Text;
        }

        /// <summary>
        /// Process.Start sucht unter Mono einen Namen, der kein Pfad ist, in PATH: ein Skript unter
        /// diesem Namen schreibt auf, dass es gestartet wurde. Gibt die Datei zurück, in die es schreibt.
        /// </summary>
        protected string Oeffner(string _Ziel)
        {
            string Pfad = Path.Combine(Ordner, "pfad");
            string Skript = Path.Combine(Pfad, _Ziel.Replace("//", "/").TrimStart('/'));
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Pfad))
                Environment.SetEnvironmentVariable("PATH", Pfad + ":" + Environment.GetEnvironmentVariable("PATH"));
            Directory.CreateDirectory(Path.GetDirectoryName(Skript));
            return Ausfuehrbar(Skript);
        }

        /// <summary>Legt ein ausführbares Skript an, das beim Start _Skript + ".gestartet" schreibt.</summary>
        protected static string Ausfuehrbar(string _Skript)
        {
            File.WriteAllText(_Skript, "#!/bin/sh\necho gestartet > '" + _Skript + ".gestartet'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + _Skript + "'").WaitForExit();
            return _Skript + ".gestartet";
        }

        /// <summary>Wartet, bis ein Skript von Ausfuehrbar gestartet wurde.</summary>
        protected static bool Gestartet(string _Merker)
        {
            for (int i = 0; i < 100 && !File.Exists(_Merker); i++) System.Threading.Thread.Sleep(50);
            return File.Exists(_Merker);
        }

        private class FormCollectionKopie : System.Collections.Generic.List<Form>
        {
            public FormCollectionKopie()
            {
                foreach (Form F in Application.OpenForms) Add(F);
            }
        }
    }

    public class StartTest : Hilfe
    {
        [Fact]
        public void ErsterStartLegtOhneKategorieAlsZeileNullAnZweiterKeineZweite()
        {
            Program.DatenbankOeffnen("Data Source=" + Path.Combine(Ordner, "Bauteile.sdf"));
            Assert.Equal("1", Wert("select count(*) from Kategorie"));
            Assert.Equal("Ohne Kategorie", Wert("select Name from Kategorie where ID = 0"));
        }
    }
}
