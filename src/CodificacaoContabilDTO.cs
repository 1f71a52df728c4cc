/*
 * Holds one accounting-account coding record as a data contract whose members serialize under
 * one-letter names. The record has an account id, name, reduced code and classification, plus
 * optional cost-centre, business-unit and rural-property links. Each property setter stores a
 * value only when it differs from the current one, then calls the inherited OnPropertyChanged with
 * the matching ks entry, so listeners hear only real changes. Because each member sets
 * EmitDefaultValue to false, zeros and nulls are left out of the serialized form and read back as
 * defaults. Copia moves all nine values across through the setters, and Clona builds a fresh
 * instance and fills it with Copia.
 */
using System;

namespace DataTransfer.DTO
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Mapeado
    /// </summary>
    [DataContract(Name = "DC254")]
    public class CodificacaoContabilDTO : DTOBase
    {
        #region Atributos

        /// <summary>
        /// Backing fields for the nine properties; inside this class they are written only through
        /// those properties, so every change in Copia also goes through the compare-then-notify
        /// setters.
        /// </summary>
        private int _IdContaContabil;
        private string _NomeDaContaContabil;
        private int _CodigoReduzido;
        private string _Classificacao;
        /// <summary>
        /// Nullable ids let a record carry no cost centre, business unit or rural property; null
        /// and 0 are distinct values here, so going from null to 0 counts as a change.
        /// </summary>
        private Nullable<int> _IdCentroDeCusto;
        private string _NomeDoCentroDeCusto;
        private Nullable<int> _IdUnidadeDeNegocio;
        private string _NomeDaUnidadeDeNegocio;
        private Nullable<int> _IdImovelRural;

        #endregion Atributos

        #region Propriedades

        /// <summary>
        /// Código da Conta Contábil - Alias = "A" - ContaContabil.Codigo
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "A")]
        public int IdContaContabil
        {
            get { return _IdContaContabil; }
            set
            {
                // An id of 0 is the int default, so with EmitDefaultValue false a zero id is not
                // written when serialized and reads back as 0.
                if (_IdContaContabil != value)
                {
                    _IdContaContabil = value;
                    this.OnPropertyChanged(ks.IdContaContabil);
                }
            }
        }

        /// <summary>
        /// Nome da Conta Contábil - Alias = "B" - ContaContabil.Nome
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "B")]
        public string NomeDaContaContabil
        {
            get { return _NomeDaContaContabil; }
            set
            {
                // Ordinal comparison is case-sensitive and culture-free: changing "abc" to "ABC"
                // counts as a change and notifies, while assigning null over null does nothing.
                if (!String.Equals(_NomeDaContaContabil, value, StringComparison.Ordinal))
                {
                    _NomeDaContaContabil = value;
                    this.OnPropertyChanged(ks.NomeDaContaContabil);
                }
            }
        }

        /// <summary>
        /// Codigo reduzido - Alias = "C" - ContaContabil.CodigoReduzido
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "C")]
        public int CodigoReduzido
        {
            get { return _CodigoReduzido; }
            set
            {
                if (_CodigoReduzido != value)
                {
                    _CodigoReduzido = value;
                    this.OnPropertyChanged(ks.CodigoReduzido);
                }
            }
        }

        /// <summary>
        /// Conta Superiror - Alias = "D" - ContaContabil.ContaSuperior
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "D")]
        public string Classificacao
        {
            get { return _Classificacao; }
            set
            {
                if (!String.Equals(_Classificacao, value, StringComparison.Ordinal))
                {
                    _Classificacao = value;
                    this.OnPropertyChanged(ks.Classificacao);
                }
            }
        }

        /// <summary>
        /// Código do Centro de Custo - Alias = "E" - CentroDeCusto.Codigo
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "E")]
        public Nullable<int> IdCentroDeCusto
        {
            get { return _IdCentroDeCusto; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus 0 as different, so
                // clearing the id from 5 to null notifies once, and a second null assignment is
                // silent.
                if (!Nullable.Equals(_IdCentroDeCusto, value))
                {
                    _IdCentroDeCusto = value;
                    this.OnPropertyChanged(ks.IdCentroDeCusto);
                }
            }
        }

        /// <summary>
        /// Nome do Centro de Custo - Alias = "F" - CentroDeCusto.Nome
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "F")]
        public string NomeDoCentroDeCusto
        {
            get { return _NomeDoCentroDeCusto; }
            set
            {
                if (!String.Equals(_NomeDoCentroDeCusto, value, StringComparison.Ordinal))
                {
                    _NomeDoCentroDeCusto = value;
                    this.OnPropertyChanged(ks.NomeDoCentroDeCusto);
                }
            }
        }

        /// <summary>
        /// Código da Unidade de Negócio - Alias = "G" - UnidadeDeNegocio.Codigo
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "G")]
        public Nullable<int> IdUnidadeDeNegocio
        {
            get { return _IdUnidadeDeNegocio; }
            set
            {
                if (!Nullable.Equals(_IdUnidadeDeNegocio, value))
                {
                    _IdUnidadeDeNegocio = value;
                    this.OnPropertyChanged(ks.IdUnidadeDeNegocio);
                }
            }
        }

        /// <summary>
        /// Nome da Unidade de Negócio - Alias = "H" - UnidadeDeNegocio.Nome
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "H")]
        public string NomeDaUnidadeDeNegocio
        {
            get { return _NomeDaUnidadeDeNegocio; }
            set
            {
                if (!String.Equals(_NomeDaUnidadeDeNegocio, value, StringComparison.Ordinal))
                {
                    _NomeDaUnidadeDeNegocio = value;
                    this.OnPropertyChanged(ks.NomeDaUnidadeDeNegocio);
                }
            }
        }

        /// <summary>
        /// Código do Imóvel Rural - Alias = "I" - ImovelRural.Codigo
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "I")]
        public Nullable<int> IdImovelRural
        {
            get { return _IdImovelRural; }
            set
            {
                if (!Nullable.Equals(_IdImovelRural, value))
                {
                    _IdImovelRural = value;
                    this.OnPropertyChanged(ks.IdImovelRural);
                }
            }
        }

        #endregion Propriedades

        #region Copia/Clonagem

        /// <summary>
        /// Copia o conteúdo de origem para o objeto destino.
        /// </summary>
        /// <param name="origem"></param>
        /// <param name="destino"></param>
        public static void Copia(CodificacaoContabilDTO origem, CodificacaoContabilDTO destino)
        {
            // Each assignment runs through destino's setters, so destino raises one notification
            // per value that actually differs, in this order, and none for values already equal; a
            // null origem or destino throws NullReferenceException here before anything is copied.
            destino.Classificacao = origem.Classificacao;

            destino.CodigoReduzido = origem.CodigoReduzido;

            destino.IdContaContabil = origem.IdContaContabil;

            destino.IdCentroDeCusto = origem.IdCentroDeCusto;

            destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;

            destino.IdImovelRural = origem.IdImovelRural;

            destino.NomeDaContaContabil = origem.NomeDaContaContabil;

            destino.NomeDaUnidadeDeNegocio = origem.NomeDaUnidadeDeNegocio;

            destino.NomeDoCentroDeCusto = origem.NomeDoCentroDeCusto;
        }

        /// <summary>
        /// Cria uma nova instância do objeto e copia o conteúdo deste objeto para o novo.
        /// </summary>
        /// <returns></returns>
        public CodificacaoContabilDTO Clona()
        {
            // The new instance starts from default values before Copia fills it; since all nine
            // values are ints, nullable ints or immutable strings, later changes to either object
            // do not show in the other.
            var ret = new CodificacaoContabilDTO();
            CodificacaoContabilDTO.Copia(this, ret);
            return ret;
        }

        #endregion Copia/Clonagem        

    }
}
