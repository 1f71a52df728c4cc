/*
 * Sets values through the DTOs' own properties and checks how they are stored and read back: CPF
 * and CNPJ lose their mask on set and regain it when formatted, a text parameter is read as an
 * int, a nullable int, a nullable date or an int list, dates are kept in UTC, and a period is
 * parsed from text and its days are counted. It also checks that
 * ClienteFornecedorIntegradoDTO.Valida throws a single Exception whose message puts each failure
 * on its own line. Each test builds fresh objects, so no state is shared between them.
 */
using System;
using DataTransfer.DTO;
using Xunit;

namespace DataTransfer.Tests
{
	// The Infra.TypeExtension helpers as the DTOs use them; ClienteFornecedorIntegradoDTO.Valida.
	public class TypeExtensionTests
	{
		[Fact]
		public void ClienteFornecedorGuardaOCnpjSemMascaraEOMostraFormatado()
		{
			// A CNPJ set with punctuation is stored as digits only, and CpfCnpjFormatado puts the
			// mask back when it is read.
			var cliente = new ClienteFornecedorDTO { Juridica = true, Cnpj = "12.345.678/0001-95" };
			Assert.Equal("12345678000195", cliente.Cnpj);
			Assert.Equal("12.345.678/0001-95", cliente.CpfCnpjFormatado);

			// Once Juridica is false, CpfCnpjFormatado formats the CPF instead, so the flag
			// decides which document is shown.
			cliente.Juridica = false;
			cliente.Cpf = "12345678909";
			Assert.Equal("123.456.789-09", cliente.CpfCnpjFormatado);
		}

		[Fact]
		public void ParametroDeSistemaLeOValorTextoComoNumeroELista()
		{
			// Surrounding spaces are tolerated, so " 42 " reads as 42 through both the plain and
			// the nullable reader.
			var parametro = new ParametroDeSistemaDTO { Valor = " 42 " };
			Assert.Equal(42, parametro.ValorAsInt);
			Assert.Equal(42, parametro.ValorAsNulableInt);

			// Empty text gives 0 for the plain int but null for each nullable reader.
			parametro.Valor = "";
			Assert.Equal(0, parametro.ValorAsInt);
			Assert.Null(parametro.ValorAsNulableInt);
			Assert.Null(parametro.ValorAsNullableDateTime);

			// Commas and semicolons both split the list, the non-numeric "x" is dropped without an
			// error, and the numbers keep their order.
			parametro.Valor = "3, 1;x,2";
			Assert.Equal(new[] { 3, 1, 2 }, parametro.ValorAsIntList);
		}

		[Fact]
		public void DataAtribuidaELidaEmUtcENuloContinuaNulo()
		{
			var item = new ContasAPagarDTO.Item();
			var utc = new DateTime(2024, 3, 5, 14, 0, 0, DateTimeKind.Utc);
			// A UTC value goes in and comes back unchanged, with its Kind kept.
			item.DataFluxoDeCaixa = utc;
			Assert.Equal(utc, item.DataFluxoDeCaixa);
			Assert.Equal(DateTimeKind.Utc, item.DataFluxoDeCaixa.Kind);

			// 14:00 local is stored as the same instant in UTC: 14:00 minus the local offset.
			var local = new DateTime(2024, 3, 5, 14, 0, 0, DateTimeKind.Local);
			item.DataEmissao = local;
			Assert.Equal(utc - TimeZoneInfo.Local.GetUtcOffset(local), item.DataEmissao);
			Assert.Equal(DateTimeKind.Utc, item.DataEmissao.Value.Kind);

			item.DataEmissao = null;
			Assert.Null(item.DataEmissao);
		}

		[Fact]
		public void PeriodoLidoDeTextoContaOsDiasEntreAsDatas()
		{
			var texto = new PeriodoDTO("20240226", "20240302", "yyyyMMdd");
			Assert.Equal(new DateTime(2024, 2, 26), texto.DataInicial);
			Assert.Equal(new DateTime(2024, 3, 2), texto.DataFinal);

			var periodo = new BasicPeriodoDTO { DataInicial = texto.DataInicial, DataFinal = texto.DataFinal };
			Assert.Equal(5, periodo.NumeroDeDias); // 2024 is a leap year: 27, 28, 29/02, 01 and 02/03
		}

		/// <summary>
		/// Record that passes Valida; each failing case takes a fresh copy and breaks one or two
		/// fields.
		/// </summary>
		private static ClienteFornecedorIntegradoDTO RegistroValido() => new ClienteFornecedorIntegradoDTO
		{
			Nome = "Agropecuária Boa Vista Ltda",
			NomeFantasia = "Boa Vista",
			Cliente = true,
			Juridica = true,
			Cnpj = "11222333000181",
			Email = "contato@boavista.com.br",
		};

		[Fact]
		public void ClienteFornecedorIntegradoValidaCpfCnpjEmailENome()
		{
			RegistroValido().Valida();

			// An empty Nome and a wrong CPF produce two lines, with the name message before the
			// CPF message.
			var registro = RegistroValido();
			registro.Juridica = false;
			registro.Cpf = "12345678900"; // the check digits of 123456789 are 09
			registro.Nome = "";
			var erro = Assert.Throws<Exception>(() => registro.Valida());
			Assert.Equal("Razão social não informada" + Environment.NewLine + "CPF inválido" + Environment.NewLine, erro.Message);

			registro = RegistroValido();
			// Changing only the last digit of a valid CNPJ breaks its check digit.
			registro.Cnpj = "11222333000182";
			registro.Email = "contato@boavista";
			erro = Assert.Throws<Exception>(() => registro.Valida());
			Assert.Equal("CNPJ inválido" + Environment.NewLine + "E-mail inválido" + Environment.NewLine, erro.Message);
		}
	}
}
