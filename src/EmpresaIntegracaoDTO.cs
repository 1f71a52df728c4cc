/*
 * Carries a company for integration: names, CNPJ or CPF, an active flag, its addresses and its
 * authorized users. Each nested type holds an IdEmpresa marked IgnoreDataMember.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class EmpresaIntegracaoDTO
    {
        public int IdEmpresa { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string CnpjCpf { get; set; }
        public bool IsAtiva { get; set; }
        public List<EnderecoDTO> Enderecos { get; set; }
        public List<UsuarioAutorizadoDTO> UsuariosAutorizados { get; set; }

        public class UsuarioAutorizadoDTO
        {
            /// <summary>
            /// Excluded from data-contract serialization. A deserialized child therefore leaves
            /// this at zero and is tied to its company only by being nested in that company's list.
            /// </summary>
            [IgnoreDataMember]
            public int IdEmpresa { get; set; }
            public int IdUsuario { get; set; }
            public string Nome { get; set; }
        }

        public class EnderecoDTO
        {
            /// <summary>
            /// Excluded from serialization in the same way as the user's IdEmpresa.
            /// </summary>
            [IgnoreDataMember]
            public int IdEmpresa { get; set; }
            public string Logradouro { get; set; }
            public string Numero { get; set; }
            public string Complemento { get; set; }
            public string Bairro { get; set; }
            public string Cidade { get; set; }
            public string Estado { get; set; }
            public string Cep { get; set; }
        }
    }
}
