/*
 * Holds an id, a byte-array timestamp, an optional id, an int id, two flags, several strings and
 * three integer quantities, two of them optional. It implements INotifyPropertyChanged directly,
 * with its own event and OnPropertyChanged, rather than inheriting them. Each setter returns early
 * when the value is unchanged. Otherwise it stores the value, then raises the names of any
 * computed properties that depend on it, followed by its own name. Copia transfers every stored
 * value through the setters, so the target's derived values and notifications follow
 * automatically.
 */
using static Constants.VO.TipoDeCarroceriaVO;
using static Constants.VO.TipoDeRodadoVO;
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class VeiculoDTO : System.ComponentModel.INotifyPropertyChanged
    {
        int id;

        byte[] timeStamp;

        int? idProprietario;

        int idUnidadeDaFederacao;

        bool isVeiculoDeTracao;

        bool isAtivo;

        string placa;

        string renavam;

        int tara;

        int? capacidadeKg;

        int? capacidadeM3;

        string tipoDeRodado;

        string tipoDeCarroceria;

        string nomeDoProprietario;

        string siglaDaUF;

        /// <summary>
        /// The attribute applies to the delegate field backing the event, so formatters that honour
        /// NonSerialized leave the subscriber list out of serialized data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get => id; set { if (id == value) return; id = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id))); } }

        /// <summary>
        /// Arrays compare by reference here, so a fresh array with identical bytes still raises
        /// TimeStamp.
        /// </summary>
        public byte[] TimeStamp { get => timeStamp; set { if (object.Equals(timeStamp, (value))) return; timeStamp = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp))); } }

        public int? IdProprietario { get => idProprietario; set { if (Nullable.Equals(idProprietario, (value))) return; idProprietario = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdProprietario))); } }

        public int IdUnidadeDaFederacao { get => idUnidadeDaFederacao; set { if (idUnidadeDaFederacao == value) return; idUnidadeDaFederacao = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUnidadeDaFederacao))); } }

        public bool IsVeiculoDeTracao { get => isVeiculoDeTracao; set { if (isVeiculoDeTracao == value) return; isVeiculoDeTracao = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsVeiculoDeTracao))); } }

        public bool IsAtivo { get => isAtivo; set { if (isAtivo == value) return; isAtivo = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsAtivo))); } }

        /// <summary>
        /// PlacaSemFormatacao is computed from Placa, so its change is announced first, after the
        /// new value is stored.
        /// </summary>
        public string Placa { get => placa; set { if (string.Equals(placa, (value), System.StringComparison.Ordinal)) return; placa = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PlacaSemFormatacao))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(Placa))); } }

        public string Renavam { get => renavam; set { if (string.Equals(renavam, (value), System.StringComparison.Ordinal)) return; renavam = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Renavam))); } }

        public int Tara { get => tara; set { if (tara == value) return; tara = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tara))); } }

        public int? CapacidadeKg { get => capacidadeKg; set { if (Nullable.Equals(capacidadeKg, (value))) return; capacidadeKg = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CapacidadeKg))); } }

        public int? CapacidadeM3 { get => capacidadeM3; set { if (Nullable.Equals(capacidadeM3, (value))) return; capacidadeM3 = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CapacidadeM3))); } }

        /// <summary>
        /// IsCavaloMecanico reads this code, so its notification goes out before TipoDeRodado's
        /// own.
        /// </summary>
        public string TipoDeRodado { get => tipoDeRodado; set { if (string.Equals(tipoDeRodado, (value), System.StringComparison.Ordinal)) return; tipoDeRodado = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsCavaloMecanico))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(TipoDeRodado))); } }

        /// <summary>
        /// IsPossuiCarroceria reads this code, so it is announced ahead of TipoDeCarroceria.
        /// </summary>
        public string TipoDeCarroceria { get => tipoDeCarroceria; set { if (string.Equals(tipoDeCarroceria, (value), System.StringComparison.Ordinal)) return; tipoDeCarroceria = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsPossuiCarroceria))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(TipoDeCarroceria))); } }

        public string NomeDoProprietario { get => nomeDoProprietario; set { if (string.Equals(nomeDoProprietario, (value), System.StringComparison.Ordinal)) return; nomeDoProprietario = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoProprietario))); } }

        public string SiglaDaUF { get => siglaDaUF; set { if (string.Equals(siglaDaUF, (value), System.StringComparison.Ordinal)) return; siglaDaUF = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(SiglaDaUF))); } }

        /// <summary>
        /// Ordinal string equality with CavaloMecanico03.Codigo from TipoDeRodadoVO, imported by
        /// the static using.
        /// </summary>
        public bool IsCavaloMecanico => TipoDeRodado == CavaloMecanico03.Codigo;

        /// <summary>
        /// Inverse test: true for every value other than NaoAplicavel00.Codigo, so an unset
        /// TipoDeCarroceria yields true unless that code is itself null.
        /// </summary>
        public bool IsPossuiCarroceria => TipoDeCarroceria != NaoAplicavel00.Codigo;

        /// <summary>
        /// Removes every hyphen, for example "ABC-1234" becomes "ABC1234", and leaves other
        /// characters alone. A null Placa gives null through ?. rather than throwing.
        /// </summary>
        public string PlacaSemFormatacao => Placa?.Replace("-", "");

        /// <summary>
        /// The derived properties are not copied; destino computes them from the copied codes and
        /// Placa. The setters raise the dependent notifications only when values differ. Both
        /// arguments must be non-null, and TimeStamp is shared by reference.
        /// </summary>
        public static void Copia(VeiculoDTO origem, VeiculoDTO destino)
        {
            destino.CapacidadeKg = origem.CapacidadeKg;
            destino.CapacidadeM3 = origem.CapacidadeM3;
            destino.Id = origem.Id;
            destino.IdProprietario = origem.IdProprietario;
            destino.IdUnidadeDaFederacao = origem.IdUnidadeDaFederacao;
            destino.IsAtivo = origem.IsAtivo;
            destino.IsVeiculoDeTracao = origem.IsVeiculoDeTracao;
            destino.NomeDoProprietario = origem.NomeDoProprietario;
            destino.Placa = origem.Placa;
            destino.Renavam = origem.Renavam;
            destino.SiglaDaUF = origem.SiglaDaUF;
            destino.Tara = origem.Tara;
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeCarroceria = origem.TipoDeCarroceria;
            destino.TipoDeRodado = origem.TipoDeRodado;
        }

        /// <summary>
        /// Protected so subclasses can raise notifications too. With no handler attached, ?. skips
        /// the invoke, so the setters also work on instances that nothing listens to.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
