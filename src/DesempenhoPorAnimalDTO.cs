/*
 * Holds a list of per-animal performance records and derives per-cost-center summaries from it on
 * every read, so the outer class stores nothing but the list. Replacing the list raises change
 * notifications for both derived properties and for the list itself. Each nested record carries
 * serialized raw figures (weights, dates, feed, cost components, sale value) under single-letter
 * contract names, plus a cost-center id that is not serialized. Its computed properties chain from
 * those raw figures: weight gain feeds daily gain and feed conversion, and the cost parts feed
 * total cost, margin and profit.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
namespace DataTransfer.DTO
{
    public class DesempenhoPorAnimalDTO : INotifyPropertyChanged
    {
        private List<Item> itens;
        /// <summary>
        /// The field: target puts NonSerialized on the event's hidden backing field, so subscribers
        /// are left out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public List<Item> Itens
        {
            get => itens;
            set
            {
                // List<T> does not override Equals, so this compares references: assigning the
                // same list instance again after editing its contents raises no notification.
                if (Equals(itens, value))
                    return;
                itens = value;
                // The two derived properties have no setters, so this is the only way bound views
                // learn they must re-read them.
                OnPropertyChanged(nameof(IdsCentrosDeCustos));
                OnPropertyChanged(nameof(NumerosDeAnimaisPorCentroDeCusto));
                OnPropertyChanged(nameof(Itens));
            }
        }
        public List<int> IdsCentrosDeCustos
        {
            get
            {
                // Null or empty input yields a fresh empty list, and every read builds a new list,
                // so callers cannot change the DTO through it; for cost centers 3, 5, 3 the result
                // is [3, 5].
                if (Itens != null && Itens.Any())
                    return Itens.Select(i => i.IdCentroDeCusto).Distinct().ToList();
                return new List<int>();
            }
        }
        /// <summary>
        /// Counts records per cost center, so centers 3, 5, 3 give {3: 2, 5: 1}; a null list gives
        /// an empty dictionary.
        /// </summary>
        public Dictionary<int, int> NumerosDeAnimaisPorCentroDeCusto => (Itens ?? new List<Item>())
            .GroupBy(item => item.IdCentroDeCusto)
            .Select(grupo => new { IdCentroDeCusto = grupo.Key, NumeroDeAnimais = grupo.Count() })
            .ToDictionary(c => c.IdCentroDeCusto, c => c.NumeroDeAnimais);
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// EmitDefaultValue = false leaves out members at their default (0, null,
        /// DateTime.MinValue), so a zero cost is absent from the payload and reads back as zero.
        /// </summary>
        [DataContract(Name = "DC188", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdAnimal { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string NomeDaEmpresa { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeDoLocal { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Codigo { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Codigo2 { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Codigo3 { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Categoria { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NomeDaRaca { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string Lote { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string Procedencia { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public DateTime DataDaEntrada { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal PesoDeEntrada { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public DateTime? DataDaSaida { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string TipoDeSaida { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal? PesoDeSaida { get; set; }
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public DateTime? DataDaUltimaPesagem { get; set; }
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal? UltimoPeso { get; set; }
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public decimal? PesoCarcaca { get; set; }
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal? RendimentoCarcaca { get; set; }
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public int ConsumoDeRacao { get; set; }
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public decimal ValorDeEntrada { get; set; }
            [DataMember(Name = "V", EmitDefaultValue = false)]
            public decimal ValorFrete { get; set; }
            [DataMember(Name = "W", EmitDefaultValue = false)]
            public decimal ValorComissao { get; set; }
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public decimal ValorVacinasEMedicamentos { get; set; }
            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public decimal ValorRacoes { get; set; }
            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public decimal CustoVariavel { get; set; }
            [DataMember(Name = "a", EmitDefaultValue = false)]
            public decimal CustoFixo { get; set; }
            [DataMember(Name = "b", EmitDefaultValue = false)]
            public decimal? ValorDeSaida { get; set; }
            /// <summary>
            /// Not serialized, so after deserialization it is 0 and both grouping properties put
            /// such records under center 0 until it is set again.
            /// </summary>
            [IgnoreDataMember]
            public int IdCentroDeCusto { get; set; }
            /// <summary>
            /// Last weight minus entry weight, e.g. 310 - 250 = 60; it is 0 when there is no last
            /// weighing and negative if the animal lost weight.
            /// </summary>
            public decimal GanhoDePesoTotal
            {
                get
                {
                    if (UltimoPeso.HasValue)
                        return UltimoPeso.Value - PesoDeEntrada;
                    return 0m;
                }
            }
            public int DiasTranscorridos
            {
                // Measures to today while no exit date exists, and the +1 makes a zero day
                // difference count as one day.
                get { return MyDate.DiferencaEmDias(DataDaEntrada, DataDaSaida ?? DateTime.Today) + 1; }
            }
            public decimal GanhoDePesoDiario
            {
                get
                {
                    // The guard avoids dividing by zero; 60 kg over 10 days gives 6.00, and
                    // decimal.Round uses banker's rounding, so 0.125 becomes 0.12.
                    if (DiasTranscorridos != 0)
                        return decimal.Round(GanhoDePesoTotal / DiasTranscorridos, 2);
                    return 0m;
                }
            }
            /// <summary>
            /// Weight gain divided by feed consumed, e.g. 60 / 240 = 0.25; zero consumption returns
            /// 0 instead of throwing DivideByZeroException.
            /// </summary>
            public decimal TaxaDeConversaoAlimentar
            {
                get
                {
                    if (ConsumoDeRacao != 0)
                        return decimal.Round(GanhoDePesoTotal / (decimal)ConsumoDeRacao, 2);
                    return 0m;
                }
            }
            public decimal OutrosCustosVariaveis
            {
                get
                {
                    // CustoVariavel is treated as a total whose itemized parts are these five
                    // values; the remainder is reported separately.
                    var custosVariaveis = ValorDeEntrada + ValorFrete + ValorComissao + ValorVacinasEMedicamentos + ValorRacoes;
                    // Clamped at zero: CustoVariavel 1000 with parts summing to 800 gives 200, but
                    // parts summing to 1100 give 0.
                    if (CustoVariavel >= custosVariaveis)
                        return CustoVariavel - custosVariaveis;
                    return 0;
                }
            }
            public decimal CustoTotal
            {
                // When CustoVariavel covers its parts this equals CustoVariavel + CustoFixo, e.g.
                // 1000 + 300 = 1300.
                get { return ValorDeEntrada + ValorFrete + ValorComissao + ValorVacinasEMedicamentos + ValorRacoes + OutrosCustosVariaveis + CustoFixo; }
            }
            public decimal MargemDeContribuicao{
                // Sale value (0 if unsold) minus variable costs only, with fixed cost excluded:
                // 1500 - 1000 = 500.
                get { return (ValorDeSaida ?? 0) - ValorDeEntrada - ValorFrete - ValorComissao - ValorVacinasEMedicamentos - ValorRacoes - OutrosCustosVariaveis; }
            }
            public decimal Lucro
            {
                // Sale minus total cost: 1500 - 1300 = 200; an unsold animal shows the whole cost
                // as a loss.
                get { return (ValorDeSaida ?? 0) - CustoTotal; }
            }
        }
    }
}
