/*
 * Wraps one PostgreSQL connection and one transaction per instance. The constructor opens both,
 * the query methods run inside that transaction, and changes persist only if Zatwierdz is called
 * before Dispose. Pobierz and Zmien are one-shot helpers that create and dispose their own
 * instance. The static connection string must be set before the first instance is created.
 */
using System;
using System.Data;
using Npgsql;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Połączenie z bazą w jednej transakcji; parametry zapytań to @p0, @p1, ... w kolejności argumentów.
    /// Bez wywołania Zatwierdz() zmiany są wycofywane przy Dispose().
    /// </summary>
    public class ZWBaza : IDisposable
    {
        public static String Polaczenie;

        private readonly NpgsqlConnection polaczenie;
        private readonly NpgsqlTransaction transakcja;

        public ZWBaza()
        {
            polaczenie = new NpgsqlConnection(Polaczenie);
            polaczenie.Open();
            transakcja = polaczenie.BeginTransaction();
        }

        private NpgsqlCommand Polecenie(String sql, Object[] parametry)
        {
            NpgsqlCommand polecenie = new NpgsqlCommand(sql, polaczenie, transakcja);
            for (int i = 0; i < parametry.Length; i++)
            {
                // Char arguments, such as the one-letter flags in ZWDokument, are sent as
                // one-character strings. Null arguments become DBNull, so they are stored as SQL
                // NULL.
                Object wartosc = parametry[i] is Char ? parametry[i].ToString() : parametry[i];
                // Parameter names follow array position: the first argument binds to @p0, the
                // second to @p1, and so on.
                polecenie.Parameters.AddWithValue("p" + i, wartosc ?? DBNull.Value);
            }
            return polecenie;
        }

        public DataTable Tabela(String sql, params Object[] parametry)
        {
            DataTable tabela = new DataTable();
            using (NpgsqlDataReader czytnik = Polecenie(sql, parametry).ExecuteReader()) tabela.Load(czytnik);
            return tabela;
        }

        public Object Wartosc(String sql, params Object[] parametry)
        {
            Object wynik = Polecenie(sql, parametry).ExecuteScalar();
            // Mapping DBNull to null lets callers detect a missing value with a null check or an
            // as-cast.
            return wynik == DBNull.Value ? null : wynik;
        }

        public int Wykonaj(String sql, params Object[] parametry)
        {
            return Polecenie(sql, parametry).ExecuteNonQuery();
        }

        public void Zatwierdz()
        {
            transakcja.Commit();
        }

        public void Dispose()
        {
            // Disposing an uncommitted Npgsql transaction rolls it back, which also releases any
            // row locks taken with FOR UPDATE.
            transakcja.Dispose();
            polaczenie.Dispose();
        }

        /// <summary>Jedno zapytanie we własnej transakcji.</summary>
        public static DataTable Pobierz(String sql, params Object[] parametry)
        {
            // Reads run in their own transaction, which is never committed; the rollback on
            // dispose has nothing to undo.
            using (ZWBaza baza = new ZWBaza()) return baza.Tabela(sql, parametry);
        }

        /// <summary>Jedna zmiana we własnej, zatwierdzonej transakcji.</summary>
        public static int Zmien(String sql, params Object[] parametry)
        {
            using (ZWBaza baza = new ZWBaza())
            {
                int wynik = baza.Wykonaj(sql, parametry);
                baza.Zatwierdz();
                return wynik;
            }
        }
    }
}
