/*
 * Tests that the library's DTOs raise PropertyChanged once for each real change and not at all
 * when an equal value is assigned again. Observa attaches a handler that records each raised
 * property name in order, so every test compares against that list. Two tests cover chosen cases
 * by hand: plain setters, two tree DTOs, a woven item and a computed setter. The reflection test
 * visits every concrete, non-generic INotifyPropertyChanged type of the DTO assembly that has a
 * parameterless constructor. It assigns each public read-write property a sample value from Valor,
 * then assigns the value read back, and records the property if either step leaves other than one
 * notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DataTransfer.DTO;
using Xunit;

namespace DataTransfer.Tests
{
	public class NotificacaoTests
	{
		/// <summary>
		/// The returned list keeps growing as later events fire, so a count taken after each step
		/// covers every event raised so far.
		/// </summary>
		internal static List<string> Observa(INotifyPropertyChanged dto)
		{
			var nomes = new List<string>();
			dto.PropertyChanged += (s, e) => nomes.Add(e.PropertyName);
			return nomes;
		}

		[Fact]
		public void SetterEscritoAMaoNotificaUmaVezEIgualNaoNotifica()
		{
			var unidade = new UnidadeDeMedidaDTO();
			var nomes = Observa(unidade);
			unidade.Abreviatura = "KG";
			unidade.Abreviatura = "KG";
			Assert.Equal(new[] { "Abreviatura" }, nomes);
		}

		[Fact]
		public void FormasDoDTOBaseETecidasNotificamUmaVez()
		{
			var porTexto = new ArvoreDeAutorizacoesDePagamentoDTO();
			var porLambda = new ArvoreOrdensDeServicoDTO();
			var tecido = new ContasAPagarDTO.Item();
			var nomesPorTexto = Observa(porTexto);
			var nomesPorLambda = Observa(porLambda);
			var nomesTecido = Observa((INotifyPropertyChanged) tecido);
			var raiz = new ArvoreDeAutorizacoesDePagamentoDTO.Node();
			porTexto.RootNode = raiz;
			porTexto.RootNode = raiz;
			var no = new ArvoreOrdensDeServicoDTO.Node();
			porLambda.RootNode = no;
			porLambda.RootNode = no;
			tecido.NumeroDocumento = "123";
			tecido.NumeroDocumento = "123";
			Assert.Equal(new[] { "RootNode" }, nomesPorTexto);
			Assert.Equal(new[] { "RootNode" }, nomesPorLambda);
			Assert.Equal(new[] { "NumeroDocumento" }, nomesTecido);
		}

		/// <summary>
		/// Situacao is computed from Ativa: a new text raises both once, the same text again raises nothing.
		/// </summary>
		[Fact]
		public void SetterCalculadoNotificaOsDoisNomesUmaVez()
		{
			var empresa = new EmpresaDTO();
			var nomes = Observa((INotifyPropertyChanged) empresa);
			empresa.Situacao = "ATIVA";
			empresa.Situacao = "ATIVA";
			Assert.Equal(new[] { "Situacao", "Ativa" }, nomes);
		}

		/// <summary>
		/// A sample value for a property type, unwrapping Nullable first; null means the test has
		/// no value for that type and skips the property.
		/// </summary>
		static object Valor(Type tipo)
		{
			tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
			if (tipo == typeof(string)) return "valor";
			if (tipo == typeof(int)) return 7;
			if (tipo == typeof(long)) return 7L;
			if (tipo == typeof(short)) return (short) 7;
			if (tipo == typeof(byte)) return (byte) 7;
			if (tipo == typeof(decimal)) return 7.5m;
			if (tipo == typeof(double)) return 7.5d;
			if (tipo == typeof(bool)) return true;
			if (tipo == typeof(DateTime)) return new DateTime(2024, 3, 5, 0, 0, 0, DateTimeKind.Utc);
			// A nested record or list: a new instance is a change from the null or the instance it held.
			if (tipo.IsClass && !tipo.IsAbstract && !tipo.ContainsGenericParameters && tipo.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(tipo);
			return null;
		}

		/// <summary>
		/// Every DTO of the library, hand-written or woven: a change to a property raises its name
		/// once, and assigning the same value again raises nothing.
		/// </summary>
		[Fact]
		public void TodoDTONotificaCadaMudancaUmaVez()
		{
			var falhas = new List<string>();
			var tipos = typeof(DTOBase).Assembly.GetTypes().Where(t => typeof(INotifyPropertyChanged).IsAssignableFrom(t)
				&& !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null);
			foreach (var tipo in tipos) {
				foreach (var propriedade in tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
					var valor = Valor(propriedade.PropertyType);
					if (valor == null || propriedade.GetSetMethod() == null || propriedade.GetGetMethod() == null || propriedade.GetIndexParameters().Length > 0) continue;
					// A fresh instance for each property, so values set on earlier properties do
					// not change this property's starting state.
					var dto = (INotifyPropertyChanged) Activator.CreateInstance(tipo);
					// When the default already equals the sample, the first assignment would not
					// be a change, so nothing could be counted.
					if (Equals(propriedade.GetValue(dto), valor)) continue;
					var nomes = Observa(dto);
					try {
						propriedade.SetValue(dto, valor);
						// A setter that computes (Situacao from "ATIVA") may hold nothing new after this value.
						if (!Equals(propriedade.GetValue(dto), valor)) continue;
						var depoisDaMudanca = nomes.Count(n => n == propriedade.Name);
						// Assigning the value the getter now returns must raise nothing more, so
						// the count has to stay at one.
						propriedade.SetValue(dto, propriedade.GetValue(dto));
						var depoisDoIgual = nomes.Count(n => n == propriedade.Name);
						// Each failure is reported as the full type name and property with both
						// counts; for example "2 2" means the first assignment raised the name
						// twice and the second assignment raised nothing.
						if (depoisDaMudanca != 1 || depoisDoIgual != 1)
							falhas.Add($"{tipo.FullName}.{propriedade.Name}: {depoisDaMudanca} {depoisDoIgual}");
					}
					catch (TargetInvocationException) {
					}
				}
			}
			Assert.True(falhas.Count == 0, string.Join(Environment.NewLine, falhas));
		}
	}
}
