/*
 * Checks three parts of the shared layers: settings written by Util.SerializaObjeto to
 * Configuracoes.xml and read back by Util.DeSerializa, Util.OrdenaListView sorting one column by
 * its value type, and ExceptionHandler writing to the daily log. Every test touches
 * Configuracoes.xml beside the executable. The class therefore copies that file when it is built,
 * and Dispose writes the copy back or deletes the file if none existed. xUnit builds one instance
 * per test, so each test starts from the file as it was and leaves it that way.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using Xunit;
using Configs = EasyTaskControl.Entidade.Configuracoes.System;
using TipoOrdenacoes = EasyTaskControl.Entidade.Comum.Comum.TipoOrdenacoes;

namespace EasyTaskControl.Tests.Layers
{
    public class LayersTests : IDisposable
    {
        // Util keeps the settings beside the executable (the runner here); the file there is restored after each test.
        static readonly string xml = Path.Combine(Application.StartupPath, "Configuracoes.xml");
        readonly string saved = File.Exists(xml) ? File.ReadAllText(xml) : null;

        public void Dispose()
        {
            if (saved != null) File.WriteAllText(xml, saved); else File.Delete(xml);
        }

        [Fact]
        public void Settings_are_saved_to_and_read_back_from_Configuracoes_xml()
        {
            // The file is removed first, which shows that DeSerializa gives null, not default
            // settings, when there is nothing to read.
            File.Delete(xml);
            Assert.Null(Util.DeSerializa(typeof(Configs)));

            // Fields of several kinds are set here (enums, an int, a string, a color, a window
            // state, a date and a float), and each one is checked after the round trip.
            Util.SerializaObjeto(typeof(Configs), new Configs
            {
                currentLanguage = Languages.Spanish, sentido = SentidoOrdenacao.Decrescente, tipoOrdenacao = TipoOrdenacaoTasks.DataFim,
                timeSleepSecondsSchedule = 30, WavFilePath = "/tmp/a.wav", ForeColor = new ConfigurationColor(10, 20, 30),
                WindowState = FormWindowState.Maximized, LastUpdateCheck = new DateTime(2014, 3, 15, 8, 30, 0), FontSize = 9.5f
            });
            Configs lido = (Configs)Util.DeSerializa(typeof(Configs));

            // Enums are written to the XML by name, not as numbers.
            Assert.Contains("<currentLanguage>Spanish</currentLanguage>", File.ReadAllText(xml));
            Assert.Equal(SentidoOrdenacao.Decrescente, lido.sentido);
            Assert.Equal(TipoOrdenacaoTasks.DataFim, lido.tipoOrdenacao);
            Assert.Equal(30, lido.timeSleepSecondsSchedule);
            Assert.Equal("/tmp/a.wav", lido.WavFilePath);
            Assert.Equal(new ConfigurationColor(10, 20, 30), lido.ForeColor);
            // BackColor was never set, and it reads back as null rather than as some color.
            Assert.Null(lido.BackColor);
            Assert.Equal(FormWindowState.Maximized, lido.WindowState);
            Assert.Equal(new DateTime(2014, 3, 15, 8, 30, 0), lido.LastUpdateCheck);
            Assert.Equal(9.5f, lido.FontSize);
        }

        /// <summary>
        /// Each row gives the sort type, the ListView's Sorting, the values and the expected order.
        /// Numerica sorts 9, 10, 2 descending as numbers, giving 10,9,2, which text order would not
        /// give. Alfabetica with SortOrder.None still sorts ascending. Dates are day first with a
        /// time, so 15/03/2013 comes before both 02/01/2014 entries, and on that day 09:00 comes
        /// before 10:00. The decimal and date values hold commas, so their expected order is joined
        /// with '|'.
        /// </summary>
        [Theory]
        [InlineData(TipoOrdenacoes.Numerica, SortOrder.Descending, new[] { "9", "10", "2" }, "10,9,2")]
        [InlineData(TipoOrdenacoes.Alfabetica, SortOrder.None, new[] { "b", "c", "a" }, "a,b,c")]
        [InlineData(TipoOrdenacoes.Decimal, SortOrder.Ascending, new[] { "1,5", "10,25", "1,25" }, "1,25|1,5|10,25")]
        [InlineData(TipoOrdenacoes.Data, SortOrder.Ascending, new[] { "02/01/2014 - 10:00", "15/03/2013 - 08:30", "02/01/2014 - 09:00" },
                    "15/03/2013 - 08:30|02/01/2014 - 09:00|02/01/2014 - 10:00")]
        public void OrdenaListView_sorts_the_column_by_its_type_in_the_list_direction(TipoOrdenacoes tipo, SortOrder sorting, string[] valores, string esperado)
        {
            CultureInfo anterior = Thread.CurrentThread.CurrentCulture;
            // pt-BR reads '1,5' as one and a half and dates as day/month/year, which the decimal
            // and date rows need. The old culture is restored in finally, so later tests on this
            // thread keep theirs.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                ListView lista = new ListView { Sorting = sorting };
                IntPtr handle = lista.Handle; // sorting needs the control created, as on a form
                foreach (string valor in valores)
                    lista.Items.Add(new ListViewItem(new[] { "x", valor }));

                Util.OrdenaListView(lista, 1, tipo);

                string[] ordem = new string[lista.Items.Count];
                for (int i = 0; i < ordem.Length; i++) ordem[i] = lista.Items[i].SubItems[1].Text;
                // Items are read back in display order and joined with the same separator the
                // expected string uses.
                Assert.Equal(esperado, string.Join(esperado.Contains("|") ? "|" : ",", ordem));
            }
            finally { Thread.CurrentThread.CurrentCulture = anterior; }
        }

        [Fact]
        public void ExceptionHandler_writes_the_library_exception_to_the_daily_log()
        {
            // Settings with SendErrorReport false are written before the handler runs, and Dispose
            // restores the file afterwards.
            Util.SerializaObjeto(typeof(Configs), new Configs { SendErrorReport = false });
            // The log is in a Log folder beside the ExceptionControl assembly, one file per day,
            // named Log followed by today's year, month and day digits.
            string log = Path.Combine(Path.GetDirectoryName(typeof(ExceptionHandler).Assembly.Location), "Log", "Log" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // A fresh GUID in each message tells this run's lines apart from earlier ones in the
            // same daily file.
            string marca = Guid.NewGuid().ToString();

            // A plain Exception is passed as well, and the assert below shows it leaves no text in
            // the log.
            ExceptionHandler.HandleException(new Exception("ignorada " + marca));
            try { throw new InvalidOperationException("causa " + marca); }
            catch (Exception ex)
            {
                // The ApplicationException wraps the thrown cause together with a message and the
                // window it came from. No criticality is given, yet the log shows Critical, and
                // the cause appears with its full type name.
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Erro ao salvar " + marca, new EntWindow("frmTasks", "Salvar()", "Salva a task")));
            }

            string texto = File.ReadAllText(log);
            Assert.DoesNotContain("ignorada " + marca, texto);
            Assert.Contains("Criticaly: Critical", texto);
            Assert.Contains("Window Name: frmTasks", texto);
            Assert.Contains("Error Message: Erro ao salvar " + marca, texto);
            Assert.Contains("System.InvalidOperationException: causa " + marca, texto);
        }
    }
}
