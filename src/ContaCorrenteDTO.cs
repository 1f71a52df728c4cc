using Infra.TypeExtension;

namespace DataTransfer.DTO {
    public class ContaCorrenteDTO : System.ComponentModel.INotifyPropertyChanged {
        private int id;
        private byte[] timeStamp;
        private int idEmpresa;
        private string tipoDeConta;
        private string nome;
        private int idBanco;
        private string numero;
        private string codigoAgencia;
        private string situacao;
        private System.Nullable<int> idContaContabil;
        private System.Nullable<int> idUnidadeDeNegocio;
        private System.Nullable<int> diaDeVencimento;
        private string nomeDaEmpresa;
        private string codigoDoBanco;
        private string nomeDoBanco;
        private string nomeDaUnidadeDeNegocio;
        private string nomeDaContaContabil;
        private string classificacaoDaContaContabil;
        private System.Nullable<int> codigoReduzidoDaContaContabil;
        private bool possuiCobranca;
        private string codigoDoCedente;
        private string proximoNossoNumero;
        private bool cobrancaRegistrada;
        private bool aceite;
        private string instrucoesCaixa;
        private string nomeLogotipoBoleto;
        private bool aceitarRepeticaoDeSequenciaDeRetorno;
        private bool aceitarRepeticaoDeNomeDeRetorno;
        private string codigoDoConvenioDePagamentos;
        private System.Nullable<int> idContaCorrenteVinculada;
        private string nomeDaContaCorrenteVinculada;
        private System.Collections.Generic.List<int> idsUsuariosAutorizados;
        private string codigoTransmissaoCobranca;
        private string codigoDaCarteiraDeCobranca;
        private int posto;
        private int sequenciaArquivoCobranca;
        private string tipoDeChavePix;
        private string chavePix;
        private BeneficiarioFinalDTO beneficiarioFinal;
        [System.NonSerialized()]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        public int Id {
            get {
                return this.id;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.id == value)) {
                    return;
                }
                this.id = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Id);
            }
        }

        public byte[] TimeStamp {
            get {
                return this.timeStamp;
            }
            set {
                ContaCorrenteDTO instance = this;
                if (object.Equals(this.timeStamp, value)) {
                    return;
                }
                this.timeStamp = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.TimeStamp);
            }
        }

        public int IdEmpresa {
            get {
                return this.idEmpresa;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.idEmpresa == value)) {
                    return;
                }
                this.idEmpresa = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IdEmpresa);
            }
        }

        public string TipoDeConta {
            get {
                return this.tipoDeConta;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.tipoDeConta, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.tipoDeConta = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IsPassivo);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.TipoDeConta);
            }
        }

        public string Nome {
            get {
                return this.nome;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.nome, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nome = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Descricao);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Nome);
            }
        }

        public int IdBanco {
            get {
                return this.idBanco;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.idBanco == value)) {
                    return;
                }
                this.idBanco = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IdBanco);
            }
        }

        public string Numero {
            get {
                return this.numero;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.numero, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.numero = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NumeroSemDigitoVerificador);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.DigitoVerificadorDaConta);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Numero);
            }
        }

        public string CodigoAgencia {
            get {
                return this.codigoAgencia;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.codigoAgencia, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.codigoAgencia = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoAgenciaSemDigitoVerificador);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.DigitoVerificadorDaAgencia);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoAgencia);
            }
        }

        public string Situacao {
            get {
                return this.situacao;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.situacao, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.situacao = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IsAtiva);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Situacao);
            }
        }

        public System.Nullable<int> IdContaContabil {
            get {
                return this.idContaContabil;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.idContaContabil == value)) {
                    return;
                }
                this.idContaContabil = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IdContaContabil);
            }
        }

        public System.Nullable<int> IdUnidadeDeNegocio {
            get {
                return this.idUnidadeDeNegocio;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.idUnidadeDeNegocio == value)) {
                    return;
                }
                this.idUnidadeDeNegocio = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IdUnidadeDeNegocio);
            }
        }

        public System.Nullable<int> DiaDeVencimento {
            get {
                return this.diaDeVencimento;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.diaDeVencimento == value)) {
                    return;
                }
                this.diaDeVencimento = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.DiaDeVencimento);
            }
        }

        public bool IsAtiva => this.Situacao == "ATIVA";

        public string NomeDaEmpresa {
            get {
                return this.nomeDaEmpresa;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.nomeDaEmpresa, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nomeDaEmpresa = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Descricao);
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NomeDaEmpresa);
            }
        }

        public string CodigoDoBanco {
            get {
                return this.codigoDoBanco;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.codigoDoBanco, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.codigoDoBanco = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoDoBanco);
            }
        }

        public string NomeDoBanco {
            get {
                return this.nomeDoBanco;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.nomeDoBanco, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nomeDoBanco = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NomeDoBanco);
            }
        }

        public string NomeDaUnidadeDeNegocio {
            get {
                return this.nomeDaUnidadeDeNegocio;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.nomeDaUnidadeDeNegocio, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nomeDaUnidadeDeNegocio = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NomeDaUnidadeDeNegocio);
            }
        }

        public string NomeDaContaContabil {
            get {
                return this.nomeDaContaContabil;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.nomeDaContaContabil, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nomeDaContaContabil = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NomeDaContaContabil);
            }
        }

        public string ClassificacaoDaContaContabil {
            get {
                return this.classificacaoDaContaContabil;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.classificacaoDaContaContabil, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.classificacaoDaContaContabil = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.ClassificacaoDaContaContabil);
            }
        }

        public System.Nullable<int> CodigoReduzidoDaContaContabil {
            get {
                return this.codigoReduzidoDaContaContabil;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.codigoReduzidoDaContaContabil == value)) {
                    return;
                }
                this.codigoReduzidoDaContaContabil = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoReduzidoDaContaContabil);
            }
        }

        public string Descricao => (this.NomeDaEmpresa + (" " + this.Nome));

        public bool PossuiCobranca {
            get {
                return this.possuiCobranca;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.possuiCobranca == value)) {
                    return;
                }
                this.possuiCobranca = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.PossuiCobranca);
            }
        }

        public string CodigoDoCedente {
            get {
                return this.codigoDoCedente;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.codigoDoCedente, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.codigoDoCedente = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoDoCedente);
            }
        }

        public string ProximoNossoNumero {
            get {
                return this.proximoNossoNumero;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.proximoNossoNumero, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.proximoNossoNumero = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.ProximoNossoNumero);
            }
        }

        public bool CobrancaRegistrada {
            get {
                return this.cobrancaRegistrada;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.cobrancaRegistrada == value)) {
                    return;
                }
                this.cobrancaRegistrada = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CobrancaRegistrada);
            }
        }

        public bool Aceite {
            get {
                return this.aceite;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.aceite == value)) {
                    return;
                }
                this.aceite = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Aceite);
            }
        }

        public string InstrucoesCaixa {
            get {
                return this.instrucoesCaixa;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.instrucoesCaixa, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.instrucoesCaixa = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.InstrucoesCaixa);
            }
        }

        public string NomeLogotipoBoleto {
            get {
                return this.nomeLogotipoBoleto;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.nomeLogotipoBoleto, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nomeLogotipoBoleto = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NomeLogotipoBoleto);
            }
        }

        public bool AceitarRepeticaoDeSequenciaDeRetorno {
            get {
                return this.aceitarRepeticaoDeSequenciaDeRetorno;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.aceitarRepeticaoDeSequenciaDeRetorno == value)) {
                    return;
                }
                this.aceitarRepeticaoDeSequenciaDeRetorno = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.AceitarRepeticaoDeSequenciaDeRetorno);
            }
        }

        public bool AceitarRepeticaoDeNomeDeRetorno {
            get {
                return this.aceitarRepeticaoDeNomeDeRetorno;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.aceitarRepeticaoDeNomeDeRetorno == value)) {
                    return;
                }
                this.aceitarRepeticaoDeNomeDeRetorno = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.AceitarRepeticaoDeNomeDeRetorno);
            }
        }

        public string CodigoDoConvenioDePagamentos {
            get {
                return this.codigoDoConvenioDePagamentos;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.codigoDoConvenioDePagamentos, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.codigoDoConvenioDePagamentos = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoDoConvenioDePagamentos);
            }
        }

        public System.Nullable<int> IdContaCorrenteVinculada {
            get {
                return this.idContaCorrenteVinculada;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.idContaCorrenteVinculada == value)) {
                    return;
                }
                this.idContaCorrenteVinculada = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IdContaCorrenteVinculada);
            }
        }

        public string NomeDaContaCorrenteVinculada {
            get {
                return this.nomeDaContaCorrenteVinculada;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.nomeDaContaCorrenteVinculada, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nomeDaContaCorrenteVinculada = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NomeDaContaCorrenteVinculada);
            }
        }

        public System.Collections.Generic.List<int> IdsUsuariosAutorizados {
            get {
                return this.idsUsuariosAutorizados;
            }
            set {
                ContaCorrenteDTO instance = this;
                if (object.Equals(this.idsUsuariosAutorizados, value)) {
                    return;
                }
                this.idsUsuariosAutorizados = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IdsUsuariosAutorizados);
            }
        }

        public string CodigoTransmissaoCobranca {
            get {
                return this.codigoTransmissaoCobranca;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.codigoTransmissaoCobranca, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.codigoTransmissaoCobranca = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoTransmissaoCobranca);
            }
        }

        public string CodigoDaCarteiraDeCobranca {
            get {
                return this.codigoDaCarteiraDeCobranca;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.codigoDaCarteiraDeCobranca, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.codigoDaCarteiraDeCobranca = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.CodigoDaCarteiraDeCobranca);
            }
        }

        public int Posto {
            get {
                return this.posto;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.posto == value)) {
                    return;
                }
                this.posto = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Posto);
            }
        }

        public int SequenciaArquivoCobranca {
            get {
                return this.sequenciaArquivoCobranca;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((this.sequenciaArquivoCobranca == value)) {
                    return;
                }
                this.sequenciaArquivoCobranca = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.SequenciaArquivoCobranca);
            }
        }

        public string TipoDeChavePix {
            get {
                return this.tipoDeChavePix;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.tipoDeChavePix, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.tipoDeChavePix = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.TipoDeChavePix);
            }
        }

        public string ChavePix {
            get {
                return this.chavePix;
            }
            set {
                ContaCorrenteDTO instance = this;
                if ((string.Equals(this.chavePix, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.chavePix = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.ChavePix);
            }
        }

        public BeneficiarioFinalDTO BeneficiarioFinal {
            get {
                return this.beneficiarioFinal;
            }
            set {
                ContaCorrenteDTO instance = this;
                if (object.Equals(this.beneficiarioFinal, value)) {
                    return;
                }
                this.beneficiarioFinal = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.BeneficiarioFinal);
            }
        }

        public bool IsPassivo => this.TipoDeConta == "PASSIVO";

        public string NumeroSemDigitoVerificador {
            get {
                if (string.IsNullOrWhiteSpace(this.Numero)) {
                    return null;
                }
                var numeroSemHifen = this.Numero.Replace("-", "");
                var tamanho = numeroSemHifen.Length;
                return numeroSemHifen.Substring(0, tamanho - 1);
            }
        }

        public string DigitoVerificadorDaConta => this.Numero.Right(1);

        public string CodigoAgenciaSemDigitoVerificador => this.CodigoAgencia.Left(4);

        public string DigitoVerificadorDaAgencia {
            get {
                if (string.IsNullOrWhiteSpace(this.CodigoAgencia)) {
                    return null;
                }
                if (this.CodigoAgencia.Contains("-") == false) {
                    return null;
                }
                return this.CodigoAgencia.Right(1);
            }
        }

        public static void Copia(ContaCorrenteDTO origem, ContaCorrenteDTO destino) {
            destino.Aceite = origem.Aceite;
            destino.CobrancaRegistrada = origem.CobrancaRegistrada;
            destino.AceitarRepeticaoDeSequenciaDeRetorno = origem.AceitarRepeticaoDeSequenciaDeRetorno;
            destino.AceitarRepeticaoDeNomeDeRetorno = origem.AceitarRepeticaoDeNomeDeRetorno;
            destino.IdsUsuariosAutorizados = origem.IdsUsuariosAutorizados == null ? null : new System.Collections.Generic.List<int>(origem.IdsUsuariosAutorizados);
            destino.ClassificacaoDaContaContabil = origem.ClassificacaoDaContaContabil;
            destino.CodigoAgencia = origem.CodigoAgencia;
            destino.CodigoDaCarteiraDeCobranca = origem.CodigoDaCarteiraDeCobranca;
            destino.CodigoDoBanco = origem.CodigoDoBanco;
            destino.CodigoDoCedente = origem.CodigoDoCedente;
            destino.CodigoDoConvenioDePagamentos = origem.CodigoDoConvenioDePagamentos;
            destino.CodigoReduzidoDaContaContabil = origem.CodigoReduzidoDaContaContabil;
            destino.CodigoTransmissaoCobranca = origem.CodigoTransmissaoCobranca;
            destino.DiaDeVencimento = origem.DiaDeVencimento;
            destino.Id = origem.Id;
            destino.IdBanco = origem.IdBanco;
            destino.IdContaContabil = origem.IdContaContabil;
            destino.IdContaCorrenteVinculada = origem.IdContaCorrenteVinculada;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
            destino.InstrucoesCaixa = origem.InstrucoesCaixa;
            destino.Nome = origem.Nome;
            destino.NomeDaContaContabil = origem.NomeDaContaContabil;
            destino.NomeDaContaCorrenteVinculada = origem.NomeDaContaCorrenteVinculada;
            destino.NomeDaEmpresa = origem.NomeDaEmpresa;
            destino.NomeDaUnidadeDeNegocio = origem.NomeDaUnidadeDeNegocio;
            destino.NomeDoBanco = origem.NomeDoBanco;
            destino.NomeLogotipoBoleto = origem.NomeLogotipoBoleto;
            destino.Numero = origem.Numero;
            destino.PossuiCobranca = origem.PossuiCobranca;
            destino.Posto = origem.Posto;
            destino.ProximoNossoNumero = origem.ProximoNossoNumero;
            destino.Situacao = origem.Situacao;
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeConta = origem.TipoDeConta;
            destino.SequenciaArquivoCobranca = origem.SequenciaArquivoCobranca;
            destino.TipoDeChavePix = origem.TipoDeChavePix;
            destino.ChavePix = origem.ChavePix;
            destino.BeneficiarioFinal = origem.BeneficiarioFinal?.Clona();
        }

        public ContaCorrenteDTO Clona() {
            var novaConta = new ContaCorrenteDTO();
            DataTransfer.DTO.ContaCorrenteDTO.Copia(this, novaConta);
            return novaConta;
        }

        public System.DateTime ProximoVencimentoComCarencia(System.DateTime dataBase, int diasDeCarencia) {
            if ((this.DiaDeVencimento == null) || (this.DiaDeVencimento == 0)) {
                return dataBase;
            }
            var vencimento = this.AjustaDiaDeVencimento(dataBase);
            if (vencimento < dataBase) {
                vencimento = this.AjustaDiaDeVencimento(vencimento.AddMonths(1));
            }
            if (Infra.TypeExtension.MyDate.DiferencaEmDias(dataBase, vencimento) < diasDeCarencia) {
                return this.AjustaDiaDeVencimento(vencimento.AddMonths(1));
            }
            return vencimento;
        }

        // The due day in data's month, or that month's last day when the month is shorter.
        private System.DateTime AjustaDiaDeVencimento(System.DateTime data) {
            var ultimoDiaDoMes = Infra.TypeExtension.MyDate.UltimoDiaDoMes(data.Month, data.Year).Day;
            var dia = this.DiaDeVencimento <= ultimoDiaDoMes ? this.DiaDeVencimento.Value : ultimoDiaDoMes;
            return new System.DateTime(data.Year, data.Month, dia);
        }

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler original;
                var atual = this.propertyChanged;
                do {
                    original = atual;
                    var combinado = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(original, value);
                    atual = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, combinado, original);
                } while (atual != original);
                return;
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler original;
                var atual = this.propertyChanged;
                do {
                    original = atual;
                    var restante = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(original, value);
                    atual = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, restante, original);
                } while (atual != original);
                return;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) {
            if (this.propertyChanged != null) {
                this.propertyChanged(this, eventArgs);
            }
            return;
        }
    }
}
