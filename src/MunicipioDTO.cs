namespace DataTransfer.DTO
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "", Name = "DC004")]
    public class MunicipioDTO : System.ComponentModel.INotifyPropertyChanged
    {
        private int id;

        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id
        {
            get { return this.id; }
            set
            {
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.OnPropertyChanged(ks.Id);
            }
        }

        private byte[] timeStamp;

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get { return this.timeStamp; }
            set
            {
                if (object.Equals(this.timeStamp, value))
                {
                    return;
                }

                this.timeStamp = value;
                this.OnPropertyChanged(ks.TimeStamp);
            }
        }

        private string nome;

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string Nome
        {
            get { return this.nome; }
            set
            {
                if (string.Equals(this.nome, value))
                {
                    return;
                }

                this.nome = value;
                this.OnPropertyChanged(ks.NomeESiglaDoEstado);
                this.OnPropertyChanged(ks.Nome);
            }
        }

        private string codigoIBGE;

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string CodigoIBGE
        {
            get { return this.codigoIBGE; }
            set
            {
                if (string.Equals(this.codigoIBGE, value))
                {
                    return;
                }

                this.codigoIBGE = value;
                this.OnPropertyChanged(ks.CodigoIBGE);
            }
        }

        private string codigoTom;

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string CodigoTom
        {
            get { return this.codigoTom; }
            set
            {
                if (string.Equals(this.codigoTom, value))
                {
                    return;
                }

                this.codigoTom = value;
                this.OnPropertyChanged(ks.CodigoTom);
            }
        }

        private int idEstado;

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int IdEstado
        {
            get { return this.idEstado; }
            set
            {
                if (this.idEstado == value)
                {
                    return;
                }

                this.idEstado = value;
                this.OnPropertyChanged(ks.IdEstado);
            }
        }

        private string nomeDoEstado;

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public string NomeDoEstado
        {
            get { return this.nomeDoEstado; }
            set
            {
                if (string.Equals(this.nomeDoEstado, value))
                {
                    return;
                }

                this.nomeDoEstado = value;
                this.OnPropertyChanged(ks.NomeDoEstado);
            }
        }

        private string siglaDoEstado;

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string SiglaDoEstado
        {
            get { return this.siglaDoEstado; }
            set
            {
                if (string.Equals(this.siglaDoEstado, value))
                {
                    return;
                }

                this.siglaDoEstado = value;
                this.OnPropertyChanged(ks.NomeESiglaDoEstado);
                this.OnPropertyChanged(ks.SiglaDoEstado);
            }
        }

        private byte[] logoNFSe;

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public byte[] LogoNFSe
        {
            get { return this.logoNFSe; }
            set
            {
                if (object.Equals(this.logoNFSe, value))
                {
                    return;
                }

                this.logoNFSe = value;
                this.OnPropertyChanged(ks.LogoNFSe);
            }
        }

        private string descricaoNFSe;

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public string DescricaoNFSe
        {
            get { return this.descricaoNFSe; }
            set
            {
                if (string.Equals(this.descricaoNFSe, value))
                {
                    return;
                }

                this.descricaoNFSe = value;
                this.OnPropertyChanged(ks.DescricaoNFSe);
            }
        }

        /// <summary>
        /// Nome do Municipio e sigla do Estado
        /// </summary>
        public string NomeESiglaDoEstado => string.IsNullOrEmpty(this.Nome) ? string.Empty : this.Nome + " - " + this.SiglaDoEstado;

        /// <summary>
        /// Copia os valores dessa instância para outra
        /// </summary>
        /// <param name="origem">
        /// Estado de origem
        /// </param>
        /// <param name="destino">
        /// Estado de destino
        /// </param>
        public static void Copia(MunicipioDTO origem, MunicipioDTO destino)
        {
            destino.CodigoIBGE = origem.CodigoIBGE;
            destino.CodigoTom = origem.CodigoTom;
            destino.Id = origem.Id;
            destino.IdEstado = origem.IdEstado;
            destino.Nome = origem.Nome;
            destino.NomeDoEstado = origem.NomeDoEstado;
            destino.SiglaDoEstado = origem.SiglaDoEstado;
            destino.TimeStamp = origem.TimeStamp;
            destino.LogoNFSe = origem.LogoNFSe;
            destino.DescricaoNFSe = origem.DescricaoNFSe;
        }

        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                while(!object.ReferenceEquals(handler, handler2));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler2;
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChanged, handler3, handler2);
                }
                while(!object.ReferenceEquals(handler, handler2));
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
