/*
 * Holds the state of one feed-production workflow (id, timestamp, production date, medicated flag
 * and a list of steps) as objects that report changes through INotifyPropertyChanged. The outer
 * class and its nested EtapaDTO and LogDTO share one private set of cached
 * PropertyChangedEventArgs, and every setter returns early when the new value equals the stored
 * one, so events fire only on real changes. The six step properties are computed lookups over
 * Etapas by step number, and the Etapas setter raises their notifications too. Copia and Clona
 * give each step its own copy of its log.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Constants.VO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
  public class WorkflowDeProducaoDeRacoesDTO : INotifyPropertyChanged
  {
    private int _Id;

    public int Id
    {
      get => _Id;
      set
      {
        if (_Id == value)
        {
          return;
        }

        _Id = value;
        RaisePropertyChanged(PropertyNames.Id);
      }
    }

    /// <summary>
    /// Equals on arrays compares references, so assigning a new array with identical bytes still
    /// counts as a change and raises the event.
    /// </summary>
    private byte[] _TimeStamp;

    public byte[] TimeStamp
    {
      get => _TimeStamp;
      set
      {
        if (Equals(_TimeStamp, value))
        {
          return;
        }

        _TimeStamp = value;
        RaisePropertyChanged(PropertyNames.TimeStamp);
      }
    }

    private DateTime _DataDeProducao;

    public DateTime DataDeProducao
    {
      get => _DataDeProducao;
      set
      {
        // DateTime.Equals compares ticks only, ignoring Kind, and the check is against the
        // incoming value before ToUtc is applied to what gets stored.
        if (DateTime.Equals(_DataDeProducao, value))
        {
          return;
        }

        _DataDeProducao = value.ToUtc();
        RaisePropertyChanged(PropertyNames.DataDeProducao);
      }
    }

    private bool _IsContemRacoesMedicadas;

    public bool IsContemRacoesMedicadas
    {
      get => _IsContemRacoesMedicadas;
      set
      {
        if (_IsContemRacoesMedicadas == value)
        {
          return;
        }

        _IsContemRacoesMedicadas = value;
        RaisePropertyChanged(PropertyNames.IsContemRacoesMedicadas);
      }
    }

    private System.Collections.Generic.List<EtapaDTO> _Etapas;

    /// <summary>
    /// Assigning a list fires seven events because the six step properties below are derived from
    /// it; adding to or removing from the same list in place raises nothing, since the reference is
    /// unchanged.
    /// </summary>
    public System.Collections.Generic.List<EtapaDTO> Etapas
    {
      get => _Etapas;
      set
      {
        if (Equals(_Etapas, value))
        {
          return;
        }

        _Etapas = value;
        RaisePropertyChanged(PropertyNames.EtapaDePlanejamentoDaProducao);
        RaisePropertyChanged(PropertyNames.EtapaDeVerificacaoDeIngredientes);
        RaisePropertyChanged(PropertyNames.EtapaDePesagemDeMedicamentos);
        RaisePropertyChanged(PropertyNames.EtapaDePesagemDeMicroIngredientes);
        RaisePropertyChanged(PropertyNames.EtapaDeConferenciaDaPesagem);
        RaisePropertyChanged(PropertyNames.EtapaDeMisturaArmazenagem);
        RaisePropertyChanged(PropertyNames.Etapas);
      }
    }

    /// <summary>
    /// Each step property returns the first element whose NumeroDaEtapa matches that step's number
    /// in EtapaDeProducaoDeRacoesVO, or null when none matches; FirstOrDefault throws if Etapas
    /// itself is null.
    /// </summary>
    public EtapaDTO EtapaDePlanejamentoDaProducao => Etapas.FirstOrDefault(e => e.NumeroDaEtapa ==
      EtapaDeProducaoDeRacoesVO.PlanejamentoDaProducao.Numero);

    public EtapaDTO EtapaDeVerificacaoDeIngredientes => Etapas.FirstOrDefault(e => e.NumeroDaEtapa ==
      EtapaDeProducaoDeRacoesVO.VerificacaoDeIngredientes.Numero);

    /// <summary>
    /// Matches the DosagemDeMedicamentos number, not a constant named after pesagem.
    /// </summary>
    public EtapaDTO EtapaDePesagemDeMedicamentos => Etapas.FirstOrDefault(e => e.NumeroDaEtapa ==
      EtapaDeProducaoDeRacoesVO.DosagemDeMedicamentos.Numero);

    public EtapaDTO EtapaDePesagemDeMicroIngredientes => Etapas.FirstOrDefault(e => e.NumeroDaEtapa ==
      EtapaDeProducaoDeRacoesVO.PesagemDeMicroIngredientes.Numero);

    public EtapaDTO EtapaDeConferenciaDaPesagem => Etapas.FirstOrDefault(e => e.NumeroDaEtapa ==
      EtapaDeProducaoDeRacoesVO.ConferenciaDaPesagem.Numero);

    public EtapaDTO EtapaDeMisturaArmazenagem => Etapas.FirstOrDefault(e => e.NumeroDaEtapa ==
      EtapaDeProducaoDeRacoesVO.MisturaEArmazenagem.Numero);

    /// <summary>
    /// Marks the compiler-generated delegate field as non-serialized, so subscribers are not
    /// carried along when the object is serialized.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      // With no subscribers the null-conditional call does nothing.
      PropertyChanged?.Invoke(this, eventArgs);
    }

    /// <summary>
    /// One static instance per property name is reused for every raise instead of allocating new
    /// event args; the nested classes reach it because nested types can see their container's
    /// private members.
    /// </summary>
    private static class PropertyNames
    {
      public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");
      public static readonly PropertyChangedEventArgs TimeStamp = new PropertyChangedEventArgs("TimeStamp");
      public static readonly PropertyChangedEventArgs DataDeProducao = new PropertyChangedEventArgs("DataDeProducao");
      public static readonly PropertyChangedEventArgs IsContemRacoesMedicadas = new PropertyChangedEventArgs("IsContemRacoesMedicadas");
      public static readonly PropertyChangedEventArgs EtapaDePlanejamentoDaProducao = new PropertyChangedEventArgs("EtapaDePlanejamentoDaProducao");
      public static readonly PropertyChangedEventArgs EtapaDeVerificacaoDeIngredientes = new PropertyChangedEventArgs("EtapaDeVerificacaoDeIngredientes");
      public static readonly PropertyChangedEventArgs EtapaDePesagemDeMedicamentos = new PropertyChangedEventArgs("EtapaDePesagemDeMedicamentos");
      public static readonly PropertyChangedEventArgs EtapaDePesagemDeMicroIngredientes = new PropertyChangedEventArgs("EtapaDePesagemDeMicroIngredientes");
      public static readonly PropertyChangedEventArgs EtapaDeConferenciaDaPesagem = new PropertyChangedEventArgs("EtapaDeConferenciaDaPesagem");
      public static readonly PropertyChangedEventArgs EtapaDeMisturaArmazenagem = new PropertyChangedEventArgs("EtapaDeMisturaArmazenagem");
      public static readonly PropertyChangedEventArgs Etapas = new PropertyChangedEventArgs("Etapas");
      public static readonly PropertyChangedEventArgs IdWorkflow = new PropertyChangedEventArgs("IdWorkflow");
      public static readonly PropertyChangedEventArgs NumeroDaEtapa = new PropertyChangedEventArgs("NumeroDaEtapa");
      public static readonly PropertyChangedEventArgs Log = new PropertyChangedEventArgs("Log");
      public static readonly PropertyChangedEventArgs IdUsuario = new PropertyChangedEventArgs("IdUsuario");
      public static readonly PropertyChangedEventArgs NomeDoUsuario = new PropertyChangedEventArgs("NomeDoUsuario");
      public static readonly PropertyChangedEventArgs DataEHoraRealizacao = new PropertyChangedEventArgs("DataEHoraRealizacao");
    }

    #region EtapaDTO -- Classes auxiliares

    public class EtapaDTO : INotifyPropertyChanged
    {
      private int _Id;

      public int Id
      {
        get => _Id;
        set
        {
          if (_Id == value)
          {
            return;
          }

          _Id = value;
          RaisePropertyChanged(PropertyNames.Id);
        }
      }

      private int _IdWorkflow;

      public int IdWorkflow
      {
        get => _IdWorkflow;
        set
        {
          if (_IdWorkflow == value)
          {
            return;
          }

          _IdWorkflow = value;
          RaisePropertyChanged(PropertyNames.IdWorkflow);
        }
      }

      private int _NumeroDaEtapa;

      public int NumeroDaEtapa
      {
        get => _NumeroDaEtapa;
        set
        {
          if (_NumeroDaEtapa == value)
          {
            return;
          }

          _NumeroDaEtapa = value;
          RaisePropertyChanged(PropertyNames.NumeroDaEtapa);
        }
      }

      /// <summary>
      /// Steps hold a LogDTO reference; Copia clones it rather than sharing it.
      /// </summary>
      private WorkflowDeProducaoDeRacoesDTO.LogDTO _Log;

      public WorkflowDeProducaoDeRacoesDTO.LogDTO Log
      {
        get => _Log;
        set
        {
          if (Equals(_Log, value))
          {
            return;
          }

          _Log = value;
          RaisePropertyChanged(PropertyNames.Log);
        }
      }

      /// <summary>
      /// Writes through the public setters, so destino raises events only for fields that differ; a
      /// null Log stays null, otherwise destino gets a fresh clone, and later edits to one step's
      /// log do not touch the other's.
      /// </summary>
      public static void Copia(WorkflowDeProducaoDeRacoesDTO.EtapaDTO origem, WorkflowDeProducaoDeRacoesDTO.EtapaDTO destino)
      {
        destino.Id = origem.Id;
        destino.IdWorkflow = origem.IdWorkflow;
        destino.NumeroDaEtapa = origem.NumeroDaEtapa;
        destino.Log = origem.Log?.Clona();
      }

      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;

      protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
      {
        PropertyChanged?.Invoke(this, eventArgs);
      }
    }

    #endregion

    /// <summary>
    /// Records who did a step (IdUsuario, NomeDoUsuario) and when (DataEHoraRealizacao).
    /// </summary>
    public class LogDTO : INotifyPropertyChanged
    {
      private int _IdUsuario;

      public int IdUsuario
      {
        get => _IdUsuario;
        set
        {
          if (_IdUsuario == value)
          {
            return;
          }

          _IdUsuario = value;
          RaisePropertyChanged(PropertyNames.IdUsuario);
        }
      }

      private string _NomeDoUsuario;

      public string NomeDoUsuario
      {
        get => _NomeDoUsuario;
        set
        {
          // Ordinal comparison is case-sensitive, and two nulls count as equal, so setting null
          // over null raises nothing.
          if (string.Equals(_NomeDoUsuario, value, StringComparison.Ordinal))
          {
            return;
          }

          _NomeDoUsuario = value;
          RaisePropertyChanged(PropertyNames.NomeDoUsuario);
        }
      }

      /// <summary>
      /// Public backing field: writing it directly skips both ToUtc and the change event, unlike
      /// the property below.
      /// </summary>
      public DateTime dataEHoraRealizacao;

      public DateTime DataEHoraRealizacao
      {
        get => dataEHoraRealizacao;
        set
        {
          if (DateTime.Equals(dataEHoraRealizacao, value))
          {
            return;
          }

          dataEHoraRealizacao = value.ToUtc();
          RaisePropertyChanged(PropertyNames.DataEHoraRealizacao);
        }
      }

      /// <summary>
      /// Because DataEHoraRealizacao is assigned through its setter, ToUtc runs again on the
      /// source's already stored value before it lands in destino.
      /// </summary>
      public static void Copia(WorkflowDeProducaoDeRacoesDTO.LogDTO origem, WorkflowDeProducaoDeRacoesDTO.LogDTO destino)
      {
        destino.DataEHoraRealizacao = origem.DataEHoraRealizacao;
        destino.IdUsuario = origem.IdUsuario;
        destino.NomeDoUsuario = origem.NomeDoUsuario;
      }

      /// <summary>
      /// The new instance starts with no PropertyChanged subscribers; only the three data values
      /// come across through Copia.
      /// </summary>
      public WorkflowDeProducaoDeRacoesDTO.LogDTO Clona()
      {
        WorkflowDeProducaoDeRacoesDTO.LogDTO novo = new WorkflowDeProducaoDeRacoesDTO.LogDTO();
        WorkflowDeProducaoDeRacoesDTO.LogDTO.Copia(this, novo);
        return novo;
      }

      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;

      protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
      {
        PropertyChanged?.Invoke(this, eventArgs);
      }
    }
  }
}
