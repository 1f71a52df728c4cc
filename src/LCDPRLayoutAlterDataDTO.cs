/*
 * Models accounting entries: each Lancamento has a reference date, document number, type code,
 * history text and a list of Partida lines, each with debit and credit account codes, an optional
 * property id, an amount, an entry type and a participant CNPJ/CPF. Lancamento is serialized under
 * contract name DC290a with single-letter member names.
 */
using Infra.Perform;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	[AutoRegisterForWcfDataContractApi]
	[AutoImplementsINotifyPropertyChanged]
	[PropertyChanged.AddINotifyPropertyChangedInterface]
    public class LCDPRLayoutAlterDataDTO
    {
        public List<Lancamento> Lancamentos { get; set; }

        #region Lançamento
        /// <summary>
        /// The empty namespace and single-letter names define the wire format; changing a
        /// DataMember Name breaks peers that read the old name, while renaming the C# property does
        /// not.
        /// </summary>
        [DataContract(Name = "DC290a", Namespace = "")]
        [AutoRegisterForWcfDataContractApi]
        public class Lancamento
        {
            /// <summary>
            /// With EmitDefaultValue false, a zero id, default DateTime or null string is left out
            /// of the output and read back as the type default.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdLancamento { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime DataReferencia { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int CodigoDoTipoDeDocumento { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Historico { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public List<Partida> Partidas { get; set; }
        }
        #endregion // Lançamento

        #region Partida
        [Infra.Perform.AutoRegisterForWcfDataContractApi]
        public class Partida
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string CodigoDaContaDebito { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string CodigoDaContaCredito { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdImovelRural { get; set; }

            /// <summary>
            /// An amount of exactly 0 is omitted like any default value and comes back as 0 when
            /// read.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal Valor { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int TipoLanc { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string CnpjCpfDoParticipante { get; set; }
        }
        #endregion // Partida
    }
}
