/*
 * Holds the data for settling accounts-payable write-offs ("baixas"): the write-off date, the
 * company and advance-account ids, five accounting classifications for discount, fine, interest,
 * other additions and exchange variation, and a list of individual write-offs. Properties raise
 * PropertyChanged only when the new value differs from the stored one, so bound views update
 * without redundant events. Derived read-only values (supplier id, total to pay, cost-centre ids)
 * are computed from the list and the classifications on every read. Because of that, the setters
 * of the properties they read also raise notifications for them. ClassificacaoContabil.Valida
 * checks one classification against a chart of accounts and throws with every problem it finds.
 */
using Constants;
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Serialized with short member names and an empty namespace, so any peer must use the same
    /// names to round-trip it. With EmitDefaultValue false, zeros, nulls, false and default dates
    /// are left out of the output and stay at their defaults when read back.
    /// </summary>
    [DataContract(Name = "DC108", Namespace = "")]
    public class CompensacaoDeContasAPagarDTO : INotifyPropertyChanged
    {
        private DateTime dataDaBaixa;
        /// <summary>
        /// Replaced as a whole through Baixas. Changes made inside the list do not raise this
        /// object's notifications, because this class never subscribes to the list's own events.
        /// </summary>
        private BindingList<Baixa> baixas;
        private int idEmpresa;
        private int idContaDeAdiantamento;
        private int idTitularDaContaDeAdiantamento;
        private int idContaContabilVinculadaAosAdiantamentos;
        private int idContaDeAdiantamentoDeOrigem;
        private ClassificacaoContabil classificacaoDesconto;
        private ClassificacaoContabil classificacaoMulta;
        private ClassificacaoContabil classificacaoJuros;
        private ClassificacaoContabil classificacaoOutrosAcrescimos;
        private ClassificacaoContabil classificacaoVariacaoCambial;
        /// <summary>
        /// Not a data member, so it is lost when the object is serialized and comes back null.
        /// </summary>
        private ContasAPagarDTO contasAPagarAtualizadas;
        /// <summary>
        /// Replacing the list also notifies ValorTotalDaBaixa and IdFornecedor, because both
        /// getters read this list and a bound view would otherwise show stale totals.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public BindingList<Baixa> Baixas
        {
            get { return this.baixas; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the list's Equals,
                // which for BindingList is reference identity. Assigning the same instance again
                // therefore raises nothing, even if its contents changed.
                if (object.Equals((object)this.baixas, (object)value))
                    return;
                this.baixas = value;
                this.OnPropertyChanged(ks.ValorTotalDaBaixa);
                this.OnPropertyChanged(ks.IdFornecedor);
                this.OnPropertyChanged(ks.Baixas);
            }
        }
        /// <summary>
        /// The setter stores the result of ToUtc, not the raw value, so reading back may not return
        /// exactly what was assigned.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public DateTime DataDaBaixa
        {
            get { return this.dataDaBaixa; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. A value with the same
                // ticks but a different Kind counts as unchanged and is not passed through ToUtc.
                // The check also compares the incoming value with the stored, already converted
                // one.
                if (DateTime.Equals(this.dataDaBaixa, value))
                    return;
                this.dataDaBaixa = value.ToUtc();
                this.OnPropertyChanged(ks.DataDaBaixa);
            }
        }

        /// <summary>
        /// Like the other int ids here, a value of zero is not emitted when serialized, so zero and
        /// "not sent" look the same to a receiver.
        /// </summary>
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int IdEmpresa
        {
            get { return this.idEmpresa; }
            set
            {
                if (this.idEmpresa == value)
                    return;
                this.idEmpresa = value;
                this.OnPropertyChanged(ks.IdEmpresa);
            }
        }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int IdContaDeAdiantamento
        {
            get { return this.idContaDeAdiantamento; }
            set
            {
                if (this.idContaDeAdiantamento == value)
                    return;
                this.idContaDeAdiantamento = value;
                this.OnPropertyChanged(ks.IdContaDeAdiantamento);
            }
        }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int IdTitularDaContaDeAdiantamento
        {
            get { return this.idTitularDaContaDeAdiantamento; }
            set
            {
                if (this.idTitularDaContaDeAdiantamento == value)
                    return;
                this.idTitularDaContaDeAdiantamento = value;
                this.OnPropertyChanged(ks.IdTitularDaContaDeAdiantamento);
            }
        }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int IdContaContabilVinculadaAosAdiantamentos
        {
            get { return this.idContaContabilVinculadaAosAdiantamentos; }
            set
            {
                if (this.idContaContabilVinculadaAosAdiantamentos == value)
                    return;
                this.idContaContabilVinculadaAosAdiantamentos = value;
                this.OnPropertyChanged(ks.IdContaContabilVinculadaAosAdiantamentos);
            }
        }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public int IdContaDeAdiantamentoDeOrigem
        {
            get { return this.idContaDeAdiantamentoDeOrigem; }
            set
            {
                if (this.idContaDeAdiantamentoDeOrigem == value)
                    return;
                this.idContaDeAdiantamentoDeOrigem = value;
                this.OnPropertyChanged(ks.IdContaDeAdiantamentoDeOrigem);
            }
        }
        /// <summary>
        /// Each classification setter also notifies IdsCentrosDeCustos, because that list is built
        /// from the cost centre of all five classifications. Editing IdCentroDeCusto on an existing
        /// classification does not reach this object, since no handler is attached to the
        /// classification's event.
        /// </summary>
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public ClassificacaoContabil ClassificacaoDesconto
        {
            get { return this.classificacaoDesconto; }
            set
            {
                if (object.Equals((object)this.classificacaoDesconto, (object)value))
                    return;
                this.classificacaoDesconto = value;
                this.OnPropertyChanged(ks.IdsCentrosDeCustos);
                this.OnPropertyChanged(ks.ClassificacaoDesconto);
            }
        }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public ClassificacaoContabil ClassificacaoMulta
        {
            get { return this.classificacaoMulta; }
            set
            {
                if (object.Equals((object)this.classificacaoMulta, (object)value))
                    return;
                this.classificacaoMulta = value;
                this.OnPropertyChanged(ks.IdsCentrosDeCustos);
                this.OnPropertyChanged(ks.ClassificacaoMulta);
            }
        }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public ClassificacaoContabil ClassificacaoJuros
        {
            get { return this.classificacaoJuros; }
            set
            {
                if (object.Equals((object)this.classificacaoJuros, (object)value))
                    return;
                this.classificacaoJuros = value;
                this.OnPropertyChanged(ks.IdsCentrosDeCustos);
                this.OnPropertyChanged(ks.ClassificacaoJuros);
            }
        }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public ClassificacaoContabil ClassificacaoOutrosAcrescimos
        {
            get { return this.classificacaoOutrosAcrescimos; }
            set
            {
                if (object.Equals((object)this.classificacaoOutrosAcrescimos, (object)value))
                    return;
                this.classificacaoOutrosAcrescimos = value;
                this.OnPropertyChanged(ks.IdsCentrosDeCustos);
                this.OnPropertyChanged(ks.ClassificacaoOutrosAcrescimos);
            }
        }
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public ClassificacaoContabil ClassificacaoVariacaoCambial
        {
            get { return this.classificacaoVariacaoCambial; }
            set
            {
                if (object.Equals((object)this.classificacaoVariacaoCambial, (object)value))
                    return;
                this.classificacaoVariacaoCambial = value;
                this.OnPropertyChanged(ks.IdsCentrosDeCustos);
                this.OnPropertyChanged(ks.ClassificacaoVariacaoCambial);
            }
        }
        /// <summary>
        /// IgnoreDataMember keeps this out of the serialized form even though it sits on a data
        /// contract type.
        /// </summary>
        [IgnoreDataMember]
        public ContasAPagarDTO ContasAPagarAtualizadas
        {
            get { return this.contasAPagarAtualizadas; }
            set
            {
                if (object.Equals((object)this.contasAPagarAtualizadas, (object)value))
                    return;
                this.contasAPagarAtualizadas = value;
                this.OnPropertyChanged(ks.ContasAPagarAtualizadas);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared by every setter of this class. Nested types have their own copy, so their events
        /// are independent of this one.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot make the invocation hit null.
            PropertyChangedEventHandler changed = this.PropertyChanged;
            if (changed == null)
                return;
            changed((object)this, eventArgs);
        }

        /// <summary>
        /// A notifying per-bill model with separate due and paid amounts for principal, fine, other
        /// additions, exchange variation and discounts, plus provisioned and paid interest. Unlike
        /// Baixa and ClassificacaoContabil, it carries no DataContract or DataMember attributes.
        /// None of its values are computed from the others: Valor and ValorPago are stored as set.
        /// </summary>
        public class ContaAPagar : INotifyPropertyChanged
        {
            private DateTime? dataEmissao;
            private int id;
            private Decimal valorPrincipal;
            private Decimal valorDosJurosProvisionados;
            private Decimal valorDosJurosPagos;
            private Decimal valorDaMulta;
            private Decimal valorDeOutrosAcrescimos;
            private Decimal valorDosDescontos;
            private Decimal valor;
            private Decimal valorDaVariacaoCambial;
            private Decimal valorPrincipalPago;
            private Decimal valorDaMultaPaga;
            private Decimal valorDeOutrosAcrescimosPagos;
            private Decimal valorDaVariacaoCambialPaga;
            private Decimal valorDosDescontosAplicados;
            private Decimal valorPago;

            public int Id
            {
                get
                {
                    return this.id;
                }
                set
                {
                    if (this.id == value)
                        return;
                    this.id = value;
                    this.OnPropertyChanged(ks.Id);
                }
            }


            /// <summary>
            /// Decimal.Equals compares numeric value, so 1.0m and 1.00m count as equal and the
            /// second assignment raises no notification even though the scale differs.
            /// </summary>
            public Decimal ValorPrincipal
            {
                get
                {
                    return this.valorPrincipal;
                }
                set
                {
                    if (Decimal.Equals(this.valorPrincipal, value))
                        return;
                    this.valorPrincipal = value;
                    this.OnPropertyChanged(ks.ValorPrincipal);
                }
            }

            public Decimal ValorDosJurosProvisionados
            {
                get
                {
                    return this.valorDosJurosProvisionados;
                }
                set
                {
                    if (Decimal.Equals(this.valorDosJurosProvisionados, value))
                        return;
                    this.valorDosJurosProvisionados = value;
                    this.OnPropertyChanged(ks.ValorDosJurosProvisionados);
                }
            }

            public Decimal ValorDosJurosPagos
            {
                get
                {
                    return this.valorDosJurosPagos;
                }
                set
                {
                    if (Decimal.Equals(this.valorDosJurosPagos, value))
                        return;
                    this.valorDosJurosPagos = value;
                    this.OnPropertyChanged(ks.ValorDosJurosPagos);
                }
            }

            public Decimal ValorDaMulta
            {
                get
                {
                    return this.valorDaMulta;
                }
                set
                {
                    if (Decimal.Equals(this.valorDaMulta, value))
                        return;
                    this.valorDaMulta = value;
                    this.OnPropertyChanged(ks.ValorDaMulta);
                }
            }

            public Decimal ValorDeOutrosAcrescimos
            {
                get
                {
                    return this.valorDeOutrosAcrescimos;
                }
                set
                {
                    if (Decimal.Equals(this.valorDeOutrosAcrescimos, value))
                        return;
                    this.valorDeOutrosAcrescimos = value;
                    this.OnPropertyChanged(ks.ValorDeOutrosAcrescimos);
                }
            }

            public Decimal ValorDosDescontos
            {
                get
                {
                    return this.valorDosDescontos;
                }
                set
                {
                    if (Decimal.Equals(this.valorDosDescontos, value))
                        return;
                    this.valorDosDescontos = value;
                    this.OnPropertyChanged(ks.ValorDosDescontos);
                }
            }

            public Decimal Valor
            {
                get
                {
                    return this.valor;
                }
                set
                {
                    if (Decimal.Equals(this.valor, value))
                        return;
                    this.valor = value;
                    this.OnPropertyChanged(ks.Valor);
                }
            }

            /// <summary>
            /// Nullable.Equals treats two nulls as equal and a null against a value as different. A
            /// non-null value is passed through ToUtc before it is stored.
            /// </summary>
            public DateTime? DataEmissao
            {
                get
                {
                    return this.dataEmissao;
                }
                set
                {
                    if (Nullable.Equals<DateTime>(this.dataEmissao, value))
                        return;
                    this.dataEmissao = value.ToUtc();
                    this.OnPropertyChanged(ks.DataEmissao);
                }
            }

            public Decimal ValorDaVariacaoCambial
            {
                get
                {
                    return this.valorDaVariacaoCambial;
                }
                set
                {
                    if (Decimal.Equals(this.valorDaVariacaoCambial, value))
                        return;
                    this.valorDaVariacaoCambial = value;
                    this.OnPropertyChanged(ks.ValorDaVariacaoCambial);
                }
            }

            public Decimal ValorPrincipalPago
            {
                get
                {
                    return this.valorPrincipalPago;
                }
                set
                {
                    if (Decimal.Equals(this.valorPrincipalPago, value))
                        return;
                    this.valorPrincipalPago = value;
                    this.OnPropertyChanged(ks.ValorPrincipalPago);
                }
            }

            public Decimal ValorDaMultaPaga
            {
                get
                {
                    return this.valorDaMultaPaga;
                }
                set
                {
                    if (Decimal.Equals(this.valorDaMultaPaga, value))
                        return;
                    this.valorDaMultaPaga = value;
                    this.OnPropertyChanged(ks.ValorDaMultaPaga);
                }
            }

            public Decimal ValorDeOutrosAcrescimosPagos
            {
                get
                {
                    return this.valorDeOutrosAcrescimosPagos;
                }
                set
                {
                    if (Decimal.Equals(this.valorDeOutrosAcrescimosPagos, value))
                        return;
                    this.valorDeOutrosAcrescimosPagos = value;
                    this.OnPropertyChanged(ks.ValorDeOutrosAcrescimosPagos);
                }
            }

            public Decimal ValorDaVariacaoCambialPaga
            {
                get
                {
                    return this.valorDaVariacaoCambialPaga;
                }
                set
                {
                    if (Decimal.Equals(this.valorDaVariacaoCambialPaga, value))
                        return;
                    this.valorDaVariacaoCambialPaga = value;
                    this.OnPropertyChanged(ks.ValorDaVariacaoCambialPaga);
                }
            }

            public Decimal ValorDosDescontosAplicados
            {
                get
                {
                    return this.valorDosDescontosAplicados;
                }
                set
                {
                    if (Decimal.Equals(this.valorDosDescontosAplicados, value))
                        return;
                    this.valorDosDescontosAplicados = value;
                    this.OnPropertyChanged(ks.ValorDosDescontosAplicados);
                }
            }

            public Decimal ValorPago
            {
                get
                {
                    return this.valorPago;
                }
                set
                {
                    if (Decimal.Equals(this.valorPago, value))
                        return;
                    this.valorPago = value;
                    this.OnPropertyChanged(ks.ValorPago);
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler changed = this.PropertyChanged;
                if (changed == null)
                    return;
                changed((object)this, eventArgs);
            }
        }

        /// <summary>
        /// A single write-off line with plain auto-properties and no change notification. Edits to
        /// a Baixa inside the list are invisible to bound views of the parent until Baixas is
        /// replaced.
        /// </summary>
        [DataContract(Name = "DC108a", Namespace = "")]
        public class Baixa
        {
            private DateTime dataEmissao;
            private DateTime dataVencimento;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdContaAPagar { get; set; }
            /// <summary>
            /// There is no equality guard here: every assignment, including during deserialization,
            /// stores the ToUtc result of the incoming value. DataVencimento below behaves the same
            /// way.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataEmissao
            {
                get
                {
                    return this.dataEmissao;
                }
                set
                {
                    this.dataEmissao = value.ToUtc();
                }
            }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataVencimento
            {
                get
                {
                    return this.dataVencimento;
                }
                set
                {
                    this.dataVencimento = value.ToUtc();
                }
            }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NumeroParcela { get; set; }
            /// <summary>
            /// The foreign-currency amounts, exchange rate, title principal and interest-provision
            /// write-off are carried but not used by ValorParaPagamento.
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public Decimal ValorPrincipalEmMoedaEstrangeira { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public Decimal ValorDosJurosEmMoedaEstrangeira { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Decimal TaxaDeCambio { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public Decimal ValorPrincipalDoTitulo { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public Decimal ValorPrincipal { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public Decimal ValorDosJuros { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public Decimal ValorDaMulta { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public Decimal ValorDeOutrosAcrescimos { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public Decimal ValorDaVariacaoCambial { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public Decimal ValorDosDescontos { get; set; }
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public Decimal ValorBaixaProvisaoJuros { get; set; }
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int IdFornecedor { get; set; }
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string NomeDoFornecedor { get; set; }
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public int IdAnoAgricola { get; set; }
            /// <summary>
            /// The amount to pay is principal minus discounts plus fine, interest, exchange
            /// variation and other additions, computed on each read. Example: 1000 − 50 + 20 + 10 +
            /// 5 + 0 = 985. A negative exchange variation lowers the result, and a result below
            /// zero is not clamped.
            /// </summary>
            public Decimal ValorParaPagamento
            {
                get
                {
                    return this.ValorPrincipal - this.ValorDosDescontos + this.ValorDaMulta + this.ValorDosJuros + this.ValorDaVariacaoCambial + this.ValorDeOutrosAcrescimos;
                }
            }
        }

        /// <summary>
        /// One accounting assignment (account, optional business unit and cost centre) for a single
        /// kind of amount. Referencia is the label used in Valida's error messages.
        /// </summary>
        [DataContract(Name = "DC108b", Namespace = "")]
        public class ClassificacaoContabil : INotifyPropertyChanged

        {
            private string referencia;
            private int idConta;
            private int codigoReduzidoDaConta;
            private string nomeDaConta;
            private bool exigeUnidadeDeNegocio;
            private bool exigeCentroDeCustos;
            private int? idUnidadeDeNegocio;
            private string nomeDaUnidadeDeNegocio;
            private int? idCentroDeCusto;
            private string nomeDoCentroDeCusto;

            /// <summary>
            /// String setters compare with ordinal, case-sensitive equality, so changing only
            /// letter case raises a notification. null and "" count as different values.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string Referencia
            {
                get
                {
                    return this.referencia;
                }
                set
                {
                    if (string.Equals(this.referencia, value, StringComparison.Ordinal))
                        return;
                    this.referencia = value;
                    this.OnPropertyChanged(ks.Referencia);
                }
            }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdConta
            {
                get
                {
                    return this.idConta;
                }
                set
                {
                    if (this.idConta == value)
                        return;
                    this.idConta = value;
                    this.OnPropertyChanged(ks.IdConta);
                }
            }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int CodigoReduzidoDaConta
            {
                get
                {
                    return this.codigoReduzidoDaConta;
                }
                set
                {
                    if (this.codigoReduzidoDaConta == value)
                        return;
                    this.codigoReduzidoDaConta = value;
                    this.OnPropertyChanged(ks.CodigoReduzidoDaConta);
                }
            }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDaConta
            {
                get
                {
                    return this.nomeDaConta;
                }
                set
                {
                    if (string.Equals(this.nomeDaConta, value, StringComparison.Ordinal))
                        return;
                    this.nomeDaConta = value;
                    this.OnPropertyChanged(ks.NomeDaConta);
                }
            }
            /// <summary>
            /// These two flags are stored and serialized, but Valida decides what is required from
            /// the matching ContaContabilDTO's flags, not from these.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public bool ExigeUnidadeDeNegocio
            {
                get
                {
                    return this.exigeUnidadeDeNegocio;
                }
                set
                {
                    if (this.exigeUnidadeDeNegocio == value)
                        return;
                    this.exigeUnidadeDeNegocio = value;
                    this.OnPropertyChanged(ks.ExigeUnidadeDeNegocio);
                }
            }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public bool ExigeCentroDeCustos
            {
                get
                {
                    return this.exigeCentroDeCustos;
                }
                set
                {
                    if (this.exigeCentroDeCustos == value)
                        return;
                    this.exigeCentroDeCustos = value;
                    this.OnPropertyChanged(ks.ExigeCentroDeCustos);
                }
            }
            /// <summary>
            /// The nullable ids treat null and 0 alike in Valida's "missing" checks. Only values
            /// above zero count as supplied for the "unnecessary" checks.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio
            {
                get
                {
                    return this.idUnidadeDeNegocio;
                }
                set
                {
                    if (Nullable.Equals<int>(this.idUnidadeDeNegocio, value))
                        return;
                    this.idUnidadeDeNegocio = value;
                    this.OnPropertyChanged(ks.IdUnidadeDeNegocio);
                }
            }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NomeDaUnidadeDeNegocio
            {
                get
                {
                    return this.nomeDaUnidadeDeNegocio;
                }
                set
                {
                    if (string.Equals(this.nomeDaUnidadeDeNegocio, value, StringComparison.Ordinal))
                        return;
                    this.nomeDaUnidadeDeNegocio = value;
                    this.OnPropertyChanged(ks.NomeDaUnidadeDeNegocio);
                }
            }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int? IdCentroDeCusto
            {
                get
                {
                    return this.idCentroDeCusto;
                }
                set
                {
                    if (Nullable.Equals<int>(this.idCentroDeCusto, value))
                        return;
                    this.idCentroDeCusto = value;
                    this.OnPropertyChanged(ks.IdCentroDeCusto);
                }
            }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string NomeDoCentroDeCusto
            {
                get
                {
                    return this.nomeDoCentroDeCusto;
                }
                set
                {
                    if (string.Equals(this.nomeDoCentroDeCusto, value, StringComparison.Ordinal))
                        return;
                    this.nomeDoCentroDeCusto = value;
                    this.OnPropertyChanged(ks.NomeDoCentroDeCusto);
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler changed = this.PropertyChanged;
                if (changed == null)
                    return;
                changed((object)this, eventArgs);
            }
            /// <summary>
            /// Fails fast on the three account-level problems: no account, unknown account, or an
            /// account that is not at the deepest level. After that it gathers the unit and
            /// cost-centre problems and throws them together as one message. A plain Exception is
            /// thrown, so callers cannot tell the cases apart by type, only by text.
            /// </summary>
            public void Valida(IEnumerable<ContaContabilDTO> contasContabeis)
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // Zero means no account was chosen. This is thrown before the collection is read,
                // so a null collection is not reached in that case.
                if (this.IdConta == 0)
                    throw new Exception("Conta para " + this.Referencia + " não informada!");
                // The account is looked up by Id in the supplied collection. If the collection is
                // empty, conta is null and this throws, so the Max call below never sees an empty
                // sequence.
                ContaContabilDTO conta = contasContabeis.Where(c => c.Id == this.IdConta).FirstOrDefault();
                if (conta == null)
                    throw new Exception("A conta informada para " + this.Referencia + " não consta no cadastro!");
                // An account counts as analytical only if its Grau equals the highest Grau in the
                // collection passed in, so the result depends on which accounts the caller
                // supplies. Example: with grades 1 to 5 present, an account of grade 4 is
                // rejected.
                int maxGrau = contasContabeis.Select(c => c.Grau).Max();
                if (conta.Grau < maxGrau)
                    throw new Exception("A conta informada para " + this.Referencia + " não é analítica!");
                // A missing business unit is reported only when the account requires a unit but
                // not a cost centre. When the account requires both, only the cost-centre check
                // below can fail.
                if (conta.ExigeUnidadeDeNegocios && !conta.ExigeCentroDeCustos && (!this.IdUnidadeDeNegocio.HasValue || this.IdUnidadeDeNegocio.Value == 0))
                    builder.AppendLine("Unidade de negócio para " + this.Referencia + " não informada!");
                // Example: the account requires only a cost centre, IdUnidadeDeNegocio is 4 and
                // IdCentroDeCusto is null. This line adds the "unnecessary unit" message and the
                // cost-centre check adds "not informed", so both appear in a single exception.
                if (!conta.ExigeUnidadeDeNegocios && this.IdUnidadeDeNegocio.HasValue && this.IdUnidadeDeNegocio.Value > 0)
                    builder.AppendLine("Unidade de negócio desnecessária para " + this.Referencia + "!");
                if (conta.ExigeCentroDeCustos && (!this.IdCentroDeCusto.HasValue || this.IdCentroDeCusto.Value == 0))
                    builder.AppendLine("Centro de custos para " + this.Referencia + " não informado!");
                if (!conta.ExigeCentroDeCustos && this.IdCentroDeCusto.HasValue && this.IdCentroDeCusto.Value > 0)
                    builder.AppendLine("Centro de custos desnecessário para " + this.Referencia + "!");
                // No accumulated lines means the classification passed. Otherwise the message
                // keeps one line per problem, in the order the checks run.
                if (builder.Length <= 0)
                    return;
                throw new Exception(builder.ToString());
            }
        }

        /// <summary>
        /// Reads the supplier from the first write-off only; later entries are not compared.
        /// Returns 0 when the list is null or empty.
        /// </summary>
        public int IdFornecedor
        {
            get
            {
                if (this.Baixas != null && this.Baixas.Any<Baixa>())
                    return this.Baixas.First<Baixa>().IdFornecedor;
                return 0;
            }
        }

        /// <summary>
        /// Collects the cost centre of each of the five classifications in a fixed order, skipping
        /// the ones without a value. Every classification must be set, because each is dereferenced
        /// without a null check. A new list is returned on each read, so changing it does not
        /// affect this object.
        /// </summary>
        public List<int> IdsCentrosDeCustos
        {
            get
            {
                List<int> intList = new List<int>();
                if (this.ClassificacaoDesconto.IdCentroDeCusto.HasValue)
                    intList.Add(this.ClassificacaoDesconto.IdCentroDeCusto.Value);
                if (this.ClassificacaoMulta.IdCentroDeCusto.HasValue)
                    intList.Add(this.ClassificacaoMulta.IdCentroDeCusto.Value);
                if (this.ClassificacaoJuros.IdCentroDeCusto.HasValue)
                    intList.Add(this.ClassificacaoJuros.IdCentroDeCusto.Value);
                if (this.ClassificacaoOutrosAcrescimos.IdCentroDeCusto.HasValue)
                    intList.Add(this.ClassificacaoOutrosAcrescimos.IdCentroDeCusto.Value);
                if (this.ClassificacaoVariacaoCambial.IdCentroDeCusto.HasValue)
                    intList.Add(this.ClassificacaoVariacaoCambial.IdCentroDeCusto.Value);
                // Removes repeats. Example: discount 7, fine 7, interest none, other additions 3,
                // exchange none gives 7, 7, 3, which becomes two distinct ids, 7 and 3. An empty
                // list is returned as it is.
                if (intList.Any<int>())
                    intList = intList.Distinct().ToList();
                return intList;
            }
        }

        /// <summary>
        /// Sums ValorParaPagamento over every write-off, recomputed on each read. Example: entries
        /// worth 985 and 150.50 total 1135.50.
        /// </summary>
        public Decimal ValorTotalDaBaixa
        {
            get
            {
                // A null list gives 0. An empty list also gives 0, through Sum over no elements.
                if (this.Baixas == null)
                    return 0;
                return this.Baixas.Sum(b => b.ValorParaPagamento);
            }
        }
    }
}
