/*
 * Holds, for one farm, the origin and destination year ids together with a plot list and a year
 * list for each side, all as plain properties without change notification; TalhaoDTO builds a
 * display caption from its code, name and status.
 */
using Infra.Type;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class CopiaDeTalhoesDTO
    {
        public int IdFazenda { get; set; }
        public string NomeDaFazenda { get; set; }
        public string UnidadeDeArea { get; set; }
        public int IdAnoDeOrigem { get; set; }
        public int IdAnoDeDestino { get; set; }
        public List<TalhaoDTO> TalhoesDeOrigem { get; set; }
        public List<TalhaoDTO> TalhoesDeDestino { get; set; }
        public List<AnoAgricolaDTO> AnosDeOrigem { get; set; }
        public List<AnoAgricolaDTO> AnosDeDestino { get; set; }

        public class TalhaoDTO
        {
            public int IdTalhao { get; set; }
            public int IdAnoAgricola { get; set; }
            private string codigoDoTalhao;
            public string CodigoDoTalhao
            {
                get { return codigoDoTalhao;  }
                set { codigoDoTalhao= value; }
            }
            public string Caption
            {
                // "+ " marks State.新規, and " - " appears only when a code exists: code T1, name
                // Norte, status 新規 gives "+ T1 - Norte"; an empty code with status 変更 gives
                // "Norte".
                get { return (status == State.新規?"+ ":"")+ codigoDoTalhao + (String.IsNullOrEmpty(codigoDoTalhao) ? "" : " - ") + nomeDoTalhao; }
            }
            private string nomeDoTalhao;
            public string NomeDoTalhao
            {
                get { return nomeDoTalhao; }
                set { nomeDoTalhao = value; }
            }
            public decimal AreaUtil { get; set; }
            /// <summary>
            /// Defaults to State.変更, so a new instance shows no "+ " prefix until Status is set to
            /// State.新規.
            /// </summary>
            private State status = State.変更;
            public State Status
            {
                get { return status; }
                set { status = value; }
            }
        }
        public class AnoAgricolaDTO
        {
            public int IdAnoAgricola { get; set; }
            public String Nome { get; set; }
        }
    }
}
