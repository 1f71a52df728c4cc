/*
 * Pairs a name with a numeric version and can copy both into a new instance.
 */
namespace DataTransfer.DTO
{
    public class CacheInfoDTO
    {
        public string Nome { get; set; }
        public long Versao { get; set; }

        public CacheInfoDTO Clone()
        {
            return new CacheInfoDTO { Nome = Nome, Versao = Versao };
        }
    }
}
