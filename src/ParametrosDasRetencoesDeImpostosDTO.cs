/*
 * Groups the withholding-tax settings for six taxes (IR, PIS, COFINS, CSLL, ISS, INSS), each held
 * in its own Parametro. Callers can reach a Parametro either by tax name or by the origin text of
 * a payable. Valida gathers the validation text from all six Parametro objects and throws a single
 * exception. IdsFornecedores returns the distinct supplier ids that are set. Valida and
 * IdsFornecedores both need all six properties to be non-null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using PropertyChanged;

namespace DataTransfer.DTO
{
    public class ParametrosDasRetencoesDeImpostosDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Parametro ParametroIR { set; get; }
        public Parametro ParametroPIS { set; get; }
        public Parametro ParametroCOFINS { set; get; }
        public Parametro ParametroCSLL { set; get; }
        public Parametro ParametroISS { set; get; }
        public Parametro ParametroINSS { set; get; }

        /// <summary>
        /// The match is exact and case-sensitive, and "IRPJ" maps to ParametroIR. Any other name,
        /// including null, returns null rather than throwing.
        /// </summary>
        public Parametro ParametroDoImposto(string nomeDoImposto)
        {
            switch (nomeDoImposto)
            {
                case "IRPJ":
                    return ParametroIR;
                case "PIS":
                    return ParametroPIS;
                case "COFINS":
                    return ParametroCOFINS;
                case "CSLL":
                    return ParametroCSLL;
                case "ISS":
                    return ParametroISS;
                case "INSS":
                    return ParametroINSS;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same mapping as ParametroDoImposto, keyed by the "Retenção " prefix followed by the tax
        /// name. Unknown text returns null.
        /// </summary>
        public Parametro ParametroDaContaAPagar(string nomeDaOrigem)
        {
            switch (nomeDaOrigem)
            {
                case "Retenção IR":
                    return ParametroIR;
                case "Retenção PIS":
                    return ParametroPIS;
                case "Retenção COFINS":
                    return ParametroCOFINS;
                case "Retenção CSLL":
                    return ParametroCSLL;
                case "Retenção ISS":
                    return ParametroISS;
                case "Retenção INSS":
                    return ParametroINSS;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Each Parametro.Valida returns either an empty string or newline-terminated messages. If
        /// any text was gathered, all of it is thrown together as one Exception, so the caller sees
        /// every problem at once.
        /// </summary>
        public void Valida()
        {
            var msgsErro = new StringBuilder();
            msgsErro.Append(ParametroIR.Valida());
            msgsErro.Append(ParametroPIS.Valida());
            msgsErro.Append(ParametroCOFINS.Valida());
            msgsErro.Append(ParametroCSLL.Valida());
            msgsErro.Append(ParametroISS.Valida());
            msgsErro.Append(ParametroINSS.Valida());
            if (msgsErro.Length <= 0)
            {
                return;
            }
            throw new Exception(msgsErro.ToString());
        }

        /// <summary>
        /// Collects positive supplier ids in the fixed order IR, PIS, COFINS, CSLL, ISS, INSS,
        /// skipping zero, negative and repeated ids. For example, IR=7, PIS=7, COFINS=0 and ISS=9
        /// give [7, 9].
        /// </summary>
        public List<int> IdsFornecedores()
        {
            var listaDeIds = new List<int>();
            if (ParametroIR.IdFornecedor > 0 && !listaDeIds.Contains(ParametroIR.IdFornecedor))
                listaDeIds.Add(ParametroIR.IdFornecedor);
            if (ParametroPIS.IdFornecedor > 0 && !listaDeIds.Contains(ParametroPIS.IdFornecedor))
                listaDeIds.Add(ParametroPIS.IdFornecedor);
            if (ParametroCOFINS.IdFornecedor > 0 && !listaDeIds.Contains(ParametroCOFINS.IdFornecedor))
                listaDeIds.Add(ParametroCOFINS.IdFornecedor);
            if (ParametroCSLL.IdFornecedor > 0 && !listaDeIds.Contains(ParametroCSLL.IdFornecedor))
                listaDeIds.Add(ParametroCSLL.IdFornecedor);
            if (ParametroISS.IdFornecedor > 0 && !listaDeIds.Contains(ParametroISS.IdFornecedor))
                listaDeIds.Add(ParametroISS.IdFornecedor);
            if (ParametroINSS.IdFornecedor > 0 && !listaDeIds.Contains(ParametroINSS.IdFornecedor))
                listaDeIds.Add(ParametroINSS.IdFornecedor);

            return listaDeIds;
        }

        public class Parametro : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public string NomeDoTributo { set; get; }
            public int IdConta { set; get; }
            public int CodigoReduzidoDaConta { set; get; }
            public string DescricaoDaConta { set; get; }
            public bool ExigeUnidadeDeNegocios { set; get; }
            public bool ExigeCentroDeCustos { set; get; }
            public int IdFornecedor { set; get; }
            public string NomeDoFornecedor { set; get; }
            public int DiaDeVencimento { set; get; }

            /// <summary>
            /// Returns one line for each rule broken, or an empty string if none is. A due day from
            /// 0 to 31 passes the range check. A day of 0 is accepted only when no supplier is set:
            /// IdFornecedor=5 with DiaDeVencimento=0 yields the "não informado" message, and 32
            /// yields the "inválido" message.
            /// </summary>
            public string Valida()
            {
                var msgErro = new StringBuilder();

                if (DiaDeVencimento < 0 || DiaDeVencimento > 31)
                    msgErro.AppendLine("Dia de vencimento de " + NomeDoTributo + " inválido!");

                if (IdFornecedor > 0 && DiaDeVencimento == 0)
                    msgErro.AppendLine("Vencimento de " + NomeDoTributo + " não informado!");

                return msgErro.ToString();
            }
        }
    }
}
