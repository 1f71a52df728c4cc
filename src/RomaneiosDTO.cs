/*
 * Holds a list of romaneio items together with lookup tables of talhões, culturas, variedades,
 * clientes, produtores and contratos, and moves descriptive text between the two. Normaliza scans
 * Itens and builds each table, keyed by Id, from the codes and names the items carry. Denormaliza
 * does the reverse, copying names from the tables back onto each item by its Id. Those descriptive
 * item fields are marked IgnoreDataMember, so outside the tables they are not part of an item's
 * data contract. Every setter on the outer class and on Item skips equal values, and otherwise
 * stores the value and raises change notification, including for computed properties that depend
 * on it.
 */
#pragma warning disable CS0168 // variable declared but never used
#pragma warning disable CS0219 // variable assigned but never used
#pragma warning disable CS0414 // private field assigned but not used
#pragma warning disable CS0649 // Campo nunca é atribuído a e sempre terá o valor padrão null
#region Code
using Infra.TypeExtension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
namespace DataTransfer.DTO {
    /// <summary>
    /// Itens is the source for Normaliza and the six dictionaries are the source for Denormaliza.
    /// Both methods need Itens to be non-null: Where throws ArgumentNullException and foreach
    /// throws NullReferenceException.
    /// </summary>
    public class RomaneiosDTO : DTOBase {
        /// <summary>
        /// Forwards to the inherited OnPropertyChanged so that every setter below raises
        /// notifications through one helper.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

		
        /// <summary>
        /// Backing field for Itens, null until a list is assigned.
        /// </summary>
        private List<Item> owa;
        /// <summary>
        /// Backing fields for the six lookup tables, each keyed by the Id of its entity; Normaliza
        /// replaces them whole through the public setters.
        /// </summary>
        private Dictionary<int, Talhao> owb;
        private Dictionary<int, Cultura> owc;
        private Dictionary<int, Variedade> owd;
        private Dictionary<int, Cliente> owe;
        private Dictionary<int, Produtor> owf;
        private Dictionary<int, Contrato> owg;
		
		/// <summary>
		/// Notification fires only when a different list reference is assigned, since List equality
		/// is by reference. Adding to or removing from the current list raises nothing here, and
		/// the tables are not rebuilt until Normaliza runs.
		/// </summary>
		public List<Item> Itens {
			get { return owa; }
            set {
				RomaneiosDTO ths = this;
				if (object.Equals(owa, value)) {
					return ;
				}
				owa = value;
				ths.ofp(ks.Itens);
			}
		}
		
		/// <summary>
		/// Like the other five tables, this one must hold every non-null IdTalhao found in Itens
		/// before Denormaliza runs, or the indexer there throws KeyNotFoundException.
		/// </summary>
		public Dictionary<int, Talhao> Talhoes {
			get { return owb; }
            set {
				RomaneiosDTO ths = this;
				if (object.Equals(owb, value)) {
					return ;
				}
				owb = value;
				ths.ofp(ks.Talhoes);
			}
		}
		
		public Dictionary<int, Cultura> Culturas {
			get { return owc; }
            set {
				RomaneiosDTO ths = this;
				if (object.Equals(owc, value)) {
					return ;
				}
				owc = value;
				ths.ofp(ks.Culturas);
			}
		}
		
		public Dictionary<int, Variedade> Variedades {
			get { return owd; }
            set {
				RomaneiosDTO ths = this;
				if (object.Equals(owd, value)) {
					return ;
				}
				owd = value;
				ths.ofp(ks.Variedades);
			}
		}
		
		public Dictionary<int, Cliente> Clientes {
			get { return owe; }
            set {
				RomaneiosDTO ths = this;
				if (object.Equals(owe, value)) {
					return ;
				}
				owe = value;
				ths.ofp(ks.Clientes);
			}
		}
		
		public Dictionary<int, Produtor> Produtores {
			get { return owf; }
            set {
				RomaneiosDTO ths = this;
				if (object.Equals(owf, value)) {
					return ;
				}
				owf = value;
				ths.ofp(ks.Produtores);
			}
		}
		
		public Dictionary<int, Contrato> Contratos {
			get { return owg; }
            set {
				RomaneiosDTO ths = this;
				if (object.Equals(owg, value)) {
					return ;
				}
				owg = value;
				ths.ofp(ks.Contratos);
			}
		}
		
