/*
 * Data contract for a tag: a name, a list of allowed values and a list of screen/label
 * associations. Copia and Clona build deep copies, so the children of a clone can be edited
 * without touching the source. Valida gathers every missing-field problem into one exception.
 * PropagaId pushes the tag's Id into each child and is meant to run once Id is known. Each nested
 * class repeats the Copia/Clona pattern for its own fields.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using PropertyChanged;

    [DataContract(Namespace = "", Name = "DC086")]
    [AddINotifyPropertyChangedInterface]
    public class TagDTO
    {
        [DataMember( Name = "A")]
        public int Id { get; set; }

        [DataMember( Name = "B")]       
        public byte[] TimeStamp { get; set; }

        [DataMember( Name = "C")]
        public string Nome { get; set; }

        [DataMember( Name = "D")]
        public List<ValorDeTag> Valores { get; set; }

        [DataMember( Name = "E")]
        public List<Associacao> Associacoes { get; set; }

        /// <summary>
        /// Overwrites destino completely. Its child lists are replaced by new lists holding clones
        /// of each source child. TimeStamp is a byte[] reference, so both objects share the same
        /// array. If either source list is null, the foreach throws NullReferenceException.
        /// </summary>
        public static void Copia(TagDTO origem, TagDTO destino)
        {
            destino.Id = origem.Id;
            destino.Nome = origem.Nome;
            destino.TimeStamp = origem.TimeStamp;
            // A fresh list, not destino's old one, so later edits to either object's child
            // collection do not affect the other.
            destino.Valores = new List<ValorDeTag>();
            foreach (ValorDeTag v in origem.Valores)
            {
                destino.Valores.Add(v.Clona());
            }

            destino.Associacoes = new List<Associacao>();
            foreach (Associacao a in origem.Associacoes)
            {
                destino.Associacoes.Add(a.Clona());
            }
        }

        /// <summary>
        /// Clona is Copia into a new instance, so it has the same deep-copy behaviour and the same
        /// null-list failure.
        /// </summary>
        public TagDTO Clona()
        {
            TagDTO nova = new TagDTO();
            Copia(this, nova);
            return nova;
        }

        /// <summary>
        /// Checks run in a fixed order and only append to the builder, so one exception reports
        /// every problem. For example, a blank Nome plus one association with Tela "  " throws a
        /// message with two lines: the name line, then the screen line. A null Valores or
        /// Associacoes throws ArgumentNullException from Any instead.
        /// </summary>
        public void Valida()
        {
            StringBuilder s = new StringBuilder();

            // Trim makes whitespace-only names count as missing.
            if(this.Nome == null || this.Nome.Trim().Length == 0)
            {
                s.AppendLine("Nome não informado!");
            }

            if (this.Valores.Any(v => v.Valor == null || v.Valor.Trim().Length == 0))
            {
                s.AppendLine("Valor(es) não informado(s)!");
            }

            if (this.Associacoes.Any(v => v.Tela == null || v.Tela.Trim().Length == 0))
            {
                s.AppendLine("Tela(s) não informada(s)!");
            }

            if (this.Associacoes.Any(v => v.Rotulo == null || v.Rotulo.Trim().Length == 0))
            {
                s.AppendLine("Rótulo(s) não informado(s)!");
            }

            // Nothing is thrown when every check passes.
            if (s.Length > 0)
            {
                throw new System.Exception(s.ToString());
            }
        }

        /// <summary>
        /// Sets IdTag on every value and association to this.Id. Call it after Id holds its final
        /// value, because children copied earlier keep whatever IdTag they had.
        /// </summary>
        public void PropagaId()
        {
            foreach (ValorDeTag v in this.Valores)
            {
                v.IdTag = this.Id;
            }

            foreach (Associacao a in this.Associacoes)
            {
                a.IdTag = this.Id;
            }
        }

        [DataContract(Namespace = "", Name = "DC087")]
        [AddINotifyPropertyChangedInterface]
        public class ValorDeTag
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public int IdTag { get; set; }

            [DataMember(Name = "C")]
            public string Valor { get; set; }

            /// <summary>
            /// Copies only scalar fields; these are all the members this class has.
            /// </summary>
            public static void Copia(ValorDeTag origem, ValorDeTag destino)
            {
                destino.Id = origem.Id;
                destino.IdTag = origem.IdTag;
                destino.Valor = origem.Valor;
            }

            public ValorDeTag Clona()
            {
                ValorDeTag nova = new ValorDeTag();
                Copia(this, nova);
                return nova;
            }
        }

        [DataContract(Namespace = "", Name = "DC088")]
        [AddINotifyPropertyChangedInterface]
        public class Associacao
        {
            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public int IdTag { get; set; }

            [DataMember(Name = "C")]
            public string Tela { get; set; }

            [DataMember(Name = "D")]
            public string Rotulo { get; set; }

            [DataMember(Name = "E")]
            public bool Obrigatorio { get; set; }

            public static void Copia(Associacao origem, Associacao destino)
            {
                destino.Id = origem.Id;
                destino.IdTag = origem.IdTag;
                destino.Tela = origem.Tela;
                destino.Rotulo = origem.Rotulo;
                destino.Obrigatorio = origem.Obrigatorio;
            }

            public Associacao Clona()
            {
                Associacao nova = new Associacao();
                Copia(this, nova);
                return nova;
            }
        }
    }
}
