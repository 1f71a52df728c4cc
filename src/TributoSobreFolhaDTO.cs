/*
 * Models one payroll tax entry for a company and competence month, with its tax items, each split
 * into cost-centre allocations, and the accounting, payable and payment records tied to it. Item
 * and Rateio offer Clona, which builds a new object and fills it through the static Copia, so a
 * copied item carries fresh copies of its allocations. The two dates are kept in private backing
 * properties that store values after ToUtc.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DataTransfer.DTO
{
  [AddINotifyPropertyChangedInterface]
  public class TributoSobreFolhaDTO
  {
    public class Item
    {
      public int Id { get; set; }
      public int IdTributoSobreFolha { get; set; }
      public int IdReceitaESocial { get; set; }
      public string Codigo { get; set; }
      public string Descricao { get; set; }
      public decimal Valor { get; set; }
      /// <summary>
      /// Recomputed from Rateios on every read, so it throws when Rateios is null and is 0 for an
      /// empty list.
      /// </summary>
      public decimal ValorRateado => Rateios.Sum(r => r.Valor);
      public bool IsExigeRateio { get; set; }
      public List<Rateio> Rateios { get; set; }

      public static void Copia(Item origem, Item destino)
      {
        destino.Id = origem.Id;
        destino.IdTributoSobreFolha = origem.IdTributoSobreFolha;
        destino.IdReceitaESocial = origem.IdReceitaESocial;
        destino.Codigo = origem.Codigo;
        destino.Descricao = origem.Descricao;
        destino.Valor = origem.Valor;
        destino.IsExigeRateio = origem.IsExigeRateio;
        // Each allocation is cloned into a new list, so editing the copy's allocations leaves the
        // original's untouched, and a null Rateios throws.
        destino.Rateios = origem.Rateios.Select(r => r.Clona()).ToList();
      }

      public Item Clona()
      {
        var clone = new Item();
        Copia(this, clone);
        return clone;
      }
    }

    public class Rateio
    {
      public int Id { get; set; }
      public int IdTributoSobreFolha { get; set; }
      public int IdItemDeTributoSobreFolha { get; set; }
      public int IdCentroDeCustos { get; set; }
      public string NomeDoCentroDeCustos { get; set; }
      public decimal Valor { get; set; }

      public static void Copia(Rateio origem, Rateio destino)
      {
        destino.Id = origem.Id;
        destino.IdTributoSobreFolha = origem.IdTributoSobreFolha;
        destino.IdItemDeTributoSobreFolha = origem.IdItemDeTributoSobreFolha;
        destino.IdCentroDeCustos = origem.IdCentroDeCustos;
        destino.NomeDoCentroDeCustos = origem.NomeDoCentroDeCustos;
        destino.Valor = origem.Valor;
      }

      public Rateio Clona()
      {
        var clone = new Rateio();
        Copia(this, clone);
        return clone;
      }
    }

    public class ContaContabil
    {
      public int Id { get; set; }
      public int CodigoReduzido { get; set; }
      public string Classificacao { get; set; }
      public string Nome { get; set; }
      public string GrupoDoDRE { get; set; }
      public string GrupoDeOrcamentoAgricola { get; set; }
      /// <summary>
      /// True for either of the two CUSTOS budget groups or the DESPESAS DRE group; the matching is
      /// exact and case-sensitive, so any other spelling gives false.
      /// </summary>
      public bool IsExigeCentroDeCustos => GrupoDeOrcamentoAgricola == "CUSTOS VARIAVEIS" ||
                                           GrupoDeOrcamentoAgricola == "CUSTOS FIXOS" ||
                                           GrupoDoDRE == "DESPESAS";
    }

    /// <summary>
    /// Backs DataDeLancamento and is marked so that a change here is also announced as a change of
    /// DataDeLancamento, which is itself DoNotNotify.
    /// </summary>
    [AlsoNotifyFor(nameof(DataDeLancamento))]
    private DateTime dataDeEmissao { get; set; }

    /// <summary>
    /// Same pairing for the due date, with notifications raised as DataDeVencimento.
    /// </summary>
    [AlsoNotifyFor(nameof(DataDeVencimento))]
    private DateTime dataDeVencimento { get; set; }

    public int Id { get; set; }

    public byte[] TimeStamp { get; set; }

    public int IdEmpresa { get; set; }

    public string NomeDaEmpresa { get; set; }

    public int AnoDeCompetencia { get; set; }

    public int MesDeCompetencia { get; set; }

    /// <summary>
    /// The setter stores the value through ToUtc into the backing property, and that property
    /// carries the notification.
    /// </summary>
    [DoNotNotify]
    public DateTime DataDeLancamento
    {
      get => dataDeEmissao;
      set
      {
        dataDeEmissao = value.ToUtc();
      }
    }

    [DoNotNotify]
    public DateTime DataDeVencimento
    {
      get => dataDeVencimento;
      set
      {
        dataDeVencimento = value.ToUtc();
      }
    }

    public decimal Valor { get; set; }

    public List<Item> Itens { get; set; }

    public ContasAPagarDTO.Item ContaAPagar { get; set; }

    public List<PagamentosDeTitulosDTO.Item> Pagamentos { get; set; }


    public LancamentoContabilDTO ProvisaoContabil { get; set; }

    public LancamentoContabilDTO BaixaContabil { get; set; }

    public LancamentoIRPFDTO LancamentoIRPF { get; set; }

    public DocumentosVinculadosDTO DocumentosAnexados { get; set; }
  }
}
