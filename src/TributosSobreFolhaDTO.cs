/*
 * Carries a list of tax records, each with ids, competence year and month, a posting date, a due
 * date and an amount. The dates are run through ToUtc on every assignment. Tributo is a data
 * contract whose members are serialized under short one-letter names. The outer class raises
 * PropertyChanged only when the list reference itself is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class TributosSobreFolhaDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// The serialized form uses these short Name values and an empty namespace, so changing a
        /// Name changes what is written and read. EmitDefaultValue = false leaves out zero ids, a
        /// zero Valor and default dates, and on reading those members stay at their defaults.
        /// </summary>
        [DataContract(Name = "DC284", Namespace = "")]
        public class Tributo
        {
            #region propriedades

            [DataMember(EmitDefaultValue = false, Name = "A")]
            public Int32 Id { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "B")]
            public Int32 IdEmpresa { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "C")]
            public Int32 AnoDeCompetencia { get; set; }

            [DataMember(EmitDefaultValue = false, Name = "D")]
            public Int32 MesDeCompetencia { get; set; }

            /// <summary>
            /// The setter also runs during data-contract deserialization, so dates read back pass
            /// through ToUtc as well.
            /// </summary>
            [DataMember(EmitDefaultValue = false, Name = "E")]
            public DateTime DataDeLancamento { get { return dataDeLancamento; } set { dataDeLancamento = value.ToUtc(); } }
            DateTime dataDeLancamento;

            [DataMember(EmitDefaultValue = false, Name = "F")]
            public DateTime DataDeVencimento { get { return dataDeVencimento; } set { dataDeVencimento = value.ToUtc(); } }
            DateTime dataDeVencimento;

            [DataMember(EmitDefaultValue = false, Name = "G")]
            public decimal Valor { get; set; }

            #endregion
        }
        
        #region Propriedades

        /// <summary>
        /// Object.Equals compares the list reference here, so adding or removing items in the same
        /// list raises no event; only assigning another list does.
        /// </summary>
        public List<Tributo> Tributos { get { return tributos; } set { if (Object.Equals(tributos, value)) return; tributos = value; OnPropertyChanged(new PropertyChangedEventArgs("Tributos")); } }
        List<Tributo> tributos;

        #endregion

        #region INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
