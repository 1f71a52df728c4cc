/*
 * Holds batch, storage-location and user ids plus a timestamp that passes through ToUtc when
 * assigned; it raises no change notifications.
 */
namespace DataTransfer.DTO
{
  using System;
  using Infra.TypeExtension;

  public class RegistroDeProducaoDeBateladaDeRacaoDTO
  {
    DateTime dataEHora;

    public int IdBatelada { get; set; }
    public int IdLocalDeArmazenagem { get; set; }
    public int IdUsuario { get; set; }
    public DateTime DataEHora
    {
      get { return dataEHora; }
      set { dataEHora = value.ToUtc(); }
    }
  }
}
