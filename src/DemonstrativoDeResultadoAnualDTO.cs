/*
 * Describes an annual result statement as a header of filter texts and descriptions plus a tree of
 * account rows, where each row holds its child rows in Detalhes. GrauMaximo reads only the
 * top-level rows to find the deepest degree and caches it.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace DataTransfer.DTO
{
    public class DemonstrativoDeResultadoAnualDTO
    {
        public class CabecalhoDTO
        {
            public string AnoAgricola { get; set; }

            public string Empresas { get; set; }

            public string Unidades { get; set; }

            public string IncluirLancamentosSemUnidadeDefinida { get; set; }

            public Dictionary<string, string> Descricoes { get; set; }
        }

        public class DetalheDTO
        {
            public int IdConta { get; set; }

            public int Grau { get; set; }

            public string Natureza { get; set; }

            public string GrupoDoDRE { get; set; }

            public Boolean IsEbitda { get; set; }

            public string Classificacao { get; set; }

            public string NomeDaConta { get; set; }

            public decimal ValorTotal { get; set; }

            public List<DetalheDTO> Detalhes { get; set; }
        }

        //CABEÇALHO
        public CabecalhoDTO Cabecalho { get; set; }

        //DETALHES DO DEMONSTRATIVO DE RESULTADO
        public List<DetalheDTO> Detalhes { get; set; }

        //PROPRIEDADES AUXILIARES
        private int grauMaximo;
        public int GrauMaximo
        {
            get
            {
                if (grauMaximo == 0)
                {
                    // Zero doubles as the not-yet-computed marker, so a maximum of 0 is recomputed
                    // on every read. A null Detalhes makes Select throw, and an empty list makes
                    // Max throw. Once the cached value is nonzero it stays, even if Detalhes is
                    // replaced.
                    grauMaximo = Detalhes.Select(detail => detail.Grau).Max();
                }
                return grauMaximo;
            }
        }
    }
}
