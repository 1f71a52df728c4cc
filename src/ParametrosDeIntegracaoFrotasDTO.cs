/*
 * Holds a set of integration settings as a data-contract object that tracks its own changes. Each
 * property setter stores a value only when it differs from the current one, then reports the
 * change through AlteraCampo, which passes the matching Campos entry to OnPropertyChanged
 * inherited from DTOBase. The settings hold a list of nested Origem entries. Each Origem carries
 * connection, billing and accounting data, and adds Copia and Clona for copying itself and Valida
 * for collecting every validation failure into one exception.
 */
using Constants;
using System;
using System.Xml.Serialization;

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using System.Text;

namespace DataTransfer.DTO
{
    #region ParametrosDeIntegracaoFrotasDTO
    /// <summary>
    /// The contract name and the single-letter member names are what appear in serialized data, so
    /// renaming a C# property leaves the wire format unchanged, but changing a Name letter breaks
    /// compatibility with data written earlier.
    /// </summary>
    [DataContract(Name = "DC038")]
    public class ParametrosDeIntegracaoFrotasDTO : DTOBase
    {
        #region private
        /// <summary>
        /// These backing fields are written only through their property setters, so every change
        /// made inside this class goes through the compare-then-notify path; writing a field
        /// directly would skip the notification.
        /// </summary>
        private int? _IdItemDeEstoquePecas;
        private string _NomeDoItemDeEstoquePecas;
        private int? _IdItemDeEstoqueServicos;
        private bool _LeituraAtiva;
        private string _NomeDoItemDeEstoqueServicos;
        private int _IntervaloEntreLeituras;
        private bool _NotificacaoAtiva;
        private int? _IdContaDeEmail;
        private string _NomeDaContaDeEmail;
        private string _EmailsANotificar;
        private bool _RetornoFornecedoresAtivo;
        private int _IntervaloEntreRetornosFornecedores;
        private bool _RetornoClientesAtivo;
        private int _IntervaloEntreRetornosClientes;
        private List<Origem> _Origens;
        #endregion

        #region Properties
        /// <summary>
        /// Every property in this class has the same setter shape: it returns early on an equal
        /// value, stores the new value, and then calls AlteraCampo with the Campos entry of the
        /// same name.
        /// </summary>
        [DataMember(Name = "A")]
        public int? IdItemDeEstoquePecas
        {
            get { return _IdItemDeEstoquePecas; }
            set
            {
                // The early return keeps an unchanged value from raising a notification, so
                // assigning the same Id twice reports only the first change; for int? the
                // comparison treats null == null as equal.
                if (this._IdItemDeEstoquePecas == value) return;
                this._IdItemDeEstoquePecas = value;
                // Campos entries are passed where a PropertyChangedEventArgs is expected, so each
                // one must be, or convert to, that type for this call to compile.
                this.AlteraCampo(Campos.IdItemDeEstoquePecas);
            }
        }

        [DataMember(Name = "B")]
        public string NomeDoItemDeEstoquePecas
        {
            get { return _NomeDoItemDeEstoquePecas; }
            set
            {
                if (this._NomeDoItemDeEstoquePecas == value) return;
                this._NomeDoItemDeEstoquePecas = value;
                this.AlteraCampo(Campos.NomeDoItemDeEstoquePecas);
            }
        }

        [DataMember(Name = "C")]
        public int? IdItemDeEstoqueServicos
        {
            get { return _IdItemDeEstoqueServicos; }
            set
            {
                if (this._IdItemDeEstoqueServicos == value) return;
                this._IdItemDeEstoqueServicos = value;
                this.AlteraCampo(Campos.IdItemDeEstoqueServicos);
            }
        }

        [DataMember(Name = "D")]
        public bool LeituraAtiva
        {
            get { return _LeituraAtiva; }
            set
            {
                if (this._LeituraAtiva == value) return;
                this._LeituraAtiva = value;
                this.AlteraCampo(Campos.LeituraAtiva);
            }
        }

        /// <summary>
        /// This property is serialized as "E" even though it is declared after the "D" property, so
        /// the letters follow the Name values and not the order of declaration.
        /// </summary>
        [DataMember(Name = "E")]
        public string NomeDoItemDeEstoqueServicos
        {
            get { return _NomeDoItemDeEstoqueServicos; }
            set
            {
                if (this._NomeDoItemDeEstoqueServicos == value) return;
                this._NomeDoItemDeEstoqueServicos = value;
                this.AlteraCampo(Campos.NomeDoItemDeEstoqueServicos);
            }
        }

