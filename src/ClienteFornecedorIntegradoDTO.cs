/*
 * Defines a serializable data contract for a customer and/or supplier record, holding identity,
 * document, address and contact fields, plus a Valida method that checks the record as a whole.
 * Every property except Id carries an XmlKey and a RegularExpressionKey pattern with a formatted
 * message, but Valida does not read these attributes and applies its own hand-written rules
 * instead. Valida gathers every failed rule into one text and throws a single Exception, so a
 * caller learns all problems at once rather than only the first. Document and e-mail checks are
 * delegated to ValidadorDeCnpj, ValidadorDeCpf and ValidadorDeEmail.
 */
using Infra.Attribute;
using Infra.Service;
using Infra.TypeExtension;
using System;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Marked both for binary serialization and for data contracts, so any new property meant to
    /// travel needs its own DataMember.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ClienteFornecedorIntegradoDTO
    {
        /// <summary>
        /// Id is the only member with no XmlKey or RegularExpressionKey, and Valida never checks
        /// it.
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        [XmlKey("Nome")]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,60})$", "Nome({0}) da razão social inválido")]
        public string Nome { get; set; }
        [DataMember]
        [XmlKey("NomeFantasia")]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,60})$", "Nome fantasia({0}) inválido")]
        public string NomeFantasia { get; set; }
        /// <summary>
        /// In Valida this flag picks the required document: true demands a valid Cnpj, false a
        /// valid Cpf, and the other document is then left unchecked.
        /// </summary>
        [DataMember]
        [XmlKey("Juridica")]
        [RegularExpressionKey("^[PJ]$", "Tipo({0}) de pessoa da dívida inválido")]
        public bool Juridica { get; set; }
        [DataMember]
        [XmlKey("Cnpj", false)]
        [RegularExpressionKey("^([0-9]{14})$", "CNPJ({0}) inválido")]
        public string Cnpj { get; set; }
        [DataMember]
        [XmlKey("Cpf", false)]
        [RegularExpressionKey("^([0-9]{11})$", "CPF({0}) inválido")]
        public string Cpf { get; set; }
        [DataMember]
        [XmlKey("Rg", false)]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,20})$", "RG({0}) informado contém mais que 20 caracteres")]
        public string Rg { get; set; }
        [DataMember]
        [XmlKey("InscricaoEstadual", false)]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,20})$", "Inscrição estadual({0}) informada contém mais que 20 caracteres")]
        public string InscricaoEstadual { get; set; }
        [DataMember]
        [XmlKey("InscricaoMunicipal", false)]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,20})$", "Inscrição municipal({0}) informada contém mais que 20 caracteres")]
        public string InscricaoMunicipal { get; set; }
        [DataMember]
        [XmlKey("Logradouro", false)]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,60})$", "Logradouro({0}) informado contém mais que 60 caracteres")]
        public string Logradouro { get; set; }
        [DataMember]
        [XmlKey("Numero", false)]
        [RegularExpressionKey("^([0-9 ,.]{1,10})$", "Número({0}) informado no endereço está inválido")]
        public string Numero { get; set; }
        [DataMember]
        [XmlKey("Complemento", false)]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,40})$", "Complemento({0}) informado no endereço contém mais que 40 caracteres")]
        public string Complemento { get; set; }
        [DataMember]
        [XmlKey("Bairro", false)]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,40})$", "Bairro({0}) informado no endereço contém mais que 40 caracteres")]
        public string Bairro { get; set; }
        [DataMember]
        [XmlKey("Cep", false)]
        [RegularExpressionKey("^([0-9]{8})$", "CEP({0}) inválido")]
        public string Cep { get; set; }
        [DataMember]
        [XmlKey("NomeDoMunicipio")]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,40})$", "Nome do município({0}) inválido")]
        public string NomeDoMunicipio { get; set; }
        [DataMember]
        [XmlKey("SiglaDaUnidadeDaFederacao")]
        [RegularExpressionKey("^([AL|AP|AM|BA|CE|DF|ES|GO|MA|MT|MG|MS|PA|PB|PR|PE|PI|RJ|RN|RS|RO|RR|SC|SP|SE|TO]{2})$", "UF({0}) inválida")]
        public string SiglaDaUnidadeDaFederacao { get; set; }
        [DataMember]
        [XmlKey("Email", false)]
        [RegularExpressionKey("^([0-9A-Za-z .,;%#!&*-]{1,255})$", "E-mail({0}) contém mais que 255 caracteres")]
        public string Email { get; set; }
        [DataMember]
        [XmlKey("Telefone", false)]
        [RegularExpressionKey("^([0-9 ]{1,14})$", "Primeiro telefone({0}) inválido")]
        public string Telefone { get; set; }
        [DataMember]
        [XmlKey("Telefone1", false)]
        [RegularExpressionKey("^([0-9 ]{1,14})$", "Segundo telefone({0}) inválido")]
        public string Telefone1 { get; set; }
        [DataMember]
        [XmlKey("Telefone2", false)]
        [RegularExpressionKey("^([0-9 ]{1,14})$", "Terceiro telefone({0}) inválido")]
        public string Telefone2 { get; set; }
        [DataMember]
        [XmlKey("Fax", false)]
        [RegularExpressionKey("^([0-9 ]{1,14})$", "Fax({0}) inválido")]
        public string Fax { get; set; }
        /// <summary>
        /// Cliente and Fornecedor may both be true, but Valida rejects a record where both are
        /// false; Ativo is not checked by Valida at all.
        /// </summary>
        [DataMember]
        [XmlKey("Cliente")]
        [RegularExpressionKey("^[0|1]$", "Dado que indica se é cliente({0}) inválido")]
        public bool Cliente { get; set; }
        [DataMember]
        [XmlKey("Fornecedor")]
        [RegularExpressionKey("^[0|1]$", "Dado que indica se é fornecedor({0}) inválido")]
        public bool Fornecedor { get; set; }
        [DataMember]
        [XmlKey("Ativo")]
        [RegularExpressionKey("^[0|1]$", "Dado que indica se é ativo({0}) inválido")]
        public bool Ativo { get; set; }

        /// <summary>
        /// Valida se o registro está correto
        /// </summary>
        public void Valida()
        {
            // Messages accumulate here one per line instead of failing fast, so a single call
            // reports every broken rule.
            var mensagens = new System.Text.StringBuilder();
            // Null, empty or whitespace-only names fail; the 60-character limit below is measured
            // after trimming, so a 62-character value with one leading and one trailing space
            // counts as 60 and passes.
            if (this.Nome == null || this.Nome.Trim().Length == 0)
                mensagens.AppendLine("Razão social não informada");
            if (this.Nome != null && this.Nome.Trim().Length > 60)
                mensagens.AppendLine("Razão social contém mais que 60 caracteres");
            if (this.NomeFantasia == null || this.NomeFantasia.Trim().Length == 0)
                mensagens.AppendLine("Nome fantasia não informado");
            if (this.NomeFantasia != null && this.NomeFantasia.Trim().Length > 60)
                mensagens.AppendLine("Nome fantasia contém mais que 60 caracteres");
            // For example, Cliente false and Fornecedor true passes, while both false adds this
            // message.
            if (this.Cliente == false && this.Fornecedor == false)
                mensagens.AppendLine("Falta informar se é cliente e/ou fornecedor");
            if (this.Juridica)
            {
                // The tests short-circuit left to right, so a null Cnpj stops at the first test
                // and never reaches Trim or the validator; a value of only 8 digits fails on
                // length before ValidadorDeCnpj is called.
                if (this.Cnpj == null || this.Cnpj.Trim().Length != 14 || !this.Cnpj.Trim().IsNumber() || !ValidadorDeCnpj.Valida(this.Cnpj))
                    mensagens.AppendLine("CNPJ inválido");
            }
            else
            {
                // Reached only when Juridica is false; the Cpf must be exactly 11 numeric
                // characters after trimming and must then pass ValidadorDeCpf.
                if (this.Cpf == null || this.Cpf.Trim().Length != 11 || !this.Cpf.Trim().IsNumber() || !ValidadorDeCpf.Valida(this.Cpf))
                    mensagens.AppendLine("CPF inválido");
            }
            // E-mail is optional: a null or whitespace-only value skips validation, and any other
            // value must pass ValidadorDeEmail.
            if (this.Email != null && this.Email.Trim().Length > 0 && !ValidadorDeEmail.Valida(this.Email))
                mensagens.AppendLine("E-mail inválido");
            if (this.Email != null && this.Email.Length > 255 && !ValidadorDeEmail.Valida(this.Email))
                mensagens.AppendLine("E-mail contém mais que 255 caracteres");
            // Unlike the name checks, these limits use the untrimmed length, so surrounding spaces
            // count toward the limit, and null is treated as not informed.
            if (this.InscricaoEstadual != null && this.InscricaoEstadual.Length > 20)
                mensagens.AppendLine("Inscrição estadual contém mais que 20 caracteres");
            if (this.Logradouro != null && this.Logradouro.Length > 60)
                mensagens.AppendLine("Logradouro contém mais que 60 caracteres");
            if (this.Complemento != null && this.Complemento.Length > 40)
                mensagens.AppendLine("Complemento contém mais que 40 caracteres");
            // Município and UF are checked only when present: null passes, a blank município
            // fails, and the UF must be two characters after trimming, so " SP " passes this
            // check.
            if (this.NomeDoMunicipio != null && this.NomeDoMunicipio.Trim().Length == 0)
                mensagens.AppendLine("Nome do município inválido");
            if (this.SiglaDaUnidadeDaFederacao != null && this.SiglaDaUnidadeDaFederacao.Trim().Length != 2)
                mensagens.AppendLine("Sigla da unidade da federação inválida");
            // A null CEP is accepted; otherwise it must be numeric and at most 8 characters long,
            // so a shorter numeric value such as "1234" also passes here.
            if (this.Cep != null)
            {
                if (this.Cep.Length > 8 || !this.Cep.IsNumber())
                    mensagens.AppendLine("CEP inválido");
            }
            // Phone and fax checks look at length only, counting spaces; their content is not
            // examined in this method.
            if (this.Telefone != null && this.Telefone.Length > 14)
                mensagens.AppendLine("Primeiro telefone inválido");
            if (this.Telefone1 != null && this.Telefone1.Length > 14)
                mensagens.AppendLine("Segundo telefone inválido");
            if (this.Telefone2 != null && this.Telefone2.Length > 14)
                mensagens.AppendLine("Terceiro telefone inválido");
            if (this.Fax != null && this.Fax.Length > 14)
                mensagens.AppendLine("Fax inválido");
            // RG, bairro, inscrição municipal and número follow the same rule: null passes, and
            // only the untrimmed length is compared with the limit.
            if (this.Rg != null && this.Rg.Length > 20)
                mensagens.AppendLine("RG contém mais que 20 caracteres");
            if (this.Bairro != null && this.Bairro.Length > 40)
                mensagens.AppendLine("Bairro contém mais que 40 caracteres");
            if (this.InscricaoMunicipal != null && this.InscricaoMunicipal.Length > 20)
                mensagens.AppendLine("Inscrição municipal contém mais que 20 caracteres");
            if (this.Numero != null && this.Numero.Length > 10)
                mensagens.AppendLine("Número (no endereço) contém mais que 10 caracteres");
            // Throws a plain Exception whose message joins all collected lines; nothing is
            // returned, so success is signalled only by returning normally.
            if (mensagens.Length > 0) throw new Exception(mensagens.ToString());
        }
    }
}
