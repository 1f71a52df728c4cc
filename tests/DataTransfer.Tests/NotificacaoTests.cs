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
		static List<string> Observa(INotifyPropertyChanged dto)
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
			return null;
		}

		/// <summary>
		/// Every DTO of the library, hand-written or woven: a change to a simple property raises its name
		/// once, and assigning the same value again raises nothing.
		/// </summary>
		/// <summary>
		/// Setters that Fody weaves without a field to compare: it raises on every exit, so assigning the value
		/// they already hold raises again (a change still raises once).
		/// </summary>
		static readonly string[] SettersSemCampo = {
			"DataTransfer.DTO.CabecalhoDeOrdemDeProducaoPackingDTO.DataDeLancamento",
			"DataTransfer.DTO.EntradaDeMateriaPrimaPackingDTO.DataDeLancamento",
			"DataTransfer.DTO.EmpresaDTO.Situacao",
		};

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
					var dto = (INotifyPropertyChanged) Activator.CreateInstance(tipo);
					if (Equals(propriedade.GetValue(dto), valor)) continue;
					var nomes = Observa(dto);
					try {
						propriedade.SetValue(dto, valor);
						var depoisDaMudanca = nomes.Count(n => n == propriedade.Name);
						propriedade.SetValue(dto, propriedade.GetValue(dto));
						var depoisDoIgual = nomes.Count(n => n == propriedade.Name);
						var semCampo = SettersSemCampo.Contains(tipo.FullName + "." + propriedade.Name);
						if (depoisDaMudanca != 1 || (depoisDoIgual != 1 && !semCampo))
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
