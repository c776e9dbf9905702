/*
 * Fills a TreeView whose existing first node acts as the root, placing groups (Tag 1) and tasks
 * (Tag 2) beneath it. Before anything is added, each group whose parent is one of its own
 * descendants has its parent cleared, and that change is saved. Groups are added flat under the
 * root first, then each group with a parent is moved under its parent's node. Tasks are then
 * attached to their group's node, or to the root when they have no group or the group is not
 * found. LimpaGruposVazios later removes group nodes that ended up with no children, working
 * bottom-up.
 */
using System;
using System.Windows.Forms;
using TaskControl.Entidade;
using System.Collections.Generic;
using TaskControl.Processo;
using TaskControl.Comum;
using TaskControl.Entidade.Comum;
using System.Globalization;

namespace TaskControl
{
    public class FuncoesComum
    {
        /// <summary>
        /// Requires tvTasks.Nodes[0] to exist. Node Name holds the group code, which later lookups
        /// compare against CodigoPai and CodigoGrupo.
        /// </summary>
        public static void CarregaTreeViewGrupos(List<Grupo> listaGrupos, TreeView tvTasks)
        {
            ValidaInconsistenciaLista(listaGrupos);

            if (listaGrupos != null)
            {
                //Primeiro cria os grupos para depois posiciona os que tem pai!
                foreach (Grupo itemGrupo in listaGrupos)
                {
                    Grupo grupo = itemGrupo;
                    // Image 1 is shown normally and image 2 when selected; Tag 1 marks the node as
                    // a group for AdicionaTaskGrupo and LimpaGrupos.
                    TreeNode node = new TreeNode(grupo.Descricao, 1, 2);
                    node.Name = grupo.Codigo.ToString();
                    node.Tag = 1;
                    tvTasks.Nodes[0].Nodes.Add(node);
                }

                // Runs only after every group node exists, so a parent is found even when it
                // appears later in the list than its child.
                foreach (Grupo itemGrupo in listaGrupos)
                {
                    Grupo grupo = itemGrupo;
                    if (grupo.CodigoPai != Int32.MinValue)
                        PosicionaGrupo(grupo, tvTasks.Nodes[0].Nodes);
                }
            }
        }

