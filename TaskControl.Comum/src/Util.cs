/*
 * Static helpers used across the application: cleaning text for file names, stripping substrings,
 * validating e-mail addresses, flattening exception chains and sorting ListViews. A pair of
 * methods turns a byte array into semicolon-separated decimal text and back again. Two more
 * methods save an object as XML to a fixed settings file and load it back, both through the same
 * path helper, so the file holds one object at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TaskControl.Comum
{
    public class Util
    {
        /// <summary>
        /// Invalid characters become spaces rather than being removed, so the name keeps its
        /// length.
        /// </summary>
        public static string RemoveInvalidCharactersFileName(string fileName)
        {
            string parsedFileName = fileName;
            char[] invalidFilechars = Path.GetInvalidFileNameChars();
            foreach (char c in invalidFilechars)
                parsedFileName = parsedFileName.Replace(c, ' ');
            return parsedFileName;
        }

        /// <summary>
        /// The loop repeats until no copy remains, so it also removes copies formed by a previous
        /// removal: "aabb" with key "ab" gives "ab" after one pass and "" after the next. Keys are
        /// applied in the order given.
        /// </summary>
        public static string ReplaceString(string value, params string[] keys)
        {
            foreach (string key in keys)
            {
                while (value.Contains(key))
                {
                    value = value.Replace(key, string.Empty);
                }
            }
            return value;
        }

        /// <summary>
        /// The direction comes from the list's current Sorting value, which the caller must set
        /// first; SortOrder.None is treated as ascending. A tipo that matches no case leaves the
        /// existing sorter in place, but Sort still runs.
        /// </summary>
        public static void OrdenaListView(ListView lista, int column, TaskControl.Entidade.Comum.Comum.TipoOrdenacoes tipo)
        {
            switch (tipo)
            {
                case Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica:
                    switch (lista.Sorting)
                    {
                        case SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Alfabetica, OrdenacaoListView.Direcao.Ascendente);
                            break;
                        case SortOrder.Descending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Alfabetica, OrdenacaoListView.Direcao.Descendente);
                            break;
                        case SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Alfabetica, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    }
                    break;

                case Entidade.Comum.Comum.TipoOrdenacoes.Numerica:
                    switch (lista.Sorting)
                    {
                        case SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Numerica, OrdenacaoListView.Direcao.Ascendente);
                            break;
                        case SortOrder.Descending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Numerica, OrdenacaoListView.Direcao.Descendente);
                            break;
                        case SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Numerica, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    }
                    break;

                case Entidade.Comum.Comum.TipoOrdenacoes.Decimal:
                    switch (lista.Sorting)
                    {
                        case SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Decimal, OrdenacaoListView.Direcao.Ascendente);
                            break;
                        case SortOrder.Descending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Decimal, OrdenacaoListView.Direcao.Descendente);
                            break;
                        case SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Decimal, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    }
                    break;

                case Entidade.Comum.Comum.TipoOrdenacoes.Data:
                    switch (lista.Sorting)
                    {
                        case SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Data, OrdenacaoListView.Direcao.Ascendente);
                            break;
                        case SortOrder.Descending:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Data, OrdenacaoListView.Direcao.Descendente);
                            break;
                        case SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView(column, OrdenacaoListView.Tipo.Data, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    }
                    break;
            }
            lista.Sort();
        }

        /// <summary>
        /// Walks the InnerException chain recursively, joining each exception's ToString text with
        /// a CRLF, outermost first.
        /// </summary>
        public static string ObtemInnerException(Exception ex)
        {
            string exErro = ex.ToString();
            if (ex.InnerException != null)
                exErro += "\r\n" + ObtemInnerException(ex.InnerException);
            return exErro;
        }

        public static bool ValidaEmail(string email)
        {
            bool result = true;
            if (email.Trim() != string.Empty)
                result = Regex.IsMatch(email, @"^[a-z0-9_]{1}([a-z0-9\.\-_]*[a-z0-9_]{1})?@[a-z0-9_]{1}[a-z0-9\.\-_]+[a-z0-9_]{1}\.([a-z]{2,3}){1,2}$", RegexOptions.IgnoreCase);
            return result;
        }

        /// <summary>
        /// Writes each byte in decimal followed by ';' and then drops the final ';', so {1, 255}
        /// becomes "1;255". A null or empty buffer gives an empty string.
        /// </summary>
        public static string ObtemStringBytes(byte[] buffer)
        {
            StringBuilder strImagem = new StringBuilder();
            if (buffer != null && buffer.Length > 0)
                foreach (byte byteAtual in buffer)
                    strImagem.Append(byteAtual + ";");

            if (strImagem.ToString() != string.Empty)
                strImagem.Remove(strImagem.Length - 1, 1);

            return strImagem.ToString();
        }

        /// <summary>
        /// Reverses ObtemStringBytes: "1;255" becomes {1, 255}. Null or empty input gives an empty
        /// array. An empty part such as the one from a trailing ';', or a value outside 0 to 255,
        /// makes Convert.ToByte throw.
        /// </summary>
        public static byte[] ObtemBytesString(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return new byte[0];

            string[] byteValores = valor.Split(';');

            byte[] buffer = new byte[byteValores.Length];

            for (int i = 0; i < byteValores.Length; i++)
            {
                buffer[i] = Convert.ToByte(byteValores[i]);
            }
            return buffer;
        }

        private static string GetPathXmlConfiguracoes()
        {
            // The lower-cased startup path with "bin\debug" removed, so a debug run uses the
            // project folder; the file name goes inside that folder.
            return Path.Combine(Application.StartupPath.ToLowerInvariant().Replace(@"bin\debug", ""), "Configuracoes.xml");
        }
        /// <summary>
        /// FileMode.Create overwrites any existing settings file. tipo must be the type of value,
        /// or an assignable base, for XmlSerializer to write it.
        /// </summary>
        public static void SerializaObjeto(Type tipo, object value)
        {
            XmlSerializer xml = new XmlSerializer(tipo);
            string path = GetPathXmlConfiguracoes();
            FileStream fs = new FileStream(path, FileMode.Create);
            xml.Serialize(fs, value);
            fs.Close();
        }

        /// <summary>
        /// Returns null when the settings file does not exist, so callers must check before they
        /// cast. The type must match what SerializaObjeto wrote, or Deserialize throws
        /// InvalidOperationException.
        /// </summary>
        public static object DeSerializa(Type tipo)
        {
            object configs = null;
            XmlSerializer xml = new XmlSerializer(tipo);
            string path = GetPathXmlConfiguracoes();
            if (File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Open);
                configs = xml.Deserialize(fs);
                fs.Close();
            }
            return configs;
        }
    }
}
