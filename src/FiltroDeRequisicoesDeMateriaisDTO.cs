/*
 * Holds criteria for requisitions: an optional date range, three status flags and two balance
 * flags, with no change notification. Situacoes and SituacoesDeEntrega translate the flags into
 * lists of values. Copia and Clone copy only the stored values, since those lists are rebuilt from
 * the flags on each read.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace DataTransfer.DTO
{
    public class FiltroDeRequisicoesDeMateriaisDTO
    {
        #region Fields

        DateTime dataInicial;
        DateTime dataFinal;

        #endregion Fields

        #region Properties

        public Boolean FiltrarDataInicial { get; set; }

        public Boolean FiltrarDataFinal { get; set; }

        public DateTime DataInicial
        {
            get
            {
                return dataInicial;
            }
            set
            {
                // The date passes through ToUtc before it is stored. FiltrarDataInicial is a
                // separate switch and is not touched here.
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

        public Boolean FiltrarAguardando { get; set; }

        public Boolean FiltrarAprovado { get; set; }

        public Boolean FiltrarEncerrado { get; set; }

        public Boolean FiltrarComSaldo { get; set; }

        public Boolean FiltrarSemSaldo { get; set; }

        /// <summary>
        /// Built fresh on every read, in a fixed order, with one text for each flag that is set; if
        /// no flag is set the list is empty. Example: with FiltrarAguardando and FiltrarEncerrado
        /// set, the list has two entries, the first and the third text. Changes to the returned
        /// list do not reach the filter.
        /// </summary>
        public List<String> Situacoes
        {
            get
            {
                List<String> listaSituacoes = new List<String>();

                if (FiltrarAguardando)
                {
                    listaSituacoes.Add("Aguardando aprovação");
                }
                if (FiltrarAprovado)
                {
                    listaSituacoes.Add("Aprovada");
                }
                if (FiltrarEncerrado)
                {
                    listaSituacoes.Add("Encerrada");
                }

                return listaSituacoes;
            }
        }

        /// <summary>
        /// FiltrarComSaldo adds false and FiltrarSemSaldo adds true. Both set give [false, true],
        /// neither gives an empty list, and the list is rebuilt on each read.
        /// </summary>
        public List<Boolean> SituacoesDeEntrega
        {
            get
            {
                List<Boolean> listaSituacoesDeEntrega = new List<Boolean>();

                if (FiltrarComSaldo)
                {
                    listaSituacoesDeEntrega.Add(false);
                }
                if (FiltrarSemSaldo)
                {
                    listaSituacoesDeEntrega.Add(true);
                }

                return listaSituacoesDeEntrega;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The derived lists need no copying, because they follow from the flags. A null origem or
        /// destino throws NullReferenceException.
        /// </summary>
        public static void Copia(FiltroDeRequisicoesDeMateriaisDTO origem, FiltroDeRequisicoesDeMateriaisDTO destino)
        {
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.FiltrarAguardando = origem.FiltrarAguardando;
            destino.FiltrarAprovado = origem.FiltrarAprovado;
            destino.FiltrarComSaldo = origem.FiltrarComSaldo;
            destino.FiltrarDataFinal = origem.FiltrarDataFinal;
            destino.FiltrarDataInicial = origem.FiltrarDataInicial;
            destino.FiltrarEncerrado = origem.FiltrarEncerrado;
            destino.FiltrarSemSaldo = origem.FiltrarSemSaldo;
        }

        public FiltroDeRequisicoesDeMateriaisDTO Clone()
        {
            FiltroDeRequisicoesDeMateriaisDTO novoDTO = new FiltroDeRequisicoesDeMateriaisDTO();

            Copia(this, novoDTO);

            return novoDTO;
        }

        #endregion Methods
    }
}