		/// <summary>
		/// Rebuilds all six tables from the current Itens. ToDictionary always yields a new
		/// dictionary, so each successful step raises a notification. If one step throws on a
		/// duplicate Id, the tables assigned before it stay replaced and the later ones keep their
		/// old values.
		/// </summary>
		public void Normaliza() {
			normalizaTalhoes();
			normalizaCulturas();
			normalizaVariedades();
			normalizaClientes();
			normalizaProdutores();
			normalizaContratos();
		}
		
		/// <summary>
		/// Writes names back onto each item from the tables, and a null Id clears the matching
		/// field to null rather than leaving old text. A missing key throws KeyNotFoundException
		/// and a null table throws NullReferenceException; either way, items before the failing one
		/// are already updated.
		/// </summary>
		public void Denormaliza() {
			foreach (Item item in Itens) {
				// The talhão is looked up twice, once for Codigo and once for Nome. Each of these
				// setters also refreshes DescricaoDoLocalDeOrigem, and the culture and variety
				// setters below do the same.
				item.CodigoDoTalhao = !item.IdTalhao.HasValue? null: Talhoes[item.IdTalhao.Value].Codigo;
				item.NomeDoTalhao = !item.IdTalhao.HasValue? null: Talhoes[item.IdTalhao.Value].Nome;
				item.NomeDaCultura = !item.IdCultura.HasValue? null: Culturas[item.IdCultura.Value].Nome;
				item.NomeDaVariedade = !item.IdVariedade.HasValue? null: Variedades[item.IdVariedade.Value].Nome;
				item.NomeDoCliente = !item.IdCliente.HasValue? null: Clientes[item.IdCliente.Value].Nome;
				item.NomeDoProdutor = !item.IdProdutor.HasValue? null: Produtores[item.IdProdutor.Value].Nome;
				item.DescricaoDoContrato = !item.IdContrato.HasValue? null: Contratos[item.IdContrato.Value].Descricao;
			}
		}
		
		/// <summary>
		/// Groups items that have an IdTalhao by the triple of Id, code and name, so each distinct
		/// combination becomes one Talhao. For example, two items (5, "A12", "Sede") and one item
		/// (7, "B3", null) give the keys 5 and 7. Adding (5, "A12", "SEDE") forms a second group
		/// with Id 5, because string comparison is case-sensitive, and ToDictionary then throws. An
		/// empty list yields an empty dictionary.
		/// </summary>
		private void normalizaTalhoes() {
			IEnumerable<Talhao> objetos = Itens.Where(
				item => item.IdTalhao.HasValue
			).GroupBy(
				item => new {
					IdTalhao = item.IdTalhao.Value,
					item.CodigoDoTalhao,
					item.NomeDoTalhao,
				}
			).Select(
				grupo => new Talhao {
					Id = grupo.Key.IdTalhao,
					Codigo = grupo.Key.CodigoDoTalhao,
					Nome = grupo.Key.NomeDoTalhao,
				}
			);
			// The LINQ query is deferred and only runs here, so this is where a duplicate Id
			// surfaces as an ArgumentException.
			Talhoes = objetos.ToDictionary(t => t.Id);
		}
		
		/// <summary>
		/// Same scheme as the talhões, keyed by Id and name. Two items with IdCultura 3 named
		/// "Soja" collapse into one Cultura, but a null name on one of them creates a second entry
		/// with Id 3 and the dictionary build throws.
		/// </summary>
		private void normalizaCulturas() {
			IEnumerable<Cultura> objetos = Itens.Where(
				item => item.IdCultura.HasValue
			).GroupBy(
				item => new {
					IdCultura = item.IdCultura.Value,
					item.NomeDaCultura,
				}
			).Select(
				grupo => new Cultura {
					Id = grupo.Key.IdCultura,
					Nome = grupo.Key.NomeDaCultura,
				}
			);
			Culturas = objetos.ToDictionary(c => c.Id);
		}
		
		/// <summary>
		/// Items whose IdVariedade is null are skipped, so those variedades never enter the table.
		/// </summary>
		private void normalizaVariedades() {
			IEnumerable<Variedade> objetos = Itens.Where(
				item => item.IdVariedade.HasValue
			).GroupBy(
				item => new {
					IdVariedade = item.IdVariedade.Value,
					item.NomeDaVariedade,
				}
			).Select(
				grupo => new Variedade {
					Id = grupo.Key.IdVariedade,
					Nome = grupo.Key.NomeDaVariedade,
				}
			);
			Variedades = objetos.ToDictionary(v => v.Id);
		}
		
