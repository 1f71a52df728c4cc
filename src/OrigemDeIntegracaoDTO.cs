/*
 * Holds the values for one integration source: connection details (server, port, database, user,
 * password), invoice due-date settings, optional account, cost-centre and business-unit ids, two
 * contractual discounts, two flags and three counters. Every setter compares the incoming value
 * with its backing field and returns early when they match. Otherwise it stores the value and
 * raises PropertyChanged with the property's name. Listeners therefore get one event per real
 * change, raised synchronously on the thread doing the assignment.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class OrigemDeIntegracaoDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reading the event into a local before testing it keeps an unsubscribe on another thread
        /// from causing a call on null; with no subscribers nothing happens.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (null != handler)
                handler(this, eventArgs);
        }

        /// <summary>
        /// Fields start at their defaults: 0 for ints and decimals, false for bools, and null for
        /// strings and nullable ids. Assigning those same defaults to a new instance raises no
        /// event.
        /// </summary>
        private int id;
        private int idCliente;
        private string nomeDoServidor;
        private int porta;
        private string nomeDoBancoDeDados;
        private string nomeDoUsuario;
        private string senha;
        private int diasVencimentoFaturas;
        private string metodoDeCalculoVencimentoFaturas;
        private int? idContaDebito;
        private int? idContaCreditoFornecedores;
        private int? idContaCreditoRebates;
        private int? idCentroDeCustos;
        private int? idUnidadeDeNegocio;
        private int? idContaDebitoValorNaoReembolsavel;
        private int? idCentroDeCustoValorNaoReembolsavel;
        private decimal descontoContratualPecas;
        private decimal descontoContratualServicos;
        private bool isNotificarFornecedores;
        private bool isNomearXmlComChaveDeAcesso;
        private int numeroDeOrdensDeServico;
        private int numeroDeOrcamentos;
        private int numeroDeTaxasAdm;

        /// <summary>
        /// The string given to PropertyChangedEventArgs must match the property name exactly; a
        /// rename that misses the literal leaves listeners waiting on a name that is never raised.
        /// </summary>
        public int Id { get { return id; } set { if (id == value) return; id = value; OnPropertyChanged(new PropertyChangedEventArgs("Id")); } }
        public int IdCliente { get { return idCliente; } set { if (idCliente == value) return; idCliente = value; OnPropertyChanged(new PropertyChangedEventArgs("IdCliente")); } }        
        /// <summary>
        /// Ordinal comparison is case-sensitive, so changing "srv" to "SRV" raises an event, while
        /// null replaced by null does not.
        /// </summary>
        public string NomeDoServidor { get { return nomeDoServidor; } set { if (string.Equals(nomeDoServidor, value, System.StringComparison.Ordinal)) return; nomeDoServidor = value; OnPropertyChanged(new PropertyChangedEventArgs("NomeDoServidor")); } }
        /// <summary>
        /// Any int is accepted as Porta; no range check is made here.
        /// </summary>
        public int Porta { get { return porta; } set { if (porta == value) return; porta = value; OnPropertyChanged(new PropertyChangedEventArgs("Porta")); } }
        public string NomeDoBancoDeDados { get { return nomeDoBancoDeDados; } set { if (string.Equals(nomeDoBancoDeDados, value, System.StringComparison.Ordinal)) return; nomeDoBancoDeDados = value; OnPropertyChanged(new PropertyChangedEventArgs("NomeDoBancoDeDados")); } }
        public string NomeDoUsuario { get { return nomeDoUsuario; } set { if (string.Equals(nomeDoUsuario, value, System.StringComparison.Ordinal)) return; nomeDoUsuario = value; OnPropertyChanged(new PropertyChangedEventArgs("NomeDoUsuario")); } }
        public string Senha { get { return senha; } set { if (string.Equals(senha, value, System.StringComparison.Ordinal)) return; senha = value; OnPropertyChanged(new PropertyChangedEventArgs("Senha")); } }

        /// <summary>
        /// DiasVencimentoFaturas is not validated; zero or negative values are stored and notified
        /// like any other.
        /// </summary>
        public int DiasVencimentoFaturas { get { return diasVencimentoFaturas; } set { if (diasVencimentoFaturas == value) return; diasVencimentoFaturas = value; OnPropertyChanged(new PropertyChangedEventArgs("DiasVencimentoFaturas")); } }
        public string MetodoDeCalculoVencimentoFaturas { get { return metodoDeCalculoVencimentoFaturas; } set { if (string.Equals(metodoDeCalculoVencimentoFaturas, value, System.StringComparison.Ordinal)) return; metodoDeCalculoVencimentoFaturas = value; OnPropertyChanged(new PropertyChangedEventArgs("MetodoDeCalculoVencimentoFaturas")); } }
        /// <summary>
        /// Equality on int? is lifted: null == null is true, so clearing an already-null id raises
        /// nothing, while null to 5 or 5 to null counts as a change.
        /// </summary>
        public int? IdContaDebito { get { return idContaDebito; } set { if (idContaDebito == value) return; idContaDebito = value; OnPropertyChanged(new PropertyChangedEventArgs("IdContaDebito")); } }
        public int? IdContaCreditoFornecedores { get { return idContaCreditoFornecedores; } set { if (idContaCreditoFornecedores == value) return; idContaCreditoFornecedores = value; OnPropertyChanged(new PropertyChangedEventArgs("IdContaCreditoFornecedores")); } }
        public int? IdContaCreditoRebates { get { return idContaCreditoRebates; } set { if (idContaCreditoRebates == value) return; idContaCreditoRebates = value; OnPropertyChanged(new PropertyChangedEventArgs("IdContaCreditoRebates")); } }
        public int? IdCentroDeCustos { get { return idCentroDeCustos; } set { if (idCentroDeCustos == value) return; idCentroDeCustos = value; OnPropertyChanged(new PropertyChangedEventArgs("IdCentroDeCustos")); } }
        public int? IdUnidadeDeNegocio { get { return idUnidadeDeNegocio; } set { if (idUnidadeDeNegocio == value) return; idUnidadeDeNegocio = value; OnPropertyChanged(new PropertyChangedEventArgs("IdUnidadeDeNegocio")); } }

        /// <summary>
        /// Same nullable rule as the other ids: only a real switch between null and a number, or
        /// between two numbers, notifies.
        /// </summary>
        public int? IdContaDebitoValorNaoReembolsavel { get { return idContaDebitoValorNaoReembolsavel; } set { if (idContaDebitoValorNaoReembolsavel == value) return; idContaDebitoValorNaoReembolsavel = value; OnPropertyChanged(new PropertyChangedEventArgs("IdContaDebitoValorNaoReembolsavel")); } }
        public int? IdCentroDeCustoValorNaoReembolsavel { get { return idCentroDeCustoValorNaoReembolsavel; } set { if (idCentroDeCustoValorNaoReembolsavel == value) return; idCentroDeCustoValorNaoReembolsavel = value; OnPropertyChanged(new PropertyChangedEventArgs("IdCentroDeCustoValorNaoReembolsavel")); } }

        /// <summary>
        /// Decimal equality ignores scale, so setting 0.10m over 0.1m counts as no change, and the
        /// field keeps its old 0.1m representation.
        /// </summary>
        public decimal DescontoContratualPecas { get { return descontoContratualPecas; } set { if (descontoContratualPecas == value) return; descontoContratualPecas = value; OnPropertyChanged(new PropertyChangedEventArgs("DescontoContratualPecas")); } }
        public decimal DescontoContratualServicos { get { return descontoContratualServicos; } set { if (descontoContratualServicos == value) return; descontoContratualServicos = value; OnPropertyChanged(new PropertyChangedEventArgs("DescontoContratualServicos")); } }
        /// <summary>
        /// Bool setters notify only when the value flips; assigning true when it is already true
        /// raises nothing.
        /// </summary>
        public bool IsNotificarFornecedores { get { return isNotificarFornecedores; } set { if (isNotificarFornecedores == value) return; isNotificarFornecedores = value; OnPropertyChanged(new PropertyChangedEventArgs("IsNotificarFornecedores")); } }
        public bool IsNomearXmlComChaveDeAcesso { get { return isNomearXmlComChaveDeAcesso; } set { if (isNomearXmlComChaveDeAcesso == value) return; isNomearXmlComChaveDeAcesso = value; OnPropertyChanged(new PropertyChangedEventArgs("IsNomearXmlComChaveDeAcesso")); } }
        /// <summary>
        /// The three counters are plain settable ints; nothing in this class increments them or
        /// keeps them non-negative.
        /// </summary>
        public int NumeroDeOrdensDeServico { get { return numeroDeOrdensDeServico; } set { if (numeroDeOrdensDeServico == value) return; numeroDeOrdensDeServico = value; OnPropertyChanged(new PropertyChangedEventArgs("NumeroDeOrdensDeServico")); } }
        public int NumeroDeOrcamentos { get { return numeroDeOrcamentos; } set { if (numeroDeOrcamentos == value) return; numeroDeOrcamentos = value; OnPropertyChanged(new PropertyChangedEventArgs("NumeroDeOrcamentos")); } }
        public int NumeroDeTaxasAdm { get { return numeroDeTaxasAdm; } set { if (numeroDeTaxasAdm == value) return; numeroDeTaxasAdm = value; OnPropertyChanged(new PropertyChangedEventArgs("NumeroDeTaxasAdm")); } }
    }
}
