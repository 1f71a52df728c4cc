/*
 * Holds a flat record of ids, company and supplier names, a reference date, document and origin
 * text, group and account classifications, a quantity, a value and extra info. It notifies
 * listeners through PropertyChanged whenever a setter actually changes a value. Every setter first
 * compares the new value with the stored one and returns early on a match, so assigning the same
 * value twice raises at most one notification. The comparison rule depends on the type: ordinal
 * for strings, tick-based for dates, numeric for decimals and boxed equality for the nullable
 * supplier id.
 */
namespace DataTransfer.DTO
{
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;

  public class BIDespesaDTO : INotifyPropertyChanged
  {
    /// <summary>
    /// Before any assignment, reads return the field defaults: 0, null, DateTime.MinValue and 0m.
    /// No event is raised for these starting values.
    /// </summary>
    int idLancamento;
    int idEmpresa;
    string nomeDaEmpresa;
    DateTime dataDeReferencia;
    int? idFornecedor;
    string cnpjCpfDoFornecedor;
    string nomeDoFornecedor;
    string anoAgricola;
    string numeroDocumento;
    string origem;
    string classificacaoDoGrupo;
    string nomeDoGrupo;
    string classificacaoDaConta;
    string nomeDaConta;
    decimal quantidade;
    decimal valor;
    string infoAdicional;

    public int IdLancamento
    {
      get
      {
        return idLancamento;
      }
      set
      {
        // Plain == for ints. The early return keeps bound listeners from refreshing when the value
        // has not changed.
        if (idLancamento == value)
          return;
        idLancamento = value;
        // The event is raised only after the field is written, so a handler reading IdLancamento
        // sees the new value.
        OnPropertyChanged(ks.IdLancamento);
      }
    }

    public int IdEmpresa
    {
      get
      {
        return idEmpresa;
      }
      set
      {
        if (idEmpresa == value)
          return;
        idEmpresa = value;
        OnPropertyChanged(ks.IdEmpresa);
      }
    }

    public string NomeDaEmpresa
    {
      get
      {
        return nomeDaEmpresa;
      }
      set
      {
        // The comparison is ordinal and case-sensitive, so changing "Ana" to "ANA" counts as a
        // change. Null to null is not a change, but null to an empty string is.
        if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal))
          return;
        nomeDaEmpresa = value;
        OnPropertyChanged(ks.NomeDaEmpresa);
      }
    }

    public DateTime DataDeReferencia
    {
      get
      {
        return dataDeReferencia;
      }
      set
      {
        // DateTime.Equals compares ticks only. A value with the same ticks but a different Kind is
        // treated as equal, so it is neither stored nor announced.
        if (DateTime.Equals(dataDeReferencia, value))
          return;
        dataDeReferencia = value;
        OnPropertyChanged(ks.DataDeReferencia);
      }
    }

    public int? IdFornecedor
    {
      get
      {
        return idFornecedor;
      }
      set
      {
        // With int? operands this resolves to the static object.Equals on boxed values: null vs
        // null is equal, null vs 5 is a change, and 5 vs 5 is not.
        if (int.Equals(idFornecedor, value))
          return;
        idFornecedor = value;
        OnPropertyChanged(ks.IdFornecedor);
      }
    }

    public string CnpjCpfDoFornecedor
    {
      get
      {
        return cnpjCpfDoFornecedor;
      }
      set
      {
        if (string.Equals(cnpjCpfDoFornecedor, value, StringComparison.Ordinal))
          return;
        cnpjCpfDoFornecedor = value;
        OnPropertyChanged(ks.CnpjCpfDoFornecedor);
      }
    }

    public string NomeDoFornecedor
    {
      get
      {
        return nomeDoFornecedor;
      }
      set
      {
        if (string.Equals(nomeDoFornecedor, value, StringComparison.Ordinal))
          return;
        nomeDoFornecedor = value;
        OnPropertyChanged(ks.NomeDoFornecedor);
      }
    }

    public string AnoAgricola
    {
      get
      {
        return anoAgricola;
      }
      set
      {
        if (string.Equals(anoAgricola, value, StringComparison.Ordinal))
          return;
        anoAgricola = value;
        OnPropertyChanged(ks.AnoAgricola);
      }
    }

    public string NumeroDocumento
    {
      get
      {
        return numeroDocumento;
      }
      set
      {
        if (string.Equals(numeroDocumento, value, StringComparison.Ordinal))
          return;
        numeroDocumento = value;
        OnPropertyChanged(ks.NumeroDocumento);
      }
    }

    public string Origem
    {
      get
      {
        return origem;
      }
      set
      {
        if (string.Equals(origem, value, StringComparison.Ordinal))
          return;
        origem = value;
        OnPropertyChanged(ks.Origem);
      }
    }

    public string ClassificacaoDoGrupo
    {
      get
      {
        return classificacaoDoGrupo;
      }
      set
      {
        if (string.Equals(classificacaoDoGrupo, value, StringComparison.Ordinal))
          return;
        classificacaoDoGrupo = value;
        OnPropertyChanged(ks.ClassificacaoDoGrupo);
      }
    }

    public string NomeDoGrupo
    {
      get
      {
        return nomeDoGrupo;
      }
      set
      {
        if (string.Equals(nomeDoGrupo, value, StringComparison.Ordinal))
          return;
        nomeDoGrupo = value;
        OnPropertyChanged(ks.NomeDoGrupo);
      }
    }

    public string ClassificacaoDaConta
    {
      get
      {
        return classificacaoDaConta;
      }
      set
      {
        if (string.Equals(classificacaoDaConta, value, StringComparison.Ordinal))
          return;
        classificacaoDaConta = value;
        OnPropertyChanged(ks.ClassificacaoDaConta);
      }
    }

    public string NomeDaConta
    {
      get
      {
        return nomeDaConta;
      }
      set
      {
        if (string.Equals(nomeDaConta, value, StringComparison.Ordinal))
          return;
        nomeDaConta = value;
        OnPropertyChanged(ks.NomeDaConta);
      }
    }

    public decimal Quantidade
    {
      get
      {
        return quantidade;
      }
      set
      {
        // Decimal equality is numeric and ignores scale. With 1.0 stored, assigning 1.00 returns
        // early, so the stored value keeps the scale of 1.0.
        if (decimal.Equals(quantidade, value))
          return;
        quantidade = value;
        OnPropertyChanged(ks.Quantidade);
      }
    }

    public decimal Valor
    {
      get
      {
        return valor;
      }
      set
      {
        if (decimal.Equals(valor, value))
          return;
        valor = value;
        OnPropertyChanged(ks.Valor);
      }
    }

    public string InfoAdicional
    {
      get
      {
        return infoAdicional;
      }
      set
      {
        if (string.Equals(infoAdicional, value, StringComparison.Ordinal))
          return;
        infoAdicional = value;
        OnPropertyChanged(ks.InfoAdicional);
      }
    }

    /// <summary>
    /// Raised with this instance as sender, once for each assignment that changes a value.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    [System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      // The delegate is copied to a local before the null check. A handler removed on another
      // thread between the check and the call then cannot leave a null to invoke.
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(this, eventArgs);
      }
    }
  }
}