		/// <summary>
		/// Same grouping by Id and name. Every item with a given IdCliente must carry the same
		/// NomeDoCliente, or the build fails.
		/// </summary>
		private void normalizaClientes() {
			IEnumerable<Cliente> objetos = Itens.Where(
				item => item.IdCliente.HasValue
			).GroupBy(
				item => new {
					IdCliente = item.IdCliente.Value,
					item.NomeDoCliente,
				}
			).Select(
				grupo => new Cliente {
					Id = grupo.Key.IdCliente,
					Nome = grupo.Key.NomeDoCliente,
				}
			);
			Clientes = objetos.ToDictionary(c => c.Id);
		}
		
		/// <summary>
		/// Builds Produtores from IdProdutor and NomeDoProdutor using the same duplicate-Id rule as
		/// the other tables.
		/// </summary>
		private void normalizaProdutores() {
			IEnumerable<Produtor> objetos = Itens.Where(
				item => item.IdProdutor.HasValue
			).GroupBy(
				item => new {
					IdProdutor = item.IdProdutor.Value,
					item.NomeDoProdutor,
				}
			).Select(
				grupo => new Produtor {
					Id = grupo.Key.IdProdutor,
					Nome = grupo.Key.NomeDoProdutor,
				}
			);
			Produtores = objetos.ToDictionary(p => p.Id);
		}
		
		/// <summary>
		/// Groups by Id and description. After Denormaliza, items with the same IdContrato share
		/// one description, so a later Normaliza on unchanged items does not fail here.
		/// </summary>
		private void normalizaContratos() {
			IEnumerable<Contrato> objetos = Itens.Where(
				item => item.IdContrato.HasValue
			).GroupBy(
				item => new {
					IdContrato = item.IdContrato.Value,
					item.DescricaoDoContrato,
				}
			).Select(
				grupo => new Contrato {
					Id = grupo.Key.IdContrato,
					Descricao = grupo.Key.DescricaoDoContrato,
				}
			);
			Contratos = objetos.ToDictionary(c => c.Id);
		}
		
		/// <summary>
		/// Items serialize under short member names. The Name values, not the property names, form
		/// the contract, so changing a Name makes previously serialized data map to other members
		/// or to none. EmitDefaultValue=false omits zero, false, null and default DateTime values
		/// from the output.
		/// </summary>
		[DataContractAttribute(Name="DC138a", Namespace="")]
		public class Item : DTOBase {
			/// <summary>
			/// Same forwarding helper as the outer class, so Item setters can raise their own
			/// notifications.
			/// </summary>
			protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

			
			/// <summary>
			/// Backing fields. The two dates hold values already passed through ToUtc; the others
			/// hold exactly what their setters received.
			/// </summary>
			private DateTime dataDaSaida;
			private DateTime dataDaEntrada;
			private int owh;
			private int? owi;
			private int? owj;
			private string owk;
			private string owl;
			private string owm;
			private int own;
			private int owo;
			private int owp;
			private int owq;
			private decimal owr;
			private int? ows;
			private int? owt;
			private int? owu;
			private int? owv;
			private bool oww;
			private string owx;
			private bool owy;
			private int? owz;
			private int? oxa;
			private int? oxb;
			private int? oxc;
			private int? oxd;
			private int? oxe;
			private string oxf;
			private string oxg;
			private string oxh;
			private string oxi;
			private string oxj;
			private int? oxk;
			private int? oxl;
			private decimal? oxm;
			private decimal oxn;
			private decimal oxo;
			private decimal oxp;
			private string oxq;
			private string oxr;
			private string oxs;
			private string oxt;
			private string oxu;
			private string oxv;
			private string oxw;
			
			/// <summary>
			/// Plain value types compare with ==. Nullable and reference fields below use
			/// object.Equals, which treats two nulls as equal, so assigning null twice raises
			/// nothing.
			/// </summary>
			[DataMemberAttribute(Name="A", EmitDefaultValue=false)]
			public int Id {
				get { return owh; }
                set {
					Item ths = this;
					if (owh == value) {
						return ;
					}
					owh = value;
					ths.ofp(ks.Id);
				}
			}
			
