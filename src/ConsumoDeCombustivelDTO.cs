/*
 * Carries one asset's fuel consumption between two meter readings, serialized under short
 * data-contract names. Its derived properties compute the work done and an average figure that
 * depends on the work unit.
 */
#region 
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
#endregion

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC119")]
    public class ConsumoDeCombustivelDTO
    {
        [DataMember(Name = "A")]
        public virtual int IdItemDeImobilizado { get; set; }
        [DataMember(Name = "B")]
        public virtual string NomeDaCategoriaDeImobilizado { get; set; }
        [DataMember(Name = "C")]
        public virtual string CodigoDeFrota { get; set; }
        [DataMember(Name = "D")]
        public virtual string NomeDoItemDeImobilizado { get; set; }
        [DataMember(Name = "E")]
        public virtual string NomeDaFazenda { get; set; }
        [DataMember(Name = "F")]
        public virtual decimal Consumo { get; set; }
        [DataMember(Name = "G")]
        public virtual decimal HorimetroOdometroInicial { get; set; }
        [DataMember(Name = "H")]
        public virtual decimal HorimetroOdometroFinal { get; set; }
        [DataMember(Name = "I")]
        public virtual string UnidadeDeTrabalho { get; set; }
        [DataMember(Name = "J")]
        public virtual decimal ValorTotalConsumo { get; set; }

        /// <summary>
        /// Work is the final reading minus the initial one, e.g. 1250.5 - 1200 = 50.5. Having no
        /// DataMember, it is recomputed rather than serialized.
        /// </summary>
        public virtual decimal Trabalho
        {
            get { return HorimetroOdometroFinal - HorimetroOdometroInicial; }
        }

        public virtual string TrabalhoAsString
        {
            get { return string.Format("{0} {1}", Trabalho, UnidadeDeTrabalho); }
        }

        public virtual decimal ConsumoMedio
        {
            get
            {
                // Only hour-based meters give consumption per hour, e.g. 101 over 20 hours is
                // 5.05, which Decimal.Round's default to-even rounding makes 5.0.
                if(UnidadeDeTrabalho != "Hora")
                    return 0;

                return Trabalho == 0 ? 0 : Decimal.Round(Consumo/Trabalho, 1);
            }
        }

        public virtual decimal RendimentoMedio
        {
            get
            {
                // Kilometre meters give the inverse ratio, distance per unit of fuel. Zero
                // consumption returns 0 instead of dividing by zero.
                if (UnidadeDeTrabalho != "Km")
                    return 0;

                return Consumo == 0 ? 0 : Decimal.Round(Trabalho / Consumo, 1); 
            }
        }

        /// <summary>
        /// Constant false here; because it is virtual, a derived type may override it.
        /// </summary>
        public virtual bool IsSummary
        {
            get { return false; }
        }
        
    }
}
