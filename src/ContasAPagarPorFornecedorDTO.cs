/*
 * Groups payables by supplier into a bindable list of rows, where flags mark a grand summary row,
 * group summary rows and collapsed groups among ordinary detail rows.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class ContasAPagarPorFornecedorDTO
    {
        public BindingList<ContasAPagarPorFornecedorDetailDTO> Details { get; set; }
        /// <summary>
        /// Searched anew on each read: returns the first row flagged IsSummary, null if none, and
        /// throws if Details is null.
        /// </summary>
        public ContasAPagarPorFornecedorDetailDTO Summary => Details.FirstOrDefault(c => c.IsSummary);
    }

    public class ContasAPagarPorFornecedorDetailDTO
    {
        public bool IsSummary { get; set; }

        public bool IsGroupSummary { get; set; }

        public bool IsCollapsed { get; set; }
        public string Caption { get; set; }

        public int? Id { get; set; }
        public int? IdFornecedor { get; set; }
        public string NomeDoFornecedor { get; set; }
        public int? IdEmpresa { get; set; }
        public string NomeDaEmpresa { get; set; }      
        public string Tipo { get; set; }       
        public DateTime? DataEmissao { get; set; }      
        public DateTime? DataVencimento { get; set; }
        public string NumeroDocumento { get; set; }      
        public decimal Valor { get; set; }
    }
}