        /// <summary>
        /// Groups are loaded first because tasks are placed by searching for their group's node.
        /// </summary>
        public static void CarregaTreeViewTasks(List<Grupo> listaGrupos, List<Entidade.Task> listaTasks, TreeView tvTasks, Boolean setaCores)
        {
            FuncoesComum.CarregaTreeViewGrupos(listaGrupos, tvTasks);

            if (listaTasks != null)
            {
                foreach (Entidade.Task itemTask in listaTasks)
                {
                    TreeNode node = new TreeNode(itemTask.Nome, 0, 0);
                    
                    node.Name = itemTask.Codigo.ToString();

                    node.Tag = 2;

                    node.ToolTipText = ObtemToolTipTask(itemTask);

                    // Marks in-progress tasks whose end date is before today in red, comparing
                    // dates only; for a task that ends today, the condition stays false.
                    if (setaCores && itemTask.Status == EnumStatus.Andamento && DateTime.Now.Date > itemTask.DataFim.Date)
                        node.ForeColor = System.Drawing.Color.Red;

                    if (itemTask.CodigoGrupo != Int32.MinValue)
                    {
                        // AdicionaTaskGrupo builds its own node, so the node prepared above is
                        // used only when the group is not found.
                        if(!AdicionaTaskGrupo(itemTask, tvTasks.Nodes[0], setaCores))
                            tvTasks.Nodes[0].Nodes.Add(node);
                    }
                    else
                        tvTasks.Nodes[0].Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Breaks parent cycles. Because the loop clears CodigoPai as it goes, later groups see the
        /// cleared value: in a cycle A→C, B→A, C→B, only the first member checked loses its parent
        /// and the others keep theirs.
        /// </summary>
        private static void ValidaInconsistenciaLista(List<Grupo> lista)
        {
            Processo.Task processoTask = new Processo.Task();

            if (lista != null && lista.Count > 0)
            {
                foreach (Grupo grupo in lista)
                {
                    if (grupo.CodigoPai != Int32.MinValue)
                    {
                        if (ExisteFilhoPai(grupo, grupo.CodigoPai, lista))
                        {
                            grupo.CodigoPai = Int32.MinValue;
                            // Persists the cleared parent through Processo.Task.SalvaNovoGrupo.
                            processoTask.SalvaNovoGrupo(grupo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search over the descendants of grupo (groups whose CodigoPai is its Codigo),
        /// returning true when one has Codigo equal to codigoPai. Example: A(1) with parent 3, B(2)
        /// with parent 1, C(3) with parent 2. Checking A finds child B, recurses into B, finds
        /// child C with code 3, and returns true.
        /// </summary>
        private static Boolean ExisteFilhoPai(Grupo grupo, Int32 codigoPai, List<Grupo> lista)
        {
            Boolean existe = false;
            foreach (Grupo filho in lista)
            {
                if (filho.CodigoPai == grupo.Codigo)
                {
                    if (filho.Codigo == codigoPai)
                    {
                        existe = true;
                        break;
                    }

                    existe = ExisteFilhoPai(filho, codigoPai, lista);
                }

                if (existe)
                {
                    break;
                }
            }

            return existe;
        }

        /// <summary>
        /// Find searches the whole subtree; the node always exists because the first pass added
        /// every group.
        /// </summary>
        private static void PosicionaGrupo(Grupo itemGrupo, TreeNodeCollection nodes)
        {
            TreeNode nodeGroup = nodes.Find(itemGrupo.Codigo.ToString(), true)[0]; //Pega o node do grupo correspondente no tvTasks

            // Detaches the node from the root level before re-adding it under its parent; if no
            // node carries the parent code, the group is left out of the tree.
            nodes.Remove(nodeGroup); //Remove este node corrente

            AdicionaNodeGrupo(nodes, itemGrupo, nodeGroup); //Adiciona o grupo correto no node correto!
        }

        /// <summary>
        /// Searches recursively for the node named after grupo.CodigoPai and appends the group node
        /// there; every group node name is a numeric code at this stage, so Convert.ToInt32 can
        /// parse it.
        /// </summary>
        private static void AdicionaNodeGrupo(TreeNodeCollection nodes, Grupo grupo, TreeNode node)
        {
            foreach (TreeNode nodeAux in nodes)
            {
                if (grupo.CodigoPai == Convert.ToInt32(nodeAux.Name))
                {
                    nodeAux.Nodes.Add(node);
                    break;
                }

                if (nodeAux.Nodes.Count > 0)
                    AdicionaNodeGrupo(nodeAux.Nodes, grupo, node);
            }
        }

        /// <summary>
        /// Dates use dd/MM/yyyy with the invariant culture, so the tooltip text does not vary with
        /// the system locale.
        /// </summary>
        private static String ObtemToolTipTask(Entidade.Task task)
        {
            return "ID: " + task.Codigo + " - " + 
                task.Nome + " - Prioridade: " + 
                task.Prioridade.ToString() + " - Início: " + 
                task.DataInicio.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " - Fim: " +
                task.DataFim.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Recursive search from node for a group node (Tag 1) whose name equals the task's group
        /// code; returns true once a new task node has been added there, and stops searching
        /// siblings at that point.
        /// </summary>
        private static bool AdicionaTaskGrupo(Entidade.Task task, TreeNode node, Boolean setaCores)
        {
            Boolean adicionou = false;

            if (Convert.ToInt32(node.Tag) == 1 && node.Name == task.CodigoGrupo.ToString())
            {
                TreeNode newNode = new TreeNode(task.Nome, 0, 0);
                newNode.Tag = 2;
                newNode.Name = task.Codigo.ToString();
                newNode.ToolTipText = ObtemToolTipTask(task);

                if (setaCores && task.Status == EnumStatus.Andamento && DateTime.Now.Date > task.DataFim.Date)
                    newNode.ForeColor = System.Drawing.Color.Red;

                node.Nodes.Add(newNode);
                adicionou = true;
            }
            else
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    adicionou = AdicionaTaskGrupo(task, childNode, setaCores);
                    if (adicionou)
                        break;
                }
            }

            return adicionou;
        }
        
        /// <summary>
        /// Removes group nodes with no children, including groups that become empty once their own
        /// empty subgroups are removed.
        /// </summary>
        public static void LimpaGruposVazios(TreeView tvGrupos)
        {
            List<TreeNode> listaRemover = LimpaGrupos(tvGrupos.Nodes[0], tvGrupos);

            foreach (TreeNode nodeRemover in listaRemover)
                tvGrupos.Nodes[0].Nodes.Remove(nodeRemover);
        }

        /// <summary>
        /// Post-order: children are cleaned first, so a group that contained only empty groups is
        /// itself empty when checked. Returns at most this node, for the caller to remove.
        /// </summary>
        private static List<TreeNode> LimpaGrupos(TreeNode node, TreeView tvGrupos)
        {
            List<TreeNode> listaRemover = new List<TreeNode>();

            //Recursivamente primeiro so limpa
            //Os grupos filhos
            if(node.Nodes.Count > 0)
            {
                foreach (TreeNode nodeFilho in node.Nodes)
                    listaRemover.AddRange(LimpaGrupos(nodeFilho, tvGrupos));
            }

            // Removal is deferred until after the foreach over node.Nodes, because changing a
            // collection while enumerating it throws.
            foreach (TreeNode nodeRemover in listaRemover)
                tvGrupos.Nodes[0].Nodes.Remove(nodeRemover);

            // Reset so that only this node's own emptiness decides the result passed to the
            // caller.
            listaRemover = new List<TreeNode>();

            //Verifica se está vazio para remover
            if (Convert.ToInt32(node.Tag) == 1 && node.Nodes.Count == 0)
                listaRemover.Add(node);

            return listaRemover;
        }
    }
}
