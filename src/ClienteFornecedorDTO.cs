/*
 * Holds one registered party's record as a change-notifying data object, with nested bank-account,
 * Pix, overdue-receivable and country objects. IsCliente, IsFornecedor and IsFuncionario flag the
 * record's roles, and Juridica selects between its Cpf and Cnpj. The writable properties of the
 * outer class and of three nested classes share one pattern: compare the incoming value with the
 * backing field, return when equal, store it (normalizing some strings and dates), then raise
 * PropertyChanged for itself and for each computed property that reads it. Computed properties
 * such as NomeENomeFantasia, CpfCnpj and the state-registration flags have no storage, so they
 * refresh only through those extra notifications. Copia copies one instance into another through
 * the setters, cloning some members and sharing others, and Clona wraps Copia around a new
 * instance.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bound views refresh, and each setter raises its events
    /// synchronously on the calling thread before it returns. The DataMember attributes give each
    /// property a one-letter name, and those names are the keys in the serialized form, so renaming
    /// one changes what the other side reads. With EmitDefaultValue false, zero, false and null
    /// values are left out of the output and come back as the type default when read.
    /// </summary>
    public class ClienteFornecedorDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields are written only by the property setters below, which keeps the change
        /// notifications in step. Writing a field directly would skip both the equality guard and
        /// the events, and for cnpj, cpf and cep it would also skip normalization.
        /// </summary>
        private int id;
        private byte[] timeStamp;
        private string nome;
        private string nomeFantasia;
        private bool juridica;
        private String rg;
        private String inscricaoEstadual;
        private String logradouro;
        private String numero;
        private String complemento;
        private int idMunicipio;
        private String email;
        private String emailNotificacaoPagamentos;
        private String telefone;
        private String fax;
        private String telefone1;
        private String telefone2;
        private bool isCliente;
        private bool isFornecedor;
        private bool isFuncionario;
        private bool ativo;
        /// <summary>
        /// Nullable ids use null for "no link". Because EmitDefaultValue is false, a null id is
        /// omitted from the serialized output rather than written as an empty value.
        /// </summary>
        private int? idContaCliente;
        private int? idContaFornecedor;
        private int? idContaFuncionario;
        private String bairro;
        private String inscricaoMunicipal;
        private String formaDeLancamentoDosRebates;
        /// <summary>
        /// These decimals default to 0, and a 0 is left out of serialized output.
        /// </summary>
        private decimal percentagemDeRebateMateriais;
        private decimal percentagemDeRebateServicos;
        private int? idModeloNFServicos;
        private decimal taxaDeAdministracao;
        private String formaDeCobranca;
        private int? idContaDeReceita;
        private int? idUnidadeDeNegocio;
        private String emailNFe;
        private bool isProtestar;
        private int diasProtesto;
        private bool isEnvioAutomaticoNFSe;
        private String inscricaoSuframa;
        private DateTime? dataDaUltimaRevisao;
        private bool isGoverno;
        private int? tpEnteGov;
        /// <summary>
        /// Collection fields start null. PertenceAUmaOuMaisCategorias returns false for a null
        /// IdsCategorias, but Copia enumerates the source's IdsCategorias and ContasCorrentes
        /// without a check, so both must be set before copying.
        /// </summary>
        private List<int> idsCategorias;
        private List<ContaCorrenteDTO> contasCorrentes;
        private MunicipioDTO municipio;
        private DadosPixDTO dadosPix;
        private List<ContaAReceberDTO> contasAReceberEmAtraso;
        private PaisDTO pais;
        /// <summary>
        /// The four accounting objects and the business unit carry IgnoreDataMember, so after a
        /// serialization round trip they are null and only their Id counterparts remain. The
        /// setters do not link an object to its Id field.
        /// </summary>
        private ContaContabilDTO contaContabilFornecedor;
        private ContaContabilDTO contaContabilCliente;
        private ContaContabilDTO contaContabilFuncionario;
        private ContaContabilDTO contaContabilDeReceita;
        private UnidadeDeNegocioDTO unidadeDeNegocio;

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of binary
        /// serialization, so a deserialized instance starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. The null-conditional call makes this a no-op
        /// when nothing is subscribed. Setters pass names through nameof, so a renamed property
        /// keeps its event name in sync.
        /// </summary>
        protected void OnPropertyChanged( string propertyName )
        {
            PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        [DataMember( EmitDefaultValue = false, Name = "A" )]
        public int Id
        {
            get { return id; }
            set
            {
                // Id also feeds NomeENomeFantasia, where it appears as the zero-padded suffix.
                // That computed name is therefore announced before Id itself.
                if ( id == value ) return;
                id = value;
                OnPropertyChanged( nameof( NomeENomeFantasia ) );
                OnPropertyChanged( nameof( Id ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "B" )]
        public byte[] TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // Object.Equals on arrays compares references. Assigning a new array with the same
                // bytes still counts as a change and raises the event.
                if ( Object.Equals( timeStamp, value ) ) return;
                timeStamp = value;
                OnPropertyChanged( nameof( TimeStamp ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "C" )]
        public string Nome
        {
            get { return nome; }
            set
            {
                // Ordinal comparison means a change in letter case counts as a change. Nome feeds
                // both NomeENomeFantasia and NomeECnpj, so three notifications go out.
                if ( String.Equals( nome, value, StringComparison.Ordinal ) ) return;
                nome = value;
                OnPropertyChanged( nameof( NomeENomeFantasia ) );
                OnPropertyChanged( nameof( NomeECnpj ) );
                OnPropertyChanged( nameof( Nome ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "D" )]
        public string NomeFantasia
        {
            get { return nomeFantasia; }
            set
            {
                if ( String.Equals( nomeFantasia, value, StringComparison.Ordinal ) ) return;
                nomeFantasia = value;
                // NomeFantasia affects only NomeENomeFantasia; NomeECnpj does not read it.
                OnPropertyChanged( nameof( NomeENomeFantasia ) );
                OnPropertyChanged( nameof( NomeFantasia ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "E" )]
        public bool Juridica
        {
            get
            {
                return juridica;
            }
            set
            {
                // Cpf and Cnpj are stored independently, and Juridica only chooses which one
                // CpfCnpj, CpfCnpjFormatado and NomeECnpj read. Flipping the flag changes those
                // outputs without touching either stored number. IsPessoaJuridica and
                // IsPessoaFisica mirror this flag, so they are announced here as well.
                if ( juridica == value ) return;
                juridica = value;
                OnPropertyChanged( nameof( CpfCnpj ) );
                OnPropertyChanged( nameof( CpfCnpjFormatado ) );
                OnPropertyChanged( nameof( NomeECnpj ) );
                OnPropertyChanged( nameof( IsPessoaJuridica ) );
                OnPropertyChanged( nameof( IsPessoaFisica ) );
                OnPropertyChanged( nameof( Juridica ) );
            }
        }

        /// <summary>
        /// Built on every read from Nome, a dash, and Id formatted with the custom pattern #000,
        /// which pads to at least three digits: 7 becomes 007, while 1234 stays 1234. NomeFantasia
        /// is appended in parentheses only when it is non-empty and not already contained in Nome.
        /// </summary>
        public string NomeENomeFantasia
        {
            get
            {
                string retorno = $"{ Nome } - { Id:#000}";
                // Example: Nome "ACME LTDA", Id 7 and NomeFantasia "Loja" give "ACME LTDA - 007
                // (Loja)". With NomeFantasia "ACME" the result stays "ACME LTDA - 007", because
                // Contains is an ordinal, case-sensitive test. A null Nome counts as empty both
                // here and in the interpolation.
                if ( !String.IsNullOrEmpty( NomeFantasia ) && !( Nome ?? String.Empty ).Contains( NomeFantasia ) ) retorno += $" ({ NomeFantasia })";
                return retorno;
            }
        }

        /// <summary>
        /// Reads Nome, Juridica, Cpf and Cnpj. Each of those setters raises NomeECnpj, so bound
        /// text refreshes without this property having a setter.
        /// </summary>
        public string NomeECnpj
        {
            get
            {
                return $"{ Nome } - { CpfCnpjFormatado }";
            }
        }

        /// <summary>
        /// Starts as String.Empty, and the setter refuses null. Cnpj therefore cannot become null
        /// through this class, and CpfCnpjFormatado calls FormataCnpjCpf on it without a guard.
        /// </summary>
        private String cnpj = String.Empty;

        [DataMember( EmitDefaultValue = false, Name = "F" )]
        public String Cnpj
        {
            get
            {
                return cnpj;
            }
            set
            {
                // The guard compares the incoming text before it passes through DesformataCnpjCpf.
                // Input that differs only in the characters that method changes passes the guard
                // and raises the events even when the stored value ends up identical. The getter
                // returns that method's output, not the text assigned.
                if ( String.Equals( cnpj, value, StringComparison.Ordinal ) ) return;
                // A null assignment is ignored rather than stored: the previous number stays and
                // no event is raised.
                if ( value == null ) return;
                cnpj = value.DesformataCnpjCpf();
                OnPropertyChanged( nameof( CpfCnpj ) );
                OnPropertyChanged( nameof( CpfCnpjFormatado ) );
                OnPropertyChanged( nameof( NomeECnpj ) );
                OnPropertyChanged( nameof( Cnpj ) );
            }
        }

        private String cpf = String.Empty;

        [DataMember( EmitDefaultValue = false, Name = "G" )]
        public String Cpf
        {
            get
            {
                return cpf;
            }
            set
            {
                if ( String.Equals( cpf, value, StringComparison.Ordinal ) ) return;
                if ( value == null ) return;
                // Only dots and hyphens are stripped, so "111.222.333-44" is stored as
                // "11122233344", while spaces or slashes are kept. As with Cnpj, the guard runs on
                // the unstripped input.
                cpf = ( value ).Replace( ".", "" ).Replace( "-", "" );
                OnPropertyChanged( nameof( CpfCnpj ) );
                OnPropertyChanged( nameof( CpfCnpjFormatado ) );
                OnPropertyChanged( nameof( NomeECnpj ) );
                OnPropertyChanged( nameof( Cpf ) );
            }
        }

        /// <summary>
        /// Returns whichever stored number Juridica selects. Both fields keep their values, so
        /// switching Juridica back and forth loses neither number.
        /// </summary>
        public String CpfCnpj
        {
            get
            {
                return Juridica ? this.Cnpj : this.Cpf;
            }
        }

        public String CpfCnpjFormatado
        {
            get
            {
                // Formats the selected number through FormataCnpjCpf on every read; the result is
                // not cached.
                return Juridica ? this.Cnpj.FormataCnpjCpf() : this.Cpf.FormataCnpjCpf();
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "H" )]
        public String Rg
        {
            get { return rg; }
            set
            {
                if ( String.Equals( rg, value, StringComparison.Ordinal ) ) return;
                rg = value;
                OnPropertyChanged( nameof( Rg ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "I" )]
        public String InscricaoEstadual
        {
            get
            {
                return inscricaoEstadual;
            }
            set
            {
                // InscricaoEstadual drives the three derived flags below, so all three are
                // announced whenever the text changes.
                if ( String.Equals( inscricaoEstadual, value, StringComparison.Ordinal ) ) return;
                inscricaoEstadual = value;
                OnPropertyChanged( nameof( IsPossuiInscricaoEstadual ) );
                OnPropertyChanged( nameof( IsIsentoDeInscricaoEstadual ) );
                OnPropertyChanged( nameof( IsNaoContribuinteInscricaoEstadual ) );
                OnPropertyChanged( nameof( InscricaoEstadual ) );
            }
        }

        /// <summary>
        /// The three flags put every InscricaoEstadual value into exactly one case. Null, empty or
        /// whitespace means not a contributor. ISENTO or ISENTA, after trimming and upper-casing,
        /// means exempt. Any other text counts as holding a registration.
        /// </summary>
        public bool IsPossuiInscricaoEstadual
        {
            get
            {
                // Example: " isento " trims and upper-cases to ISENTO, so this returns false and
                // IsIsentoDeInscricaoEstadual returns true. "123456" returns true here. ToUpper
                // follows the current culture.
                return !String.IsNullOrWhiteSpace( InscricaoEstadual ) 
                    && InscricaoEstadual.Trim().ToUpper() != "ISENTO" 
                    && InscricaoEstadual.Trim().ToUpper() != "ISENTA";
            }
        }

        public bool IsIsentoDeInscricaoEstadual
        {
            get
            {
                // The null-or-whitespace check runs first, so Trim is never called on null.
                return !String.IsNullOrWhiteSpace( InscricaoEstadual )
                    && ( InscricaoEstadual.Trim().ToUpper() == "ISENTO" || InscricaoEstadual.Trim().ToUpper() == "ISENTA" );
            }
        }

        public bool IsNaoContribuinteInscricaoEstadual
        {
            get
            {
                // True exactly when the other two flags are both false.
                return String.IsNullOrWhiteSpace( InscricaoEstadual );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "J" )]
        public String Logradouro
        {
            get { return logradouro; }
            set
            {
                if ( String.Equals( logradouro, value, StringComparison.Ordinal ) ) return;
                logradouro = value;
                OnPropertyChanged( nameof( Logradouro ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "K" )]
        public String Numero
        {
            get { return numero; }
            set
            {
                if ( String.Equals( numero, value, StringComparison.Ordinal ) ) return;
                numero = value;
                OnPropertyChanged( nameof( Numero ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "L" )]
        public String Complemento
        {
            get { return complemento; }
            set
            {
                if ( String.Equals( complemento, value, StringComparison.Ordinal ) ) return;
                complemento = value;
                OnPropertyChanged( nameof( Complemento ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "M" )]
        public int IdMunicipio
        {
            get { return idMunicipio; }
            set
            {
                if ( idMunicipio == value ) return;
                idMunicipio = value;
                OnPropertyChanged( nameof( IdMunicipio ) );
            }
        }

        /// <summary>
        /// Like cnpj and cpf, starts empty and its setter ignores null, so Cep cannot become null
        /// through the setter.
        /// </summary>
        private String cep = String.Empty;

        [DataMember( EmitDefaultValue = false, Name = "N" )]
        public String Cep
        {
            get
            {
                return cep;
            }
            set
            {
                if ( String.Equals( cep, value, StringComparison.Ordinal ) ) return;
                if ( value == null ) return;
                // Only hyphens are removed, so "01310-100" is stored as "01310100"; dots and
                // spaces stay. The guard compares the unstripped input with the stored value.
                cep = value.Replace( "-", "" );
                OnPropertyChanged( nameof( Cep ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "O" )]
        public String Email
        {
            get { return email; }
            set
            {
                if ( String.Equals( email, value, StringComparison.Ordinal ) ) return;
                email = value;
                OnPropertyChanged( nameof( Email ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "P" )]
        public String EmailNotificacaoPagamentos
        {
            get
            {
                return emailNotificacaoPagamentos;
            }
            set
            {
                if ( String.Equals( emailNotificacaoPagamentos, value, StringComparison.Ordinal ) ) return;
                emailNotificacaoPagamentos = value;
                OnPropertyChanged( nameof( EmailNotificacaoPagamentos ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "Q" )]
        public String Telefone
        {
            get { return telefone; }
            set
            {
                if ( String.Equals( telefone, value, StringComparison.Ordinal ) ) return;
                telefone = value;
                OnPropertyChanged( nameof( Telefone ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "R" )]
        public String Fax
        {
            get { return fax; }
            set
            {
                if ( String.Equals( fax, value, StringComparison.Ordinal ) ) return;
                fax = value;
                OnPropertyChanged( nameof( Fax ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "S" )]
        public String Telefone1
        {
            get { return telefone1; }
            set
            {
                if ( String.Equals( telefone1, value, StringComparison.Ordinal ) ) return;
                telefone1 = value;
                OnPropertyChanged( nameof( Telefone1 ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "T" )]
        public String Telefone2
        {
            get { return telefone2; }
            set
            {
                if ( String.Equals( telefone2, value, StringComparison.Ordinal ) ) return;
                telefone2 = value;
                OnPropertyChanged( nameof( Telefone2 ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "U" )]
        public bool IsCliente
        {
            get { return isCliente; }
            set
            {
                if ( isCliente == value ) return;
                isCliente = value;
                OnPropertyChanged( nameof( IsCliente ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "V" )]
        public bool IsFornecedor
        {
            get { return isFornecedor; }
            set
            {
                if ( isFornecedor == value ) return;
                isFornecedor = value;
                OnPropertyChanged( nameof( IsFornecedor ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "W" )]
        public bool IsFuncionario
        {
            get { return isFuncionario; }
            set
            {
                if ( isFuncionario == value ) return;
                isFuncionario = value;
                OnPropertyChanged( nameof( IsFuncionario ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "X" )]
        public bool Ativo
        {
            get { return ativo; }
            set
            {
                if ( ativo == value ) return;
                ativo = value;
                OnPropertyChanged( nameof( Ativo ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "Y" )]
        public int? IdContaCliente
        {
            get { return idContaCliente; }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against any value as
                // different. Assigning null to an id that is already null raises nothing.
                if ( Nullable.Equals( idContaCliente, value ) ) return;
                idContaCliente = value;
                OnPropertyChanged( nameof( IdContaCliente ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "Z" )]
        public int? IdContaFornecedor
        {
            get { return idContaFornecedor; }
            set
            {
                if ( Nullable.Equals( idContaFornecedor, value ) ) return;
                idContaFornecedor = value;
                OnPropertyChanged( nameof( IdContaFornecedor ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "a" )]
        public int? IdContaFuncionario
        {
            get
            {
                return idContaFuncionario;
            }
            set
            {
                if ( Nullable.Equals( idContaFuncionario, value ) ) return;
                idContaFuncionario = value;
                OnPropertyChanged( nameof( IdContaFuncionario ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "b" )]
        public String Bairro
        {
            get { return bairro; }
            set
            {
                if ( String.Equals( bairro, value, StringComparison.Ordinal ) ) return;
                bairro = value;
                OnPropertyChanged( nameof( Bairro ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "c" )]
        public String InscricaoMunicipal
        {
            get
            {
                return inscricaoMunicipal;
            }
            set
            {
                if ( String.Equals( inscricaoMunicipal, value, StringComparison.Ordinal ) ) return;
                inscricaoMunicipal = value;
                OnPropertyChanged( nameof( InscricaoMunicipal ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "d" )]
        public String FormaDeLancamentoDosRebates
        {
            get { return formaDeLancamentoDosRebates; }
            set
            {
                if ( String.Equals( formaDeLancamentoDosRebates, value, StringComparison.Ordinal ) ) return;
                formaDeLancamentoDosRebates = value;
                OnPropertyChanged( nameof( FormaDeLancamentoDosRebates ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "e" )]
        public decimal PercentagemDeRebateMateriais
        {
            get { return percentagemDeRebateMateriais; }
            set
            {
                // Decimal.Equals compares numeric value, so 1.0m and 1.00m are equal. Assigning
                // one over the other returns early, and the stored scale stays the old one.
                if ( Decimal.Equals( percentagemDeRebateMateriais, value ) ) return;
                percentagemDeRebateMateriais = value;
                OnPropertyChanged( nameof( PercentagemDeRebateMateriais ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "f" )]
        public decimal PercentagemDeRebateServicos
        {
            get { return percentagemDeRebateServicos; }
            set
            {
                if ( Decimal.Equals( percentagemDeRebateServicos, value ) ) return;
                percentagemDeRebateServicos = value;
                OnPropertyChanged( nameof( PercentagemDeRebateServicos ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "g" )]
        public int? IdModeloNFServicos
        {
            get
            {
                return idModeloNFServicos;
            }
            set
            {
                if ( Nullable.Equals( idModeloNFServicos, value ) ) return;
                idModeloNFServicos = value;
                OnPropertyChanged( nameof( IdModeloNFServicos ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "h" )]
        public decimal TaxaDeAdministracao
        {
            get { return taxaDeAdministracao; }
            set
            {
                if ( Decimal.Equals( taxaDeAdministracao, value ) ) return;
                taxaDeAdministracao = value;
                OnPropertyChanged( nameof( TaxaDeAdministracao ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "i" )]
        public String FormaDeCobranca
        {
            get { return formaDeCobranca; }
            set
            {
                if ( String.Equals( formaDeCobranca, value, StringComparison.Ordinal ) ) return;
                formaDeCobranca = value;
                OnPropertyChanged( nameof( FormaDeCobranca ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "j" )]
        public int? IdContaDeReceita
        {
            get
            {
                return idContaDeReceita;
            }
            set
            {
                if ( Nullable.Equals( idContaDeReceita, value ) ) return;
                idContaDeReceita = value;
                OnPropertyChanged( nameof( IdContaDeReceita ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "k" )]
        public int? IdUnidadeDeNegocio
        {
            get
            {
                return idUnidadeDeNegocio;
            }
            set
            {
                if ( Nullable.Equals( idUnidadeDeNegocio, value ) ) return;
                idUnidadeDeNegocio = value;
                OnPropertyChanged( nameof( IdUnidadeDeNegocio ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "l" )]
        public String EmailNFe
        {
            get { return emailNFe; }
            set
            {
                if ( String.Equals( emailNFe, value, StringComparison.Ordinal ) ) return;
                emailNFe = value;
                OnPropertyChanged( nameof( EmailNFe ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "m" )]
        public bool IsProtestar
        {
            get { return isProtestar; }
            set
            {
                if ( isProtestar == value ) return;
                isProtestar = value;
                OnPropertyChanged( nameof( IsProtestar ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "n" )]
        public int DiasProtesto
        {
            get { return diasProtesto; }
            set
            {
                if ( diasProtesto == value ) return;
                diasProtesto = value;
                OnPropertyChanged( nameof( DiasProtesto ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "o" )]
        public bool IsEnvioAutomaticoNFSe
        {
            get { return isEnvioAutomaticoNFSe; }
            set
            {
                if ( isEnvioAutomaticoNFSe == value ) return;
                isEnvioAutomaticoNFSe = value;
                OnPropertyChanged( nameof( IsEnvioAutomaticoNFSe ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "p" )]
        public String InscricaoSuframa
        {
            get
            {
                return inscricaoSuframa;
            }
            set
            {
                if ( String.Equals( inscricaoSuframa, value, StringComparison.Ordinal ) ) return;
                inscricaoSuframa = value;
                OnPropertyChanged( nameof( InscricaoSuframa ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "q" )]
        public DateTime? DataDaUltimaRevisao
        {
            get
            {
                return dataDaUltimaRevisao;
            }
            set
            {
                // Nullable.Equals on DateTime compares ticks and ignores Kind, and it runs before
                // ToUtc converts the value. A value with the same ticks but a different Kind is
                // treated as unchanged and never converted. Otherwise the stored value is the
                // ToUtc result, so it can differ from what was assigned.
                if ( Nullable.Equals( dataDaUltimaRevisao, value ) ) return;
                dataDaUltimaRevisao = value.ToUtc();
                OnPropertyChanged( nameof( DataDaUltimaRevisao ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "r" )]
        public bool IsGoverno
        {
            get { return isGoverno; }
            set
            {
                if ( isGoverno == value ) return;
                isGoverno = value;
                OnPropertyChanged( nameof( IsGoverno ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "s" )]
        public int? TpEnteGov
        {
            get { return tpEnteGov; }
            set
            {
                if ( Nullable.Equals( tpEnteGov, value ) ) return;
                tpEnteGov = value;
                OnPropertyChanged( nameof( TpEnteGov ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "t" )]
        public List<int> IdsCategorias
        {
            get
            {
                return idsCategorias;
            }
            set
            {
                // Object.Equals on a List compares references, so assigning a new list with the
                // same contents raises the event. Add or Remove on the current list raises
                // nothing, because List<T> does not notify.
                if ( Object.Equals( idsCategorias, value ) ) return;
                idsCategorias = value;
                OnPropertyChanged( nameof( IdsCategorias ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "u" )]
        public List<ContaCorrenteDTO> ContasCorrentes
        {
            get
            {
                return contasCorrentes;
            }
            set
            {
                if ( Object.Equals( contasCorrentes, value ) ) return;
                contasCorrentes = value;
                OnPropertyChanged( nameof( ContasCorrentes ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "v" )]
        public MunicipioDTO Municipio
        {
            get
            {
                return municipio;
            }
            set
            {
                // Object.Equals defers to the referenced type's Equals, which decides whether a
                // new object counts as a change.
                if ( Object.Equals( municipio, value ) ) return;
                municipio = value;
                OnPropertyChanged( nameof( Municipio ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "w" )]
        public DadosPixDTO DadosPix
        {
            get { return dadosPix; }
            set
            {
                if ( Object.Equals( dadosPix, value ) ) return;
                dadosPix = value;
                OnPropertyChanged( nameof( DadosPix ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "x" )]
        public List<ContaAReceberDTO> ContasAReceberEmAtraso
        {
            get { return contasAReceberEmAtraso; }
            set
            {
                if ( Object.Equals( contasAReceberEmAtraso, value ) ) return;
                contasAReceberEmAtraso = value;
                OnPropertyChanged( nameof( ContasAReceberEmAtraso ) );
            }
        }

        [DataMember( EmitDefaultValue = false, Name = "y" )]
        public PaisDTO Pais
        {
            get
            {
                return pais;
            }
            set
            {
                if ( Object.Equals( pais, value ) ) return;
                pais = value;
                // Pais feeds IsEstrangeiro, so that flag is announced too. Editing CodigoIso on
                // the current PaisDTO in place raises nothing, because PaisDTO has plain
                // auto-properties.
                OnPropertyChanged( nameof( IsEstrangeiro ) );
                OnPropertyChanged( nameof( Pais ) );
            }
        }

        /// <summary>
        /// Compares the country's ISO code with the constant for Brasil using ordinal string
        /// inequality. Pais is dereferenced directly, so it must be assigned before this is read or
        /// bound. A null CodigoIso compares as different from a non-null constant, so it yields
        /// true.
        /// </summary>
        public bool IsEstrangeiro => Pais.CodigoIso != Constants.VO.PaisVO.Brasil.CodigoIso;

        /// <summary>
        /// These are aliases over Juridica with no storage of their own, and they are refreshed by
        /// the Juridica setter.
        /// </summary>
        public bool IsPessoaJuridica => Juridica;
        public bool IsPessoaFisica => !Juridica;

        /// <summary>
        /// IgnoreDataMember keeps this object out of the serialized form, so only IdContaFornecedor
        /// is carried.
        /// </summary>
        [IgnoreDataMember]
        public ContaContabilDTO ContaContabilFornecedor
        {
            get
            {
                return contaContabilFornecedor;
            }
            set
            {
                if ( Object.Equals( contaContabilFornecedor, value ) ) return;
                contaContabilFornecedor = value;
                OnPropertyChanged( nameof( ContaContabilFornecedor ) );
            }
        }

        [IgnoreDataMember]
        public ContaContabilDTO ContaContabilCliente
        {
            get
            {
                return contaContabilCliente;
            }
            set
            {
                if ( Object.Equals( contaContabilCliente, value ) ) return;
                contaContabilCliente = value;
                OnPropertyChanged( nameof( ContaContabilCliente ) );
            }
        }

        [IgnoreDataMember]
        public ContaContabilDTO ContaContabilFuncionario
        {
            get
            {
                return contaContabilFuncionario;
            }
            set
            {
                if ( Object.Equals( contaContabilFuncionario, value ) ) return;
                contaContabilFuncionario = value;
                OnPropertyChanged( nameof( ContaContabilFuncionario ) );
            }
        }

        [IgnoreDataMember]
        public ContaContabilDTO ContaContabilDeReceita
        {
            get
            {
                return contaContabilDeReceita;
            }
            set
            {
                if ( Object.Equals( contaContabilDeReceita, value ) ) return;
                contaContabilDeReceita = value;
                OnPropertyChanged( nameof( ContaContabilDeReceita ) );
            }
        }

        [IgnoreDataMember]
        public UnidadeDeNegocioDTO UnidadeDeNegocio
        {
            get
            {
                return unidadeDeNegocio;
            }
            set
            {
                if ( Object.Equals( unidadeDeNegocio, value ) ) return;
                unidadeDeNegocio = value;
                OnPropertyChanged( nameof( UnidadeDeNegocio ) );
            }
        }

        /// <summary>
        /// Copies origem into destino member by member through the public setters. destino raises
        /// PropertyChanged for every value that differs, and its normalizing setters run again on
        /// already normalized values. Copy depth varies by member. DadosPix and Pais are cloned,
        /// IdsCategorias gets a new list of the same ints, and ContasCorrentes gets a clone of each
        /// element. TimeStamp, Municipio, the accounting objects and UnidadeDeNegocio are assigned
        /// by reference and stay shared with origem.
        /// </summary>
        public static void Copia( ClienteFornecedorDTO origem, ClienteFornecedorDTO destino )
        {
            destino.Ativo = origem.Ativo;
            destino.Bairro = origem.Bairro;
            destino.Cep = origem.Cep;
            // The null-conditional keeps a missing Pix record null on the copy instead of calling
            // Clona on null.
            destino.DadosPix = origem.DadosPix?.Clona();
            destino.DataDaUltimaRevisao = origem.DataDaUltimaRevisao;
            // The Cnpj and Cpf setters ignore null, but the source values cannot become null
            // through those setters, so the copy receives them.
            destino.Cnpj = origem.Cnpj;
            destino.Complemento = origem.Complemento;
            destino.ContaContabilFornecedor = origem.ContaContabilFornecedor;
            destino.ContaContabilFuncionario = origem.ContaContabilFuncionario;
            destino.ContaContabilCliente = origem.ContaContabilCliente;
            destino.ContaContabilDeReceita = origem.ContaContabilDeReceita;
            destino.Cpf = origem.Cpf;
            destino.DiasProtesto = origem.DiasProtesto;
            destino.Email = origem.Email;
            destino.EmailNFe = origem.EmailNFe;
            destino.EmailNotificacaoPagamentos = origem.EmailNotificacaoPagamentos;
            destino.Fax = origem.Fax;
            destino.Id = origem.Id;
            destino.IdContaCliente = origem.IdContaCliente;
            destino.IdContaFornecedor = origem.IdContaFornecedor;
            destino.IdContaFuncionario = origem.IdContaFuncionario;
            destino.IdMunicipio = origem.IdMunicipio;
            destino.InscricaoEstadual = origem.InscricaoEstadual;
            destino.InscricaoMunicipal = origem.InscricaoMunicipal;
            destino.InscricaoSuframa = origem.InscricaoSuframa;
            destino.IsCliente = origem.IsCliente;
            destino.IsEnvioAutomaticoNFSe = origem.IsEnvioAutomaticoNFSe;
            destino.IsFornecedor = origem.IsFornecedor;
            destino.IsFuncionario = origem.IsFuncionario;
            destino.IsGoverno = origem.IsGoverno;
            destino.IsProtestar = origem.IsProtestar;
            // Juridica is copied after Cnpj and Cpf. Because CpfCnpj is computed on read, the
            // order does not change the result, but it does decide the order of destino's change
            // events.
            destino.Juridica = origem.Juridica;
            destino.Logradouro = origem.Logradouro;
            destino.Municipio = origem.Municipio;
            destino.Nome = origem.Nome;
            destino.NomeFantasia = origem.NomeFantasia;
            destino.Numero = origem.Numero;
            // Pais is cloned, so later in-place edits to the copy's country leave origem's country
            // untouched.
            destino.Pais = origem.Pais?.Clona();
            destino.Rg = origem.Rg;
            destino.Telefone = origem.Telefone;
            destino.Telefone1 = origem.Telefone1;
            destino.Telefone2 = origem.Telefone2;
            // The TimeStamp array is shared, not copied, so a change to its bytes through one
            // instance shows in the other.
            destino.TimeStamp = origem.TimeStamp;
            destino.TpEnteGov = origem.TpEnteGov;
            destino.FormaDeLancamentoDosRebates = origem.FormaDeLancamentoDosRebates;
            destino.PercentagemDeRebateMateriais = origem.PercentagemDeRebateMateriais;
            destino.PercentagemDeRebateServicos = origem.PercentagemDeRebateServicos;
            destino.IdModeloNFServicos = origem.IdModeloNFServicos;
            destino.TaxaDeAdministracao = origem.TaxaDeAdministracao;
            destino.FormaDeCobranca = origem.FormaDeCobranca;
            destino.IdContaDeReceita = origem.IdContaDeReceita;
            destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
            destino.UnidadeDeNegocio = origem.UnidadeDeNegocio;

            // destino always gets a new list, even when origem's list is empty. Because the list
            // is assigned before it is filled, one IdsCategorias event fires and the Adds after it
            // raise nothing.
            destino.IdsCategorias = new List<int>();
            foreach ( int idCategoria in origem.IdsCategorias )
            {
                destino.IdsCategorias.Add( idCategoria );
            }

            destino.ContasCorrentes = new List<ContaCorrenteDTO>();
            // Each bank account is cloned through ContaCorrenteDTO.Clona, so edits to the copy's
            // accounts do not reach origem's. As with categories, a new list is assigned first and
            // then filled.
            foreach ( ContaCorrenteDTO contaCorrenteOrigem in origem.ContasCorrentes )
            {
                destino.ContasCorrentes.Add( contaCorrenteOrigem.Clona() );
            }
        }

        /// <summary>
        /// Returns a fresh instance filled by Copia, with the same sharing and cloning depth. The
        /// new object has no subscribers yet, so the events raised while filling it reach no one.
        /// </summary>
        public ClienteFornecedorDTO Clona()
        {
            ClienteFornecedorDTO retorno = new ClienteFornecedorDTO();
            ClienteFornecedorDTO.Copia( this, retorno );
            return retorno;
        }

        /// <summary>
        /// Returns true when at least one id in the argument is also in IdsCategorias; a null or
        /// empty IdsCategorias short-circuits to false. Example: own [1, 2] and argument [2, 5]
        /// give true, while argument [3] gives false. A null argument reaching Intersect makes it
        /// throw ArgumentNullException.
        /// </summary>
        public bool PertenceAUmaOuMaisCategorias( IEnumerable<int> idsCategorias )
        {
            if (IdsCategorias == null || !IdsCategorias.Any())
                return false;
            return idsCategorias.Intersect(IdsCategorias).Any();
        }

        /// <summary>
        /// A bank account belonging to the record, using the same guarded, notifying setters.
        /// IdClienteFornecedor holds an owner id, but nothing in this class sets it from the
        /// enclosing record.
        /// </summary>
        public class ContaCorrenteDTO : INotifyPropertyChanged
        {
            private int id;
            private byte[] timeStamp;
            private int idClienteFornecedor;
            private int idBanco;
            private String codigoDoBanco;
            private String nomeDoBanco;
            private String codigoDaAgencia;
            private String numeroDaConta;
            private String tipoDeConta;
            private String nomeDoFavorecido;
            private String operacao;
            private String variacao;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Same no-subscriber-safe raise as the outer class; the nested classes each keep their
            /// own event and helper.
            /// </summary>
            protected void OnPropertyChanged( string propertyName )
            {
                PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
            }

            [DataMember( EmitDefaultValue = false, Name = "A" )]
            public int Id
            {
                get { return id; }
                set
                {
                    if ( id == value ) return;
                    id = value;
                    OnPropertyChanged( nameof( Id ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "B" )]
            public byte[] TimeStamp
            {
                get { return timeStamp; }
                set
                {
                    // Reference comparison on the array, as in the outer TimeStamp.
                    if ( Object.Equals( timeStamp, value ) ) return;
                    timeStamp = value;
                    OnPropertyChanged( nameof( TimeStamp ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "C" )]
            public int IdClienteFornecedor
            {
                get { return idClienteFornecedor; }
                set
                {
                    if ( idClienteFornecedor == value ) return;
                    idClienteFornecedor = value;
                    OnPropertyChanged( nameof( IdClienteFornecedor ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "D" )]
            public int IdBanco
            {
                get { return idBanco; }
                set
                {
                    if ( idBanco == value ) return;
                    idBanco = value;
                    OnPropertyChanged( nameof( IdBanco ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "E" )]
            public String CodigoDoBanco
            {
                get { return codigoDoBanco; }
                set
                {
                    if ( String.Equals( codigoDoBanco, value, StringComparison.Ordinal ) ) return;
                    codigoDoBanco = value;
                    OnPropertyChanged( nameof( CodigoDoBanco ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "F" )]
            public String NomeDoBanco
            {
                get { return nomeDoBanco; }
                set
                {
                    if ( String.Equals( nomeDoBanco, value, StringComparison.Ordinal ) ) return;
                    nomeDoBanco = value;
                    OnPropertyChanged( nameof( NomeDoBanco ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "G" )]
            public String CodigoDaAgencia
            {
                get { return codigoDaAgencia; }
                set
                {
                    if ( String.Equals( codigoDaAgencia, value, StringComparison.Ordinal ) ) return;
                    codigoDaAgencia = value;
                    OnPropertyChanged( nameof( CodigoDaAgencia ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "H" )]
            public String NumeroDaConta
            {
                get { return numeroDaConta; }
                set
                {
                    if ( String.Equals( numeroDaConta, value, StringComparison.Ordinal ) ) return;
                    numeroDaConta = value;
                    OnPropertyChanged( nameof( NumeroDaConta ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "I" )]
            public String TipoDeConta
            {
                get { return tipoDeConta; }
                set
                {
                    if ( String.Equals( tipoDeConta, value, StringComparison.Ordinal ) ) return;
                    tipoDeConta = value;
                    OnPropertyChanged( nameof( TipoDeConta ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "J" )]
            public String NomeDoFavorecido
            {
                get
                {
                    return nomeDoFavorecido;
                }
                set
                {
                    if ( String.Equals( nomeDoFavorecido, value, StringComparison.Ordinal ) ) return;
                    nomeDoFavorecido = value;
                    OnPropertyChanged( nameof( NomeDoFavorecido ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "K" )]
            public String Operacao
            {
                get
                {
                    return operacao;
                }
                set
                {
                    if ( String.Equals( operacao, value, StringComparison.Ordinal ) ) return;
                    operacao = value;
                    OnPropertyChanged( nameof( Operacao ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "L" )]
            public String Variacao
            {
                get { return variacao; }
                set
                {
                    if ( String.Equals( variacao, value, StringComparison.Ordinal ) ) return;
                    variacao = value;
                    OnPropertyChanged( nameof( Variacao ) );
                }
            }

            /// <summary>
            /// Copies all twelve properties through the setters. Apart from the shared TimeStamp
            /// array, every member is a value type or an immutable string, so the copy is otherwise
            /// independent of origem.
            /// </summary>
            public static void Copia( ContaCorrenteDTO origem, ContaCorrenteDTO destino )
            {
                destino.CodigoDaAgencia = origem.CodigoDaAgencia;
                destino.CodigoDoBanco = origem.CodigoDoBanco;
                destino.Id = origem.Id;
                destino.IdBanco = origem.IdBanco;
                destino.IdClienteFornecedor = origem.IdClienteFornecedor;
                destino.NomeDoFavorecido = origem.NomeDoFavorecido;
                destino.NomeDoBanco = origem.NomeDoBanco;
                destino.NumeroDaConta = origem.NumeroDaConta;
                destino.Operacao = origem.Operacao;
                destino.TimeStamp = origem.TimeStamp;
                destino.TipoDeConta = origem.TipoDeConta;
                destino.Variacao = origem.Variacao;
            }

            /// <summary>
            /// Builds a new instance and fills it with Copia. The outer Copia calls this for each
            /// account.
            /// </summary>
            public ContaCorrenteDTO Clona()
            {
                ContaCorrenteDTO retorno = new ContaCorrenteDTO();
                ContaCorrenteDTO.Copia( this, retorno );
                return retorno;
            }
        }

        /// <summary>
        /// Pix payment data, which the outer Copia clones so that each record owns its own
        /// instance. Its IdBanco is nullable, unlike the one in ContaCorrenteDTO.
        /// </summary>
        public class DadosPixDTO : INotifyPropertyChanged
        {
            private int? idBanco;
            private String codigoDoBanco;
            private String nomeDoBanco;
            private String tipoDeChave;
            private String chave;
            private String nomeDoFavorecido;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged( string propertyName )
            {
                PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
            }

            [DataMember( EmitDefaultValue = false, Name = "A" )]
            public int? IdBanco
            {
                get { return idBanco; }
                set
                {
                    if ( Nullable.Equals( idBanco, value ) ) return;
                    idBanco = value;
                    OnPropertyChanged( nameof( IdBanco ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "B" )]
            public String CodigoDoBanco
            {
                get { return codigoDoBanco; }
                set
                {
                    if ( String.Equals( codigoDoBanco, value, StringComparison.Ordinal ) ) return;
                    codigoDoBanco = value;
                    OnPropertyChanged( nameof( CodigoDoBanco ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "C" )]
            public String NomeDoBanco
            {
                get { return nomeDoBanco; }
                set
                {
                    if ( String.Equals( nomeDoBanco, value, StringComparison.Ordinal ) ) return;
                    nomeDoBanco = value;
                    OnPropertyChanged( nameof( NomeDoBanco ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "D" )]
            public String TipoDeChave
            {
                get { return tipoDeChave; }
                set
                {
                    if ( String.Equals( tipoDeChave, value, StringComparison.Ordinal ) ) return;
                    tipoDeChave = value;
                    OnPropertyChanged( nameof( TipoDeChave ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "E" )]
            public String Chave
            {
                get { return chave; }
                set
                {
                    if ( String.Equals( chave, value, StringComparison.Ordinal ) ) return;
                    chave = value;
                    OnPropertyChanged( nameof( Chave ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "E" )]
            public String NomeDoFavorecido
            {
                get
                {
                    return nomeDoFavorecido;
                }
                set
                {
                    if ( String.Equals( nomeDoFavorecido, value, StringComparison.Ordinal ) ) return;
                    nomeDoFavorecido = value;
                    OnPropertyChanged( nameof( NomeDoFavorecido ) );
                }
            }

            /// <summary>
            /// Copies all six properties. Every member is a nullable int or a string, so the copy
            /// shares nothing mutable with origem.
            /// </summary>
            public static void Copia( DadosPixDTO origem, DadosPixDTO destino )
            {
                destino.Chave = origem.Chave;
                destino.CodigoDoBanco = origem.CodigoDoBanco;
                destino.NomeDoFavorecido = origem.NomeDoFavorecido;
                destino.IdBanco = origem.IdBanco;
                destino.NomeDoBanco = origem.NomeDoBanco;
                destino.TipoDeChave = origem.TipoDeChave;
            }

            public DadosPixDTO Clona()
            {
                DadosPixDTO retorno = new DadosPixDTO();
                DadosPixDTO.Copia( this, retorno );
                return retorno;
            }
        }

        /// <summary>
        /// An overdue receivable listed under ContasAReceberEmAtraso. It has neither Copia nor
        /// Clona.
        /// </summary>
        public class ContaAReceberDTO : INotifyPropertyChanged
        {
            private DateTime dataVencimento;
            private int id;
            private string numeroDocumento;
            private string numeroParcela;
            private decimal saldoAReceber;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged( string propertyName )
            {
                PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
            }

            [DataMember( EmitDefaultValue = false, Name = "A" )]
            public int Id
            {
                get { return id; }
                set
                {
                    if ( id == value ) return;
                    id = value;
                    OnPropertyChanged( nameof( Id ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "B" )]
            public string NumeroDocumento
            {
                get { return numeroDocumento; }
                set
                {
                    if ( String.Equals( numeroDocumento, value, StringComparison.Ordinal ) ) return;
                    numeroDocumento = value;
                    OnPropertyChanged( nameof( NumeroDocumento ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "C" )]
            public string NumeroParcela
            {
                get { return numeroParcela; }
                set
                {
                    if ( String.Equals( numeroParcela, value, StringComparison.Ordinal ) ) return;
                    numeroParcela = value;
                    OnPropertyChanged( nameof( NumeroParcela ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "D" )]
            public DateTime DataVencimento
            {
                get { return dataVencimento; }
                set
                {
                    // DateTime.Equals compares ticks only and ignores Kind, so a value with the
                    // same ticks and another Kind is treated as unchanged and skips ToUtc.
                    // Otherwise the stored value is the ToUtc result, not the raw input.
                    if ( DateTime.Equals( dataVencimento, value ) ) return;
                    dataVencimento = value.ToUtc();
                    OnPropertyChanged( nameof( DataVencimento ) );
                }
            }

            [DataMember( EmitDefaultValue = false, Name = "E" )]
            public decimal SaldoAReceber
            {
                get { return saldoAReceber; }
                set
                {
                    // Decimal.Equals compares value, so a different scale of the same amount
                    // raises no event and leaves the old scale stored.
                    if ( Decimal.Equals( saldoAReceber, value ) ) return;
                    saldoAReceber = value;
                    OnPropertyChanged( nameof( SaldoAReceber ) );
                }
            }

        }

        /// <summary>
        /// A plain country record with auto-properties and no change notification. IsEstrangeiro on
        /// the outer class reads its CodigoIso.
        /// </summary>
        public class PaisDTO
        {
            [DataMember( EmitDefaultValue = false, Name = "A" )]
            public String CodigoIso { get; set; }

            [DataMember( EmitDefaultValue = false, Name = "B" )]
            public String CodigoRfb { get; set; }

            [DataMember( EmitDefaultValue = false, Name = "C" )]
            public String Nome { get; set; }

            /// <summary>
            /// Copies the three strings. Because strings are immutable, the copy shares nothing
            /// mutable with origem.
            /// </summary>
            public static void Copia( PaisDTO origem, PaisDTO destino )
            {
                destino.CodigoIso = origem.CodigoIso;
                destino.CodigoRfb = origem.CodigoRfb;
                destino.Nome = origem.Nome;
            }

            /// <summary>
            /// Used by the outer Copia so that a copied record gets its own country object.
            /// </summary>
            public PaisDTO Clona()
            {
                var retorno = new PaisDTO();
                Copia( this, retorno );
                return retorno;
            }
        }
    }
}
