/*
 * Carries what is needed to email a company's service invoices: the company, an email template and
 * account, and a list of clients, each with its invoices, recipients and attached files. Each
 * client derives display values from its invoices: the net total, the invoice numbers as text, one
 * HTML link per invoice and the distinct due dates as day/month/year text. Invoice dates pass
 * through the ToUtc extension from Infra.TypeExtension when set. The company's tax number can also
 * be read with its formatting removed.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class EnvioDeNotasFiscaisDeServicosPorEmailDTO
    {
        public Int32 IdEmpresa { get; set; }
        public String NomeDaEmpresa { get; set; }
        public ModeloDeEmailDTO ModeloDeEmail { get; set; }
        public ContaDeEmailDTO ContaDeEmail { get; set; }
        public List<Cliente> Clientes { get; set; }

        public class Cliente
        {
            public Int32 IdCliente { get; set; }
            public String NomeDoCliente { get; set; }
            public String Destinatarios { get; set; }
            public Boolean AtualizarCadastro { get; set; }
            public List<Nota> Notas { get; set; }
            public List<String> Arquivos { get; set; }

            /// <summary>
            /// Needs Notas to be set: LINQ Sum throws on a null source, unlike Links, which returns
            /// an empty list.
            /// </summary>
            public Decimal ValorTotalLiquido { get { return this.Notas.Sum(n => n.ValorTotalLiquido); } }

            public List<String> NumerosDasNotas { get { return this.Notas.Select(n => n.NumeroDaNota.ToString()).ToList(); } }

            public List<String> Links
            {
                get
                {
                    var links = new List<String>();

                    if (this.Notas == null)
                        return links;

                    foreach (var nota in this.Notas)
                    {
                        // The URL goes into href without quotes; for Url X and number 123 the
                        // result is "<a href=X>Nota Fiscal 123</a><br/>".
                        var htmlLinkDaNota = String.Format("<a href={0}>Nota Fiscal {1}</a><br/>", nota.Url, nota.NumeroDaNota);
                        links.Add(htmlLinkDaNota);
                    }
                    return links;
                }
            }

            /// <summary>
            /// Invoices without a due date are skipped, and Distinct runs on the formatted text, so
            /// two invoices due on the same day give one entry.
            /// </summary>
            public List<String> Vencimentos { get { return this.Notas.Where(n => n.DataDeVencimento.HasValue).Select(n => n.DataDeVencimento.Value.ToString("dd/MM/yyyy")).Distinct().ToList(); } }
        }

        public class Nota
        {
            private DateTime dataDeEmissao;
            private DateTime? dataDeVencimento;
            public Int32 IdNota { get; set; }
            public Int32 NumeroDaNota { get; set; }
            /// <summary>
            /// The setter reads value.Value, so assigning null throws InvalidOperationException.
            /// The backing field is not nullable, so the getter returns a value even before a set.
            /// </summary>
            public DateTime? DataDeEmissao { get { return this.dataDeEmissao; } set { this.dataDeEmissao = value.Value.ToUtc(); } }
            public String CodigoDeVerificacao { get; set; }
            public String ChaveDeAcesso { get; set; }
            public Int32 IdEmpresa { get; set; }
            public String CnpjDaEmpresa { get; set; }
            public String NomeDoArquivoDeNota { get; set; }
            /// <summary>
            /// Unlike DataDeEmissao, null is accepted here and is handed to the nullable ToUtc
            /// overload as is.
            /// </summary>
            public DateTime? DataDeVencimento { get { return this.dataDeVencimento; } set { this.dataDeVencimento = value.ToUtc(); } }
            public Decimal ValorTotalLiquido { get; set; }
            public String LinkNFSe { get; set; }
            public String Url { get; set; }

            public String CnpjDaEmpresaSemFormatacao
            {
                get
                {
                    var cnpj = this.CnpjDaEmpresa;

                    // A null check comes first so that DesformataCnpjCpf is never called on a null
                    // string.
                    if (cnpj == null)
                        return null;

                    return cnpj.DesformataCnpjCpf();
                }
            }
        }
    }
}
