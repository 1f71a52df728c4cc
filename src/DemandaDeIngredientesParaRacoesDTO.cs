/*
 * Carries a production date and a workflow id, plus a list of ingredients. Each ingredient holds a
 * stock quantity, the order items that demand it and the stock lots recorded for it. The outer
 * object raises PropertyChanged when a setter changes a value. The nested ingredient, item and lot
 * classes are plain data contracts serialized under short member names. Every date setter passes
 * the value through ToUtc, and ItemDTO also carries in-memory members excluded from serialization,
 * including a derived batch count.
 */
namespace DataTransfer.DTO
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq.Expressions;
  using System.Runtime.CompilerServices;
  using System.Runtime.Serialization;
  using Infra.TypeExtension;

  public class DemandaDeIngredientesParaRacoesDTO : INotifyPropertyChanged
  {
    DateTime dataDeProducao;
    int idWorkflow;
    List<IngredienteDTO> ingredientes;
    public event PropertyChangedEventHandler PropertyChanged;

    public DateTime DataDeProducao
    {
      get { return dataDeProducao; }

      set
      {
        // The incoming value is compared before ToUtc runs, while the stored value went through
        // ToUtc. The early return therefore triggers only when the raw value already matches what
        // is stored.
        if (DateTime.Equals(dataDeProducao, value))
          return;

        dataDeProducao = value.ToUtc();
        OnPropertyChanged(ks.DataDeProducao);
      }
    }

    public int IdWorkflow
    {
      get { return idWorkflow; }

      set
      {
        if (idWorkflow == value)
          return;

        idWorkflow = value;
        OnPropertyChanged(ks.IdWorkflow);
      }
    }

    public List<IngredienteDTO> Ingredientes
    {
      get { return ingredientes; }

      set
      {
        // List does not override Equals, so this is reference equality. Assigning a different list
        // with the same contents raises the event, while adding to the current list raises
        // nothing.
        if (Equals(ingredientes, value))
          return;

        ingredientes = value;
        OnPropertyChanged(ks.Ingredientes);
      }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(this, eventArgs);
      }
    }

    /// <summary>
    /// Members use EmitDefaultValue = false, so 0, 0m and null values are left out of the
    /// serialized form. A receiver then reads them back as those same defaults.
    /// </summary>
    [DataContract(Name = "DC291a", Namespace = "")]
    public class IngredienteDTO
    {
      [DataMember(EmitDefaultValue = false, Name = "A")]
      public int IdIngrediente { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "B")]
      public string NomeDoIngrediente { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "C")]
      public decimal QuantidadeEmEstoque { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "D")]
      public List<ItemDTO> Itens { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "L")]
      public List<LoteDTO> Lotes { get; set; }
    }
    
    [DataContract(Name = "DC291c", Namespace = "")]
    public class ItemDTO
    {
      DateTime dataDoPedido;

      [DataMember(EmitDefaultValue = false, Name = "A")]
      public int IdPlano { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "C")]
      public int IdPedido { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "D")]
      public int IdGranja { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "E")]
      public DateTime DataDoPedido
      {
        get { return dataDoPedido; }
        // The value is stored after ToUtc, so a read returns the converted value rather than the
        // one assigned.
        set { dataDoPedido = value.ToUtc(); }
      }

      [DataMember(EmitDefaultValue = false, Name = "F")]
      public string NomeDaGranja { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "G")]
      public string NomeDaRacao { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "I")]
      public decimal DemandaPorBatelada { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "J")]
      public decimal QuantidadeTotalDoPedido { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "K")]
      public decimal QuantidadePorBatelada { get; set; }

      /// <summary>
      /// The members marked IgnoreDataMember from here on are not serialized. After a round trip
      /// they come back as 0, null or false.
      /// </summary>
      [IgnoreDataMember]
      public int IdIngrediente { get; set; }

      [IgnoreDataMember]
      public string NomeDoIngrediente { get; set; }

      [IgnoreDataMember]
      public int? IdClasseDeIngrediente { get; set; }

      [IgnoreDataMember]
      public bool IsMedicamento { get; set; }

      [IgnoreDataMember]
      public decimal QuantidadeDoIngredienteNaFormula { get; set; }

      [IgnoreDataMember]
      public decimal NumeroDeBateladas
      {
        // A zero batch size returns 0 instead of throwing on division by zero. Otherwise, 1000 /
        // 300 = 3.333… rounds to 3.33. Math.Round on decimal rounds halves to even, so 2.125 gives
        // 2.12.
        get { return QuantidadePorBatelada == 0 ? 0 : Math.Round(QuantidadeTotalDoPedido/QuantidadePorBatelada, 2); }
      }
    }

    [DataContract(Name = "DC291d", Namespace = "")]
    public class LoteDTO
    {
      DateTime? dataDeValidade;

      [DataMember(EmitDefaultValue = false, Name = "A")]
      public int Id { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "B")]
      public int IdItemDeEstoque { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "C")]
      public string Numero { get; set; }

      [DataMember(EmitDefaultValue = false, Name = "D")]
      public DateTime? DataDeValidade
      {
        get { return dataDeValidade; }
        // Takes the nullable overload of ToUtc. When the result is null, it is omitted from
        // serialized output.
        set { dataDeValidade = value.ToUtc(); }
      }

      [DataMember(EmitDefaultValue = false, Name = "E")]
      public decimal SaldoEmEstoque { get; set; }
    }
  }
}