			[DataMemberAttribute(Name="B", EmitDefaultValue=false)]
			public int? NumeroRomaneioOrigem {
				get { return owi; }
                set {
					Item ths = this;
					if (object.Equals(owi, value)) {
						return ;
					}
					owi = value;
					ths.ofp(ks.NumeroRomaneioOrigem);
				}
			}
			
			[DataMemberAttribute(Name="C", EmitDefaultValue=false)]
			public int? NumeroRomaneioDestino {
				get { return owj; }
                set {
					Item ths = this;
					if (object.Equals(owj, value)) {
						return ;
					}
					owj = value;
					ths.ofp(ks.NumeroRomaneioDestino);
				}
			}
			
			[DataMemberAttribute(Name="D", EmitDefaultValue=false)]
			public string NumeroNotaFiscalOrigem {
				get { return owk; }
                set {
					Item ths = this;
					if (object.Equals(owk, value)) {
						return ;
					}
					owk = value;
					ths.ofp(ks.NumeroNotaFiscalOrigem);
				}
			}
			
			[DataMemberAttribute(Name="E", EmitDefaultValue=false)]
			public string NumeroNotaFiscalDestino {
				get { return owl; }
                set {
					Item ths = this;
					if (object.Equals(owl, value)) {
						return ;
					}
					owl = value;
					ths.ofp(ks.NumeroNotaFiscalDestino);
				}
			}
			
			[DataMemberAttribute(Name="F", EmitDefaultValue=false)]
			public DateTime DataDaSaida {
				get { return dataDaSaida; }
                set {
					Item ths = this;
					if (object.Equals(dataDaSaida, value)) {
						return ;
					}
					dataDaSaida = value.ToUtc();
					ths.ofp(ks.DataDaSaida);
				}
			}
			
			[DataMemberAttribute(Name="G", EmitDefaultValue=false)]
			public DateTime DataDaEntrada {
				get { return dataDaEntrada; }
                set {
					Item ths = this;
					if (object.Equals(dataDaEntrada, value)) {
						return ;
					}
					dataDaEntrada = value.ToUtc();
					ths.ofp(ks.DataEHoraDaEntrada);
					ths.ofp(ks.DataDaEntrada);
				}
			}
			
			[DataMemberAttribute(Name="H", EmitDefaultValue=false)]
			public string PlacaDoVeiculo1 {
				get { return owm; }
                set {
					Item ths = this;
					if (object.Equals(owm, value)) {
						return ;
					}
					owm = value;
					ths.ofp(ks.PlacaDoVeiculo1);
				}
			}
			
			[DataMemberAttribute(Name="I", EmitDefaultValue=false)]
			public int PesoLiquidoOrigem {
				get { return own; }
                set {
					Item ths = this;
					if (own == value) {
						return ;
					}
					own = value;
					ths.ofp(ks.PesoDescontadoOrigem);
					ths.ofp(ks.PesoLiquidoOrigem);
				}
			}
			
			[DataMemberAttribute(Name="J", EmitDefaultValue=false)]
			public int PesoLiquidoDestino {
				get { return owo; }
                set {
					Item ths = this;
					if (owo == value) {
						return ;
					}
					owo = value;
					ths.ofp(ks.PesoDescontadoDestino);
					ths.ofp(ks.PesoLiquidoDestino);
				}
			}
			
			[DataMemberAttribute(Name="K", EmitDefaultValue=false)]
			public int PesoLiquidoFinalOrigem {
				get { return owp; }
                set {
					Item ths = this;
					if (owp == value) {
						return ;
					}
					owp = value;
					ths.ofp(ks.PesoDescontadoOrigem);
					ths.ofp(ks.PesoLiquidoFinalOrigem);
				}
			}
			
			[DataMemberAttribute(Name="L", EmitDefaultValue=false)]
			public int PesoLiquidoFinalDestino {
				get { return owq; }
                set {
					Item ths = this;
					if (owq == value) {
						return ;
					}
					owq = value;
					ths.ofp(ks.PesoDescontadoDestino);
					ths.ofp(ks.PesoLiquidoFinalDestino);
				}
			}
			
			[DataMemberAttribute(Name="M", EmitDefaultValue=false)]
			public decimal DiferencaPesosLiquidosFinais {
				get { return owr; }
                set {
					Item ths = this;
					if (object.Equals(owr, value)) {
						return ;
					}
					owr = value;
					ths.ofp(ks.DiferencaPesosLiquidosFinais);
				}
			}
			
