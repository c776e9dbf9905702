using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.Tests.Persistencia;
using Xunit;
using Configs = EasyTaskControl.Entidade.Configuracoes.System;

namespace EasyTaskControl.Tests.UI
{
    /// <summary>
    /// The program as the exe runs it: Program.Main on its own STA thread; work is handed to its UI thread. Modal dialogs
    /// (MessageBox, InputBox, ShowDialog) are answered from a UI timer with the queued answers, else closed with OK, and
    /// what they showed is kept in Dialogos. Closing it fails the test if an error message was shown.
    /// </summary>
    public sealed class Programa : IDisposable
    {
        const BindingFlags Membros = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly ConcurrentQueue<Action<Form>> Respostas = new ConcurrentQueue<Action<Form>>();
        public readonly List<string> Dialogos = new List<string>();
        readonly HashSet<Form> vistos = new HashSet<Form>();
        readonly Thread thread;

        public frmMainWindow Main { get; private set; }
        public frmTasks Tasks => Main.frmTasks;

        public Programa()
        {
            // A new process starts without the empty groups a previous run hid.
            typeof(FuncoesComum).GetField("hideNodes", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            FieldInfo janela = typeof(Program).GetField("mainWindow", BindingFlags.Static | BindingFlags.NonPublic);
            janela.SetValue(null, null);
            thread = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            for (int i = 0; i < 300 && (Main == null || !Main.IsHandleCreated); i++, Thread.Sleep(100))
                Main = (frmMainWindow)janela.GetValue(null);
            Na(() =>
            {
                // Mono's WindowsFormsSynchronizationContext posts through one static control made on the first UI thread of the
                // process; this start gets its own, as a new process would.
                Control posto = new Control();
                posto.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, posto);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += Responde;
                timer.Start();
            });
        }

        void Responde(object sender, EventArgs e)
        {
            foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal && vistos.Add(f)).ToList())
            {
                object texto = dialogo.GetType().GetField("msgbox_text", Membros)?.GetValue(dialogo);
                Dialogos.Add(dialogo.Text + ": " + (texto ?? string.Join(" ", Controles(dialogo).Select(c => c.Text))));
                Action<Form> resposta;
                if (!Respostas.TryDequeue(out resposta)) resposta = f => f.DialogResult = DialogResult.OK;
                Main.BeginInvoke(resposta, dialogo);
            }
        }

        public void Na(Action a) => Main.Invoke(a);
        public T Na<T>(Func<T> f) => (T)Main.Invoke(f);

        public static IEnumerable<Control> Controles(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controles(x)));
        public static T Campo<T>(object dono, string nome) => (T)dono.GetType().GetField(nome, Membros).GetValue(dono);

        /// <summary>Calls a method of a form or control, private handlers included, on the UI thread.</summary>
        public object Chama(object dono, string metodo, params object[] args) => Na(() => dono.GetType().GetMethod(metodo, Membros).Invoke(dono, args));

        /// <summary>Clicks a menu item, toolbar item or button of a form.</summary>
        public void Clica(object dono, string nome) => Na(() =>
        {
            object item = Campo<object>(dono, nome);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else typeof(Control).GetMethod("OnClick", Membros).Invoke(item, new object[] { EventArgs.Empty });
        });

        public T Janela<T>() where T : Form => Na(() => Application.OpenForms.OfType<T>().LastOrDefault());

        /// <summary>Whether a dialog showed that text.</summary>
        public bool Viu(string texto) => Dialogos.Any(d => d.Contains(texto));

        public static TreeNode No(TreeView tv, int codigo, string tag = "2") => tv.Nodes.Find(codigo.ToString(), true).FirstOrDefault(n => n.Tag.ToString() == tag);

        /// <summary>Selects a node of the task tree, as a click does.</summary>
        public void Seleciona(int codigo, string tag = "2") => Na(() => Tasks.tvTasks.SelectedNode = No(Tasks.tvTasks, codigo, tag));

        public void Dispose()
        {
            Main.BeginInvoke((Action)Main.Close);
            thread.Join(30000);
            Assert.False(Dialogos.Any(d => d.StartsWith("Erro")), string.Join("\n", Dialogos));
        }
    }

    /// <summary>
    /// A fresh database per class; the settings (the first-run ones, in Portuguese), shortcuts and tree state files
    /// beside the runner are put back after each test.
    /// </summary>
    public abstract class TelaTestes : IClassFixture<BancoNovo>, IDisposable
    {
        protected static readonly string Configuracoes = Path.Combine(Application.StartupPath, "Configuracoes.xml");
        static readonly string[] arquivos = { Configuracoes, Path.Combine(Application.StartupPath, "ShortCuts.xml"), Path.Combine(Application.StartupPath, "ToogleTreeView.xml") };
        readonly string[] salvos = arquivos.Select(a => File.Exists(a) ? File.ReadAllText(a) : null).ToArray();
        protected readonly Processo.Task processo = new Processo.Task();

        protected TelaTestes()
        {
            // The program's own first-run settings, in Portuguese.
            File.Delete(Configuracoes);
            Program.CarregaConfiguracoes();
            Program.configuracoes.currentLanguage = Languages.Portuguese;
            Util.SerializaObjeto(typeof(Configs), Program.configuracoes);
        }

        public void Dispose()
        {
            for (int i = 0; i < arquivos.Length; i++)
                if (salvos[i] != null) File.WriteAllText(arquivos[i], salvos[i]); else File.Delete(arquivos[i]);
        }

        protected Entidade.Grupo NovoGrupo(string nome, int pai = int.MinValue)
        {
            processo.SalvaNovoGrupo(new Entidade.Grupo { Descricao = nome, CodigoPai = pai });
            return processo.ObtemUltimoGrupo();
        }

        protected Entidade.Task NovaTask(string nome, int grupo = int.MinValue, Entidade.EnumStatus status = Entidade.EnumStatus.Pendente, Entidade.EnumPrioridade prioridade = Entidade.EnumPrioridade.P05)
        {
            Entidade.Task task = new Entidade.Task { Nome = nome, CodigoGrupo = grupo, Status = status, Prioridade = prioridade, DataInicio = DateTime.Today,
                DataFim = DateTime.Today.AddDays(5), PrevisaoHoras = 10, HorasRealizadas = 0, PercentualRealizado = 0 };
            processo.SalvaDadosTask(task);
            return task;
        }
    }
}
