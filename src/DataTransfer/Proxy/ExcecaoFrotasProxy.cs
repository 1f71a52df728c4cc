/*
 * Carries one fleet exception record for transfer and binding, and raises PropertyChanged only
 * when a setter receives a value different from the stored one. Strings are compared ordinally and
 * nullable numbers with Nullable equality, so null to null raises nothing while null to 0 does.
 * The timestamp setter relabels every stored value as UTC without shifting its clock time. Copia
 * pushes each value through the target's setters, so the target announces what changed, and Clona
 * builds a fresh instance that way.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace DataTransfer.Proxy
{
    /// <summary>
    /// No Namespace is given, so the serializer derives the contract namespace from the CLR
    /// namespace. The short names DC021 and A to J must match what peers expect.
    /// </summary>
    [DataContract(Name = "DC021")]
    public class ExcecaoFrotasProxy : INotifyPropertyChanged
    {
        int id;
        [DataMember(Name = "A")]
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (this.id == value)
                {
                    return;
                }
                this.id = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.Id);
            }
        }

        int idLeitura;
        [DataMember(Name = "B")]
        public int IdLeitura
        {
            get
            {
                return this.idLeitura;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (this.idLeitura == value)
                {
                    return;
                }
                this.idLeitura = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.IdLeitura);
            }
        }

        DateTime dataEHora;
        [DataMember(Name = "C")]
        public DateTime DataEHora
        {
            get
            {
                return this.dataEHora;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                // DateTime equality compares ticks only and ignores Kind, so a value with the same
                // ticks but a different Kind returns here without being stored.
                if (DateTime.Equals(this.dataEHora, value))
                {
                    return;
                }
                // SpecifyKind changes only the label, not the time: a Local 10:00 is stored as
                // 10:00 UTC. The field's default value keeps Kind Unspecified until a value with
                // different ticks arrives.
                this.dataEHora = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.DataEHora);
            }
        }

        int numero;
        [DataMember(Name = "D")]
        public int Numero
        {
            get
            {
                return this.numero;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (this.numero == value)
                {
                    return;
                }
                this.numero = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.Numero);
            }
        }

        int idCliente;
        [DataMember(Name = "E")]
        public int IdCliente
        {
            get
            {
                return this.idCliente;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (this.idCliente == value)
                {
                    return;
                }
                this.idCliente = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.IdCliente);
            }
        }

        string objeto;
        [DataMember(Name = "F")]
        public string Objeto
        {
            get
            {
                return this.objeto;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (String.Equals(this.objeto, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.objeto = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.Objeto);
            }
        }

        int idObjeto;
        [DataMember(Name = "G")]
        public int IdObjeto
        {
            get
            {
                return this.idObjeto;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (this.idObjeto == value)
                {
                    return;
                }
                this.idObjeto = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.IdObjeto);
            }
        }

        Nullable<Int32> numeroDaOS;
        [DataMember(Name = "H")]
        public Nullable<Int32> NumeroDaOS
        {
            get
            {
                return this.numeroDaOS;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                // Nullable equality treats two nulls as equal, and treats null against any number,
                // including 0, as different.
                if (Nullable<Int32>.Equals(this.numeroDaOS, value))
                {
                    return;
                }
                this.numeroDaOS = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDaOS);
            }
        }

        Nullable<Int32> numeroDoOrcamento;
        [DataMember(Name = "I")]
        public Nullable<Int32> NumeroDoOrcamento
        {
            get
            {
                return this.numeroDoOrcamento;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (Nullable<Int32>.Equals(this.numeroDoOrcamento, value))
                {
                    return;
                }
                this.numeroDoOrcamento = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroDoOrcamento);
            }
        }

        string descricao;
        /// <summary>
        /// Here Descricao is a stored, serialized string, announced only under its own name.
        /// </summary>
        [DataMember(Name = "J")]
        public string Descricao
        {
            get
            {
                return this.descricao;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (String.Equals(this.descricao, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.descricao = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.Descricao);
            }
        }

        string nomeDoCliente;
        /// <summary>
        /// This is left out of the data contract, so it is null after deserialization until set,
        /// though Copia still copies it.
        /// </summary>
        [IgnoreDataMember]
        public string NomeDoCliente
        {
            get
            {
                return this.nomeDoCliente;
            }
            set
            {
                ExcecaoFrotasProxy excecaoFrotas = this;
                if (String.Equals(this.nomeDoCliente, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nomeDoCliente = value;
                excecaoFrotas.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDoCliente);
            }
        }

        /// <summary>
        /// Every assignment goes through a setter, so destino raises one PropertyChanged per
        /// differing value and DataEHora arrives marked UTC. Both arguments must be non-null, and
        /// event subscribers are not copied.
        /// </summary>
        public static void Copia(ExcecaoFrotasProxy origem, ExcecaoFrotasProxy destino)
        {
            destino.NomeDoCliente = origem.NomeDoCliente;
            destino.DataEHora = origem.DataEHora;
            destino.Descricao = origem.Descricao;
            destino.Id = origem.Id;
            destino.IdCliente = origem.IdCliente;
            destino.IdLeitura = origem.IdLeitura;
            destino.IdObjeto = origem.IdObjeto;
            destino.Numero = origem.Numero;
            destino.NumeroDaOS = origem.NumeroDaOS;
            destino.NumeroDoOrcamento = origem.NumeroDoOrcamento;
            destino.Objeto = origem.Objeto;
        }

        /// <summary>
        /// The new instance has no subscribers, so Copia fills it without raising anything to
        /// listeners. All fields are value types or strings, so the two instances share nothing
        /// afterwards.
        /// </summary>
        public ExcecaoFrotasProxy Clona()
        {
            var retorno = new ExcecaoFrotasProxy();
            Copia(this, retorno);
            return retorno;
        }

        /// <summary>
        /// Targets the event's backing field, so formatter-based serialization does not try to
        /// serialize subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy means the last subscriber detaching between the null check and the
            // call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
