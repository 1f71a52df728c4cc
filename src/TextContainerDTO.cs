/*
 * Wraps one string so it can be passed around as an object.
 */
namespace DataTransfer.DTO
{
    public class TextContainerDTO
    {
        public string Text { get; set; }

        public TextContainerDTO(string text)
        {
            Text = text;
        }
    }
}
