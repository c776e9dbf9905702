using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace EasyTaskControl.Comum
{
    /// <summary>
    /// Classe responsável pelos métodos utilitários do sistema
    /// </summary>
    public class  Util
    {
        /// <summary>
        /// Remove os caracteres inválidos da nomeação de arquivos
        /// </summary>
        /// <param name="fileName">Nome do arquivo contendo os caracteres que desenja remover</param>
        /// <returns>Nome do arquivo sem os caracteres inválidos</returns>
        public static string  RemoveInvalidCharactersFileName(string  fileName)
        {
            string  name = fileName;

            foreach(char it in Path.GetInvalidFileNameChars())
                name = name.Replace(it,' ');

            return  name;
        }

        /// <summary>
        /// Método utilizado para substituir strings dentro de outras
        /// </summary>
        /// <param name="value">Texto onde deseja fazer a troca</param>
        /// <param name="keys">Textos que serão removidos</param>
        /// <returns>Texto formatado</returns>
        public static  string  ReplaceString(string  value,params string[] keys)
        {
          foreach(string k in keys)
              while(value.Contains(k))
                  value = value.Replace(k,string.Empty);

            return  value;
        }

        /// <summary>
        /// Realiza a ordenação da ListView
        /// </summary>
        /// <param name="lista">ListView</param>
        /// <param name="column">Coluna que deseja ordenar</param>
        /// <param name="tipo">Tipo de ordenação</param>
        public static void  OrdenaListView(System.Windows.Forms.ListView lista ,int column, Entidade.Comum.Comum.TipoOrdenacoes tipo)
        {
            // The current Sorting of the list picks the direction; None is treated as ascending.
            // An unknown tipo leaves the existing sorter in place before Sort runs.
            switch (tipo)
            {
                case Entidade.Comum.Comum.TipoOrdenacoes.Alfabetica:
                    switch (lista.Sorting)
                    {
                        case System.Windows.Forms.SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Alfabetica, OrdenacaoListView.Direcao.Ascendente);

                            break;
                        case System.Windows.Forms.SortOrder.Descending:
                            lista.ListViewItemSorter =new OrdenacaoListView (column, OrdenacaoListView.Tipo.Alfabetica, OrdenacaoListView.Direcao.Descendente); 
                            break;
                        case System.Windows.Forms.SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Alfabetica, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    };
                    break;
                case Entidade.Comum.Comum.TipoOrdenacoes.Numerica:
                    switch (lista.Sorting)
                    {
                        case System.Windows.Forms.SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Numerica, OrdenacaoListView.Direcao.Ascendente);
                            break;
                        case System.Windows.Forms.SortOrder.Descending:
                            lista.ListViewItemSorter =new OrdenacaoListView (column, OrdenacaoListView.Tipo.Numerica, OrdenacaoListView.Direcao.Descendente); 
                            break;
                        case System.Windows.Forms.SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Numerica, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    };
                    break;
                case Entidade.Comum.Comum.TipoOrdenacoes.Decimal:
                    switch (lista.Sorting)
                    {
                        case System.Windows.Forms.SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Decimal, OrdenacaoListView.Direcao.Ascendente);
                            break;
                        case System.Windows.Forms.SortOrder.Descending:
                            lista.ListViewItemSorter =new OrdenacaoListView (column, OrdenacaoListView.Tipo.Decimal, OrdenacaoListView.Direcao.Descendente); 
                            break;
                        case System.Windows.Forms.SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Decimal, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    }
                    ;
                    break;
                case Entidade.Comum.Comum.TipoOrdenacoes.Data:
                    switch (lista.Sorting)
                    {
                        case System.Windows.Forms.SortOrder.Ascending:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Data, OrdenacaoListView.Direcao.Ascendente);
                            break;
                        case System.Windows.Forms.SortOrder.Descending:
                            lista.ListViewItemSorter =new OrdenacaoListView (column, OrdenacaoListView.Tipo.Data, OrdenacaoListView.Direcao.Descendente); 
                            break;
                        case System.Windows.Forms.SortOrder.None:
                            lista.ListViewItemSorter = new OrdenacaoListView (column, OrdenacaoListView.Tipo.Data, OrdenacaoListView.Direcao.Ascendente);
                            break;
                    }
                    ;
                    break;                
            }
            // Sort is called explicitly so the new comparer takes effect at once.
            lista.Sort();
        }

        /// <summary>
        /// Permite fazer a visualização da inner exception de todas as exceptions lançadas no código
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="full">True para exibir o Statck Trance / False para exibir só a mensagem</param>
        /// <returns>Texto com as mensagens da exception e de suas inner exceptions</returns>
        public static string  ObtemInnerException(Exception ex,bool full = true)
        {
            // With ex null the result is empty; with full true each level contributes
            // ex.ToString(), which already embeds its own inner exceptions, so the text of deeper
            // exceptions appears more than once.
            var inner =  ex != null ?full == true ?  ex.ToString() : ex.Message  : string.Empty; 
            if(ex != null && ex.InnerException != null) {
              
                    // Recursion walks the whole InnerException chain, one line per level separated
                    // by CRLF; a chain of three exceptions yields three blocks, outermost first.
                    inner += "\r\n" + Util.ObtemInnerException(ex.InnerException,full);            
            }
            return  inner;
        }

        /// <summary>
        /// Válida se o email preenchido tem formatação válida
        /// </summary>
        /// <param name="email">Email preenchido</param>
        /// <returns>Retorna true caso exista a formatação, senão retorna falso.</returns>
        public static bool ValidaEmail(string email)
        {
            bool retorno = true;

            // A blank or whitespace-only address counts as valid; a null address throws on Trim.
            if (email.Trim() != string.Empty)
                retorno = Regex.IsMatch(email, @"^[a-z0-9_]{1}([a-z0-9\.\-_]*[a-z0-9_]{1})?@[a-z0-9_]{1}[a-z0-9\.\-_]+[a-z0-9_]{1}.([a-z]{2,3}){1,2}$", RegexOptions.IgnoreCase);

            return retorno;
        }

        /// <summary>
        /// Método para converter um array de bytes em string 
        /// </summary>
        /// <param name="buffer">Array de bytes para ser convertido</param>
        /// <returns>String com os bytes separados por ponto e vírgula</returns>
        public static string ObtemStringBytes(byte[] buffer)
        {
            StringBuilder str = new StringBuilder();

            // A null or empty buffer yields an empty string rather than throwing.
            if (buffer != null && buffer.Length > 0)               
                foreach (byte register in buffer)                                     
                    str.Append(register + ";");
       
            // Drops the trailing separator, so { 1, 20, 255 } becomes "1;20;255".
            if (str.ToString() != string.Empty)
                str.Remove(str.Length - 1, 1);

            return str.ToString();
        }

        /// <summary>
        /// Método para converter uma string onde cada número seria um byte em um array 
        /// </summary>
        /// <param name="valor">String de valores originais</param>
        /// <returns>Array de bytes</returns>
        public static byte[] ObtemBytesString(string valor)
        {
            // Each part must parse as a value from 0 to 255; an empty string splits into one empty
            // part and makes Convert.ToByte throw, so the output of ObtemStringBytes for an empty
            // buffer does not round-trip.
            string[] parts = valor.Split(';');
            byte[] buffer = new byte[parts.Length];

            for (int i = 0; i < parts.Length; i++)                                 
                buffer[i] = Convert.ToByte(parts[i]);
                    
            return  buffer;
        }

        /// <summary>
        /// Obtém o caminho do arquivo do XML de configuracoes do sistema
        /// </summary>
        /// <returns>Caminho do arquivo XML de configurações</returns>
        private static  string  GetPathXmlConfiguracoes()
        {
            // "bin\debug" and "bin\release" are removed in any case ("Bin\Debug" also matches), so
            // when running from a build output folder the file resolves to the project folder
            // instead; the rest of the path keeps its case.
            return  Path.Combine (Regex.Replace(System.Windows.Forms.Application.StartupPath, @"bin\\(debug|release)", "", RegexOptions.IgnoreCase),"Configuracoes.xml");
        }


        /// <summary>
        /// Serializa o objeto para Xml
        /// </summary>
        /// <param name="tipo">Tipo do objeto</param>
        /// <param name="value">Objeto que deseja gravar</param>
        public static void SerializaObjeto(Type tipo,object value)
        {
            XmlSerializer serializer = new XmlSerializer(tipo);
            string path = Util.GetPathXmlConfiguracoes();
            // FileMode.Create truncates any existing file, so every call replaces the whole
            // settings file with the single object given.
            FileStream arquivo = new FileStream(path, FileMode.Create);
            serializer.Serialize(arquivo, value);
            // The stream is only closed on success; an exception in Serialize leaves the file
            // open.
            arquivo.Close();
        }


          /// <summary>
        /// Lê o arquivo xml e o converte em objeto.
        /// </summary>
        /// <param name="tipo">Tipo do objeto</param>
        /// <returns>Objeto lido ou null caso o arquivo não exista</returns>
        public static object  DeSerializa(Type tipo)
        {
            object valor = null;

            XmlSerializer serializer = new XmlSerializer(tipo);
            string path = Util.GetPathXmlConfiguracoes();

            // A missing file returns null rather than throwing; callers must handle that.
            if (File.Exists(path))
            {
                FileStream arquivo = new FileStream(path, FileMode.Open);
                valor =  serializer.Deserialize(arquivo);
                arquivo.Close();
            }
           
           return valor;
        }


        /// <summary>
        /// Resolves the database file from the NomeArquivoBanco app setting; a missing key throws
        /// on ToString.
        /// </summary>
        public static string GetDataBaseFileName()
        {
            string nomeArq = string.Empty;

            string nomeArmazenado = System.Configuration.ConfigurationManager.AppSettings["NomeArquivoBanco"].ToString();

            // A drive letter followed by a colon anywhere in the value marks it as absolute;
            // anything else, including UNC paths, is combined with the startup folder.
            Regex r = new Regex(@"[a-z]{1}:", RegexOptions.IgnoreCase);

            if (!r.IsMatch(nomeArmazenado))  
              nomeArq =  Path.Combine(Regex.Replace(System.Windows.Forms.Application.StartupPath, @"bin\\(debug|release)", "", RegexOptions.IgnoreCase), nomeArmazenado);
            else            
               nomeArq = nomeArmazenado; 
           

            return nomeArq;
        }
    }
}
