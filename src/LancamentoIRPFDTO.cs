/*
 * Holds an income-tax ledger entry with header data and a list of Partida lines, and copies
 * between instances. Copia writes every header field from origem into destino, then walks
 * origem.Partidas by index. At each position it copies into the existing destino line or appends a
 * new one. Clona builds a fresh instance and reuses Copia. Partida.Copia does the per-line field
 * copy, and Natureza derives each line's side from its debit value.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Classe de Transferencia de Dados (DTO) utilizada entre a camada WPF e Business para os Lançamentos do IRPF.
    /// </summary>
    public class LancamentoIRPFDTO
    {
        #region Propriedades

        public int Id { get; set; }

        /// <summary>
        /// Copia assigns this array by reference, so the source and the copy share the same byte
        /// array.
        /// </summary>
        public byte[] TimeStamp { get; set; }

        public DateTime DataReferencia { get; set; }

        public int IdEmpresa { get; set; }

        public string NomeDaEmpresa { get; set; }

        public string Historico { get; set; }

        public string NumeroDocumento { get; set; }

        public int? IdOrigem { get; set; }

        public decimal Valor { get; set; }

        public bool IsEncerramentoDeExercicio { get; set; }

        public List<Partida> Partidas { get; set; }

        public static void Copia(LancamentoIRPFDTO origem, LancamentoIRPFDTO destino)
        {
            destino.DataReferencia = origem.DataReferencia;
            destino.Historico = origem.Historico;
            destino.Id = origem.Id;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.IdOrigem = origem.IdOrigem;
            destino.IsEncerramentoDeExercicio = origem.IsEncerramentoDeExercicio;
            destino.NomeDaEmpresa = origem.NomeDaEmpresa;
            destino.NumeroDocumento = origem.NumeroDocumento;
            destino.TimeStamp = origem.TimeStamp;
            destino.Valor = origem.Valor;

            // A fresh destino, such as the one Clona builds, has no list yet, so one is created
            // before lines are copied into it.
            if (destino.Partidas == null)
            {
                destino.Partidas = new List<Partida>();
            }

            for (int x = 0; x < origem.Partidas.Count; x++)
            {
                Partida p = origem.Partidas[x];
                if (destino.Partidas.Count > x)
                {
                    Partida d = destino.Partidas[x];
                    LancamentoIRPFDTO.Partida.Copia(p, d);
                }
                else
                {
                    Partida d = new LancamentoIRPFDTO.Partida();
                    LancamentoIRPFDTO.Partida.Copia(p, d);
                    destino.Partidas.Add(d);
                }
            }
        }

        /// <summary>
        /// Because the new instance starts with no Partidas, every line in the result is a new
        /// Partida object rather than one shared with this instance.
        /// </summary>
        public LancamentoIRPFDTO Clona()
        {
            var resultado = new LancamentoIRPFDTO();
            LancamentoIRPFDTO.Copia(this, resultado);
            return resultado;
        }

        #endregion

        #region WCF

        public class Partida
        {
            public int Id { get; set; }

            public int IdLancamento { get; set; }

            public int IdLancamentoProvisao { get; set; }

            public int IdPartidaProvisao { get; set; }

            public int IdContaIRPF { get; set; }

            public int? IdClienteFornecedor { get; set; }

            public string NomeDoClienteFornecedor { get; set; }

            public int? IdImovelRural { get; set; }

            public int CodigoReduzidoDaConta { get; set; }

            public string NomeDaConta { get; set; }

            public decimal? ValorDebito { get; set; }

            public decimal? ValorCredito { get; set; }

            public string Historico { get; set; }

            public string HistoricoComplementar { get; set; }

            public string Natureza
            {
                get
                {
                    // A line with any debit value, zero included, is a debit. A line with no debit
                    // is reported as a credit even if ValorCredito is also null.
                    if (ValorDebito.HasValue) { return "DEBITO"; }
                    return "CREDITO";
                }
            }

            /// <summary>
            /// Natureza is not copied because it is computed from ValorDebito.
            /// </summary>
            public static void Copia(Partida origem, Partida destino)
            {
                destino.CodigoReduzidoDaConta = origem.CodigoReduzidoDaConta;
                destino.Historico = origem.Historico;
                destino.HistoricoComplementar = origem.HistoricoComplementar;
                destino.Id = origem.Id;
                destino.IdClienteFornecedor = origem.IdClienteFornecedor;
                destino.IdContaIRPF = origem.IdContaIRPF;
                destino.IdImovelRural = origem.IdImovelRural;
                destino.IdLancamento = origem.IdLancamento;
                destino.IdLancamentoProvisao = origem.IdLancamentoProvisao;
                destino.IdPartidaProvisao = origem.IdPartidaProvisao;
                destino.NomeDaConta = origem.NomeDaConta;
                destino.NomeDoClienteFornecedor = origem.NomeDoClienteFornecedor;
                destino.ValorCredito = origem.ValorCredito;
                destino.ValorDebito = origem.ValorDebito;
            }
        }

        #endregion
    }
}
