/*
 * Holds a list of corn sample analyses, each a row of weights and percentages, plus company and
 * supplier names split out into lookup tables keyed by id. Normaliza builds the Empresas and
 * Fornecedores dictionaries from the names on each item. Denormaliza copies the names back from
 * those dictionaries onto the items. The items' name properties are marked IgnoreDataMember, so
 * Normaliza must run before serializing and Denormaliza after deserializing if the names are
 * needed.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;



namespace DataTransfer.DTO
{
  [AddINotifyPropertyChangedInterface]
  public class AnalisesDeMilhoDTO : DTOBase
  {
    private List<Item> itens;
    /// <summary>
    /// Keyed by Empresa.Id and rebuilt whole by normalizaEmpresas. Denormaliza needs it to hold
    /// every IdEmpresa found in Itens.
    /// </summary>
    private Dictionary<int, Empresa> empresas;
    private Dictionary<int, Fornecedor> fornecedores;

    public List<Item> Itens { get => itens; set => itens = value; }

    public Dictionary<int, Empresa> Empresas { get => empresas; set => empresas = value; }

    public Dictionary<int, Fornecedor> Fornecedores
    {
      get => fornecedores; set => fornecedores = value;
    }

    /// <summary>
    /// The short DataMember names keep the payload small. With EmitDefaultValue false, zero
    /// decimals, zero ints and null strings or nullables are left out, and deserialize back to
    /// those same defaults.
    /// </summary>
    [DataContract(Name = "DC236", Namespace = "")]
    [AddINotifyPropertyChangedInterface]
    public class Item
    {

      DateTime dataEHora;

      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public int IdEmpresa { get; set; }

      [DataMember(Name = "C", EmitDefaultValue = false)]
      public string NumeroDaAmostra { get; set; }

      [DataMember(Name = "D", EmitDefaultValue = false)]
      public DateTime DataEHora { get => dataEHora; set => dataEHora = DateTime.SpecifyKind(value, DateTimeKind.Utc); }

      [DataMember(Name = "E", EmitDefaultValue = false)]
      public int? IdFornecedor { get; set; }

      [DataMember(Name = "F", EmitDefaultValue = false)]
      public string PlacaDoVeiculo { get; set; }

      [DataMember(Name = "G", EmitDefaultValue = false)]
      public int? IdPesagem { get; set; }

      [DataMember(Name = "H", EmitDefaultValue = false)]
      public decimal PesoAmostraSuja { get; set; }

      [DataMember(Name = "I", EmitDefaultValue = false)]
      public decimal PesoAmostraLimpa { get; set; }

      [DataMember(Name = "J", EmitDefaultValue = false)]
      public decimal PesoImpurezas { get; set; }

      [DataMember(Name = "K", EmitDefaultValue = false)]
      public decimal PesoQuebrados { get; set; }

      [DataMember(Name = "L", EmitDefaultValue = false)]
      public decimal PesoCarunchados { get; set; }

      [DataMember(Name = "M", EmitDefaultValue = false)]
      public decimal PesoArdidos { get; set; }

      [DataMember(Name = "N", EmitDefaultValue = false)]
      public decimal PesoAvariados { get; set; }

      [DataMember(Name = "O", EmitDefaultValue = false)]
      public decimal PesoArdidosEAvariados { get; set; }

      [DataMember(Name = "P", EmitDefaultValue = false)]
      public decimal PesoSadiosQuebrados { get; set; }

      [DataMember(Name = "Q", EmitDefaultValue = false)]
      public decimal PesoGraosBons { get; set; }

      [DataMember(Name = "R", EmitDefaultValue = false)]
      public decimal PercentualUmidade { get; set; }

      [DataMember(Name = "S", EmitDefaultValue = false)]
      public decimal PercentualAmostraSuja { get; set; }

      [DataMember(Name = "T", EmitDefaultValue = false)]
      public decimal PercentualAmostraLimpa { get; set; }

      [DataMember(Name = "U", EmitDefaultValue = false)]
      public decimal PercentualImpurezas { get; set; }

      [DataMember(Name = "V", EmitDefaultValue = false)]
      public decimal PercentualQuebrados { get; set; }

      [DataMember(Name = "W", EmitDefaultValue = false)]
      public decimal PercentualCarunchados { get; set; }

      [DataMember(Name = "X", EmitDefaultValue = false)]
      public decimal PercentualArdidos { get; set; }

      [DataMember(Name = "Y", EmitDefaultValue = false)]
      public decimal PercentualAvariados { get; set; }

      [DataMember(Name = "Z", EmitDefaultValue = false)]
      public decimal PercentualArdidosEAvariados { get; set; }

      [DataMember(Name = "a", EmitDefaultValue = false)]
      public decimal PercentualSadiosQuebrados { get; set; }

      [DataMember(Name = "b", EmitDefaultValue = false)]
      public decimal PercentualGraosBons { get; set; }

      [DataMember(Name = "c", EmitDefaultValue = false)]
      public int Tipo { get; set; }

      [DataMember(Name = "d", EmitDefaultValue = false)]
      public string NumeroNotaFiscal { get; set; }

      [DataMember(Name = "e", EmitDefaultValue = false)]
      public string Observacoes { get; set; }

      [DataMember(Name = "f", EmitDefaultValue = false)]
      public string PrefixoDaBalanca { get; set; }

      [DataMember(Name = "g", EmitDefaultValue = false)]
      public int? NumeroDoTicket { get; set; }

      /// <summary>
      /// Not serialized. The value travels through the Empresas dictionary and is restored by
      /// Denormaliza.
      /// </summary>
      [IgnoreDataMember]
      public string NomeDaEmpresa { get; set; }

      [IgnoreDataMember]
      public string NomeDoFornecedor { get; set; }

    }

    [DataContract(Name = "DC236a", Namespace = "")]
    public class Empresa
    {

      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }

    }

    [DataContract(Name = "DC236b", Namespace = "")]
    public class Fornecedor
    {

      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }

    }

    /// <summary>
    /// Replaces both dictionaries each time it is called. An empty Itens gives two empty
    /// dictionaries.
    /// </summary>
    public void Normaliza()
    {
      normalizaEmpresas();
      normalizaFornecedores();
    }

    private void normalizaEmpresas()
    {
      // Groups by the id and name pair, so duplicate rows collapse into one entry. For example,
      // (1,"A"), (1,"A") and (2,"B") give two entries. If one id shows up with two different
      // names, two groups share an Id and ToDictionary throws ArgumentException.
      var empresas = Itens.GroupBy(item => new { item.IdEmpresa, item.NomeDaEmpresa }).Select(grupo => new Empresa { Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa });
      Empresas = empresas.ToDictionary(i => i.Id);
    }

    private void normalizaFornecedores()
    {
      // Items with no supplier are skipped, so null never becomes a key. The same rule as for
      // companies applies: one supplier id with differing names makes ToDictionary throw.
      var fornecedores = Itens.Where(item => item.IdFornecedor.HasValue).GroupBy(item => new { IdFornecedor = item.IdFornecedor.Value, item.NomeDoFornecedor }).Select(grupo => new Fornecedor { Id = grupo.Key.IdFornecedor, Nome = grupo.Key.NomeDoFornecedor });
      Fornecedores = fornecedores.ToDictionary(i => i.Id);
    }

    public void Denormaliza()
    {
      // Overwrites whatever names the items already carry with the ones from the dictionaries.
      foreach (var item in Itens)
      {
        // The indexer throws KeyNotFoundException if IdEmpresa has no entry in Empresas.
        item.NomeDaEmpresa = Empresas[item.IdEmpresa].Nome;
        // An item with no supplier gets a null name and skips the lookup. An item with a supplier
        // id that is missing from Fornecedores throws KeyNotFoundException.
        item.NomeDoFornecedor = item.IdFornecedor == null ? null : Fornecedores[item.IdFornecedor.Value].Nome;
      }
    }

  }
}
