/*
 * Lets the user work with the task tree of this form: it sorts pending tasks, saves settings on
 * close, searches tasks and steps through the results, shows, hides and restores the window,
 * starts new tasks and groups, and imports or exports tasks as XML, RTF or plain text. Most
 * actions first call ValidaTaskAlterada, so unsaved edits to taskEdicao are only thrown away after
 * the user confirms. The search flow shares state across calls: PesquisaTasks fills
 * filtroSearchTask, listaTasksFound and actualSelectedTaskFound, and SetActualTask and
 * PosicionaTaskFoundNaLista then read them. Tree nodes are matched to tasks by node Name, which
 * holds the task Codigo as text, and by node Tag, which gives the node kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TaskControl.Entidade;
using TaskControl.Processo;
using TaskControl.Comum;
using TaskControl.Properties;
using System.Xml;
using TaskControl.Importacao;
using RichTextBoxPrintCtrl;
using TaskControl.Entidade.Comum.Translating;
using Task = TaskControl.Entidade.Task;
using Grupo = TaskControl.Entidade.Grupo;

namespace TaskControl
{
    public partial class frmTasks : Form
    {

        #region Metodos Privados de Ordenacao

        /// <summary>
        /// Ordena as tasks contidas no treeView de Tasks Pendetntes
        /// </summary>
        private void OrdenaTasks(TreeNode node, bool acionaVisible)
        {
            // Only the outermost call hides the tree; the recursive calls pass false, so the tree
            // stays hidden until every nested level is sorted and is redrawn once at the end.
            if (acionaVisible)
                tvTasks.Visible = false;

            // Nothing is sorted when the node has no children or when either sort combo box is
            // empty, because the combo box indexes are cast to the sort enums below.
            if ((node.Nodes.Count > 0) && (cmbSentidoOrdenacao.Items.Count > 0) && (cmbOrdenacao.Items.Count > 0))
            {
                TreeNode nodeRecebido = null;
                // Sorting works on a copy of the child nodes in an array; the node collection is
                // only rebuilt from this array once the whole pass is done.
                TreeNode[] listaNodes = new TreeNode[node.Nodes.Count];
                node.Nodes.CopyTo(listaNodes, 0);

                // Guarda o node selecionado para reposiciona-lo apos a ordenacao
                TreeNode nodeAtivo = tvTasks.SelectedNode;

                Task taskAtual = null;

                // Exchange sort: for each task node at i, every later task node j is compared with
                // whatever task now sits at i and swapped in when it should come first, so after
                // the inner loop i holds the first task of i..end. Example by ascending priority
                // [3,1,2]: i=0 swaps with 1 giving [1,3,2], i=1 swaps 3 and 2 giving [1,2,3].
                for (int i = 0; i < listaNodes.Length; i++)
                {
                    // Nodes tagged "2" are tasks; any other node is treated as a container and its
                    // children are sorted recursively in the else branch without moving the
                    // container itself.
                    if (listaNodes[i].Tag.ToString() == "2")
                    {

                        // The task is looked up in listaTasksPendentes by parsing the node Name as
                        // its Codigo; if no pending task matches, this node is left in place and
                        // not compared.
                        taskAtual = listaTasksPendentes.
                            Find(delegate(Task taskSearch) { return taskSearch.Codigo == Int32.Parse(listaNodes[i].Name); });

                        if (taskAtual != null)
                        {

                            // Only task nodes are swapped with task nodes, so group nodes keep
                            // their original positions among the children.
                            for (int j = i + 1; j < listaNodes.Length; j++)
                            {
                                // The task at i is fetched again on every step because a swap in
                                // the previous step may have put a different node at position i.
                                taskAtual = listaTasksPendentes.
                                    Find(delegate(Task taskSearch) { return taskSearch.Codigo == Int32.Parse(listaNodes[i].Name); });

                                if (listaNodes[j].Tag.ToString() == "2")
                                {
                                    Task taskRecebida =
                                            listaTasksPendentes.Find(delegate(Task taskSearch) { return taskSearch.Codigo == Int32.Parse(listaNodes[j].Name); });

                                    if (taskRecebida != null)
                                    {
                                        // The sort kind and direction come straight from the combo
                                        // box indexes, so the order of the items in those combo
                                        // boxes has to match the order of TipoOrdenacaoTasks and
                                        // SentidoOrdenacao.
                                        TipoOrdenacaoTasks tipoOrdenacao = ((TipoOrdenacaoTasks)cmbOrdenacao.SelectedIndex);
                                        SentidoOrdenacao sentido = ((SentidoOrdenacao)cmbSentidoOrdenacao.SelectedIndex);

                                        switch (tipoOrdenacao)
                                        {
                                            case TipoOrdenacaoTasks.Prioridade:
                                                {

                                                    if (
                                                           ((sentido == SentidoOrdenacao.Ascendente) && (taskRecebida.Prioridade < taskAtual.Prioridade)) ||
                                                          ((sentido == SentidoOrdenacao.Descendente) && (taskRecebida.Prioridade > taskAtual.Prioridade))
                                                        )
                                                    {
                                                        nodeRecebido = listaNodes[j];
                                                        listaNodes[j] = listaNodes[i];
                                                        listaNodes[i] = nodeRecebido;
                                                    }
                                                    break;
                                                }
                                            case TipoOrdenacaoTasks.Inicio:
                                                {


                                                    if (
                                                          ((sentido == SentidoOrdenacao.Ascendente) && (taskRecebida.DataInicio < taskAtual.DataInicio)) ||
                                                          ((sentido == SentidoOrdenacao.Descendente) && (taskRecebida.DataInicio > taskAtual.DataInicio))
                                                        )
                                                    {
                                                        nodeRecebido = listaNodes[j];
                                                        listaNodes[j] = listaNodes[i];
                                                        listaNodes[i] = nodeRecebido;
                                                    }

                                                    break;
                                                }
                                            case TipoOrdenacaoTasks.Termino:
                                                {


                                                    if (
                                                          ((sentido == SentidoOrdenacao.Ascendente) && (taskRecebida.DataFim < taskAtual.DataFim)) ||
                                                          ((sentido == SentidoOrdenacao.Descendente) && (taskRecebida.DataFim > taskAtual.DataFim))
                                                      )
                                                    {
                                                        nodeRecebido = listaNodes[j];
                                                        listaNodes[j] = listaNodes[i];
                                                        listaNodes[i] = nodeRecebido;
                                                    }

                                                    break;
                                                }
                                            case TipoOrdenacaoTasks.Alfabetica:
                                                {

                                                    // Because the test uses <= and >=, names that
                                                    // compare equal are also swapped, so tasks with the
                                                    // same name do not keep their earlier relative
                                                    // order.
                                                    if (
                                                           ((sentido == SentidoOrdenacao.Ascendente) && (string.Compare(taskRecebida.Nome, taskAtual.Nome) <= 0)) ||
                                                          ((sentido == SentidoOrdenacao.Descendente) && (string.Compare(taskRecebida.Nome, taskAtual.Nome) >= 0))
                                                      )
                                                    {
                                                        nodeRecebido = listaNodes[j];
                                                        listaNodes[j] = listaNodes[i];
                                                        listaNodes[i] = nodeRecebido;
                                                    }

                                                    break;
                                                }
                                        }
                                    }
                                }

                            }
                        }

                    }
                    else
                    {
                        OrdenaTasks(listaNodes[i], false);
                    }
                }

                // The children are replaced in the sorted order; this drops the old selection,
                // which is why the selected node was saved before the loop.
                node.Nodes.Clear();
                node.Nodes.AddRange(listaNodes);

                // Reposiciona o node de cursor selecionado no momento da ordenacao
                if (nodeAtivo != null)
                {
                    // The selection is found again by Name across the whole tree, including nested
                    // levels, and the first match is used; if nothing matches, no node is
                    // selected.
                    TreeNode[] nodeLocalizar = this.tvTasks.Nodes.Find(nodeAtivo.Name, true);
                    if ((nodeLocalizar != null) && (nodeLocalizar.Length > 0))
                        tvTasks.SelectedNode = nodeLocalizar[0];
                }
            }
            if (acionaVisible)
                tvTasks.Visible = true;
        }

        #endregion

        #region Metodos Privados do Form de manipulacao de tasks

        /// <summary>
        /// Grava as configuracoes da aplicacao e finaliza a aplicacao
        /// </summary>
        private void ClosingForm()
        {
            // The schedule service is stopped first, before the settings are read and saved.
            if (this.schedule != null)
                this.schedule.StopingService();

            // The current UI state (word wrap and tab options of both text panels, window state,
            // splitter position and the sort choices) is copied into Program.configuracoes so it
            // is written out by the serialization below.
            Program.configuracoes.WordWrapText = childTxtDescricao.ckWordWrap.Checked;
            Program.configuracoes.AcceptTabText = childTxtDescricao.ckAcceptTabs.Checked;
            Program.configuracoes.WordWrapTextObs = childTxtObservacoes.ckWordWrap.Checked;
            Program.configuracoes.AcceptTabTextObs = childTxtObservacoes.ckAcceptTabs.Checked;
            Program.configuracoes.WindowState = this.WindowState;
            Program.configuracoes.TaskSplitState = splitContainer1.SplitterDistance;
            Program.configuracoes.tipoOrdenacao = (TipoOrdenacaoTasks)this.cmbOrdenacao.SelectedIndex;
            Program.configuracoes.sentido = (SentidoOrdenacao)this.cmbSentidoOrdenacao.SelectedIndex;

            // Serializa as configurcoes
            TaskControl.Comum.Util.SerializaObjeto(Program.configuracoes.GetType(), Program.configuracoes);
        }

        /// <summary>
        /// Abre o pop-up de busca de tasks
        /// </summary>
        private void OpenPopUpPesquisaTasks()
        {
            // The search panel opens only when there are no unsaved changes or the user agrees to
            // lose them.
            if (ValidaTaskAlterada())
            {
                txtContainsNome.Text = string.Empty;
                txtContainsDescription.Text = string.Empty;
                this.ckSearchPendente.Checked = false;
                this.ckSearchSolved.Checked = false;
                // Earlier results and the filter are discarded, so Previous/Next and highlighting
                // start empty until a new search runs.
                listaTasksFound = new List<Task>();
                filtroSearchTask = null;

                // The panel is shown at a fixed position on the form.
                pnlSearchTasks.Location = new Point(140, 128);
                pnlSearchTasks.Visible = true;

                lblQtdTasksFoundLimt.Text = lblQtdTasksFound.Text = "0";
                lblIndexCurrentTaskFound.Text = "0";

                txtContainsNome.Focus();
            }
        }

        /// <summary>
        /// Fecha o pop-up de busca de tasks
        /// </summary>
        private void ClosePopUpPesquisaTasks()
        {
            pnlSearchTasks.Visible = false;
        }

        /// <summary>
        /// Realiza a pesquisa de tasks
        /// </summary>
        private void PesquisaTasks()
        {
            // ValidaPesquisa shows its own warning, so nothing more is done here when it fails.
            if (ValidaPesquisa())
            {
                Processo.Task controller = new Processo.Task();
                filtroSearchTask = new Task();
                filtroSearchTask.Nome = txtContainsNome.Text.Trim();
                filtroSearchTask.Descricao = txtContainsDescription.Text.Trim();
                // The text filters are trimmed; ValidaPesquisa makes sure at least one of the
                // three is not blank.
                filtroSearchTask.Observacoes = txtContainsObservation.Text.Trim();

                // Determina o status
                if ((ckSearchPendente.Checked) && (ckSearchSolved.Checked))
                    filtroSearchTask.Status = EnumStatus.Todos;
                else if ((ckSearchPendente.Checked) && (!ckSearchSolved.Checked))
                    filtroSearchTask.Status = EnumStatus.Pendente;
                else if ((!ckSearchPendente.Checked) && (ckSearchSolved.Checked))
                    filtroSearchTask.Status = EnumStatus.Resolvido;

                listaTasksFound = controller.ListaTasks(filtroSearchTask);

                // A null or empty result only shows a warning; listaTasksFound keeps whatever
                // ListaTasks returned.
                if ((listaTasksFound != null) && (listaTasksFound.Count > 0))
                {
                    // The first result becomes the current one, and PosicionaTaskFoundNaLista
                    // selects it in the tree and updates the counter labels.
                    actualSelectedTaskFound = listaTasksFound[0];
                    PosicionaTaskFoundNaLista();
                }
                else
                    MessageBox.Show(Processo.Translator.Translate("Msg67", "Nenhuma Task Encontrada!"), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Valida se os dados informados para pesquisa estao validos
        /// </summary>
        private bool ValidaPesquisa()
        {
            // Every failed rule adds its message, so the user sees all problems in one message
            // box.
            bool retorno = true;
            string mensagem = string.Empty;

            if ((!ckSearchPendente.Checked) && (!ckSearchSolved.Checked))
            {
                mensagem += Processo.Translator.Translate("Msg68", "Selecione o destino de pesquisa.");
                retorno = false;
            }

            if ((string.IsNullOrEmpty(txtContainsDescription.Text.Trim())) &&
                (string.IsNullOrEmpty(txtContainsNome.Text.Trim())) &&
                (string.IsNullOrEmpty(txtContainsObservation.Text.Trim())))
            {
                // A line break goes between messages only when an earlier rule already failed.
                if (!retorno)
                    mensagem += "\r\n";

                mensagem += Processo.Translator.Translate("Msg69", "Informe ao menos um valor de pesquisa.");
                retorno = false;
            }

            if (!retorno)
                MessageBox.Show(mensagem, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return retorno;
        }

        /// <summary>
        /// Exibe a task anterior a selecionado
        /// </summary>
        private void PreviewTaskFound()
        {
            // Moving to another result changes the task shown, so unsaved edits have to be
            // confirmed first; the changed flag is then cleared before moving.
            if (ValidaTaskAlterada())
            {
                SetTaskChanged(false);
                SetActualTask(SentidoMoveTask.Preview);
            }
        }

        /// <summary>
        /// Exibe a proxima task em relacao a selecionada
        /// </summary>
        private void NextTaskFound()
        {
            if (ValidaTaskAlterada())
            {
                SetTaskChanged(false);
                SetActualTask(SentidoMoveTask.Next);

            }
        }

        /// <summary>
        /// Seta a task selecionada atual
        /// </summary>
        private void SetActualTask(SentidoMoveTask sentido)
        {
            // Nothing happens when there are no results.
            if (listaTasksFound != null && listaTasksFound.Count > 0)
            {
                int indice = -1;
                // The position of the current result is found by Codigo; -1 means
                // actualSelectedTaskFound is no longer in the list, and then nothing moves.
                indice = listaTasksFound.FindIndex((Task searchTask) => { return searchTask.Codigo == actualSelectedTaskFound.Codigo; });

                if (indice >= 0 && indice <= listaTasksFound.Count)
                {
                    bool passouFiltro = false;

                    // Movement is one step with no wrap-around: with 3 results and the current at
                    // index 2, Next does nothing, and at index 0 Preview does nothing.
                    if ((sentido == SentidoMoveTask.Next) && (indice < listaTasksFound.Count - 1))
                    {
                        passouFiltro = true;
                        indice = indice + 1;
                    }
                    else if ((sentido == SentidoMoveTask.Preview) && (indice > 0))
                    {
                        passouFiltro = true;
                        indice = indice - 1;
                    }

                    if (passouFiltro)
                    {
                        actualSelectedTaskFound = listaTasksFound[indice];
                        PosicionaTaskFoundNaLista();
                    }
                }
            }
        }

        /// <summary>
        /// Posiciona a TaskFoundNaLista
        /// </summary>
        private void PosicionaTaskFoundNaLista()
        {
            // Both count labels get the number of results.
            lblQtdTasksFoundLimt.Text = lblQtdTasksFound.Text = listaTasksFound.Count.ToString();

            // The position label is 1-based: the result at index 0 is shown as 1.
            lblIndexCurrentTaskFound.Text =
                Convert.ToString(listaTasksFound.FindIndex((Task objSearch) =>
                    {
                        return objSearch.Codigo == actualSelectedTaskFound.Codigo;
                    }) + 1);

            // Seleciona a task
            TreeNode[] found = tvTasks.Nodes.Find(actualSelectedTaskFound.Codigo.ToString(), true);
            if (found != null && found.Length > 0)
            {
                // Highlighting runs after the node is selected, on whatever text the description
                // and observation boxes contain at that moment.
                tvTasks.SelectedNode = found[0];
                // Seleciona o texto
                SelectTextDescription(actualSelectedTaskFound.Descricao);
            }

            // Seleciona a task
            TreeNode[] foundResolvida;
            // The resolved tree is searched only when the task is not in the pending tree.
            if (found == null || found.Length == 0)
            {
                foundResolvida = tvTasksResolvidas.Nodes.Find(actualSelectedTaskFound.Codigo.ToString(), true);
                if (foundResolvida != null && foundResolvida.Length > 0)
                {
                    tvTasksResolvidas.SelectedNode = foundResolvida[0];
                    // Seleciona o texto
                    SelectTextDescription(actualSelectedTaskFound.Descricao);
                }
            }

            // Task repositinada
            SetTaskChanged(false);
        }

        /// <summary>
        /// Seleciona os textos em destaque quando o usuario estiver buscando tasks
        /// </summary>
        private void SelectTextDescription(string value)
        {
            // lenghText holds the index of each match, and startSelect is where the next search
            // starts.
            int startSelect = 0, lenghText = 0;

            #region Pesquisa descricao

            // Requires filtroSearchTask to be set, which PesquisaTasks does before any result is
            // shown. Blank text or a blank term skips highlighting.
            if (!string.IsNullOrEmpty(childTxtDescricao.txtDescricao.Text.Trim()) && !string.IsNullOrEmpty(filtroSearchTask.Descricao.Trim()))
                while (childTxtDescricao.txtDescricao.Text.ToLowerInvariant().IndexOf(filtroSearchTask.Descricao.ToLowerInvariant(), startSelect) != -1)
                {
                    lenghText = childTxtDescricao.txtDescricao.Text.ToLowerInvariant().IndexOf(filtroSearchTask.Descricao.ToLowerInvariant(), startSelect);

                    // Each match gets a Bisque background and is then deselected, so the highlight
                    // stays without leaving a selection behind.
                    childTxtDescricao.txtDescricao.Select(lenghText, filtroSearchTask.Descricao.Length);
                    childTxtDescricao.txtDescricao.SelectionBackColor = Color.Bisque;
                    childTxtDescricao.txtDescricao.DeselectAll();
                    // The search resumes after the end of the match, so matches never overlap.
                    // Example: text "abcabc" and term "bc" highlight index 1 and then index 4,
                    // after which startSelect is 6 and the loop stops.
                    startSelect = lenghText + (filtroSearchTask.Descricao.Length);
                }

            #endregion

            #region Pesquisa Observacoes

            if (!string.IsNullOrEmpty(childTxtObservacoes.txtDescricao.Text.Trim()) && !string.IsNullOrEmpty(filtroSearchTask.Observacoes.Trim()))
            {
                // The start index is reset because the same variable was used for the description
                // search.
                startSelect = 0; //Reinicia o recuso

                while (childTxtObservacoes.txtDescricao.Text.ToLowerInvariant().IndexOf(filtroSearchTask.Observacoes.ToLowerInvariant(), startSelect) != -1)
                {
                    lenghText = childTxtObservacoes.txtDescricao.Text.ToLowerInvariant().IndexOf(filtroSearchTask.Observacoes.ToLowerInvariant(), startSelect);

                    childTxtObservacoes.txtDescricao.Select(lenghText, filtroSearchTask.Observacoes.Length);
                    childTxtObservacoes.txtDescricao.SelectionBackColor = Color.Bisque;
                    childTxtObservacoes.txtDescricao.DeselectAll();

                    startSelect = lenghText + (filtroSearchTask.Observacoes.Length);
                }
            }

            #endregion
        }

        /// <summary>
        /// Esconde o form se for clicado sobre ele o icone de minimizar e estiver selecionada a opcao no objeto configuracoes
        /// </summary>
        private void HideForm()
        {
            // The window is hidden only when it was minimized and the MinimizeToTaskBar setting is
            // on; otherwise it stays minimized in the normal way.
            if (FormWindowState.Minimized == this.WindowState && Program.configuracoes.MinimizeToTaskBar)
                this.Hide();
        }

        /// <summary>
        /// Restaura o form para o estado de visivel e normal quando usuario não desejar minimizar para a barra de status
        /// </summary>
        private void RestoreForm()
        {
            // This only applies with MinimizeToTaskBar on, because that is the only case where
            // HideForm hid the form.
            if (Program.configuracoes.MinimizeToTaskBar)
            {
                this.Show();

                // The window goes back to the state kept in Program.configuracoes, mapped from the
                // Configuracoes.FormWindowState values to the Windows Forms ones.
                switch (Program.configuracoes.WindowState)
                {
                    case Configuracoes.FormWindowState.Maximized:
                        {
                            this.WindowState = FormWindowState.Maximized;
                            break;
                        }
                    case Configuracoes.FormWindowState.Minimized:
                        {
                            this.WindowState = FormWindowState.Minimized;
                            break;
                        }
                    case Configuracoes.FormWindowState.Normal:
                        {
                            this.WindowState = FormWindowState.Normal;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Monitora e executa tarefas báscias e operacionais quando pressionada alguma tecla de atalho no form
        /// </summary>
        private void TratamentoComandosForm(KeyEventArgs e)
        {

            // Ctrl+S saves the task being edited; Ctrl+N first checks for unsaved changes and then
            // starts a new task.
            if (e.Control && e.KeyCode == Keys.S)
                SalvaDadosTask();
            else if (e.Control && e.KeyCode == Keys.N)
                if (ValidaTaskAlterada())
                    NovaTask();

        }

        #endregion

        #region Metodos Privados para manipulacao de Tasks e Grupos

        /// <summary>
        /// Prepara para criacao de um novo grupo
        /// </summary>
        private void NovoGrupo()
        {
            if (ValidaTaskAlterada())
            {
                // With nothing selected, the user can choose to use the first root node of the
                // tree as the parent; Cancel does nothing.
                if (tvTasks.SelectedNode == null)
                {
                    if (MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg74", "Não existe nenhum grupo ou task selecionado para criar um novo Grupo. Deseja definir para o node principal \"Pendentes\""), "Alerta", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        tvTasks.SelectedNode = tvTasks.Nodes[0];
                        StartCreateNewGroup();
                    }
                }
                else
                {
                    StartCreateNewGroup();
                }
            }
        }

        /// <summary>
        /// Inicia o processo de criação do node de grupo selecionado
        /// </summary>
        private void StartCreateNewGroup()
        {
            // The selection has to move from a task to its parent group before CadastraNovoGrupo
            // runs, so the new group goes under a group and not under a task.
            DefineSelectedTaskToParentGroup();
            CadastraNovoGrupo();
        }

        /// <summary>
        /// Prepara o form para incluir uma nova Task.
        /// </summary>
        private void NovaTask()
        {
            // With nothing selected, OK on the prompt uses the first root node; Cancel leaves the
            // form as it is.
            if (ValidaTaskAlterada())
            {
                if (tvTasks.SelectedNode == null)
                {
                    if (MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg73", "Não existe nenhum grupo ou task selecionado para criar uma nova task."), "Alerta", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        tvTasks.SelectedNode = tvTasks.Nodes[0];
                        StartCreateNewTask();
                    }
                }
                else
                {
                    StartCreateNewTask();
                }
            }

        }

        /// <summary>
        /// Inicicia a criacao de uma nova Task
        /// </summary>
        private void StartCreateNewTask()
        {
            // The form is cleared first, then the selection moves to the parent group, and then
            // creation starts for that group, so the new task gets the right group and no leftover
            // field values.
            LimpaFormulario();
            DefineSelectedTaskToParentGroup();
            IniciaCriacaoNovaTarefaParaGrupo();
            // The name field is selected so typing replaces the default text right away.
            txtNome.SelectAll(); // Seleciona o texto para facilitar a informacao de novos dados
        }

        /// <summary>
        /// Define quando o node selecionado for do tipo 2 (Task), para recuperar o grupo pai e Selecionar o no
        /// </summary>
        private void DefineSelectedTaskToParentGroup()
        {
            //Se o node e uma task, o que so acontece ao editar (entao ela ja foi salva), recupero o grupo do banco e o aciono para que seja edicionada a nova task para o grupo correto...
            if (Convert.ToInt32(tvTasks.SelectedNode.Tag) == (int)TipoNodeTreeView.Task)
            {
                // Precondition: tvTasks.SelectedNode must not be null; both callers make sure of
                // this. The task's CodigoGrupo is used to find its group node by Name across the
                // whole tree.
                Task taskNode = ObtemTaskSelecionada();
                int codigoGrupo = taskNode.CodigoGrupo;
                TreeNode[] nodeGrupo = tvTasks.Nodes.Find(codigoGrupo.ToString(), true);

                // If the group node is not found, the first root node is selected instead.
                tvTasks.SelectedNode = nodeGrupo.Length > 0 ? nodeGrupo[0] : tvTasks.Nodes[0];
            }
        }

        /// <summary>
        /// Trata quais itens no menu devem aparecer para o node selecionado
        /// </summary>
        private void TratarMenuContextoTasks()
        {
            // Trata qual opcao do menu de contexto, deve aparecer se nao for fundamental para determinado node
            if (tvTasks.SelectedNode != null)
            {
                // Each item depends on whether the selected node is tagged "1" or is the root
                // named "ndPendentes": those nodes get expand, collapse, new group, new task, save
                // all and delete all tasks, while every other node gets mark resolved, delete,
                // save as and send email.
                contextMenuStrip1.Items["toolStripMenuExpandirTodos"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;
                contextMenuStrip1.Items["toolStripMenuItemRecoolherTodos"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;
                contextMenuStrip1.Items["toolStripSeparator7"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;
                contextMenuStrip1.Items["ctxDefinirResolvida"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? false : true;
                contextMenuStrip1.Items["toolStripMenuItem1"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? false : true;
                contextMenuStrip1.Items["toolStripSeparator2"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? false : true;
                contextMenuStrip1.Items["ctxExcluirTask"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? false : true;
                // Rename and delete group appear only for nodes tagged "1", never for the
                // "ndPendentes" root.
                contextMenuStrip1.Items["toolRenomearGrupo"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1") ? true : false;
                contextMenuStrip1.Items["ctxNovoGrupo"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;
                contextMenuStrip1.Items["toolExcluirGrupo"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1") ? true : false;
                contextMenuStrip1.Items["toolStripSeparator3"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;
                contextMenuStrip1.Items["toolNovaTarefa"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;
                contextMenuStrip1.Items["toolStripMenuSalvarTaskComo"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? false : true;
                contextMenuStrip1.Items["toolStripMenuSalvarTodasTaskComo"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;
                contextMenuStrip1.Items["toolStripEnviarEmail"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? false : true;
                contextMenuStrip1.Items["toolStripMenuExcludeAllTasksGroup"].Visible = (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Name == "ndPendentes") ? true : false;

            }
        }

        /// <summary>
        /// Valida se a Task foi alterada e caso esteja, indaga o usuario se deseja continuar e perder as informacoes
        /// </summary>
        /// <returns>True caso prossiga ou se a task nao tenha sido alterada, False caso nao deseje continuar</returns>
        private bool ValidaTaskAlterada()
        {
            // Returns true without asking when no task is being edited or it has no unsaved
            // changes; otherwise only OK lets the caller go on.
            bool retorno = true;

            if (taskEdicao != null)
            {
                if (taskChanged)
                    retorno = MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg75", "Os dados da Task não foram salvos e serão perdidos.\r\n\n\rDeseja Continuar?"), "Alerta", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
            }

            return retorno;
        }

        /// <summary>
        /// Grava o estado de task alterada
        /// </summary>
        /// <param name="status">Flag de alteracao da task</param>
        private void SetTaskChanged(bool status)
        {
            // The title is reset first, so calling this many times never adds more than one
            // asterisk; the flag is set after the title is updated.
            SetWindowTitle();
            this.Text += status ? "  *" : "";
            taskChanged = status;
        }

        /// <summary>
        /// Limpa os asteriscos de alteracao caso eles existam do nome do form
        /// </summary>
        private void SetWindowTitle()
        {
            this.Text = WINDOW_TITLE;
        }

        #endregion

        #region Metodos Privados dos objetos dialog

        #region Metodos Privados dos objetos Dialog para Salvamento de tasks

        /// <summary>
        /// Salva as informacoes presentes na task selecionada em um arquivo selecionado pelo usuario.
        /// Suporta as extensoes xml, doc(word) e txt
        /// </summary>
        private void SalvarTaskComo()
        {
            // Does nothing when no task is being edited. The task name is offered as the file
            // name.
            if (taskEdicao != null)
            {
                saveFileDialog1.FileName = this.taskEdicao.Nome;

                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.Filter = "XML|*.xml|Word Document|*.doc|Text|*.txt";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                // AddExtension is off because the extension that matches the chosen filter is
                // added by hand below.
                saveFileDialog1.AddExtension = false;

                // The dialog title follows the current language; any other language keeps the
                // title set before.
                switch (Program.configuracoes.currentLanguage)
                {
                    case Languages.English:
                        {
                            saveFileDialog1.Title = "Save a Task.";
                            break;
                        }
                    case Languages.Portugues:
                        {
                            saveFileDialog1.Title = "Salvando uma Task";
                            break;
                        }
                    case Languages.Spanish:
                        {
                            saveFileDialog1.Title = "Ahorro una Tarea";
                            break;
                        }
                }

                saveFileDialog1.ValidateNames = true;

                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    string path = saveFileDialog1.FileName;

                    // FilterIndex is 1-based and follows the Filter string: 1 is XML, 2 is Word
                    // and 3 is text; any other value falls back to XML.
                    switch (this.saveFileDialog1.FilterIndex)
                    {
                        case 1:
                            SalvarTaskComoXML(path + ".xml", this.taskEdicao);
                            break;
                        case 2:
                            SalvarTaskComoWordDocument(path + ".doc", this.taskEdicao);
                            break;
                        case 3:
                            SalvarTaskComoText(path + ".txt", this.taskEdicao);
                            break;
                        default:
                            SalvarTaskComoXML(path + ".xml", this.taskEdicao);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Salva a task, passada por parametro, em formato xml no caminho informado
        /// </summary>
        private void SalvarTaskComoXML(string filePath, Task taskToSave)
        {
            try
            {
                // The XML text is parsed into an XmlDocument before saving, so text that does not
                // parse fails here and goes to the error message instead of being written to disk.
                string xml = TaskControl.Processo.Task.ObtemXmlTask(taskToSave);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                doc.Save(filePath);

                doc = null;
            }
            catch (Exception ex)
            {
                // Any failure, whether building the XML or writing the file, is shown to the user
                // and not passed on.
                MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + TaskControl.Comum.Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Salva a task, passada por parametro, em formato word no caminho informado
        /// </summary>
        private void SalvarTaskComoWordDocument(string filePath, Task taskToSave)
        {
            try
            {
                Processo.Task controller = new Processo.Task();

                // The Word option writes the task's formatted RichTextBox content as an RTF stream
                // into the file with the .doc extension.
                RichTextBox objTask = controller.ObtemRtfObjectFormatedFromTask(taskToSave);

                objTask.SaveFile(filePath, RichTextBoxStreamType.RichText);

                objTask = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + TaskControl.Comum.Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Salva a task, passada por parametro, em formato text no caminho informado
        /// </summary>
        private void SalvarTaskComoText(string filePath, Task taskToSave)
        {
            try
            {
                Processo.Task controller = new Processo.Task();

                RichTextBox objTask = controller.ObtemRtfObjectFormatedFromTask(taskToSave);

                // Plain text uses the same formatted RichTextBox as the Word option but writes
                // only its text, without RTF formatting.
                objTask.SaveFile(filePath, RichTextBoxStreamType.PlainText);

                objTask = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + TaskControl.Comum.Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Metodos privados para abertura de tasks

        /// <summary>
        /// Abre a task em formato xml selecionada pelo usuario
        /// </summary>
        private void AbrirTask()
        {
            try
            {

                // Only XML files can be opened, and the dialog checks that the file and the path
                // exist.
                openFileDialog1.AddExtension = true;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.DefaultExt = ".xml";
                openFileDialog1.FileName = "MyTask";
                openFileDialog1.Filter = "XML|*.xml";
                openFileDialog1.FilterIndex = 1;

                switch (Program.configuracoes.currentLanguage)
                {
                    case Languages.English:
                        {
                            openFileDialog1.Title = "Opening a Task";
                            break;
                        }
                    case Languages.Portugues:
                        {
                            openFileDialog1.Title = "Abrindo uma Task";
                            break;
                        }
                    case Languages.Spanish:
                        {
                            openFileDialog1.Title = "Apertura de una Tarea";
                            break;
                        }
                }

                // When the dialog is cancelled the path is empty, and ReceiveOpenTask then does
                // nothing.
                string path = openFileDialog1.ShowDialog(this) == DialogResult.OK ? openFileDialog1.FileName : string.Empty;

                // The opened task is imported without a parent group, and the task list is
                // reloaded afterwards.
                ReceiveOpenTask(path, null, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + TaskControl.Comum.Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recebe a rota para abertura da task selecionada no form
        /// </summary>
        /// <param name="filePath">Rota da task selecionada</param>
        /// <param name="grupo">Grupo pai do node</param>
        /// <param name="loadTaskList">Flag indicadora de atualizacao da lista de tasks presente no form</param>
        private void ReceiveOpenTask(string filePath, Grupo grupo, bool loadTaskList)
        {
            try
            {
                // A missing or empty path is ignored without a message.
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    XmlDocument doc = new XmlDocument();
                    // With XmlResolver set to null, the document does not resolve external
                    // resources while loading.
                    doc.XmlResolver = null;
                    doc.Load(filePath);

                    Processo.Task controller = new Processo.Task();

                    Task taskImportada = Processo.Task.ObtemTaskXml(doc.DocumentElement);
                    // The Codigo from the file decides the flow: if no stored task has that Codigo
                    // the task is added, otherwise the user is asked whether to replace it.
                    Task result = controller.ObtemTask(taskImportada.Codigo);

                    if (result == null)
                    {
                        // For a new import the Codigo is set to int.MinValue before saving; the
                        // group is the given grupo, or int.MinValue when none is given.
                        taskImportada.Codigo = int.MinValue;

                        if (grupo != null)
                            taskImportada.CodigoGrupo = grupo.Codigo;
                        else
                            taskImportada.CodigoGrupo = int.MinValue;

                        controller.SalvaDadosTask(taskImportada);

                        if (loadTaskList) CarregaListaTasks();
                    }
                    else
                    {
                        if (MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg97", "Esta task já existe. Deseja substituir os dados?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // When replacing, the stored Codigo is kept, and the group is changed
                            // only when a grupo is passed in.
                            if (grupo != null)
                                taskImportada.CodigoGrupo = grupo.Codigo;

                            controller.SalvaDadosTask(taskImportada);

                            if (loadTaskList) CarregaListaTasks();
                        }
                    }

                    // After a reload, the node whose Name matches the imported Codigo is selected,
                    // or the first root node when it is not found.
                    if ((taskImportada != null) && loadTaskList)
                    {
                        TreeNode[] localizada = tvTasks.Nodes.Find(taskImportada.Codigo.ToString(), true);
                        tvTasks.SelectedNode = (localizada != null && localizada.Length > 0) ? localizada[0] : tvTasks.Nodes[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, from loading the XML to saving the task, is reported as an
                // invalid task format with the inner exception details.
                MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg96", "Formato de task inválido. Verifique o arquivo e tente novamente pois pode estar corrompido ou não ser uma task válida.") + "\r\n\r\n" + TaskControl.Comum.Util.ObtemInnerException(ex), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Metodos privados para salvar todas as tasks do grupo

        /// <summary>
        /// Salva as tasks contidas no grupo em bloco. Suporta as extensoes xml, doc (word) e txt
        /// </summary>
        private void SalvarTodasTasksGrupo()
        {
            try
            {
                #region Tratamento para selecionar forma e local de exportacao

                // The wait cursor stays on through the dialogs and the export and is reset in the
                // finally block, even on error.
                this.Cursor = Cursors.WaitCursor;

                #region Grupo invalido para gravacao... Fora de contexto do arquivo xml

                // The export only runs when the selected node is tagged "1" or "0"; for any other
                // node, or with nothing selected, nothing happens.
                if (tvTasks.SelectedNode != null && (tvTasks.SelectedNode.Tag.ToString() == "1" || tvTasks.SelectedNode.Tag.ToString() == "0"))
                {
                #endregion

                    #region Obtem caminho de gravacao

                    // Cancelling the folder dialog gives an empty path, and the export is skipped.
                    string path = folderBrowserDialog1.ShowDialog(this) == DialogResult.OK ? folderBrowserDialog1.SelectedPath : string.Empty;

                    #endregion

                    #region Determina a formatacao do arquivo para salvar

                    if (!string.IsNullOrEmpty(path))
                    {

                        dialogFileType formatFile = new dialogFileType();
                        formatFile.ShowDialog(this);

                        // The output format is read from the dialog's Tag after it closes, and
                        // that value is passed on as the file type to SalvaTasksGrupo.
                        string tipoSaida = formatFile.Tag.ToString();

                        #endregion

                        #region Efetua a gravacao em lote de todas as tasks do grupo selecionado

                        // The selected node, the chosen folder and the format are passed to
                        // SalvaTasksGrupo, which writes the tasks under that node.
                        SalvaTasksGrupo(tvTasks.SelectedNode, path, tipoSaida);

                        #endregion

                    }

                }

                #endregion

            }
            catch (Exception ex)
            {
                // Any error in the dialogs or the export is shown to the user and not passed on.
                MessageBox.Show(TaskControl.Processo.Translator.Translate("Msg93", "Ocorreu um erro durante o processo. Detalhes: ") + TaskControl.Comum.Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #endregion


    }

}
