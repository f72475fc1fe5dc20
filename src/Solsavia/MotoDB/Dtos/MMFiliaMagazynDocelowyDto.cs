namespace SelroTro.MotoDB.Dtos
{
    /// <summary>Filia i magazyn docelowy dokumentu MM.</summary>
    public class MMFiliaMagazynDocelowyDto
    {
        public int FiliaId { get; set; }
        public int NrMagazynu { get; set; }
    }
}
