/*
 * Holds an id, a byte-array timestamp, an int and an optional int identifier, an active flag and
 * eight strings. Whenever a setter stores a new value, it raises a change notification through the
 * inherited OnPropertyChanged. Two read-only flags are computed from Natureza, so its setter also
 * announces them; without that, listeners bound to the flags would keep stale values after
 * Natureza changes. Copia copies every stored value from one instance to another through the
 * setters, so the target's derived flags and their notifications follow.
 */
using Constants.VO;
using System.ComponentModel;
using Infra;
using System;

namespace DataTransfer.DTO
{
    public class ProprietarioDeVeiculoDTO : DTOBase
    {
        int id;

        byte[] timeStamp;

        int idUnidadeDaFederacao;

        int? idFornecedor;

        bool isAtivo;

        string natureza;

        string cnpj;

        string cpf;

        string rntrc;

        string nome;

        string inscricaoEstadual;

        string tipoDeProprietario;

        string siglaDaUnidadeDaFederacao;

        public int Id { get => id; set { if (id == value) return; id = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id))); } }

        /// <summary>
        /// Reference comparison as with any array: a new array with the same bytes is treated as a
        /// change.
        /// </summary>
        public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp, (value))) return; timeStamp = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp))); } }

        public int IdUnidadeDaFederacao { get => idUnidadeDaFederacao; set { if (idUnidadeDaFederacao == value) return; idUnidadeDaFederacao = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUnidadeDaFederacao))); } }

        /// <summary>
        /// Two nulls compare equal here, so clearing an already null value raises nothing.
        /// </summary>
        public int? IdFornecedor { get => idFornecedor; set { if (Nullable.Equals(idFornecedor, (value))) return; idFornecedor = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFornecedor))); } }

        public bool IsAtivo { get => isAtivo; set { if (isAtivo == value) return; isAtivo = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsAtivo))); } }

        /// <summary>
        /// The field is updated before any notification. The two dependent flag names are raised
        /// ahead of Natureza itself, so handlers reading IsPessoaFisica or IsPessoaJuridica already
        /// see the new result.
        /// </summary>
        public string Natureza { get => natureza; set { if (string.Equals(natureza, (value), StringComparison.Ordinal)) return; natureza = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsPessoaFisica))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsPessoaJuridica))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(Natureza))); } }

        /// <summary>
        /// Cnpj and Cpf are stored independently of Natureza; setting one neither clears nor checks
        /// the other.
        /// </summary>
        public string Cnpj { get => cnpj; set { if (string.Equals(cnpj, (value), StringComparison.Ordinal)) return; cnpj = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Cnpj))); } }

        public string Cpf { get => cpf; set { if (string.Equals(cpf, (value), StringComparison.Ordinal)) return; cpf = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Cpf))); } }

        public string Rntrc { get => rntrc; set { if (string.Equals(rntrc, (value), StringComparison.Ordinal)) return; rntrc = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rntrc))); } }

        public string Nome { get => nome; set { if (string.Equals(nome, (value), StringComparison.Ordinal)) return; nome = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome))); } }

        public string InscricaoEstadual { get => inscricaoEstadual; set { if (string.Equals(inscricaoEstadual, (value), StringComparison.Ordinal)) return; inscricaoEstadual = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(InscricaoEstadual))); } }

        public string TipoDeProprietario { get => tipoDeProprietario; set { if (string.Equals(tipoDeProprietario, (value), StringComparison.Ordinal)) return; tipoDeProprietario = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(TipoDeProprietario))); } }

        public string SiglaDaUnidadeDaFederacao { get => siglaDaUnidadeDaFederacao; set { if (string.Equals(siglaDaUnidadeDaFederacao, (value), StringComparison.Ordinal)) return; siglaDaUnidadeDaFederacao = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(SiglaDaUnidadeDaFederacao))); } }

        /// <summary>
        /// Exact, case-sensitive match: "fisica", a padded value or null all give false. Nothing
        /// limits Natureza to the two compared values, so both flags can be false at once.
        /// </summary>
        public bool IsPessoaFisica => Natureza == "FISICA";

        /// <summary>
        /// Same rule as IsPessoaFisica against "JURIDICA"; the two can never both be true, since
        /// Natureza holds one string.
        /// </summary>
        public bool IsPessoaJuridica => Natureza == "JURIDICA";

        /// <summary>
        /// Every stored field is copied, the computed flags need no copying. When Natureza differs,
        /// its setter raises the flag notifications on destino. Both arguments must be non-null,
        /// and TimeStamp ends up shared by reference.
        /// </summary>
        public static void Copia(ProprietarioDeVeiculoDTO origem, ProprietarioDeVeiculoDTO destino)
        {
            destino.Cnpj = origem.Cnpj;
            destino.Cpf = origem.Cpf;
            destino.Id = origem.Id;
            destino.IdFornecedor = origem.IdFornecedor;
            destino.IdUnidadeDaFederacao = origem.IdUnidadeDaFederacao;
            destino.InscricaoEstadual = origem.InscricaoEstadual;
            destino.IsAtivo = origem.IsAtivo;
            destino.Natureza = origem.Natureza;
            destino.Nome = origem.Nome;
            destino.Rntrc = origem.Rntrc;
            destino.SiglaDaUnidadeDaFederacao = origem.SiglaDaUnidadeDaFederacao;
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeProprietario = origem.TipoDeProprietario;
        }
    }
}
