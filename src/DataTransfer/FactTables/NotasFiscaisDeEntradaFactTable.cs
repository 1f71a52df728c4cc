/*
 * Holds incoming-invoice fact rows together with id-keyed lookup tables for companies, suppliers
 * and storage locations. Normaliza fills the tables from the objects attached to Itens, and
 * Denormaliza points every row back at the table entries. The object properties on Item are marked
 * IgnoreDataMember, so a data contract serializer leaves them out. Calling Normaliza before
 * serializing and Denormaliza after deserializing is the order that rebuilds those objects from
 * the tables.
 */
namespace DataTransfer.FactTables
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using DataTransfer.DTO;

  public class NotasFiscaisDeEntradaFactTable : DTOBase
  {
    Dictionary<int, Empresa> empresas;

    public Dictionary<int, Empresa> Empresas
    {
      get
      {
        return this.empresas;
      }
      set
      {
        if (object.Equals(this.empresas, value))
          return;

        this.empresas = value;

        this.OnPropertyChanged(FieldNames.Empresas);
      }
    }

    Dictionary<int, Fornecedor> fornecedores;

    public Dictionary<int, Fornecedor> Fornecedores
    {
      get
      {
        return this.fornecedores;
      }
      set
      {
        if (object.Equals(this.fornecedores, value))
          return;

        this.fornecedores = value;

        this.OnPropertyChanged(FieldNames.Fornecedores);
      }
    }

    Dictionary<int, LocalDeArmazenagem> locaisDeArmazenagem;

    public Dictionary<int, LocalDeArmazenagem> LocaisDeArmazenagem
    {
      get
      {
        return this.locaisDeArmazenagem;
      }
      set
      {
        if (object.Equals(this.locaisDeArmazenagem, value))
          return;

        this.locaisDeArmazenagem = value;

        this.OnPropertyChanged(FieldNames.LocaisDeArmazenagem);
      }
    }

    List<Item> itens;

    public List<Item> Itens
    {
      get
      {
        return this.itens;
      }
      set
      {
        if (object.Equals(this.itens, value))
          return;

        this.itens = value;

        this.OnPropertyChanged(FieldNames.Itens);
      }
    }

    /// <summary>
    /// Replaces all three tables with new empty dictionaries, which raises a change notification
    /// for each, then walks Itens once; a null Itens throws. When several rows share an id, the
    /// first row's object is kept and later ones are ignored: rows with IdFornecedor 5, 5, 7 give
    /// keys 5 and 7, holding the objects of the first and third rows.
    /// </summary>
    public void Normaliza()
    {
      this.Empresas = new Dictionary<int, Empresa>();
      this.Fornecedores = new Dictionary<int, Fornecedor>();
      this.LocaisDeArmazenagem = new Dictionary<int, LocalDeArmazenagem>();

      foreach (var item in this.Itens)
      {
        // A null IdEmpresa or IdLocalDeArmazenagem adds nothing. IdFornecedor is not nullable, so
        // every row adds or reuses a supplier entry.
        if (item.IdEmpresa != null)
          if (!this.Empresas.ContainsKey(item.IdEmpresa.Value))
            this.Empresas.Add(item.IdEmpresa.Value, item.Empresa);

        if (!this.Fornecedores.ContainsKey(item.IdFornecedor))
          this.Fornecedores.Add(item.IdFornecedor, item.Fornecedor);

        if (item.IdLocalDeArmazenagem != null)
          if (!this.LocaisDeArmazenagem.ContainsKey(item.IdLocalDeArmazenagem.Value))
            this.LocaisDeArmazenagem.Add(item.IdLocalDeArmazenagem.Value, item.LocalDeArmazenagem);
      }
    }

    /// <summary>
    /// Needs tables that contain every non-null id used in Itens, as Normaliza builds them; a
    /// missing id throws KeyNotFoundException. Rows that had different objects under one id end up
    /// sharing the table's single object.
    /// </summary>
    public void Denormaliza()
    {
      foreach (var item in this.Itens)
      {
        item.Empresa = item.IdEmpresa != null ? this.Empresas[item.IdEmpresa.Value] : null;
        item.Fornecedor = this.Fornecedores[item.IdFornecedor];
        item.LocalDeArmazenagem = item.IdLocalDeArmazenagem != null ? this.LocaisDeArmazenagem[item.IdLocalDeArmazenagem.Value] : null;
      }
    }

    public class Item
    {
      public int? IdEmpresa { get; set; }

      [IgnoreDataMember]
      public Empresa Empresa { get; set; }

      public int IdFornecedor { get; set; }

      [IgnoreDataMember]
      public Fornecedor Fornecedor { get; set; }

      public int? IdLocalDeArmazenagem { get; set; }

      [IgnoreDataMember]
      public LocalDeArmazenagem LocalDeArmazenagem { get; set; }

      public int NumeroDeNotas { get; set; }
    }

    public class Empresa
    {
      public int Id { get; set; }

      public string Nome { get; set; }
    }

    public class Fornecedor
    {
      public int Id { get; set; }

      public string NomeFantasia { get; set; }
    }

    public class LocalDeArmazenagem
    {
      public int Id { get; set; }

      public string Nome { get; set; }
    }
  }
}