        /// <summary>
        /// The setter puts no range on this interval; zero or negative values are stored and
        /// reported like any other change.
        /// </summary>
        [DataMember(Name = "F")]
        public int IntervaloEntreLeituras
        {
            get { return _IntervaloEntreLeituras; }
            set
            {
                if (this._IntervaloEntreLeituras == value) return;
                this._IntervaloEntreLeituras = value;
                this.AlteraCampo(Campos.IntervaloEntreLeituras);
            }
        }

        [DataMember(Name = "G")]
        public bool NotificacaoAtiva
        {
            get { return _NotificacaoAtiva; }
            set
            {
                if (this._NotificacaoAtiva == value) return;
                this._NotificacaoAtiva = value;
                this.AlteraCampo(Campos.NotificacaoAtiva);
            }
        }

        [DataMember(Name = "H")]
        public int? IdContaDeEmail
        {
            get { return _IdContaDeEmail; }
            set
            {
                if (this._IdContaDeEmail == value) return;
                this._IdContaDeEmail = value;
                this.AlteraCampo(Campos.IdContaDeEmail);
            }
        }

        [DataMember(Name = "I")]
        public string NomeDaContaDeEmail
        {
            get { return _NomeDaContaDeEmail; }
            set
            {
                if (this._NomeDaContaDeEmail == value) return;
                this._NomeDaContaDeEmail = value;
                this.AlteraCampo(Campos.NomeDaContaDeEmail);
            }
        }

        [DataMember(Name = "J")]
        public string EmailsANotificar
        {
            get { return _EmailsANotificar; }
            set
            {
                // String equality here compares by value, so assigning an equal string from
                // another instance does not raise a notification.
                if (this._EmailsANotificar == value) return;
                this._EmailsANotificar = value;
                this.AlteraCampo(Campos.EmailsANotificar);
            }
        }

        [DataMember(Name = "K")]
        public bool RetornoFornecedoresAtivo
        {
            get { return _RetornoFornecedoresAtivo; }
            set
            {
                if (this._RetornoFornecedoresAtivo == value) return;
                this._RetornoFornecedoresAtivo = value;
                this.AlteraCampo(Campos.RetornoFornecedoresAtivo);
            }
        }

        [DataMember(Name = "L")]
        public int IntervaloEntreRetornosFornecedores
        {
            get { return _IntervaloEntreRetornosFornecedores; }
            set
            {
                if (this._IntervaloEntreRetornosFornecedores == value) return;
                this._IntervaloEntreRetornosFornecedores = value;
                this.AlteraCampo(Campos.IntervaloEntreRetornosFornecedores);
            }
        }

        [DataMember(Name = "M")]
        public bool RetornoClientesAtivo
        {
            get { return _RetornoClientesAtivo; }
            set
            {
                if (this._RetornoClientesAtivo == value) return;
                this._RetornoClientesAtivo = value;
                this.AlteraCampo(Campos.RetornoClientesAtivo);
            }
        }

        [DataMember(Name = "N")]
        public int IntervaloEntreRetornosClientes
        {
            get { return _IntervaloEntreRetornosClientes; }
            set
            {
                if (this._IntervaloEntreRetornosClientes == value) return;
                this._IntervaloEntreRetornosClientes = value;
                this.AlteraCampo(Campos.IntervaloEntreRetornosClientes);
            }
        }

        /// <summary>
        /// Coleção de origens de integração
        /// </summary>
        [DataMember(Name = "O")]
        public List<Origem> Origens
        {
            get { return _Origens; }
            set
            {
                // The == operator on a List compares references, so assigning the same list
                // instance again raises nothing, and adding or removing items in the current list
                // never calls AlteraCampo at all.
                if (_Origens == value) return;
                _Origens = value;
                AlteraCampo(Campos.Origens);
            }
        }

        #endregion //Properties  

