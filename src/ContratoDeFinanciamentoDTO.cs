/*
 * Holds one financing contract as a flat data object, with nested types for its company, supplier,
 * currency, accounting accounts, installments, releases, payables, attachments and log. Classes
 * marked with AddINotifyPropertyChangedInterface have change notification woven in by
 * PropertyChanged.Fody, so their setters raise PropertyChanged. The setters for the contract date
 * and the payable dates mark or convert their values to UTC as they are stored. ValorAmortizado is
 * not stored but computed from the payables on each read. Clona builds a copy through the static
 * Copia methods: the contract's Copia rebuilds most nested objects and clones each installment and
 * two of the accounts, while it copies the other lists shallowly and shares a few references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class ContratoDeFinanciamentoDTO
    {
        /// <summary>
        /// Backing field for DataDaContratacao. Until the setter first runs, it holds
        /// default(DateTime) with Kind Unspecified.
        /// </summary>
        DateTime dataDaContratacao;

        public int Id { get; set; }

        /// <summary>
        /// Copia assigns this array by reference, so a clone and its source share the same byte
        /// array instance.
        /// </summary>
        public byte[] TimeStamp { get; set; }

        public DateTime DataDaContratacao
        {
            get
            {
                return dataDaContratacao;
            }
            set
            {
                // SpecifyKind only changes the Kind flag and never shifts the clock time. A local
                // value of 14:30 is stored as 14:30 UTC, not converted to an offset time.
                dataDaContratacao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }

        public string NumeroDoContrato { get; set; }

        public string Objeto { get; set; }

        public decimal ValorTomado { get; set; }

        public int NumeroDeParcelas { get; set; }

        public int Carencia { get; set; }

        public bool PagaJurosNaCarencia { get; set; }

        public decimal TaxaAnualDeJuros { get; set; }

        public decimal TaxaReferencialDeJuros { get; set; }

        public decimal TaxaEfetivaDeJuros { get; set; }

        public DateTime? DataDoPrimeiroVencimento { get; set; }

        public DateTime? DataDoPrimeiroVencimentoJuros { get; set; }

        public string FrequenciaAmortizacoes { get; set; }

        public string FrequenciaPgtoJuros { get; set; }

        public string SistemaDeAmortizacao { get; set; }

        public decimal? TaxaDeCambioInicial { get; set; }

        public decimal ValorTotalDoInvestimento { get; set; }

        public string TipoDeRecurso { get; set; }

        public string Garantia { get; set; }

        public string FormaDeCobranca { get; set; }
        

        public decimal SaldoAPagar { get; set; }

        /// <summary>
        /// Read-only and evaluated on every access, so it always reflects the current ContasAPagar
        /// contents. Copia has nothing to assign here.
        /// </summary>
        public decimal ValorAmortizado
        {
            get
            {
                // A null list returns zero instead of reaching Sum and throwing. For payables with
                // ValorPrincipalPago of 100.00 and 250.50, the result is 350.50.
                if (ContasAPagar == null || !ContasAPagar.Any())
                    return decimal.Zero;

                return ContasAPagar
                          .Sum(p => p.ValorPrincipalPago);

            }
        }

        public EmpresaDTO Empresa { get; set; }

        public FornecedorDTO Fornecedor { get; set; }

        public UnidadeDeNegocioDTO UnidadeDeNegocio { get; set; }

        public CategoriaDTO Categoria { get; set; }

        public MoedaDTO Moeda { get; set; }

        /// <summary>
        /// Copia copies this id and the TaxaReferencial object separately, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public int? IdTaxaReferencial { get; set; }

        public TaxaReferencialDTO TaxaReferencial { get; set; }

        public ContaContabilDTO ContaDebitoCapital { get; set; }

        public ContaContabilDTO ContaDebitoProvisaoJuros { get; set; }

        public ContaContabilDTO ContaCredito { get; set; }

        public ImovelDTO Imovel { get; set; }

        /// <summary>
        /// Copia enumerates Parcelas, Liberacoes, ContasAPagar and Anexos, so all four must be
        /// non-null on the source before it is copied or cloned.
        /// </summary>
        public List<ParcelaDTO> Parcelas { get; set; }

        public List<LiberacaoDTO> Liberacoes { get; set; }

        public List<ContaAPagarDTO> ContasAPagar { get; set; }

        public List<AnexoDTO> Anexos { get; set; }

        public LogDTO LogUltimaAtualizacao { get; set; }

        [AddINotifyPropertyChangedInterface]
        public class MoedaDTO
        {
            public int Id { get; set; }

            public string Nome { get; set; }

            public string Simbolo { get; set; }
        }

        public class TaxaReferencialDTO
        {
            public int Id { get; set; }

            public string Nome { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class EmpresaDTO
        {
            public int Id { get; set; }

            public string Nome { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class UnidadeDeNegocioDTO
        {
            public int? Id { get; set; }

            public string Nome { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class FornecedorDTO
        {
            public int Id { get; set; }

            public bool IsJuridica { get; set; }

            public string Cnpj { get; set; }

            public string Cpf { get; set; }

            public string Nome { get; set; }

            public string NomeFantasia { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class LiberacaoDTO
        {
            public int IdContrato { get; set; }

            public int IdMovimentacaoFinanceira { get; set; }

            public DateTime Data { get; set; }

            public string NomeDaContaCorrente { get; set; }

            public decimal Valor { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class ParcelaDTO
        {
            public int Id { get; set; }

            public int IdContrato { get; set; }

            public int Sequencia { get; set; }

            public virtual bool IsPagarAmortizacao { get; set; }

            public virtual bool IsPagarJuros { get; set; }

            public DateTime DataDeVencimento { get; set; }

            public int DiasTranscorridos { get; set; }

            public decimal PercentagemDeJuros { get; set; }

            public decimal ValorDosJuros { get; set; }

            public decimal ValorDosJurosAPagar { get; set; }

            public decimal ValorDaAmortizacao { get; set; }

            public decimal ValorDaPrestacao { get; set; }

            public decimal ValorDoSaldoDevedor { get; set; }

            /// <summary>
            /// This copies every field, including IsPagarAmortizacao and IsPagarJuros, so a clone
            /// keeps the payment flags of the source.
            /// </summary>
            public static void Copia(ParcelaDTO origem, ParcelaDTO destino)
            {
                destino.DataDeVencimento = origem.DataDeVencimento;
                destino.DiasTranscorridos = origem.DiasTranscorridos;
                destino.Id = origem.Id;
                destino.IdContrato = origem.IdContrato;
                destino.IsPagarAmortizacao = origem.IsPagarAmortizacao;
                destino.IsPagarJuros = origem.IsPagarJuros;
                destino.PercentagemDeJuros = origem.PercentagemDeJuros;
                destino.Sequencia = origem.Sequencia;
                destino.ValorDaAmortizacao = origem.ValorDaAmortizacao;
                destino.ValorDaPrestacao = origem.ValorDaPrestacao;
                destino.ValorDoSaldoDevedor = origem.ValorDoSaldoDevedor;
                destino.ValorDosJuros = origem.ValorDosJuros;
                destino.ValorDosJurosAPagar = origem.ValorDosJurosAPagar;
            }

            /// <summary>
            /// Returns a new installment filled by Copia. Every member is a value type, so the
            /// clone shares no state with its source and can be edited freely.
            /// </summary>
            public ParcelaDTO Clona()
            {
                var ret = new ParcelaDTO();

                Copia(this, ret);

                return ret;
            }
        }

        [AddINotifyPropertyChangedInterface]
        public class ContaAPagarDTO
        {
            /// <summary>
            /// Backing fields written only through the setters below. Each setter passes the
            /// incoming value, null included, through the ToUtc extension before storing it.
            /// </summary>
            DateTime? dataVencimento;
            DateTime? dataDoUltimoPagamento;

            public int IdContrato { get; set; }

            public int? IdContaAPagar { get; set; }

            public DateTime? DataVencimento
            {
                get
                {
                    return dataVencimento;
                }
                set
                {
                    dataVencimento = value.ToUtc();
                }
            }

            public DateTime? DataDoUltimoPagamento
            {
                get
                {
                    return dataDoUltimoPagamento;
                }
                set
                {
                    dataDoUltimoPagamento = value.ToUtc();
                }
            }

            public decimal ValorPrincipal { get; set; }

            public decimal ValorAcrescimosEDescontos { get; set; }

            public decimal ValorTotal { get; set; }

            /// <summary>
            /// ValorAmortizado on the contract is the sum of this member across all payables.
            /// </summary>
            public decimal ValorPrincipalPago { get; set; }

            public decimal ValorTotalPago { get; set; }

            public decimal ValorPrincipalPagoEmMoedaEstrangeira { get; set; }

            public decimal ValorDosJurosPagosEmMoedaEstrangeira { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class ContaContabilDTO
        {
            public int Id { get; set; }

            public int CodigoReduzido { get; set; }

            public string Classificacao { get; set; }

            public string Nome { get; set; }

            /// <summary>
            /// Copies all four members. They are value types or immutable strings, so the
            /// destination shares nothing mutable with the source.
            /// </summary>
            public static void Copia(ContaContabilDTO origem, ContaContabilDTO destino)
            {
                destino.Classificacao = origem.Classificacao;
                destino.CodigoReduzido = origem.CodigoReduzido;
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }

            public ContaContabilDTO Clona()
            {
                var ret = new ContaContabilDTO();

                Copia(this, ret);

                return ret;
            }
        }

        [AddINotifyPropertyChangedInterface]
        public class LogDTO
        {
            public DateTime? DataEHora { get; set; }

            public string NomeDoUsuario { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class AnexoDTO
        {
            public int Id { get; set; }

            public int? IdOrigem { get; set; }

            public string Nome { get; set; }

            public string Extensao { get; set; }

            public int Tamanho { get; set; }

            public DateTime ArquivadoEm { get; set; }

            public string NomeDoUsuario { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class CategoriaDTO
        {
            public int? Id { get; set; }

            public string Nome { get; set; }
        }

        [AddINotifyPropertyChangedInterface]
        public class ImovelDTO
        {
            public int Id { get; set; }

            public string Matricula { get; set; }

            public string Nome { get; set; }
        }

        /// <summary>
        /// Overwrites every settable member of destino from origem. The copy depends on the
        /// non-null requirements noted on the members below, and any one of them failing throws
        /// partway, leaving destino partly overwritten.
        /// </summary>
        public static void Copia(ContratoDeFinanciamentoDTO origem, ContratoDeFinanciamentoDTO destino)
        {
            // ToList builds a new list holding the same AnexoDTO objects. Adding or removing
            // attachments on destino leaves origem's list unchanged, but edits to a shared
            // attachment show in both. ToList throws ArgumentNullException when origem.Anexos is
            // null; the same holds for ContasAPagar and Liberacoes below.
            destino.Anexos = origem.Anexos.ToList();
            destino.Carencia = origem.Carencia;
            // Categoria, Imovel and TaxaReferencial are null-checked and rebuilt field by field,
            // so a null on the source stays null on the copy.
            destino.Categoria = origem.Categoria != null ? new ContratoDeFinanciamentoDTO.CategoriaDTO { Id = origem.Categoria.Id, Nome = origem.Categoria.Nome } : null;
            // Clona is invoked on the source accounts, so a null ContaCredito or
            // ContaDebitoCapital throws NullReferenceException here.
            destino.ContaCredito = origem.ContaCredito.Clona();
            destino.ContaDebitoCapital = origem.ContaDebitoCapital.Clona();
            // Assigned by reference, so destino and origem hold the same ContaContabilDTO and an
            // edit through either is seen by both.
            destino.ContaDebitoProvisaoJuros = origem.ContaDebitoProvisaoJuros;
            destino.ContasAPagar = origem.ContasAPagar.ToList();
            destino.DataDaContratacao = origem.DataDaContratacao;
            destino.DataDoPrimeiroVencimento = origem.DataDoPrimeiroVencimento;
            destino.DataDoPrimeiroVencimentoJuros = origem.DataDoPrimeiroVencimentoJuros;
            // Empresa, Fornecedor, Moeda and UnidadeDeNegocio are dereferenced without a null
            // check, so each must be set on origem. Each is rebuilt as a new object with its
            // fields copied one by one.
            destino.Empresa = new ContratoDeFinanciamentoDTO.EmpresaDTO { Id = origem.Empresa.Id, Nome = origem.Empresa.Nome };
            destino.FormaDeCobranca = origem.FormaDeCobranca;
            destino.Fornecedor = new ContratoDeFinanciamentoDTO.FornecedorDTO { Cnpj = origem.Fornecedor.Cnpj, Cpf = origem.Fornecedor.Cpf, Id = origem.Fornecedor.Id, IsJuridica = origem.Fornecedor.IsJuridica, Nome = origem.Fornecedor.Nome, NomeFantasia = origem.Fornecedor.NomeFantasia };
            destino.FrequenciaAmortizacoes = origem.FrequenciaAmortizacoes;
            destino.FrequenciaPgtoJuros = origem.FrequenciaPgtoJuros;
            destino.Garantia = origem.Garantia;
            destino.Id = origem.Id;
            destino.Imovel = origem.Imovel != null ? new ContratoDeFinanciamentoDTO.ImovelDTO { Id = origem.Imovel.Id, Matricula = origem.Imovel.Matricula, Nome = origem.Imovel.Nome } : null;
            destino.IdTaxaReferencial = origem.IdTaxaReferencial;
            destino.Liberacoes = origem.Liberacoes.ToList();
            // Shared by reference: both contracts point at the same LogDTO instance.
            destino.LogUltimaAtualizacao = origem.LogUltimaAtualizacao;
            destino.Moeda = new ContratoDeFinanciamentoDTO.MoedaDTO { Id = origem.Moeda.Id, Nome = origem.Moeda.Nome, Simbolo = origem.Moeda.Simbolo };
            destino.NumeroDeParcelas = origem.NumeroDeParcelas;
            destino.NumeroDoContrato = origem.NumeroDoContrato;
            destino.Objeto = origem.Objeto;
            destino.PagaJurosNaCarencia = origem.PagaJurosNaCarencia;
            destino.SaldoAPagar = origem.SaldoAPagar;
            destino.SistemaDeAmortizacao = origem.SistemaDeAmortizacao;
            destino.TaxaAnualDeJuros = origem.TaxaAnualDeJuros;
            destino.TaxaEfetivaDeJuros = origem.TaxaEfetivaDeJuros;
            destino.TaxaReferencialDeJuros = origem.TaxaReferencialDeJuros;
            destino.TaxaDeCambioInicial = origem.TaxaDeCambioInicial;
            destino.TaxaReferencial = origem.TaxaReferencial != null ? new ContratoDeFinanciamentoDTO.TaxaReferencialDTO { Id = origem.TaxaReferencial.Id, Nome = origem.TaxaReferencial.Nome } : null;
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeRecurso = origem.TipoDeRecurso;
            destino.UnidadeDeNegocio = new ContratoDeFinanciamentoDTO.UnidadeDeNegocioDTO { Id = origem.UnidadeDeNegocio.Id, Nome = origem.UnidadeDeNegocio.Nome };
            destino.ValorTomado = origem.ValorTomado;
            destino.ValorTotalDoInvestimento = origem.ValorTotalDoInvestimento;

            // Builds a fresh list and runs each installment through ParcelaDTO.Clona, keeping the
            // source order. Unlike the other lists, the copied installments can be edited without
            // touching the source.
            destino.Parcelas = new List<ParcelaDTO>();
            foreach (var parc in origem.Parcelas)
                destino.Parcelas.Add(parc.Clona());
        }

        /// <summary>
        /// Starts from a new empty contract and lets Copia fill it, so every requirement of Copia
        /// applies. A source missing Empresa or one of its lists fails here rather than returning a
        /// partial clone.
        /// </summary>
        public ContratoDeFinanciamentoDTO Clona()
        {
            var ret = new ContratoDeFinanciamentoDTO();

            Copia(this, ret);

            return ret;
        }
    }
}
