/*
 * Carries the filter for a client or supplier ledger: flags choosing which criteria apply, id
 * lists for parties, companies and accounting accounts, a period, and whether forecasts are
 * included. Copia fills every property of destino from origem, giving it new lists and a period
 * taken through Clone. Clona wraps Copia to return a new instance, and the PropertyChanged
 * attribute adds change notification.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public class FiltroDoRazaoDeClienteFornecedorDTO
    {
        public bool IsFiltrarEmpresas { get; set; }
        public bool IsFiltrarPeriodo { get; set; }
        public bool IsFiltrarContasContabeis { get; set; }
        public bool IsIncluirPrevisoes { get; set; }
        public bool IsCliente { get; set; }
        public List<int> IdsClientesFornecedores { get; set; }
        public List<int> IdsEmpresas { get; set; }
        public BasicPeriodoDTO Periodo { get; set; }
        public List<int> IdsContasContabeis { get; set; }

        public static void Copia(FiltroDoRazaoDeClienteFornecedorDTO origem, FiltroDoRazaoDeClienteFornecedorDTO destino)
        {
            // Periodo is taken through its Clone rather than assigned by reference.
            destino.Periodo = origem.Periodo.Clone();
            destino.IsCliente = origem.IsCliente;
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarPeriodo = origem.IsFiltrarPeriodo;
            destino.Periodo = origem.Periodo.Clone();
            destino.IsFiltrarContasContabeis = origem.IsFiltrarContasContabeis;
            // Each list is rebuilt with ToList, so the destination owns separate lists. Any null
            // list in origem makes ToList throw ArgumentNullException.
            destino.IdsClientesFornecedores = origem.IdsClientesFornecedores.ToList();
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsContasContabeis = origem.IdsContasContabeis.ToList();
            destino.IsIncluirPrevisoes = origem.IsIncluirPrevisoes;
        }
        /// <summary>
        /// Returns a new object filled by Copia, so editing the clone's lists leaves this filter's
        /// lists untouched.
        /// </summary>
        public FiltroDoRazaoDeClienteFornecedorDTO Clona()
        {
            var clone = new FiltroDoRazaoDeClienteFornecedorDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