			[DataMemberAttribute(Name="N", EmitDefaultValue=false)]
			public int? IdTalhao {
				get { return ows; }
                set {
					Item ths = this;
					if (object.Equals(ows, value)) {
						return ;
					}
					ows = value;
					ths.ofp(ks.IdTalhao);
				}
			}
			
			[DataMemberAttribute(Name="O", EmitDefaultValue=false)]
			public int? IdFatura {
				get { return owt; }
                set {
					Item ths = this;
					if (object.Equals(owt, value)) {
						return ;
					}
					owt = value;
					ths.ofp(ks.IdFatura);
				}
			}
			
			[DataMemberAttribute(Name="P", EmitDefaultValue=false)]
			public int? IdDeterminacaoDeUmidade {
				get { return owu; }
                set {
					Item ths = this;
					if (object.Equals(owu, value)) {
						return ;
					}
					owu = value;
					ths.ofp(ks.IdDeterminacaoDeUmidade);
				}
			}
			
			[DataMemberAttribute(Name="Q", EmitDefaultValue=false)]
			public int? IdAutorizacaoDePagamentoDoFrete {
				get { return owv; }
                set {
					Item ths = this;
					if (object.Equals(owv, value)) {
						return ;
					}
					owv = value;
					ths.ofp(ks.IdAutorizacaoDePagamentoDoFrete);
				}
			}
			
			[DataMemberAttribute(Name="R", EmitDefaultValue=false)]
			public bool DeclarouSojaIntacta {
				get { return oww; }
                set {
					Item ths = this;
					if (oww == value) {
						return ;
					}
					oww = value;
					ths.ofp(ks.TextoDeclarouSojaIntacta);
					ths.ofp(ks.TextoTesteSojaIntactaPositivo);
					ths.ofp(ks.DeclarouSojaIntacta);
				}
			}
			
			[DataMemberAttribute(Name="S", EmitDefaultValue=false)]
			public string NumeroTesteSojaIntacta {
				get { return owx; }
                set {
					Item ths = this;
					if (object.Equals(owx, value)) {
						return ;
					}
					owx = value;
					ths.ofp(ks.NumeroTesteSojaIntacta);
				}
			}
			
			[DataMemberAttribute(Name="T", EmitDefaultValue=false)]
			public bool TesteSojaIntactaPositivo {
				get { return owy; }
                set {
					Item ths = this;
					if (owy == value) {
						return ;
					}
					owy = value;
					ths.ofp(ks.TextoTesteSojaIntactaPositivo);
					ths.ofp(ks.TesteSojaIntactaPositivo);
				}
			}
			
			[DataMemberAttribute(Name="U", EmitDefaultValue=false)]
			public int? IdCultura {
				get { return owz; }
                set {
					Item ths = this;
					if (object.Equals(owz, value)) {
						return ;
					}
					owz = value;
					ths.ofp(ks.IdCultura);
				}
			}
			
			[DataMemberAttribute(Name="V", EmitDefaultValue=false)]
			public int? IdVariedade {
				get { return oxa; }
                set {
					Item ths = this;
					if (object.Equals(oxa, value)) {
						return ;
					}
					oxa = value;
					ths.ofp(ks.IdVariedade);
				}
			}
			
			[DataMemberAttribute(Name="W", EmitDefaultValue=false)]
			public int? IdCliente {
				get { return oxb; }
                set {
					Item ths = this;
					if (object.Equals(oxb, value)) {
						return ;
					}
					oxb = value;
					ths.ofp(ks.IdCliente);
				}
			}
			
			[DataMemberAttribute(Name="X", EmitDefaultValue=false)]
			public int? IdProdutor {
				get { return oxc; }
                set {
					Item ths = this;
					if (object.Equals(oxc, value)) {
						return ;
					}
					oxc = value;
					ths.ofp(ks.IdProdutor);
				}
			}
			
			[DataMemberAttribute(Name="Y", EmitDefaultValue=false)]
			public int? IdContrato {
				get { return oxd; }
                set {
					Item ths = this;
					if (object.Equals(oxd, value)) {
						return ;
					}
					oxd = value;
					ths.ofp(ks.IdContrato);
				}
			}
			
