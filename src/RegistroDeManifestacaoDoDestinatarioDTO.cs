/*
 * Pairs a summary id with a manifestation code, with change notification added.
 */
using PropertyChanged;

namespace DataTransfer.DTO
{
  [AddINotifyPropertyChangedInterface]
  public class RegistroDeManifestacaoDoDestinatarioDTO
  {
    public int IdResumo { get; set; }

    public int CodigoManifestacao { get; set; }
  }
}
