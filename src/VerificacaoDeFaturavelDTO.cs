/*
 * Billing-verification state for data binding: optional part and service totals, four
 * document-requirement flags, justification text and a list of invoices. Each setter on the outer
 * type compares against the stored value and calls OnPropertyChanged with a key from ks only on a
 * change. NotaFiscal is a plain carrier whose only logic is tagging its entry date as UTC.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using Constants;

namespace DataTransfer.DTO
{
    public class VerificacaoDeFaturavelDTO : DTOBase
    {
        /// <summary>
        /// Null means no value, which is distinct from 0.
        /// </summary>
        private decimal? _valorPecas;
        public decimal? ValorPecas
        {
            get { return _valorPecas; }
            set
            {
                // Lifted == on decimal? is true only for two nulls or two equal values. Going from
                // null to 0 notifies, and so does 0 to null.
                if (_valorPecas == value)
                    return;

                _valorPecas = value;
                this.OnPropertyChanged(ks.ValorPecas);
            }
        }

        private decimal? _valorServicos;
        public decimal? ValorServicos
        {
            get { return _valorServicos; }
            set
            {
                if (_valorServicos == value)
                    return;

                _valorServicos = value;
                this.OnPropertyChanged(ks.ValorServicos);
            }
        }

        private bool _exigeNotaFiscalEmPdf;
        public bool ExigeNotaFiscalEmPdf
        {
            get { return _exigeNotaFiscalEmPdf; }
            set
            {
                if (_exigeNotaFiscalEmPdf == value)
                    return;

                _exigeNotaFiscalEmPdf = value;
                this.OnPropertyChanged(ks.ExigeNotaFiscalEmPdf);
            }
        }

        private bool _exigeNotaFiscalEmXml;
        public bool ExigeNotaFiscalEmXml
        {
            get { return _exigeNotaFiscalEmXml; }
            set
            {
                if (_exigeNotaFiscalEmXml == value)
                    return;

                _exigeNotaFiscalEmXml = value;
                this.OnPropertyChanged(ks.ExigeNotaFiscalEmXml);
            }
        }

        private bool _exigeRequisicaoDeServicoExterno;
        public bool ExigeRequisicaoDeServicoExterno
        {
            get { return _exigeRequisicaoDeServicoExterno; }
            set
            {
                if (_exigeRequisicaoDeServicoExterno == value)
                    return;

                _exigeRequisicaoDeServicoExterno = value;
                this.OnPropertyChanged(ks.ExigeRequisicaoDeServicoExterno);
            }
        }

        private bool _exigeAutorizacaoDeServico;
        public bool ExigeAutorizacaoDeServico
        {
            get { return _exigeAutorizacaoDeServico; }
            set
            {
                if (_exigeAutorizacaoDeServico == value)
                    return;

                _exigeAutorizacaoDeServico = value;
                this.OnPropertyChanged(ks.ExigeAutorizacaoDeServico);
            }
        }

        private string _textoJustificativas;
        public string TextoJustificativas
        {
            get { return _textoJustificativas; }
            set
            {
                // string == is an ordinal, case-sensitive comparison, and treats null and empty as
                // different values.
                if (_textoJustificativas == value)
                    return;

                _textoJustificativas = value;
                this.OnPropertyChanged(ks.TextoJustificativas);
            }
        }

        private List<NotaFiscal> _notasFiscais;
        public List<NotaFiscal> NotasFiscais
        {
            get { return _notasFiscais; }
            set
            {
                // Compared by reference: changing the contents of the current list raises nothing,
                // and only a new list instance does.
                if (Equals(_notasFiscais, value))
                    return;

                _notasFiscais = value;
                this.OnPropertyChanged(ks.NotasFiscais);
            }
        }

        /// <summary>
        /// Each invoice repeats the part and service values and the requirement flags at its own
        /// level, alongside the ids of any attached PDF, XML and RSE files.
        /// </summary>
        public class NotaFiscal
        {
            private DateTime _dataDeEntrada;

            public int IdNota { get; set; }
            public int NumeroDaNota { get; set; }

            public DateTime DataDeEntrada
            {
                get { return _dataDeEntrada; }
                // SpecifyKind only relabels the value and does not convert it. A local 10:00 is
                // stored as 10:00 UTC, with the ticks unchanged.
                set { _dataDeEntrada = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }

            public string NomeDoFornecedor { get; set; }
            public string CnpjDoFornecedor { get; set; }
            public decimal ValorPecas { get; set; }
            public decimal ValorServicos { get; set; }
            public int? IdArquivoPdf { get; set; }
            public int? IdArquivoXml { get; set; }
            public int? IdArquivoRSE { get; set; }
            public bool ExigeNotaFiscalEmPdf { get; set; }
            public bool ExigeNotaFiscalEmXml { get; set; }
            public bool ExigeRequisicaoDeServicoExterno { get; set; }
            public int JustificativasPdf { get; set; }
            public int JustificativasXml { get; set; }
            public int JustificativasRse { get; set; }
        }
    }
}
