/*
 * Describes one approval request as a data-contract object: requester and request date, company,
 * operation code, an optional IdOrigem, a Dados string, a situation code, the evaluator, the
 * evaluation date and a justification, plus optional summaries of related documents. Every setter
 * follows one pattern: return when the value already matches, otherwise store it (dates through
 * ToUtc) and raise PropertyChanged through OnPropertyChanged. CodigoDaSituacao drives four
 * read-only flags that compare it with SituacaoDeAprovacaoVO codes, and its setter also raises
 * their change events. The nested types are plain holders with no notifications.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Constants.VO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract name and the member names A to R are the wire names. Renaming a C# property
    /// leaves the wire format unchanged, but changing one of these strings breaks compatibility
    /// with peers that use the old names. The empty Namespace means no contract namespace is
    /// written.
    /// </summary>
    [DataContract(Name = "DC294", Namespace = "")]
    public class AprovacaoDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields are read and written only by the matching properties below;
        /// dataDaAprovacao backs DataDaAvaliacao.
        /// </summary>
        private DateTime dataDaSolicitacao;
        private DateTime? dataDaAprovacao;
        private int id;
        private byte[] timeStamp;
        private UsuarioDTO usuarioSolicitante;
        private EmpresaDTO empresa;
        private int codigoDaOperacao;
        private int? idOrigem;
        private string dados;
        private int codigoDaSituacao;
        private string justificativa;
        private UsuarioDTO usuarioAvaliador;
        private ContaAPagarDTO contaAPagar;
        private ContaAReceberDTO contaAReceber;
        private FaturaDeVendaDTO faturaDeVenda;
        private NotaFiscalDeVendaDTO notaFiscalDeVenda;
        private ProtocoloDeCompraSemOrdemDTO protocoloDeCompraSemOrdem;
        private MedicaoDeServicoDTO medicaoDeServico;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// EmitDefaultValue = false is used on every member here and omits a member that holds its
        /// default. An Id of 0, a null reference or a null nullable is left out of the output and
        /// reads back as that same default.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id
        {
            get => this.id;
            set
            {
                if (this.id.Equals(value)) return;
                this.id = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        /// <summary>
        /// object.Equals on arrays is a reference check, so a new array with the same bytes still
        /// counts as a change and raises the event.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get => this.timeStamp;
            set
            {
                if (Equals(this.timeStamp, value)) return;
                this.timeStamp = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
            }
        }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public UsuarioDTO UsuarioSolicitante
        {
            get => this.usuarioSolicitante;
            set
            {
                if (Equals(this.usuarioSolicitante, value)) return;
                this.usuarioSolicitante = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsuarioSolicitante)));
            }
        }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public DateTime DataDaSolicitacao
        {
            get => this.dataDaSolicitacao;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. The stored value is the
                // ToUtc result, so reading it back may differ from what was assigned.
                if (this.dataDaSolicitacao.Equals(value)) return;
                this.dataDaSolicitacao = value.ToUtc();
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDaSolicitacao)));
            }
        }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public EmpresaDTO Empresa
        {
            get => this.empresa;
            set
            {
                if (Equals(this.empresa, value)) return;
                this.empresa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Empresa)));
            }
        }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int CodigoDaOperacao
        {
            get => this.codigoDaOperacao;
            set
            {
                if (this.codigoDaOperacao.Equals(value)) return;
                this.codigoDaOperacao = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDaOperacao)));
            }
        }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public int? IdOrigem
        {
            get => this.idOrigem;
            set
            {
                // Nullable Equals treats null as equal to null and never equal to a value, so
                // changing 5 to null or null to 5 raises the event.
                if (this.idOrigem.Equals(value)) return;
                this.idOrigem = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOrigem)));
            }
        }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string Dados
        {
            get => this.dados;
            set
            {
                if (string.Equals(this.dados, value, StringComparison.Ordinal)) return;
                this.dados = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dados)));
            }
        }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public int CodigoDaSituacao
        {
            get => this.codigoDaSituacao;
            set
            {
                if (this.codigoDaSituacao.Equals(value)) return;
                this.codigoDaSituacao = value;
                // The four Is* flags are computed from this code and have no setters of their own.
                // Their change events are raised here, before the event for CodigoDaSituacao
                // itself; without them, bindings to the flags would keep stale values.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsPendente)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsAprovada)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsIndeferida)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsCancelada)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDaSituacao)));
            }
        }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public DateTime? DataDaAvaliacao
        {
            get => this.dataDaAprovacao;
            set
            {
                // The check reads the same field through the getter, so it behaves like the other
                // setters. The nullable value goes through ToUtc before it is stored.
                if (this.DataDaAvaliacao.Equals(value)) return;
                this.dataDaAprovacao = value.ToUtc();
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDaAvaliacao)));
            }
        }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public string Justificativa
        {
            get => this.justificativa;
            set
            {
                if (string.Equals(this.justificativa, value, StringComparison.Ordinal)) return;
                this.justificativa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Justificativa)));
            }
        }

        [DataMember(Name = "L", EmitDefaultValue = false)]
        public UsuarioDTO UsuarioAvaliador
        {
            get => this.usuarioAvaliador;
            set
            {
                if (Equals(this.usuarioAvaliador, value)) return;
                this.usuarioAvaliador = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsuarioAvaliador)));
            }
        }

        /// <summary>
        /// ContaAPagar through MedicaoDeServico are independent optional members. Nothing here ties
        /// one of them to CodigoDaOperacao or limits how many are set.
        /// </summary>
        [DataMember(Name = "M", EmitDefaultValue = false)]
        public ContaAPagarDTO ContaAPagar
        {
            get => this.contaAPagar;
            set
            {
                if (Equals(this.contaAPagar, value)) return;
                this.contaAPagar = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContaAPagar)));
            }
        }

        [DataMember(Name = "N", EmitDefaultValue = false)]
        public ContaAReceberDTO ContaAReceber
        {
            get => this.contaAReceber;
            set
            {
                if (Equals(this.contaAReceber, value)) return;
                this.contaAReceber = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ContaAReceber)));
            }
        }

        [DataMember(Name = "O", EmitDefaultValue = false)]
        public FaturaDeVendaDTO FaturaDeVenda
        {
            get => this.faturaDeVenda;
            set
            {
                if (Equals(this.faturaDeVenda, value)) return;
                this.faturaDeVenda = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FaturaDeVenda)));
            }
        }

        [DataMember(Name = "P", EmitDefaultValue = false)]
        public NotaFiscalDeVendaDTO NotaFiscalDeVenda
        {
            get => this.notaFiscalDeVenda;
            set
            {
                if (Equals(this.notaFiscalDeVenda, value)) return;
                this.notaFiscalDeVenda = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NotaFiscalDeVenda)));
            }
        }

        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public ProtocoloDeCompraSemOrdemDTO ProtocoloDeCompraSemOrdem
        {
            get => this.protocoloDeCompraSemOrdem;
            set
            {
                if (Equals(this.protocoloDeCompraSemOrdem, value)) return;
                this.protocoloDeCompraSemOrdem = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProtocoloDeCompraSemOrdem)));
            }
        }

        [DataMember(Name = "R", EmitDefaultValue = false)]
        public MedicaoDeServicoDTO MedicaoDeServico
        {
            get => this.medicaoDeServico;
            set
            {
                if (Equals(this.medicaoDeServico, value)) return;
                this.medicaoDeServico = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MedicaoDeServico)));
            }
        }

        /// <summary>
        /// These flags are computed on every read and carry no DataMember, so they are never
        /// serialized. A situation code of 0 is omitted on the wire, and after reading, each flag
        /// compares 0 with its VO code.
        /// </summary>
        public bool IsPendente => this.CodigoDaSituacao == SituacaoDeAprovacaoVO.Pendente.Codigo;
        public bool IsAprovada => this.CodigoDaSituacao == SituacaoDeAprovacaoVO.Aprovada.Codigo;
        public bool IsIndeferida => this.CodigoDaSituacao == SituacaoDeAprovacaoVO.Indeferida.Codigo;
        public bool IsCancelada => this.CodigoDaSituacao == SituacaoDeAprovacaoVO.Cancelada.Codigo;

        /// <summary>
        /// The method is protected so derived classes can raise notifications. The null-conditional
        /// invoke does nothing when there are no subscribers, and it reads the delegate once, so a
        /// handler removed concurrently cannot cause a null call.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// None of the nested summaries override Equals, so the outer setters treat any new
        /// instance as a change, even one with the same Id and Nome.
        /// </summary>
        public class EmpresaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class UsuarioDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        /// <summary>
        /// Here Valor is a stored amount, whereas ContaAReceberDTO derives its Valor from its
        /// component fields.
        /// </summary>
        public class ContaAPagarDTO
        {
            public int Id { get; set; }
            public string NumeroDocumento { get; set; }
            public string NomeDoFornecedor { get; set; }
            public string NomeDaMoeda { get; set; }
            public decimal Valor { get; set; }
        }

        public class ContaAReceberDTO
        {
            public int Id { get; set; }
            public string NumeroDocumento { get; set; }
            public string NomeDoCliente { get; set; }
            public string NomeDaMoeda { get; set; }
            public decimal ValorPrincipal { get; set; }
            public decimal ValorDosJurosAReceber { get; set; }
            public decimal ValorDaMultaAReceber { get; set; }
            public decimal ValorDeOutrosAcrescimosAReceber { get; set; }
            public decimal ValorDosDescontosAAplicar { get; set; }
            public decimal ValorDaVariacaoCambial { get; set; }
            public decimal ValorPrincipalRecebido { get; set; }
            public decimal ValorDosJurosRecebidos { get; set; }
            public decimal ValorDaMultaRecebida { get; set; }
            public decimal ValorDeOutrosAcrescimosRecebidos { get; set; }
            public decimal ValorDosDescontosAplicados { get; set; }

            /// <summary>
            /// Net amount, computed on every read and never stored. Principal minus both discount
            /// values, plus both interest values, plus both fine values,
            /// plus both other-addition values, plus exchange variation. Example: principal 1000,
            /// discounts 50 and 0, interest receivable 10 and received 0, fine 20 and 0, others 0,
            /// variation 5 gives 1000 - 50 + 10 + 20 + 5 = 985.
            /// </summary>
            public decimal Valor =>
                this.ValorPrincipal -
                this.ValorDosDescontosAAplicar - this.ValorDosDescontosAplicados +
                this.ValorDosJurosAReceber + this.ValorDosJurosRecebidos +
                this.ValorDaMultaAReceber + this.ValorDaMultaRecebida +
                this.ValorDeOutrosAcrescimosAReceber + this.ValorDeOutrosAcrescimosRecebidos +
                this.ValorDaVariacaoCambial;
        }

        /// <summary>
        /// FaturaDeVendaDTO and NotaFiscalDeVendaDTO have the same members but are distinct types,
        /// so an instance of one cannot be assigned to the other's property.
        /// </summary>
        public class FaturaDeVendaDTO
        {
            public int Id { get; set; }
            public string NumeroDocumento { get; set; }
            public string NomeDoCliente { get; set; }
            public decimal Valor { get; set; }
        }

        public class NotaFiscalDeVendaDTO
        {
            public int Id { get; set; }
            public string NumeroDocumento { get; set; }
            public string NomeDoCliente { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
