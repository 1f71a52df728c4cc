using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Constants.VO;
using Infra.TypeExtension;


namespace DataTransfer.DTO
{
    public class FilaDeFaturamentoDTO : INotifyPropertyChanged
    {

        List<Item> itens;
        public List<Item> Itens
        {
            get
            {
                return itens;
            }

            set
            {
                if (Equals(itens, value))
                {
                    return;
                }

                itens = value;
                OnPropertyChanged(ks.Itens);

            }
        }

        List<GenericoVO> empresas;
        public List<GenericoVO> Empresas
        {
            get
            {
                return empresas;
            }

            set
            {
                if (Equals(empresas, value))
                {
                    return;
                }

                empresas = value;
                OnPropertyChanged(ks.Empresas);

            }
        }

        List<GenericoVO> clientes;
        public List<GenericoVO> Clientes
        {
            get
            {
                return clientes;
            }

            set
            {
                if (Equals(clientes, value))
                {
                    return;
                }

                clientes = value;
                OnPropertyChanged(ks.Clientes);

            }
        }

        List<GenericoVO> sacados;
        public List<GenericoVO> Sacados
        {
            get
            {
                return sacados;
            }

            set
            {
                if (Equals(sacados, value))
                {
                    return;
                }

                sacados = value;
                OnPropertyChanged(ks.Sacados);

            }
        }

        List<GenericoVO> origens;
        public List<GenericoVO> Origens
        {
            get
            {
                return origens;
            }

            set
            {
                if (Equals(origens, value))
                {
                    return;
                }

                origens = value;
                OnPropertyChanged(ks.Origens);

            }
        }

        List<GenericoVO> situacoes;
        public List<GenericoVO> Situacoes
        {
            get
            {
                return situacoes;
            }

            set
            {
                if (Equals(situacoes, value))
                {
                    return;
                }

                situacoes = value;
                OnPropertyChanged(ks.Situacoes);

            }
        }

        List<GenericoVO> notasDeEmpenho;
        public List<GenericoVO> NotasDeEmpenho
        {
            get
            {
                return notasDeEmpenho;
            }

            set
            {
                if (Equals(notasDeEmpenho, value))
                {
                    return;
                }

                notasDeEmpenho = value;
                OnPropertyChanged(ks.NotasDeEmpenho);

            }
        }

        List<GenericoVO> dotacoes;
        public List<GenericoVO> Dotacoes
        {
            get
            {
                return dotacoes;
            }

            set
            {
                if (Equals(dotacoes, value))
                {
                    return;
                }

                dotacoes = value;
                OnPropertyChanged(ks.Dotacoes);

            }
        }

        List<GenericoVO> departamentos;
        public List<GenericoVO> Departamentos
        {
            get
            {
                return departamentos;
            }

            set
            {
                if (Equals(departamentos, value))
                {
                    return;
                }

                departamentos = value;
                OnPropertyChanged(ks.Departamentos);

            }
        }

        List<GenericoVO> unidades;
        public List<GenericoVO> Unidades
        {
            get
            {
                return unidades;
            }

            set
            {
                if (Equals(unidades, value))
                {
                    return;
                }

                unidades = value;
                OnPropertyChanged(ks.Unidades);

            }
        }

        List<GenericoVO> centrosDeCustos;
        public List<GenericoVO> CentrosDeCustos
        {
            get
            {
                return centrosDeCustos;
            }

            set
            {
                if (Equals(centrosDeCustos, value))
                {
                    return;
                }

                centrosDeCustos = value;
                OnPropertyChanged(ks.CentrosDeCustos);

            }
        }

        List<GenericoVO> nomesDeFornecedores;
        public List<GenericoVO> NomesDeFornecedores
        {
            get
            {
                return nomesDeFornecedores;
            }

            set
            {
                if (Equals(nomesDeFornecedores, value))
                {
                    return;
                }

                nomesDeFornecedores = value;
                OnPropertyChanged(ks.NomesDeFornecedores);

            }
        }