			[DataMemberAttribute(Name="Z", EmitDefaultValue=false)]
			public int? IdLocalDeOrigem {
				get { return oxe; }
                set {
					Item ths = this;
					if (object.Equals(oxe, value)) {
						return ;
					}
					oxe = value;
					ths.ofp(ks.IdLocalDeOrigem);
				}
			}
			
			[DataMemberAttribute(Name="a", EmitDefaultValue=false)]
			public string Finalidade {
				get { return oxf; }
                set {
					Item ths = this;
					if (object.Equals(oxf, value)) {
						return ;
					}
					oxf = value;
					ths.ofp(ks.Finalidade);
				}
			}
			
			[DataMemberAttribute(Name="b", EmitDefaultValue=false)]
			public string TipoDeOrigem {
				get { return oxg; }
                set {
					Item ths = this;
					if (object.Equals(oxg, value)) {
						return ;
					}
					oxg = value;
					ths.ofp(ks.DescricaoDoLocalDeOrigem);
					ths.ofp(ks.TipoDeOrigem);
				}
			}
			
			[DataMemberAttribute(Name="c", EmitDefaultValue=false)]
			public string NomeDoLocalDeOrigem {
				get { return oxh; }
                set {
					Item ths = this;
					if (object.Equals(oxh, value)) {
						return ;
					}
					oxh = value;
					ths.ofp(ks.DescricaoDoLocalDeOrigem);
					ths.ofp(ks.NomeDoLocalDeOrigem);
				}
			}
			
			[DataMemberAttribute(Name="d", EmitDefaultValue=false)]
			public string NomeDoLocalDeDestino {
				get { return oxi; }
                set {
					Item ths = this;
					if (object.Equals(oxi, value)) {
						return ;
					}
					oxi = value;
					ths.ofp(ks.NomeDoLocalDeDestino);
				}
			}
			
			[DataMemberAttribute(Name="e", EmitDefaultValue=false)]
			public string NumeroDoLote {
				get { return oxj; }
                set {
					Item ths = this;
					if (object.Equals(oxj, value)) {
						return ;
					}
					oxj = value;
					ths.ofp(ks.NumeroDoLote);
				}
			}
			
			[DataMemberAttribute(Name="f", EmitDefaultValue=false)]
			public int? NumeroDoTicket {
				get { return oxk; }
                set {
					Item ths = this;
					if (object.Equals(oxk, value)) {
						return ;
					}
					oxk = value;
					ths.ofp(ks.NumeroDoTicket);
				}
			}
			
			[DataMemberAttribute(Name="g", EmitDefaultValue=false)]
			public int? NumeroDeContentores {
				get { return oxl; }
                set {
					Item ths = this;
					if (object.Equals(oxl, value)) {
						return ;
					}
					oxl = value;
					ths.ofp(ks.NumeroDeContentores);
				}
			}
			
			[DataMemberAttribute(Name="h", EmitDefaultValue=false)]
			public decimal? PesoPorContentor {
				get { return oxm; }
                set {
					Item ths = this;
					if (object.Equals(oxm, value)) {
						return ;
					}
					oxm = value;
					ths.ofp(ks.PesoPorContentor);
				}
			}
			
			[DataMemberAttribute(Name="i", EmitDefaultValue=false)]
			public decimal QuantidadeDescartePreLimpeza {
				get { return oxn; }
                set {
					Item ths = this;
					if (object.Equals(oxn, value)) {
						return ;
					}
					oxn = value;
					ths.ofp(ks.QuantidadeDescartePreLimpeza);
				}
			}
			
			[DataMemberAttribute(Name="j", EmitDefaultValue=false)]
			public decimal QuantidadeDescarteDeColheita {
				get { return oxo; }
                set {
					Item ths = this;
					if (object.Equals(oxo, value)) {
						return ;
					}
					oxo = value;
					ths.ofp(ks.QuantidadeDescarteDeColheita);
				}
			}
			
			[DataMemberAttribute(Name="k", EmitDefaultValue=false)]
			public decimal QuantidadeDescarteDeEmbalamento {
				get { return oxp; }
                set {
					Item ths = this;
					if (object.Equals(oxp, value)) {
						return ;
					}
					oxp = value;
					ths.ofp(ks.QuantidadeDescarteDeEmbalamento);
				}
			}
			
