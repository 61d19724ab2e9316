/*
 * Holds one project's name, ID, description and picture path, keeps them in step with the Projekte
 * table, and stores article quantities per project in ProjektDaten. Every public method opens the
 * shared connection itself and closes it before returning, so the connection handed to the
 * constructor has to be closed whenever one is called. The fields are filled by the last lookup or
 * write and are read back through the read-only properties.
 */
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Forms;

namespace Bauteileverwaltung
{
    class ProjektKlasse
    {
        string Projekt_Name = "";
        int Projekt_ID = 0;
        string Projekt_Beschreibung = "";
        string Projekt_BildPfad = "";
        SqlCeConnection SQLVerbindung = null;
        SqlCeDataReader SQLReader = null;
        SqlCeCommand SQLKommando = null;

        public string Name
        {
            get { return Projekt_Name; }
        }

        public string Beschreibung
        {
            get { return Projekt_Beschreibung; }
        }

        public int ID
        {
            get { return Projekt_ID; }
        }

        public string BildPfad
        {
            get { return Projekt_BildPfad; }
        }

        public ProjektKlasse(SqlCeConnection _SQLVerbindung)
        {
            SQLVerbindung = _SQLVerbindung;
        }

        /// <summary>
        /// Looks the project up by name and copies the first matching row into the fields. With no
        /// match the ID stays 0, which is returned, while description and picture path keep their
        /// earlier values.
        /// </summary>
        public int ProjektIDbestimmen(string _ProjektName)
        {
            Projekt_Name = _ProjektName;
            Projekt_ID = 0;
            SQLVerbindung.Open();
            SQLKommando = new SqlCeCommand("select ID, Beschreibung, BildPfad from Projekte where Name = @Name", SQLVerbindung);
            SQLKommando.Parameters.AddWithValue("@Name", Projekt_Name);
            SQLReader = SQLKommando.ExecuteReader();
            if (SQLReader.Read())
            {
                Projekt_ID = SQLReader.GetInt32(0);
                Projekt_Beschreibung = SQLReader.GetString(1);
                Projekt_BildPfad = SQLReader.GetString(2);

            }
            SQLVerbindung.Close();
            return Projekt_ID;
        }

        /// <summary>
        /// Reverse lookup: fills name, description and picture path from the row whose ID is
        /// currently held.
        /// </summary>
        void ProjektNamebestimmen()
        {
            SQLVerbindung.Open();
            SQLKommando = new SqlCeCommand("select Name, Beschreibung,BildPfad from Projekte where ID = @ID", SQLVerbindung);
            SQLKommando.Parameters.AddWithValue("@ID", Projekt_ID);
            SQLReader = SQLKommando.ExecuteReader();
            if (SQLReader.Read())
            {
                Projekt_Name = SQLReader.GetString(0);
                Projekt_Beschreibung = SQLReader.GetString(1);
                Projekt_BildPfad = SQLReader.GetString(2);
            }
            SQLVerbindung.Close();

        }

        /// <summary>
        /// An ID above 0 updates that row; otherwise a new row is inserted. The fields take the
        /// passed values in both cases, and after an insert ID keeps the passed value because the
        /// new row's ID is not read back.
        /// </summary>
        public void ProjektdatenSchreiben(string _Projektname, int _ProjektID, string _Projektbeschreibung, string _ProjektBildPfad)
        {
            Projekt_Name = _Projektname;
            Projekt_ID = _ProjektID;
            Projekt_Beschreibung = _Projektbeschreibung;
            Projekt_BildPfad = _ProjektBildPfad;
            SQLVerbindung.Open();
            if (Projekt_ID > 0)
            {
                SQLKommando = new SqlCeCommand("update Projekte set Name = @Name, Beschreibung = @Beschreibung, BildPfad = @BildPfad where ID = @ID", SQLVerbindung);
                // Only the update has an ID parameter; the three shared parameters are added below
                // for both statements.
                SQLKommando.Parameters.AddWithValue("@ID", Projekt_ID);
            }
            else
            {
                SQLKommando = new SqlCeCommand("insert into Projekte (Name,Beschreibung,BildPfad) values(@Name, @Beschreibung, @BildPfad)", SQLVerbindung);
            }
            SQLKommando.Parameters.AddWithValue("@Name", Projekt_Name);
            SQLKommando.Parameters.AddWithValue("@Beschreibung", Projekt_Beschreibung);
            SQLKommando.Parameters.AddWithValue("@BildPfad", Projekt_BildPfad);
            SQLReader = SQLKommando.ExecuteReader();
            SQLVerbindung.Close();
        }

        /// <summary>
        /// Writes an article's quantity for a project, doing nothing unless both IDs are above 0.
        /// If the pair already has a row, it is updated only when the quantity differs; without a
        /// row, one is inserted. Example: stored 5 and passed 7 updates to 7; passed 5 leaves the
        /// select command in place, which is run again and writes nothing.
        /// </summary>
        public void ArtikelHinzufuegen(int _ProjektID, int _ArtikelID, int _Menge)
        {
            Projekt_ID = _ProjektID;
            if (Projekt_ID > 0 && _ArtikelID > 0)
            {
                SQLVerbindung.Open();
                SQLKommando = new SqlCeCommand("select Menge from ProjektDaten where Projekt_ID = @ProjektID and Artikel_ID = @ArtikelID", SQLVerbindung);
                SQLKommando.Parameters.AddWithValue("@ProjektID", Projekt_ID);
                SQLKommando.Parameters.AddWithValue("@ArtikelID", _ArtikelID);
                SQLReader = SQLKommando.ExecuteReader();
                if (SQLReader.Read())
                {
                    if (_Menge != SQLReader.GetInt32(0))
                    {
                        SQLKommando = new SqlCeCommand("update ProjektDaten set Menge = @Menge where Projekt_ID = @ProjektID and Artikel_ID = @ArtikelID", SQLVerbindung);
                        SQLKommando.Parameters.AddWithValue("@Menge", _Menge);
                        SQLKommando.Parameters.AddWithValue("@ProjektID", Projekt_ID);
                        SQLKommando.Parameters.AddWithValue("@ArtikelID", _ArtikelID);
                    }
                }
                else
                {
                    SQLKommando = new SqlCeCommand("insert into ProjektDaten (Projekt_ID,Artikel_ID,Menge) values (@ProjektID,@ArtikelID,@Menge)", SQLVerbindung);
                    SQLKommando.Parameters.AddWithValue("@ProjektID", Projekt_ID);
                    SQLKommando.Parameters.AddWithValue("@ArtikelID", _ArtikelID);
                    SQLKommando.Parameters.AddWithValue("@Menge", _Menge);
                }
                SQLReader = SQLKommando.ExecuteReader();
                SQLVerbindung.Close();
            }
        }
    }
}
