/*
 * Abstract base for warehouse document models, holding only the document id.
 */
namespace SelroTro.Ogolne.Models.Documents
{
    /// <summary>Dokument magazynowy.</summary>
    public abstract class CLDokumentBase
    {
        public int DokId { get; set; }
    }
}
