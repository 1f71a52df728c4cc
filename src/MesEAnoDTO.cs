/*
 * Holds a month and a year and renders them zero-padded: Mes 3 gives "03" and Ano 5 gives "0005",
 * while wider values print in full.
 */
namespace DataTransfer.DTO
{
    public class MesEAnoDTO
    {
        public int Mes { get; set; }
        public int Ano { get; set; }
        public string MesAsString
        {
            get
            {
                return string.Format("{0:00}", this.Mes);
            }
        }
        public string AnoAsString
        {
            get
            {
                return string.Format("{0:0000}", this.Ano);
            }
        }
    }
}
