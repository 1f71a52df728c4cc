/*
 * Plain data holders with no behavior: the report holds a list of NotaDTO records, and each
 * NotaDTO holds its own list of ItemDTO lines.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class RelatorioDeItensDeNotasFiscaisDeSaidaDTO
    {

        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns it; readers should check
        /// for null before iterating.
        /// </summary>
        public List<NotaDTO> Notas { get; set; }


        public class NotaDTO
        {
            public int Id { get; set; }
            public DateTime DataDeEmissao { get; set; }
            public string NumeroNotaFiscal { get; set; }
            public string SerieNotaFiscal { get; set; }
            public string AnoFormatado { get; set; }
            public string RazaoSocialDaEmpresa { get; set; }
            public int IdEmpresa { get; set; }
            public string NomeDaEmpresa { get; set; }
            public string NumeroDaEmpresa { get; set; }
            public string NomeDaNatureza { get; set; }
            public string CnpjCliente { get; set; }
            public string CpfCliente { get; set; }
            public int IdCliente { get; set; }
            public string NomeDoCliente { get; set; }
            public string NomeFantasiaDoCliente { get; set; }
            public string PlacaDoVeiculo { get; set; }
            public string NomeDaUnidadeDeNegocio { get; set; }
            public string Observacoes { get; set; }
            /// <summary>
            /// Null by default, like Notas.
            /// </summary>
            public List<ItemDTO> Itens { get; set; }
        }


        /// <summary>
        /// One line of a NotaDTO; it carries no reference back to its parent note.
        /// </summary>
        public class ItemDTO
        {
            public int Id { get; set; }
            /// <summary>
            /// Nullable, so the absence of a value stays distinct from zero.
            /// </summary>
            public int? CfopSaida { get; set; }
            public string CodigoNcm { get; set; }
            public string NomeDoLocalDeArmazenagem { get; set; }
            public int IdGrupoDeEstoque { get; set; }
            public string NomeDoGrupoDeEstoque { get; set; }
            public int IdItemDeEstoque { get; set; }
            public string NomeDoItemDeEstoque { get; set; }
            public string DiscriminacaoDoItem { get; set; }
            public string UnidadeDeMedida { get; set; }
            public decimal Quantidade { get; set; }
            public decimal ValorUnitario { get; set; }
            public decimal ValorTotal { get; set; }
            public decimal ValorLiquido { get; set; }
            /// <summary>
            /// Nullable like CfopSaida, while the other decimal amounts default to 0 when unset.
            /// </summary>
            public decimal? Volume { get; set; }
        }

    }
}
