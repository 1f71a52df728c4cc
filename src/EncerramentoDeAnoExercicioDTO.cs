/*
 * Holds the year-end closing status of one company for one agricultural year: company id and name,
 * year id and a situation text. The class implements INotifyPropertyChanged itself instead of
 * inheriting a base. Each setter skips unchanged values and otherwise raises PropertyChanged.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class EncerramentoDeAnoExercicioDTO : INotifyPropertyChanged
    {
        private int idEmpresa;
        public int IdEmpresa { get => idEmpresa; set { if (idEmpresa == value) return; idEmpresa = value; DispararAEventoDeMudanaDePropriedade(ks.IdEmpresa); } }

        private int idAnoAgricola;
        public int IdAnoAgricola { get => idAnoAgricola; set { if (idAnoAgricola == value) return; idAnoAgricola = value; DispararAEventoDeMudanaDePropriedade(ks.IdAnoAgricola); } }

        private string nomeDaEmpresa;
        public string NomeDaEmpresa { get => nomeDaEmpresa; set { if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal)) return; nomeDaEmpresa = value; DispararAEventoDeMudanaDePropriedade(ks.NomeDaEmpresa); } }

        private string situacao;
        public string Situacao { get => situacao; set { if (string.Equals(situacao, value, StringComparison.Ordinal)) return; situacao = value; DispararAEventoDeMudanaDePropriedade(ks.Situacao); } }

        /// <summary>
        /// The attribute targets the event's backing field, so that under binary serialization the
        /// subscribed handlers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void DispararAEventoDeMudanaDePropriedade(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