        #region DataContract
        /// <summary>
        /// A single integration source with its own DTOBase change tracking and its own
        /// AlteraCampo, so its setters report changes on the Origem instance and not on the outer
        /// object that holds the list.
        /// </summary>
        [DataContract(Name = "DC039")]
        public class Origem : DTOBase
        {
            #region private
            /// <summary>
            /// Nullable account and cost ids use null for "not set", but Valida treats 0 as missing
            /// too, so both values fail the required checks.
            /// </summary>
            private int _Id;
            private int _IdCliente;
            private string _NomeDoServidor;
            private int _Porta;
            private string _NomeDoBancoDeDados;
            private string _NomeDoUsuario;
            private string _Senha;
            private int _DiasVencimentoFaturas;
            private string _MetodoDeCalculoVencimentoFaturas;
            private int? _IdContaDebito;
            private int? _IdContaCreditoFornecedores;
            private int? _IdContaCreditoRebates;
            private int? _IdCentroDeCustos;
            private int? _IdUnidadeDeNegocio;
            private int? _IdContaDebitoValorNaoReembolsavel;
            private int? _IdCentroDeCustoValorNaoReembolsavel;
            private decimal _DescontoContratualPecas;
            private decimal _DescontoContratualServicos;
            private bool _IsNotificarFornecedores;
            private bool _IsNomearXmlComChaveDeAcesso;

            /// <summary>
            /// These counters and the Cliente reference are marked IgnoreDataMember below, so they
            /// are lost on serialization and a deserialized Origem has 0 and null in them until
            /// someone sets them again.
            /// </summary>
            private int _NumeroDeOrdensDeServico;
            private int _NumeroDeOrcamentos;
            private int _NumeroDeTaxasAdm;
            
            private ClienteFornecedorDTO _Cliente;
            #endregion

            #region Properties
            /// <summary>
            /// The Origem setters follow the same compare, store, notify pattern as the outer
            /// class, with the exceptions noted on IdCliente and Cliente.
            /// </summary>
            [DataMember(Name = "A")]
            public int Id
            {
                get { return _Id; }
                set
                {
                    if (this._Id == value) return;
                    this._Id = value;
                    this.AlteraCampo(Campos.Id);
                }
            }

            [DataMember(Name = "B")]
            public int IdCliente
            {
                get { return _IdCliente; }
                set
                {
                    if (this._IdCliente == value) return;
                    this._IdCliente = value;
                    // IsSegmentarPecasEServicos is computed from IdCliente and has no setter, so a
                    // change to IdCliente must also announce that property; for example, going
                    // from 5 to 727 raises both notifications and the computed value turns true.
                    this.AlteraCampo(Campos.IsSegmentarPecasEServicos);
                    this.AlteraCampo(Campos.IdCliente);
                }
            }

            [DataMember(Name = "C")]
            public string NomeDoServidor
            {
                get { return _NomeDoServidor; }
                set
                {
                    if (this._NomeDoServidor == value) return;
                    this._NomeDoServidor = value;
                    this.AlteraCampo(Campos.NomeDoServidor);
                }
            }

            [DataMember(Name = "D")]
            public int Porta
            {
                get { return _Porta; }
                set
                {
                    // No range is enforced when Porta is set; the 1 to 65536 check runs only in
                    // Valida.
                    if (this._Porta == value) return;
                    this._Porta = value;
                    this.AlteraCampo(Campos.Porta);
                }
            }

            [DataMember(Name = "E")]
            public string NomeDoBancoDeDados
            {
                get { return _NomeDoBancoDeDados; }
                set
                {
                    if (this._NomeDoBancoDeDados == value) return;
                    this._NomeDoBancoDeDados = value;
                    this.AlteraCampo(Campos.NomeDoBancoDeDados);
                }
            }

            [DataMember(Name = "F")]
            public string NomeDoUsuario
            {
                get { return _NomeDoUsuario; }
                set
                {
                    if (this._NomeDoUsuario == value) return;
                    this._NomeDoUsuario = value;
                    this.AlteraCampo(Campos.NomeDoUsuario);
                }
            }

            [DataMember(Name = "G")]
            public string Senha
            {
                get { return _Senha; }
                set
                {
                    if (this._Senha == value) return;
                    this._Senha = value;
                    this.AlteraCampo(Campos.Senha);
                }
            }

            [DataMember(Name = "H")]
            public int DiasVencimentoFaturas
            {
                get { return _DiasVencimentoFaturas; }
                set
                {
                    // The 0 and above-90 limits on this value are checked only in Valida, not when
                    // the value is assigned.
                    if (this._DiasVencimentoFaturas == value) return;
                    this._DiasVencimentoFaturas = value;
                    this.AlteraCampo(Campos.DiasVencimentoFaturas);
                }
            }

