/*
 * Handles the task tree's group-wide actions and a few window tools. Tree nodes with Tag "0" or
 * "1" are groups, and the other nodes are tasks whose Name holds the numeric task id. Export and
 * group deletion both walk a node's subtree recursively: export writes one file per task, and
 * deletion removes each task node. Other methods send the selected task by e-mail, pause the
 * scheduler while the database is compacted, and let the search panel be dragged with the mouse.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using TaskControl.Entidade;
using TaskControl.Processo;
using TaskControl.Comum;

namespace TaskControl
{
    public partial class frmTasks : Form
    {
        public enum TipoExpand { Expand, Colapse }
        
        #region Procs Export

        /// <summary>
        /// Any Tag other than "0" or "1" counts as a task here, so an unexpected tag still goes to
        /// ObtemTask, and a Name that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        private void SalvaTasksGrupo(TreeNode node, string path,string type)
        {
            if ((node.Tag.ToString() == "1") || (node.Tag.ToString() == "0"))
            {
                #region Task Grupo

                // Grupo
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in node.Nodes)
                        SalvaTasksGrupo(childNode,path,type);
                }

                #endregion
            }
            else
            {
                #region Task

                //Task
                TaskControl.Processo.Task task = new TaskControl.Processo.Task();
                TaskControl.Entidade.Task atask = task.ObtemTask(Convert.ToInt32(node.Name));
                // A task that no longer exists in storage returns null and is skipped without a
                // file being written.
                if (atask != null)
                {
                    // Salvar Task Arquivo
                    string fileName = Path.Combine(path, Util.RemoveInvalidCharactersFileName(atask.Nome) + "." + type);
                    // The comparison ignores case, but fileName keeps type as given: "TXT" writes
                    // text into "Name.TXT", and an unknown type such as "pdf" writes XML into a
                    // file ending ".pdf".
                    switch (type.ToLowerInvariant())
                    {
                        case "xml":
                            SalvarTaskComoXML(fileName, atask);
                            break;
                        case "doc":
                            SalvarTaskComoWordDocument(fileName, atask);
                            break;
                        case "txt":
                            SalvarTaskComoText(fileName, atask);
                            break;
                        default:
                            SalvarTaskComoXML(fileName, atask);
                            break;
                    }
                    // Fim
                }
                #endregion
            }
        }
        #endregion

        #region Events Send By Email
        #region Procs Sends By Email
        /// <summary>
        /// Nothing happens when no task is selected. The e-mail window opens modeless with this
        /// form as owner, and any error is reported with its inner exception details.
        /// </summary>
        private void SendSelectedTaskByEMail()
        {
            try
            {
                TaskControl.Entidade.Task task = ObtemTaskSelecionada();
                if (task != null)
                {
                    frmEmailTaks el = new frmEmailTaks(task);
                    el.Show(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93","Ocorreu um erro durante o processo. Detalhes: ") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region CompactDataBase()
        /// <summary>
        /// The scheduler is stopped before the compaction dialog and restarted only after
        /// ShowDialog returns, so no scheduled work touches the database during compaction.
        /// </summary>
        private void CompactDataBase()
        {
            if (MessageBox.Show(Translator.Translate("Msg99","Deseja realmente iniciar a compactação do banco de dados?\r\n\r\nAo iniciar esse processo o banco de dados não deve ser utilizado portanto,\r\n aguarde o término da compactação para utilizar o Sistema novamente.\r\n\r\nCompactar agora?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                schedule.StopingService();
                frmCompactarBanco fcb = new frmCompactarBanco();
                fcb.ShowDialog(this);
                schedule.InitializingService();
            }
        }
        #endregion

        #region txtDescricaoChanged(bool status), txtObservacaoChanged(bool status)
        private void txtDescricaoChanged(bool status)
        {
            SetTaskChanged(status);
        }

        private void txtObservacaoChanged(bool status)
        {
            SetTaskChanged(status);
        }
        #endregion

        #region Procs Excluir Grupo/Projeto de Tasks
        /// <summary>
        /// The tree is reloaded whether the user answers Yes or No, as long as a group node is
        /// selected.
        /// </summary>
        private void ExcluirTodasTasksGrupo()
        {
            try
            {
                if (tvTasks.SelectedNode != null && ((tvTasks.SelectedNode.Tag.ToString() == "1") || (tvTasks.SelectedNode.Tag.ToString() == "0")))
                {
                    if (MessageBox.Show(Translator.Translate("Msg100","Deseja realmente excluir todas as tasks do grupo selecionado?"), "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        ExecutarExclusaoTodasTasksGrupo(tvTasks.SelectedNode);
                    CarregaListaTasks();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Translator.Translate("Msg93","Ocorreu um erro durante o processo. Detalhes") + Util.ObtemInnerException(ex), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Children are visited before the tag check, so a task nested several groups deep is
        /// deleted too. Only nodes tagged "2" are deleted, and the group nodes themselves are left
        /// alone.
        /// </summary>
        private void ExecutarExclusaoTodasTasksGrupo(TreeNode node)
        {
            // Grupo
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in node.Nodes)
                    ExecutarExclusaoTodasTasksGrupo(childNode);
            }

            // Task
            if (node.Tag.ToString() == "2")
            {

                TaskControl.Processo.Task task = new TaskControl.Processo.Task();
                task.ExcluiTask(new TaskControl.Entidade.Task(Convert.ToInt32(node.Name)));
            }
        }
        #endregion

        private enum SentidoMoveTask { Preview, Next }
        
        /// <summary>
        /// The mouse capture is released first, and then the system command is sent to the search
        /// panel's handle so that Windows carries on the move.
        /// </summary>
        private void moverPopUpPesquisa()
        {
            ReleaseCapture();
            SendMessage(pnlSearchTasks.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// Fires on every mouse movement while the left button is held down, and each time starts
        /// the panel move again.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                moverPopUpPesquisa();
            }
        }

        /// <summary>
        /// Formatting actions for the description and notes text, covering character styles,
        /// paragraph alignment and the two colours.
        /// </summary>
        private enum TipoFormato
        {
            Bold,
            Italic,
            Underline,
            Left,
            Rigth,
            Center,
            Justify,
            ForeColor,
            BackColor,
        }
    }
}
