/*
 * Chooses one of three forms from the command line and runs it on a shared connection.
 * DatenbankOeffnen runs first. It creates the database file from Bauteile.sql when the file is
 * missing, and then lets DB update it on every start. With no argument, or an unknown first
 * argument, the article form opens.
 */
using System;
using System.Configuration;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace Bauteileverwaltung
{
    static class Program
    {
        /// <summary>
        /// Startet den Dialog, den die Argumente nennen: keine oder "Artikel [Bezeichnung]",
        /// "Projekt [Name]", "Hinzufuegen Auswahl Bezeichnung [HauptkategorieNr]".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            SqlCeConnection Verbindung = DatenbankOeffnen(ConfigurationManager.ConnectionStrings["Bauteile"].ConnectionString);
            string Dialog = args.Length > 0 ? args[0] : "Artikel";

            Application.EnableVisualStyles();
            // Hinzufuegen needs at least three arguments: args[1] must parse as an integer and
            // args[2] must exist, or Convert and the index throw; a fourth, if given, must also be
            // an integer, else 0 is used.
            if (Dialog == "Projekt")
                Application.Run(new Projekt(Verbindung, args.Length > 1 ? args[1] : ""));
            else if (Dialog == "Hinzufuegen")
                Application.Run(new Hinzufuegen(Convert.ToInt32(args[1]), args[2], Verbindung, args.Length > 3 ? Convert.ToInt32(args[3]) : 0));
            else
                Application.Run(new Artikel(Verbindung, args.Length > 1 ? args[1] : "", 0));
        }

        /// <summary>
        /// Legt die Datenbank beim ersten Start aus Bauteile.sql an und hält sie aktuell.
        /// </summary>
        /// <returns>Die geschlossene Verbindung</returns>
        internal static SqlCeConnection DatenbankOeffnen(string _Verbindungstext)
        {
            SqlCeConnection Verbindung = new SqlCeConnection(_Verbindungstext);
            // DataSource is the file path taken from the connection string; only a missing file
            // triggers creation, so an existing file is never run through the script.
            if (!File.Exists(Verbindung.DataSource))
            {
                new SqlCeEngine(_Verbindungstext).CreateDatabase();
                Verbindung.Open();
                foreach (string Befehl in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bauteile.sql")).Split(';'))
                {
                    // Statements run one by one; blank pieces, such as the text after the last
                    // semicolon, are skipped.
                    if (Befehl.Trim().Length > 0)
                        new SqlCeCommand(Befehl, Verbindung).ExecuteNonQuery();
                }
                Verbindung.Close();
            }
            // This runs on every start and not only after creation, so an existing file is also
            // brought up to date.
            new DB(Verbindung).AktuellHalten("Ohne Kategorie");
            return Verbindung;
        }
    }
}
