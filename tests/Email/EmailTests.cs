/*
 * Tests e-mail accounts and the mailing of tasks and task reports through the local SMTP server.
 * The constructor runs before each test: it writes a default System settings object and saves the
 * shared sender account, so every test starts with that account in place. NovoEmail builds a
 * message from that account to a given recipient. Recebidos reads the stored messages back from
 * disk and keeps only those addressed to that recipient. Tests then check the received text, the
 * attachments and what the Processo classes have recorded about the sent mail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Tests.Persistencia;
using Xunit;

namespace EasyTaskControl.Tests.Mail
{
    /// <summary>
    /// Mail goes to the local SMTP server that test.sh starts (stubs/smtp/start-smtp.sh), which keeps each message in
    /// $ETC_MAIL_DIR/new; every test sends to its own recipient and finds its messages by it.
    /// </summary>
    public class EmailTests : IClassFixture<BancoNovo>
    {
        /// <summary>
        /// Sender account shared by every message; its SMTP host is the loopback address.
        /// </summary>
        static readonly ContaEmail Conta = new ContaEmail { Nome = "Eu", Email = "eu@example.com", Senha = "senha", Smtp = "127.0.0.1" };

        /// <summary>
        /// Saving the same account each time means a test that deletes or edits accounts does not
        /// leave the next test without a sender.
        /// </summary>
        public EmailTests()
        {
            Util.SerializaObjeto(typeof(Entidade.Configuracoes.System), new Entidade.Configuracoes.System());
            new Processo.ContaEmail().SalvaConta(Conta);
        }

        static Entidade.Email NovoEmail(string destino, params AnexoEmail[] anexos)
        {
            // The attachment array becomes the message's list, so a call with no attachments gives
            // an empty list.
            return new Entidade.Email { Conta = Conta, Destino = destino, Assunto = "Assunto", Mensagem = "Mensagem", Data = DateTime.Now, Anexos = anexos.ToList() };
        }

        static string[] Recebidos(string destino)
        {
            // Falls back to a fixed folder under /tmp when ETC_MAIL_DIR is not set.
            string pasta = Path.Combine(Environment.GetEnvironmentVariable("ETC_MAIL_DIR") ?? "/tmp/easytaskcontrol-mail", "new");
            // Matches on the X-RcptTo header, so a message counts only for the recipient written
            // there.
            return Directory.GetFiles(pasta).Select(File.ReadAllText).Where(m => m.Contains("X-RcptTo: " + destino)).ToArray();
        }

        [Fact]
        public void Accounts_are_saved_edited_and_deleted_and_an_invalid_address_is_refused()
        {
            Processo.ContaEmail contas = new Processo.ContaEmail();
            contas.SalvaConta(new ContaEmail { Nome = "Trabalho", Email = "trabalho@example.com", Senha = "a", Smtp = "127.0.0.1" });
            // Saving a second account with the same address replaces the first, so one entry
            // remains with the newer name, password and secure-connection flag.
            contas.SalvaConta(new ContaEmail { Nome = "Serviço", Email = "trabalho@example.com", Senha = "b", Smtp = "127.0.0.1", ConexaoSegura = true });

            ContaEmail lida = contas.ObtemConta("trabalho@example.com");
            Assert.Equal(("Serviço", "b", true), (lida.Nome, lida.Senha, lida.ConexaoSegura));
            Assert.Single(contas.ListaContas(), c => c.Email == "trabalho@example.com");
            contas.ExcluiConta("trabalho@example.com");
            Assert.Null(contas.ObtemConta("trabalho@example.com"));

            Assert.True(Util.ValidaEmail("trabalho@example.com"));
            // Mixed-case addresses are accepted.
            Assert.True(Util.ValidaEmail("Ana@Example.com"));
            Assert.True(Util.ValidaEmail("eu@example.com"));
            // An address with nothing after the at sign is refused.
            Assert.False(Util.ValidaEmail("trabalho@"));
        }

        [Fact]
        public void A_task_is_sent_with_its_attachment_then_found_viewed_resent_and_deleted()
        {
            // A random recipient keeps this test's messages apart from earlier runs in the same
            // folder.
            string destino = Guid.NewGuid().ToString("N") + "@example.com";
            AnexoEmail anexo = new AnexoEmail { Nome = "nota.txt", Path = "/tmp/nota.txt", Buffer = new MemoryStream(Encoding.ASCII.GetBytes("conteudo")) };
            Processo.Task processo = new Processo.Task();

            // The description is RTF text, and the report is expected to arrive as a .rtf
            // attachment.
            processo.EnviaEmailTask(NovoEmail(destino, anexo), new Entidade.Task { Codigo = 1, Nome = "Pintar a parede", Descricao = @"{\rtf1 azul}" }, Languages.English);

            string recebido = Recebidos(destino).Single();
            Assert.Contains("nota.txt", recebido);
            // Attachments travel base64-encoded, so the test looks for the encoded bytes rather
            // than the plain text.
            Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("conteudo")), recebido);
            Assert.Contains(".rtf", recebido);

            Entidade.Email enviado = processo.ListaEmailsEnviados(new FiltroEmail { Status = EmailStatus.Todos }).Single(e => e.Destino == destino);
            Entidade.Email visto = processo.ObtemEmailEnviado(enviado.Codigo);
            Assert.Equal((EmailStatus.Enviado.Codigo, "eu@example.com"), (visto.Status.Codigo, visto.Conta.Email));
            Assert.Contains(visto.Anexos, a => a.Nome == "nota.txt" && Encoding.ASCII.GetString(a.Buffer.ToArray()) == "conteudo");

            // Resending by code yields a second message to the same recipient.
            processo.ReenviarEmailReportTask(enviado.Codigo, Languages.English);
            Assert.Equal(2, Recebidos(destino).Length);
            Assert.Contains(Recebidos(destino), m => m.Contains("nota.txt"));
            // The resent e-mail carries the stored attachments and no new report.
            Assert.All(Recebidos(destino), m => Assert.Equal(2, Regex.Matches(m, "filename=").Count));

            processo.ExcluiEmailEnviado(enviado.Codigo);
            Assert.Single(processo.ListaEmailsEnviados(new FiltroEmail { Status = EmailStatus.Todos }), e => e.Destino == destino);
        }

        [Theory]
        [InlineData(true, ".rtf")]
        [InlineData(false, ".html")]
        public void A_task_report_is_sent_detailed_as_rtf_or_else_as_html(bool detalhado, string extensao)
        {
            string destino = Guid.NewGuid().ToString("N") + "@example.com";
            List<Entidade.Task> tasks = new List<Entidade.Task> { new Entidade.Task { Codigo = 1, Nome = "Reunião de revisão", Status = EnumStatus.Pendente } };

            new Processo.Task().EnviaEmailReportTask(NovoEmail(destino), tasks, Languages.Portuguese, detalhado);

            // The attachment keeps accented letters.
            Match anexo = Regex.Match(Recebidos(destino).Single(), @"filename=\w+" + Regex.Escape(extensao) + @"\s+([A-Za-z0-9+/=\s]+)");
            string texto = Encoding.UTF8.GetString(Convert.FromBase64String(anexo.Groups[1].Value));
            // The detailed report is RTF, so a RichTextBox turns it into plain text before the
            // checks.
            if (detalhado) texto = new System.Windows.Forms.RichTextBox { Rtf = texto }.Text;
            Assert.Contains("Relatório de Todos Status", texto);
            Assert.Contains("Reunião de revisão", texto);
        }
    }
}
