/*
 * Holds the date range, level id, company ids and a zero-balance switch for an IRPF balancete.
 * Dates are stored after ToUtc, with no change events. Copia and Clona produce a copy whose
 * company list is separate from the source's.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace DataTransfer.DTO
{
    public class FiltroDoBalanceteIRPFDTO
    {
        #region Fields

        private DateTime dataInicial;
        private DateTime dataFinal;

        #endregion Fields

        #region Properties

        public DateTime DataInicial
        {
            get
            {
                return dataInicial;
            }
            set
            {
                dataInicial = value.ToUtc();
            }
        }

        public DateTime DataFinal
        {
            get
            {
                return dataFinal;
            }
            set
            {
                dataFinal = value.ToUtc();
            }
        }

        public Int32 IdGrau { get; set; }

        public List<int> IdsEmpresas { get; set; }

        public Boolean IncluirContasSemSaldo { get; set; }

        #endregion Properties

        #region Methods

        public static void Copia(FiltroDoBalanceteIRPFDTO origem, FiltroDoBalanceteIRPFDTO destino)
        {
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.IdGrau = origem.IdGrau;
            // A new list keeps the clone's ids apart from the source's, but a null
            // origem.IdsEmpresas makes ToList throw ArgumentNullException.
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IncluirContasSemSaldo = origem.IncluirContasSemSaldo;
        }

        /// <summary>
        /// Copia passes each date through ToUtc again on its way into the clone.
        /// </summary>
        public FiltroDoBalanceteIRPFDTO Clona()
        {
            FiltroDoBalanceteIRPFDTO clone = new FiltroDoBalanceteIRPFDTO();
            Copia(this, clone);
            return clone;
        }

        #endregion Methods
    }
}
