using System;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity; 
using System.Globalization;
using EasyTaskControl.Comum;
using Configs = EasyTaskControl.Entidade.Configuracoes.System;

namespace EasyTaskControl.Processo
{
    /// <summary>
    /// Classe responsável por efetuar tradução do sistema.
    /// </summary>
    public class Translator
    {
        /// <summary>
        /// Efetua tradução dos textos do sistema para o multi-language.
        /// </summary>
        /// <param name="key">KEY para o texto a ser pesquisado</param>
        /// <param name="currentValue">Valor default que deve ser enviado caso não exista texto</param>
        /// <returns>Texto traduzido para o idioma selecionado</returns> 
        public static string Translate(string key, string currentValue)
        {
            // The settings are deserialized again on every call, so a language change applies to
            // the next translation without a restart.
            Configs configs = (Configs)Util.DeSerializa(typeof(Configs));
            string strTraduzida = string.Empty;
            try
            {
                switch (configs.currentLanguage)
                {
                    case Entidade.Comum.Translating.Languages.English:
                        // A key missing from the requested culture falls back through parent
                        // cultures to the neutral resources, and yields null only if no resource
                        // set holds it.
                        strTraduzida = Properties.Resources.ResourceManager.GetString(key, new CultureInfo("en-US"));
                        break;
                    case Entidade.Comum.Translating.Languages.Portuguese:
                        strTraduzida = Properties.Resources.ResourceManager.GetString(key, new CultureInfo("pt-BR"));
                        break;
                    case Entidade.Comum.Translating.Languages.Spanish:
                        strTraduzida = Properties.Resources.ResourceManager.GetString(key, new CultureInfo("es-ES"));
                        break;
                }
            }
            catch (Exception ex)
            {
                // Lookup failures are logged at low criticality and swallowed, so the caller still
                // gets the default text instead of an exception.
                ExceptionHandler.HandleException(new BusinessException(ex, "Ocorreu um erro ao traduzir um texto",
                    new EntLocationClass("Processo.Translator", "Translate(String key, String currentValue)",
                    "Traduz um texto para o multi-language."), ExceptionControl.SystemException.Criticality.Low));
            }
            // Both null and empty count as untranslated, so a resource entry left blank also shows
            // the default text.
            return string.IsNullOrEmpty(strTraduzida) ? currentValue : strTraduzida;
        }
    }
}
