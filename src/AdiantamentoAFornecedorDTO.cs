/*
 * Holds one supplier advance record and makes independent copies of it. The PropertyChanged weaver
 * adds change notification to its properties. Copia writes every property of one instance onto
 * another, and Clona runs Copia into a fresh instance. The nested ClassificacaoContabil and
 * OrdemDeCompra objects are copied through their own Clona, while TimeStamp and the strings are
 * copied by reference.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The PropertyChanged weaver injects INotifyPropertyChanged into this class and raises
    /// PropertyChanged from the auto-property setters.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AdiantamentoAFornecedorDTO
    {
        public int Id { get; set; }

        /// <summary>
        /// Copia assigns this array by reference, so a clone and its source share the same byte
        /// array.
        /// </summary>
        public byte[] TimeStamp { get; set; }

        public int IdContaDeAdiantamento { get; set; }

        public int IdEmpresa { get; set; }

        DateTime data;

        public DateTime Data
        {
            get { return data; }
            // Every assignment passes through ToUtc, so reading Data can return a different value
            // than was assigned; DataEHora gets no such conversion.
            set { data = value.ToUtc(); }
        }

        public string Natureza { get; set; }

        public string Tipo { get; set; }

        public int IdAnoAgricola { get; set; }

        public string NumeroDocumento { get; set; }

        public int? IdLocalArmazenagem { get; set; }

        public int? IdItemDeEstoque { get; set; }

        public decimal Quantidade { get; set; }

        public decimal PrecoUnitario { get; set; }

        public decimal Valor { get; set; }

        public string Historico { get; set; }

        public int? IdContaCorrente { get; set; }

        public int? IdMovimentacaoFinanceira { get; set; }

        public int? IdUnidadeDeNegocio { get; set; }

        public int IdUsuario { get; set; }

        public DateTime DataEHora { get; set; }

        public string NomeDoUsuario { get; set; }

        public int? IdImovelRural { get; set; }

        public string NomeDoImovelRural { get; set; }

        public int? IdAbastecimentoDeCombustivel { get; set; }

        public ClassificacaoContabilDTO ClassificacaoContabil { get; set; }

        public OrdemDeCompraDTO OrdemDeCompra { get; set; }

        /// <summary>
        /// Overwrites all 26 properties of destino, so nothing on it survives the call. A null
        /// origem or destino throws NullReferenceException.
        /// </summary>
        public static void Copia(AdiantamentoAFornecedorDTO origem, AdiantamentoAFornecedorDTO destino)
        {
            // A null source object leaves the destination null instead of creating an empty
            // object.
            destino.ClassificacaoContabil = origem.ClassificacaoContabil?.Clona();
            // Going through the Data setter runs the already stored value through ToUtc again.
            destino.Data = origem.Data;
            destino.DataEHora = origem.DataEHora;
            destino.Historico = origem.Historico;
            destino.Id = origem.Id;
            destino.IdAbastecimentoDeCombustivel = origem.IdAbastecimentoDeCombustivel;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdContaCorrente = origem.IdContaCorrente;
            destino.IdContaDeAdiantamento = origem.IdContaDeAdiantamento;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.IdImovelRural = origem.IdImovelRural;
            destino.IdItemDeEstoque = origem.IdItemDeEstoque;
            destino.IdLocalArmazenagem = origem.IdLocalArmazenagem;
            destino.IdMovimentacaoFinanceira = origem.IdMovimentacaoFinanceira;
            destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
            destino.IdUsuario = origem.IdUsuario;
            destino.Natureza = origem.Natureza;
            destino.NomeDoImovelRural = origem.NomeDoImovelRural;
            destino.NomeDoUsuario = origem.NomeDoUsuario;
            destino.NumeroDocumento = origem.NumeroDocumento;
            destino.OrdemDeCompra = origem.OrdemDeCompra?.Clona();
            destino.PrecoUnitario = origem.PrecoUnitario;
            destino.Quantidade = origem.Quantidade;
            destino.TimeStamp = origem.TimeStamp;
            destino.Tipo = origem.Tipo;
            destino.Valor = origem.Valor;
        }

        /// <summary>
        /// A new instance is created first and then filled, so Copia never has a null destination
        /// here.
        /// </summary>
        public AdiantamentoAFornecedorDTO Clona()
        {
            var clone = new AdiantamentoAFornecedorDTO();

            Copia(this, clone);

            return clone;
        }

        public class OrdemDeCompraDTO
        {
            public int Id { get; set; }

            public string NumeroDoPedido { get; set; }

            public decimal ValorTotal { get; set; }

            public decimal ValorTotalDosAdiantamentos { get; set; }

            /// <summary>
            /// Copies all four properties; every one is a value type or a string.
            /// </summary>
            public static void Copia(OrdemDeCompraDTO origem, OrdemDeCompraDTO destino)
            {
                destino.Id = origem.Id;
                destino.NumeroDoPedido = origem.NumeroDoPedido;
                destino.ValorTotal = origem.ValorTotal;
                destino.ValorTotalDosAdiantamentos = origem.ValorTotalDosAdiantamentos;
            }

            public OrdemDeCompraDTO Clona()
            {
                var clone = new OrdemDeCompraDTO();

                Copia(this, clone);

                return clone;
            }
        }
    }
}
