/*
 * Drives the main window and the task window the way a user does, then checks the database through
 * processo and the visible state through the task tree. A test builds groups and tasks first, then
 * starts a Programa inside a using block for the program's lifetime. Controls are reached by their
 * field names and handlers are called by their method names. Dialog answers go into p.Respostas
 * ahead of the action that opens them, in the order the dialogs are expected. In the tree, a
 * node's Name holds a code, and the tag "1" marks a group where "2" marks a task.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using Xunit;
using static EasyTaskControl.Tests.UI.Programa;

namespace EasyTaskControl.Tests.UI
{
    /// <summary>The jobs of the main window and its task window, done as a user does them.</summary>
    public class TarefasTests : TelaTestes
    {
        [Fact]
        public void A_new_user_gets_the_main_window_with_its_menus_toolbar_and_task_tree()
        {
            // With the settings file gone the program has to create it again on start.
            File.Delete(Configuracoes);
            using (Programa p = new Programa())
            {
                Assert.True(File.Exists(Configuracoes));
                p.Na(() =>
                {
                    Assert.Equal(new[] { "&Tasks", "&Grupos", "&Gerencial", "&Editar", "&View", "&Windows", "&Ajuda" }, p.Main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                    // The tooltip joins the shortcut's description and the shortcut itself with
                    // two spaces, a dash and two spaces.
                    Assert.Equal(ShortCuts.NewTask.ShortCutDescription + "  -  " + ShortCuts.NewTask, Campo<ToolStripItem>(p.Main, "toolNewItem").ToolTipText);
                    Assert.True(Campo<ToolStrip>(p.Main, "toolStrip1").Visible);
                    Assert.True(p.Tasks.Visible && p.Tasks.MdiParent == p.Main);
                    Assert.StartsWith("Tasks", p.Tasks.tvTasks.Nodes[0].Text);
                    Assert.False(Campo<ToolStripItem>(p.Main, "toolStripMenuItem10").Enabled); // Delete Task, with the root selected
                });
            }
        }

        [Fact]
        public void A_group_and_a_task_in_it_are_created_from_the_menus_and_saved()
        {
            using (Programa p = new Programa())
            {
                // The first dialog takes the new group's name and is confirmed with OK; the second
                // answer belongs to the question that follows.
                p.Respostas.Enqueue(f => { Controles(f).OfType<TextBox>().First().Text = "Obra"; f.DialogResult = DialogResult.OK; });
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes); // show empty groups
                p.Clica(p.Main, "toolStripMenuItem5");
                p.Clica(p.Main, "novaTaskToolStripMenuItem");
                p.Na(() => Campo<TextBox>(p.Tasks, "txtNome").Text = "Comprar tijolos");
                p.Clica(p.Tasks, "cmdSalvar");

                TreeNode no = p.Na(() => p.Tasks.tvTasks.SelectedNode);
                // The node selected after saving is the new task, and its Name is the task code.
                Entidade.Task task = processo.ObtemTask(Convert.ToInt32(no.Name));
                Assert.Equal(("Comprar tijolos", "Obra"), (task.Nome, processo.ObtemGrupo(task.CodigoGrupo).Descricao));
                // The parent node's Name is the group code, so the tree puts the task under the
                // group it was saved in.
                Assert.Equal(("Comprar tijolos", task.CodigoGrupo.ToString()), p.Na(() => (no.Text, no.Parent.Name)));
            }
        }

        [Fact]
        public void The_fields_of_a_task_are_edited_formatted_searched_and_saved()
        {
            Grupo grupo = NovoGrupo("Escritório");
            Entidade.Task task = NovaTask("Relatório");
            using (Programa p = new Programa())
            {
                p.Seleciona(task.Codigo);
                p.Na(() =>
                {
                    Campo<TextBox>(p.Tasks, "txtNome").Text = "Relatório mensal";
                    // Index 2 maps to EnumPrioridade.P02, as the assertion below checks.
                    Campo<ComboBox>(p.Tasks, "cmbPrioridade").SelectedIndex = 2;
                    Campo<DateTimePicker>(p.Tasks, "txtDataInicio").Value = new DateTime(2024, 3, 4, 9, 0, 0);
                    Campo<DateTimePicker>(p.Tasks, "txtDataFim").Value = new DateTime(2024, 3, 8, 18, 0, 0);
                    // The combo index is the enum value, so the cast picks the matching entry.
                    Campo<ComboBox>(p.Tasks, "cmbDependeAlguem").SelectedIndex = (int)Dependencia.Sim;
                    Campo<ComboBox>(p.Tasks, "cmbAlguemDepende").SelectedIndex = (int)Dependencia.Nao;
                    Campo<UcTextControlNumber>(p.Tasks, "txtPrevisaoHoras").Text = "8";
                    Campo<UcTextControlNumber>(p.Tasks, "txtHorasRealizadas").Text = "2";
                    // The tag "1" selects the group node rather than a task node with the same
                    // code.
                    Campo<TreeView>(p.Tasks, "tvListaGrupos").SelectedNode = No(Campo<TreeView>(p.Tasks, "tvListaGrupos"), grupo.Codigo, "1");
                    p.Tasks.ucEditorTexto1.txtDescricao.Text = "Fechar o mês";
                    // Selecting the whole description makes the bold button below apply to all of
                    // it, which shows up as the \b control word in the stored RTF.
                    p.Tasks.ucEditorTexto1.txtDescricao.SelectAll();
                    p.Tasks.ucEditorTexto2.txtDescricao.Text = "Pedir as notas";
                });
                p.Clica(p.Tasks.ucEditorTexto1, "toolBold");
                p.Na(() => p.Tasks.ucEditorTexto1.PesquisaTexto("mês"));
                // In "Fechar o mês" the word "mês" begins at index 9, so the search leaves the
                // selection there.
                Assert.Equal(9, p.Na(() => p.Tasks.ucEditorTexto1.txtDescricao.SelectionStart));
                p.Clica(p.Tasks, "cmdSalvar");

                Entidade.Task lida = processo.ObtemTask(task.Codigo);
                // Only the date parts are compared, so the times set above do not affect the
                // check.
                Assert.Equal(("Relatório mensal", EnumPrioridade.P02, new DateTime(2024, 3, 4), new DateTime(2024, 3, 8), Dependencia.Sim, Dependencia.Nao, grupo.Codigo),
                    (lida.Nome, lida.Prioridade, lida.DataInicio.Date, lida.DataFim.Date, lida.DependeAlguem, lida.AlguemDepende, lida.CodigoGrupo));
                // Two hours done out of eight planned gives 2 / 8 = 25 percent.
                Assert.Equal((8, 2.0, 25), (lida.PrevisaoHoras, lida.HorasRealizadas, lida.PercentualRealizado));
                Assert.Equal(("Fechar o mês", "Pedir as notas"), (new RichTextBox { Rtf = lida.Descricao }.Text.Trim(), new RichTextBox { Rtf = lida.Observacoes }.Text.Trim()));
                Assert.Contains(@"\b", lida.Descricao);
                Assert.Equal(grupo.Codigo.ToString(), p.Na(() => No(p.Tasks.tvTasks, task.Codigo).Parent.Name));
            }
        }

        [Fact]
        public void A_task_and_a_group_are_renamed_in_the_tree()
        {
            Grupo grupo = NovoGrupo("Compras");
            Entidade.Task task = NovaTask("Pão", grupo.Codigo);
            using (Programa p = new Programa())
            {
                // The task is renamed first and then its group, each found by its code and tag.
                foreach ((int codigo, string tag, string nome) in new[] { (task.Codigo, "2", "Pão integral"), (grupo.Codigo, "1", "Mercado") })
                {
                    p.Seleciona(codigo, tag);
                    // F2 starts the label edit, and the AfterLabelEdit call then supplies the new
                    // text as if the user had typed it.
                    p.Chama(p.Tasks, "tvTasks_KeyDown", p.Tasks.tvTasks, new KeyEventArgs(Keys.F2));
                    p.Chama(p.Tasks, "tvTasks_AfterLabelEdit", p.Tasks.tvTasks, p.Na(() => new NodeLabelEditEventArgs(No(p.Tasks.tvTasks, codigo, tag), nome)));
                }
                Assert.Equal(("Pão integral", "Mercado"), (processo.ObtemTask(task.Codigo).Nome, processo.ObtemGrupo(grupo.Codigo).Descricao));
                // Renaming the group changes its description in place, so exactly one group
                // carries either the old name or the new one.
                Assert.Single(processo.ListaTodosGrupos(), g => g.Descricao == "Mercado" || g.Descricao == "Compras");
            }
        }

        [Fact]
        public void The_Delete_key_deletes_a_task_and_then_its_group_after_asking()
        {
            Grupo grupo = NovoGrupo("Viagem");
            Entidade.Task task = NovaTask("Passagem", grupo.Codigo), outra = NovaTask("Hotel", grupo.Codigo);
            using (Programa p = new Programa())
            {
                // One Yes confirms deleting the task and the other confirms deleting the group.
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes);
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes);
                p.Seleciona(task.Codigo);
                p.Chama(p.Tasks, "tvTasks_KeyDown", p.Tasks.tvTasks, new KeyEventArgs(Keys.Delete));
                Assert.Null(processo.ObtemTask(task.Codigo));
                Assert.Null(p.Na(() => No(p.Tasks.tvTasks, task.Codigo)));

                p.Seleciona(grupo.Codigo, "1");
                p.Chama(p.Tasks, "tvTasks_KeyDown", p.Tasks.tvTasks, new KeyEventArgs(Keys.Delete));
                // Deleting the group also removes the task still in it.
                Assert.Equal(new object[] { null, null }, new object[] { processo.ObtemGrupo(grupo.Codigo), processo.ObtemTask(outra.Codigo) });
                Assert.Null(p.Na(() => No(p.Tasks.tvTasks, grupo.Codigo, "1")));
            }
        }

        [Fact]
        public void A_file_is_attached_to_a_task_and_removed()
        {
            Entidade.Task task = NovaTask("Contrato");
            string arquivo = Path.Combine(Path.GetTempPath(), "contrato.txt");
            // The accented content lets the byte comparison below show the file was stored
            // unchanged.
            File.WriteAllText(arquivo, "cláusulas");
            using (Programa p = new Programa())
            {
                p.Seleciona(task.Codigo);
                UcArquivosAnexos anexos = Campo<UcArquivosAnexos>(p.Tasks, "ucArquivosAnexos1");
                ListView lista = Campo<ListView>(anexos, "lstArquivos");
                p.Na(() => Campo<TextBox>(anexos, "txtPathArquivo").Text = arquivo);
                p.Clica(anexos, "cmdAdicionarArquivo");
                AnexoTask anexo = processo.ListaAnexosTasks(task).Single();
                Assert.Equal("contrato.txt", anexo.NomeArquivo);
                // The stored buffer must equal the file's bytes.
                Assert.Equal(File.ReadAllBytes(arquivo), processo.ObtemBufferAnexo(anexo.Codigo));
                Assert.Equal("contrato.txt", p.Na(() => lista.Items.Cast<ListViewItem>().Single().SubItems[1].Text));

                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes);
                // The attachments control sits on a tab page, so that tab is brought forward and
                // the single item selected before Remove is clicked.
                p.Na(() => { Campo<TabControl>(p.Tasks, "tabControl1").SelectedTab = (TabPage)anexos.Parent; lista.Items[0].Selected = true; });
                p.Clica(anexos, "cmdRemoverArquivo");
                // With no attachments left the list call returns null rather than an empty list.
                Assert.Null(processo.ListaAnexosTasks(task));
                Assert.Equal(0, p.Na(() => lista.Items.Count));
            }
        }

        [Fact]
        public void A_related_task_is_chosen_in_its_dialog_and_removed()
        {
            // The related task sits in a group whose code is the task's own.
            Entidade.Task a = NovaTask("Fundação");
            // Creates groups or tasks, whichever has the lower code, until the newest group code
            // equals task a's code; for example group 3 and task 5 add groups 4 and 5, then the
            // loop stops.
            for (int grupos = NovoGrupo("Andaime").Codigo, tasks = a.Codigo; grupos != tasks; )
                if (grupos < tasks) grupos = NovoGrupo("Andaime").Codigo; else tasks = NovaTask("Andaime").Codigo;
            Grupo grupo = NovoGrupo("Obra");
            Entidade.Task b = NovaTask("Paredes", grupo.Codigo);
            using (Programa p = new Programa())
            {
                p.Seleciona(a.Codigo);
                UcTasksRelacionadas relacionadas = Campo<UcTasksRelacionadas>(p.Tasks, "ucTasksRelacionadas1");
                // The answer runs inside the relation dialog: it ticks task b, adds the relation
                // there and closes the dialog.
                p.Respostas.Enqueue(f => { No(Campo<TreeView>(f, "tvTasks"), b.Codigo).Checked = true; p.Clica(f, "cmdAdicionaRelacionamento"); f.Close(); });
                p.Clica(relacionadas, "cmdAdicionaRelacionamento");
                Assert.Equal(b.Codigo, processo.ListaTasksRelacionadas(a.Codigo).Single().TaskRelacionada.Codigo);
                TreeView arvore = Campo<TreeView>(relacionadas, "ucTaskRelacionadas_tvTasks");
                // The related task shows with its "not required" label under a node for its group.
                Assert.Equal(("Paredes  -  Task Não Obrigatória", "Obra"), p.Na(() => (No(arvore, b.Codigo).Text, No(arvore, grupo.Codigo, "1").Text)));

                // Confirms the removal question asked by the Remove button.
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes);
                p.Na(() => arvore.SelectedNode = No(arvore, b.Codigo));
                p.Clica(relacionadas, "cmdRemoveRelacionamento");
                Assert.Null(processo.ListaTasksRelacionadas(a.Codigo));
                Assert.Null(p.Na(() => No(arvore, b.Codigo)));
            }
        }

        [Fact]
        public void Effort_recorded_on_the_percent_adds_to_the_hours_done()
        {
            Entidade.Task task = NovaTask("Pintura");
            using (Programa p = new Programa())
            {
                p.Seleciona(task.Codigo);
                UcEffort esforco = Campo<UcEffort>(p.Tasks, "ucEffort1");
                p.Na(() =>
                {
                    Campo<TextBox>(esforco, "ucEffort_txtDescricao").Text = "Primeira demão";
                    // Two and a half hours entered as a time are stored as 2.5 hours done.
                    Campo<MaskedTextBox>(esforco, "ucEffort_txtTempoRealizado").Text = "02:30:00";
                    // Ticking this box makes the effort count toward the task's hours and percent.
                    Campo<CheckBox>(esforco, "ucEffort_ckIncidePercentTask").Checked = true;
                });
                p.Clica(esforco, "ucEffort_cmdConcluir");

                Entidade.Task lida = processo.ObtemTask(task.Codigo);
                Assert.Equal((2.5, 25, "Primeira demão"), (lida.HorasRealizadas, lida.PercentualRealizado, processo.ListaTaskEffort(task.Codigo).Single().Description));
                // The percent track bar and the effort grid follow the saved values.
                Assert.Equal((25, 1), p.Na(() => (Campo<TrackBar>(p.Tasks, "trackBarPercentConclusion").Value, Campo<ListView>(esforco, "ucEffort_grdEffort").Items.Count)));

                // Minutes past 59 carry whole hours and keep the rest; a full day goes to Dias.
                Assert.Equal(("1", "00:15:00"), p.Na(() =>
                {
                    // 23:75 is 23 hours plus 1 hour 15 minutes, which makes 24 hours and 15
                    // minutes; the 24 hours become one day in Dias and 00:15:00 remains.
                    Campo<MaskedTextBox>(esforco, "ucEffort_txtTempoRealizado").Text = "23:75:00";
                    return (Campo<UcTextControlNumber>(esforco, "ucEffort_txtDias").Text, Campo<MaskedTextBox>(esforco, "ucEffort_txtTempoRealizado").Text);
                }));
            }
        }

        [Fact]
        public void The_search_window_finds_a_task_by_name_and_selects_it()
        {
            Entidade.Task task = NovaTask("Pintar o portão");
            NovaTask("Lavar o carro");
            using (Programa p = new Programa())
            {
                p.Clica(p.Main, "pesquisarTasksToolStripMenuItem");
                frmPesquisa pesquisa = p.Janela<frmPesquisa>();
                // Searches by part of the name, so only one of the two tasks matches.
                p.Na(() => Campo<TextBox>(pesquisa, "txtContainsNome").Text = "portão");
                p.Clica(pesquisa, "cmdPopUpPesquisaTasks");
                // Besides the count, the found task is selected in the tree and loaded into the
                // task window.
                Assert.Equal(("1", task.Codigo.ToString(), "Pintar o portão"),
                    p.Na(() => (Campo<Label>(pesquisa, "lblQtdTasksFound").Text, p.Tasks.tvTasks.SelectedNode.Name, Campo<TextBox>(p.Tasks, "txtNome").Text)));
            }
        }

        [Fact]
        public void The_tree_is_sorted_shows_solved_tasks_or_empty_groups_and_keeps_a_group_collapsed()
        {
            Grupo grupo = NovoGrupo("Jardim"), vazio = NovoGrupo("Garagem");
            NovaTask("Podar", grupo.Codigo, prioridade: EnumPrioridade.P03);
            NovaTask("Regar", grupo.Codigo, prioridade: EnumPrioridade.P01);
            NovaTask("Adubar", grupo.Codigo, EnumStatus.Resolvida);
            using (Programa p = new Programa())
            {
                // Reads the texts of the group's child nodes each time it is called, so it
                // reflects the tree after every change.
                Func<string[]> nomes = () => p.Na(() => No(p.Tasks.tvTasks, grupo.Codigo, "1").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // Ascending order puts Regar (P01) before Podar (P03), and the solved Adubar is
                // not listed.
                Assert.Equal(new[] { "Regar", "Podar" }, nomes());
                // A group with no tasks is left out of the tree at first.
                Assert.Null(p.Na(() => No(p.Tasks.tvTasks, vazio.Codigo, "1")));
                p.Na(() => p.Tasks.cmbSentidoOrdenacao.SelectedIndex = (int)SentidoOrdenacao.Decrescente);
                Assert.Equal(new[] { "Podar", "Regar" }, nomes());
                p.Na(() => p.Tasks.ckShowSolvedTasks.Checked = true);
                // With the box ticked the group lists the solved task instead of the open ones.
                Assert.Equal(new[] { "Adubar" }, nomes());
                p.Na(() => Campo<CheckBox>(p.Tasks, "ckBlankGroups").Checked = true);
                Assert.NotNull(p.Na(() => No(p.Tasks.tvTasks, vazio.Codigo, "1")));

                p.Seleciona(grupo.Codigo, "1");
                // Collapses the group, and its collapsed state is written to ToogleTreeView.xml
                // under the group's code.
                p.Clica(p.Tasks, "toolStripMenuItemRecoolherTodos");
                Assert.False(p.Na(() => No(p.Tasks.tvTasks, grupo.Codigo, "1").IsExpanded));
                Assert.Contains("id=\"" + grupo.Codigo + "\" Toogle=\"False\"", File.ReadAllText(Path.Combine(Application.StartupPath, "ToogleTreeView.xml")));
            }
        }

        [Fact]
        public void A_task_is_copied_and_cut_then_pasted_into_another_group()
        {
            Grupo origem = NovoGrupo("Origem"), destino = NovoGrupo("Destino");
            Entidade.Task task = NovaTask("Orçamento", origem.Codigo);
            NovaTask("Âncora", destino.Codigo);
            using (Programa p = new Programa())
            {
                p.Seleciona(task.Codigo);
                p.Clica(p.Main, "itemMenuCopiar");
                p.Seleciona(destino.Codigo, "1");
                p.Clica(p.Main, "itemMenuColar");
                // After pasting, the selected node is the copy, which has a new code.
                int copia = Convert.ToInt32(p.Na(() => p.Tasks.tvTasks.SelectedNode.Name));
                Assert.NotEqual(task.Codigo, copia);
                // The copy is placed in the destination group while the original stays in its own.
                Assert.Equal(("Orçamento", destino.Codigo, origem.Codigo), (processo.ObtemTask(copia).Nome, processo.ObtemTaskGrupo(copia), processo.ObtemTaskGrupo(task.Codigo)));

                p.Seleciona(task.Codigo);
                p.Clica(p.Main, "itemMenuRecortar");
                // A cut task is drawn in gray until it is pasted.
                Assert.Equal(Color.Gray, p.Na(() => No(p.Tasks.tvTasks, task.Codigo).ForeColor));
                p.Seleciona(destino.Codigo, "1");
                p.Clica(p.Main, "itemMenuColar");
                // Pasting after a cut moves the original task instead of making a copy.
                Assert.Equal(destino.Codigo, processo.ObtemTaskGrupo(task.Codigo));
            }
        }

        /// <summary>Drops a tree node on a group node (or a task node), as a drag and drop over the task tree ends.</summary>
        static void Solta(Programa p, int codigo, string tag, int alvo, string tagAlvo = "1") => p.Chama(p.Tasks, "tvTasks_DragDrop", p.Tasks.tvTasks, p.Na(() =>
        {
            No(p.Tasks.tvTasks, alvo, tagAlvo).EnsureVisible();
            Rectangle area = No(p.Tasks.tvTasks, alvo, tagAlvo).Bounds;
            Point ponto = p.Tasks.tvTasks.PointToScreen(new Point(area.X + 2, area.Y + 2));
            return new DragEventArgs(new DataObject(No(p.Tasks.tvTasks, codigo, tag)), 0, ponto.X, ponto.Y, DragDropEffects.Move, DragDropEffects.Move);
        }));

        [Fact]
        public void Dropping_moves_a_task_and_a_group_but_not_a_group_into_its_own_subgroup()
        {
            Grupo sala = NovoGrupo("Sala"), quarto = NovoGrupo("Quarto");
            Entidade.Task task = NovaTask("Pintar teto", sala.Codigo);
            NovaTask("Rodapé", sala.Codigo);
            Entidade.Task cortina = NovaTask("Cortina", quarto.Codigo);
            using (Programa p = new Programa())
            {
                // Dropping the task on the other group moves it there in the database and in the
                // tree.
                Solta(p, task.Codigo, "2", quarto.Codigo);
                Assert.Equal(quarto.Codigo, processo.ObtemTaskGrupo(task.Codigo));
                Assert.Equal(quarto.Codigo.ToString(), p.Na(() => No(p.Tasks.tvTasks, task.Codigo).Parent.Name));

                // Dropping one group on another makes the target its parent.
                Solta(p, quarto.Codigo, "1", sala.Codigo);
                Assert.Equal(sala.Codigo, processo.ObtemGrupo(quarto.Codigo).CodigoPai);
                // Dropping the parent onto its own child is refused with a message, and the parent
                // keeps int.MinValue as its parent code.
                Solta(p, sala.Codigo, "1", quarto.Codigo);
                Assert.True(p.Viu("não pode ser colocado em um subgrupo"));
                Assert.Equal(int.MinValue, processo.ObtemGrupo(sala.Codigo).CodigoPai);
                // A task in the subgroup stands for its group as the target.
                p.Dialogos.Clear();
                Solta(p, sala.Codigo, "1", cortina.Codigo, "2");
                Assert.True(p.Viu("não pode ser colocado em um subgrupo"));
                Assert.Equal(int.MinValue, processo.ObtemGrupo(sala.Codigo).CodigoPai);
            }
        }

        [Fact]
        public void Dropping_a_group_while_a_task_is_open_does_not_ask_to_save_the_unchanged_task()
        {
            Grupo andar = NovoGrupo("Andar"), terreo = NovoGrupo("Térreo");
            Entidade.Task task = NovaTask("Escada", andar.Codigo);
            NovaTask("Porta", terreo.Codigo);
            using (Programa p = new Programa())
            {
                p.Seleciona(task.Codigo);
                Solta(p, terreo.Codigo, "1", andar.Codigo);
                Assert.Equal(andar.Codigo, processo.ObtemGrupo(terreo.Codigo).CodigoPai);
                // On failure the recorded dialogs are shown to explain what was asked.
                Assert.False(p.Viu("não foram salvos"), string.Join("\n", p.Dialogos));
            }
        }

        [Fact]
        public void A_task_saved_as_XML_is_opened_back()
        {
            Entidade.Task task = NovaTask("Escritura");
            string arquivo = Path.Combine(Path.GetTempPath(), "escritura.xml");
            using (Programa p = new Programa())
            {
                p.Seleciona(task.Codigo);
                // Saves the task being edited to a file, then deletes it from the database so that
                // only the file can bring it back.
                p.Chama(p.Tasks, "SalvarTaskComoXML", arquivo, Campo<Entidade.Task>(p.Tasks, "taskEdicao"));
                processo.ExcluiTask(task);
                p.Chama(p.Tasks, "ReceiveOpenTask", arquivo, null, true);
                Entidade.Task aberta = processo.ObtemTask(Convert.ToInt32(p.Na(() => p.Tasks.tvTasks.SelectedNode.Name)));
                // The reopened task keeps the end date exactly, not only its day.
                Assert.Equal(("Escritura", task.DataFim), (aberta.Nome, aberta.DataFim));
            }
        }

        [Fact]
        public void All_tasks_of_a_group_are_saved_to_a_chosen_folder_in_a_chosen_format()
        {
            Grupo grupo = NovoGrupo("Mudança");
            Entidade.Task a = NovaTask("Caixas", grupo.Codigo), b = NovaTask("Frete", grupo.Codigo);
            string pasta = Path.Combine(Path.GetTempPath(), "etc-grupo");
            // A fresh folder means the listing below holds only the files this action writes.
            if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
            Directory.CreateDirectory(pasta);
            using (Programa p = new Programa())
            {
                p.Seleciona(grupo.Codigo, "1");
                p.Na(() => Campo<FolderBrowserDialog>(p.Tasks, "folderBrowserDialog1").SelectedPath = pasta);
                // The first answer confirms the folder browser; the second picks the Txt format in
                // the format dialog and confirms it.
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.OK);
                p.Respostas.Enqueue(f => { Campo<ComboBox>(f, "cmbFileType").SelectedItem = "Txt"; p.Clica(f, "cmdOK"); });
                p.Clica(p.Main, "toolStripMenuItem11");
                // Each file is named from the task's code and name with the chosen format as its
                // extension.
                Assert.Equal(new[] { a.Codigo + "_Caixas.Txt", b.Codigo + "_Frete.Txt" }.OrderBy(n => n), Directory.GetFiles(pasta).Select(Path.GetFileName).OrderBy(n => n));
                // The task's RTF and the text file keep accented letters.
                string texto = File.ReadAllText(Path.Combine(pasta, b.Codigo + "_Frete.Txt"));
                // Lines are separated by a bare newline, and the group name keeps its accented
                // letter.
                Assert.Contains("Nome: Frete\nGrupo: Mudança\n", texto);
                Assert.Contains("Descrição da Task\n", texto);
            }
        }

        [Fact]
        public void A_quick_schedule_comes_due_in_the_reminder_window_and_is_snoozed()
        {
            Entidade.Task task = NovaTask("Ligar para o banco");
            using (Programa p = new Programa())
            {
                p.Seleciona(task.Codigo);
                p.Respostas.Enqueue(f =>
                {
                    // Date and time are both set to one minute ago, so the schedule is due at
                    // once.
                    Campo<DateTimePicker>(f, "txtData").Value = Campo<DateTimePicker>(f, "txtHora").Value = DateTime.Now.AddMinutes(-1);
                    p.Clica(f, "frmAgend_cmdSalvar");
                });
                p.Clica(p.Main, "toolStripMenuItem13");
                // The next execution is the time just set, which falls within the last two
                // minutes.
                Assert.InRange(processo.GetTaskScheduled(task.Codigo).ProximaExecucao, DateTime.Now.AddMinutes(-2), DateTime.Now);

                // One timer tick is enough for the due task to show in the reminder window.
                p.Chama(p.Main, "tmSchedule_Tick", null, EventArgs.Empty);
                frmTaskSchedule lembrete = p.Janela<frmTaskSchedule>();
                ListViewItem item = p.Na(() => Campo<ListView>(lembrete, "lstTasks").Items.Cast<ListViewItem>().Single(i => i.Text == task.Nome));
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes);
                p.Na(() => item.Selected = true);
                // Snoozing from the menu moves the next execution about five minutes ahead,
                // checked as four to six minutes.
                p.Clica(lembrete, "minutosToolStripMenuItem");
                Assert.InRange(processo.GetTaskScheduled(task.Codigo).ProximaExecucao, DateTime.Now.AddMinutes(4), DateTime.Now.AddMinutes(6));
            }
        }

        [Fact]
        public void The_language_chosen_in_the_settings_is_applied_and_kept_after_a_restart()
        {
            // The settings panels and the task window's tabs are translated by control name, also as a window opens.
            Func<Programa, frmConfiguracoes, string> sentido = (p, janela) =>
                p.Na(() => Campo<Control>(Campo<Configurations.UcConfigSorting>(janela, "ucConfigSorting1"), "UcConfigSorting_lblSentido").Text);
            // Reads the effort control's start button in the task window.
            Func<Programa, string> iniciar = p => p.Na(() => Campo<Control>(Campo<UcEffort>(p.Tasks, "ucEffort1"), "ucEffort_cmdIniciar").Text);
            Action<Programa, frmConfiguracoes, Entidade.Comum.Translating.Languages> salva = (p, janela, idioma) =>
            {
                // The language list's index is the enum value.
                p.Na(() => Campo<Configurations.UcConfigTranslations>(janela, "ucConfigTranslations1").cmbLinguagens.SelectedIndex = (int)idioma);
                p.Clica(janela, "frmConfig_cmdSalvar");
            };
            using (Programa p = new Programa())
            {
                Assert.Equal("EasyTaskControl - Tela Principal", p.Na(() => p.Main.Text));
                p.Clica(p.Main, "configuraçõesToolStripMenuItem");
                frmConfiguracoes configuracoes = p.Janela<frmConfiguracoes>();
                salva(p, configuracoes, Entidade.Comum.Translating.Languages.English);
                // The window titles change as soon as the settings are saved.
                Assert.Equal(("EasyTaskControl - Main Window", "EasyTaskControl"), p.Na(() => (p.Main.Text, p.Tasks.Text)));
                Assert.Equal(("Direction", "Start"), (sentido(p, configuracoes), iniciar(p)));
            }
            // A second program start shows that the chosen language was saved and is read back.
            using (Programa p = new Programa())
            {
                Assert.Equal(("EasyTaskControl - Main Window", "EasyTaskControl"), p.Na(() => (p.Main.Text, p.Tasks.Text)));
                p.Clica(p.Main, "configuraçõesToolStripMenuItem");
                frmConfiguracoes configuracoes = p.Janela<frmConfiguracoes>();
                Assert.Equal(("Direction", "Start"), (sentido(p, configuracoes), iniciar(p)));
                salva(p, configuracoes, Entidade.Comum.Translating.Languages.Portuguese);
                // Switching back to Portuguese retranslates the open settings window.
                Assert.Equal("Sentido", sentido(p, configuracoes));
            }
        }
    }

    /// <summary>The schedule window, on a database of its own, so that every task in it can be scheduled.</summary>
    public class AgendaTests : TelaTestes
    {
        [Fact]
        public void A_full_schedule_is_created_in_the_schedule_window()
        {
            Entidade.Task task = NovaTask("Backup semanal");
            using (Programa p = new Programa())
            {
                // Schedules the one task left in a schedule window opened anew, which then still lets the schedules be edited.
                Func<Entidade.Task, DateTime, frmAgendarTasks> agenda = (tarefa, data) =>
                {
                    p.Clica(p.Main, "agendarTaskScheduleToolStripMenuItem");
                    frmAgendarTasks janela = p.Janela<frmAgendarTasks>();
                    p.Na(() =>
                    {
                        TreeView tasks = Campo<TreeView>(janela, "tvTasks");
                        tasks.SelectedNode = No(tasks, tarefa.Codigo);
                        Campo<DateTimePicker>(janela, "txtData").Value = Campo<DateTimePicker>(janela, "txtHora").Value = data;
                        Campo<CheckBox>(janela, "frmAgend_ckRepetir").Checked = true;
                        Campo<RadioButton>(janela, "frmAgend_opDiaSemana").Checked = true;
                    });
                    p.Clica(janela, "frmAgend_cmdSalvar");
                    // After saving, the schedule panel must still be enabled for further edits.
                    Assert.True(p.Na(() => Campo<GroupBox>(janela, "frmAgend_grpProgramar").Enabled));
                    return janela;
                };
                agenda(task, new DateTime(2030, 1, 7, 8, 0, 0));
                Entidade.TaskSchedule agendado = processo.GetTaskScheduled(task.Codigo);
                Assert.Equal((new DateTime(2030, 1, 7, 8, 0, 0), Entidade.TaskSchedule.RepeticaoSchedule.DiaDaSemana), (agendado.ProximaExecucao, agendado.Repeticao));
                Entidade.Task limpeza = NovaTask("Limpeza");
                // Scheduling a second task in a new window; its date, 8 December 2029, is earlier
                // than the first one.
                frmAgendarTasks segunda = agenda(limpeza, new DateTime(2029, 12, 8, 8, 0, 0));
                ListView lista = p.Na(() => Campo<ListView>(segunda, "frmAgend_lstSchedules"));
                Assert.Contains(task.Codigo + " - Backup semanal", p.Na(() => lista.Items.Cast<ListViewItem>().Select(i => i.Text).ToList()));

                // The next execution sorts as a date and the status as text.
                p.Chama(segunda, "lstSchedules_ColumnClick", lista, new ColumnClickEventArgs(4));
                Assert.Equal(limpeza.Codigo + " - Limpeza", p.Na(() => lista.Items[0].Text));
                // Column 3 is the status, which is sorted as text.
                p.Chama(segunda, "lstSchedules_ColumnClick", lista, new ColumnClickEventArgs(3));

                p.Clica(p.Main, "agendarTaskScheduleToolStripMenuItem");
                // A window opened once more still lets the schedules be edited.
                Assert.True(p.Na(() => Campo<GroupBox>(p.Janela<frmAgendarTasks>(), "frmAgend_grpProgramar").Enabled));
            }
        }
    }
}
