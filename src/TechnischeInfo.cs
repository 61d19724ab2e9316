/*
 * Shows and deletes the technical information rows for one article, filtered by the Art number
 * given at construction. Laden fills the ListView given to the four-argument constructor, so it
 * needs that constructor; Loeschen needs only the connection. Both open the shared connection and
 * close it again.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing;

namespace Bauteileverwaltung
{
    class TechnischeInfo
    {
        int Art = 0;
        int Artikel_ID = 0;
        SqlCeConnection SQLVerbindung = null;
        SqlCeDataReader SQLReader = null;
        SqlCeCommand SQLKommando = null;
        ListView LstView = null;

        public TechnischeInfo(SqlCeConnection _SQLVerbindung, int _Artikel_ID, int _Art)
        {
            SQLVerbindung = _SQLVerbindung;
            Art = _Art;
            Artikel_ID = _Artikel_ID;
           
        }

        public TechnischeInfo(SqlCeConnection _SQLVerbindung, int _Artikel_ID, int _Art, ListView _lstview)
        {
            SQLVerbindung = _SQLVerbindung;
            Art = _Art;
            Artikel_ID = _Artikel_ID;
            LstView = _lstview;

        }
        public ListView Laden()
        {
            bool Vorhanden = false;
            // Cleared first, so a reload replaces the list instead of appending to it.
            LstView.Items.Clear();
          
            SQLVerbindung.Open();
           
            if (Artikel_ID > 0)
            {
                // Rows come ordered by Typ, so entries of the same Typ sit together in the list.
                SQLKommando = new SqlCeCommand("select Bezeichnung,Pfad,Typ from TechnischeInformationen where Artikel_ID = @ArtikelID And Art = @Art order by Typ", SQLVerbindung);
                SQLKommando.Parameters.AddWithValue("@ArtikelID", Artikel_ID);
                SQLKommando.Parameters.AddWithValue("@Art", Art);
            }
            SQLReader = SQLKommando.ExecuteReader();
            Vorhanden = SQLReader.Read();
            {
                // The first row was already read to set Vorhanden, so it is added here before the
                // loop reads the rest. Each row becomes an item with Bezeichnung as its text and
                // Pfad as its first subitem, and Typ 2 is shown in blue.
                if (Vorhanden)
                {
                    
                    LstView.Items.Add(SQLReader.GetString(0));
                    LstView.Items[LstView.Items.Count - 1].SubItems.Add(SQLReader.GetString(1));
                    if (SQLReader.GetInt16(2) == 2)
                        LstView.Items[LstView.Items.Count - 1].ForeColor = Color.Blue;

                    while (SQLReader.Read())
                    {
                      
                        LstView.Items.Add(SQLReader.GetString(0));
                        LstView.Items[LstView.Items.Count - 1].SubItems.Add(SQLReader.GetString(1));
                        if (SQLReader.GetInt16(2) == 2)
                            LstView.Items[LstView.Items.Count - 1].ForeColor = Color.Blue;
                     }
                }
               
            }
            SQLVerbindung.Close();
            // Returns the same ListView that was passed in, now refilled.
            return LstView;
        }

        /// <summary>
        /// Deletes every row of this article and Art whose path equals the given one, so duplicate
        /// rows with the same path are removed together.
        /// </summary>
        public void Loeschen(string _Pfad)
        {
            SQLVerbindung.Open();
            SQLKommando = new SqlCeCommand("delete TechnischeInformationen where Artikel_ID = @ArtikelID and Art = @Art and Pfad = @Pfad",SQLVerbindung);
            SQLKommando.Parameters.AddWithValue("@ArtikelID", Artikel_ID);
            SQLKommando.Parameters.AddWithValue("@Art", Art);
            SQLKommando.Parameters.AddWithValue("@Pfad", _Pfad);
            SQLKommando.ExecuteNonQuery();
            SQLVerbindung.Close();
        }
    }
}
