/*
 * Holds login credentials and client machine details; Valida checks that every field has non-blank
 * text and reports all missing ones at once.
 */
using System;
using System.Text;

namespace DataTransfer.DTO
{
    public class CredenciaisDeUsuario
    {
        public string NomeDoBancoDeDados { get; set; }
        public string NomeDoUsuario { get; set; }
        public string SenhaDoUsuario { get; set; }
        public string NomeDoComputadorCliente { get; set; }
        public string EnderecoIpDoComputadorCliente { get; set; }
        public string NomeDoUsuarioNoWindows { get; set; }

        public void Valida()
        {
            var sb = new StringBuilder();

            // A value of only spaces counts as missing because it is trimmed before the length
            // test; the stored value itself is not changed.
            if (NomeDoBancoDeDados == null || NomeDoBancoDeDados.Trim().Length == 0)
            {
                sb.AppendLine("Nome do banco de dados não informado");
            }
            if (NomeDoUsuario == null || NomeDoUsuario.Trim().Length == 0)
            {
                sb.AppendLine("Nome do usuário não informado");
            }
            if (SenhaDoUsuario == null || SenhaDoUsuario.Trim().Length == 0)
            {
                sb.AppendLine("Senha do usuário não informada");
            }
            if (NomeDoComputadorCliente == null || NomeDoComputadorCliente.Trim().Length == 0)
            {
                sb.AppendLine("Nome do computador cliente não informado");
            }
            if (EnderecoIpDoComputadorCliente == null || EnderecoIpDoComputadorCliente.Trim().Length == 0)
            {
                sb.AppendLine("Endereço IP do computador cliente não informado");
            }
            if (NomeDoUsuarioNoWindows == null || NomeDoUsuarioNoWindows.Trim().Length == 0)
            {
                sb.AppendLine("Nome do usuário no Windows não informado");
            }
            
            // Messages are gathered first, one per line in property order, so a single Exception
            // lists every problem: a blank user name and a null password give two lines. With
            // every field filled the method just returns.
            if (sb.Length > 0)
            {
                throw new Exception(sb.ToString());
            }
        }
    }
}