            [DataMember(Name = "I")]
            public string MetodoDeCalculoVencimentoFaturas
            {
                get { return _MetodoDeCalculoVencimentoFaturas; }
                set
                {
                    if (this._MetodoDeCalculoVencimentoFaturas == value) return;
                    this._MetodoDeCalculoVencimentoFaturas = value;
                    this.AlteraCampo(Campos.MetodoDeCalculoVencimentoFaturas);
                }
            }

            [DataMember(Name = "J")]
            public int? IdContaDebito
            {
                get { return _IdContaDebito; }
                set
                {
                    if (this._IdContaDebito == value) return;
                    this._IdContaDebito = value;
                    this.AlteraCampo(Campos.IdContaDebito);
                }
            }

            [DataMember(Name = "K")]
            public int? IdContaCreditoFornecedores
            {
                get { return _IdContaCreditoFornecedores; }
                set
                {
                    if (this._IdContaCreditoFornecedores == value) return;
                    this._IdContaCreditoFornecedores = value;
                    this.AlteraCampo(Campos.IdContaCreditoFornecedores);
                }
            }

            [DataMember(Name = "L")]
            public int? IdContaCreditoRebates
            {
                get { return _IdContaCreditoRebates; }
                set
                {
                    if (this._IdContaCreditoRebates == value) return;
                    this._IdContaCreditoRebates = value;
                    this.AlteraCampo(Campos.IdContaCreditoRebates);
                }
            }

            [DataMember(Name = "M")]
            public int? IdCentroDeCustos
            {
                get { return _IdCentroDeCustos; }
                set
                {
                    if (this._IdCentroDeCustos == value) return;
                    this._IdCentroDeCustos = value;
                    this.AlteraCampo(Campos.IdCentroDeCustos);
                }
            }

            [DataMember(Name = "N")]
            public int? IdUnidadeDeNegocio
            {
                get { return _IdUnidadeDeNegocio; }
                set
                {
                    if (this._IdUnidadeDeNegocio == value) return;
                    this._IdUnidadeDeNegocio = value;
                    this.AlteraCampo(Campos.IdUnidadeDeNegocio);
                }
            }

            [DataMember(Name = "O")]
            public int? IdContaDebitoValorNaoReembolsavel
            {
                get { return _IdContaDebitoValorNaoReembolsavel; }
                set
                {
                    if (this._IdContaDebitoValorNaoReembolsavel == value) return;
                    this._IdContaDebitoValorNaoReembolsavel = value;
                    this.AlteraCampo(Campos.IdContaDebitoValorNaoReembolsavel);
                }
            }

            [DataMember(Name = "P")]
            public int? IdCentroDeCustoValorNaoReembolsavel
            {
                get { return _IdCentroDeCustoValorNaoReembolsavel; }
                set
                {
                    if (this._IdCentroDeCustoValorNaoReembolsavel == value) return;
                    this._IdCentroDeCustoValorNaoReembolsavel = value;
                    this.AlteraCampo(Campos.IdCentroDeCustoValorNaoReembolsavel);
                }
            }

            /// <summary>
            /// A decimal compares by numeric value, so 1.0m and 1.00m count as equal and assigning
            /// one over the other raises nothing.
            /// </summary>
            [DataMember(Name = "Q")]
            public decimal DescontoContratualPecas
            {
                get { return _DescontoContratualPecas; }
                set
                {
                    if (this._DescontoContratualPecas == value) return;
                    this._DescontoContratualPecas = value;
                    this.AlteraCampo(Campos.DescontoContratualPecas);
                }
            }

            [DataMember(Name = "R")]
            public decimal DescontoContratualServicos
            {
                get { return _DescontoContratualServicos; }
                set
                {
                    if (this._DescontoContratualServicos == value) return;
                    this._DescontoContratualServicos = value;
                    this.AlteraCampo(Campos.DescontoContratualServicos);
                }
            }

            [DataMember(Name = "S")]
            public bool IsNotificarFornecedores
            {
                get { return _IsNotificarFornecedores; }
                set
                {
                    if (this._IsNotificarFornecedores == value) return;
                    this._IsNotificarFornecedores = value;
                    this.AlteraCampo(Campos.IsNotificarFornecedores);
                }
            }

            [DataMember(Name = "T")]
            public bool IsNomearXmlComChaveDeAcesso
            {
                get { return _IsNomearXmlComChaveDeAcesso; }
                set
                {
                    if (_IsNomearXmlComChaveDeAcesso == value) return;
                    _IsNomearXmlComChaveDeAcesso = value;
                    AlteraCampo(Campos.IsNomearXmlComChaveDeAcesso);
                }
            }

