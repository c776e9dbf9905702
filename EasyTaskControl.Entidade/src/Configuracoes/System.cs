/*
 * Holds the user's settings as public read/write properties so XmlSerializer can save and reload
 * them: sort and language, schedule and sound alerts, general options, colours and font, and
 * window layout. Initializers set the values a fresh object starts with; members without one start
 * at their type's default (false, 0 or null). On reload, a value missing from the file keeps that
 * starting value.
 */
using System;
using System.Windows.Forms;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl.Entidade.Configuracoes
{
    /// <summary>
    /// Configurações do sistema, gravadas em Configuracoes.xml por Util.SerializaObjeto (XmlSerializer:
    /// element names are these member names, enums are written by name).
    /// </summary>
    public class System
    {
        #region Ordenação e idioma
        public Languages currentLanguage { get; set; }
        public TipoOrdenacaoTasks tipoOrdenacao { get; set; }
        public SentidoOrdenacao sentido { get; set; }
        #endregion

        #region Schedule
        /// <summary>
        /// Seconds between schedule checks (5 to 86400).
        /// </summary>
        public int timeSleepSecondsSchedule { get; set; } = 5;
        public bool avisoSonoro { get; set; }
        /// <summary>
        /// Milliseconds between beeps.
        /// </summary>
        public int intervaloAvisoSonoro { get; set; }
        /// <summary>
        /// 0 repeats without limit.
        /// </summary>
        public int repeticaoAvisoSonoro { get; set; }
        public bool PlayBeep { get; set; }
        public string WavFilePath { get; set; } = string.Empty;
        #endregion

        #region Default
        public bool MostrarDicas { get; set; }
        public bool MinimizeToTaskBar { get; set; }
        public bool CompactarBancoDados { get; set; }
        public bool SendErrorReport { get; set; }
        public bool AlertBeforeOverdue { get; set; }
        /// <summary>
        /// Percentage of a task's deadline used with AlertBeforeOverdue; a new object starts at 50,
        /// halfway.
        /// </summary>
        public int PercentOverdueAlerta { get; set; } = 50;
        public bool CheckForUpdates { get; set; }
        /// <summary>
        /// Days between update checks; UcConfigDefault's scroll bar offers 1 to 30, but a new
        /// object starts at 0.
        /// </summary>
        public int CheckUpdateDays { get; set; }
        /// <summary>
        /// DateTime.MinValue means never checked.
        /// </summary>
        public DateTime LastUpdateCheck { get; set; } = DateTime.MinValue;
        #endregion

        #region Lay-out
        /// <summary>
        /// Both colours are null on a new object; Program.CarregaConfiguracoes sets them when it
        /// creates the defaults on first run.
        /// </summary>
        public ConfigurationColor BackColor { get; set; }
        public ConfigurationColor ForeColor { get; set; }
        public bool ContainersTransparent { get; set; }
        /// <summary>
        /// 0 means 8.
        /// </summary>
        public float FontSize { get; set; }
        #endregion

        #region Janela
        public FormWindowState WindowState { get; set; }
        public bool ViewToolBar { get; set; }
        public bool ViewStatusBar { get; set; }
        public bool WordWrapText { get; set; }
        public bool AcceptTabText { get; set; }
        public bool WordWrapTextObs { get; set; }
        public bool AcceptTabTextObs { get; set; }
        public bool ShowBlankGroups { get; set; }
        public bool ShowSolvedTasks { get; set; }
        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild the object.
        /// </summary>
        public System() { }
    }
}