			/// <summary>
			/// Atributo calculado a partir de DataDaEntrada
			/// </summary>
			public string DataEHoraDaEntrada => DataDaEntrada.ToString("dd/MM/yy HH:mm");
			
			/// <summary>
			/// Atributo calculado a partir de PesoLiquidoOrigem e PesoLiquidoFinalOrigem
			/// </summary>
			public int PesoDescontadoOrigem => PesoLiquidoOrigem - PesoLiquidoFinalOrigem;
			
			/// <summary>
			/// Atributo calculado a partir de PesoLiquidoDestino e PesoLiquidoFinalDestino
			/// </summary>
			public int PesoDescontadoDestino => PesoLiquidoDestino - PesoLiquidoFinalDestino;
			
			/// <summary>
			/// IgnoreDataMember keeps this text out of the item's contract. Normaliza reads it into
			/// Contratos and Denormaliza writes it back from there.
			/// </summary>
			[IgnoreDataMemberAttribute]
			public string DescricaoDoContrato {
				get { return oxq; }
                set {
					Item ths = this;
					if (object.Equals(oxq, value)) {
						return ;
					}
					oxq = value;
					ths.ofp(ks.DescricaoDoContrato);
				}
			}
			
			[IgnoreDataMemberAttribute]
			public string NomeDoProdutor {
				get { return oxr; }
                set {
					Item ths = this;
					if (object.Equals(oxr, value)) {
						return ;
					}
					oxr = value;
					ths.ofp(ks.NomeDoProdutor);
				}
			}
			
			/// <summary>
			/// Atributo calculado a partir de TipoDeOrigem, CodigoDoTalhao, NomeDoTalhao, NomeDaCultura e NomeDaVariedade
			/// </summary>
			public string DescricaoDoLocalDeOrigem {
				// Computed on every read and never cached, so it always reflects the current
				// source fields.
				get {
					if (TipoDeOrigem == "ARMAZÉM") {
						return NomeDoLocalDeOrigem;
					}
					else {
						// Code and name are trimmed and upper-cased so the removal below matches
						// regardless of the case either was typed in.
						string codigo = string.IsNullOrEmpty(CodigoDoTalhao)? string.Empty: CodigoDoTalhao.Trim().ToUpper();
						string extra = string.IsNullOrEmpty(NomeDoTalhao)? string.Empty: NomeDoTalhao.Trim().ToUpper();
						if (!string.IsNullOrEmpty(extra)) {
							// Removes every occurrence of the code from the name, even inside
							// other words, then every hyphen. With code "a12" and name "A12 -
							// Sede", codigo is "A12" and extra goes from "A12 - SEDE" to " -
							// SEDE", then to "  SEDE", and after Trim to "SEDE". Spaces inside the
							// remaining text are not collapsed.
							extra = codigo.Length == 0? extra: extra.Replace(codigo, string.Empty);
							extra = extra.Replace("-", string.Empty);
							extra = extra.Trim();
						}
						// With no leftover name text only the code remains. The example with
						// culture "Soja" and variety "Precoce" yields "A12 SEDE - Soja Precoce".
						// Null culture or variety concatenate as empty, so the " - " separator
						// appears even when every part is empty.
						string nomeDoTalhao = string.IsNullOrEmpty(extra)? codigo: (codigo + " " + extra);
						return nomeDoTalhao + " - " + NomeDaCultura + " " + NomeDaVariedade;
					}
				}
			}
			
			/// <summary>
			/// Feeds DescricaoDoLocalDeOrigem, hence the extra notification. The same holds for
			/// NomeDoTalhao, NomeDaCultura and NomeDaVariedade.
			/// </summary>
			[IgnoreDataMemberAttribute]
			public string CodigoDoTalhao {
				get { return oxs; }
                set {
					Item ths = this;
					if (object.Equals(oxs, value)) {
						return ;
					}
					oxs = value;
					ths.ofp(ks.DescricaoDoLocalDeOrigem);
					ths.ofp(ks.CodigoDoTalhao);
				}
			}
			
			[IgnoreDataMemberAttribute]
			public string NomeDoTalhao {
				get { return oxt; }
                set {
					Item ths = this;
					if (object.Equals(oxt, value)) {
						return ;
					}
					oxt = value;
					ths.ofp(ks.DescricaoDoLocalDeOrigem);
					ths.ofp(ks.NomeDoTalhao);
				}
			}
			
