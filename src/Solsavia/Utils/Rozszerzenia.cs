/*
 * Adds an emptiness test to non-generic collections that treats null as empty.
 */
using System.Collections;

namespace SelroTro.Utils
{
    public static class Rozszerzenia
    {
        public static bool IsNotEmpty(this ICollection kolekcja)
        {
            return kolekcja != null && kolekcja.Count > 0;
        }
    }
}
