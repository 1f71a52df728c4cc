namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    using Infra.TypeExtension;

    /// <summary>
    /// Holds a herd's movements and keeps each one's running balances consistent with the movements
    /// before it in the list. Movimentos must be set before any method is called; none of them
    /// guards against null.
    /// </summary>
    public class MovimentosDeRebanhoDTO
    {
        /// <summary>
        /// Movimentos do rebanho
        /// </summary>
        public List<Movimento> Movimentos { get; set; }

        /// <summary>
        /// Calcular os saldos para todos os movimentos funcionais
        /// </summary>
        public void CalculaSaldos()
        {
            // Balances start at zero, so the first movement's balance is only its own entries
            // minus its exits. An empty list leaves nothing to compute.
            var numeroDeAnimaisSaldo = default(int);
            var pesoSaldo = default(decimal);
            var valorSaldo = default(decimal);

            // Iteração para recalcular os saldos no caso da sequência dos movimentos ser alterada
            foreach (var movimento in this.Movimentos)
            {
                // Each movement receives the balance left by the one before it, so the result
                // depends on list order. Example: entries of 10 and 5 head followed by an exit of
                // 3 give balances of 10, 15 and 12.
                movimento.CalculaSaldos(numeroDeAnimaisSaldo, pesoSaldo, valorSaldo);

                numeroDeAnimaisSaldo = movimento.NumeroDeAnimaisSaldo;
                pesoSaldo = movimento.PesoSaldo;
                valorSaldo = movimento.ValorSaldo;
            }
        }

        /// <summary>
        /// Adicionar animais
        /// </summary>
        /// <param name="movimento">
        /// Item a ser adicionado
        /// </param>
        public void AdicionaMovimento(Movimento movimento)
        {
            this.Movimentos.Add(movimento);
            // Reordena already recalculates the balances, so the CalculaSaldos call that follows
            // repeats the same work with the same result.
            this.Reordena();
            this.CalculaSaldos();
        }

        /// <summary>
        /// Remover movimentos
        /// </summary>
        /// <param name="movimentos">
        /// Movimentos a ser excluídos
        /// </param>
        public void ExcluiMovimentos(IEnumerable<Movimento> movimentos)
        {
            foreach (var movimento in movimentos)
            {
                // Remove matches by reference, since Movimento does not override Equals. An item
                // not in the list is ignored, and only the first occurrence of a duplicate is
                // removed.
                this.Movimentos.Remove(movimento);
            }

            // Removal does not change the order of the remaining items, so a recalculation is
            // enough here without reordering.
            this.CalculaSaldos();
        }

        /// <summary>
        /// Reordena todos os movimentos pela data
        /// </summary>
        public void Reordena()
        {
            // OrderBy is a stable sort, so movements on the same date keep their relative order
            // and the balance sequence stays predictable. It builds a new list, so references held
            // to the old Movimentos list no longer track this object.
            this.Movimentos = this.Movimentos.OrderBy(m => m.Data).ToList();

            this.CalculaSaldos();
        }

        [DataContract(Namespace = "", Name = "DC196")]
        public class Movimento
        {
            /// <summary>
            /// Identificador do Movimento
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdMovimento { get; set; }

            private System.DateTime data;

            /// <summary>
            /// Data do Movimento
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public System.DateTime Data
            {
                get { return this.data; }
                // ToUtc comes from the project's own extensions; its behavior for each
                // DateTimeKind is not visible here. No change notification is raised here, unlike
                // the animal DTO.
                set { this.data = value.ToUtc(); }
            }

            /// <summary>
            /// Identificador do Rebanho
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdLocal { get; set; }

            /// <summary>
            /// Identificador do Lote
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdLote { get; set; }

            /// <summary>
            /// Identificador da Empresa da GTA
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdEmpresaGTA { get; set; }

            /// <summary>
            /// Identificador do Tipo de Movimento
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]

            public int IdTipoDeMovimento { get; set; }

            /// <summary>
            /// A natureza do Tipo de Movimento
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Natureza { get; set; }

            /// <summary>
            /// Identificador da Transferência
            /// </summary>
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdTransferencia { get; set; }

            /// <summary>
            /// Número da GTA da Origem/Destino do Movimento
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NumeroDaGTA { get; set; }

            /// <summary>
            /// Nome da Empresa da GTA da Origem/Destino do Movimento
            /// </summary>
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string NomeDaEmpresaGTA { get; set; }

            /// <summary>
            /// Número do Documento de Origem/Destino
            /// </summary>
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            /// <summary>
            /// Nome da Origem/Destino
            /// </summary>
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string NomeDoLocal { get; set; }

            /// <summary>
            /// Número do Lote
            /// </summary>
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string NumeroDoLote { get; set; }

            /// <summary>
            /// Número de animais de Entrada
            /// </summary>
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public int? NumeroDeAnimaisEntrada { get; set; }

            /// <summary>
            /// Número de animais de Saída
            /// </summary>
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public int? NumeroDeAnimaisSaida { get; set; }

            /// <summary>
            /// Número de animais de Saldo
            /// </summary>
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public int NumeroDeAnimaisSaldo { get; set; }

            /// <summary>
            /// Peso de Entrada
            /// </summary>
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal? PesoEntrada { get; set; }

            /// <summary>
            /// Ganho de Peso
            /// </summary>
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public decimal? GanhoDePeso { get; set; }

            /// <summary>
            /// Peso de Saída
            /// </summary>
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal? PesoSaida { get; set; }

            /// <summary>
            /// Peso do Saldo
            /// </summary>
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public decimal PesoSaldo { get; set; }

            /// <summary>
            /// Valor de Entrada
            /// </summary>
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public decimal? ValorEntrada { get; set; }

            /// <summary>
            /// Valor de Saída
            /// </summary>
            [DataMember(Name = "V", EmitDefaultValue = false)]
            public decimal? ValorSaida { get; set; }

            /// <summary>
            /// Valor de Saldo
            /// </summary>
            [DataMember(Name = "W", EmitDefaultValue = false)]
            public decimal ValorSaldo { get; set; }

            /// <summary>
            /// Identificador da pesagem ou vacinação vinculada ao movimento
            /// </summary>
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public int? IdPesagemVacinacao { get; set; }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public string Lote { get; set; }

            /// <summary>
            /// Todas as notas fiscais do lado do fornecedor vinculadas
            /// </summary>
            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public List<NotaFiscalVinculada> NotasDeFornecedores { get; set; }

            /// <summary>
            /// Todas as notas fiscais do lado da saida vinculadas
            /// </summary>
            [DataMember(Name = "AA", EmitDefaultValue = false)]
            public List<NotaFiscalVinculada> NotasDeSaida { get; set; }

            /// <summary>
            /// Calcular os saldos para esse movimento
            /// </summary>
            /// <param name="numeroDeAnimaisSaldo">
            /// Número de animais de Saldo
            /// </param>
            /// <param name="pesoSaldo">
            /// Peso do Saldo
            /// </param>
            /// <param name="valorSaldo">
            /// Valor do Saldo
            /// </param>
            public void CalculaSaldos(int numeroDeAnimaisSaldo, decimal pesoSaldo, decimal valorSaldo)
            {
                // A null quantity counts as zero, so a movement with no entry and no exit carries
                // the previous balance over unchanged. The subtraction is not checked, so more
                // exits than the current balance produce a negative head count.
                this.NumeroDeAnimaisSaldo = numeroDeAnimaisSaldo
                    + this.NumeroDeAnimaisEntrada.GetValueOrDefault()
                    - this.NumeroDeAnimaisSaida.GetValueOrDefault();
                // Weight gain adds to the balance in the same way as an entry. Example: a balance
                // of 1,000 kg, with a 50 kg gain and a 200 kg exit, becomes 850 kg.
                this.PesoSaldo = pesoSaldo
                    + this.PesoEntrada.GetValueOrDefault()
                    + this.GanhoDePeso.GetValueOrDefault()
                    - this.PesoSaida.GetValueOrDefault();
                this.ValorSaldo = valorSaldo + this.ValorEntrada.GetValueOrDefault() - this.ValorSaida.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Only the number and the party name of a linked invoice are serialized; the ignored
        /// fields below stay on this side of the exchange.
        /// </summary>
        [DataContract(Namespace = "", Name = "DC196a")]
        public class NotaFiscalVinculada
        {
            /// <summary>
            /// Numero da Nota
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public string NumeroDaNota { get; set; }

            /// <summary>
            /// Nome do Cliente ou Fornecedor da Nota
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string NomeDoClienteFornecedor { get; set; }

            /// <summary>
            /// Id do Movimento
            /// </summary>
            [IgnoreDataMember]
            public int IdMovimento { get; set; }

            /// <summary>
            /// Id da Empresa
            /// </summary>
            [IgnoreDataMember]
            public int IdEmpresa { get; set; }

            /// <summary>
            /// Local de onde venho o movimento
            /// </summary>
            [IgnoreDataMember]
            public int IdLocal { get; set; }

            /// <summary>
            /// Data do Movimento
            /// </summary>
            [IgnoreDataMember]
            public System.DateTime Data { get; set; }

            /// <summary>
            /// Empreda da GTA da Nota Fiscal
            /// </summary>
            [IgnoreDataMember]
            public int? IdEmpresaGTA { get; set; }
        }
    }
}
