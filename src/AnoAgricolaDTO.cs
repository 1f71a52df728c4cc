/*
 * Represents an agricultural year with its start and end years, active flag, formatted label,
 * selection state and UTC-labelled dates. Clona and Copia duplicate every stored property, while
 * Situacao is computed from Ativo.
 */
using PropertyChanged;
using System;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class AnoAgricolaDTO : DTOBase
    {

        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public int AnoInicial { get; set; }
        public int AnoFinal { get; set; }

        public bool Ativo { get; set; }

        public string AnoFormatado { get; set; }

        public bool IsChecked { get; set; }

        private DateTime dataInicial;
        /// <summary>
        /// SpecifyKind only relabels the value and does not shift the clock time, so 10:00 marked
        /// Local is stored as 10:00 marked Utc.
        /// </summary>
        public DateTime DataInicial { get { return dataInicial; } set { dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc); } }
        private DateTime dataFinal;
        public DateTime DataFinal { get { return dataFinal; } set { dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc); } }

        /// <summary>
        /// Derived on each read, so it follows Ativo and needs no copying.
        /// </summary>
        public string Situacao { get { return Ativo ? "Ativo" : "Inativo"; } }

        public AnoAgricolaDTO Clona() {
            AnoAgricolaDTO novoAnoAgricola = new AnoAgricolaDTO();
            Copia(this, novoAnoAgricola);
            return novoAnoAgricola;
        }

        /// <summary>
        /// AnoFormatado is copied as stored, not recomputed from AnoInicial and AnoFinal. The dates
        /// pass through the setters again, which leaves values already marked Utc unchanged, and
        /// TimeStamp stays a shared array reference.
        /// </summary>
        public static void Copia(AnoAgricolaDTO anoOrigem, AnoAgricolaDTO anoDestino)
        {
            anoDestino.Id = anoOrigem.Id;
            anoDestino.TimeStamp = anoOrigem.TimeStamp;
            anoDestino.AnoInicial = anoOrigem.AnoInicial;
            anoDestino.AnoFinal = anoOrigem.AnoFinal;
            anoDestino.AnoFormatado = anoOrigem.AnoFormatado;
            anoDestino.Ativo = anoOrigem.Ativo;
            anoDestino.DataInicial = anoOrigem.DataInicial;
            anoDestino.DataFinal = anoOrigem.DataFinal;
            anoDestino.IsChecked = anoOrigem.IsChecked;
        }
    }
}
