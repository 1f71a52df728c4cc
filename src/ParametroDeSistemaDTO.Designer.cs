using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infra;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ParametroDeSistemaDTO : INotifyPropertyChanged

    {
        #region Atributos

        private int _Id;
        
        private byte[] _TimeStamp;
        
        private string _Nome;
        
        private string _Valor;
        
        private string _Descricao;
        
        private bool _Protegido;
        
        #endregion Atributos

        #region Propriedades

        
        /// <summary>
        /// Chave Primária Identity (Auto Increment)
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    this.OnPropertyChanged(ks.Id);
                }
            }
        }
    
     /// <summary>
        /// TimeStamp
        /// </summary>
        public byte[] TimeStamp
        {
            get { return _TimeStamp; }
            set
            {
                if (!Object.Equals(_TimeStamp, value))
                {
                    _TimeStamp = value;
                    this.OnPropertyChanged(ks.TimeStamp);
                }
            }
        }
    
     /// <summary>
        /// Nome do parâmetro
        /// </summary>
        public string Nome
        {
            get { return _Nome; }
            set
            {
                if (!string.Equals(_Nome, value, StringComparison.Ordinal))
                {
                    _Nome = value;
                    this.OnPropertyChanged(ks.Nome);
                }
            }
        }
    
     /// <summary>
        /// Valor do Parâmetro. 
        /// Use sempre o "Value" para leitura/escrita e não o "ValueAs..."
        /// </summary>
        public string Valor
        {
            get { return _Valor; }
            set
            {
                if (!string.Equals(_Valor, value, StringComparison.Ordinal))
                {
                    _Valor = value;
                    this.OnPropertyChanged(ks.ValorAsInt);
                    this.OnPropertyChanged(ks.ValorAsNulableInt);
                    this.OnPropertyChanged(ks.ValorAsDecimal);
                    this.OnPropertyChanged(ks.ValorAsDateTime);
                    this.OnPropertyChanged(ks.ValorAsNullableDateTime);
                    this.OnPropertyChanged(ks.ValorAsBool);
                    this.OnPropertyChanged(ks.ValorAsIntList);
                    this.OnPropertyChanged(ks.Valor);
                }
            }
        }
    
     /// <summary>
        /// Descrição do parâmetro
        /// </summary>
        public string Descricao
        {
            get { return _Descricao; }
            set
            {
                if (!string.Equals(_Descricao, value, StringComparison.Ordinal))
                {
                    _Descricao = value;
                    this.OnPropertyChanged(ks.Descricao);
                }
            }
        }
    
     /// <summary>
        /// Indica se o parametro contém uma información sensível do sistema
        /// </summary>
        public bool Protegido
        {
            get { return _Protegido; }
            set
            {
                if (_Protegido != value)
                {
                    _Protegido = value;
                    this.OnPropertyChanged(ks.Protegido);
                }
            }
        }
    
        /// <summary>
        /// Integer
        /// </summary>
        public int ValorAsInt
        {
            get { return Valor.ToInt(); }
        }

        /// <summary>
        /// Inteiro nullable
        /// </summary>
        public Nullable<int> ValorAsNulableInt
        {
            get { return Valor.ToNulableInt(); }
        }

        /// <summary>
        /// Decimal
        /// </summary>
        public decimal ValorAsDecimal
        {
            get { return Valor.ToDecimal(); }
        }

        /// <summary>
        /// DateTime
        /// </summary>
        public DateTime ValorAsDateTime
        {
            get { return Valor.ToDateTime(); }
        }

        /// <summary>
        /// DateTime nullable
        /// </summary>
        public DateTime? ValorAsNullableDateTime
        {
            get { return Infra.TypeExtension.MyDate.FromString(Valor); }
        }

        /// <summary>
        /// Booleano
        /// </summary>
        public bool ValorAsBool
        {
            get
            {
                if (Valor == null)
                {
                    return false;
                }

                string v = Valor.Trim().ToUpper();

                if (v.Length == 0)
                {
                    return false;
                }

                if (v == "0") return false;
                if (v == "1") return true;

                if (v == "NÃO" || v == "NAO" || v == "N") return false;
                if (v == "SIM" || v == "S") return true;

                //Padrão = False
                return false;
            }
        }

        /// <summary>
        /// Lista de inteiros
        /// </summary>
        [IgnoreDataMember]
        public List<int> ValorAsIntList
        {
            get { return Infra.TypeExtension.StringExtension.ToIntList(Valor); }
        }


        #endregion Propriedades

        #region Copia/Clonagem

        /// <summary>
        /// Copia o conteúdo de parametro1 para parametro2
        /// </summary>
        /// <param name="parametro1"></param>
        /// <param name="parametro2"></param>
        public static void Copia(ParametroDeSistemaDTO parametro1, ParametroDeSistemaDTO parametro2)
        {
            parametro2.Descricao = parametro1.Descricao;

            parametro2.Id = parametro1.Id;

            parametro2.Nome = parametro1.Nome;

            parametro2.Protegido = parametro1.Protegido;

            parametro2.TimeStamp = parametro1.TimeStamp;

            parametro2.Valor = parametro1.Valor;
        }

        /// <summary>
        /// Cria uma cópia de ParametroDeSistemaDTO
        /// </summary>
        /// <returns></returns>
        public ParametroDeSistemaDTO Clona()
        {
            var ret = new ParametroDeSistemaDTO();
            ParametroDeSistemaDTO.Copia(this, ret);
            return ret;
        }

        #endregion Copia/Clonagem        

        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion INotifyPropertyChanged

    }
}
