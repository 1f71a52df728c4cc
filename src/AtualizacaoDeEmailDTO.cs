/*
 * Pairs an integer id with an e-mail string as plain auto-properties, without change notification.
 */
namespace DataTransfer.DTO
{
    public  class AtualizacaoDeEmailDTO
    {
        public int Id { get; set; }
        public string Email { get; set; }
    }
}
