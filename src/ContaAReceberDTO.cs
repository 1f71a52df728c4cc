/*
 * Describes one receivable, with its amounts split into parts still to receive and parts already
 * received, plus small company, client and currency records, and works out a total from those
 * amounts.
 */
using Infra.TypeExtension;
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
  public class ContaAReceberDTO : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// These public fields back DataEmissao and DataVencimento; assigning them directly skips the
    /// ToUtc step that the property setters apply.
    /// </summary>
    public DateTime dataEmissao;
    public DateTime dataVencimento;

    public int Id { get; set; }
    public string Tipo { get; set; }
    public DateTime DataEmissao
    {
      get
      {
        return this.dataEmissao;
      }
      set
      {
        this.dataEmissao = value.ToUtc();
      }
    }
    public DateTime DataVencimento
    {
      get
      {
        return this.dataVencimento;
      }
      set
      {
        this.dataVencimento = value.ToUtc();
      }
    }
    public string NumeroDocumento { get; set; }
    public string NumeroParcela { get; set; }
    public decimal ValorPrincipal { get; set; }
    public decimal ValorDosJurosAReceber { get; set; }
    public decimal ValorDaMultaAReceber { get; set; }
    public decimal ValorDeOutrosAcrescimosAReceber { get; set; }
    public decimal ValorDosDescontosAAplicar { get; set; }
    public decimal ValorDaVariacaoCambial { get; set; }
    public decimal ValorPrincipalRecebido { get; set; }
    public decimal ValorDosJurosRecebidos { get; set; }
    public decimal ValorDaMultaRecebida { get; set; }
    public decimal ValorDeOutrosAcrescimosRecebidos { get; set; }
    public decimal ValorDosDescontosAplicados { get; set; }
    public decimal ValorDasRetencoes { get; set; }
    public EmpresaDTO Empresa { get; set; }
    public ClienteDTO Cliente { get; set; }
    public MoedaDTO Moeda { get; set; }

    /// <summary>
    /// Adds pending and received interest, fines and other surcharges, plus the exchange variation,
    /// to the principal, then subtracts both discount amounts; ValorPrincipalRecebido and
    /// ValorDasRetencoes are not used. Example: principal 1000, discount to apply 50, pending
    /// interest 20, fine 10 and variation 5 give 985.
    /// </summary>
    public decimal Valor
    {
      get
      {
        return ValorPrincipal - ValorDosDescontosAAplicar - ValorDosDescontosAplicados + ValorDosJurosAReceber + ValorDosJurosRecebidos + ValorDaMultaAReceber + ValorDaMultaRecebida + ValorDeOutrosAcrescimosAReceber + ValorDeOutrosAcrescimosRecebidos + ValorDaVariacaoCambial;
      }
    }

    /// <summary>
    /// A separate type from AprovacoesDTO.EmpresaDTO; this one carries RazaoSocial instead of Nome.
    /// </summary>
    public class EmpresaDTO
    {
      public int Id { get; set; }
      public string RazaoSocial { get; set; }
    }

    public class ClienteDTO
    {
      public int Id { get; set; }
      public string Nome { get; set; }
    }

    public class MoedaDTO
    {
      public int Id { get; set; }
      public string Nome { get; set; }
    }
  }
}
