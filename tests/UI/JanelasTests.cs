/*
 * UI tests that start the real program through Programa, drive its windows by clicking menu items
 * and buttons named by their private fields, and then check the windows left open, the dialog
 * texts recorded, the files written and the database. Data is seeded through the TelaTestes
 * helpers before Programa is built, so the program finds it when it starts. Modal dialogs are
 * answered by queued actions in Respostas, taken one per newly seen dialog in order, so each
 * answer is queued before the click that opens its dialog. Control access goes through Na because
 * the controls belong to the program's UI thread.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Configurations;
using EasyTaskControl.Entidade;
using Xunit;
using static EasyTaskControl.Tests.UI.Programa;
using Configs = EasyTaskControl.Entidade.Configuracoes.System;

namespace EasyTaskControl.Tests.UI
{
    /// <summary>The forms that the task window and the settings open, each from its menu or button.</summary>
    public class JanelasTests : TelaTestes
    {
        /// <summary>
        /// Matches any subitem, the item's own text included, by exact text; First throws if
        /// nothing matches, so a missing row fails the test at once. Callers run it inside Na.
        /// </summary>
        static ListViewItem Item(ListView lista, string texto) => lista.Items.Cast<ListViewItem>().First(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == texto));

        /// <summary>Tasks > Reports > Pending, with one group checked: the text of the report shown.</summary>
        static string RelatorioPendentes(Programa p, Grupo grupo)
        {
            // The filter window is still open after the click, so it is found with Janela and
            // filled in before the report is generated.
            p.Clica(p.Main, "tasksPendentesToolStripMenuItem");
            frmReportFilter filtro = p.Janela<frmReportFilter>();
            // The group is found by its code as node key and by Tag "1", which tells it apart from
            // task nodes; No searches every level of the tree.
            p.Na(() => No(Campo<TreeView>(filtro, "tvGrupos"), grupo.Codigo, "1").Checked = true);
            p.Clica(filtro, "cmdGerar");
            // Text gives the report as plain text, without RTF markup, so the asserts can match
            // plain substrings.
            return p.Na(() => Campo<RichTextBox>(p.Janela<frmReportTasksRTF>(), "rtbReport").Text);
        }

        [Fact]
        public void The_pending_report_of_a_checked_group_shows_its_pending_tasks()
        {
            // One pending task in the group, one resolved task in the group and one pending task
            // with no group; only the first may be reported.
            Grupo grupo = NovoGrupo("Contas");
            NovaTask("Pagar luz", grupo.Codigo);
            NovaTask("Fechado", grupo.Codigo, EnumStatus.Resolvida);
            NovaTask("Fora do grupo");
            using (Programa p = new Programa())
            {
                string relatorio = RelatorioPendentes(p, grupo);
                // The leading newline ties the match to the start of a row; P05 is the priority
                // NovaTask gives by default.
                Assert.Contains("\nPagar luz | Contas | P05 | ", relatorio);
                Assert.DoesNotContain("Fechado", relatorio);
                Assert.DoesNotContain("Fora do grupo", relatorio);
            }
        }

        [Fact]
        public void A_report_shows_accented_text_as_written()
        {
            Grupo grupo = NovoGrupo("Balanço");
            NovaTask("Ação", grupo.Codigo);
            using (Programa p = new Programa())
            {
                string relatorio = RelatorioPendentes(p, grupo);
                // The report title carries accents too, so both the fixed text and the data are
                // checked.
                Assert.Contains("Relatório de Tasks Pendentes", relatorio);
                Assert.Contains("\nAção | Balanço | ", relatorio);
            }
        }

        [Fact]
        public void A_printed_task_is_shown_and_its_print_preview_draws_the_pages()
        {
            Entidade.Task task = NovaTask("Imprimir contrato");
            using (Programa p = new Programa())
            {
                // The task node is selected first because the print item works on the selected
                // task.
                p.Seleciona(task.Codigo);
                p.Clica(p.Main, "toolStripMenuItemPrintTask");
                frmReportTasksRTF impressao = p.Janela<frmReportTasksRTF>();
                Assert.Contains("Nome: Imprimir contrato", p.Na(() => Campo<RichTextBox>(impressao, "rtbReport").Text));

                int paginas = 0;
                // The counter is attached before the preview opens, since the preview renders
                // pages by raising PrintPage.
                p.Na(() => Campo<PrintDocument>(impressao, "printDocument1").PrintPage += (s, e) => paginas++);
                // When the preview appears as a modal dialog, Refresh makes its control render the
                // pages before the window is closed.
                p.Respostas.Enqueue(f => { Controles(f).OfType<PrintPreviewControl>().Single().Refresh(); f.Close(); });
                p.Clica(impressao, "cmdVisualizarImpressao");
                // At least one PrintPage event means the preview produced a page.
                Assert.True(paginas > 0);
            }
        }

        [Fact]
        public void Reporting_refuses_no_task_chosen_and_opens_the_email_with_the_chosen_one()
        {
            NovaTask("Reportar isto");
            using (Programa p = new Programa())
            {
                p.Clica(p.Main, "reportarTaskToolStripMenuItem1");
                frmReportarTask reportar = p.Janela<frmReportarTask>();
                // With nothing checked the send is refused with a message, which the timer closes
                // with OK and records for Viu.
                p.Clica(reportar, "cmdEnviar");
                Assert.True(p.Viu("Selecione ao menos uma Task"));
                Assert.Null(p.Janela<frmEmailTaks>());

                // Checking the row is the only change before the second send, so the email window
                // opening is due to that choice.
                p.Na(() => Item(Campo<ListView>(reportar, "lstTasks"), "Reportar isto").Checked = true);
                p.Clica(reportar, "cmdEnviar");
                Assert.NotNull(p.Janela<frmEmailTaks>());
            }
        }

        [Fact]
        public void About_shows_the_name_and_version()
        {
            using (Programa p = new Programa())
            {
                p.Clica(p.Main, "sobreToolStripMenuItem1");
                frmSobre sobre = p.Janela<frmSobre>();
                Assert.Equal("EasyTaskControl", p.Na(() => Campo<Label>(sobre, "lblNome").Text));
                // Only the end of the label is checked, so any prefix before the version number
                // passes.
                Assert.EndsWith(" 1.0.0.0", p.Na(() => Campo<Label>(sobre, "lblVersao").Text));
            }
        }

        [Fact]
        public void Export_asks_for_a_task_then_writes_the_open_task_as_text()
        {
            Entidade.Task task = NovaTask("Exportar planilha");
            string destino = Path.Combine(Path.GetTempPath(), "exportada.txt");
            // Any file from an earlier run is removed, so the later read can only see this export;
            // File.Delete does not throw when the file is absent.
            File.Delete(destino);
            using (Programa p = new Programa())
            {
                // With no node selected, export stops at a message instead of opening its window.
                p.Clica(p.Tasks, "toolStripMenuExportTask");
                Assert.True(p.Viu("Selecione uma Task para exportar"));

                p.Seleciona(task.Codigo);
                p.Clica(p.Tasks, "toolStripMenuExportTask");
                frmExportTask exportar = p.Janela<frmExportTask>();
                // The text format and the destination are set together on the UI thread before
                // export is pressed.
                p.Na(() => { Campo<RadioButton>(exportar, "opTexto").Checked = true; Campo<TextBox>(exportar, "txtDestino").Text = destino; });
                p.Clica(exportar, "cmdExportar");
                Assert.Contains("Nome: Exportar planilha", File.ReadAllText(destino));
                // The export window closes itself once the file is written.
                Assert.Null(p.Janela<frmExportTask>());
            }
        }

        [Fact]
        public void A_shortcut_changed_and_saved_shows_in_the_menus()
        {
            using (Programa p = new Programa())
            {
                p.Clica(p.Main, "toolStripMenuItem12");
                frmShortCuts atalhos = p.Janela<frmShortCuts>();
                TextBox tecla = Campo<TextBox>(atalhos, "txtAtalho");
                p.Na(() => Item(Campo<ListView>(atalhos, "lstShortCuts"), ShortCuts.SearchTasks.ShortCutDescription).Selected = true);
                // Calls the private KeyDown handler with Ctrl+Shift+J, as if the keys had been
                // pressed in the shortcut box.
                p.Chama(atalhos, "txtAtalho_KeyDown", tecla, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.J));
                p.Clica(atalhos, "cmdSalvar");

                // Program.ShortCutList holds the key data once it is saved, looked up by the
                // shortcut's id.
                Assert.Equal(Keys.Control | Keys.Shift | Keys.J, Program.ShortCutList.Single(s => s.Id == ShortCuts.SearchTasks.Id).KeyData);
                // Both the task window's menu and the main menu must show the new key text;
                // TelaTestes puts the shortcut file back after the test.
                Assert.Equal(("CTRL + SHIFT + J", "CTRL + SHIFT + J"), p.Na(() => (Campo<ToolStripMenuItem>(p.Tasks, "pesquisarToolStripMenuItem").ShortcutKeyDisplayString,
                    Campo<ToolStripMenuItem>(p.Main, "pesquisarTasksToolStripMenuItem").ShortcutKeyDisplayString)));
            }
        }

        [Fact]
        public void A_group_template_is_created_edited_and_deleted_but_not_saved_without_a_name()
        {
            // Reads templates from storage directly, independent of the window, to check what was
            // really saved.
            Processo.GrupoTemplate modelos = new Processo.GrupoTemplate();
            using (Programa p = new Programa())
            {
                p.Clica(p.Main, "templateDeGrupoToolStripMenuItem");
                frmGroupTemplate template = p.Janela<frmGroupTemplate>();
                // Saving with an empty name is refused with a message.
                p.Clica(template, "cmdSalvar");
                Assert.True(p.Viu("Informe o nome do template"));

                // The test expects priority index 2 to be saved as P02.
                p.Na(() => { Campo<TextBox>(template, "txtNome").Text = "Festa"; Campo<TextBox>(template, "txtTaskNome").Text = "Convites"; Campo<ComboBox>(template, "cmbPrioridade").SelectedIndex = 2; });
                p.Clica(template, "cmdAdicionarTask");
                p.Clica(template, "cmdSalvar");
                GrupoTemplate salvo = modelos.GetTemplates().Single(t => t.Nome == "Festa");
                Assert.Equal(("Convites", EnumPrioridade.P02), salvo.Tasks.Select(t => (t.Nome, t.Prioridade)).Single());

                // Selecting the saved template loads it for editing, so the rename below updates
                // the same code and keeps its task instead of adding a template.
                p.Na(() => Item(Campo<ListView>(template, "lstTemplates"), "Festa").Selected = true);
                p.Na(() => Campo<TextBox>(template, "txtNome").Text = "Festa junina");
                p.Clica(template, "cmdSalvar");
                Assert.Equal(("Festa junina", "Convites"), (modelos.GetTemplate(salvo.Codigo).Nome, modelos.GetTemplate(salvo.Codigo).Tasks.Single().Nome));

                // Yes is queued before the click so the delete confirmation accepts.
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes);
                p.Clica(template, "cmdExcluir");
                Assert.Null(modelos.GetTemplate(salvo.Codigo));
                Assert.Equal(0, p.Na(() => Campo<ListView>(template, "lstTemplates").Items.Count));
            }
        }

        [Fact]
        public void A_new_group_comes_from_the_template_chosen_and_none_when_cancelled()
        {
            // The template is stored before the program starts, so the choice dialog lists it.
            new Processo.GrupoTemplate().SaveTemplate(new GrupoTemplate { Nome = "Reforma", Tasks = new[] { new Entidade.Task { Nome = "Orçar", Prioridade = EnumPrioridade.P02 } }.ToList() });
            using (Programa p = new Programa())
            {
                // Runs inside the modal choice dialog opened by the next click: it selects the
                // template and presses OK there.
                p.Respostas.Enqueue(f => { Item(Campo<ListView>(f, "lstTemplates"), "Reforma").Selected = true; p.Clica(f, "cmdOk"); });
                p.Clica(p.Main, "toolStripMenuItem1");
                Grupo grupo = processo.ObtemUltimoGrupo();
                Assert.Equal("Reforma", grupo.Descricao);
                Assert.Equal("Orçar", processo.ListaTasks(new Entidade.Task { CodigoGrupo = grupo.Codigo }).Single().Nome);

                // Cancelling must not create a group, so the last group's code stays the same.
                p.Respostas.Enqueue(f => p.Clica(f, "cmdCancelar"));
                p.Clica(p.Main, "toolStripMenuItem1");
                Assert.Equal(grupo.Codigo, processo.ObtemUltimoGrupo().Codigo);
            }
        }

        [Fact]
        public void Compacting_the_database_runs_and_closes_by_itself()
        {
            Entidade.Task task = NovaTask("Guardada");
            using (Programa p = new Programa())
            {
                // Yes confirms the compacting; the second answer is a no-op so the compacting
                // window is not closed with the default OK.
                p.Respostas.Enqueue(f => f.DialogResult = DialogResult.Yes);
                p.Respostas.Enqueue(f => { }); // the compacting window, if seen before it closes
                p.Clica(p.Main, "compactarBancoDeDadosToolStripMenuItem");
                // Answers left unused are dropped, since the compacting window may close before
                // the timer sees it.
                while (p.Respostas.TryDequeue(out _)) { }
                Assert.True(p.Viu("compactação do banco de dados"));
                Assert.Null(p.Janela<frmCompactarBanco>());
                // The compacting flag is back to false once the work ends.
                Assert.False(TaskSchedule.compactDataBase);
                // The task saved before compacting is still readable afterwards.
                Assert.Equal("Guardada", processo.ObtemTask(task.Codigo).Nome);
            }
        }

        [Fact]
        public void The_general_settings_are_saved_and_read_back_and_the_alert_percent_takes_only_a_number()
        {
            using (Programa p = new Programa())
            {
                p.Clica(p.Main, "configuraçõesToolStripMenuItem");
                // The general settings are a user control held in a field of the settings window.
                UcConfigDefault geral = Campo<UcConfigDefault>(p.Janela<frmConfiguracoes>(), "ucConfigDefault1");
                p.Na(() =>
                {
                    geral.UcConfigDefault_ckGoSysTray.Checked = geral.UcConfigDefault_DefineTaskVisualAlert.Checked = geral.UcConfigDefault_ckCheckForUpdates.Checked = true;
                    geral.UcConfigDefault_sbCheckNewVersionDays.Value = 7;
                });
                KeyPressEventArgs letra = new KeyPressEventArgs('x'), digito = new KeyPressEventArgs('3');
                // Calls OnKeyPress directly; Handled set to true means the key was rejected, so
                // 'x' must be rejected and '3' accepted.
                p.Chama(geral.UcConfigDefault_txtPercentAlert, "OnKeyPress", letra);
                p.Chama(geral.UcConfigDefault_txtPercentAlert, "OnKeyPress", digito);
                Assert.Equal((true, false), (letra.Handled, digito.Handled));
                // Saving with an empty percent is refused; the Portuguese first-run settings
                // written by TelaTestes make the message text predictable.
                p.Clica(p.Janela<frmConfiguracoes>(), "frmConfig_cmdSalvar");
                Assert.True(p.Viu("Informe o percentual para o alerta"));

                p.Na(() => geral.UcConfigDefault_txtPercentAlert.Text = "30");
                p.Clica(p.Janela<frmConfiguracoes>(), "frmConfig_cmdSalvar");
                // The saved settings are read back from their file, not from the window.
                Configs salvas = (Configs)Util.DeSerializa(typeof(Configs));
                Assert.Equal((true, true, 30, true, 7), (salvas.MinimizeToTaskBar, salvas.AlertBeforeOverdue, salvas.PercentOverdueAlerta, salvas.CheckForUpdates, salvas.CheckUpdateDays));

                // Reopening the window must show the saved values, so the form loads them from the
                // settings.
                p.Clica(p.Main, "configuraçõesToolStripMenuItem");
                geral = Campo<UcConfigDefault>(p.Janela<frmConfiguracoes>(), "ucConfigDefault1");
                Assert.Equal((true, "30", 7), p.Na(() => (geral.UcConfigDefault_ckGoSysTray.Checked, geral.UcConfigDefault_txtPercentAlert.Text, geral.UcConfigDefault_sbCheckNewVersionDays.Value)));
            }
        }
    }
}
