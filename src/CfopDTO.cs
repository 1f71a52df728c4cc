/*
 * Carries one fiscal code with its region and document-usage flags, credit flags and a list of
 * correspondent entries. CorrespondenteCfop looks an entry up by activity and origin. The
 * PropertyChanged weaver adds change notification to the outer class only.
 */
using System.ComponentModel;
using System.Linq;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class CfopDTO
    {
        public class CfopCorrespondente
        {
            public int Id { get; set; }
            public string Atividade { get; set; }
            public string Procedencia { get; set; }
            public bool GeraCreditoIcms { get; set; }
            public bool GeraCreditoIcmsSt { get; set; }
            public bool GeraCreditoIpi { get; set; }
        }
        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public string Nome { get; set; }
        public bool ForaDoEstado { get; set; }
        public bool UtilizavelEmNFSe { get; set; }
        public bool UtilizavelEmCTe { get; set; }
        public bool CreditoIcms { get; set; }
        public bool CreditoIcmsST { get; set; }
        public bool CreditoIpi { get; set; }
        public string Natureza { get; set; }
        public bool GeraCreditoIcms { get; set; }
        public bool GeraCreditoIcmsSt { get; set; }
        public bool GeraCreditoIpi { get; set; }
        /// <summary>
        /// Pads Id to four digits, so Id 102 with Nome "Venda" gives "0102 - Venda"; ids above 9999
        /// print in full.
        /// </summary>
        public string CodigoENome { get { return $"{Id:0000} - {Nome}"; } }
        public BindingList<CfopCorrespondente> CfopsCorrespondentes { get; set; }
        public CfopCorrespondente CorrespondenteCfop(string atividade, string procedencia)
        {
            // Returns null when the list is null or nothing matches, otherwise the first entry
            // whose two strings are exactly equal (case-sensitive).
            return CfopsCorrespondentes != null ? CfopsCorrespondentes.Where(c => c.Atividade == atividade && c.Procedencia == procedencia).FirstOrDefault() : null;
        }
    }
}
