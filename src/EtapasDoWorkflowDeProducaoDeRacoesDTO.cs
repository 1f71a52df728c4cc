/*
 * Lists workflow stages, each with a name and a log holding a user name and a timestamp. The
 * timestamp passes through ToUtc when it is assigned.
 */
using System;
using System.Collections.Generic;

using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class EtapasDoWorkflowDeProducaoDeRacoesDTO
    {
        public List<EtapaDTO> Etapas { get; set; }

        #region DTOs that form this class.

        public class EtapaDTO
        {
            public string Nome { get; set; }

            /// <summary>
            /// Null until assigned, so a stage can exist without a log.
            /// </summary>
            public LogDTO Log { get; set; }
        }

        public class LogDTO
        {
            public string NomeDoUsuario { get; set; }

            public DateTime DataEHora
            {
                get { return _dataEHora; }
                set
                {
                    _dataEHora = value.ToUtc();
                }
            }
            private DateTime _dataEHora;
        }

        #endregion
    }
}
