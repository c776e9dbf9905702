/*
 * Reads the filter controls into an Entidade.Task and asks Processo.Task for the RTF body of the
 * report chosen by the ReportTye given to the constructor. The report opens in a frmReportTasksRTF
 * under the same MDI parent. Load must fill the priority, dependency and group controls first,
 * because GeraRelatorio reads their indexes, items and checked nodes as they are. Any exception in
 * either step is logged through ExceptionHandler and shown in a message box, and no report window
 * opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Entidade;
using EasyTaskControl.Comum;
using EasyTaskControl.Processo;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;

namespace EasyTaskControl
{
    /// <summary>
    /// Filtro dos relatórios de tasks pendentes, resolvidas e atrasadas: monta uma task-filtro
    /// e exibe o relatório RTF correspondente.
    /// </summary>
    public partial class frmReportFilter : frmBase
    {
        /// <summary>
        /// Tipo de relatório
        /// </summary>
        public enum ReportTye { Pending, Solved, Overdue }

        /// <summary>
        /// titulo goes to lblTitulo, the caption and the report window; tipo alone decides which
        /// report GeraRelatorio requests.
        /// </summary>
        private string titulo;
        private ReportTye tipo;

        public frmReportFilter(string titulo, ReportTye tipo)
        {
            InitializeComponent();
            this.titulo = titulo;
            this.tipo = tipo;
        }

        private void frmReportFilter_Load(object sender, EventArgs e)
        {
            try
            {
                lblTitulo.Text = titulo;
                FuncoesComum.CarregaListaPrioridades(cmbPrioridade);
                FuncoesComum.CarregaListasDependencias(cmbDependeAlguem, cmbAlguemDepende);
                // Nenhum, the first item, filters nothing.
                cmbDependeAlguem.SelectedIndex = cmbAlguemDepende.SelectedIndex = 0;
                // Nodes are expanded so nested groups can be checked without opening each parent
                // first.
                FuncoesComum.CarregaTreeViewGrupos(new Processo.Task().ListaTodosGrupos(), tvGrupos);
                tvGrupos.ExpandAll();
            }
            catch (Exception ex)
            {
                TrataErro(ex, "frmReportFilter_Load()");
            }
        }

        /// <summary>
        /// Define o Caption da janela: o título do relatório
        /// </summary>
        public override void SetWindowTitle()
        {
            // Appends to the caption already set, so the base text stays in front of the report
            // title.
            this.Text += " - " + titulo;
        }

        private void cmdGerar_Click(object sender, EventArgs e)
        {
            GeraRelatorio();
        }

        private void cmdFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Monta o filtro, obtém o relatório RTF do tipo pedido e o exibe
        /// </summary>
        private void GeraRelatorio()
        {
            try
            {
                Entidade.Task filtro = new Entidade.Task();
                filtro.Nome = txtNome.Text.Trim();
                filtro.Descricao = txtDescricao.Text.Trim();
                // An unchecked picker sends DateTime.MinValue instead of a date, and .Date drops
                // the time of day from a checked one.
                filtro.DataInicio = dtDataInicio.Checked ? dtDataInicio.Value.Date : DateTime.MinValue;
                filtro.DataFim = dtDataFim.Checked ? dtDataFim.Value.Date : DateTime.MinValue;
                // Index 0 becomes EnumPrioridade.Todas; any other item is converted to int and
                // cast, so an item that is not numeric throws and ends in TrataErro.
                filtro.Prioridade = cmbPrioridade.SelectedIndex > 0 ? (EnumPrioridade)Convert.ToInt32(cmbPrioridade.SelectedItem) : EnumPrioridade.Todas;
                // The combo index is cast straight to Dependencia, so the item order loaded in
                // frmReportFilter_Load must follow the enum values; index 0 gives value 0.
                filtro.DependeAlguem = (Dependencia)cmbDependeAlguem.SelectedIndex;
                filtro.AlguemDepende = (Dependencia)cmbAlguemDepende.SelectedIndex;
                // No group checked means every group.
                filtro.Grupos = new List<int>();
                ObtemGruposMarcados(tvGrupos.Nodes, filtro.Grupos);

                Processo.Task processoTask = new Processo.Task();
                string rtf;
                // Pending and any value not listed fall to the default and produce the pending
                // report.
                switch (tipo)
                {
                    case ReportTye.Solved:
                        rtf = processoTask.ObtemCorpoRtfRelatorioTasksResolvidas(Program.configuracoes.currentLanguage, filtro);
                        break;
                    case ReportTye.Overdue:
                        rtf = processoTask.ObtemCorpoRtfRelatorioTasksAtrasadas(Program.configuracoes.currentLanguage, filtro);
                        break;
                    default:
                        rtf = processoTask.ObtemCorpoRtfRelatorioTasksPendentes(Program.configuracoes.currentLanguage, filtro);
                        break;
                }

                // The report window gets the same title; with no MDI parent here, MdiParent is
                // null and it opens as a top-level window.
                frmReportTasksRTF frmReport = new frmReportTasksRTF(rtf, titulo);
                frmReport.MdiParent = this.MdiParent;
                frmReport.Show();
            }
            catch (Exception ex)
            {
                TrataErro(ex, "GeraRelatorio()");
            }
        }

        /// <summary>
        /// Junta os códigos dos grupos marcados; a raiz marcada vale int.MinValue (tasks sem grupo).
        /// </summary>
        private void ObtemGruposMarcados(TreeNodeCollection nodes, List<int> grupos)
        {
            // Depth-first walk in which each node counts only if it is itself checked, whatever
            // its parent's state. Child names must parse as int, or Convert throws. Example: root
            // checked and child named "5" checked gives [int.MinValue, 5].
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    grupos.Add(node.Parent == null ? int.MinValue : Convert.ToInt32(node.Name));
                ObtemGruposMarcados(node.Nodes, grupos);
            }
        }

        /// <summary>
        /// Logs the exception with this window and method name, then shows the translated message
        /// followed by the inner exception text.
        /// </summary>
        private void TrataErro(Exception ex, string metodo)
        {
            ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao gerar um relatório de tasks.", new EntWindow("frmReportFilter", metodo, "Gera um relatório de tasks filtrado.")));
            MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