            /// <summary>
            /// Excluded from the data contract, but the setter still raises a change notification
            /// like the serialized members.
            /// </summary>
            [IgnoreDataMember]
            public int NumeroDeOrdensDeServico
            {
                get { return _NumeroDeOrdensDeServico; }
                set
                {
                    if (_NumeroDeOrdensDeServico == value) return;
                    _NumeroDeOrdensDeServico = value;
                    AlteraCampo(Campos.NumeroDeOrdensDeServico);
                }
            }

            [IgnoreDataMember]
            public int NumeroDeOrcamentos
            {
                get { return _NumeroDeOrcamentos; }
                set
                {
                    if (_NumeroDeOrcamentos == value) return;
                    _NumeroDeOrcamentos = value;
                    AlteraCampo(Campos.NumeroDeOrcamentos);
                }
            }

            [IgnoreDataMember]
            public int NumeroDeTaxasAdm
            {
                get { return _NumeroDeTaxasAdm; }
                set
                {
                    if (_NumeroDeTaxasAdm == value) return;
                    _NumeroDeTaxasAdm = value;
                    AlteraCampo(Campos.NumeroDeTaxasAdm);
                }
            }

            [IgnoreDataMember]
            public ClienteFornecedorDTO Cliente
            {
                get { return _Cliente; }
                set
                {
                    // The static object.Equals accepts null on either side and falls back to the
                    // type's Equals, which is reference equality unless ClienteFornecedorDTO
                    // overrides it; this is why the setter uses it instead of ==.
                    if (object.Equals(_Cliente, value)) return;
                    _Cliente = value;
                    AlteraCampo(Campos.Cliente);
                }
            }

            /// <summary>
            /// A computed read-only value with no backing field; it changes only through IdCliente,
            /// whose setter raises its notification.
            /// </summary>
            public bool IsSegmentarPecasEServicos { get => IdCliente == 727; }
            #endregion

            /// <summary>
            /// Copies all 24 backing values from origem to destino through the public setters, so
            /// destino raises a notification for each value that differs and stays silent for those
            /// already equal. A null argument throws a NullReferenceException at the first
            /// assignment.
            /// </summary>
            public static void Copia(Origem origem, Origem destino)
            {
                // Only the reference is assigned, so after the copy both Origem instances point to
                // the same ClienteFornecedorDTO, and changes made inside it show through both.
                destino.Cliente = origem.Cliente;
                destino.DescontoContratualPecas = origem.DescontoContratualPecas;
                destino.DescontoContratualServicos = origem.DescontoContratualServicos;
                destino.Id = origem.Id;
                // Going through the IdCliente setter also raises IsSegmentarPecasEServicos on
                // destino whenever the client id changes.
                destino.IdCliente = origem.IdCliente;
                destino.NomeDoBancoDeDados = origem.NomeDoBancoDeDados;
                destino.NomeDoServidor = origem.NomeDoServidor;
                destino.NomeDoUsuario = origem.NomeDoUsuario;
                destino.Porta = origem.Porta;
                destino.Senha = origem.Senha;
                // The counters that are not serialized are copied too, so a clone keeps values
                // that a serialize-and-deserialize round trip would drop.
                destino.NumeroDeOrcamentos = origem.NumeroDeOrcamentos;
                destino.NumeroDeOrdensDeServico = origem.NumeroDeOrdensDeServico;
                destino.NumeroDeTaxasAdm = origem.NumeroDeTaxasAdm;
                destino.DiasVencimentoFaturas = origem.DiasVencimentoFaturas;
                destino.MetodoDeCalculoVencimentoFaturas = origem.MetodoDeCalculoVencimentoFaturas;
                destino.IdCentroDeCustos = origem.IdCentroDeCustos;
                destino.IdContaCreditoFornecedores = origem.IdContaCreditoFornecedores;
                destino.IdContaCreditoRebates = origem.IdContaCreditoRebates;
                destino.IdContaDebito = origem.IdContaDebito;
                destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
                destino.IdContaDebitoValorNaoReembolsavel = origem.IdContaDebitoValorNaoReembolsavel;
                destino.IdCentroDeCustoValorNaoReembolsavel = origem.IdCentroDeCustoValorNaoReembolsavel;
                destino.IsNotificarFornecedores = origem.IsNotificarFornecedores;
                destino.IsNomearXmlComChaveDeAcesso = origem.IsNomearXmlComChaveDeAcesso;
            }