        List<GenericoVO> cnpjsDeFornecedores;
        public List<GenericoVO> CnpjsDeFornecedores
        {
            get
            {
                return cnpjsDeFornecedores;
            }

            set
            {
                if (Equals(cnpjsDeFornecedores, value))
                {
                    return;
                }

                cnpjsDeFornecedores = value;
                OnPropertyChanged(ks.CnpjsDeFornecedores);

            }
        }

        List<RequisitosParaFaturamentoDTO> requisitosParaFaturamento;
        public List<RequisitosParaFaturamentoDTO> RequisitosParaFaturamento
        {
            get
            {
                return requisitosParaFaturamento;
            }

            set
            {
                if (Equals(requisitosParaFaturamento, value))
                {
                    return;
                }

                requisitosParaFaturamento = value;
                OnPropertyChanged(ks.RequisitosParaFaturamento);

            }
        }

        [field: NonSerialized]
        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")][System.Diagnostics.DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { PropertyChangedEventHandler eventHandler = PropertyChanged; if (eventHandler != null) { eventHandler(this, eventArgs); } }


        [DataContract(Name = "DC135", Namespace = "")]
        public class Item : DTOBase
        {

            int id;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return id;
                }

                set
                {
                    if (id == value)
                    {
                        return;
                    }

                    id = value;
                    ofp(ks.Id);

                }
            }

            byte[] timeStamp;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get
                {
                    return timeStamp;
                }

