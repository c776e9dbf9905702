/*
 * Defines the application's keyboard shortcuts, each made of an id, a description, Ctrl/Shift/Alt
 * flags and a key. The defaults live in 25 static instances. GetAll reads ShortCuts.xml through
 * GetShortCutNodes, which creates an empty file when none exists, and copies the modifiers and key
 * of each element whose id matches onto those same static objects. SaveShortCuts writes a list
 * back to the file. Because the static defaults themselves are overwritten, values read from the
 * file stay in them for the rest of the run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace EasyTaskControl.Entidade
{
    /// <summary>
    /// Classe que contem as configurações de atalho da aplicação
    /// </summary>
    public class ShortCuts
    {
        /// <summary>
        /// The key that FoundAndUpdateShortCutOnXml matches against each element's "id" attribute
        /// and that GetOne searches by; the defaults use 1 to 24 and 26.
        /// </summary>
        private int id;
        private bool controlPressed = false;
        private bool shiftPressed = false;
        private bool altPressed = false;
        private Keys keyCode;
        private string shortCutDescription = string.Empty;

        public ShortCuts() { }

        /// <summary>
        /// Arguments map in order to id, description, Ctrl, Shift, Alt and key; for example
        /// SaveTaskData (1, ..., true, false, false, Keys.S) is Ctrl+S.
        /// </summary>
        public ShortCuts(int id, string description, bool control, bool shift, bool alt, Keys key) 
        {
            this.id = id;
            this.shortCutDescription = description;
            this.controlPressed = control;
            this.shiftPressed = shift;
            this.altPressed = alt;
            this.keyCode = key;
        }

        /// <summary>
        /// These objects are both the defaults and the instances GetAll returns after updating them
        /// from the XML, so changing an object returned by GetAll changes the shared static.
        /// </summary>
        public static ShortCuts SaveTaskData = new ShortCuts(1, "Salva as informações da Task", true, false, false, Keys.S);
        public static ShortCuts SelectListTaskArea = new ShortCuts(2, "Move o foco da Tela para a lista de Tasks", true, true, false, Keys.T);
        public static ShortCuts SelectTaskDataArea = new ShortCuts(3, "Move o foco da Tela para as informações da Tasks", true, true, false, Keys.I);
        public static ShortCuts SearchOnTaskDescriptionTask = new ShortCuts(4, "Inicia pesquisa de texto nas descrições da Task", true, false, false, Keys.F);
        public static ShortCuts NextResultForTextSearch = new ShortCuts(5, "Navega para o próximo resultado da pesquisa de texto nas descrições da task", false, false, false, Keys.F3);
        public static ShortCuts PreviewResultForTextSearch = new ShortCuts(6, "Navega para o resultado anterior da pesquisa de texto nas descrições da task", false, false, false, Keys.F2);
        public static ShortCuts DefineTaskAsSolved = new ShortCuts(7, "Define uma Task selecionada como Resolvida", true, true, false, Keys.R);
        /// <summary>
        /// Shares the S key with SaveTaskData (Ctrl) and SaveAllTaskFromGroup (Ctrl+Alt); the three
        /// are told apart only by their modifiers.
        /// </summary>
        public static ShortCuts SaveTaskAs = new ShortCuts(8, "Salva uma task para um formato externo", true, true, false, Keys.S);
        public static ShortCuts SendTaskByEmail = new ShortCuts(9, "Inicia o envio da task por e-mail", true, false, false, Keys.E);
        public static ShortCuts SearchTasks = new ShortCuts(10, "Inicia Pesquisa de Tasks na lista de Tasks", true, false, true, Keys.F);
        public static ShortCuts NewTask = new ShortCuts(11, "Inicia a criação de uma nova Task", true, false, false, Keys.N);
        public static ShortCuts NewGroup = new ShortCuts(12, "Inicia a criação de um novo Grupo", true, false, false, Keys.G);
        public static ShortCuts ExpandAllGroups = new ShortCuts(13, "Expande todos os grupos da lista de tasks", true, false, true, Keys.X);
        public static ShortCuts CollapseAllGroups = new ShortCuts(14, "Recolhe todos os grupos da lista de tasks", true, false, true, Keys.C);
        public static ShortCuts SaveAllTaskFromGroup = new ShortCuts(15, "Salva todas as tasks de um grupo selecionado", true, false, true, Keys.S);
        public static ShortCuts ExcludeAllTaskSFromGroup = new ShortCuts(16, "Exclui todas as tasks de um grupo selecionado", true, false, false, Keys.Delete);
        public static ShortCuts OpenTask = new ShortCuts(17, "Abrir uma Task de um arquivo externo", true, false, false, Keys.O);
        /// <summary>
        /// Oemplus and OemMinus are the plus and minus keys of the main keyboard, and ToString
        /// prints them as "Oemplus" and "OemMinus".
        /// </summary>
        public static ShortCuts IncreasePriority = new ShortCuts(18, "Aumentar a prioridade da task", true, false, false, Keys.Oemplus);
        public static ShortCuts DecreasePriority = new ShortCuts(19, "Diminuir a prioridade da task", true, false, false, Keys.OemMinus);
        public static ShortCuts PrintTask = new ShortCuts(20, "Imprimir uma task", true, false, false, Keys.P);
        public static ShortCuts CopyTask = new ShortCuts(21, "Copiar uma task", true, false, false, Keys.C);
        public static ShortCuts CutTask = new ShortCuts(22, "Recortar uma task", true, false, false, Keys.X);
        public static ShortCuts PasteTask = new ShortCuts(23, "Colar uma task", true, false, false, Keys.V);
        public static ShortCuts DefineTaskAsPending = new ShortCuts(24, "Define uma Task Como Pendente", true, true, false, Keys.P);
        public static ShortCuts CreateTaskSchedule = new ShortCuts(26, "Criar um Agendamento para a Task", true, false, false, Keys.A);
        

        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string ShortCutDescription
        {
            get { return this.shortCutDescription; }
            set { this.shortCutDescription = value; }
        }

        public bool ControlPressed
        {
            get { return this.controlPressed; }
            set { this.controlPressed = value; }
        }

        public bool ShiftPressed
        {
            get { return shiftPressed; }
            set { this.shiftPressed = value; }
        }

        public bool AltPressed
        {
            get { return this.altPressed; }
            set { this.altPressed = value; }
        }

        public Keys KeyCode
        {
            get { return this.keyCode; }
            set { this.keyCode = value; }
        }

        /// <summary>
        /// The key with its modifiers, as KeyEventArgs.KeyData gives it.
        /// </summary>
        public Keys KeyData
        {
            // ORs the key with one flag for each pressed modifier; for example SaveTaskAs yields
            // Keys.S | Keys.Control | Keys.Shift, which equals only Ctrl+Shift+S and not Ctrl+S.
            get { return this.keyCode | (this.controlPressed ? Keys.Control : Keys.None) | (this.shiftPressed ? Keys.Shift : Keys.None) | (this.altPressed ? Keys.Alt : Keys.None); }
        }

        public string TextValue
        {
            get { return this.ToString(); }
        }

        public override string ToString()
        {
            // Modifiers are always written in the order CTRL, ALT, SHIFT, whatever order they were
            // pressed in, and " + " is added only after something is already present; SearchTasks
            // gives "CTRL + ALT + F".
            string toStringValue = string.Empty;

            if (this.ControlPressed) toStringValue = "CTRL";
            if (this.AltPressed) toStringValue = toStringValue + (toStringValue != string.Empty ? " + " : "") + "ALT";
            if (this.ShiftPressed) toStringValue = toStringValue + (toStringValue != string.Empty ? " + " : "") + "SHIFT";

            // The key name always comes last and stands alone when there are no modifiers, so
            // NextResultForTextSearch gives "F3".
            toStringValue = toStringValue + (toStringValue != string.Empty ? " + " : "") + KeyCode.ToString();

            return toStringValue;
        }

        /// <summary>
        /// Retorna o caminho do arquivo de atalhos da aplicação
        /// </summary>
        /// <returns></returns>
        public static string GetPathShortCutConfiguration()
        {
            // Strips "bin\debug" or "bin\release" (any case), so a build run from the output folder
            // uses the project folder. For example, "C:\App\bin\Debug" becomes "C:\App\ShortCuts.xml".
            return System.IO.Path.Combine(System.Text.RegularExpressions.Regex.Replace(Application.StartupPath, @"bin\\(debug|release)", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "ShortCuts.xml");
        }

        /// <summary>
        /// Pesquisa e retorna todos os nodos da configuração de atalhos
        /// </summary>
        /// <returns></returns>
        public static XmlNodeList GetShortCutNodes()
        {
            // GetShortCutNodes works out the path again on every call.
            string path = GetPathShortCutConfiguration();
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch any external DTD or entity that the file
            // refers to.
            doc.XmlResolver = null;
            XmlNodeList xmlList;

            // When the file is missing, it is created with only an empty <ShortCuts> root and then
            // loaded, so the root's child list returned here is empty.
            if (!File.Exists(path))
            {
                CreateNewXmlShortCutsConfigurationFile(path);
                // Load throws XmlException if the file on disk is not well-formed XML.
                doc.Load(path);
                xmlList = doc.DocumentElement.ChildNodes;
            }
            else
            {
                doc.Load(path);
                // When the root is not <ShortCuts>, the file on disk is overwritten with an empty
                // one, but doc keeps the content already loaded, so the query below finds no
                // ShortCut elements and every default stands for this call.
                if (doc.SelectSingleNode("ShortCuts") == null) 
                    CreateNewXmlShortCutsConfigurationFile(path);

                // Returns only <ShortCut> elements placed directly under the <ShortCuts> root.
                xmlList = doc.SelectNodes("ShortCuts/ShortCut");
            }

            return xmlList;
        }

        /// <summary>
        /// Cria o arquivo XML com as configurações de atalhos da aplicação
        /// </summary>
        /// <param name="path"></param>
        private static void CreateNewXmlShortCutsConfigurationFile(string path)
        {
            // File.Create replaces any existing file of that name with an empty one.
            FileStream fs = File.Create(path);

            string xmlContent = "<?xml version=\"1.0\"?><ShortCuts></ShortCuts>";
            // GetBytes returns only the encoded text; the byte-order mark enabled by the true
            // argument is not written, because GetPreamble is never called.
            Byte[] info = new System.Text.UTF8Encoding(true).GetBytes(xmlContent);

            fs.Write(info, 0, info.Length);
            // Closing frees the handle that File.Create opened without sharing, so the doc.Load
            // that GetShortCutNodes runs next can open the file.
            fs.Close();
        }

        /// <summary>
        /// Retorna uma lista com as configurações de atalho atuais
        /// </summary>
        /// <returns></returns>
        public static List<ShortCuts> GetAll()
        {
            // The file is read again on every call; the returned list always follows the order of
            // the static fields below, not the order of the elements in the file.
            XmlNodeList xmlList = GetShortCutNodes();

            return new List<ShortCuts>
            {
                FoundAndUpdateShortCutOnXml(xmlList, SaveTaskData),
                FoundAndUpdateShortCutOnXml(xmlList, SelectListTaskArea),
                FoundAndUpdateShortCutOnXml(xmlList, SelectTaskDataArea),
                FoundAndUpdateShortCutOnXml(xmlList, SearchOnTaskDescriptionTask),
                FoundAndUpdateShortCutOnXml(xmlList, NextResultForTextSearch),
                FoundAndUpdateShortCutOnXml(xmlList, PreviewResultForTextSearch),
                FoundAndUpdateShortCutOnXml(xmlList, DefineTaskAsSolved),
                FoundAndUpdateShortCutOnXml(xmlList, SaveTaskAs),
                FoundAndUpdateShortCutOnXml(xmlList, SendTaskByEmail),
                FoundAndUpdateShortCutOnXml(xmlList, SearchTasks),
                FoundAndUpdateShortCutOnXml(xmlList, NewTask),
                FoundAndUpdateShortCutOnXml(xmlList, NewGroup),
                FoundAndUpdateShortCutOnXml(xmlList, ExpandAllGroups),
                FoundAndUpdateShortCutOnXml(xmlList, CollapseAllGroups),
                FoundAndUpdateShortCutOnXml(xmlList, SaveAllTaskFromGroup),
                FoundAndUpdateShortCutOnXml(xmlList, ExcludeAllTaskSFromGroup),
                FoundAndUpdateShortCutOnXml(xmlList, OpenTask),
                FoundAndUpdateShortCutOnXml(xmlList, IncreasePriority),
                FoundAndUpdateShortCutOnXml(xmlList, DecreasePriority),
                FoundAndUpdateShortCutOnXml(xmlList, PrintTask),
                FoundAndUpdateShortCutOnXml(xmlList, CopyTask),
                FoundAndUpdateShortCutOnXml(xmlList, CutTask),
                FoundAndUpdateShortCutOnXml(xmlList, PasteTask),
                FoundAndUpdateShortCutOnXml(xmlList, DefineTaskAsPending),
                FoundAndUpdateShortCutOnXml(xmlList, CreateTaskSchedule)
            };
        }

        /// <summary>
        /// Pesquisa e atualiza o objeto ShortCut com base nos arquivo XML de configurações
        /// </summary>
        /// <param name="xmlList">Parâmetro com as configurações atuais do arquivo XML</param>
        /// <param name="itemShortCut">Objeto default para ser verificado se as configurações dele estão no arquivo XML</param>
        /// <returns>Retorna um objeto ShortCut atualizado com as configurações do arquivo XML</returns>
        public static ShortCuts FoundAndUpdateShortCutOnXml(XmlNodeList xmlList, ShortCuts itemShortCut)
        {
            // A null or empty node list returns the passed default unchanged.
            if (xmlList != null && xmlList.Count > 0)
            {
                foreach (XmlNode xmlFoundItem in xmlList)
                {
                    // Ids are compared as strings, so element id "26" matches CreateTaskSchedule
                    // and " 26" matches nothing; break keeps the first match. An element with no
                    // "id" attribute makes Attributes["id"] null, and reading Value then throws
                    // NullReferenceException.
                    if (xmlFoundItem.Attributes["id"].Value == itemShortCut.id.ToString())
                    {
                        // Convert.ToBoolean accepts "True" and "False" in any case, which is the
                        // form SaveShortCuts writes; any other text throws FormatException.
                        itemShortCut.controlPressed = Convert.ToBoolean(xmlFoundItem.Attributes["control"].Value);
                        itemShortCut.shiftPressed = Convert.ToBoolean(xmlFoundItem.Attributes["shift"].Value);
                        itemShortCut.altPressed = Convert.ToBoolean(xmlFoundItem.Attributes["alt"].Value);
                        // The key is stored as the Keys enum's integer value (Keys.S is 83) and is
                        // cast back without checking that it names a defined key. These
                        // assignments change the object passed in, which for GetAll is the static
                        // default.
                        itemShortCut.keyCode = (Keys)Convert.ToInt32(xmlFoundItem.Attributes["key"].Value);
                        break;
                    }
                }
            }

            return itemShortCut;
        }

        /// <summary>
        /// Retorna um objeto ShortCut com as configurações atuais
        /// </summary>
        /// <param name="Id">Parâmetro com o ID a ser pesquisado</param>
        /// <returns>Retorna um objeto ShortCut</returns>
        public static ShortCuts GetOne(int Id)
        {
            // Rebuilds the whole list from the file and returns the first shortcut with that id,
            // or null when none matches.
            return GetAll().Find(objFind => objFind.id == Id);
        }

        /// <summary>
        /// Percorre a lista dos objetos ShortCut e salva as configurações atuais no arquivo XML
        /// </summary>
        /// <param name="list">Parâmetro List<ShortCuts></param>
        public static void SaveShortCuts(List<ShortCuts> list)
        {
            // A null or empty list leaves the file as it is.
            if (list != null && list.Count > 0)
            {
                XmlDocument docXml = new XmlDocument();
                docXml.XmlResolver = null;
                // The file must already exist, which GetShortCutNodes ensures, since Load throws
                // when it does not.
                docXml.Load(GetPathShortCutConfiguration());
                // Clearing the root makes the file hold exactly the given list; shortcuts not in
                // the list are no longer in the file, and GetAll then leaves their in-memory
                // values as they are.
                docXml.DocumentElement.RemoveAll();

                foreach (var item in list)
                {
                    // Element and attribute names (ShortCut, id, control, shift, alt, key) must
                    // match the names that FoundAndUpdateShortCutOnXml and GetShortCutNodes read.
                    XmlNode shortCutNode = docXml.CreateNode(XmlNodeType.Element, "ShortCut", "");
                    XmlAttribute id = docXml.CreateAttribute("id");
                    id.Value = item.id.ToString();
                    shortCutNode.Attributes.Append(id);

                    XmlAttribute ctrlPressed = docXml.CreateAttribute("control");
                    // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back.
                    ctrlPressed.Value = item.controlPressed.ToString();
                    shortCutNode.Attributes.Append(ctrlPressed);

                    XmlAttribute shiftPressed = docXml.CreateAttribute("shift");
                    shiftPressed.Value = item.shiftPressed.ToString();
                    shortCutNode.Attributes.Append(shiftPressed);
                    
                    XmlAttribute alt = docXml.CreateAttribute("alt");
                    alt.Value = item.altPressed.ToString();
                    shortCutNode.Attributes.Append(alt);
                    
                    XmlAttribute key = docXml.CreateAttribute("key");
                    // Writes the key's integer value, for example Keys.F3 as "114".
                    key.Value = Convert.ToString((int)item.keyCode);
                    shortCutNode.Attributes.Append(key);
                    
                    docXml.DocumentElement.AppendChild(shortCutNode);
                }
                // The path is worked out again here and is the same file that was loaded above.
                docXml.Save(GetPathShortCutConfiguration());
            }
        }
    }
}
