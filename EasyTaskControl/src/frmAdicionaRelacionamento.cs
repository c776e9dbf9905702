/*
 * A dialog that lists tasks from Processo.Task.ListaTasksNaoRelacionadas for the given task in a
 * check-box tree and saves the checked ones as its related tasks. The Load event calls
 * InicializaTela, which sets the title and builds the tree through CarregaListaTasks. Checking a
 * node tagged 0 or 1 cascades that check state to all its descendants. The button collects every
 * checked node tagged 2 into RelacionamentoTask entries, saves them, and reloads the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using Microsoft.VisualBasic;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Processo;

namespace EasyTaskControl
{
    public partial class frmAdicionaRelacionamento : frmBase
    {
        #region Variáveis

        /// <summary>
        /// Task whose relationships are edited; SalvaRelacionamentos replaces its TasksRelacionadas
        /// list before saving.
        /// </summary>
        private Entidade.Task task;
        /// <summary>
        /// Sort settings passed to FuncoesComum.MatchSortTasks each time the tree is rebuilt.
        /// </summary>
        private TipoOrdenacaoTasks tipoOrdenacao;
        private SentidoOrdenacao sentidoOrdenacao;

        #endregion

        #region Construtores

        public frmAdicionaRelacionamento(Entidade.Task task, TipoOrdenacaoTasks tipoOrdenacao, SentidoOrdenacao sentidoOrdenacao)
        {
            this.task = task;
            this.tipoOrdenacao = tipoOrdenacao;
            this.sentidoOrdenacao = sentidoOrdenacao;
            InitializeComponent();
        }       
        #endregion

        #region Eventos da tela
        private void frmAdicionaRelacionamento_Load(object sender, EventArgs e)
        {
            InicializaTela();            
        }

        #endregion

        #region Metodos Gerais

        /// <summary>
        /// Appends a language-specific suffix to the title; for any language not listed, the title
        /// stays unchanged.
        /// </summary>
        private void InicializaTela()
        {
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English: Text += " - Add Relationship"; break;
                case Languages.Portuguese: Text += " - Adicionar Relacionamento"; break;
                case Languages.Spanish: Text += " - Añadir Relación"; break;
            }
            CarregaListaTasks();
        }

        private void cmdAdicionaRelacionamento_Click(object sender, EventArgs e)
        {
            SalvaRelacionamentos();
        }

        private void tvTasks_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only nodes tagged 0 or 1 propagate their state. A node tagged 2 changes only itself.
            if ((Convert.ToInt32(e.Node.Tag) == 1) || (Convert.ToInt32(e.Node.Tag) == 0))
                    CheckAllNodes(e.Node.Nodes, e.Node.Checked);
        }

        private void CarregaListaTasks()
        {
            try
            {
                Processo.Task procTask = new Processo.Task();

                List<Grupo> lstGrupos = procTask.ListaTodosGrupos();
                List<Entidade.Task> tasks = procTask.ListaTasksNaoRelacionadas(task.Codigo);

                // Only the children of the first root node are cleared, so the root node itself
                // persists across reloads.
                tvTasks.Nodes[0].Nodes.Clear();
                tvTasks.SuspendLayout();
                FuncoesComum.CarregaTreeViewTasks(FuncoesComum.MatchSortTasks(lstGrupos, tasks, tipoOrdenacao, sentidoOrdenacao), tvTasks, false);
                FuncoesComum.LimpaGruposVazios(tvTasks); 
                tvTasks.ResumeLayout();
                tvTasks.ExpandAll();
                // Reselecting the root after a rebuild keeps SelectedNode from pointing at a node
                // that has been removed.
                tvTasks.SelectedNode = tvTasks.Nodes[0];                   
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg81",  "Ocorreu um erro ao tentar consultar as tasks relacionadas. Detalhes: ") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SalvaRelacionamentos()
        {
            try
            {
                // Overwrites any previous TasksRelacionadas on the task with just the nodes
                // checked now.
                task.TasksRelacionadas = ObtemTasksRelacionadas(tvTasks.Nodes[0].Nodes);

                if (task.TasksRelacionadas.Count > 0)
                {
                    Processo.Task procTask = new Processo.Task();
                    procTask.SalvaRelacionamentoTask(task);

                    MessageBox.Show(Translator.Translate("Msg85", "Relacionamento(s) adicionado(s) com sucesso."), "Confirmaçao", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Rebuilds the tree from the same query after a successful save, which also
                    // clears all check marks.
                    CarregaListaTasks();
                }
                else
                    MessageBox.Show(Translator.Translate("Msg87", "Relacionamento(s) adicionado(s) com sucesso."), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg86", "Ocorreu um erro ao tentar adicionar o(s) relacionamento(s). Detalhes: ") + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// Walks the tree depth-first, turning each checked node tagged 2 into one relationship.
        /// For a group with three children where two are checked, it returns two entries. Every
        /// entry gets the same Tipo, taken from ckObrigatorio at the time of the call. A node Name
        /// that is not numeric throws in Convert.ToInt32, and the catch in SalvaRelacionamentos
        /// reports it.
        /// </summary>
        private List<RelacionamentoTask> ObtemTasksRelacionadas(TreeNodeCollection nodes)
        {
            List<RelacionamentoTask> listaRetorno = new List<RelacionamentoTask>();
            RelacionamentoTask relTask;

            foreach (TreeNode node in nodes)
            {
                if (Convert.ToInt32(node.Tag) == 2 && node.Checked)
                {
                    relTask = new RelacionamentoTask();
                    relTask.Tipo = ckObrigatorio.Checked ? RelacionamentoTask.TipoRelacionamento.Obrigatorio : RelacionamentoTask.TipoRelacionamento.Normal;
                    relTask.TaskRelacionada = new Entidade.Task();
                    relTask.TaskRelacionada.Codigo = Convert.ToInt32(node.Name);  
                    listaRetorno.Add(relTask);
                }                    
                
                // Recursion runs whether or not the node is checked, so checked tasks under
                // unchecked groups are still collected.
                if (node.Nodes.Count > 0)
                    listaRetorno.AddRange(ObtemTasksRelacionadas(node.Nodes));
            }

            return listaRetorno;
        }

        /// <summary>
        /// Sets every descendant to the same state, depth-first. A null or empty collection ends
        /// the recursion.
        /// </summary>
        private void CheckAllNodes(TreeNodeCollection nodes, bool status)
        {
            if (nodes != null && nodes.Count > 0)
            {
                foreach (TreeNode node in nodes)
                {
                    node.Checked = status;
                    CheckAllNodes(node.Nodes, status);
                }
            }
        }

        #endregion
    }
}
