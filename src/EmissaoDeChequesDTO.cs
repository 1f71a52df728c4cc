/*
 * Holds the data for issuing cheques from one checking account: an account id, a date, the first
 * and last available cheque numbers and the list of cheques to issue. Each setter returns early on
 * an unchanged value and otherwise stores it and reports the change through the inherited
 * OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using Infra;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class EmissaoDeChequesDTO : DTOBase
    {
        private int idContaCorrente;
        public int IdContaCorrente { get => idContaCorrente; set { if (idContaCorrente == value) return; idContaCorrente = value; DispararAEventoDeMudanaDePropriedade(ks.IdContaCorrente); } }

        private DateTime data;
        /// <summary>
        /// DateTime.Equals compares ticks only, so the same ticks with another Kind are ignored. A
        /// stored value is relabelled Utc without shifting the clock time, so 10:00 Local is kept
        /// as 10:00 Utc.
        /// </summary>
        public DateTime Data { get => data; set { if (DateTime.Equals(data, value)) return; data = DateTime.SpecifyKind(value, DateTimeKind.Utc); DispararAEventoDeMudanaDePropriedade(ks.Data); } }

        private int numeroDoPrimeiroChequeDisponivel;
        public int NumeroDoPrimeiroChequeDisponivel { get => numeroDoPrimeiroChequeDisponivel; set { if (numeroDoPrimeiroChequeDisponivel == value) return; numeroDoPrimeiroChequeDisponivel = value; DispararAEventoDeMudanaDePropriedade(ks.NumeroDoPrimeiroChequeDisponivel); } }

        private int numeroDoUltimoChequeDisponivel;
        public int NumeroDoUltimoChequeDisponivel { get => numeroDoUltimoChequeDisponivel; set { if (numeroDoUltimoChequeDisponivel == value) return; numeroDoUltimoChequeDisponivel = value; DispararAEventoDeMudanaDePropriedade(ks.NumeroDoUltimoChequeDisponivel); } }

        private List<ChequeAEmitirDTO> chequesAEmitir;
        /// <summary>
        /// Object.Equals on a list compares references, so assigning the same list instance raises
        /// nothing, and adding or removing cheques inside it never notifies.
        /// </summary>
        public List<ChequeAEmitirDTO> ChequesAEmitir { get => chequesAEmitir; set { if (Object.Equals(chequesAEmitir, value)) return; chequesAEmitir = value; DispararAEventoDeMudanaDePropriedade(ks.ChequesAEmitir); } }

        protected void DispararAEventoDeMudanaDePropriedade(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
