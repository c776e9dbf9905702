/*
 * One RGB colour as three bytes, equal when all three channels match.
 */
namespace EasyTaskControl.Entidade.Configuracoes
{
    /// <summary>
    /// Cor guardada em Configuracoes.xml (only red, green and blue).
    /// </summary>
    public class ConfigurationColor
    {
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }

        public ConfigurationColor() { }

        public ConfigurationColor(byte red, byte green, byte blue)
        {
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
        }

        public override bool Equals(object obj)
        {
            ConfigurationColor other = obj as ConfigurationColor;
            return other != null && other.Red == Red && other.Green == Green && other.Blue == Blue;
        }

        public override int GetHashCode()
        {
            // Red goes in bits 16 to 23, green in 8 to 15 and blue in 0 to 7, so (255, 128, 0)
            // gives 16744448 and distinct colours never share a hash.
            return (Red << 16) | (Green << 8) | Blue;
        }
    }
}
