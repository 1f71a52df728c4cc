/*
 * Holds a batch of approval records in two shapes: records pointing at company and user objects,
 * or records holding only ids, with each object kept once in a dictionary keyed by id. Normaliza
 * builds the dictionaries from the references on the records, and Denormaliza puts the references
 * back from the dictionaries using each record's id fields. The references are marked
 * IgnoreDataMember, so after a data-contract round trip only the ids remain, and Denormaliza needs
 * Empresas and Usuarios to be filled.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
  public class AprovacoesDTO : INotifyPropertyChanged
  {
    public AprovacoesDTO()
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public List<DataTransfer.DTO.AprovacoesDTO.AprovacaoDTO> Aprovacoes { get; set; }

    /// <summary>
    /// Keyed by EmpresaDTO.Id and replaced on every Normaliza call; Denormaliza throws
    /// KeyNotFoundException for any IdEmpresa missing here.
    /// </summary>
    public Dictionary<int, DataTransfer.DTO.AprovacoesDTO.EmpresaDTO> Empresas;

    /// <summary>
    /// Requesters and evaluators share this one map keyed by user id, so a person in both roles is
    /// stored once.
    /// </summary>
    public Dictionary<int, DataTransfer.DTO.AprovacoesDTO.UsuarioDTO> Usuarios;

    /// <summary>
    /// Needs Aprovacoes non-null and every record's Empresa and UsuarioSolicitante set, or the
    /// grouping throws; the records' id fields are neither read nor written here.
    /// </summary>
    public void Normaliza()
    {
      // Groups by Id and Nome together, so one Id seen with two Nome values gives two groups and
      // ToDictionary throws on the duplicate key; records with companies 1, 1 and 2 give two
      // entries.
      IEnumerable<DataTransfer.DTO.AprovacoesDTO.EmpresaDTO> empresas = this.Aprovacoes
        .GroupBy(aprovacao => new { Id = aprovacao.Empresa.Id, Nome = aprovacao.Empresa.Nome })
        .Select(grupos => new AprovacoesDTO.EmpresaDTO
        {
          Id = grupos.Key.Id,
          Nome = grupos.Key.Nome
        });
      this.Empresas = empresas.ToDictionary((AprovacoesDTO.EmpresaDTO e) => e.Id);
      IEnumerable<DataTransfer.DTO.AprovacoesDTO.UsuarioDTO> solicitantes = this.Aprovacoes
        .GroupBy(aprovacao => new { Id = aprovacao.UsuarioSolicitante.Id, Nome = aprovacao.UsuarioSolicitante.Nome })
        .Select(grupos => new AprovacoesDTO.UsuarioDTO
        {
          Id = grupos.Key.Id,
          Nome = grupos.Key.Nome
        });
      this.Usuarios = new Dictionary<int, AprovacoesDTO.UsuarioDTO>();
      // Users are added behind a ContainsKey check, so a repeated Id keeps the first entry instead
      // of throwing.
      foreach (AprovacoesDTO.UsuarioDTO usuario in solicitantes.ToList<DataTransfer.DTO.AprovacoesDTO.UsuarioDTO>())
      {
        if (!this.Usuarios.ContainsKey(usuario.Id))
        {
          this.Usuarios.Add(usuario.Id, usuario);
        }
      }
      // Records without an evaluator are skipped; an evaluator already stored as a requester keeps
      // that entry.
      foreach (AprovacoesDTO.UsuarioDTO avaliador in (from aprovacao in this.Aprovacoes
                                                     where aprovacao.UsuarioAvaliador != null
                                                     group aprovacao by new { Id = aprovacao.UsuarioAvaliador.Id, Nome = aprovacao.UsuarioAvaliador.Nome } into grupos
                                                     select new AprovacoesDTO.UsuarioDTO
                                                     {
                                                       Id = grupos.Key.Id,
                                                       Nome = grupos.Key.Nome
                                                     }).ToList<DataTransfer.DTO.AprovacoesDTO.UsuarioDTO>())
      {
        if (!this.Usuarios.ContainsKey(avaliador.Id))
        {
          this.Usuarios.Add(avaliador.Id, avaliador);
        }
      }
    }

    /// <summary>
    /// Requires Empresas and Usuarios to hold every id the records use; a null IdUsuarioAvaliador
    /// sets UsuarioAvaliador to null.
    /// </summary>
    public void Denormaliza()
    {
      foreach (AprovacoesDTO.AprovacaoDTO current in this.Aprovacoes)
      {
        current.Empresa = this.Empresas[current.IdEmpresa];
        current.UsuarioSolicitante = this.Usuarios[current.IdUsuarioSolicitante];
        current.UsuarioAvaliador = current.IdUsuarioAvaliador.HasValue ? this.Usuarios[current.IdUsuarioAvaliador.Value] : null;
      }
    }

    /// <summary>
    /// With EmitDefaultValue false, zero ids, null nullables and default dates are left out of the
    /// serialized form and read back as their defaults.
    /// </summary>
    [DataContract(Name = "DC293", Namespace = "")]
    public class AprovacaoDTO
    {
      private DateTime dataDaSolicitacao;
      private DateTime? dataDaAprovacao;

      public AprovacaoDTO()
      {
      }

      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int IdAprovacao { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public int IdEmpresa { get; set; }

      [DataMember(Name = "C", EmitDefaultValue = false)]
      public int IdUsuarioSolicitante { get; set; }

      [IgnoreDataMember]
      public DataTransfer.DTO.AprovacoesDTO.EmpresaDTO Empresa { get; set; }

      [IgnoreDataMember]
      public DataTransfer.DTO.AprovacoesDTO.UsuarioDTO UsuarioSolicitante { get; set; }

      [DataMember(Name = "D", EmitDefaultValue = false)]
      public DateTime DataDaSolicitacao
      {
        get
        {
          return this.dataDaSolicitacao;
        }
        set
        {
          // Stores the result of ToUtc instead of the raw value, so the getter returns that
          // converted date.
          this.dataDaSolicitacao = value.ToUtc();
        }
      }

      [DataMember(Name = "E", EmitDefaultValue = false)]
      public int CodigoDaOperacao { get; set; }

      [DataMember(Name = "F", EmitDefaultValue = false)]
      public int? IdOrigem { get; set; }

      [DataMember(Name = "G", EmitDefaultValue = false)]
      public int CodigoDaSituacao { get; set; }

      [DataMember(Name = "H", EmitDefaultValue = false)]
      public int? IdUsuarioAvaliador { get; set; }

      [IgnoreDataMember]
      public DataTransfer.DTO.AprovacoesDTO.UsuarioDTO UsuarioAvaliador { get; set; }

      [DataMember(Name = "I", EmitDefaultValue = false)]
      public DateTime? DataDaAvaliacao
      {
        get
        {
          return this.dataDaAprovacao;
        }
        set
        {
          // Applies the same ToUtc step as DataDaSolicitacao to the nullable value.
          this.dataDaAprovacao = value.ToUtc();
        }
      }
    }

    [DataContract(Name = "DC293a", Namespace = "")]
    public class EmpresaDTO
    {
      public EmpresaDTO()
      {
      }

      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }

    [DataContract(Name = "DC293b", Namespace = "")]
    public class UsuarioDTO
    {
      public UsuarioDTO()
      {
      }

      [DataMember(Name = "A", EmitDefaultValue = false)]
      public int Id { get; set; }

      [DataMember(Name = "B", EmitDefaultValue = false)]
      public string Nome { get; set; }
    }
  }
}