            /// <summary>
            /// Builds a fresh Origem and fills it through Copia. The new object starts at default
            /// values, so it raises a notification for every source value that is not a default;
            /// for example, a Porta of 10 changes 0 to 10 and raises one, while a null Senha raises
            /// none.
            /// </summary>
            public Origem Clona()
            {
                var copia = new Origem();
                Copia(this, copia);
                return copia;
            }

            /// <summary>
            /// Runs every check before deciding, so a caller gets all problems at once. The two
            /// flags make the cost-center and business-unit checks optional; the non-refundable
            /// accounts, the discounts and the boolean flags are not checked.
            /// </summary>
            public void Valida(bool exigeCentroDeCustos, bool exigeUnidadeDeNegocio)
            {
                // Each failing check appends one line here, so the exception message lists the
                // problems in the order the checks are written.
                var message = new StringBuilder();

                // A client id of 0 is the default of a new Origem, so a clone of an unset source
                // fails here.
                if (IdCliente == 0)
                    message.AppendLine("Cliente não informado!");

                // IsNullOrEmpty rejects null and "" only, so a server name made of spaces passes
                // this check.
                if (string.IsNullOrEmpty(NomeDoServidor))
                    message.AppendLine("Endereço do servidor não informado!");

                // The check accepts the inclusive range 1 to 65536: 0 and 65537 each add this
                // line, while 1 and 65536 pass.
                if (Porta <= 0 || Porta > 65536)
                    message.AppendLine("Porta fora da faixa permitida (1 a 65536)");

                if (string.IsNullOrEmpty(NomeDoBancoDeDados))
                    message.AppendLine("Nome do banco de dados não informado!");

                if (string.IsNullOrEmpty(NomeDoUsuario))
                    message.AppendLine("Nome do usuário não informado!");

                if (string.IsNullOrEmpty(Senha))
                    message.AppendLine("Senha não informada!");

                // Together with the next check, this rejects exactly 0 and any value above 90,
                // each with its own message; 30 passes both and 91 fails only the second.
                if (DiasVencimentoFaturas == 0)
                    message.AppendLine("Dias após emissão para vencimento das faturas não informado!");

                if (DiasVencimentoFaturas > 90)
                    message.AppendLine("Dias após emissão para vencimento das faturas acima do limite máximo de 90!");

                if (string.IsNullOrEmpty(MetodoDeCalculoVencimentoFaturas))
                    message.AppendLine("Método a considerar para o cálculo do vencimento das faturas não informado!");

                // For int? the comparison with 0 is false when the value is null, so the separate
                // null test is what catches an unset account; the same pairing guards the later id
                // checks.
                if (IdContaDebito == null || IdContaDebito == 0)
                    message.AppendLine("Conta débito não informada!");

                // The short-circuit on the flag means a missing cost center is reported only when
                // the caller asks for it; with false the id may stay null.
                if (exigeCentroDeCustos && (IdCentroDeCustos == null || IdCentroDeCustos == 0))
                    message.AppendLine("Centro de custos não informado!");

                if (IdContaCreditoFornecedores == null || IdContaCreditoFornecedores == 0)
                    message.AppendLine("Conta crédito fornecedores não informada!");

                if (IdContaCreditoRebates == null || IdContaCreditoRebates == 0)
                    message.AppendLine("Conta crédito rebates não informada!");

                if (exigeUnidadeDeNegocio && (IdUnidadeDeNegocio == null || IdUnidadeDeNegocio == 0))
                    message.AppendLine("Unidade de negócio não informada!");

                // One exception of the base Exception type carries every collected line; with no
                // failures the method just returns, and the caller reads that as the data passing.
                if (message.Length > 0)
                    throw new Exception(message.ToString());
            }

            /// <summary>
            /// Forwards the Campos entry to OnPropertyChanged inherited from DTOBase, so each
            /// notification from Origem goes out on the Origem instance itself.
            /// </summary>
            protected void AlteraCampo(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }
        #endregion

        /// <summary>
        /// The outer class's own forwarder to DTOBase.OnPropertyChanged; its setters call this one,
        /// so their notifications are raised on the settings object and not on any Origem.
        /// </summary>
        protected void AlteraCampo(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
    #endregion
}
