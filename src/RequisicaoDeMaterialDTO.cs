/*
 * Holds a material requisition and its nested items, orders, stock movements, fields and lots for
 * transfer between layers. Date setters mark values as UTC kind. Derived properties build
 * comma-joined summaries from Ordens and Lavouras and filter Itens. RecalculaSaldos rebuilds each
 * item's withdrawn quantity and value from Movimentos, after which Saldo and PossuiSaldoARetirar
 * reflect it. Copia moves state between instances, cloning items and lots but sharing order, field
 * and movement objects. None of the lists is created here, so they must be assigned before the
 * derived properties, Copia or RecalculaSaldos are used.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class RequisicaoDeMaterialDTO : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Campos

        /// <summary>
        /// Backing field for DataDeEmissao, so the setter can change the DateTime kind on every
        /// assignment.
        /// </summary>
        private DateTime dataDeEmissao;

        /// <summary>
        /// Fixed status texts; no code in this type compares Situacao against them.
        /// </summary>
        public const string AguardandoAprovacao = "Aguardando aprovação";
        public const string Aprovada = "Aprovada";
        public const string Encerrada = "Encerrada";

        #endregion

        #region Propriedades

        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public int IdLocalDeArmazenagem { get; set; }

        public int? IdCentroDeCusto { get; set; }

        public int? IdUnidadeDeNegocio { get; set; }

        public string NomeRequisitante { get; set; }

        public int? IdAprovador { get; set; }

        public int IdAnoAgricola { get; set; }

        public DateTime DataDeEmissao
        {
            get
            {
                return dataDeEmissao;
            }
            set
            {
                // SpecifyKind only relabels the kind and keeps the ticks, so a local 10:00 is
                // stored as 10:00 UTC rather than being converted.
                dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }


        public string Situacao { get; set; }

        public string Observacao { get; set; }

        public string Origem { get; set; }

        public string NomeDoAprovador { get; set; }

        public string NomeDoAnoAgricola { get; set; }

        public string NomeDoLocalDeArmazenagem { get; set; }

        public string NomeDoCentroDeCusto { get; set; }

        public string NumeroOS { get; set; }

        /// <summary>
        /// Repeated order numbers collapse before joining: orders 12, 12 and 15 pass the two texts
        /// "12" and "15" to FromList with ", " as separator.
        /// </summary>
        public string NumerosDasOrdens => Ordens.Select(o => o.IdOrdemDeServico.ToString()).Distinct().ToList().FromList(", ");
        /// <summary>
        /// Field codes come from Lavouras, not from the CodigoDoTalhao carried by each Ordem.
        /// </summary>
        public string NomeDosTalhoes => Lavouras.Select(l => l.CodigoDoTalhao).Distinct().ToList().FromList(", ");
        /// <summary>
        /// Distinct keeps a single null if several orders lack a crop name, and that null still
        /// reaches FromList.
        /// </summary>
        public string NomeDasCulturas => Ordens.Select(o => o.NomeDaCultura).Distinct().ToList().FromList(", ");

        /// <summary>
        /// False for an empty item list; items withdrawn beyond their requested amount have a
        /// negative Saldo and do not count.
        /// </summary>
        public bool PossuiSaldoARetirar => Itens.Where(i => i.Saldo > 0).Any();

        public List<Item> Itens { get; set; }
        public List<Ordem> Ordens { get; set; }
        public List<Movimento> Movimentos { get; set; }
        public List<Lavoura> Lavouras { get; set; }
        /// <summary>
        /// Both destination texts must match exactly, case and accents included, and the item must
        /// reference a fixed asset; a new list is built on each read.
        /// </summary>
        public List<Item> ManutencoesDeAtivoFixo => Itens.Where(i => (i.Destino == "Manutenção corretiva de ativo fixo" || i.Destino == "Manutenção preventiva de ativo fixo") && i.IdItemDeImobilizado != null).ToList();
        #endregion

        #region Métodos

        /// <summary>
        /// Scalar fields and the TimeStamp array reference are assigned directly, so both instances
        /// share that array, unlike LoteDTO.Copia, which copies it.
        /// </summary>
        public static void Copia(RequisicaoDeMaterialDTO origem, RequisicaoDeMaterialDTO destino)
        {
            // Reads the backing field; the destination setter applies the UTC kind again, which
            // leaves an already UTC value unchanged.
            destino.DataDeEmissao = origem.dataDeEmissao;
            destino.Id = origem.Id;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdAprovador = origem.IdAprovador;
            destino.IdCentroDeCusto = origem.IdCentroDeCusto;
            destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
            destino.IdLocalDeArmazenagem = origem.IdLocalDeArmazenagem;
            destino.NomeDoAnoAgricola = origem.NomeDoAnoAgricola;
            destino.NomeDoAprovador = origem.NomeDoAprovador;
            destino.NomeDoCentroDeCusto = origem.NomeDoCentroDeCusto;
            destino.NumeroOS = origem.NumeroOS;
            destino.NomeDoLocalDeArmazenagem = origem.NomeDoLocalDeArmazenagem;
            destino.NomeRequisitante = origem.NomeRequisitante;
            destino.Observacao = origem.Observacao;
            destino.Origem = origem.Origem;
            destino.Situacao = origem.Situacao;
            destino.TimeStamp = origem.TimeStamp;

            // A fresh list of clones means edits to destination items leave the source items
            // untouched.
            destino.Itens = new List<Item>();
            foreach (var item in origem.Itens)
            {
                destino.Itens.Add(item.Clona());
            }
            // ToList gives independent lists, but the Ordem, Lavoura and Movimento objects inside
            // them are the same instances as in the source.
            destino.Ordens = origem.Ordens.ToList();
            destino.Lavouras = origem.Lavouras.ToList();
            destino.Movimentos = origem.Movimentos.ToList();
        }

        /// <summary>
        /// Overwrites QuantidadeRetirada and ValorTotal on every item from the current Movimentos,
        /// so it must run again after movements change for Saldo to be current.
        /// </summary>
        public void RecalculaSaldos()
        {
            // Grouping once avoids scanning all movements per item; a movement's IdItem is matched
            // against the item's stock item id, not the item's own Id.
            var movimentosPorItem = Movimentos.ToLookup(m => m.IdItem);
            foreach (var item in Itens)
            {
                // A lookup returns an empty sequence for an absent key, so an item with no
                // movements gets zero for both sums.
                var movimentosDoItem = movimentosPorItem[item.IdItemDeEstoque];

                // Any Natureza other than "SAIDA" subtracts. Example: a SAIDA of 10 and a return
                // of 3 give 7 withdrawn, and with 20 requested Saldo becomes 13. Two items with
                // the same stock item id receive the same totals.
                item.QuantidadeRetirada = movimentosDoItem.Sum(m => m.Natureza == "SAIDA" ? m.Quantidade : -m.Quantidade);
                // Same signed rule applied to movement values, giving the net withdrawn value.
                item.ValorTotal = movimentosDoItem.Sum(m => m.Natureza == "SAIDA" ? m.Valor : -m.Valor);
            }
        }

        #endregion

        #region Classes incluídas
        
        public class Item : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }
            public byte[] TimeStamp { get; set; }
            public int IdRequisicaoDeMaterial { get; set; }
            public string Gtin { get; set; }
            public bool IsAssociarGtin { get; set; }
            public int IdItemDeEstoque { get; set; }
            public LoteDTO Lote { get; set; }
            public int IdUnidadeDeMedida { get; set; }
            public decimal Quantidade { get; set; }
            public string Destino { get; set; }
            public int? IdItemDeImobilizado { get; set; }
            public decimal LeituraHorimetro { get; set; }
            public string Especialidade { get; set; }
            public int? IdContaDebito { get; set; }

            /// <summary>
            /// Set by RecalculaSaldos or copied; Saldo is derived from it and is not stored.
            /// </summary>
            public decimal QuantidadeRetirada { get; set; }
            /// <summary>
            /// Recomputed on every read, so it follows QuantidadeRetirada as soon as
            /// RecalculaSaldos runs. Example: 20 requested and 7 withdrawn give 13.
            /// </summary>
            public decimal Saldo => Quantidade - QuantidadeRetirada;
            public decimal ValorTotal { get; set; }
            public decimal Custo { get; set; }

            public string NomeDoItemDeEstoque { get; set; }
            public string Referencia { get; set; }
            public string AbreviaturaDaUnidadeDeMedida { get; set; }
            public string CodigoDeFrota { get; set; }
            public string DescricaoDeItemDeImobilizado { get; set; }
            public string UnidadeDeTrabalho { get; set; }
            public string EnderecoDeEstoque { get; set; }
            public string NomeDaContaDebito { get; set; }

            /// <summary>
            /// Copies every stored field except the derived Saldo; Lote gets its own clone, or
            /// stays null, while TimeStamp shares the source array.
            /// </summary>
            public static void Copia(Item origem, Item destino)
            {
                destino.AbreviaturaDaUnidadeDeMedida = origem.AbreviaturaDaUnidadeDeMedida;
                destino.CodigoDeFrota = origem.CodigoDeFrota;
                destino.Custo = origem.Custo;
                destino.DescricaoDeItemDeImobilizado = origem.DescricaoDeItemDeImobilizado;
                destino.Destino = origem.Destino;
                destino.EnderecoDeEstoque = origem.EnderecoDeEstoque;
                destino.Especialidade = origem.Especialidade;
                destino.Gtin = origem.Gtin;
                destino.IsAssociarGtin = origem.IsAssociarGtin;
                destino.Id = origem.Id;
                destino.IdContaDebito = origem.IdContaDebito;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.IdItemDeImobilizado = origem.IdItemDeImobilizado;
                destino.IdRequisicaoDeMaterial = origem.IdRequisicaoDeMaterial;
                destino.IdUnidadeDeMedida = origem.IdUnidadeDeMedida;
                destino.LeituraHorimetro = origem.LeituraHorimetro;
                destino.Lote = origem.Lote?.Clona();
                destino.NomeDaContaDebito = origem.NomeDaContaDebito;
                destino.NomeDoItemDeEstoque = origem.NomeDoItemDeEstoque;
                destino.Quantidade = origem.Quantidade;
                destino.QuantidadeRetirada = origem.QuantidadeRetirada;
                destino.Referencia = origem.Referencia;
                destino.TimeStamp = origem.TimeStamp;
                destino.UnidadeDeTrabalho = origem.UnidadeDeTrabalho;
                destino.ValorTotal = origem.ValorTotal;
            }

            /// <summary>
            /// Returns a detached item via Copia; RequisicaoDeMaterialDTO.Copia relies on this to
            /// keep items independent.
            /// </summary>
            public Item Clona()
            {
                var copia = new Item();
                RequisicaoDeMaterialDTO.Item.Copia(this, copia);
                return copia;
            }
        }

        public class Ordem : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id { get; set; }
            public byte[] TimeStamp { get; set; }
            public int IdRequisicaoDeMaterial { get; set; }
            public int IdOrdemDeServico { get; set; }
            public DateTime DataDeEmissao { get; set; }
            public DateTime DataDeExecucaoInicial { get; set; }
            public DateTime DataDeExecucaoFinal { get; set; }
            public string CodigoDoTalhao { get; set; }
            public string NomeDaCultura { get; set; }
            public string Situacao { get; set; }
            public int NumeroDeLavouras { get; set; }
            public decimal AreaTotal { get; set; }
        }

        public class Movimento : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int IdMovimento { get; set; }
            /// <summary>
            /// Key used by RecalculaSaldos to attach the movement to items by IdItemDeEstoque.
            /// </summary>
            public int IdItem { get; set; }
            public int IdUsuario { get; set; }

            DateTime? dataReferencia;
            public DateTime? DataReferencia {
                get
                {
                    return dataReferencia;
                }
                set
                {
                    // Null stays null; any other value keeps its ticks and is marked UTC.
                    dataReferencia = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null;
                }
            }
            DateTime dataEHora;
            public DateTime DataEHora
            {
                get
                {
                    return dataEHora;
                }
                set
                {
                    // Same relabelling as DataDeEmissao, with no time conversion.
                    dataEHora = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                }
            }
            public string Origem { get; set; }
            public int IdOrigem { get; set; }
            public string NomeDoItem { get; set; }
            public string NomeDaUnidade { get; set; }
            public string NomeDoUsuario { get; set; }
            /// <summary>
            /// Only the exact text "SAIDA" counts as a withdrawal here and in RecalculaSaldos.
            /// </summary>
            public string Natureza { get; set; }

            /// <summary>
            /// Any other Natureza, null included, is shown as a return.
            /// </summary>
            public string Operacao => Natureza == "SAIDA" ? "RETIRADA" : "DEVOLUÇÃO";

            public decimal Quantidade { get; set; }
            public decimal Valor { get; set; }
            public decimal CustoMedio { get; set; }

            public int? NumeroDoTicketDePesagem { get; set; }
            public decimal? PesoLiquido { get; set; }
        }

        /// <summary>
        /// Each entry links a field code and area to a service order; NomeDosTalhoes reads
        /// CodigoDoTalhao from these.
        /// </summary>
        public class Lavoura : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public int IdRequisicao { get; set; }
            public int IdOrdemDeServico { get; set; }
            public string CodigoDoTalhao { get; set; }
            public decimal Area { get; set; }
            public int IdCentroDeCusto { get; set; }
            public int IdUnidadeDeNegocio { get; set; }
        }

        public class LoteDTO : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            DateTime? dataDeValidade;

            public int Id { get; set; }
            public byte[] TimeStamp { get; set; }
            public string Numero { get; set; }
            public DateTime? DataDeValidade
            {
                get
                {
                    return dataDeValidade;
                }
                set
                {
                    dataDeValidade = value.ToUtc();
                }
            }

            /// <summary>
            /// Unlike Item.Copia, the TimeStamp array is duplicated, so the two lots never share
            /// it; a null array stays null.
            /// </summary>
            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                // Passes through the setter, so ToUtc is applied again to the value already
                // stored.
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }

            /// <summary>
            /// Called by Item.Copia to give each copied item its own lot.
            /// </summary>
            public LoteDTO Clona()
            {
                LoteDTO copia = new LoteDTO();
                RequisicaoDeMaterialDTO.LoteDTO.Copia(this, copia);
                return copia;
            }
        }
        #endregion Classes incluídas

    }
}
