/*
 * Carries an API call's outcome: a success flag, a message, and the payload as a string, memory
 * stream or byte array.
 */
using System;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class ApiResponseDTO
    {
        public bool IsSucesso { get; set; }
        public string Mensagem { get; set; }
        public string Dados { get; set; }
        public System.IO.MemoryStream DadosAsStream { get; set; }
        public Byte[] DadosAsByteArray { get; set; }
    }
}
