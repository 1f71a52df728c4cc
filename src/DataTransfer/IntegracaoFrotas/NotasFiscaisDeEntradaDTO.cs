/*
 * Defines the data contract for a list of incoming invoices sent together with a message. Each
 * item groups a service order, the invoice, its supplier, tax values and withholding values. Every
 * serialized member has an explicit Order, which fixes its position in the output of a data
 * contract serializer. Dates travel as strings: the DateTime properties are excluded from
 * serialization and only write their formatted text into the string members.
 */
namespace DataTransfer.IntegracaoFrotas
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  [DataContract]
  public class NotasFiscaisDeEntradaDTO
  {
    [DataMember(Order = 0)]
    public string Mensagem { get; set; }

    [DataMember(Order = 1)]
    public List<Item> Itens { get; set; }

    /// <summary>
    /// One entry in Itens. Each part is a separate nested contract, and any of them can be null.
    /// </summary>
    [DataContract]
    public class Item
    {
      [DataMember(Order = 0)]
      public OrdemDeServicoDTO OS { get; set; }

      [DataMember(Order = 1)]
      public NotaFiscalDTO NF { get; set; }

      [DataMember(Order = 2)]
      public FornecedorDTO Fornecedor { get; set; }

      [DataMember(Order = 3)]
      public ValoresImpostosDTO Impostos { get; set; }

      [DataMember(Order = 4)]
      public ValoresRetencoesDTO Retencoes { get; set; }
    }

    [DataContract]
    public class OrdemDeServicoDTO
    {
      [DataMember(Order = 0)]
      public int Numero { get; set; }

      [DataMember(Order = 1)]
      public string Placa { get; set; }

      [DataMember(Order = 2)]
      public decimal ValorPecas { get; set; }

      [DataMember(Order = 3)]
      public decimal ValorServicos { get; set; }
    }

    [DataContract]
    public class NotaFiscalDTO
    {
      [DataMember(Order = 0)]
      public int Id { get; set; }

      /// <summary>
      /// Backing field for DataDeEmissaoAsDate. It is not serialized, so after deserialization it
      /// holds default(DateTime) while DataDeEmissao carries the value.
      /// </summary>
      private DateTime dataDeEmissaoAsDate;

      [IgnoreDataMember]
      public DateTime DataDeEmissaoAsDate
      {
        get
        {
          return this.dataDeEmissaoAsDate;
        }
        // Writes the date into DataDeEmissao as ddMMyyyy text: a two-digit day, then a two-digit
        // month, then a four-digit year, with no separators. The sync runs one way only, so
        // assigning DataDeEmissao directly does not change this property.
        set
        {
          this.dataDeEmissaoAsDate = value;
          this.DataDeEmissao = this.dataDeEmissaoAsDate.ToString("ddMMyyyy");
        }
      }

      [DataMember(Order = 1)]
      public string DataDeEmissao { get; set; }

      [DataMember(Order = 2)]
      public int Numero { get; set; }

      [DataMember(Order = 3)]
      public string Serie { get; set; }

      [DataMember(Order = 4)]
      public decimal ValorBruto { get; set; }

      [DataMember(Order = 5)]
      public decimal ValorDesconto { get; set; }

      [DataMember(Order = 6)]
      public decimal ValorLiquido { get; set; }

      [DataMember(Order = 7)]
      public decimal ValorPecas { get; set; }

      [DataMember(Order = 8)]
      public decimal ValorServicos { get; set; }

      private DateTime? dataDePagamentoAsDate;

      [IgnoreDataMember]
      public DateTime? DataDePagamentoAsDate
      {
        get
        {
          return this.dataDePagamentoAsDate;
        }
        // Uses the same one-way formatting as the issue date, except that a null date sets
        // DataDePagamento to null instead of to text.
        set
        {
          this.dataDePagamentoAsDate = value;
          this.DataDePagamento = this.dataDePagamentoAsDate == null ? null : this.dataDePagamentoAsDate.Value.ToString("ddMMyyyy");
        }
      }

      [DataMember(Order = 9)]
      public string DataDePagamento { get; set; }
    }

    [DataContract]
    public class FornecedorDTO
    {
      [DataMember(Order = 0)]
      public int Id { get; set; }

      [DataMember(Order = 1)]
      public string Cnpj { get; set; }

      [DataMember(Order = 2)]
      public string InscricaoEstadual { get; set; }

      [DataMember(Order = 3)]
      public string InscricaoMunicipal { get; set; }

      [DataMember(Order = 4)]
      public string Nome { get; set; }

      [DataMember(Order = 5)]
      public string Municipio { get; set; }
    }

    /// <summary>
    /// Tax amounts of the invoice, each a plain decimal with no computed relation between the
    /// members.
    /// </summary>
    [DataContract]
    public class ValoresImpostosDTO
    {
      [DataMember(Order = 0)]
      public decimal Icms { get; set; }

      [DataMember(Order = 1)]
      public decimal IcmsSt { get; set; }
      
      [DataMember(Order = 2)]
      public decimal Ipi { get; set; }

      [DataMember(Order = 3)]
      public decimal Pis { get; set; }

      [DataMember(Order = 4)]
      public decimal PisSt { get; set; }

      [DataMember(Order = 5)]
      public decimal Cofins { get; set; }
      
      [DataMember(Order = 6)]
      public decimal CofinsSt { get; set; }
    }

    /// <summary>
    /// Withholding amounts together with a BaseDeCalculo value. Pis and Cofins here are separate
    /// from the same-named members of ValoresImpostosDTO.
    /// </summary>
    [DataContract]
    public class ValoresRetencoesDTO
    {
      [DataMember(Order = 0)]
      public decimal BaseDeCalculo { get; set; }

      [DataMember(Order = 1)]
      public decimal Irrf { get; set; }

      [DataMember(Order = 2)]
      public decimal Csll { get; set; }

      [DataMember(Order = 3)]
      public decimal Pis { get; set; }

      [DataMember(Order = 4)]
      public decimal Cofins { get; set; }

      [DataMember(Order = 5)]
      public decimal Inss { get; set; }

      [DataMember(Order = 6)]
      public decimal Iss { get; set; }
    }
  }
}
