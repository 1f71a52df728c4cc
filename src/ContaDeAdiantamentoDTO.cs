/*
 * Holds one ContaDeAdiantamento record as a change-notifying data object. Each settable property
 * writes its backing field and, only when the new value differs from the stored one, raises a
 * change notification through ofp, which forwards to OnPropertyChanged. Situacao has no field and
 * is derived from Ativa, so the Ativa setter notifies both names.
 */
namespace DataTransfer.DTO
{
    public class ContaDeAdiantamentoDTO : DTOBase
    {
        /// <summary>
        /// Backing fields keep their defaults until set: 0, false or null, so IdTitular stays null
        /// and SaldoAtual 0 when nothing is assigned.
        /// </summary>
        private int _id;        private byte[] _timeStamp;        private int? _idTitular;        private string _nomeFantasiaDoFornecedor;        private string _cnpjDoFornecedor;        private string _cpfDoFornecedor;        private int _idEmpresa;        private int _idContaContabil;        private bool _ativa;        private string _razaoSocialDaEmpresa;        private string _nomeDaEmpresa;        private string _classificacao;        private string _nomeDaContaContabil;        private decimal _saldoAtual;
        /// <summary>
        /// Chave primária
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                // Equality guard: assigning the value already held neither writes nor notifies, so
                // repeated assignments of one Id raise at most one notification.
                if (_id == value) return;
                _id = value;
                ofp(ks.Id);
            }
        }

        /// <summary>
        /// Controle otimista de concorrência
        /// </summary>
        public byte[] TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                // For byte arrays, == compares references, not contents: a new array with the same
                // bytes counts as a change and notifies, while the same instance does not.
                if (this.TimeStamp == value) return;
                _timeStamp = value;
                ofp(ks.TimeStamp);
            }
        }

        public int? IdTitular
        {
            get { return _idTitular; }
            set
            {
                // Nullable comparison treats null as equal to null and different from 0, so moving
                // from null to 0 does notify.
                if (_idTitular == value) return;
                _idTitular = value;
                ofp(ks.IdTitular);
            }
        }

        public string NomeFantasiaDoFornecedor
        {
            get { return _nomeFantasiaDoFornecedor; }
            set
            {
                // String == compares contents, so an equal string from elsewhere does not notify,
                // while null versus an empty string counts as a change.
                if (_nomeFantasiaDoFornecedor == value) return;
                _nomeFantasiaDoFornecedor = value;
                ofp(ks.NomeFantasiaDoFornecedor);
            }
        }

        public string CnpjDoFornecedor
        {
            get { return _cnpjDoFornecedor; }
            set
            {
                if (_cnpjDoFornecedor == value) return;
                _cnpjDoFornecedor = value;
                ofp(ks.CnpjDoFornecedor);
            }
        }

        public string CpfDoFornecedor
        {
            get { return _cpfDoFornecedor; }
            set
            {
                if (_cpfDoFornecedor == value) return;
                _cpfDoFornecedor = value;
                ofp(ks.CpfDoFornecedor);
            }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                if (_idEmpresa == value) return;
                _idEmpresa = value;
                ofp(ks.IdEmpresa);
            }
        }

        public int IdContaContabil
        {
            get { return _idContaContabil; }
            set
            {
                if (_idContaContabil == value) return;
                _idContaContabil = value;
                ofp(ks.IdContaContabil);
            }
        }

        public bool Ativa
        {
            get { return _ativa; }
            set
            {
                if (_ativa == value) return;
                _ativa = value;
                // Situacao is computed from Ativa, so its notification is raised too; both go out
                // after the field write, so a handler reading Situacao already sees the new text.
                ofp(ks.Situacao);
                ofp(ks.Ativa);
            }
        }

        public string RazaoSocialDaEmpresa
        {
            get { return _razaoSocialDaEmpresa; }
            set
            {
                if (_razaoSocialDaEmpresa == value) return;
                _razaoSocialDaEmpresa = value;
                ofp(ks.RazaoSocialDaEmpresa);
            }
        }

        public string NomeDaEmpresa
        {
            get { return _nomeDaEmpresa; }
            set
            {
                if (_nomeDaEmpresa == value) return;
                _nomeDaEmpresa = value;
                ofp(ks.NomeDaEmpresa);
            }
        }

        public string Classificacao
        {
            get { return _classificacao; }
            set
            {
                if (_classificacao == value) return;
                _classificacao = value;
                ofp(ks.Classificacao);
            }
        }

        public string NomeDaContaContabil
        {
            get { return _nomeDaContaContabil; }
            set
            {
                if (_nomeDaContaContabil == value) return;
                _nomeDaContaContabil = value;
                ofp(ks.NomeDaContaContabil);
            }
        }

        public decimal SaldoAtual
        {
            get { return _saldoAtual; }
            set
            {
                // Decimal equality ignores scale: with 10.0 stored, assigning 10.00 is treated as
                // no change and the stored value keeps its scale.
                if (_saldoAtual == value) return;
                _saldoAtual = value;
                ofp(ks.SaldoAtual);
            }
        }

        public string Situacao
        {
            get
            {
                // Ativa is a plain bool, so only these two texts are possible: false gives
                // INATIVA, true gives ATIVA.
                if (Ativa == false)
                    return "INATIVA";
                else
                    return "ATIVA";
            }
        }

        /// <summary>
        /// Single path through which every setter here raises its notification; protected, so
        /// derived types can raise notifications the same way.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }

}
