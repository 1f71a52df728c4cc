/*
 * Holds the settings of a projected cash flow filter: an interval text, lists of company, checking
 * account and business unit ids, inclusion flags, a preferred filter name and a due date
 * criterion. It is serialized as data contract DC070 with one-letter member names. Copia transfers
 * every value from one instance to another, and Clona builds a fresh instance and fills it through
 * Copia.
 */
using DataTransfer.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    [DataContract(Name = "DC070", Namespace = "")]
    public class FiltroDoFluxoDeCaixaProjetadoDTO : IFiltroDoFluxoDeCaixaProjetadoDTO
    {
        /// <summary>
        /// EmitDefaultValue is false on every member, so null strings and lists, false flags and a
        /// zero CriterioVencimento are left out of the serialized form. A reader then gets the type
        /// defaults for them. Renaming a letter changes the serialized format.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public String Intervalo { get; set; }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public List<Int32> IdsEmpresas { get; set; }
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public List<Int32> IdsContasCorrentes { get; set; }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public List<Int32> IdsUnidadesDeNegocio { get; set; }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public Boolean QualquerUnidadeDeNegocio { get; set; }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public Boolean ConsiderarOrdensDeCompra { get; set; }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public Boolean ConsiderarServicosAFaturar { get; set; }
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public Boolean ConsiderarContasAPagarVencidas { get; set; }
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public Boolean ConsiderarContasAReceberVencidas { get; set; }
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public String NomeDoFiltroPreferido { get; set; }
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public Int32 CriterioVencimento { get; set; }


        public FiltroDoFluxoDeCaixaProjetadoDTO()
        {
            // Starts the name as empty text instead of null, and an empty string is not the
            // default value, so it is still emitted. A data contract serializer does not run this
            // constructor when it deserializes.
            NomeDoFiltroPreferido = String.Empty;
        }

        public static void Copia(FiltroDoFluxoDeCaixaProjetadoDTO origem, FiltroDoFluxoDeCaixaProjetadoDTO destino)
        {
            destino.Intervalo = origem.Intervalo;
            // Each id list is rebuilt as a new List, so later changes to the destination lists do
            // not reach the source. The List constructor throws ArgumentNullException when the
            // source list is null, as it is for a deserialized instance whose list was omitted.
            destino.IdsEmpresas = new List<Int32>(origem.IdsEmpresas);
            destino.IdsContasCorrentes = new List<Int32>(origem.IdsContasCorrentes);
            destino.IdsUnidadesDeNegocio = new List<Int32>(origem.IdsUnidadesDeNegocio);
            destino.QualquerUnidadeDeNegocio = origem.QualquerUnidadeDeNegocio;
            destino.ConsiderarOrdensDeCompra = origem.ConsiderarOrdensDeCompra;
            destino.ConsiderarServicosAFaturar = origem.ConsiderarServicosAFaturar;
            destino.ConsiderarContasAPagarVencidas = origem.ConsiderarContasAPagarVencidas;
            destino.ConsiderarContasAReceberVencidas = origem.ConsiderarContasAReceberVencidas;
            destino.NomeDoFiltroPreferido = origem.NomeDoFiltroPreferido;
            destino.CriterioVencimento = origem.CriterioVencimento;
        }

        public FiltroDoFluxoDeCaixaProjetadoDTO Clona()
        {
            // The constructor runs first, then Copia overwrites every field, including the
            // preferred name it set.
            FiltroDoFluxoDeCaixaProjetadoDTO clone = new FiltroDoFluxoDeCaixaProjetadoDTO();

            Copia(this, clone);

            return clone;
        }
    }
}
