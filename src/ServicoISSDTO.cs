/*
 * Carries one service record for data contract serialization and for binding. Its stored fields
 * are an id, a timestamp, the code text, a description and three further codes, each serialized
 * under a one-letter member name with default values left out. CodigoPrincipal and Subcodigo parse
 * the code text on every read, CodigoFormatado pads both to two digits, and Descricao80 joins that
 * result with a shortened description; these derived values are not serialized. Because they are
 * recomputed from Codigo and Descricao, those two setters also raise PropertyChanged for the
 * derived names. Copia and Clona copy the stored members through the setters.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    [DataContract(Namespace="")]
    public class ServicoISSDTO : INotifyPropertyChanged
    {
        #region [PrivateFields]
        private System.Int32 id;
        private Byte[] timeStamp;
        private String codigo;
        private String descricao;
        private String codigoCnae;
        private String codigoMunicipal;
        private String codigoNacional;
        #endregion [PrivateFields]

        #region [Properties]
        /// <summary>
        /// EmitDefaultValue false leaves Id out of the output when it is 0, and a receiver reads
        /// the missing member back as 0.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public System.Int32 Id
		{
			get { return this.id; }
			set
			{
				if((this.id != value))
				{
                    this.id = value;
                    this.onPropertyChanged(ks.Id);
				}
			}
        }        
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public Byte[] TimeStamp
		{
			get { return this.timeStamp; }
			set
			{
				if((this.timeStamp != value))
				{
                    this.timeStamp = value;
                    this.onPropertyChanged(ks.TimeStamp);
				}
			}
        }        
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public String Codigo
        {
            get { return this.codigo; }
            set
            {
                // The derived names are raised before Codigo itself, so all four dependents
                // refresh on a single change of the code text.
                if (!String.Equals(this.codigo, value, StringComparison.Ordinal))
                {
                    this.codigo = value;
                    this.onPropertyChanged(ks.CodigoPrincipal);
                    this.onPropertyChanged(ks.CodigoFormatado);
                    this.onPropertyChanged(ks.Descricao80);
                    this.onPropertyChanged(ks.Subcodigo);
                    this.onPropertyChanged(ks.Codigo);
                }
            }
        }        
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public String Descricao
		{
			get { return this.descricao; }
			set
			{
                if (!String.Equals(this.descricao, value, StringComparison.Ordinal))
				{
                    this.descricao = value;
                    this.onPropertyChanged(ks.Descricao80);
                    this.onPropertyChanged(ks.Descricao);
				}
			}
        }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public String CodigoCnae
		{
			get { return this.codigoCnae; }
			set
			{
                if (!String.Equals(this.codigoCnae, value, StringComparison.Ordinal))
				{
                    this.codigoCnae = value;
                    this.onPropertyChanged(ks.CodigoCnae);
				}
			}
		}
        [DataMember(Name = "F", EmitDefaultValue = false)]
		public String CodigoMunicipal
		{
			get { return this.codigoMunicipal; }
			set
			{
                if (!String.Equals(this.codigoMunicipal, value, StringComparison.Ordinal))
				{
                    this.codigoMunicipal = value;
                    this.onPropertyChanged(ks.CodigoMunicipal);
				}
			}
		}
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public String CodigoNacional
		{
			get { return this.codigoNacional; }
			set
			{
                if (!String.Equals(this.codigoNacional, value, StringComparison.Ordinal))
				{
                    this.codigoNacional = value;
                    this.onPropertyChanged(ks.CodigoNacional);
				}
			}
        }
        
        public String Descricao80
		{
			get
			{
                // A null Descricao counts as empty. A description of exactly 80 characters is kept
                // whole, and a longer one is cut and followed by "...".
                var texto = this.Descricao ?? String.Empty;
                var descricao = texto.Length <= 80 ? texto : texto.Truncate(80) + "...";
                // For Codigo "7.3" and Descricao "Limpeza" this gives "07.03 - Limpeza".
                return this.CodigoFormatado + " - " + descricao;
			}
         }

        public String CodigoFormatado
        {
            get
            {
                var principal = this.CodigoPrincipal;
                var sub = this.Subcodigo;

                // A subcode of 0 drops the dotted part: "7" gives "07", "7.3" gives "07.03" and
                // "7.0" gives "07"; values of three or more digits are printed in full.
                return sub == 0 ? string.Format("{0:00}", principal) : string.Format("{0:00}.{1:00}", principal, sub);
            }
        }

        public Int32 CodigoPrincipal
        {
            get
            {
                // A null or empty code gives 0; otherwise the text up to the first dot must parse
                // as an integer or Convert.ToInt32 throws FormatException, so "12.34" gives 12.
                if (string.IsNullOrEmpty(this.Codigo)) return 0;

                if (!this.Codigo.Contains(".")) return Convert.ToInt32(this.Codigo);

                var position = this.Codigo.IndexOf('.');
                return Convert.ToInt32(this.Codigo.Substring(0, position));                
            }
        }

        public Int32 Subcodigo
        {
            get
            {
                if (string.IsNullOrEmpty(this.Codigo)) return 0;
                // A code without a dot has no subcode; a code ending in a dot leaves an empty
                // string to parse, which Convert.ToInt32 rejects with FormatException.
                if (!this.Codigo.Contains(".")) return 0;

                var position = this.Codigo.IndexOf('.') + 1;
                // At most two characters are read after the dot, so "1.05" gives 5 and "1.5"
                // gives 5.
                return Convert.ToInt32(this.Codigo.Substring(position, Math.Min(2, this.Codigo.Length - position)));
            }
        }

        #endregion [Properties]

        #region [Copies and Clones]
        /// <summary>
        /// Copia Membro a Membro os dados de um DTO para outro DTO
        /// </summary>
        /// <param name="origem">"Copiar de"</param>
        /// <param name="destino">"Copiar para"</param>
        public static void Copia(ServicoISSDTO origem, ServicoISSDTO destino)
        {
            // Each assignment goes through the destination's setter, so destino raises
            // PropertyChanged for every member that differs, and the TimeStamp array ends up
            // shared by both objects rather than duplicated. A null origem or destino throws
            // NullReferenceException.
            destino.Codigo = origem.Codigo;
            destino.CodigoCnae = origem.CodigoCnae;
            destino.CodigoMunicipal = origem.CodigoMunicipal;
            destino.CodigoNacional = origem.CodigoNacional;
            destino.Descricao = origem.Descricao;
            destino.Id = origem.Id;
            destino.TimeStamp = origem.TimeStamp;
        }

        /// <summary>
        /// Retorna uma cópia do objeto atual
        /// </summary>		
        public ServicoISSDTO Clona()
        {
            // A new object has no subscribers, so filling it raises no events; it shares the
            // TimeStamp array with this object.
            ServicoISSDTO destino = new ServicoISSDTO();
            Copia(this, destino);
            return destino;
        }
        #endregion [Copies and Clones]

        #region [Constructors]
        public ServicoISSDTO()
        {

        }
        #endregion [Constructors]       

        #region [Interfaces]
        #region [INotifyPropertyChanged]
        /// <summary>
        /// Keeps subscribers out of field-based serialization; the data contract serializer writes
        /// only the DataMember properties.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        [DebuggerNonUserCode]
        protected void onPropertyChanged(PropertyChangedEventArgs eventArgs) { if (PropertyChanged != null) PropertyChanged(this, eventArgs); }			   

        #endregion [INotifyPropertyChanged]
        #endregion [Interfaces]
    }
}
