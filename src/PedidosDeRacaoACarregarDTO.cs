/*
 * Nests Pedido entries, each holding Item entries, under one change-notifying container. Every
 * setter stores a new value only when it differs from the current one, then raises notifications
 * through a NotifyPropertyChanged helper that forwards to the inherited OnPropertyChanged. Item
 * Quantidade values roll up into each Pedido's QuantidadeTotal, and those roll up into the
 * container's QuantidadeTotal; both totals are recomputed on every read. IdsItens walks the same
 * tree to flatten all Item ids into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
  public class PedidosDeRacaoACarregarDTO : DTOBase
  {
    private List<PedidosDeRacaoACarregarDTO.Pedido> pedidos;
    public List<PedidosDeRacaoACarregarDTO.Pedido> Pedidos
    {
      get
      {
        return this.pedidos;
      }
      set
      {
        PedidosDeRacaoACarregarDTO requestsOfLoadableFeedDto = this;
        // List<T> does not override Equals, so this compares references. Reassigning the same
        // list, or changing its contents in place, returns here without any notification.
        if (object.Equals((object) this.pedidos, (object) value))
          return;
        this.pedidos = value;
        // QuantidadeTotal has no field of its own, so it is announced here because replacing the
        // list changes what its getter returns.
        requestsOfLoadableFeedDto.NotifyPropertyChanged(ks.QuantidadeTotal);
        requestsOfLoadableFeedDto.NotifyPropertyChanged(ks.Pedidos);
      }
    }

    /// <summary>
    /// A null or empty list yields zero. For example, one Pedido with Item quantities 10 and 5 and
    /// another with 2.5 gives 17.5.
    /// </summary>
    public decimal QuantidadeTotal
    {
      get
      {
        if (this.Pedidos != null && this.Pedidos.Any<PedidosDeRacaoACarregarDTO.Pedido>())
          return this.Pedidos.Sum(p => p.QuantidadeTotal);
        return Decimal.Zero;
      }
    }

    /// <summary>
    /// Never returns null: a null Pedidos gives an empty list. Ids are appended in Pedido order,
    /// then Item order, and duplicates are kept. A Pedido whose Itens is null or empty adds
    /// nothing, because its own IdsItens returns null then. Null entries in Pedidos would throw
    /// here.
    /// </summary>
    public List<int> IdsItens()
    {
      List<int> intList = new List<int>();
      if (this.Pedidos == null)
        return intList;
      foreach (PedidosDeRacaoACarregarDTO.Pedido pedido in this.Pedidos)
      {
        if (pedido.IdsItens() != null)
          intList.AddRange(pedido.IdsItens());
      }
      return intList;
    }

    public class Pedido : DTOBase
    {
      private int id;
      private int idGranja;
      private List<PedidosDeRacaoACarregarDTO.Item> itens;
      private string nomeDaGranja;

      public int Id
      {
        get
        {
          return this.id;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Pedido batchesOfFeedDtoPedido = this;
          if (this.id == value)
            return;
          this.id = value;
          batchesOfFeedDtoPedido.NotifyPropertyChanged(ks.Id);
        }
      }

      public int IdGranja
      {
        get
        {
          return this.idGranja;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Pedido batchesOfFeedDtoPedido = this;
          if (this.idGranja == value)
            return;
          this.idGranja = value;
          batchesOfFeedDtoPedido.NotifyPropertyChanged(ks.IdGranja);
        }
      }

      public List<PedidosDeRacaoACarregarDTO.Item> Itens
      {
        get
        {
          return this.itens;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Pedido batchesOfFeedDtoPedido = this;
          // This uses the same reference comparison as the outer Pedidos setter. Editing an Item's
          // Quantidade raises only that Item's notification, not this QuantidadeTotal.
          if (object.Equals((object) this.itens, (object) value))
            return;
          this.itens = value;
          batchesOfFeedDtoPedido.NotifyPropertyChanged(ks.QuantidadeTotal);
          batchesOfFeedDtoPedido.NotifyPropertyChanged(ks.Itens);
        }
      }

      /// <summary>
      /// Gives zero when Itens is null or empty; Items of 3 and 4.5 give 7.5.
      /// </summary>
      public decimal QuantidadeTotal
      {
        get
        {
          if (this.Itens != null && this.Itens.Any<PedidosDeRacaoACarregarDTO.Item>())
            return this.Itens.Sum(i => i.Quantidade);
          return Decimal.Zero;
        }
      }

      /// <summary>
      /// Unlike the outer IdsItens, this returns null rather than an empty list when Itens is null
      /// or empty, so callers must check for null.
      /// </summary>
      public List<int> IdsItens()
      {
        if (this.Itens != null && this.Itens.Any<PedidosDeRacaoACarregarDTO.Item>())
          return this.Itens.Select(i => i.Id).ToList();
        return (List<int>) null;
      }

      /// <summary>
      /// IgnoreDataMember keeps this property out of data-contract serialization.
      /// </summary>
      [IgnoreDataMember]
      public string NomeDaGranja
      {
        get
        {
          return this.nomeDaGranja;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Pedido batchesOfFeedDtoPedido = this;
          // Ordinal comparison, so a change only in letter case still counts and is notified.
          if (string.Equals(this.nomeDaGranja, value, StringComparison.Ordinal))
            return;
          this.nomeDaGranja = value;
          batchesOfFeedDtoPedido.NotifyPropertyChanged(ks.NomeDaGranja);
        }
      }

      /// <summary>
      /// Each nested class declares its own copy of this forwarder to the inherited
      /// OnPropertyChanged.
      /// </summary>
      protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }

    public class Item : DTOBase
    {
      private int id;
      private Decimal quantidade;
      private int idItemDeEstoque;
      private string nomeDoItemDeEstoque;
      private List<BateladasDeRacaoDTO.DestinoDTO> bateladasDestinadas;

      public int Id
      {
        get
        {
          return this.id;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Item batchesOfFeedDtoItem = this;
          if (this.id == value)
            return;
          this.id = value;
          batchesOfFeedDtoItem.NotifyPropertyChanged(ks.Id);
        }
      }

      public Decimal Quantidade
      {
        get
        {
          return this.quantidade;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Item batchesOfFeedDtoItem = this;
          if (Decimal.Equals(this.quantidade, value))
            return;
          this.quantidade = value;
          batchesOfFeedDtoItem.NotifyPropertyChanged(ks.Quantidade);
        }
      }

      public int IdItemDeEstoque
      {
        get
        {
          return this.idItemDeEstoque;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Item batchesOfFeedDtoItem = this;
          if (this.idItemDeEstoque == value)
            return;
          this.idItemDeEstoque = value;
          batchesOfFeedDtoItem.NotifyPropertyChanged(ks.IdItemDeEstoque);
        }
      }

      [IgnoreDataMember]
      public string NomeDoItemDeEstoque
      {
        get
        {
          return this.nomeDoItemDeEstoque;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Item batchesOfFeedDtoItem = this;
          if (string.Equals(this.nomeDoItemDeEstoque, value, StringComparison.Ordinal))
            return;
          this.nomeDoItemDeEstoque = value;
          batchesOfFeedDtoItem.NotifyPropertyChanged(ks.NomeDoItemDeEstoque);
        }
      }

      /// <summary>
      /// Like NomeDoItemDeEstoque, this is excluded from data-contract serialization. It is also
      /// the one field Copia does not copy.
      /// </summary>
      [IgnoreDataMember]
      public List<BateladasDeRacaoDTO.DestinoDTO> BateladasDestinadas
      {
        get
        {
          return this.bateladasDestinadas;
        }
        set
        {
          PedidosDeRacaoACarregarDTO.Item batchesOfFeedDtoItem = this;
          if (object.Equals((object) this.bateladasDestinadas, (object) value))
            return;
          this.bateladasDestinadas = value;
          batchesOfFeedDtoItem.NotifyPropertyChanged(ks.BateladasDestinadas);
        }
      }

      /// <summary>
      /// Copies the four scalar fields through destino's setters, so destino notifies only for
      /// values that actually differ. Its BateladasDestinadas list is left untouched. Both
      /// arguments must be non-null.
      /// </summary>
      public static void Copia(PedidosDeRacaoACarregarDTO.Item origem, PedidosDeRacaoACarregarDTO.Item destino)
      {
        destino.Id = origem.Id;
        destino.Quantidade = origem.Quantidade;
        destino.IdItemDeEstoque = origem.IdItemDeEstoque;
        destino.NomeDoItemDeEstoque = origem.NomeDoItemDeEstoque;
      }

      /// <summary>
      /// BateladasDestinadas on the new Item starts null rather than sharing this item's list.
      /// </summary>
      public PedidosDeRacaoACarregarDTO.Item Clona()
      {
        PedidosDeRacaoACarregarDTO.Item destino = new PedidosDeRacaoACarregarDTO.Item();
        PedidosDeRacaoACarregarDTO.Item.Copia(this, destino);
        return destino;
      }

      protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }

    protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
  }
}
