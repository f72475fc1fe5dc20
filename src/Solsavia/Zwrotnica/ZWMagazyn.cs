using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWMagazyn
    {
        /// <summary>
        /// Magazyny filii; przy sprawdzaniu uprawnień tylko te, do których użytkownik ma dane uprawnienie
        /// (uzytIdLubAdmin = 0: administrator, wszystkie).
        /// </summary>
        public DataTable ZwrocDaneMagazynow(int uzytIdLubAdmin, int filiaId, Boolean sprawdzUprawnienia, String uprawnienie)
        {
            return ZWBaza.Pobierz(
                "SELECT m.filia_id, m.nr_magazynu, m.nazwa, m.aktywny FROM magazyny m " +
                "WHERE m.filia_id = @p1 AND (@p0 = 0 OR NOT @p2 OR EXISTS (SELECT 1 FROM uprawnienia_magazynow u " +
                "WHERE u.uzyt_id = @p0 AND u.filia_id = m.filia_id AND u.nr_magazynu = m.nr_magazynu AND u.uprawnienie = @p3)) " +
                "ORDER BY m.nr_magazynu", uzytIdLubAdmin, filiaId, sprawdzUprawnienia, uprawnienie);
        }
    }
}
