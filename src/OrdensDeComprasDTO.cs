/*
 * Carries a list of purchase orders along with lookup tables of companies, suppliers, currencies,
 * crops and agricultural years, keyed by id. Normaliza builds those tables from the id and name
 * pairs already set on the orders. Denormaliza writes the names back onto each order from the
 * tables. The name properties on OrdemDTO are left out of its data contract, so after a contract
 * round trip the names come back only through the tables and Denormaliza.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
  public class OrdensDeComprasDTO
  {
    public List<OrdemDTO> Ordens { get; set; }
    public Dictionary<int, Empresa> Empresas { get; set; }
    public Dictionary<int, Fornecedor> Fornecedores { get; set; }
    public Dictionary<int, Moeda> Moedas { get; set; }
    public Dictionary<int, Cultura> Culturas { get; set; }
    public Dictionary<int, AnoAgricola> AnosAgricolas { get; set; }

    /// <summary>
    /// Replaces all five dictionaries with ones rebuilt from Ordens. Ordens must not be null, and
    /// an empty list yields five empty dictionaries.
    /// </summary>
    public void Normaliza()
    {
      normalizaEmpresas();
      normalizaFornecedores();
      normalizaMoedas();
      normalizaCulturas();
      normalizaAnosAgricolas();
    }

    /// <summary>
    /// Every non-null id on each order must be a key in the matching dictionary, or the indexer
    /// throws KeyNotFoundException partway through the loop.
    /// </summary>
    public void Denormaliza()
    {
      foreach (var ordem in Ordens)
      {
        ordem.NomeDaEmpresa = Empresas[ordem.IdEmpresa].Nome;
        ordem.NomeDoFornecedor = Fornecedores[ordem.IdFornecedor].Nome;
        ordem.NomeDaMoeda = Moedas[ordem.IdMoeda].Nome;
        // A null crop id gives a null name without reading Culturas, which matches
        // normalizaCulturas leaving such orders out of that table.
        ordem.NomeDaCultura = ordem.IdCultura == null ? null : Culturas[ordem.IdCultura.Value].Nome;
        ordem.NomeDoAnoAgricola = ordem.IdAnoAgricola == null ? null : AnosAgricolas[ordem.IdAnoAgricola.Value].Nome;
      }
    }

    private void normalizaEmpresas()
    {
      // Grouping on the id and name pair collapses repeated pairs: orders with (1, "A"), (1, "A")
      // and (2, "B") give two Empresa entries, keyed 1 and 2.
      var empresas = Ordens.GroupBy(ordem => new { ordem.IdEmpresa, ordem.NomeDaEmpresa }).Select(grupo => new Empresa { Id = grupo.Key.IdEmpresa, Nome = grupo.Key.NomeDaEmpresa });
      // If one id appears with two different names, such as (1, "A") and (1, "B"), two groups
      // share key 1 and ToDictionary throws ArgumentException. The same holds for the other four
      // tables.
      Empresas = empresas.ToDictionary(e => e.Id);
    }

    private void normalizaFornecedores()
    {
      var empresas = Ordens.GroupBy(ordem => new { ordem.IdFornecedor, ordem.NomeDoFornecedor }).Select(grupo => new Fornecedor { Id = grupo.Key.IdFornecedor, Nome = grupo.Key.NomeDoFornecedor });
      Fornecedores = empresas.ToDictionary(e => e.Id);
    }

    private void normalizaMoedas()
    {
      var empresas = Ordens.GroupBy(ordem => new { ordem.IdMoeda, ordem.NomeDaMoeda }).Select(grupo => new Moeda { Id = grupo.Key.IdMoeda, Nome = grupo.Key.NomeDaMoeda });
      Moedas = empresas.ToDictionary(e => e.Id);
    }

    private void normalizaCulturas()
    {
      // Orders without a crop are filtered out first, so reading Value on the grouped id cannot
      // throw.
      var culturas = Ordens.Where(ordem => ordem.IdCultura != null).GroupBy(ordem => new { ordem.IdCultura, ordem.NomeDaCultura }).Select(grupo => new Cultura { Id = grupo.Key.IdCultura.Value, Nome = grupo.Key.NomeDaCultura });
      Culturas = culturas.ToDictionary(e => e.Id);
    }

    private void normalizaAnosAgricolas()
    {
      var anosAgricolas = Ordens.Where(ordem => ordem.IdAnoAgricola != null).GroupBy(ordem => new { ordem.IdAnoAgricola, ordem.NomeDoAnoAgricola }).Select(grupo => new AnoAgricola { Id = grupo.Key.IdAnoAgricola.Value, Nome = grupo.Key.NomeDoAnoAgricola });
      AnosAgricolas = anosAgricolas.ToDictionary(a => a.Id);
    }

    /// <summary>
    /// With EmitDefaultValue false, members holding their default value, such as 0, null or a
    /// default DateTime, are left out of the output, and a reader then sees that same default.
    /// </summary>
    [DataContract(Name = "DC151", Namespace = "")]
    public class OrdemDTO
    {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string TipoDeOrdem { get; set; }

      [DataMember(Name = "C", EmitDefaultValue = false)]
      public string NumerosDasRequisicoesVinculadas { get; set; }

      private DateTime dataDeElaboracao;

      [DataMember(Name = "D", EmitDefaultValue = false)]
      public DateTime DataDeElaboracao
      {
        get { return dataDeElaboracao; }
        // SpecifyKind only relabels the value as UTC and does not shift the clock time, so 10:00
        // local is stored as 10:00 UTC. This also runs when the serializer sets the member on
        // read.
        set { dataDeElaboracao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
      }

      [DataMember(Name = "E", EmitDefaultValue = false)]
      public string NumeroDoPedido { get; set; }

      [DataMember(Name = "F", EmitDefaultValue = false)]
      public int Situacao { get; set; }

      [DataMember(Name = "G", EmitDefaultValue = false)]
      public int QuantidadeDeItens { get; set; }

      [DataMember(Name = "H", EmitDefaultValue = false)]
      public int IdSituacaoDoCambio { get; set; }

      [DataMember(Name = "I", EmitDefaultValue = false)]
      public decimal Total { get; set; }

      [DataMember(Name = "J", EmitDefaultValue = false)]
      public decimal ValorAtualEmMoedaCorrente { get; set; }

      [DataMember(Name = "K", EmitDefaultValue = false)]
      public decimal ValorPago { get; set; }

      [DataMember(Name = "L", EmitDefaultValue = false)]
      public string PagaAsString { get; set; }

      [DataMember(Name = "M", EmitDefaultValue = false)]
      public string Titulo { get; set; }

      [DataMember(Name = "N", EmitDefaultValue = false)]
      public string EnderecoDeEntrega { get; set; }

      [DataMember(Name = "O", EmitDefaultValue = false)]
      public string Destinacao { get; set; }

      [DataMember(Name = "P", EmitDefaultValue = false)]
      public int IdEmpresa { get; set; }

      [DataMember(Name = "Q", EmitDefaultValue = false)]
      public int IdFornecedor { get; set; }

      [DataMember(Name = "R", EmitDefaultValue = false)]
      public int IdMoeda { get; set; }

      [DataMember(Name = "S", EmitDefaultValue = false)]
      public int? IdCultura { get; set; }

      [DataMember(Name = "T", EmitDefaultValue = false)]
      public int? NumeroDeArquivos { get; set; }

      [DataMember(Name = "U", EmitDefaultValue = false)]
      public int? IdAnoAgricola { get; set; }

      [DataMember(Name = "V", EmitDefaultValue = false)]
      public string Tag1 { get; set; }

      [DataMember(Name = "W", EmitDefaultValue = false)]
      public decimal ValorTotalDosAdiantamentos { get; set; }

      [DataMember(Name = "X", EmitDefaultValue = false)]
      public int QuantidadeDeItensSemRequisicao { get; set; }

      [DataMember(Name = "Y", EmitDefaultValue = false)]
      public string NomeDoUsuarioCriador { get; set; }

      /// <summary>
      /// These names are outside the contract: Normaliza reads them to build the dictionaries, and
      /// Denormaliza fills them from the dictionaries.
      /// </summary>
      [IgnoreDataMember]
      public string NomeDaEmpresa { get; set; }

      [IgnoreDataMember]
      public string NomeDoFornecedor { get; set; }

      [IgnoreDataMember]
      public string NomeDaMoeda { get; set; }

      [IgnoreDataMember]
      public string NomeDaCultura { get; set; }

      [IgnoreDataMember]
      public string NomeDoAnoAgricola { get; set; }
    }

    /// <summary>
    /// Empresa, Fornecedor, Moeda, Cultura and AnoAgricola share the same id and name shape, each
    /// under its own contract name.
    /// </summary>
    [DataContract(Name = "DC151a", Namespace = "")]
    public class Empresa
    {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }

    [DataContract(Name = "DC151b", Namespace = "")]
    public class Fornecedor
    {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }

    [DataContract(Name = "DC151c", Namespace = "")]
    public class Moeda
    {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }

    [DataContract(Name = "DC151d", Namespace = "")]
    public class Cultura
    {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }

    [DataContract(Name = "DC151e", Namespace = "")]
    public class AnoAgricola
    {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }
  }
}
