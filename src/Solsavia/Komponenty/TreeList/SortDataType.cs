namespace SelroTro.Komponenty.TreeList
{
    /// <summary>Typ danych, po którym sortowana jest kolumna.</summary>
    public enum SortDataType
    {
        String,
        Integer,
        Decimal
    }
}
