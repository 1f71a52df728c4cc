/*
 * Wraps a single preference holding a user id, DataInicial and DataFinal, and the
 * SomenteDatasComAtividades flag. All properties store values exactly as assigned, with no
 * notification or validation.
 */
using System;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class PreferenciasDeAtividadesAgricolasDTO
    {
        private PreferenciaDTO preferencia;

        public PreferenciaDTO Preferencia { get => preferencia; set => preferencia = value; }

        public class PreferenciaDTO
        {
            private Int32 idUsuario;
            private DateTime dataInicial;
            private DateTime dataFinal;
            private Boolean somenteDatasComAtividades;

            public Int32 IdUsuario { get => idUsuario; set => idUsuario = value; }
            /// <summary>
            /// The DateTime Kind is kept as assigned, unlike the ToUtc or SpecifyKind setters in
            /// other DTOs here.
            /// </summary>
            public DateTime DataInicial { get => dataInicial; set => dataInicial = value; }
            public DateTime DataFinal { get => dataFinal; set => dataFinal = value; }
            public Boolean SomenteDatasComAtividades { get => somenteDatasComAtividades; set => somenteDatasComAtividades = value; }
        }
    }
}
