/*
 * Holds one movement with an id, timestamp bytes, item, type and user ids, an optional
 * IdAnoAgricola, an optional reference date, a movement date and a value. Each setter returns when
 * the new value equals the stored one; otherwise it stores the value and calls ofp with the
 * matching ks member. Both date setters relabel the stored value as UTC.
 */
using System;

namespace DataTransfer.DTO
{
    public class MovimentoDeImobilizadoDTO : DTOBase
    {
        /// <summary>
        /// Routes every setter's notification through the inherited OnPropertyChanged.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

        int id;
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                if (this.id == value) {
                    return;
                }
                this.id = value;
                this.ofp(ks.Id);
            }
        }
        byte[] timeStamp;
        public byte[] TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                // Arrays compare by reference, so a new array with identical bytes still notifies.
                if (Equals(this.timeStamp, value)) {
                    return;
                }
                this.timeStamp = value;
                this.ofp(ks.TimeStamp);
            }
        }
        int idItem;
        public int IdItem
        {
            get
            {
                return this.idItem;
            }
            set
            {
                if (this.idItem == value) {
                    return;
                }
                this.idItem = value;
                this.ofp(ks.IdItem);
            }
        }
        int idTipo;
        public int IdTipo
        {
            get
            {
                return this.idTipo;
            }
            set
            {
                if (this.idTipo == value) {
                    return;
                }
                this.idTipo = value;
                this.ofp(ks.IdTipo);
            }
        }
        int idUsuario;
        public int IdUsuario
        {
            get
            {
                return this.idUsuario;
            }
            set
            {
                if (this.idUsuario == value) {
                    return;
                }
                this.idUsuario = value;
                this.ofp(ks.IdUsuario);
            }
        }
        int? idAnoAgricola;
        public int? IdAnoAgricola
        {
            get
            {
                return this.idAnoAgricola;
            }
            set
            {
                // Null equals null, so clearing this id again raises nothing.
                if (this.idAnoAgricola == value) {
                    return;
                }
                this.idAnoAgricola = value;
                this.ofp(ks.IdAnoAgricola);
            }
        }
        DateTime? dataDeReferencia;
        public DateTime? DataDeReferencia
        {
            get
            {
                return this.dataDeReferencia;
            }
            set
            {
                // The check uses the incoming value before it is relabelled. Because DateTime
                // equality ignores Kind, only a different tick count gets past it.
                if (this.dataDeReferencia == value) {
                    return;
                }
                // SpecifyKind changes the Kind label without converting, so 10:00 Local is stored
                // as 10:00 Utc and is not shifted by the offset. Null stays null.
                this.dataDeReferencia = value == null ? (DateTime?)null : DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                this.ofp(ks.DataDeReferencia);
            }
        }
        DateTime dataDoMovimento;
        public DateTime DataDoMovimento
        {
            get
            {
                return this.dataDoMovimento;
            }
            set
            {
                // This uses the same tick-only comparison, so a value with equal ticks but Local
                // Kind is ignored and the stored UTC value is kept.
                if (this.dataDoMovimento == value) {
                    return;
                }
                this.dataDoMovimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.ofp(ks.DataDoMovimento);
            }
        }
        decimal valor;
        public decimal Valor
        {
            get
            {
                return this.valor;
            }
            set
            {
                // Decimal equality ignores scale, so assigning 5.00 when 5.0 is stored counts as
                // unchanged.
                if (this.valor == value) {
                    return;
                }
                this.valor = value;
                this.ofp(ks.Valor);
            }
        }
    }
}
