/*
 * Shows two tree views for the current Task: the upper one lists the tasks it points to, and the
 * lower one lists the tasks that point to it; the user can add or remove its own relationships.
 * Once Task is set, the Load event or ReloadControl calls InicializaTela, which fills both trees.
 * Each tree goes through the same steps: sort, fill, remove empty groups and label, using the sort
 * options read from the main form. Adding or removing changes the stored data through
 * Processo.Task, reloads the upper tree and then invokes EventChange. Double-clicking a task node
 * passes its code to EventSelectTask.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EasyTaskControl.Processo;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum;
using EasyTaskControl.Comum;
using Task = EasyTaskControl.Entidade.Task;

namespace EasyTaskControl
{
    public partial class UcTasksRelacionadas : ucBase
    {
        /// <summary>
        /// Receives the code of the task under a double-clicked node, taken from that node's Name.
        /// </summary>
        public delegate void SelectTaskDelegate(int idTask);
        /// <summary>
        /// Takes no arguments; it is invoked after every add or remove attempt so the host can
        /// refresh its own view.
        /// </summary>
        public delegate void TaskRelacionadasChange();

        #region Campos
        /// <summary>
        /// Must be set before Load or before ReloadControl is called. While it is null, loading,
        /// adding and removing all do nothing.
        /// </summary>
        private Task task;
        private TaskRelacionadasChange eventChange;
        private SelectTaskDelegate eventSelectTask;
        #endregion

        #region Propriedades

        /// <summary>
        /// Task atual
        /// </summary>
        public Task Task
        {
            set { task = value; }
            get { return task; }
        }

        /// <summary>
        /// Optional listener. FireEventChange checks it for null before invoking it, so leaving it
        /// unset is allowed.
        /// </summary>
        public TaskRelacionadasChange EventChange
        {
            set { eventChange = value; }
            get { return eventChange; }
        }

        /// <summary>
        /// Optional listener. SelectTask checks it for null, so a double-click with no handler
        /// attached has no effect.
        /// </summary>
        public SelectTaskDelegate EventSelectTask
        {
            set { eventSelectTask = value; }
            get { return eventSelectTask; }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Construtor Padrão
        /// </summary>
        public UcTasksRelacionadas()
        {
            // The base constructor runs first and hooks ucBase's Load handler before this Load
            // handler is wired. Control formatting therefore happens before the trees are filled.
            InitializeComponent();
        }
        #endregion

        #region Eventos

        private void UcTasksRelacionadas_Load(object sender, EventArgs e)
        {
            // Load fires only once, so a later change of Task needs ReloadControl to refresh the
            // trees.
            InicializaTela();
        }

        /// <summary>
        /// Evento Click do botão que adiciona relacionamento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAdicionaRelacionamento_Click(object sender, EventArgs e)
        {
            AdicionaRelacionamento();
        }

        /// <summary>
        /// Evento Click do botão que remove relacionamento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRemoveRelacionamento_Click(object sender, EventArgs e)
        {
            RemoveRelacionamento();
        }

        /// <summary>
        /// Evento Click do MenuItem para remoção de relacionamento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void removerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveRelacionamento();
        }

        /// <summary>
        /// A right click does not change the TreeView selection by itself. Setting SelectedNode
        /// here makes the "Remover" context menu act on the node under the cursor rather than on
        /// the previous selection.
        /// </summary>
        private void tvTasks_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                ucTaskRelacionadas_tvTasks.SelectedNode = e.Node;
        }

        private void tvTasks_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key follows the same path as the minus button and the context menu,
            // including the confirmation dialog.
            if (e.KeyCode == Keys.Delete)
                RemoveRelacionamento();
        }

        private void ucTaskRelacionadas_tvTasks_DoubleClick(object sender, EventArgs e)
        {
            SelectTask(ucTaskRelacionadas_tvTasks);
        }

        private void ucTaskRelacionadas_tvRelRecebidos_DoubleClick(object sender, EventArgs e)
        {
            SelectTask(ucTaskRelacionadas_tvRelRecebidos);
        }
        #endregion

        #region Metodos Publicos
        
        public void ReloadControl()
        {
            InicializaTela();
        }

        public void CleanForm()
        {
            // Only the children of the fixed "Tasks" root are removed; the root node created in
            // the designer stays, because the loaders rely on Nodes[0] existing.
            ucTaskRelacionadas_tvRelRecebidos.Nodes[0].Nodes.Clear();
            ucTaskRelacionadas_tvTasks.Nodes[0].Nodes.Clear();
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Inicializa os dados na tela
        /// </summary>
        private void InicializaTela()
        {
            if (task != null)
            {
                Processo.Task pTask = new Processo.Task();

                // The group returned here is not used afterwards; the relationship lists drive
                // both trees.
                Grupo currentGroup = pTask.ObtemGrupo(task.CodigoGrupo);

                currentGroup = null;
                pTask = null;

                
                // The upper tree uses the list already held by task, with no new query.
                // CarregaTasksRelacionadas is the path that re-reads it from storage.
                AlimentaTasksRelacionadas(task.TasksRelacionadas);
                // Only this method fills the received-relationships tree. Add and remove refresh
                // the upper tree alone.
                CarregaTasksRelacionamentosRecebidos();
            }
        }

        /// <summary>
        /// Shared by the first load and every reload. It catches nothing, so an error during the
        /// initial load propagates to the Load event, while reloads run inside the try block of
        /// CarregaTasksRelacionadas.
        /// </summary>
        private void AlimentaTasksRelacionadas(List<RelacionamentoTask> listaRelacionadas)
        {
            // Obtem lista de grupos
            Processo.Task pTask = new Processo.Task();
            // All groups are fetched, not only the ones used. MatchSortTasks places the tasks into
            // them and LimpaGruposVazios later drops the groups that stay empty.
            List<Grupo> listGrupos = pTask.ListaTodosGrupos();

            // Seleciona tasks 
            List<Task> listTask = pTask.ObtemListaTasksDeRelacionadas(listaRelacionadas);
            ucTaskRelacionadas_tvTasks.SuspendLayout();
            ucTaskRelacionadas_tvTasks.Nodes[0].Nodes.Clear();

            // Ordena tasks
            frmTasks frmBase = Program.GetBaseForm();
            // The combo boxes' SelectedIndex values are cast directly to the enums, so the item
            // order in frmTasks must match the enum order. Both trees are sorted the same way as
            // the main form.
            listGrupos = FuncoesComum.MatchSortTasks(listGrupos, listTask, (TipoOrdenacaoTasks)frmBase.cmbOrdenacao.SelectedIndex,
                                                     (SentidoOrdenacao)frmBase.cmbSentidoOrdenacao.SelectedIndex);
            frmBase = null;

            // Preenche arvore de tasks
            FuncoesComum.CarregaTreeViewTasks(listGrupos, ucTaskRelacionadas_tvTasks, true);

            // Limpa grupos vazios
            FuncoesComum.LimpaGruposVazios(ucTaskRelacionadas_tvTasks);

            // Altera texto dos nodes, caso relacionamento obrigatorio
            DefineTipoRelacionamento(listaRelacionadas, ucTaskRelacionadas_tvTasks);

            // Expande todos os nodes
            ucTaskRelacionadas_tvTasks.ExpandAll();
            // Selection goes back to the root after the rebuild, so no node from the cleared tree
            // remains selected.
            ucTaskRelacionadas_tvTasks.SelectedNode = ucTaskRelacionadas_tvTasks.Nodes[0];
            ucTaskRelacionadas_tvTasks.ResumeLayout();
        }

        /// <summary>
        /// Carrega Tasks Relacionadas
        /// </summary>
        private void CarregaTasksRelacionadas()
        {
            try
            {
                Processo.Task pTask = new Processo.Task();
                // Re-read from storage and written back to task, so the in-memory Task matches
                // what was just added or removed. Any later InicializaTela call then uses the
                // current list.
                List<RelacionamentoTask> listaRelacionadas = pTask.ListaTasksRelacionadas(task.Codigo);

                // Atualiza a Task carregada na tela
                task.TasksRelacionadas = listaRelacionadas;

                // Alimenta tasks na primeira tela
                AlimentaTasksRelacionadas(listaRelacionadas);
            }
            catch (Exception e)
            {
                // The message key and text are the same as in
                // CarregaTasksRelacionamentosRecebidos, so the dialog does not show which tree
                // failed to load.
                MessageBox.Show(Translator.Translate("Msg81","Ocorreu um erro ao tentar consultar as tasks relacionadas. Detalhes: ") +
                                Util.ObtemInnerException(e,false),
                                "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Carrega Tasks que são relacionadas com a Task aberta na tela
        /// </summary>
        private void CarregaTasksRelacionamentosRecebidos()
        {
            try
            {
                // Obtem lista de grupos
                Processo.Task pTask = new Processo.Task();
                // Same pipeline as AlimentaTasksRelacionadas. The difference is that the
                // relationship list is queried by task.Codigo for relationships received by this
                // task.
                List<Grupo> listGrupos = pTask.ListaTodosGrupos();

                // Seleciona tasks de relacionamentos recebidos
                List<RelacionamentoTask> listaRelacionadas = pTask.ListaRelacionamentosRecebidos(task.Codigo);
                // The relationship objects are turned into full Task entities here, because the
                // tree builder works with tasks placed into groups.
                List<Task> listTask = pTask.ObtemListaTasksDeRelacionadas(listaRelacionadas);

                // Carrega treeview com resultados
                ucTaskRelacionadas_tvRelRecebidos.SuspendLayout();
                ucTaskRelacionadas_tvRelRecebidos.Nodes[0].Nodes.Clear();

                // Ordena tasks
                frmTasks frmBase = Program.GetBaseForm();
                listGrupos = FuncoesComum.MatchSortTasks(listGrupos, listTask, (TipoOrdenacaoTasks)frmBase.cmbOrdenacao.SelectedIndex,
                                                         (SentidoOrdenacao)frmBase.cmbSentidoOrdenacao.SelectedIndex);
                frmBase = null;

                // Preenche arvore de tasks
                FuncoesComum.CarregaTreeViewTasks(listGrupos, ucTaskRelacionadas_tvRelRecebidos, true);

                // Limpa grupos vazios
                FuncoesComum.LimpaGruposVazios(ucTaskRelacionadas_tvRelRecebidos);

                // Altera texto dos nodes, caso relacionamento obrigatorio
                DefineTipoRelacionamento(listaRelacionadas, ucTaskRelacionadas_tvRelRecebidos);


                //// Expande todos os nodes
                ucTaskRelacionadas_tvRelRecebidos.ExpandAll();
                // As in the upper tree, selection is reset to the root after the rebuild.
                ucTaskRelacionadas_tvRelRecebidos.SelectedNode = ucTaskRelacionadas_tvRelRecebidos.Nodes[0];
                ucTaskRelacionadas_tvRelRecebidos.ResumeLayout();
            }
            catch (Exception e)
            {
                MessageBox.Show(Translator.Translate("Msg81", "Ocorreu um erro ao tentar consultar as tasks relacionadas. Detalhes: ") +
                                Util.ObtemInnerException(e, false),
                                "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Define o tipo de relacionamento para os Nodes do TreeView
        /// </summary>
        /// <param name="listaRelacionadas"></param>
        /// <param name="treeView"></param>
        private void DefineTipoRelacionamento(List<RelacionamentoTask> listaRelacionadas, TreeView treeView)
        {
            // A null or empty list leaves the node texts unchanged.
            if (listaRelacionadas != null && listaRelacionadas.Count > 0)
            {
                foreach (RelacionamentoTask relacionada in listaRelacionadas)
                {
                    //// Procura node correspondente a task
                    TreeNode[] node = Array.FindAll(treeView.Nodes.Find(relacionada.TaskRelacionada.Codigo.ToString(), true),
                                                    n => Convert.ToInt32(n.Tag) == (int)Task.TipoNo.Task);

                    // The search covers all levels; task and group nodes are both named with their
                    // code, so only task nodes are kept. For a language not listed, the text is
                    // left unchanged.
                    if (node.Length > 0)
                    {
                        // The label is appended to the existing text, so it is correct only on a
                        // freshly built tree. Both callers clear and refill the tree right before
                        // calling this. Example: in English, a task whose Tipo is not Normal shows
                        // as "its text  -  Mandatory Task".
                        switch (Program.configuracoes.currentLanguage)
                        {
                            case Entidade.Comum.Translating.Languages.English:
                                node[0].Text = node[0].Text + "  -  " +
                                    (relacionada.Tipo == RelacionamentoTask.TipoRelacionamento.Normal ?
                                     "No Mandatory Task" : "Mandatory Task");

                                break;

                            case Entidade.Comum.Translating.Languages.Portuguese:
                                node[0].Text = node[0].Text + "  -  " +
                                    (relacionada.Tipo == RelacionamentoTask.TipoRelacionamento.Normal ?
                                    "Task Não Obrigatória" : "Task Obrigatória");

                                break;

                            case Entidade.Comum.Translating.Languages.Spanish:
                                node[0].Text = node[0].Text + "  -  " +
                                    (relacionada.Tipo == RelacionamentoTask.TipoRelacionamento.Normal ?
                                     "Tarea no es obligatorio" : "Tarea obligatoria");

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adiciona relacionamento a uma task
        /// </summary>
        private void AdicionaRelacionamento()
        {
            try
            {
                if (task != null)
                {
                    frmTasks frmBase = Program.GetBaseForm();
                    // The dialog receives the current task and the main form's sort options, so
                    // its list is ordered the same way as these trees.
                    frmAdicionaRelacionamento novoRel = new frmAdicionaRelacionamento(task, (TipoOrdenacaoTasks)frmBase.cmbOrdenacao.SelectedIndex,
                                                                                      (SentidoOrdenacao)frmBase.cmbSentidoOrdenacao.SelectedIndex);
                    // The dialog is modal, so the reload below runs only after it closes. It runs
                    // whatever the dialog result was.
                    novoRel.ShowDialog(this);
                    frmBase = null;

                    // Atualiza tasks
                    CarregaTasksRelacionadas();

                    // Chama evento de alteração nos relacionamentos
                    FireEventChange();
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(Translator.Translate("Msg82","Ocorreu um erro ao tentar adicionar novos relacionamentos. Detalhes: ") +
                                Util.ObtemInnerException(e,false),
                                "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chama o evento de alteração nos relacionamentos
        /// </summary>
        private void FireEventChange()
        {
            // Invoked synchronously on the UI thread, after the upper tree has already been
            // reloaded.
            if (eventChange != null)
                eventChange();
        }

        /// <summary>
        /// Remove relacionamento selecionado
        /// </summary>
        private void RemoveRelacionamento()
        {
            try
            {
                if (task != null)
                {
                    if (ucTaskRelacionadas_tvTasks.SelectedNode != null)
                    {
                        // A task node removes one relationship. A group or subgroup node removes
                        // every task relationship beneath it, at any depth. A node whose Tag
                        // matches neither case deletes nothing.
                        if (Convert.ToInt32(ucTaskRelacionadas_tvTasks.SelectedNode.Tag) == (int)Task.TipoNo.Task)
                        {
                            DialogResult resultado = MessageBox.Show(Translator.Translate("Msg88","Deseja realmente excluir o relacionamento selecionado?"), "Questão",
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (resultado == DialogResult.Yes)
                                ExcluiRelacionamento(ucTaskRelacionadas_tvTasks.SelectedNode);

                        }
                        else if (Convert.ToInt32(ucTaskRelacionadas_tvTasks.SelectedNode.Tag) == (int)Task.TipoNo.Grupo ||
                                 Convert.ToInt32(ucTaskRelacionadas_tvTasks.SelectedNode.Tag) == (int)Task.TipoNo.SubGrupo)
                        {
                            DialogResult resultado = MessageBox.Show(Translator.Translate("Msg90", "Deseja realmente excluir todos os relacionamento dentro do grupo selecionado?"), "Questão",
                                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (resultado == DialogResult.Yes)
                                ExcluiGrupoRelacionamento(ucTaskRelacionadas_tvTasks.SelectedNode);
                        }

                        // Recarrega relacionamentos
                        CarregaTasksRelacionadas();

                        // Chama evento de alteração nos relacionamentos
                        FireEventChange();
                    }
                    else
                        MessageBox.Show(Translator.Translate("Msg89", "Selecione ao um relacionamento para remover."), "Alerta",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(Translator.Translate("Msg84", "Ocorreu um erro ao tentar remover o relacionamento. Detalhes: ") +
                                Util.ObtemInnerException(e,false),
                                "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exclui grupo de relacionamentos de uma task pai
        /// </summary>
        /// <param name="node"></param>
        private void ExcluiGrupoRelacionamento(TreeNode node)
        {
            // Recurses through the subtree. Children tagged as tasks are deleted, and every other
            // child is treated as a nested group. Example: a group holding task 4 and a subgroup
            // with tasks 7 and 9 deletes 4, 7 and 9.
            if (task != null)
            {
                if (node.Nodes.Count > 0)
                {
                    // Only the stored data changes here, not the tree, so this foreach walks a
                    // collection that stays the same. RemoveRelacionamento then rebuilds the tree.
                    foreach (TreeNode currentNode in node.Nodes)
                    {
                        if (Convert.ToInt32(currentNode.Tag) == (int)Task.TipoNo.Task)
                            ExcluiRelacionamento(currentNode);
                        else
                            ExcluiGrupoRelacionamento(currentNode);
                    }
                }
            }
        }

        /// <summary>
        /// Exclui relacionamento de uma task pai
        /// </summary>
        /// <param name="node"></param>
        private void ExcluiRelacionamento(TreeNode node)
        {
            // The relationship carries only the related task's code, taken from the node's Name.
            // The builders name task nodes with their code, which is also what
            // DefineTipoRelacionamento searches for. The owning side is always the current task.
            Processo.Task pTask = new Processo.Task();
            RelacionamentoTask relacionamento = new RelacionamentoTask();
            relacionamento.TaskRelacionada = new Task();
            relacionamento.TaskRelacionada.Codigo = Convert.ToInt32(node.Name);
            pTask.ExcluiRelacionamento(task, relacionamento);
        }

        /// <summary>
        /// Seleciona a Task do node selecionado
        /// </summary>
        /// <param name="tvTasks"></param>
        private void SelectTask(TreeView tvTasks)
        {
            // Only nodes whose Tag string is "2" are treated as selectable tasks. Double-clicking
            // any other node does nothing.
            if (tvTasks.SelectedNode != null && tvTasks.SelectedNode.Tag.ToString() == "2")
            {
                // The node Name holds the task code, the same value ExcluiRelacionamento parses.
                int idTask = Convert.ToInt32(tvTasks.SelectedNode.Name);

                if (eventSelectTask != null)
                    eventSelectTask(idTask);
            }
        }
        #endregion
    }
}
