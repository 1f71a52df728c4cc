/*
 * Records an order id, a byte-array timestamp, a date and a reason, notifying through the
 * inherited OnPropertyChanged only when a value actually changes.
 */
namespace DataTransfer.DTO
{
    using System;

    public class CancelamentoDeOrdemDeServicoDTO : DTOBase
    {
        public CancelamentoDeOrdemDeServicoDTO() { }
        /// <summary>
        /// Assigns through the setters, so the date is marked UTC; the reason stays null until it
        /// is set.
        /// </summary>
        public CancelamentoDeOrdemDeServicoDTO(int idOrdem, byte[] timeStamp, DateTime data)
        {
            IdOrdem = idOrdem;
            TimeStamp = timeStamp;
            Data = data;
        }
        private System.Int32 idOrdem;
        public System.Int32 IdOrdem { get { return idOrdem; } set { if (idOrdem == value) { return; } idOrdem = value; OnPropertyChanged(Constants.NomesDasPropriedades.IdOrdem); } }
        private byte[] timeStamp;
        /// <summary>
        /// object.Equals compares array references, so a new array with identical bytes still
        /// counts as a change. The array is stored, not copied.
        /// </summary>
        public byte[] TimeStamp { get { return timeStamp; } set { if (object.Equals(timeStamp,value)) { return; } timeStamp = value; OnPropertyChanged(Constants.NomesDasPropriedades.TimeStamp); } }
        private DateTime data;
    	public DateTime Data { get { return data; } set { if (System.DateTime.Equals(data,value)) { return; } data = DateTime.SpecifyKind(value, DateTimeKind.Utc); OnPropertyChanged(Constants.NomesDasPropriedades.Data); } }
        private string motivo;
        public string Motivo { get { return motivo; } set { if (string.Equals(motivo,value,StringComparison.Ordinal)) { return; } motivo = value; OnPropertyChanged(Constants.NomesDasPropriedades.Motivo); } }
    }
}
