/*
 * Describes a cost centre with unit, company, farm, stock item, measure unit and several other
 * optional ids, serialized with short data-contract names that omit default values. Setters store
 * a new value and notify listeners, and they also notify the computed CodigoENome, IsProdutivo and
 * IsNaoProdutivo when one of their inputs changes. The class also serves as its own equality
 * comparer, treating two instances as equal when their Id matches.
 */
namespace DataTransfer.DTO
{
    using Constants;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// EmitDefaultValue = false leaves out members holding 0, null or false, so an inactive centre
    /// is written without E. On reading, an absent member leaves the field at that same default.
    /// </summary>
    [DataContract(Name = "DC164", Namespace = "")]
    public class CentroDeCustoDTO : IEqualityComparer<CentroDeCustoDTO>, System.ComponentModel.INotifyPropertyChanged
    {
        private int id;
        /// <summary>
        /// CodigoENome is raised as well because it is built from Id; both fire only when the id
        /// actually changes.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id { get { return id; } set { if (id == value) { return; } id = value; OnPropertyChanged(NomesDasPropriedades.CodigoENome); OnPropertyChanged(NomesDasPropriedades.Id); } }
        private int? idUnidade;
        /// <summary>
        /// Lifted == treats two nulls as equal, so setting null over null returns early without
        /// notifying.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public int? IdUnidade { get { return idUnidade; } set { if (idUnidade == value) { return; } idUnidade = value; OnPropertyChanged(NomesDasPropriedades.IdUnidade); } }
        private string nome;
        /// <summary>
        /// Also raises CodigoENome, so a display bound to the code-and-name text refreshes when the
        /// name changes.
        /// </summary>
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public string Nome { get { return nome; } set { if (string.Equals(nome, value, StringComparison.Ordinal)) { return; } nome = value; OnPropertyChanged(NomesDasPropriedades.CodigoENome); OnPropertyChanged(NomesDasPropriedades.Nome); } }
        private string nomeDaUnidade;
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string NomeDaUnidade { get { return nomeDaUnidade; } set { if (string.Equals(nomeDaUnidade, value, StringComparison.Ordinal)) { return; } nomeDaUnidade = value; OnPropertyChanged(NomesDasPropriedades.NomeDaUnidade); } }
        private bool ativo;
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public bool Ativo { get { return ativo; } set { if (ativo == value) { return; } ativo = value; OnPropertyChanged(NomesDasPropriedades.Ativo); } }
        private string origem;
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public string Origem { get { return origem; } set { if (string.Equals(origem, value, StringComparison.Ordinal)) { return; } origem = value; OnPropertyChanged(NomesDasPropriedades.Origem); } }
        private int? idOrigem;
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public int? IdOrigem { get { return idOrigem; } set { if (idOrigem == value) { return; } idOrigem = value; OnPropertyChanged(NomesDasPropriedades.IdOrigem); } }
        private string tipo;
        /// <summary>
        /// Raises the two flags derived from Tipo first, then Tipo itself.
        /// </summary>
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string Tipo { get { return tipo; } set { if (string.Equals(tipo, value, StringComparison.Ordinal)) { return; } tipo = value; OnPropertyChanged(NomesDasPropriedades.IsProdutivo); OnPropertyChanged(NomesDasPropriedades.IsNaoProdutivo); OnPropertyChanged(NomesDasPropriedades.Tipo); } }
        private int? idEmpresa;
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public int? IdEmpresa { get { return idEmpresa; } set { if (idEmpresa == value) { return; } idEmpresa = value; OnPropertyChanged(NomesDasPropriedades.IdEmpresa); } }
        private string nomeDaEmpresa;
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public string NomeDaEmpresa { get { return nomeDaEmpresa; } set { if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal)) { return; } nomeDaEmpresa = value; OnPropertyChanged(NomesDasPropriedades.NomeDaEmpresa); } }
        private int? idFazenda;
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public int? IdFazenda { get { return idFazenda; } set { if (idFazenda == value) { return; } idFazenda = value; OnPropertyChanged(NomesDasPropriedades.IdFazenda); } }
        private string nomeDaFazenda;
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public string NomeDaFazenda { get { return nomeDaFazenda; } set { if (string.Equals(nomeDaFazenda, value, StringComparison.Ordinal)) { return; } nomeDaFazenda = value; OnPropertyChanged(NomesDasPropriedades.NomeDaFazenda); } }
        private int? idItemDeEstoque;
        [DataMember(Name = "M", EmitDefaultValue = false)]
        public int? IdItemDeEstoque { get { return idItemDeEstoque; } set { if (idItemDeEstoque == value) { return; } idItemDeEstoque = value; OnPropertyChanged(NomesDasPropriedades.IdItemDeEstoque); } }
        private int? idUnidadeDeMedida;
        [DataMember(Name = "N", EmitDefaultValue = false)]
        public int? IdUnidadeDeMedida { get { return idUnidadeDeMedida; } set { if (idUnidadeDeMedida == value) { return; } idUnidadeDeMedida = value; OnPropertyChanged(NomesDasPropriedades.IdUnidadeDeMedida); } }
        private string abreviaturaDaUnidadeDeMedida;
        [DataMember(Name = "O", EmitDefaultValue = false)]
        public string AbreviaturaDaUnidadeDeMedida { get { return abreviaturaDaUnidadeDeMedida; } set { if (string.Equals(abreviaturaDaUnidadeDeMedida, value, StringComparison.Ordinal)) { return; } abreviaturaDaUnidadeDeMedida = value; OnPropertyChanged(NomesDasPropriedades.AbreviaturaDaUnidadeDeMedida); } }
        private string periodo;
        [DataMember(Name = "P", EmitDefaultValue = false)]
        public string Periodo { get { return periodo; } set { if (string.Equals(periodo, value, StringComparison.Ordinal)) { return; } periodo = value; OnPropertyChanged(NomesDasPropriedades.Periodo); } }
        private decimal? capacidade;
        /// <summary>
        /// Decimal equality ignores scale, so assigning 1.00 over a stored 1.0 returns early and
        /// keeps 1.0.
        /// </summary>
        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public decimal? Capacidade { get { return capacidade; } set { if (capacidade == value) { return; } capacidade = value; OnPropertyChanged(NomesDasPropriedades.Capacidade); } }
        private decimal? quantidadeProduzida;
        [DataMember(Name = "R", EmitDefaultValue = false)]
        public decimal? QuantidadeProduzida { get { return quantidadeProduzida; } set { if (quantidadeProduzida == value) { return; } quantidadeProduzida = value; OnPropertyChanged(NomesDasPropriedades.QuantidadeProduzida); } }
        private int? idLavoura;
        [DataMember(Name = "S", EmitDefaultValue = false)]
        public int? IdLavoura { get { return idLavoura; } set { if (idLavoura == value) { return; } idLavoura = value; OnPropertyChanged(NomesDasPropriedades.IdLavoura); } }
	    private int? idCultura;
        [DataMember(Name = "T", EmitDefaultValue = false)]
        public int? IdCultura { get { return idCultura; } set { if (idCultura == value) { return; } idCultura = value; OnPropertyChanged(NomesDasPropriedades.IdCultura); } }
	    private int? idAnoAgricola;
        [DataMember(Name = "U", EmitDefaultValue = false)]
        public int? IdAnoAgricola { get { return idAnoAgricola; } set { if (idAnoAgricola == value) { return; } idAnoAgricola = value; OnPropertyChanged(NomesDasPropriedades.IdAnoAgricola); } }

        /// <summary>
        /// Not a data member, so it is rebuilt from Id and Nome on each read. Id 12 and Nome "Sede"
        /// give "12 - Sede"; a null Nome gives "12 - ".
        /// </summary>
        public string CodigoENome { get { return string.Format("{0} - {1}", Id, Nome); } }
        /// <summary>
        /// Exact, case-sensitive match: a Tipo of "produtivo" or null makes both IsProdutivo and
        /// IsNaoProdutivo false.
        /// </summary>
        public bool IsProdutivo { get { return Tipo == "Produtivo"; } }
        public bool IsNaoProdutivo { get { return Tipo == "Não Produtivo"; } }

        /// <summary>
        /// Compares only Id, so two unsaved centres both at Id 0 are equal, and a null argument
        /// throws NullReferenceException. Any instance can be passed as the comparer, for example
        /// to Distinct or a HashSet.
        /// </summary>
        public bool Equals(CentroDeCustoDTO centroDeCusto1, CentroDeCustoDTO centroDeCusto2)
        {
            return centroDeCusto1.Id == centroDeCusto2.Id;
        }

        /// <summary>
        /// Returns the Id itself, which is consistent with Equals comparing only Id.
        /// </summary>
        public int GetHashCode(CentroDeCustoDTO centroDeCusto)
        {
            return centroDeCusto.Id;
        }

        /// <summary>
        /// Keeps subscribers out of field-based serialization such as BinaryFormatter.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local first means a handler removed between the null check and the call
            // cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
