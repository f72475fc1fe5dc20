namespace SelroTro.MotoDB.Dtos
{
    /// <summary>Wynik zapisu dokumentu MM.</summary>
    public class MMZapisanyDto
    {
        public int MaterialMovementId { get; set; }
    }
}