			[IgnoreDataMemberAttribute]
			public string NomeDaCultura {
				get { return oxu; }
                set {
					Item ths = this;
					if (object.Equals(oxu, value)) {
						return ;
					}
					oxu = value;
					ths.ofp(ks.DescricaoDoLocalDeOrigem);
					ths.ofp(ks.NomeDaCultura);
				}
			}
			
			[IgnoreDataMemberAttribute]
			public string NomeDaVariedade {
				get { return oxv; }
                set {
					Item ths = this;
					if (object.Equals(oxv, value)) {
						return ;
					}
					oxv = value;
					ths.ofp(ks.DescricaoDoLocalDeOrigem);
					ths.ofp(ks.NomeDaVariedade);
				}
			}
			
			[IgnoreDataMemberAttribute]
			public string NomeDoCliente {
				get { return oxw; }
                set {
					Item ths = this;
					if (object.Equals(oxw, value)) {
						return ;
					}
					oxw = value;
					ths.ofp(ks.NomeDoCliente);
				}
			}
			
			/// <summary>
			/// Atributo calculado a partir de DeclarouSojaIntacta
			/// </summary>
			public string TextoDeclarouSojaIntacta => DeclarouSojaIntacta? "Sim": "Não";
			
			/// <summary>
			/// Atributo calculado a partir de DeclarouSojaIntacta e TesteSojaIntactaPositivo
			/// </summary>
			public string TextoTesteSojaIntactaPositivo => DeclarouSojaIntacta? null: TesteSojaIntactaPositivo? "Positivo": "Negativo";
		}
		
		/// <summary>
		/// Plain lookup entry built by normalizaTalhoes and read by Denormaliza. Unlike Item it
		/// raises no change notification, so editing an entry in place reaches the items only when
		/// Denormaliza runs again.
		/// </summary>
		[DataContractAttribute(Name="DC138b", Namespace="")]
		public class Talhao {
		
			[DataMemberAttribute(Name="A", EmitDefaultValue=false)]
			public int Id { get; set; }
			
			[DataMemberAttribute(Name="B", EmitDefaultValue=false)]
			public string Codigo { get; set; }
			
			[DataMemberAttribute(Name="C", EmitDefaultValue=false)]
			public string Nome { get; set; }
		}
		
		/// <summary>
		/// Lookup entry for IdCultura; a default Id of 0 and a null Nome are omitted when
		/// serialized.
		/// </summary>
		[DataContractAttribute(Name="DC138c", Namespace="")]
		public class Cultura {
		
			[DataMemberAttribute(Name="A", EmitDefaultValue=false)]
			public int Id { get; set; }
			
			[DataMemberAttribute(Name="B", EmitDefaultValue=false)]
			public string Nome { get; set; }
		}
		
		[DataContractAttribute(Name="DC138d", Namespace="")]
		public class Variedade {
		
			[DataMemberAttribute(Name="A", EmitDefaultValue=false)]
			public int Id { get; set; }
			
			[DataMemberAttribute(Name="B", EmitDefaultValue=false)]
			public string Nome { get; set; }
		}
		
		/// <summary>
		/// Lookup entry for IdCliente, built from the distinct Id and name pairs found in Itens.
		/// </summary>
		[DataContractAttribute(Name="DC138e", Namespace="")]
		public class Cliente {
		
			[DataMemberAttribute(Name="A", EmitDefaultValue=false)]
			public int Id { get; set; }
			
			[DataMemberAttribute(Name="B", EmitDefaultValue=false)]
			public string Nome { get; set; }
		}
		
		[DataContractAttribute(Name="DC138f", Namespace="")]
		public class Produtor {
		
			[DataMemberAttribute(Name="A", EmitDefaultValue=false)]
			public int Id { get; set; }
			
			[DataMemberAttribute(Name="B", EmitDefaultValue=false)]
			public string Nome { get; set; }
		}
		
		/// <summary>
		/// Lookup entry for IdContrato; Descricao is the only text copied back onto items as
		/// DescricaoDoContrato.
		/// </summary>
		[DataContractAttribute(Name="DC138g", Namespace="")]
		public class Contrato {
		
			[DataMemberAttribute(Name="A", EmitDefaultValue=false)]
			public int Id { get; set; }
			
			[DataMemberAttribute(Name="B", EmitDefaultValue=false)]
			public string Descricao { get; set; }
		}
	}
}
#endregion
