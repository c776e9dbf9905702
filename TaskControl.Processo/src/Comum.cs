/*
 * Builds lists of translated display labels for several enums. Each public getter passes a key
 * prefix and enum type to one shared helper, which looks up a translation for every value. An
 * instance method also hands database compaction to the data access layer.
 */
using System;
using System.Collections.Generic;
using TaskControl.Entidade;
using TaskControl.Persistencia.AcessoDadosBase;

namespace TaskControl.Processo
{
    public class Comum
    {

        static private List<String> EngineTranslageEnum(String enumName, Type enumType)
        {
            System.Array enumValores = Enum.GetValues(enumType);
            List<String> enumLabel = new List<String>();

            foreach (var item in enumValores)
            {
                // The translation key is the prefix, an underscore and the value's name, with that
                // name also passed as the second argument. Labels follow the order of
                // Enum.GetValues, so a label's index matches that value's position.
                enumLabel.Add(Translator.Translate(enumName + "_" + item.ToString(), item.ToString()));
            }

            return enumLabel;
        }

        public static List<String> GetEnumEnumStatus()
        {
            return EngineTranslageEnum("EnumStatus", typeof(EnumStatus));
        }

        public static List<String> GetEnumEnumStatusSchedule()
        {
            return EngineTranslageEnum("EnumStatusSchedule", typeof(EnumStatusSchedule));
        }

        public static List<String> GetEnumTipoOrdenacaoTasks()
        {
            return EngineTranslageEnum("TipoOrdenacaoTasks", typeof(TipoOrdenacaoTasks));
        }

        public static List<String> GetEnumSentidoOrdenacao()
        {
            return EngineTranslageEnum("SentidoOrdenacao", typeof(SentidoOrdenacao));
        }

        public static List<String> GetEnumDependencia()
        {
            return EngineTranslageEnum("Dependencia", typeof(Dependencia));
        }

        /// <summary>
        /// A new AcessoDadosBase is created on each call, and nothing is kept between calls.
        /// </summary>
        public void CompactAccessDB()
        {
            AcessoDadosBase acessoDadosBase = new AcessoDadosBase();
            acessoDadosBase.CompactAccessDB();
        }

    }

}
