/*
 * Holds an id, a version string and a date. It raises PropertyChanged only when a setter receives
 * a value different from the stored one, and the date is always stored marked as UTC.
 */
using System;

namespace DataTransfer.DTO
{
    public class BoletimDeVersaoDTO : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Int32 id;
        public System.Int32 Id { get { return id; } set { if (id == value) { return; } id = value; OnPropertyChanged(Constants.NomesDasPropriedades.Id); } }
        private System.String versao;
        public System.String Versao { get { return versao; } set { if (string.Equals(versao,value,StringComparison.Ordinal)) { return; } versao = value; OnPropertyChanged(Constants.NomesDasPropriedades.Versao); } }
        private System.DateTime data;
    	/// <summary>
    	/// SpecifyKind relabels without converting, so a local 10:00 is kept as 10:00 UTC.
    	/// DateTime.Equals ignores Kind, so the same ticks with another Kind return early and keep
    	/// the stored Kind.
    	/// </summary>
    	public System.DateTime Data { get { return data; } set { if (System.DateTime.Equals(data,value)) { return; } data = DateTime.SpecifyKind(value, DateTimeKind.Utc); OnPropertyChanged(Constants.NomesDasPropriedades.Data); } }

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
