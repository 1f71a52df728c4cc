/*
 * Keeps a per-domain table of mappings, each linking a variable and its original value to an
 * equivalent value stored as text. ConsultaEquivalencia is the lookup entry point. It returns the
 * existing mapping, or appends a blank one and flags the table as changed, so callers can later
 * spot and fill in new mappings. Each Equivalencia exposes its text through typed read-only views,
 * and setting the text notifies listeners of every view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class EquivalenciasDTO : DTOBase
    {
        private string dominio;
        public string Dominio { get => dominio; set { if (string.Equals(dominio, value, StringComparison.Ordinal)) return; dominio = value; DispararAEventoDeMudanaDePropriedade(ks.Dominio); } }

        /// <summary>
        /// This is a public field, not a notifying property, so replacing or editing the list
        /// raises no event. It must be assigned before ConsultaEquivalencia runs, since that method
        /// searches it and appends to it.
        /// </summary>
        public List<Equivalencia> Equivalencias;

        private bool contemAlteracoes;
        /// <summary>
        /// Within this class only ConsultaEquivalencia sets this flag, and only to true.
        /// </summary>
        public bool ContemAlteracoes { get => contemAlteracoes; private set { if (contemAlteracoes == value) return; contemAlteracoes = value; DispararAEventoDeMudanaDePropriedade(ks.ContemAlteracoes); } }

        public Equivalencia ConsultaEquivalencia(string variavel, string valorOriginal)
        {

            // A linear search with ordinal equality on both keys, so "abc" and "ABC" are separate
            // entries. If duplicates exist, the first match wins.
            Equivalencia reg = Equivalencias.FirstOrDefault(e => e.Variavel == variavel && e.ValorOriginal == valorOriginal);
            if (reg != null) return reg;
            // On a miss, a new mapping is appended with ValorEquivalente and Dominio left null and
            // returned. A second call with the same keys then finds this entry instead of adding
            // another.
            reg = new Equivalencia();
            reg.Variavel = variavel;
            reg.ValorOriginal = valorOriginal;
            Equivalencias.Add(reg);
            ContemAlteracoes = true;
            return reg;
        }
        public class Equivalencia : DTOBase
        {
            private int id;
            public int Id { get => id; set { if (id == value) return; id = value; DispararAEventoDeMudanaDePropriedade(ks.Id); } }

            private byte[] timeStamp;
            /// <summary>
            /// Object.Equals compares array references, so a new array holding the same bytes still
            /// counts as a change.
            /// </summary>
            public byte[] TimeStamp { get => timeStamp; set { if (Object.Equals(timeStamp, value)) return; timeStamp = value; DispararAEventoDeMudanaDePropriedade(ks.TimeStamp); } }

            private string variavel;
            public string Variavel { get => variavel; set { if (string.Equals(variavel, value, StringComparison.Ordinal)) return; variavel = value; DispararAEventoDeMudanaDePropriedade(ks.Variavel); } }

            private string valorOriginal;
            public string ValorOriginal { get => valorOriginal; set { if (string.Equals(valorOriginal, value, StringComparison.Ordinal)) return; valorOriginal = value; DispararAEventoDeMudanaDePropriedade(ks.ValorOriginal); } }

            private string valorEquivalente;
            public string ValorEquivalente
            {
                get => valorEquivalente;
                set
                {
                    if (string.Equals(valorEquivalente, value, StringComparison.Ordinal)) return;
                    valorEquivalente = value;
                    // The typed views have no fields of their own and are derived on each read.
                    // Every one of them must be announced here when the text changes, and the text
                    // itself is announced last.
                    DispararAEventoDeMudanaDePropriedade(ks.ValorEquivalenteAsInt);
                    DispararAEventoDeMudanaDePropriedade(ks.ValorEquivalenteAsNulableInt);
                    DispararAEventoDeMudanaDePropriedade(ks.ValorEquivalenteAsDecimal);
                    DispararAEventoDeMudanaDePropriedade(ks.ValorEquivalenteAsDateTime);
                    DispararAEventoDeMudanaDePropriedade(ks.ValorEquivalenteAsBool);
                    DispararAEventoDeMudanaDePropriedade(ks.ValorEquivalente);
                }
            }

            private string dominio;
            /// <summary>
            /// Excluded from data contract serialization, so it is not sent with each mapping.
            /// </summary>
            [IgnoreDataMember]
            public string Dominio { get => dominio; set { if (string.Equals(dominio, value, StringComparison.Ordinal)) return; dominio = value; DispararAEventoDeMudanaDePropriedade(ks.Dominio); } }
            public int ValorEquivalenteAsInt => ValorEquivalente.ToInt();
            public int? ValorEquivalenteAsNulableInt => ValorEquivalente.ToNulableInt();
            public decimal ValorEquivalenteAsDecimal => ValorEquivalente.ToDecimal();
            public DateTime ValorEquivalenteAsDateTime => ValorEquivalente.ToDateTime();
            public Boolean ValorEquivalenteAsBool
            {
                get
                {
                    // After trimming and upper-casing, 1, S and SIM give true. Null, blank, 0, N,
                    // NÃO, NAO and any other text give false. For example, " sim " becomes "SIM"
                    // and returns true, while "true" returns false.
                    if (ValorEquivalente == null) return false;
                    string valor = ValorEquivalente.Trim().ToUpper();
                    if (valor.Length == 0) return false;
                    if (valor == "0") return false;
                    if (valor == "1") return true;
                    if (valor == "NÃO" || valor == "NAO" || valor == "N") return false;
                    if (valor == "SIM" || valor == "S") return true;
                    return false;
                }
            }

            protected void DispararAEventoDeMudanaDePropriedade(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        protected void DispararAEventoDeMudanaDePropriedade(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
