/*
 * Runs the business layer, EasyTaskControl.Processo, on a fresh database from the BancoNovo
 * fixture, which this class's tests share. Each test begins by writing Configuracoes.xml with
 * Portuguese as the language, since reports and translated texts depend on it. Dispose then
 * restores the file as it was, or deletes it. Helpers save a group or a task through Processo and
 * hand it back with its code for later calls. The tests cover cascading deletes and copies,
 * realized hours, schedules, templates, the HTML and RTF reports, and the translated texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Tests.Persistencia;
using Xunit;
using Configs = EasyTaskControl.Entidade.Configuracoes.System;
using Pr = EasyTaskControl.Processo;

namespace EasyTaskControl.Tests.Processos
{
    /// <summary>The operations of EasyTaskControl.Processo against a fresh database (BancoNovo); the language comes from Configuracoes.xml, restored after each test.</summary>
    public class ProcessoTests : IClassFixture<BancoNovo>, IDisposable
    {
        static readonly string xml = Path.Combine(Application.StartupPath, "Configuracoes.xml");
        readonly string saved = File.Exists(xml) ? File.ReadAllText(xml) : null;
        /// <summary>
        /// A new Processo Task for each test, because xUnit builds the class again for each one.
        /// </summary>
        readonly Pr.Task processo = new Pr.Task();

        public ProcessoTests() { Idioma(Languages.Portuguese); }

        public void Dispose()
        {
            if (saved != null) File.WriteAllText(xml, saved); else File.Delete(xml);
        }

        /// <summary>
        /// Only the language is set; every other setting is written with the defaults of a new
        /// Configs.
        /// </summary>
        static void Idioma(Languages idioma) => Util.SerializaObjeto(typeof(Configs), new Configs { currentLanguage = idioma });

        /// <summary>
        /// The default parent, int.MinValue, saves the group with no parent.
        /// </summary>
        Grupo NovoGrupo(string nome, int pai = int.MinValue)
        {
            processo.SalvaNovoGrupo(new Grupo { Descricao = nome, CodigoPai = pai });
            return processo.ObtemUltimoGrupo();
        }

        /// <summary>
        /// The task starts five days ago and ends diasFim days from today, a negative value meaning
        /// the past. Ten forecast hours make percentages easy to check. The callers read
        /// task.Codigo after SalvaDadosTask, which fills it in.
        /// </summary>
        Entidade.Task NovaTask(string nome, int grupo, EnumStatus status = EnumStatus.Pendente, int diasFim = 0)
        {
            Entidade.Task task = new Entidade.Task { Nome = nome, CodigoGrupo = grupo, Status = status, Prioridade = EnumPrioridade.P05,
                DataInicio = DateTime.Today.AddDays(-5), DataFim = DateTime.Today.AddDays(diasFim), PrevisaoHoras = 10, HorasRealizadas = 0, PercentualRealizado = 0 };
            processo.SalvaDadosTask(task);
            return task;
        }

        [Fact]
        public void Groups_and_tasks_are_created_edited_moved_copied_and_deleted_with_what_hangs_on_them()
        {
            Grupo casa = NovoGrupo("Casa"), sala = NovoGrupo("Sala", casa.Codigo);
            Entidade.Task task = NovaTask("Pintar", sala.Codigo);
            task.Nome = "Pintar a sala";
            processo.SalvaDadosTask(task);
            task.CodigoGrupo = casa.Codigo;
            processo.UpdateTaskGroup(task);
            // Both the new name and the new group are read back by the task's code.
            Assert.Equal(("Pintar a sala", casa.Codigo), (processo.ObtemTask(task.Codigo).Nome, processo.ObtemTaskGrupo(task.Codigo)));

            processo.AdicionaAnexo(new AnexoTask { NomeArquivo = "cor.txt", Buffer = new byte[] { 1, 2 } }, task);
            processo.IncludeTaskEffort(task, new Effort { Description = "Lixar", ExecutedTime = DateTime.Today });
            // ObtemTask loads the task with its efforts and attachments, and PasteCopyTask copies
            // those along into the new group.
            Entidade.Task copia = processo.ObtemTask(task.Codigo);
            copia.CodigoGrupo = sala.Codigo;
            processo.PasteCopyTask(copia);
            // PasteCopyTask puts the new task's code into copia, different from the original's.
            Entidade.Task colada = processo.ObtemTask(copia.Codigo);
            Assert.NotEqual(task.Codigo, colada.Codigo);
            Assert.Equal(("Pintar a sala", sala.Codigo, "Lixar"), (colada.Nome, colada.CodigoGrupo, colada.Efforts.Single().Description));
            Assert.Equal(new byte[] { 1, 2 }, processo.ObtemBufferAnexo(colada.Anexos.Single().Codigo));
            // A schedule on the copy lets the group delete below show that schedules are removed
            // too.
            new Pr.TaskSchedule().SalvaSchedule(new Entidade.TaskSchedule { Task = colada, ProximaExecucao = DateTime.Now });

            List<object> passos = new List<object>();
            // ExcluiGrupo reports each step through the callback. Deleting Casa also deletes Sala
            // beneath it and the one task in each, giving four messages: a task, then its group,
            // twice.
            processo.ExcluiGrupo(casa.Codigo, passos.Add);
            Assert.Equal(new object[] { "Task Excluded", "Group Excluded", "Task Excluded", "Group Excluded" }, passos);
            // Six nulls: both groups, the moved task, and the copy's attachments, efforts and
            // schedule.
            Assert.Equal(new object[6], new object[] { processo.ObtemGrupo(casa.Codigo), processo.ObtemGrupo(sala.Codigo), processo.ObtemTask(task.Codigo),
                processo.ListaAnexosTasks(colada), processo.ListaTaskEffort(colada.Codigo), processo.GetTaskScheduled(colada.Codigo) });
        }

        [Fact]
        public void Efforts_add_and_remove_realized_hours_up_to_the_forecast()
        {
            // No group, a forecast of 10 hours and no hours done yet.
            Entidade.Task task = NovaTask("Relatório anual", int.MinValue);
            // Adding 2:30 plus 1 day of 4 hours gives 2.5 + 4 = 6.5 hours, which is 65% of the
            // 10-hour forecast.
            processo.DeduceHoursRealized(new DateTime(1, 1, 1, 2, 30, 0), 1, 4, task, Effort.TypeAction.Add);
            Entidade.Task lida = processo.ObtemTask(task.Codigo);
            Assert.Equal((6.5, 65), (lida.HorasRealizadas, lida.PercentualRealizado));

            // Removing 1:00 with days left at int.MinValue counts no days: 6.5 - 1 = 5.5 hours, or
            // 55%.
            processo.DeduceHoursRealized(new DateTime(1, 1, 1, 1, 0, 0), int.MinValue, 4, lida, Effort.TypeAction.Remove);
            Assert.Equal((5.5, 55), (processo.ObtemTask(task.Codigo).HorasRealizadas, processo.ObtemTask(task.Codigo).PercentualRealizado));
            // Adding 2 days of 8 hours would reach 5.5 + 16 = 21.5 hours, but the result stops at
            // the forecast: 10 hours and 100%.
            processo.DeduceHoursRealized(new DateTime(1, 1, 1, 0, 0, 0), 2, 8, lida, Effort.TypeAction.Add);
            Assert.Equal((10.0, 100), (processo.ObtemTask(task.Codigo).HorasRealizadas, processo.ObtemTask(task.Codigo).PercentualRealizado));
        }

        [Fact]
        public void A_schedule_is_created_found_due_snoozed_and_disabled()
        {
            Pr.TaskSchedule agenda = new Pr.TaskSchedule();
            Entidade.Task task = NovaTask("Backup", int.MinValue);
            // Due a minute ago, active and repeating daily.
            agenda.SalvaSchedule(new Entidade.TaskSchedule { Task = task, ProximaExecucao = DateTime.Now.AddMinutes(-1),
                StatusScheduleTask = Entidade.TaskSchedule.StatusSchedule.Ativo, Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.TodoDia });
            Entidade.TaskSchedule schedule = processo.GetTaskScheduled(task.Codigo);
            // GetScheduleTasks and ListaTasksSchedule for the current time both list a schedule
            // that is already due.
            Assert.Contains(agenda.GetScheduleTasks(), s => s.CodigoSchedule == schedule.CodigoSchedule);
            Assert.Contains(processo.ListaTasksSchedule(DateTime.Now, EnumStatusSchedule.Ativo), s => s.CodigoSchedule == schedule.CodigoSchedule);

            // Snoozing for 10 minutes puts the next run after now, so the schedule drops out of
            // the due list.
            processo.AtualizaDataSchedule(schedule.CodigoSchedule, 10);
            Assert.DoesNotContain(processo.ListaTasksSchedule(DateTime.Now, EnumStatusSchedule.Ativo) ?? new List<Entidade.TaskSchedule>(), s => s.CodigoSchedule == schedule.CodigoSchedule);
            // Saving the read-back schedule with yesterday as its next run makes it due again.
            schedule.ProximaExecucao = DateTime.Now.AddDays(-1);
            agenda.SalvaSchedule(schedule);
            Assert.Contains(processo.ListaTasksSchedule(DateTime.Now, EnumStatusSchedule.Ativo), s => s.CodigoSchedule == schedule.CodigoSchedule);

            // A disabled schedule is not returned by GetScheduleTasks even though its date has
            // passed.
            processo.DesabilitaSchedule(schedule.CodigoSchedule);
            Assert.DoesNotContain(agenda.GetScheduleTasks() ?? new List<Entidade.TaskSchedule>(), s => s.CodigoSchedule == schedule.CodigoSchedule);
        }

        [Fact]
        public void A_group_template_creates_a_group_with_its_tasks()
        {
            Pr.GrupoTemplate modelos = new Pr.GrupoTemplate();
            // Through Processo, the template's tasks are saved in the same call as the template.
            modelos.SaveTemplate(new Entidade.GrupoTemplate { Nome = "Mudança", Tasks = new List<Entidade.Task> {
                new Entidade.Task { Nome = "Caixas", Prioridade = EnumPrioridade.P02 }, new Entidade.Task { Nome = "Frete", Prioridade = EnumPrioridade.P04 } } });
            Entidade.GrupoTemplate modelo = modelos.GetTemplates().Single(t => t.Nome == "Mudança");

            // SaveGroupTemplate creates a group from the template's name and tasks.
            processo.SaveGroupTemplate(new Grupo { Descricao = modelo.Nome, ListaTasks = modelo.Tasks });
            Grupo grupo = processo.ObtemUltimoGrupo();
            List<Entidade.Task> tasks = processo.ListaTasks(new Entidade.Task { CodigoGrupo = grupo.Codigo });
            Assert.Equal("Mudança", grupo.Descricao);
            // Each task keeps its name and priority, comes out Pendente and gets today as its
            // DataFim.
            Assert.Equal(new[] { ("Caixas", EnumPrioridade.P02, EnumStatus.Pendente, DateTime.Today), ("Frete", EnumPrioridade.P04, EnumStatus.Pendente, DateTime.Today) },
                tasks.Select(t => (t.Nome, t.Prioridade, t.Status, t.DataFim)));
        }

        /// <summary>
        /// Pendentes gets a pending task ending in 3 days, Resolvidas a resolved one, and Atrasadas
        /// a pending task that ended 3 days ago. The last value is the title expected in the HTML.
        /// </summary>
        [Theory]
        [InlineData("Pendentes", EnumStatus.Pendente, 3, "Relatório de Tasks Pendentes")]
        [InlineData("Resolvidas", EnumStatus.Resolvida, 0, "Relatório de Tasks Resolvidas")]
        [InlineData("Atrasadas", EnumStatus.Pendente, -3, "Relatório de Tasks Atrasadas")]
        public void The_reports_come_out_as_HTML_and_RTF_with_the_tasks_filled_in(string relatorio, EnumStatus status, int diasFim, string titulo)
        {
            Grupo grupo = NovoGrupo("Grupo " + relatorio);
            NovaTask("Tarefa " + relatorio, grupo.Codigo, status, diasFim);
            // A second task with the other status goes into the same group and must stay out of
            // the report.
            NovaTask("Fora do relatório", grupo.Codigo, status == EnumStatus.Pendente ? EnumStatus.Resolvida : EnumStatus.Pendente, diasFim);
            // The filter task limits the report to this test's group, so tasks from other tests do
            // not appear.
            object[] args = { Languages.Portuguese, new Entidade.Task { Grupos = new List<int> { grupo.Codigo } } };

            // The report methods are found by name, ObtemCorpoRelatorioTasks followed by the
            // report's name, and called with the language and the filter.
            string html = (string)typeof(Pr.Task).GetMethod("ObtemCorpoRelatorioTasks" + relatorio).Invoke(processo, args);
            Assert.Contains("<td style=\"border-right: solid 1px; border-bottom: solid 1px;\">Tarefa " + relatorio + "</td>", html);
            Assert.Contains(titulo, html);
            Assert.DoesNotContain("Fora", html);
            Assert.DoesNotContain("[", html);

            string rtf = (string)typeof(Pr.Task).GetMethod("ObtemCorpoRtfRelatorioTasks" + relatorio).Invoke(processo, args);
            Assert.DoesNotContain("[", rtf);
            // A RichTextBox turns the RTF into plain text: the group name, a header row, then one
            // row per task with cells separated by ' | ', and a total of 1.
            string texto = new RichTextBox { Rtf = rtf }.Text;
            Assert.Contains("Grupo " + relatorio + "\nNome | Grupo | Prioridade", texto);
            Assert.Contains("\nTarefa " + relatorio + " | Grupo " + relatorio + " | P05 | ", texto);
            Assert.DoesNotContain("Fora", texto);
            Assert.Contains("Total: 1\n", texto);
        }

        [Fact]
        public void A_task_prints_to_RTF_with_its_data()
        {
            Entidade.Task task = NovaTask("Imprimir", int.MinValue, EnumStatus.Resolvida);
            task.Descricao = "Papel A4";
            // The description is set on the entity after saving and is still printed, so the RTF
            // is built from the task passed in, in the Portuguese set by the constructor.
            string texto = processo.ObtemRtfObjectFormatedFromTask(task).Text;
            Assert.Contains("Dados da Task\n\nID: " + task.Codigo + "\nNome: Imprimir\n", texto);
            Assert.Contains("Status: Resolvida\n", texto);
            Assert.Contains("Descrição da Task\nPapel A4\n", texto);
            Assert.DoesNotContain("[", texto);
        }

        [Theory]
        [InlineData(Languages.English, "Start Date", "Data saved successfully.")]
        [InlineData(Languages.Spanish, "Fecha Inicio", "Datos guardados con éxito.")]
        [InlineData(Languages.Portuguese, "Data Início", "Dados salvos com sucesso.")]
        public void Texts_come_back_in_the_current_language(Languages idioma, string ordenacao, string mensagem)
        {
            // The language is switched by rewriting the settings file before any text is
            // requested.
            Idioma(idioma);
            Assert.Equal(ordenacao, Pr.Comum.GetEnumTipoOrdenacaoTasks()[1]);
            // Translate receives the key Msg17 and a Portuguese text, and each language row
            // expects its own message.
            Assert.Equal(mensagem, Pr.Translator.Translate("Msg17", "Dados salvos com sucesso."));
        }
    }
}
