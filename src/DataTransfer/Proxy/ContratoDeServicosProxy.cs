/*
 * Holds one service contract for transfer and binding, and raises PropertyChanged only when a
 * setter receives a value different from the stored one, with strings compared ordinally. Two
 * read-only properties are computed from stored ones, so the setters of their inputs also announce
 * them. The display code comes from NumeroContrato or Id, and the description joins that code with
 * NomeDoProjeto. Copy pushes every value through the target's setters, and Clone builds a fresh
 * instance that way.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Constants;

namespace DataTransfer.Proxy
{
    /// <summary>
    /// The contract and member names (DC058, A to F) and the empty namespace define the serialized
    /// shape, so renaming them breaks exchange with any peer that uses the current names.
    /// </summary>
    [DataContract(Name = "DC058", Namespace = "")]
    public class ContratoDeServicosProxy : INotifyPropertyChanged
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
                ContratoDeServicosProxy contratoDeServicos = this;
                if (this.id == value)
                {
                    return;
                }
                this.id = value;
                // Id feeds CodigoOuNumeroDoContrato when NumeroContrato is empty, and that code
                // feeds Descricao, so both computed properties are announced before Id itself.
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.CodigoOuNumeroDoContrato);
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.Descricao);
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.Id);
            }
        }

        int idCliente;
        [DataMember(Name = "B")]
        public int IdCliente
        {
            get
            {
                return this.idCliente;
            }
            set
            {
                ContratoDeServicosProxy contratoDeServicos = this;
                if (this.idCliente == value)
                {
                    return;
                }
                this.idCliente = value;
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.IdCliente);
            }
        }

        int idUnidadeDeNegocio;
        [DataMember(Name = "C")]
        public int IdUnidadeDeNegocio
        {
            get
            {
                return this.idUnidadeDeNegocio;
            }
            set
            {
                ContratoDeServicosProxy contratoDeServicos = this;
                if (this.idUnidadeDeNegocio == value)
                {
                    return;
                }
                this.idUnidadeDeNegocio = value;
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.IdUnidadeDeNegocio);
            }
        }

        string numeroContrato;
        [DataMember(Name = "D")]
        public string NumeroContrato
        {
            get
            {
                return this.numeroContrato;
            }
            set
            {
                ContratoDeServicosProxy contratoDeServicos = this;
                // The comparison is ordinal: null to null is no change, but "ab" to "AB" is one
                // and raises all three notifications.
                if (String.Equals(this.numeroContrato, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.numeroContrato = value;
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.CodigoOuNumeroDoContrato);
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.Descricao);
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.NumeroContrato);
            }
        }

        string nomeDoProjeto;
        /// <summary>
        /// With EmitDefaultValue false, a null project name is left out of the serialized output
        /// instead of being written as null.
        /// </summary>
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string NomeDoProjeto
        {
            get
            {
                return this.nomeDoProjeto;
            }
            set
            {
                ContratoDeServicosProxy contratoDeServicos = this;
                if (String.Equals(this.nomeDoProjeto, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nomeDoProjeto = value;
                // The project name affects Descricao only, not the contract code.
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.Descricao);
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDoProjeto);
            }
        }

        bool isChecked;
        [DataMember(Name = "F")]
        public bool IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                ContratoDeServicosProxy contratoDeServicos = this;
                if (this.isChecked == value)
                {
                    return;
                }
                this.isChecked = value;
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.IsChecked);
            }
        }

        string nomeDoCliente;
        /// <summary>
        /// This is not part of the data contract, so a deserialized instance has null here until
        /// something sets it, though Copy still carries it.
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
                ContratoDeServicosProxy contratoDeServicos = this;
                if (String.Equals(this.nomeDoCliente, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nomeDoCliente = value;
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDoCliente);
            }
        }

        string nomeDaUnidadeDeNegocio;
        [IgnoreDataMember]
        public string NomeDaUnidadeDeNegocio
        {
            get
            {
                return this.nomeDaUnidadeDeNegocio;
            }
            set
            {
                ContratoDeServicosProxy contratoDeServicos = this;
                if (String.Equals(this.nomeDaUnidadeDeNegocio, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nomeDaUnidadeDeNegocio = value;
                contratoDeServicos.OnPropertyChanged(PropertyChangedEventArgsCache.NomeDaUnidadeDeNegocio);
            }
        }

        /// <summary>
        /// Prefers the contract number and falls back to Id formatted with digit grouping. For
        /// example, NumeroContrato "CT-7" gives "CT-7", while an empty number with Id 12345 gives
        /// "12,345", with the group separator taken from the current culture.
        /// </summary>
        public string CodigoOuNumeroDoContrato
        {
            get
            {
                if (!String.IsNullOrEmpty(NumeroContrato))
                {
                    return NumeroContrato;
                }
                return Id.ToString("#,##0");
            }
        }

        public string Descricao
        {
            get
            {
                // String.Format renders a null project name as empty, which leaves a trailing
                // space that Trim removes: code "12,345" with no project gives "12,345", not
                // "12,345 ".
                return String.Format("{0} {1}", CodigoOuNumeroDoContrato, NomeDoProjeto).Trim();
            }
        }

        /// <summary>
        /// Assigns through the setters, so destino raises PropertyChanged for each value that
        /// differs, and Id and NumeroContrato each re-announce the computed properties. Neither
        /// argument may be null, and subscribers of origem are not carried over.
        /// </summary>
        public static void Copy(ContratoDeServicosProxy origem, ContratoDeServicosProxy destino)
        {
            destino.Id = origem.Id;
            destino.IdCliente = origem.IdCliente;
            destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
            destino.IsChecked = origem.IsChecked;
            destino.NomeDaUnidadeDeNegocio = origem.NomeDaUnidadeDeNegocio;
            destino.NomeDoCliente = origem.NomeDoCliente;
            destino.NomeDoProjeto = origem.NomeDoProjeto;
            destino.NumeroContrato = origem.NumeroContrato;

        }

        /// <summary>
        /// All fields are ints, bools or strings, so the clone shares no mutable state with this
        /// instance, and it starts with no subscribers.
        /// </summary>
        public ContratoDeServicosProxy Clone()
        {
            var retorno = new ContratoDeServicosProxy();
            Copy(this, retorno);
            return retorno;
        }

        /// <summary>
        /// The attribute targets the event's backing field, so formatter-based serialization skips
        /// the subscriber list.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null check means a concurrent unsubscribe
            // between check and call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
