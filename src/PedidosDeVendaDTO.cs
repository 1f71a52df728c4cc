/*
 * Holds a list of sales orders with lookup tables of their companies and customers. Normaliza
 * builds the Empresas and Clientes dictionaries from each order's InfoEmpresa and InfoCliente.
 * Denormaliza puts those objects back on each order, using IdEmpresa and IdCliente. InfoEmpresa
 * and InfoCliente are left out of the Pedido data contract, so Denormaliza can only work after the
 * dictionaries are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

// ReSharper disable InconsistentNaming

namespace DataTransfer.DTO {
  public class PedidosDeVendaDTO : INotifyPropertyChanged {
    #region Properties
    public List<Pedido> Pedidos {
      get { return pedidos; }
      set {
        // List does not override Equals, so this is a reference check: setting the same instance
        // again raises no event, even if its items changed.
        if (Equals(pedidos, value)) return;
        pedidos = value;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pedidos)));
      }
    }

    /// <summary>
    /// Every order needs non-null InfoEmpresa and InfoCliente; dictionary keys come from those
    /// objects' Id, not from IdEmpresa or IdCliente.
    /// </summary>
    public void Normaliza() {
      normalizaEmpresas();
      normalizaClientes();
    }

    public void Denormaliza() {
      foreach (var pedido in Pedidos) {
        // Throws KeyNotFoundException when an id has no entry; orders with the same id share one
        // Empresa or Cliente instance.
        pedido.InfoEmpresa = Empresas[pedido.IdEmpresa];
        pedido.InfoCliente = Clientes[pedido.IdCliente];
      }
    }
    #endregion

    #region Events
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
      // Copying to a local means an unsubscribe between the check and the call cannot cause a null
      // invocation.
      var handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }
    #endregion

    #region Private Methods
    private void normalizaEmpresas() {
      // Grouping on Id and Nome merges repeats: (1,"X") twice gives one Empresa, but (1,"X") and
      // (1,"Y") give two with key 1, and ToDictionary throws ArgumentException.
      var empresas = Pedidos
        .GroupBy(pedido => new {pedido.InfoEmpresa.Id, pedido.InfoEmpresa.Nome})
        .Select(grupos => new Empresa() {
          Id = grupos.Key.Id,
          Nome = grupos.Key.Nome
        });
      Empresas = empresas.ToDictionary(e => e.Id);
    }

    private void normalizaClientes() {
      var clientes = Pedidos
        .GroupBy(pedido => new {pedido.InfoCliente.Id, pedido.InfoCliente.Nome})
        .Select(grupos => new Cliente() {
          Id = grupos.Key.Id,
          Nome = grupos.Key.Nome
        });
      Clientes = clientes.ToDictionary(e => e.Id);
    }
    #endregion

    #region Members
    private List<Pedido> pedidos;
    public Dictionary<int, Empresa> Empresas;
    public Dictionary<int, Cliente> Clientes;
    #endregion

    #region Auxiliary Classes
    [DataContract(Name = "DC280", Namespace = "")]
    public class Pedido {
      private DateTime dataDeEmissao;

      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int IdPedido { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public int IdEmpresa { get; set; }

      [DataMember(Name = "C", EmitDefaultValue = false)]
      public int IdCliente { get; set; }

      [DataMember(Name = "D", EmitDefaultValue = false)]
      public DateTime DataDeEmissao {
        get { return dataDeEmissao; }
        // SpecifyKind only relabels the kind without shifting the time, so a local 10:00 is stored
        // as 10:00 UTC.
        set { dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
      }

      [DataMember(Name = "E", EmitDefaultValue = false)]
      public string NumeroDoPedido { get; set; }

      [DataMember(Name = "F", EmitDefaultValue = false)]
      public decimal ValorTotal { get; set; }

      [DataMember(Name = "G", EmitDefaultValue = false)]
      public NotaFiscal InfoNotaFiscal { get; set; }

      [IgnoreDataMember]
      public Empresa InfoEmpresa { get; set; }

      [IgnoreDataMember]
      public Cliente InfoCliente { get; set; }
    }

    [DataContract(Name = "DC280a", Namespace = "")]
    public class Empresa {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }

    [DataContract(Name = "DC280b", Namespace = "")]
    public class Cliente {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }

    [DataContract(Name = "DC280c", Namespace = "")]
    public class NotaFiscal {
      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Numero { get; set; }

      [DataMember(Name = "C", EmitDefaultValue = false)]
      public string Serie { get; set; }
    }
    #endregion
  }
}
