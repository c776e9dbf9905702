/*
 * Looks up text by key in the project's resources, keeping the caller's value when no translation
 * exists.
 */
using System.Resources;
using TaskControl.Processo.Properties;

namespace TaskControl.Processo
{
    public class Translator
    {
        public static string Translate(string key, string currentValue)
        {
            var translatedValue = string.Empty;
            
            var manager = new ResourceManager(typeof(Resources));

            translatedValue = manager.GetString(key);

            // A missing key or an empty resource string both return currentValue.
            return string.IsNullOrEmpty(translatedValue) ? currentValue : translatedValue;
        }
    }
}
