/*
 * Carries a quotation map for data transfer: its requisition, its suppliers, its quoted items and,
 * for each item, each supplier's prices. Each nested type pairs a static Copia, which writes the
 * fields of one instance into another, with Clona, which copies into a fresh instance. The map's
 * Copia clones each supplier, each item and the requisition, and each item's Copia clones its
 * prices, so a cloned map shares no list or child object with its source. The TimeStamp array is
 * passed across as the same reference, and DocumentosAnexados is not copied at all.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class MapaDeCotacoesDTO
    {
        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        private DateTime dataDeCriacao;
        /// <summary>
        /// The setter runs every assigned value through the ToUtc extension, and that includes the
        /// value Copia writes into the destination.
        /// </summary>
        public DateTime DataDeCriacao { get => dataDeCriacao; set => dataDeCriacao = value.ToUtc(); }

        public string Titulo { get; set; }

        public RequisicaoDTO Requisicao { get; set; }

        public List<FornecedorDTO> Fornecedores { get; set; }

        public List<CotacaoDTO> Cotacoes { get; set; }

        public DocumentosVinculadosDTO DocumentosAnexados { get; set; }

        /// <summary>
        /// The Fornecedores and Cotacoes lists on origem must be non-null, because Select throws
        /// ArgumentNullException on a null source. A null Requisicao is allowed and copies as null.
        /// List items are cloned in order, so positions in the copy match the source.
        /// </summary>
        public static void Copia(MapaDeCotacoesDTO origem, MapaDeCotacoesDTO destino)
        {
            destino.Fornecedores = origem.Fornecedores.Select(f => f.Clona()).ToList();
            destino.Cotacoes = origem.Cotacoes.Select(c => c.Clona()).ToList();
            destino.DataDeCriacao = origem.DataDeCriacao;
            destino.Id = origem.Id;
            destino.Requisicao = origem.Requisicao?.Clona();
            destino.TimeStamp = origem.TimeStamp;
            destino.Titulo = origem.Titulo;
        }

        /// <summary>
        /// Returns a deep copy built by Copia, so changing the clone's lists or children leaves
        /// this instance untouched.
        /// </summary>
        public MapaDeCotacoesDTO Clona()
        {
            var retorno = new MapaDeCotacoesDTO();
            Copia(this, retorno);
            return retorno;
        }

        public class RequisicaoDTO
        {
            public int Id { get; set; }

            public int IdEmpresa { get; set; }

            public DateTime Data { get; set; }

            public string NomeDoSolicitante { get; set;}

            /// <summary>
            /// Copies all four properties; Data is copied as it is, with no UTC conversion on this
            /// type.
            /// </summary>
            public static void Copia(RequisicaoDTO origem, RequisicaoDTO destino)
            {
                destino.Data = origem.Data;
                destino.Id = origem.Id;
                destino.IdEmpresa = origem.IdEmpresa;
                destino.NomeDoSolicitante = origem.NomeDoSolicitante;
            }

            public RequisicaoDTO Clona()
            {
                var retorno = new RequisicaoDTO();
                Copia(this, retorno);
                return retorno;
            }
        }

        public class CotacaoDTO
        {
            public int Id { get; set; }

            public int IdMapa { get; set; }

            public int? IdItemDeEstoque { get; set; }

            public string Discriminacao { get; set; }

            public int IdUnidadeDeMedida { get; set; }

            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            public decimal Quantidade { get; set; }

            public int? IdItemDeRequisicao { get; set; }

            public List<PrecoDTO> Precos { get; set; }

            /// <summary>
            /// This value is stored, not computed: Copia carries it across, and nothing here
            /// recalculates it from MenorPreco or Quantidade.
            /// </summary>
            public decimal ValorTotalAoMenorPreco { get; set; }

            /// <summary>
            /// Returns the smallest positive Preco among the prices, or 0 when Precos is null or
            /// has no positive price; zero and negative prices are ignored. For prices 0, 12.50 and
            /// 8, the result is 8.
            /// </summary>
            public decimal MenorPreco
            {
                get
                {
                    if (Precos == null)
                        return 0M;

                    // Min throws InvalidOperationException on an empty sequence, so the case with
                    // no positive price has to return before that call is reached.
                    if (!Precos.Any(p => p.Preco > 0))
                        return 0;

                    return Precos.Where(p => p.Preco > 0).Min(p => p.Preco);
                }
            }

            /// <summary>
            /// Precos on origem must be non-null, or Select throws. Each price is cloned, so edits
            /// to the copy's prices leave the source's prices intact.
            /// </summary>
            public static void Copia(CotacaoDTO origem, CotacaoDTO destino)
            {
                destino.Precos = origem.Precos.Select(p => p.Clona()).ToList();

                destino.AbreviaturaDaUnidadeDeMedida = origem.AbreviaturaDaUnidadeDeMedida;
                destino.Discriminacao = origem.Discriminacao;
                destino.Id = origem.Id;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.IdItemDeRequisicao = origem.IdItemDeRequisicao;
                destino.IdItemDeRequisicao = origem.IdItemDeRequisicao;
                destino.IdMapa = origem.IdMapa;
                destino.IdUnidadeDeMedida = origem.IdUnidadeDeMedida;
                destino.Quantidade = origem.Quantidade;
                destino.ValorTotalAoMenorPreco = origem.ValorTotalAoMenorPreco;
            }

            public CotacaoDTO Clona()
            {
                var retorno = new CotacaoDTO();
                Copia(this, retorno);
                return retorno;
            }
        }

        public class FornecedorDTO
        {
            public int Id { get; set; }

            public int IdMapa { get; set; }

            public int Sequencia { get; set; }

            public int IdFornecedor { get; set; }

            public string NomeFantasia { get; set; }
            
            public string NomeDoContato { get; set; }

            public int? IdOrdemDeCompra { get; set; }

            /// <summary>
            /// Copies all seven properties; this type holds no lists, so the result is a complete
            /// copy.
            /// </summary>
            public static void Copia(FornecedorDTO origem, FornecedorDTO destino)
            {
                destino.Id = origem.Id;
                destino.IdFornecedor = origem.IdFornecedor;
                destino.IdMapa = origem.IdMapa;
                destino.IdOrdemDeCompra = origem.IdOrdemDeCompra;
                destino.NomeDoContato = origem.NomeDoContato;
                destino.NomeFantasia = origem.NomeFantasia;
                destino.Sequencia = origem.Sequencia;
            }

            public FornecedorDTO Clona()
            {
                var retorno = new FornecedorDTO();
                Copia(this, retorno);
                return retorno;
            }
        }

        public class PrecoDTO
        {
            public int IdCotacao { get; set; }

            public int IdFornecedor { get; set; }

            public decimal ValorUnitario { get; set; }

            public decimal Frete { get; set; }

            public decimal Seguro { get; set; }

            public decimal OutrasDespesas { get; set; }

            public decimal Icms { get; set; }

            public decimal Ipi { get; set; }

            public decimal Desconto { get; set; }

            /// <summary>
            /// Preco is stored on its own: nothing here derives it from ValorUnitario, Frete,
            /// Seguro, OutrasDespesas, Icms, Ipi or Desconto. MenorPreco on the parent item reads
            /// only this field.
            /// </summary>
            public decimal Preco { get; set; }

            public decimal Quantidade { get; set; }

            public decimal ValorTotal { get; set; }

            public bool IsSelecionado { get; set; }

            /// <summary>
            /// Copies all thirteen properties, so a cloned price keeps its selection flag and its
            /// totals.
            /// </summary>
            public static void Copia(PrecoDTO origem, PrecoDTO destino)
            {
                destino.IdCotacao = origem.IdCotacao;
                destino.IdFornecedor = origem.IdFornecedor;
                destino.Preco = origem.Preco;
                destino.Quantidade = origem.Quantidade;
                destino.IsSelecionado = origem.IsSelecionado;
                destino.ValorUnitario = origem.ValorUnitario;
                destino.Frete = origem.Frete;
                destino.Seguro = origem.Seguro;
                destino.OutrasDespesas = origem.OutrasDespesas;
                destino.Icms = origem.Icms;
                destino.Ipi = origem.Ipi;
                destino.Desconto = origem.Desconto;
                destino.ValorTotal = origem.ValorTotal;
            }

            public PrecoDTO Clona()
            {
                var retorno = new PrecoDTO();
                Copia(this, retorno);
                return retorno;
            }
        }
    }
}
