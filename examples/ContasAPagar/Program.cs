using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using DataTransfer.DTO;
using Infra.Perform;

// The caller's side, once: the desktop client edits a bound record, the service sends a list across,
// the client clones a record for editing and validates a record before saving.
class Program
{
	static void Main()
	{
		var contas = new ContasAPagarDTO {
			Itens = new List<ContasAPagarDTO.Item> {
				new ContasAPagarDTO.Item { Id = 1, IdFornecedor = 10, NomeDoFornecedor = "Agropecuária Boa Safra", CnpjCpfDoFornecedor = "11222333000181", Tipo = "Titulo", Valor = 1500.00m },
				new ContasAPagarDTO.Item { Id = 2, IdFornecedor = 20, NomeDoFornecedor = "Cooperativa Vale Verde", CnpjCpfDoFornecedor = "52998224725", Tipo = "Titulo", Valor = 320.50m },
			},
			ContasContabeis = new Dictionary<int, ContasAPagarDTO.ContaContabilDTO>(),
		};

		// 1. Data binding: one change, one notification with the property's name.
		var item = contas.Itens[0];
		((System.ComponentModel.INotifyPropertyChanged) item).PropertyChanged += (s, e) => Console.WriteLine("PropertyChanged: " + e.PropertyName);
		item.Observacoes = "Vence na colheita";

		// 2. Service transport: compact the lookups, serialize as a WCF data contract with the known types the
		// library registers, read it back and restore the texts from the lookups.
		contas.Normaliza();
		var tiposConhecidos = typeof(DTOBase).Assembly.GetTypes().Where(t => t.IsDefined(typeof(AutoRegisterForWcfDataContractApiAttribute), false));
		var serializador = new DataContractSerializer(typeof(ContasAPagarDTO), tiposConhecidos);
		var fluxo = new MemoryStream();
		serializador.WriteObject(fluxo, contas);
		fluxo.Position = 0;
		var recebidas = (ContasAPagarDTO) serializador.ReadObject(fluxo);
		recebidas.Denormaliza();
		foreach (var recebido in recebidas.Itens)
			Console.WriteLine($"Recebido: {recebido.NomeDoFornecedor} {recebido.Valor:0.00}");

		// 3. Copy for editing: the clone, its basic unit included, is independent of the original.
		var saca = new UnidadeDeMedidaDTO { Abreviatura = "SC", Multiplo = 60m, UnidadeBasica = new UnidadeDeMedidaDTO { Abreviatura = "KG" } };
		var clone = saca.Clona();
		clone.UnidadeBasica.Abreviatura = "G";
		Console.WriteLine($"Original {saca.Abreviatura} de {saca.Multiplo} {saca.UnidadeBasica.Abreviatura}, clone de {clone.Multiplo} {clone.UnidadeBasica.Abreviatura}");

		// 4. Validation before saving: every broken rule in one exception.
		var cliente = new ClienteFornecedorIntegradoDTO { Nome = "", NomeFantasia = "Sítio Esperança", Cliente = true, Juridica = false, Cpf = "52998224724" };
		try {
			cliente.Valida();
		}
		catch (Exception ex) {
			Console.Write("Valida: " + ex.Message);
		}
	}
}
