/*
 * Describes a template with an id, a timestamp byte array, a type, a name and a text, serialized
 * under the short contract names in its attributes. Each setter stores only a differing value and
 * then raises PropertyChanged with the matching ks member. Valida gathers every failed check into
 * one exception. Clona builds a fresh instance and fills it through Copia, which assigns property
 * by property through the setters.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;
using Constants;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC028")]
    public class ModeloDeDocumentoDTO
        :
        INotifyPropertyChanged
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
                if (this.id == value) {
                    return;
                }
                this.id = value;
                this.OnPropertyChanged(ks.Id);
            }
        }
        byte[] timeStamp;
        [DataMember(Name = "B")]
        public byte[] TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                // Arrays compare by reference, so a new array holding the same bytes still counts
                // as a change and notifies.
                if (Equals(this.timeStamp, value)) {
                    return;
                }
                this.timeStamp = value;
                this.OnPropertyChanged(ks.TimeStamp);
            }
        }
        string tipoDeDocumento;
        [DataMember(Name = "C")]
        public string TipoDeDocumento
        {
            get
            {
                return this.tipoDeDocumento;
            }
            set
            {
                // Ordinal comparison is case-sensitive and handles null: going from null to null
                // is no change, while going from "a" to "A" is a change.
                if (string.Equals(this.tipoDeDocumento, value, StringComparison.Ordinal)) {
                    return;
                }
                this.tipoDeDocumento = value;
                this.OnPropertyChanged(ks.TipoDeDocumento);
            }
        }
        string nome;
        [DataMember(Name = "D")]
        public string Nome
        {
            get
            {
                return this.nome;
            }
            set
            {
                if (string.Equals(this.nome, value, StringComparison.Ordinal)) {
                    return;
                }
                this.nome = value;
                this.OnPropertyChanged(ks.Nome);
            }
        }
        string texto;
        [DataMember(Name = "E")]
        public string Texto
        {
            get
            {
                return this.texto;
            }
            set
            {
                if (string.Equals(this.texto, value, StringComparison.Ordinal)) {
                    return;
                }
                this.texto = value;
                this.OnPropertyChanged(ks.Texto);
            }
        }
        /// <summary>
        /// Runs all three checks before throwing, so one exception message lists every failure,
        /// each on its own line. Nothing is thrown when all the checks pass.
        /// </summary>
        public void Valida()
        {
            var sb = new StringBuilder();
            // The null test comes first, so the short-circuiting || keeps the membership check
            // from ever receiving null.
            if (TipoDeDocumento == null || !Constants.Constants.TiposDeDocumentos.Tipos.Contains(this.TipoDeDocumento))
                sb.AppendLine("Tipo de documento inválido!");
            // Trim makes a whitespace-only name fail just as an empty one does.
            if (this.Nome == null || this.Nome.Trim().Length == 0)
                sb.AppendLine("Nome inválido!");
            if (this.Texto == null || this.Texto.Trim().Length == 0)
                sb.AppendLine("Texto inválido!");

            if (sb.Length > 0)
                throw new Exception(sb.ToString());
        }
        public ModeloDeDocumentoDTO Clona()
        {
            var _clone = new ModeloDeDocumentoDTO();
            Copia(this, _clone);
            return _clone;
        }
        public static void Copia(
            ModeloDeDocumentoDTO origem,
            ModeloDeDocumentoDTO destino)
        {
            // Assigning through the setters makes destino raise PropertyChanged for each value
            // that differs. Only the TimeStamp array reference is assigned, so both objects share
            // one array.
            destino.Id = origem.Id;
            destino.Nome = origem.Nome;
            destino.Texto = origem.Texto;
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeDocumento = origem.TipoDeDocumento;
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reading the delegate into a local first means a handler removed on another thread
        /// between the null test and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