                set
                {
                    if (Equals(timeStamp, value))
                    {
                        return;
                    }

                    timeStamp = value;
                    ofp(ks.TimeStamp);

                }
            }

            int idEmpresa;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get
                {
                    return idEmpresa;
                }

                set
                {
                    if (idEmpresa == value)
                    {
                        return;
                    }

                    idEmpresa = value;
                    ofp(ks.IdEmpresa);

                }
            }

            int idCliente;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdCliente
            {
                get
                {
                    return idCliente;
                }

                set
                {
                    if (idCliente == value)
                    {
                        return;
                    }

                    idCliente = value;
                    ofp(ks.IdCliente);

                }
            }

            int idOrigem;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdOrigem
            {
                get
                {
                    return idOrigem;
                }

                set
                {
                    if (idOrigem == value)
                    {
                        return;
                    }

                    idOrigem = value;
                    ofp(ks.IdOrigem);

                }
            }

            string descricao;
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Descricao
            {
                get
                {
                    return descricao;
                }

                set
                {
                    if (string.Equals(descricao, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    descricao = value;
                    ofp(ks.Descricao);

                }
            }

            decimal quantidade;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal Quantidade
            {
                get
                {
                    return quantidade;
                }

                set
                {
                    if (decimal.Equals(quantidade, value))
                    {
                        return;
                    }

                    quantidade = value;
                    ofp(ks.Quantidade);

                }
            }

            string unidadeDeMedida;
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string UnidadeDeMedida
            {
                get
                {
                    return unidadeDeMedida;
                }

                set
                {
                    if (string.Equals(unidadeDeMedida, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    unidadeDeMedida = value;
                    ofp(ks.UnidadeDeMedida);

                }
            }

            decimal valorUnitario;
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal ValorUnitario
            {
                get
                {
                    return valorUnitario;
                }

                set
                {
                    if (decimal.Equals(valorUnitario, value))
                    {
                        return;
                    }

                    valorUnitario = value;
                    ofp(ks.ValorUnitario);

                }
            }

            decimal valorTotal;
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ValorTotal
            {
                get
                {
                    return valorTotal;
                }

                set
                {
                    if (decimal.Equals(valorTotal, value))
                    {
                        return;
                    }

                    valorTotal = value;
                    ofp(ks.ValorTotalAjustado);
                    ofp(ks.ValorTotal);

                }
            }

            DateTime dataDeVencimento;
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public DateTime DataDeVencimento
            {
                get
                {
                    return dataDeVencimento;
                }

                set
                {
                    if (DateTime.Equals(dataDeVencimento, value))
                    {
                        return;
                    }

                    dataDeVencimento = value.ToUtc();
                    ofp(ks.DataDeVencimento);

                }
            }

            int? idItemDeNotaFiscal;
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public int? IdItemDeNotaFiscal
            {
                get
                {
                    return idItemDeNotaFiscal;
                }

                set
                {
                    if (Nullable.Equals(idItemDeNotaFiscal, value))
                    {
                        return;
                    }

                    idItemDeNotaFiscal = value;
                    ofp(ks.IdItemDeNotaFiscal);

                }
            }

            int? idItemDeRecibo;
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int? IdItemDeRecibo
            {
                get
                {
                    return idItemDeRecibo;
                }

                set
                {
                    if (Nullable.Equals(idItemDeRecibo, value))
                    {
                        return;
                    }

                    idItemDeRecibo = value;
                    ofp(ks.IdItemDeRecibo);

                }
            }

            string numeroDoContrato;
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string NumeroDoContrato
            {
                get
                {
                    return numeroDoContrato;
                }

                set
                {
                    if (string.Equals(numeroDoContrato, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numeroDoContrato = value;
                    ofp(ks.NumeroDoContrato);

                }
            }

            string numeroOuIdDoContrato;
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string NumeroOuIdDoContrato
            {
                get
                {
                    return numeroOuIdDoContrato;
                }

                set
                {
                    if (string.Equals(numeroOuIdDoContrato, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numeroOuIdDoContrato = value;
                    ofp(ks.NumeroOuIdDoContrato);

                }
            }

            string numeroDaNotaFiscal;
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string NumeroDaNotaFiscal
            {
                get
                {
                    return numeroDaNotaFiscal;
                }

                set
                {
                    if (string.Equals(numeroDaNotaFiscal, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numeroDaNotaFiscal = value;
                    ofp(ks.NumeroDaNotaFiscal);

                }
            }

            int? numeroDoRecibo;
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int? NumeroDoRecibo
            {
                get
                {
                    return numeroDoRecibo;
                }

                set
                {
                    if (Nullable.Equals(numeroDoRecibo, value))
                    {
                        return;
                    }

                    numeroDoRecibo = value;
                    ofp(ks.NumeroDoRecibo);

                }
            }

            decimal saldoFaturamentoAntecipado;
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public decimal SaldoFaturamentoAntecipado
            {
                get
                {
                    return saldoFaturamentoAntecipado;
                }

                set
                {
                    if (decimal.Equals(saldoFaturamentoAntecipado, value))
                    {
                        return;
                    }

                    saldoFaturamentoAntecipado = value;
                    ofp(ks.SaldoFaturamentoAntecipado);

                }
            }

            decimal? valorMateriais;
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal? ValorMateriais
            {
                get
                {
                    return valorMateriais;
                }

                set
                {
                    if (Nullable.Equals(valorMateriais, value))
                    {
                        return;
                    }

                    valorMateriais = value;
                    ofp(ks.ValorMateriais);

                }
            }

            decimal? valorServicos;
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public decimal? ValorServicos
            {
                get
                {
                    return valorServicos;
                }

                set
                {
                    if (Nullable.Equals(valorServicos, value))
                    {
                        return;
                    }

                    valorServicos = value;
                    ofp(ks.ValorServicos);

                }
            }

            string placaOuIdentificacao;
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public string PlacaOuIdentificacao
            {
                get
                {
                    return placaOuIdentificacao;
                }

                set
                {
                    if (string.Equals(placaOuIdentificacao, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    placaOuIdentificacao = value;
                    ofp(ks.PlacaOuIdentificacao);

                }
            }

            DateTime? dataDeCriacao;
            [DataMember(Name = "V", EmitDefaultValue = false)]
            public DateTime? DataDeCriacao
            {
                get
                {
                    return dataDeCriacao;
                }

                set
                {
                    if (Nullable.Equals(dataDeCriacao, value))
                    {
                        return;
                    }

                    dataDeCriacao = value.ToUtc();
                    ofp(ks.DataDeCriacao);

                }
            }

            DateTime? dataDeEmissaoNFSe;
            [DataMember(Name = "W", EmitDefaultValue = false)]
            public DateTime? DataDeEmissaoNFSe
            {
                get
                {
                    return dataDeEmissaoNFSe;
                }

                set
                {
                    if (Nullable.Equals(dataDeEmissaoNFSe, value))
                    {
                        return;
                    }

                    dataDeEmissaoNFSe = value;
                    ofp(ks.DataDeEmissaoNFSe);

                }
            }

            string numeroNFPecas;
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public string NumeroNFPecas
            {
                get
                {
                    return numeroNFPecas;
                }

                set
                {
                    if (string.Equals(numeroNFPecas, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numeroNFPecas = value;
                    ofp(ks.NumeroNFPecas);

                }
            }

            string numeroNFServicos;
            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public string NumeroNFServicos
            {
                get
                {
                    return numeroNFServicos;
                }

                set
                {
                    if (string.Equals(numeroNFServicos, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numeroNFServicos = value;
                    ofp(ks.NumeroNFServicos);

                }
            }

            decimal valorNFPecas;
            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public decimal ValorNFPecas
            {
                get
                {
                    return valorNFPecas;
                }

                set
                {
                    if (decimal.Equals(valorNFPecas, value))
                    {
                        return;
                    }

                    valorNFPecas = value;
                    ofp(ks.ValorTotalBrutoNFs);
                    ofp(ks.ValorTotalLiquidoNFs);
                    ofp(ks.ValorNFPecas);

                }
            }

            decimal valorNFServicos;
            [DataMember(Name = "A1", EmitDefaultValue = false)]
            public decimal ValorNFServicos
            {
                get
                {
                    return valorNFServicos;
                }

                set
                {
                    if (decimal.Equals(valorNFServicos, value))
                    {
                        return;
                    }

                    valorNFServicos = value;
                    ofp(ks.ValorTotalBrutoNFs);
                    ofp(ks.ValorTotalLiquidoNFs);
                    ofp(ks.ValorNFServicos);

                }
            }

            decimal valorRetencoes;
            [DataMember(Name = "A2", EmitDefaultValue = false)]
            public decimal ValorRetencoes
            {
                get
                {
                    return valorRetencoes;
                }

                set
                {
                    if (decimal.Equals(valorRetencoes, value))
                    {
                        return;
                    }

                    valorRetencoes = value;
                    ofp(ks.ValorTotalLiquidoNFs);
                    ofp(ks.ValorRetencoes);

                }
            }

            bool possuiObservacoes;
            [DataMember(Name = "A3", EmitDefaultValue = false)]
            public bool PossuiObservacoes
            {
                get
                {
                    return possuiObservacoes;
                }

                set
                {
                    if (possuiObservacoes == value)
                    {
                        return;
                    }

                    possuiObservacoes = value;
                    ofp(ks.PossuiObservacoes);

                }
            }

            bool possuiNFPdf;
            [DataMember(Name = "A4", EmitDefaultValue = false)]
            public bool PossuiNFPdf
            {
                get
                {
                    return possuiNFPdf;
                }

                set
                {
                    if (possuiNFPdf == value)
                    {
                        return;
                    }

                    possuiNFPdf = value;
                    ofp(ks.PossuiNFPdf);

                }
            }

            bool possuiNFXml;
            [DataMember(Name = "A5", EmitDefaultValue = false)]
            public bool PossuiNFXml
            {
                get
                {
                    return possuiNFXml;
                }

                set
                {
                    if (possuiNFXml == value)
                    {
                        return;
                    }

                    possuiNFXml = value;
                    ofp(ks.PossuiNFXml);

                }
            }

            bool possuiRSE;
            [DataMember(Name = "A6", EmitDefaultValue = false)]
            public bool PossuiRSE
            {
                get
                {
                    return possuiRSE;
                }

                set
                {
                    if (possuiRSE == value)
                    {
                        return;
                    }

                    possuiRSE = value;
                    ofp(ks.PossuiRSE);

                }
            }

            bool possuiAutorizacao;
            [DataMember(Name = "A7", EmitDefaultValue = false)]
            public bool PossuiAutorizacao
            {
                get
                {
                    return possuiAutorizacao;
                }

                set
                {
                    if (possuiAutorizacao == value)
                    {
                        return;
                    }

                    possuiAutorizacao = value;
                    ofp(ks.PossuiAutorizacao);

                }
            }

            string numerosNFsCanceladas;
            [DataMember(Name = "A8", EmitDefaultValue = false)]
            public string NumerosNFsCanceladas
            {
                get
                {
                    return numerosNFsCanceladas;
                }

                set
                {
                    if (string.Equals(numerosNFsCanceladas, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numerosNFsCanceladas = value;
                    ofp(ks.NumerosNFsCanceladas);

                }
            }

            string observacoes;
            [DataMember(Name = "A9", EmitDefaultValue = false)]
            public string Observacoes
            {
                get
                {
                    return observacoes;
                }

                set
                {
                    if (string.Equals(observacoes, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    observacoes = value;
                    ofp(ks.Observacoes);

                }
            }

            decimal valorAjuste;
            [DataMember(Name = "B1", EmitDefaultValue = false)]
            public decimal ValorAjuste
            {
                get
                {
                    return valorAjuste;
                }

                set
                {
                    if (decimal.Equals(valorAjuste, value))
                    {
                        return;
                    }

                    valorAjuste = value;
                    ofp(ks.ValorTotalAjustado);
                    ofp(ks.ValorAjuste);

                }
            }

            int? numeroDaOS;
            [DataMember(Name = "B2", EmitDefaultValue = false)]
            public int? NumeroDaOS
            {
                get
                {
                    return numeroDaOS;
                }

                set
                {
                    if (Nullable.Equals(numeroDaOS, value))
                    {
                        return;
                    }

                    numeroDaOS = value;
                    ofp(ks.NumeroDaOS);

                }
            }

            int? medicao;
            [DataMember(Name = "B3", EmitDefaultValue = false)]
            public int? Medicao
            {
                get
                {
                    return medicao;
                }

                set
                {
                    if (Nullable.Equals(medicao, value))
                    {
                        return;
                    }

                    medicao = value;
                    ofp(ks.Medicao);

                }
            }

            int? numeroDoOrcamento;
            [DataMember(Name = "B4", EmitDefaultValue = false)]
            public int? NumeroDoOrcamento
            {
                get
                {
                    return numeroDoOrcamento;
                }

                set
                {
                    if (Nullable.Equals(numeroDoOrcamento, value))
                    {
                        return;
                    }

                    numeroDoOrcamento = value;
                    ofp(ks.NumeroDoOrcamento);

                }
            }

            int? numeroDaNotaFiscalDeEntrada;
            [DataMember(Name = "B5", EmitDefaultValue = false)]
            public int? NumeroDaNotaFiscalDeEntrada
            {
                get
                {
                    return numeroDaNotaFiscalDeEntrada;
                }

                set
                {
                    if (Nullable.Equals(numeroDaNotaFiscalDeEntrada, value))
                    {
                        return;
                    }

                    numeroDaNotaFiscalDeEntrada = value;
                    ofp(ks.NumeroDaNotaFiscalDeEntrada);

                }
            }

            int? nomeDaEmpresaKey;
            [DataMember(Name = "a", EmitDefaultValue = false)]
            public int? NomeDaEmpresaKey
            {
                get
                {
                    return nomeDaEmpresaKey;
                }

                set
                {
                    if (Nullable.Equals(nomeDaEmpresaKey, value))
                    {
                        return;
                    }

                    nomeDaEmpresaKey = value;
                    ofp(ks.NomeDaEmpresaKey);

                }
            }

            int? nomeDoClienteKey;
            [DataMember(Name = "b", EmitDefaultValue = false)]
            public int? NomeDoClienteKey
            {
                get
                {
                    return nomeDoClienteKey;
                }

                set
                {
                    if (Nullable.Equals(nomeDoClienteKey, value))
                    {
                        return;
                    }

                    nomeDoClienteKey = value;
                    ofp(ks.NomeDoClienteKey);

                }
            }

            int? nomeDoSacadoKey;
            [DataMember(Name = "c", EmitDefaultValue = false)]
            public int? NomeDoSacadoKey
            {
                get
                {
                    return nomeDoSacadoKey;
                }

                set
                {
                    if (Nullable.Equals(nomeDoSacadoKey, value))
                    {
                        return;
                    }

                    nomeDoSacadoKey = value;
                    ofp(ks.NomeDoSacadoKey);

                }
            }

            int? origemKey;
            [DataMember(Name = "d", EmitDefaultValue = false)]
            public int? OrigemKey
            {
                get
                {
                    return origemKey;
                }

                set
                {
                    if (Nullable.Equals(origemKey, value))
                    {
                        return;
                    }

                    origemKey = value;
                    ofp(ks.OrigemKey);

                }
            }

            int? situacaoKey;
            [DataMember(Name = "e", EmitDefaultValue = false)]
            public int? SituacaoKey
            {
                get
                {
                    return situacaoKey;
                }

                set
                {
                    if (Nullable.Equals(situacaoKey, value))
                    {
                        return;
                    }

                    situacaoKey = value;
                    ofp(ks.SituacaoKey);

                }
            }

            int? numeroDaNotaDeEmpenhoKey;
            [DataMember(Name = "f", EmitDefaultValue = false)]
            public int? NumeroDaNotaDeEmpenhoKey
            {
                get
                {
                    return numeroDaNotaDeEmpenhoKey;
                }

                set
                {
                    if (Nullable.Equals(numeroDaNotaDeEmpenhoKey, value))
                    {
                        return;
                    }

                    numeroDaNotaDeEmpenhoKey = value;
                    ofp(ks.NumeroDaNotaDeEmpenhoKey);

                }
            }

            int? numeroDaDotacaoKey;
            [DataMember(Name = "g", EmitDefaultValue = false)]
            public int? NumeroDaDotacaoKey
            {
                get
                {
                    return numeroDaDotacaoKey;
                }

                set
                {
                    if (Nullable.Equals(numeroDaDotacaoKey, value))
                    {
                        return;
                    }

                    numeroDaDotacaoKey = value;
                    ofp(ks.NumeroDaDotacaoKey);

                }
            }

            int? nomeDoDepartamentoKey;
            [DataMember(Name = "h", EmitDefaultValue = false)]
            public int? NomeDoDepartamentoKey
            {
                get
                {
                    return nomeDoDepartamentoKey;
                }

                set
                {
                    if (Nullable.Equals(nomeDoDepartamentoKey, value))
                    {
                        return;
                    }

                    nomeDoDepartamentoKey = value;
                    ofp(ks.NomeDoDepartamentoKey);

                }
            }

            int? nomeDaUnidadeKey;
            [DataMember(Name = "i", EmitDefaultValue = false)]
            public int? NomeDaUnidadeKey
            {
                get
                {
                    return nomeDaUnidadeKey;
                }

                set
                {
                    if (Nullable.Equals(nomeDaUnidadeKey, value))
                    {
                        return;
                    }

                    nomeDaUnidadeKey = value;
                    ofp(ks.NomeDaUnidadeKey);

                }
            }

            int? nomeDoCentroDeCustosKey;
            [DataMember(Name = "j", EmitDefaultValue = false)]
            public int? NomeDoCentroDeCustosKey
            {
                get
                {
                    return nomeDoCentroDeCustosKey;
                }

                set
                {
                    if (Nullable.Equals(nomeDoCentroDeCustosKey, value))
                    {
                        return;
                    }

                    nomeDoCentroDeCustosKey = value;
                    ofp(ks.NomeDoCentroDeCustosKey);

                }
            }

            int? nomeDoFornecedorKey;
            [DataMember(Name = "k", EmitDefaultValue = false)]
            public int? NomeDoFornecedorKey
            {
                get
                {
                    return nomeDoFornecedorKey;
                }

                set
                {
                    if (Nullable.Equals(nomeDoFornecedorKey, value))
                    {
                        return;
                    }

                    nomeDoFornecedorKey = value;
                    ofp(ks.NomeDoFornecedorKey);

                }
            }

            int? cnpjDoFornecedorKey;
            [DataMember(Name = "l", EmitDefaultValue = false)]
            public int? CnpjDoFornecedorKey
            {
                get
                {
                    return cnpjDoFornecedorKey;
                }

                set
                {
                    if (Nullable.Equals(cnpjDoFornecedorKey, value))
                    {
                        return;
                    }

                    cnpjDoFornecedorKey = value;
                    ofp(ks.CnpjDoFornecedorKey);

                }
            }

            string nomeDaEmpresa;
            [IgnoreDataMember]
            public string NomeDaEmpresa
            {
                get
                {
                    return nomeDaEmpresa;
                }

                set
                {
                    if (string.Equals(nomeDaEmpresa, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDaEmpresa = value;
                    ofp(ks.NomeDaEmpresa);

                }
            }

            string nomeDoCliente;
            [IgnoreDataMember]
            public string NomeDoCliente
            {
                get
                {
                    return nomeDoCliente;
                }

                set
                {
                    if (string.Equals(nomeDoCliente, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDoCliente = value;
                    ofp(ks.NomeDoCliente);

                }
            }

            string nomeDoSacado;
            [IgnoreDataMember]
            public string NomeDoSacado
            {
                get
                {
                    return nomeDoSacado;
                }

                set
                {
                    if (string.Equals(nomeDoSacado, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDoSacado = value;
                    ofp(ks.NomeDoSacado);

                }
            }

            string origem;
            [IgnoreDataMember]
            public string Origem
            {
                get
                {
                    return origem;
                }

                set
                {
                    if (string.Equals(origem, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    origem = value;
                    ofp(ks.Origem);

                }
            }

            string situacao;
            [IgnoreDataMember]
            public string Situacao
            {
                get
                {
                    return situacao;
                }

                set
                {
                    if (string.Equals(situacao, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    situacao = value;
                    ofp(ks.Situacao);

                }
            }

            string numeroDaNotaDeEmpenho;
            [IgnoreDataMember]
            public string NumeroDaNotaDeEmpenho
            {
                get
                {
                    return numeroDaNotaDeEmpenho;
                }

                set
                {
                    if (string.Equals(numeroDaNotaDeEmpenho, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numeroDaNotaDeEmpenho = value;
                    ofp(ks.NumeroDaNotaDeEmpenho);

                }
            }

            string numeroDaDotacao;
            [IgnoreDataMember]
            public string NumeroDaDotacao
            {
                get
                {
                    return numeroDaDotacao;
                }

                set
                {
                    if (string.Equals(numeroDaDotacao, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    numeroDaDotacao = value;
                    ofp(ks.NumeroDaDotacao);

                }
            }

            string nomeDoDepartamento;
            [IgnoreDataMember]
            public string NomeDoDepartamento
            {
                get
                {
                    return nomeDoDepartamento;
                }

                set
                {
                    if (string.Equals(nomeDoDepartamento, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDoDepartamento = value;
                    ofp(ks.NomeDoDepartamento);

                }
            }

            string nomeDaUnidade;
            [IgnoreDataMember]
            public string NomeDaUnidade
            {
                get
                {
                    return nomeDaUnidade;
                }

                set
                {
                    if (string.Equals(nomeDaUnidade, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDaUnidade = value;
                    ofp(ks.NomeDaUnidade);

                }
            }

            string nomeDoCentroDeCustos;
            [IgnoreDataMember]
            public string NomeDoCentroDeCustos
            {
                get
                {
                    return nomeDoCentroDeCustos;
                }

                set
                {
                    if (string.Equals(nomeDoCentroDeCustos, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDoCentroDeCustos = value;
                    ofp(ks.NomeDoCentroDeCustos);

                }
            }

            string nomeDoFornecedor;
            [IgnoreDataMember]
            public string NomeDoFornecedor
            {
                get
                {
                    return nomeDoFornecedor;
                }

                set
                {
                    if (string.Equals(nomeDoFornecedor, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDoFornecedor = value;
                    ofp(ks.NomeDoFornecedor);

                }
            }

            string cnpjDoFornecedor;
            [IgnoreDataMember]
            public string CnpjDoFornecedor
            {
                get
                {
                    return cnpjDoFornecedor;
                }

                set
                {
                    if (string.Equals(cnpjDoFornecedor, value, System.StringComparison.Ordinal))
                    {
                        return;
                    }

                    cnpjDoFornecedor = value;
                    ofp(ks.CnpjDoFornecedor);

                }
            }

            bool exigeNotaFiscalEmPdf;
            [IgnoreDataMember]
            public bool ExigeNotaFiscalEmPdf
            {
                get
                {
                    return exigeNotaFiscalEmPdf;
                }

                set
                {
                    if (exigeNotaFiscalEmPdf == value)
                    {
                        return;
                    }

                    exigeNotaFiscalEmPdf = value;
                    ofp(ks.ExigeNotaFiscalEmPdf);

                }
            }

            bool exigeNotaFiscalEmXml;
            [IgnoreDataMember]
            public bool ExigeNotaFiscalEmXml
            {
                get
                {
                    return exigeNotaFiscalEmXml;
                }

                set
                {
                    if (exigeNotaFiscalEmXml == value)
                    {
                        return;
                    }

                    exigeNotaFiscalEmXml = value;
                    ofp(ks.ExigeNotaFiscalEmXml);

                }
            }

            bool exigeRequisicaoDeServicoExterno;
            [IgnoreDataMember]
            public bool ExigeRequisicaoDeServicoExterno
            {
                get
                {
                    return exigeRequisicaoDeServicoExterno;
                }

                set
                {
                    if (exigeRequisicaoDeServicoExterno == value)
                    {
                        return;
                    }

                    exigeRequisicaoDeServicoExterno = value;
                    ofp(ks.ExigeRequisicaoDeServicoExterno);

                }
            }

            bool exigeAutorizacaoDeServico;
            [IgnoreDataMember]
            public bool ExigeAutorizacaoDeServico
            {
                get
                {
                    return exigeAutorizacaoDeServico;
                }

                set
                {
                    if (exigeAutorizacaoDeServico == value)
                    {
                        return;
                    }

                    exigeAutorizacaoDeServico = value;
                    ofp(ks.ExigeAutorizacaoDeServico);

                }
            }

            public decimal ValorTotalAjustado => ValorTotal + ValorAjuste;

            public bool AptoParaFaturamento(decimal tolerancia)
            {
                bool materiaisOk = ValorMateriais.GetValueOrDefault() - ValorNFPecas <= tolerancia;
                bool servicosOk = ValorServicos.GetValueOrDefault() - ValorNFServicos <= tolerancia;
                bool pdfOk = !ExigeNotaFiscalEmPdf || PossuiNFPdf;
                bool xmlOk = !ExigeNotaFiscalEmXml || PossuiNFXml || ValorMateriais is null || ValorMateriais == 0;
                bool rseOk = !ExigeRequisicaoDeServicoExterno || PossuiRSE;
                bool autorizacaoOk = !ExigeAutorizacaoDeServico || PossuiAutorizacao;
                return materiaisOk && servicosOk && pdfOk && xmlOk && rseOk && autorizacaoOk;
            }

            public decimal ValorTotalBrutoNFs => ValorNFPecas + ValorNFServicos;
            public decimal ValorTotalLiquidoNFs => ValorTotalBrutoNFs - ValorRetencoes;

            protected void ofp(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }
    }

}
