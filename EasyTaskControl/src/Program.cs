using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.Processo;

namespace EasyTaskControl
{
    /// <summary>
    /// Ponto de entrada: carrega configurações e atalhos, atualiza o banco de dados e abre a tela principal.
    /// </summary>
    public static class Program
    {
        #region Atributos

        public static Entidade.Configuracoes.System configuracoes;
        public static List<ShortCuts> ShortCutList;
        public static string SystemRunningPath = Application.StartupPath;
        public static XmlDocument xmlToogleTreeView;
        private static frmMainWindow mainWindow;

        #endregion

        #region Main

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CarregaConfiguracoes();
            ShortCutList = ShortCuts.GetAll();
            CarregaXmlToogleTreeView();
            Processo.Comum.UpdateDataBaseObjects();

            mainWindow = new frmMainWindow();
            Application.Run(mainWindow);

            if (configuracoes.CompactarBancoDados)
                new Processo.Comum().CompactAccessDB();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Lê Configuracoes.xml; sem o arquivo (primeira execução) grava as configurações padrão.
        /// </summary>
        public static void CarregaConfiguracoes()
        {
            configuracoes = (Entidade.Configuracoes.System)Util.DeSerializa(typeof(Entidade.Configuracoes.System));

            if (configuracoes == null)
            {
                // Cores como o botão "padrão" de UcConfigLayOut; barras de ferramentas e de status visíveis; aviso sonoro por beep;
                // o idioma das telas.
                configuracoes = new Entidade.Configuracoes.System() { ViewToolBar = true, ViewStatusBar = true, PlayBeep = true,
                    currentLanguage = Entidade.Comum.Translating.Languages.Portuguese,
                    BackColor = new ConfigurationColor(SystemColors.Control.R, SystemColors.Control.G, SystemColors.Control.B),
                    ForeColor = new ConfigurationColor(0, 0, 0) };
                Util.SerializaObjeto(typeof(Entidade.Configuracoes.System), configuracoes);
            }
        }

        public static frmTasks GetBaseForm()
        {
            return mainWindow.frmTasks;
        }

        /// <summary>
        /// Chama UpdateWindow de todas as janelas abertas.
        /// </summary>
        public static void UpdateRegisteredWindows()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                if (form is frmBase)
                    ((frmBase)form).UpdateWindow();
        }

        /// <summary>
        /// Traduz o texto dos controles pelo nome (chave) de cada um; colunas de ListView usam nome_índice.
        /// </summary>
        public static void TranslateComponents(string formName, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string texto = Translator.Translate(control.Name, control.Text);
                if (texto != control.Text)
                    control.Text = texto;

                if (control is ListView)
                    foreach (ColumnHeader column in ((ListView)control).Columns)
                        column.Text = Translator.Translate(control.Name + "_" + column.Index, column.Text);

                TranslateComponents(formName, control.Controls);
            }
        }

        /// <summary>
        /// Aplica o novo idioma às janelas abertas: textos dos controles e títulos.
        /// </summary>
        public static void ApplyLanguageChanges()
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                TranslateComponents(form.Name, form.Controls);

                if (form is frmBase)
                {
                    form.Text = frmBase.BASE_WINDOW_NAME;
                    ((frmBase)form).SetWindowTitle();
                }
            }
        }

        private static string GetPathXmlToogleTreeView()
        {
            return Path.Combine(SystemRunningPath, "ToogleTreeView.xml");
        }

        private static void CarregaXmlToogleTreeView()
        {
            if (File.Exists(GetPathXmlToogleTreeView()))
            {
                xmlToogleTreeView = new XmlDocument();
                xmlToogleTreeView.Load(GetPathXmlToogleTreeView());
            }
        }

        /// <summary>
        /// Grava o estado (expandido ou não) dos nós raiz e grupos da árvore de tasks.
        /// </summary>
        public static void UpdateXmlToogleTreeView(TreeView tvTasks)
        {
            xmlToogleTreeView = new XmlDocument();
            XmlNode toogleNode = xmlToogleTreeView.AppendChild(xmlToogleTreeView.CreateElement("ToogleTreeView"));
            AdicionaNosToogle(toogleNode, tvTasks.Nodes);
            xmlToogleTreeView.Save(GetPathXmlToogleTreeView());
        }

        private static void AdicionaNosToogle(XmlNode toogleNode, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null && (node.Tag.ToString() == "0" || node.Tag.ToString() == "1"))
                {
                    XmlElement item = xmlToogleTreeView.CreateElement("Node");
                    item.SetAttribute("id", node.Name);
                    item.SetAttribute("Toogle", node.IsExpanded.ToString());
                    toogleNode.AppendChild(item);
                    AdicionaNosToogle(toogleNode, node.Nodes);
                }
            }
        }

        #endregion
    }
}
