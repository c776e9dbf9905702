/*
 * Exercises the data layer, EasyTaskControl.Persistencia, on a database file that BancoNovo
 * creates empty and then fills by applying DbUpdates.xml. xUnit builds the fixture once for the
 * class, so all its tests share that file, and each test looks up its own rows by the codes it
 * saved because rows from other tests may be present. The code of a new row is learned by reading
 * back the last row saved. Reads that find nothing return null rather than an empty list; the
 * asserts rely on this, and it is why some calls are guarded with ?? new List.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using Xunit;
using P = EasyTaskControl.Persistencia;

namespace EasyTaskControl.Tests.Persistencia
{
    /// <summary>An empty database file where the configuration points (beside the executable: the runner here), then DbUpdates.xml applied.</summary>
    public class BancoNovo
    {
        /// <summary>
        /// The updater deletes this copy once it has been applied, which the first test checks.
        /// </summary>
        public static readonly string Xml = Path.Combine(Application.StartupPath, "DbUpdates.xml");

        public BancoNovo()
        {
            // The file name comes from the configuration, so the database is created wherever
            // Util.GetDataBaseFileName points.
            string banco = Util.GetDataBaseFileName();
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Arquivos", "BaseDados"));
            // A new file each time: a connection an earlier test left open keeps the old one.
            foreach (string arquivo in new[] { banco, banco + "-wal", banco + "-shm" }) File.Delete(arquivo);
            // SQLite opens a zero-byte file as an empty database, so UpdateDataBaseObjects starts
            // with no tables at all.
            File.WriteAllBytes(banco, new byte[0]);
            // The update file is copied from the test assembly's folder over any earlier copy, and
            // the next line applies it.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(BancoNovo).Assembly.Location), "DbUpdates.xml"), Xml, true);
            EasyTaskControl.Processo.Comum.UpdateDataBaseObjects();
        }
    }

    public class PersistenciaTests : IClassFixture<BancoNovo>
    {
        /// <summary>
        /// Saves a pending task with priority P05, then reads back the last task to learn the code
        /// the database gave it. Tests in one class run one at a time, so no other save can come in
        /// between.
        /// </summary>
        static Entidade.Task NovaTask(P.Task p, string nome)
        {
            p.SalvaTask(new Entidade.Task { Nome = nome, Status = EnumStatus.Pendente, Prioridade = EnumPrioridade.P05 });
            return p.ObtemUltimaTask();
        }

        [Fact]
        public void DbUpdates_xml_builds_the_tables_and_stored_queries_in_the_empty_file()
        {
            // The catalog is built through the OleDb schema queries, so tables and stored queries
            // are counted the way the program sees them.
            ADOX.Catalog catalog = new DbUpdate.DbUpdate().GetAdoxObject();

            Assert.False(File.Exists(BancoNovo.Xml)); // deleted once applied
            // Both counts follow DbUpdates.xml, so adding a table or stored query there changes
            // them.
            Assert.Equal(11, catalog.Tables.Cast<ADOX.Table>().Count());
            Assert.Equal(67, catalog.Procedures.Cast<ADOX.Procedure>().Count());
        }

        [Fact]
        public void Groups_and_tasks_are_saved_searched_moved_and_deleted()
        {
            P.Task p = new P.Task();
            p.SalvaNovoGrupo(new Grupo { Descricao = "Casa" });
            // Casa is saved with no CodigoPai and, as asserted below, reads back with int.MinValue
            // as its parent.
            Grupo casa = p.ObtemUltimoGrupo();
            p.SalvaNovoGrupo(new Grupo { Descricao = "Cozinha", CodigoPai = casa.Codigo });
            // Cozinha is the only child of the new Casa, so Single both finds it and checks that
            // no other child was added.
            Grupo cozinha = p.ObtemGruposFilhos(casa.Codigo).Single();
            cozinha.Descricao = "Copa";
            p.AtualizaGrupo(cozinha);
            Assert.Equal(int.MinValue, casa.CodigoPai);
            Assert.Equal("Copa", p.ObtemGrupo(cozinha.Codigo).Descricao);
            Assert.Contains(p.ListaTodosGrupos(), g => g.Codigo == cozinha.Codigo && g.CodigoPai == casa.Codigo);

            // Every field of the task is set, so the tuple assert below checks the round trip of
            // each column.
            p.SalvaTask(new Entidade.Task { Nome = "Pintar a parede", Prioridade = EnumPrioridade.P03, DataInicio = new DateTime(2024, 3, 5, 14, 7, 0), Status = EnumStatus.Pendente,
                CodigoGrupo = cozinha.Codigo, Descricao = @"{\rtf1 azul}", DependeAlguem = Dependencia.Sim, PrevisaoHoras = 10, HorasRealizadas = 2, PercentualRealizado = 20 });
            // ObtemUltimaTask supplies the code, and ObtemTask reads the full row.
            Entidade.Task lida = p.ObtemTask(p.ObtemUltimaTask().Codigo);
            // Fields never set come back as DateTime.MinValue for DataFim and Dependencia.Nenhum
            // for AlguemDepende, and HorasRealizadas reads back as a double.
            Assert.Equal(("Pintar a parede", EnumPrioridade.P03, new DateTime(2024, 3, 5, 14, 7, 0), DateTime.MinValue, EnumStatus.Pendente, cozinha.Codigo, @"{\rtf1 azul}", Dependencia.Sim, Dependencia.Nenhum, 10, 2.0, 20),
                (lida.Nome, lida.Prioridade, lida.DataInicio, lida.DataFim, lida.Status, lida.CodigoGrupo, lida.Descricao, lida.DependeAlguem, lida.AlguemDepende, lida.PrevisaoHoras, lida.HorasRealizadas, lida.PercentualRealizado));

            // Dates are compared as dates: 10/02/2024 comes before 05/03/2024, though not as text.
            Assert.Equal("Copa", p.ListaTasks(new Entidade.Task { Nome = "a pare", DataInicio = new DateTime(2024, 2, 10), CodigoGrupo = cozinha.Codigo }).Single().NomeGrupo);
            // With 01/04/2024 as the earliest start nothing matches, and the result is null, not
            // an empty list.
            Assert.Null(p.ListaTasks(new Entidade.Task { Nome = "a pare", DataInicio = new DateTime(2024, 4, 1) }));

            lida.Status = EnumStatus.Resolvida;
            lida.DataFim = new DateTime(2024, 3, 6, 9, 0, 0);
            // AtualizaTask writes the new status and end date, so the task now appears in the
            // resolved list with that DataFim.
            p.AtualizaTask(lida);
            Assert.Contains(p.ListaTasks(EnumStatus.Resolvida), t => t.Codigo == lida.Codigo && t.DataFim == lida.DataFim);
            lida.CodigoGrupo = casa.Codigo;
            // UpdateTaskGroup changes only the group, and ObtemTaskGrupo reads the group code
            // back.
            p.UpdateTaskGroup(lida);
            Assert.Equal(casa.Codigo, p.ObtemTaskGrupo(lida.Codigo));
            // ListaGrupos by status includes Casa, which now holds the resolved task.
            Assert.Contains(p.ListaGrupos(EnumStatus.Resolvida), g => g.Codigo == casa.Codigo);

            // ExcluiTasksGrupo deletes every task of Casa, here the moved one. The emptied Cozinha
            // group is deleted next, and both reads then give null.
            p.ExcluiTasksGrupo(casa.Codigo);
            p.ExcluiGrupo(cozinha.Codigo);
            Assert.Null(p.ObtemTask(lida.Codigo));
            Assert.Null(p.ObtemGrupo(cozinha.Codigo));
        }

        [Fact]
        public void Attachments_relations_and_efforts_of_a_task_are_saved_read_and_deleted()
        {
            P.Task p = new P.Task();
            Entidade.Task a = NovaTask(p, "Relatório"), b = NovaTask(p, "Revisão");

            // The bytes include 255, showing that a full-range byte survives the trip through the
            // database.
            p.AdicionaAnexo(new AnexoTask { NomeArquivo = "nota.txt", Tipo = ".txt", Tamanho = "1 Kb", Local = "/tmp", Buffer = new byte[] { 1, 20, 255 } }, a);
            AnexoTask anexo = p.ListaAnexosTasks(a).Single();
            Assert.Equal(("nota.txt", ".txt", "1 Kb", "/tmp"), (anexo.NomeArquivo, anexo.Tipo, anexo.Tamanho, anexo.Local));
            // ListaAnexosTasks gives the file's details, while the content is read separately
            // through ObtemBufferAnexo by the attachment's code.
            Assert.Equal(new byte[] { 1, 20, 255 }, p.ObtemBufferAnexo(anexo.Codigo));
            p.RemoveAnexo(anexo.Codigo, a);
            // With its only attachment removed, the list for a is null.
            Assert.Null(p.ListaAnexosTasks(a));

            RelacionamentoTask rel = new RelacionamentoTask { TaskRelacionada = b, Tipo = RelacionamentoTask.TipoRelacionamento.Normal };
            // One relation from a to b is read from both sides: ListaTasksRelacionadas of a gives
            // b, and ListaRelacionamentosRecebidos of b gives a, both with the same type.
            p.SalvaRelacionamentoTask(a, rel);
            Assert.Equal((b.Codigo, rel.Tipo), p.ListaTasksRelacionadas(a.Codigo).Select(r => (r.TaskRelacionada.Codigo, r.Tipo)).Single());
            Assert.Equal((a.Codigo, rel.Tipo), p.ListaRelacionamentosRecebidos(b.Codigo).Select(r => (r.TaskRelacionada.Codigo, r.Tipo)).Single());
            // Neither a itself nor the related b is offered to a as unrelated. The list can be
            // null when no task is left, hence the ??.
            Assert.DoesNotContain(p.ListaTasksNaoRelacionadas(a.Codigo) ?? new List<Entidade.Task>(), t => t.Codigo == a.Codigo || t.Codigo == b.Codigo);
            // The relation counts only from the side that made it, so for b, a is still unrelated.
            Assert.Contains(p.ListaTasksNaoRelacionadas(b.Codigo), t => t.Codigo == a.Codigo);
            p.ExcluiRelacionamento(a, rel);
            Assert.Null(p.ListaTasksRelacionadas(a.Codigo));

            p.IncludeTaskEffort(a, new Effort { Description = "Rascunho", ExecutedTime = new DateTime(2024, 3, 5, 8, 0, 0), ActionOnTaskPercent = true, Days = 2, HoursDay = 4 });
            Effort effort = p.ListaTaskEffort(a.Codigo).Single();
            effort.Description = "Texto";
            // int.MinValue for Days survives the update and reads back unchanged.
            effort.Days = int.MinValue;
            p.UpdateEffort(effort);
            Effort lido = p.GetEffort(effort.Codigo);
            Assert.Equal(("Texto", new DateTime(2024, 3, 5, 8, 0, 0), true, int.MinValue, 4), (lido.Description, lido.ExecutedTime, lido.ActionOnTaskPercent, lido.Days, lido.HoursDay));
            p.ExcludeEffort(effort.Codigo);
            Assert.Null(p.ListaTaskEffort(a.Codigo));

            // An attachment, a relation and an effort are added again so that each bulk delete
            // below has a row to remove. The task itself is deleted last, and all four reads then
            // give null.
            p.AdicionaAnexo(new AnexoTask { NomeArquivo = "x", Buffer = new byte[] { 1 } }, a);
            p.SalvaRelacionamentoTask(a, rel);
            p.IncludeTaskEffort(a, new Effort());
            p.ExcluiTodosAnexos(a);
            p.ExcluiTodosRelacionamentos(a);
            p.ExcluiTodosEffort(a);
            p.ExcluiTask(a);
            Assert.Equal(new object[] { null, null, null, null }, new object[] { p.ListaAnexosTasks(a), p.ListaTasksRelacionadas(a.Codigo), p.ListaTaskEffort(a.Codigo), p.ObtemTask(a.Codigo) });
        }

        [Fact]
        public void Schedules_are_saved_listed_when_due_switched_rescheduled_and_deleted()
        {
            P.Task p = new P.Task();
            Entidade.Task task = NovaTask(p, "Backup");
            // A fresh task has no schedule yet, so it appears in ListaTasksSemSchedule.
            Assert.Contains(p.ListaTasksSemSchedule(), t => t.Codigo == task.Codigo);

            // Schedules are saved through the P.TaskSchedule class but read back through P.Task.
            new P.TaskSchedule().SalvaSchedule(new Entidade.TaskSchedule { Task = task, ProximaExecucao = new DateTime(2024, 3, 5, 14, 7, 0),
                StatusScheduleTask = Entidade.TaskSchedule.StatusSchedule.Ativo, Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.TodoDia });
            // GetTaskScheduled looks the schedule up by task code and fills in the task, whose
            // name is checked.
            Entidade.TaskSchedule s = p.GetTaskScheduled(task.Codigo);
            Assert.Equal(("Backup", new DateTime(2024, 3, 5, 14, 7, 0), Entidade.TaskSchedule.StatusSchedule.Ativo, Entidade.TaskSchedule.RepeticaoSchedule.TodoDia),
                (s.Task.Nome, s.ProximaExecucao, s.StatusScheduleTask, s.Repeticao));
            Assert.DoesNotContain(p.ListaTasksSemSchedule() ?? new List<Entidade.Task>(), t => t.Codigo == task.Codigo);
            // Due on 01/04/2024, not yet on 04/03/2024.
            Assert.Contains(p.ListaTasksSchedule(new DateTime(2024, 4, 1), EnumStatusSchedule.Ativo), x => x.CodigoSchedule == s.CodigoSchedule);
            Assert.DoesNotContain(p.ListaTasksSchedule(new DateTime(2024, 3, 4), EnumStatusSchedule.Todos) ?? new List<Entidade.TaskSchedule>(), x => x.CodigoSchedule == s.CodigoSchedule);

            // Disabling and then enabling change only the status, which is read back through
            // GetSchedule.
            p.DesabilitaSchedule(s.CodigoSchedule);
            Assert.Equal(Entidade.TaskSchedule.StatusSchedule.Desabilitado, p.GetSchedule(s.CodigoSchedule).StatusScheduleTask);
            p.HabilitaSchedule(s.CodigoSchedule);
            Assert.Equal(Entidade.TaskSchedule.StatusSchedule.Ativo, p.GetSchedule(s.CodigoSchedule).StatusScheduleTask);
            // AtualizaDataSchedule with 15 moves the next run to 15 minutes from now. The range of
            // 14 to 16 minutes allows for time passing during the test.
            p.AtualizaDataSchedule(s.CodigoSchedule, 15);
            Assert.InRange(p.GetSchedule(s.CodigoSchedule).ProximaExecucao, DateTime.Now.AddMinutes(14), DateTime.Now.AddMinutes(16));
            // s still holds the first ProximaExecucao, so AtualizaSchedule writes that date back
            // over the snoozed one along with the new Repeticao, and both read back as they are in
            // s.
            s.Repeticao = Entidade.TaskSchedule.RepeticaoSchedule.UmaVez;
            new P.TaskSchedule().AtualizaSchedule(s);
            Assert.Equal((s.ProximaExecucao, s.Repeticao), (p.GetSchedule(s.CodigoSchedule).ProximaExecucao, p.GetSchedule(s.CodigoSchedule).Repeticao));

            // After ExcluiSchedule the read gives null. The schedule is then saved again so that
            // ExcluiTodosSchedule has one to remove by task.
            p.ExcluiSchedule(s.CodigoSchedule);
            Assert.Null(p.GetSchedule(s.CodigoSchedule));
            new P.TaskSchedule().SalvaSchedule(s);
            p.ExcluiTodosSchedule(task);
            Assert.Null(p.GetTaskScheduled(task.Codigo));
        }

        [Fact]
        public void Email_accounts_and_sent_emails_with_their_attachments_are_kept()
        {
            // Accounts are keyed by their address: ObtemConta and ExcluiConta take it instead of a
            // code.
            P.ContaEmail contas = new P.ContaEmail();
            contas.SalvaConta(new Entidade.ContaEmail { Email = "ana@localhost", Nome = "Ana", Senha = "s1", Smtp = "127.0.0.1", ConexaoSegura = true });
            Entidade.ContaEmail conta = contas.ObtemConta("ana@localhost");
            Assert.Equal(("Ana", "s1", "127.0.0.1", true), (conta.Nome, conta.Senha, conta.Smtp, conta.ConexaoSegura));
            conta.Nome = "Ana Lima";
            conta.ConexaoSegura = false;
            // AtualizaConta writes the new name and the cleared secure-connection flag, both seen
            // through ListaContas.
            contas.AtualizaConta(conta);
            Assert.Contains(contas.ListaContas(), c => c.Email == "ana@localhost" && c.Nome == "Ana Lima" && !c.ConexaoSegura);

            P.Task p = new P.Task();
            // SalvaEmailEnviado returns the new email's code, which the attachment and all the
            // reads use.
            int id = p.SalvaEmailEnviado(new Email { Assunto = "Relatório semanal", Conta = conta, Copia = "", Data = new DateTime(2024, 3, 5, 14, 7, 0), Destino = "bia@localhost",
                Mensagem = "Segue", Prioridade = MailPriority.High, Status = EmailStatus.Enviado });
            p.SalvaArquivosEmailEnviado(new AnexoEmail { Nome = "r.rtf", Path = "/tmp/r.rtf", Buffer = new MemoryStream(new byte[] { 7, 8 }) }, id);
            // The filter treats DataDe as the earliest date, FiltroAssunto as part of the subject,
            // and also matches on Status. Other emails can match too, so this one is picked by
            // code.
            Email lido = p.ListaEmailsEnviados(new FiltroEmail { DataDe = new DateTime(2024, 2, 10), FiltroAssunto = "semanal", Status = EmailStatus.Enviado }).Single(e => e.Codigo == id);
            // The account comes back as an object carrying its address, and the status as one
            // whose Codigo is compared.
            Assert.Equal(("Relatório semanal", "ana@localhost", new DateTime(2024, 3, 5, 14, 7, 0), "bia@localhost", "Segue", MailPriority.High, 1),
                (lido.Assunto, lido.Conta.Email, lido.Data, lido.Destino, lido.Mensagem, lido.Prioridade, lido.Status.Codigo));
            // The listing loads each attachment with its bytes, read back as a stream.
            Assert.Equal(new byte[] { 7, 8 }, lido.Anexos.Single().Buffer.ToArray());
            Assert.Equal("r.rtf", p.ObtemEmailEnviado(id).Anexos.Single().Nome);

            // Deleting the email also removes its attachments, so once the account is gone all
            // three reads give null.
            p.ExcluiEmailEnviado(id);
            contas.ExcluiConta("ana@localhost");
            Assert.Equal(new object[] { null, null, null }, new object[] { p.ObtemEmailEnviado(id), p.ListaArquivosEmailsEnviados(id), contas.ObtemConta("ana@localhost") });
        }

        [Fact]
        public void Group_templates_are_saved_with_their_tasks_updated_and_deleted()
        {
            P.GrupoTemplate pt = new P.GrupoTemplate();
            pt.SaveTemplate(new Entidade.GrupoTemplate { Nome = "Mudança" });
            // GetLastTemplate gives the template just saved, with its code.
            Entidade.GrupoTemplate tpl = pt.GetLastTemplate();
            // Tasks are added to a saved template one at a time, keeping the priority and both
            // dependency flags.
            pt.SaveTemplateTask(tpl, new Entidade.Task { Nome = "Caixas", Prioridade = EnumPrioridade.P02, DependeAlguem = Dependencia.Sim, AlguemDepende = Dependencia.Nao });
            pt.SaveTemplateTask(tpl, new Entidade.Task { Nome = "Frete", Prioridade = EnumPrioridade.P04 });
            tpl.Nome = "Mudança de casa";
            pt.UpdateTemplate(tpl);

            Entidade.GrupoTemplate lido = pt.GetTemplate(tpl.Codigo);
            Assert.Equal("Mudança de casa", lido.Nome);
            // GetTemplate returns the tasks in the order they were added.
            Assert.Equal(new[] { "Caixas", "Frete" }, lido.Tasks.Select(t => t.Nome));
            Assert.Equal((EnumPrioridade.P02, Dependencia.Sim, Dependencia.Nao), (lido.Tasks[0].Prioridade, lido.Tasks[0].DependeAlguem, lido.Tasks[0].AlguemDepende));

            // ExcludeTemplateTask takes both the template code and the task code, and GetTemplates
            // also loads each template's tasks.
            pt.ExcludeTemplateTask(tpl.Codigo, lido.Tasks[0].Codigo);
            Assert.Equal("Frete", pt.GetTemplates().Single(t => t.Codigo == tpl.Codigo).Tasks.Single().Nome);
            pt.ExcludeAllTemplateTask(tpl.Codigo);
            // Once every task is removed the template still exists, with Tasks null rather than an
            // empty list, and ExcludeTemplate then removes it.
            Assert.Null(pt.GetTemplate(tpl.Codigo).Tasks);
            pt.ExcludeTemplate(tpl.Codigo);
            Assert.Null(pt.GetTemplate(tpl.Codigo));
        }
    }
}
