/*
 * Holds a crop filter by agricultural-year id and harvest label; Clona builds a new instance and
 * fills it through Copia, which assigns both fields.
 */
namespace DataTransfer.DTO
{
    public class FiltroDeLavourasDTO
    {
        public int IdAnoAgricola { get; set; }

        public string Safra { get; set; }

        public static void Copia(FiltroDeLavourasDTO origem, FiltroDeLavourasDTO destino)
        {
            destino.IdAnoAgricola = origem.IdAnoAgricola;

            destino.Safra = origem.Safra;
        }

        public FiltroDeLavourasDTO Clona()
        {
            var c = new FiltroDeLavourasDTO();
            Copia(this, c);
            return c;
        }
    }
}
