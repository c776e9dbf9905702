/*
 * Builds and keeps in step the WinForms trees of task groups and tasks, and holds form helpers for
 * colours, combo lists, ListView sorting, e-mail checks and localized text. Group and task rows
 * arrive as flat lists: MatchSortTasks nests and sorts them under a synthetic root for
 * BindNodeElements, while the four-argument CarregaTreeViewTasks builds the tree once and later
 * reconciles it in place. Group and task nodes store their code as Name and a TreeNodeIcon value
 * in Tag, and int.MinValue means no parent or no group. Empty groups detached from the tree are
 * remembered in one static list that the restore, update and removal routines all edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyTaskControl.Processo;
using EasyTaskControl.Entidade;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade.Comum;
using Translating = EasyTaskControl.Entidade.Comum.Translating;
using Task = EasyTaskControl.Entidade.Task;

namespace EasyTaskControl
{
    /// <summary>
    /// All members are static, so the hidden-group record below is shared by every tree this class
    /// touches, not kept per form.
    /// </summary>
    public class FuncoesComum
    {
        /// <summary>
        /// Record of group nodes that ShowBlankGroups detached because they were empty. Each entry
        /// keeps the node, its former parent, index and expanded state so RestoreHiddenNode can put
        /// it back. Null means nothing is hidden. Entries are added only by ShowBlankGroups and
        /// dropped by RestoreHiddenNode, BindNodeElements, DeleteMissingGroups,
        /// RemoveGroupFromHideNodes and the show branch of ShowBlankGroups, so new code that
        /// detaches or deletes group nodes has to keep this list in step.
        /// </summary>
        private static List<HideTreeNode> hideNodes;

        /// <summary>
        /// Remove HideNodes related to group
        /// </summary>
        /// <param name="idGrupo">Group ID</param>
        public static void RemoveGroupFromHideNodes(int idGrupo)
        {
            // Descendants are handled before the group itself. The child groups come from the data
            // layer rather than from the tree, so a hidden subtree is cleared even though its
            // nodes are detached. With no hidden entries the method does nothing, not even the
            // data query.
            if (hideNodes != null && hideNodes.Count > 0)
            {
                EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();
                List<Grupo> listaChildGroup = task.ObtemGruposFilhos(idGrupo);

                if (listaChildGroup != null && listaChildGroup.Count > 0)
                    foreach (Grupo itemGroup in listaChildGroup)
                        RemoveGroupFromHideNodes(itemGroup.Codigo);

                // Matching is by node Name only, which is enough because only group nodes are ever
                // stored here; Find returns the first match, so one entry per call is removed.
                HideTreeNode hideNodeFound = hideNodes.Find(delegate(HideTreeNode search)
                    {
                        return search.HideNode.Name == idGrupo.ToString();
                    });

                if (hideNodeFound != null)
                    hideNodes.Remove(hideNodeFound);                    
            }
        }

        /// <summary>
        /// Sort list of tasks
        /// </summary>
        /// <param name="listaGruposGlobal">List of groups (Group list -> Task list -> (Group list -> Task list))</param>
        /// <param name="tipoOrdenacaoTasks">Field to sort from</param>
        /// <param name="sentidoOrdenacao">Order direction</param>
        public static void SortFullTasks(List<Grupo> listaGruposGlobal, TipoOrdenacaoTasks tipoOrdenacaoTasks, SentidoOrdenacao sentidoOrdenacao)
        {
            // Sorts in place and depth first: each level's groups are ordered by description, then
            // every group's child groups are sorted recursively before its own task list. A null
            // or empty list ends the recursion.
            if (listaGruposGlobal != null && listaGruposGlobal.Count > 0)
            {
                SortGroupList(listaGruposGlobal);

                foreach (Grupo itemGrupo in listaGruposGlobal)
                {
                    if (itemGrupo.ChildGroups != null && itemGrupo.ChildGroups.Count > 0)                    
                        SortFullTasks(itemGrupo.ChildGroups, tipoOrdenacaoTasks, sentidoOrdenacao);    

                    // A null task list is accepted here, since SortTaskList checks for null.
                    SortTaskList(itemGrupo.ListaTasks, tipoOrdenacaoTasks, sentidoOrdenacao);
                }                
            }
        }

        /// <summary>
        /// Sort list os groups by description
        /// </summary>
        /// <param name="listaGrupos">List of groups</param>
        public static void SortGroupList(List<Grupo> listaGrupos)
        {
            // Ordering uses string.CompareTo, which follows the current culture; a null Descricao
            // throws NullReferenceException when it is the instance being compared.
            if (listaGrupos != null)
                listaGrupos.Sort(delegate(Grupo compare1, Grupo compare2)
                {
                    return compare1.Descricao.CompareTo(compare2.Descricao);
                });                                                    
        }

        /// <summary>
        /// Assemble groups and tasks list
        /// </summary>
        /// <param name="listaGrupos">List of groups without group and task relation</param>
        /// <param name="listaTasks">List of tasks</param>
        /// <param name="tipo">Field to sort from</param>
        /// <param name="sentido">Order direction</param>
        /// <returns>List of groups with group and task relation</returns>
        public static List<Grupo> MatchSortTasks(List<Grupo> listaGrupos, List<Task> listaTasks, TipoOrdenacaoTasks tipo, SentidoOrdenacao sentido)
        {
            // Builds a one-element list whose single group is a synthetic root (code int.MinValue,
            // text "Tasks"). Ungrouped tasks go into the root's task list and top-level groups
            // into its ChildGroups; BindNodeElements recognizes the root by its code and adds no
            // node for it.
            List<Grupo> retorno = new List<Grupo>();
            Grupo grupoRaiz = new Grupo();
            grupoRaiz.Codigo = int.MinValue;
            grupoRaiz.Descricao = "Tasks";
            grupoRaiz.ChildGroups = new List<Grupo>();         

            if (listaGrupos != null)
            {
                // Sorting before the parent links are made means each ChildGroups list is filled
                // in description order too, because children are appended while walking the sorted
                // list.
                SortGroupList(listaGrupos);

                if (listaTasks != null && listaTasks.Count > 0)
                {
                    foreach (Grupo itemGrupo in listaGrupos)
                    {
                        // Each group receives a new list of the tasks whose group code equals its
                        // own, possibly empty. When listaTasks is null or empty this step is
                        // skipped and ListaTasks keeps whatever it held.
                        itemGrupo.ListaTasks = listaTasks.FindAll(delegate(Task search)
                        {
                            return search.CodigoGrupo == itemGrupo.Codigo;
                        });

                        if(itemGrupo.ListaTasks != null && itemGrupo.ListaTasks.Count > 0)
                            SortTaskList(itemGrupo.ListaTasks, tipo, sentido);
                    }
                }

                // Links each group that has a parent code under the group carrying that code.
                // Example: groups 5 (no parent) and 8 (parent 5) leave 8 in the ChildGroups of 5.
                // A parent code that matches no group attaches nothing.
                for (int i = 0; i < listaGrupos.Count; i++)
                {
                    if (listaGrupos[i].CodigoPai != int.MinValue)
                    {
                        Grupo grupoEncontrado = listaGrupos.Find(delegate(Grupo search)
                        {
                            return search.Codigo == listaGrupos[i].CodigoPai;
                        });

                        if (grupoEncontrado != null)
                        {
                            if (grupoEncontrado.ChildGroups == null)
                                grupoEncontrado.ChildGroups = new List<Grupo>();

                            grupoEncontrado.ChildGroups.Add(listaGrupos[i]);
                        }
                    }
                }

                // Removes every group that has a parent code, leaving only top-level groups; i
                // steps back because RemoveAt shifts the next item into slot i. Nested groups stay
                // reachable through their parent's ChildGroups, while a group whose parent code
                // matched no group is left out of the result.
                for (int i = 0; i < listaGrupos.Count; i++)
                {
                    if (listaGrupos[i].CodigoPai != int.MinValue)
                    {
                        listaGrupos.RemoveAt(i);
                        i--;
                    }
                }

                if (listaTasks != null)
                {
                    // Ungrouped tasks are taken here and sorted like the grouped ones.
                    grupoRaiz.ListaTasks = listaTasks.FindAll(delegate(Task search)
                    {
                        return search.CodigoGrupo == int.MinValue;
                    }); 
                    SortTaskList(grupoRaiz.ListaTasks, tipo, sentido);
                }

                // Only the top-level groups are attached to the root; everything below them hangs
                // off their own ChildGroups.
                grupoRaiz.ChildGroups.AddRange(listaGrupos);
            }
            else
            {                
                // With no group list, the tasks are sorted in place and the root takes that same
                // list instance, so the caller's list is reordered too.
                if(listaTasks != null && listaTasks.Count > 0)
                {
                    SortTaskList(listaTasks, tipo, sentido);
                    grupoRaiz.ListaTasks = listaTasks;
                }
            }

            retorno.Add(grupoRaiz);
            return retorno;
        }

        /// <summary>
        /// Sort task list
        /// </summary>
        /// <param name="listaTasks">Task list to sort</param>
        /// <param name="tipo">Field to sort from</param>
        /// <param name="sentido">Order direction</param>
        public static void SortTaskList(List<Task> listaTasks, TipoOrdenacaoTasks tipo, SentidoOrdenacao sentido)
        {
            // Sorts in place. The comparer picks the field from tipo and swaps the operands for
            // Decrescente instead of negating the result. Example with Prioridade: priorities 3,
            // 1, 2 end as 1, 2, 3 for Crescente and as 3, 2, 1 for Decrescente.
            if (listaTasks != null)
            {
                listaTasks.Sort(delegate(Task compare1, Task compare2)
                {
                    int retorno = 0;

                    // A tipo or sentido value not handled below leaves retorno at 0, so every pair
                    // compares equal; List.Sort is not stable, so equal keys keep no guaranteed
                    // order.
                    switch (tipo)
                    {
                        case TipoOrdenacaoTasks.Prioridade:
                            if (sentido == SentidoOrdenacao.Crescente)
                                retorno = compare1.Prioridade.CompareTo(compare2.Prioridade);
                            else if (sentido == SentidoOrdenacao.Decrescente)
                                retorno = compare2.Prioridade.CompareTo(compare1.Prioridade);
                            break;
                        case TipoOrdenacaoTasks.DataInicio:
                            if (sentido == SentidoOrdenacao.Crescente)
                                retorno = compare1.DataInicio.CompareTo(compare2.DataInicio);
                            else if (sentido == SentidoOrdenacao.Decrescente)
                                retorno = compare2.DataInicio.CompareTo(compare1.DataInicio);
                            break;
                        case TipoOrdenacaoTasks.DataFim:
                            if (sentido == SentidoOrdenacao.Crescente)
                                retorno = compare1.DataFim.CompareTo(compare2.DataFim);
                            else if (sentido == SentidoOrdenacao.Decrescente)
                                retorno = compare2.DataFim.CompareTo(compare1.DataFim);
                            break;
                        // Names compare with string.CompareTo, so their order follows the current
                        // culture.
                        case TipoOrdenacaoTasks.Nome:
                            if (sentido == SentidoOrdenacao.Crescente)
                                retorno = compare1.Nome.CompareTo(compare2.Nome);
                            else if (sentido == SentidoOrdenacao.Decrescente)
                                retorno = compare2.Nome.CompareTo(compare1.Nome);
                            break;
                    }

                    return retorno;
                });
            }
        }        

        /// <summary>
        /// Fill TreeView with groups and tasks
        /// </summary>
        /// <param name="listaGrupos">List of groups with group and task relation</param>
        /// <param name="tvTasks">TreeView</param>
        public static void CarregaTreeViewTasks(List<Grupo> listaGrupos, TreeView tvTasks, bool setaCores)
        {
            // Expects listaGrupos[0] to be the root built by MatchSortTasks and tvTasks.Nodes[0]
            // to be the tree's top node; the top node's children are cleared and the whole tree is
            // rebuilt from the nested lists.
            tvTasks.Nodes[0].Nodes.Clear();           
            BindNodeElements(listaGrupos[0], tvTasks.Nodes[0]);
        }

        /// <summary>
        /// Recusive routine to bind a manualy generated list to TreeView.
        /// </summary>
        /// <param name="group">Element from the list</param>
        /// <param name="baseNode">Parent node to the element</param>
        private static void BindNodeElements(Grupo group, TreeNode baseNode)
        {
            // The synthetic root gets no node: its child groups and tasks go straight under
            // baseNode. Any other group gets its own node, filled with child groups and then tasks
            // before it is attached, so group nodes come before task nodes within a group.
            if (group.Codigo != int.MinValue)
            {
                TreeNode newNode = new TreeNode(group.Descricao, 0, 1);
                newNode.Name = group.Codigo.ToString();
                newNode.Tag = (int)TreeNodeIcon.Group;

                if (group.ChildGroups != null && group.ChildGroups.Count > 0)
                {
                    group.ChildGroups.ForEach(delegate(Grupo itemGroup)
                    {
                        FuncoesComum.BindNodeElements(itemGroup, newNode);
                    });
                }
              
                AddTasksOnGroupNode(group.ListaTasks, newNode);
                
                baseNode.Nodes.Add(newNode);

                // Caso o item tenha sido ocultado, vaificar se continua vazio.
                // Se o filho tiver task faz o ajuste nos itens ocultos.                
                HideTreeNode hiddenGroup = GetHiddedGroup(group.Codigo.ToString());
                // The entry holds the old detached node, while the group has just been rebuilt as
                // a new node; when the group or any descendant now holds tasks the entry is
                // dropped so a later restore does not bring the old node back. A group that is
                // still empty stays listed.
                if (hiddenGroup != null)
                {
                    if (HasTasks(group))
                        hideNodes.Remove(hiddenGroup);                    
                }
            }
            else
            {
                if (group.ChildGroups != null && group.ChildGroups.Count > 0)
                {
                    group.ChildGroups.ForEach(delegate(Grupo itemGroup)
                    {
                        FuncoesComum.BindNodeElements(itemGroup, baseNode);
                    });
                }

                AddTasksOnGroupNode(group.ListaTasks, baseNode);
            }
        }

        /// <summary>
        /// Hide/Show empty groups
        /// </summary>
        /// <param name="nodes">Node with childs</param>
        /// <param name="showBlank">Show or hide</param>
        /// <param name="tvTasks">TreeView where the nodes will be moved</param>
        public static void ShowBlankGroups(TreeNodeCollection nodes, bool showBlank, TreeView tvTasks)
        {
            // With showBlank false, walks the given level and hides every group node without
            // children, recursing first so groups left empty by hidden children are caught in the
            // same call. Example: group A holding only an empty group B ends with B hidden inside
            // the recursion and then A hidden too. With showBlank true every remembered entry is
            // restored and the record reset.
            if (!showBlank)
            {
                if (nodes != null && nodes.Count > 0)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].Nodes.Count > 0)
                            ShowBlankGroups(nodes[i].Nodes, showBlank, tvTasks);

                        // Tag holds a boxed TreeNodeIcon int, so both sides are compared as
                        // strings; task nodes and groups that still have children stay in place.
                        if (nodes[i].Tag.ToString() == ((int)TreeNodeIcon.Group).ToString() && nodes[i].Nodes.Count == 0)
                        {
                            if (hideNodes == null)
                                hideNodes = new List<HideTreeNode>();
                            
                            // An entry already recorded under the same name and tag is not added
                            // again, but the node is detached either way.
                            if (hideNodes.Find(delegate(HideTreeNode search)
                                {
                                    return search.HideNode.Name == nodes[i].Name && search.HideNode.Tag.ToString() == nodes[i].Tag.ToString();
                                }) == null)
                            {
                                HideTreeNode hideNode = new HideTreeNode();
                                hideNode.ParentNode = nodes[i].Parent;
                                hideNode.HideNode = nodes[i];
                                hideNode.PreviewIndex = nodes[i].Index;
                                hideNode.Expanded = nodes[i].IsExpanded;
                                hideNodes.Add(hideNode);
                            }
                            
                            nodes[i].Remove();
                            // After a removal the scan restarts from index 0 because later nodes
                            // shifted down; nodes already checked are simply visited again.
                            i = -1;
                        }
                    }
                }
            }
            else
            {
                if (hideNodes != null && hideNodes.Count > 0)
                {
                    for (int i = 0; i < hideNodes.Count; i++)
                    {
                        // RestoreHiddenNode removes the entry from hideNodes when it finds the
                        // parent, so the index steps back to read the element that moved into slot
                        // i. If an entry cannot be restored, it stays and the loop moves on.
                        HideTreeNode currentHidden = hideNodes[i];
                        RestoreHiddenNode(tvTasks, currentHidden);
                        if (!hideNodes.Contains(currentHidden))
                            i--;
                    }
                    // After the loop the list is reset to null, meaning "nothing hidden". Entries
                    // that could not be restored are dropped.
                    hideNodes = null;
                }
            }
        }

        /// <summary>
        /// Get HiddenNodeGroup from Group
        /// </summary>
        /// <param name="idGroup">Group ID</param>
        /// <returns>HideNodeGroup</returns>
        public static HideTreeNode GetHiddedGroup(string idGroup)
        {
            // Returns the first hidden entry whose node name equals the given code string, or null
            // when nothing is hidden or no entry matches.
            return hideNodes != null ? hideNodes.Find(delegate(HideTreeNode search)
                {
                    return search.HideNode.Name == idGroup;
                }) : null;
        }

        /// <summary>
        /// Check if a group or one of its child groups has tasks
        /// </summary>
        /// <param name="group">Group</param>
        /// <returns>Has tasks = true, No tasks = false</returns>
        private static bool HasTasks(Grupo group)
        {
            bool hasTasks = false;

            if (group != null)
            {
                // A group's own tasks decide first; only when it has none are child groups
                // searched, depth first, stopping at the first descendant with tasks. A null
                // group, or one with neither tasks nor children, gives false.
                if (group.ListaTasks != null && group.ListaTasks.Count > 0)
                {
                    hasTasks = true;
                }
                else if (group.ChildGroups != null && group.ChildGroups.Count > 0)
                {
                    foreach (Grupo childGroup in group.ChildGroups)
                    {
                        hasTasks = HasTasks(childGroup);
                        if (hasTasks)
                            break;
                    }
                }
            }

            return hasTasks;
        }

        /// <summary>
        /// Add tasks to an TreeNode (node.Add(new TreeNode()))
        /// </summary>
        /// <param name="list">Task list</param>
        /// <param name="baseNode">Node to insert the tasks</param>
        private static void AddTasksOnGroupNode(List<Task> list, TreeNode baseNode)
        {
            // Task nodes are appended in list order, so a list already sorted by SortTaskList
            // keeps that order in the tree; colours are always applied to them.
            if (list != null && list.Count > 0)
            {
                list.ForEach(delegate(Task itemTask)
                {
                    baseNode.Nodes.Add(FuncoesComum.CreateNewTaskNode(itemTask, true));
                });
            }
        }

        /// <summary>
        /// Fill Group TreeView 
        /// </summary>
        /// <param name="listaGrupos">Lista de Grupos</param>
        /// <param name="tvGroups">TreeView que deverá ser preenchido</param>
        public static void CarregaTreeViewGrupos(List<Grupo> listaGrupos, TreeView tvGroups)
        {                
            // Fills the tree in two passes under tvGroups.Nodes[0]: first every group becomes a
            // flat child of that node, then each group with a parent is moved under its parent's
            // node. The flat pass makes sure the parent node exists even when a child comes before
            // its parent in the list.
            tvGroups.Nodes[0].Text = GetGroupDescription();
            // Parent cycles are broken, and the changed groups saved, before any node is moved
            // under another.
            ValidaInconsistenciaLista(listaGrupos);
            
            if(listaGrupos != null)
            {
                foreach (Grupo itemGrupo in listaGrupos)
                {                    
                    Grupo grupo = itemGrupo;
                    TreeNode node = new TreeNode(grupo.Descricao, 0, 1);
                    node.Name = grupo.Codigo.ToString();
                    node.Tag = (int)TreeNodeIcon.Group;
                    tvGroups.Nodes[0].Nodes.Add(node); 
                }
                
                // Groups with a parent are moved in list order; moving a node carries its subtree
                // along, so a child placed earlier goes wherever its parent is moved later.
                foreach (Grupo itemGrupo in listaGrupos)
                {
                    Grupo grupo = itemGrupo;

                    if (grupo.CodigoPai != int.MinValue)
                        PosicionaGrupo(grupo, tvGroups.Nodes[0].Nodes);
                }
            }
        }

        /// <summary>
        /// Get Group Description through MultLanguage
        /// </summary>
        /// <returns>Retorno no idioma correto</returns>
        private static string GetGroupDescription()
        {
            string retorno = string.Empty;
            
            // Only the three handled languages produce text; any other value returns an empty
            // string.
            switch (Program.configuracoes.currentLanguage)
            {                
                case Translating.Languages.English:
                    retorno = "Groups";
                    break;
                case Translating.Languages.Portuguese:
                    retorno = "Grupos";
                    break;
                case Translating.Languages.Spanish:
                    retorno = "Grupos";
                    break;
            }

            return retorno;
        }

        /// <summary>
        /// Fill/Update Tasks TreeView 
        /// </summary>
        /// <param name="listaGrupos">Lista de grupos</param>
        /// <param name="listaTasks">Lista de tasks</param>
        /// <param name="tvTasks">TreeView que deverá ser preenchido</param>
        /// <param name="setaCores">Determina se deve alterar as cores</param>
        public static void CarregaTreeViewTasks(List<Grupo> listaGrupos, List<Task> listaTasks, TreeView tvTasks, bool setaCores)
        {            
            // An empty top node means a first load: the group skeleton is built and each task is
            // put into its group node, or straight under the top node when it has no group or its
            // group node is not found. Otherwise the existing tree is reconciled by
            // UpdateTreeViewTasks instead of being rebuilt.
            if (tvTasks.Nodes[0].Nodes.Count == 0)
            {
                CarregaTreeViewGrupos(listaGrupos, tvTasks);

                if (listaTasks != null)
                {
                    foreach (Task task in listaTasks)
                    {
                        // This node is used only in the fallbacks; AdicionaTaskGrupo builds its
                        // own node when it finds the group.
                        TreeNode node = CreateNewTaskNode(task, setaCores);                        

                        if (task.CodigoGrupo != int.MinValue)
                        {
                            if (!AdicionaTaskGrupo(task, tvTasks.Nodes[0], setaCores))
                                tvTasks.Nodes[0].Nodes.Add(node);
                        }
                        else
                        {
                            tvTasks.Nodes[0].Nodes.Add(node);
                        }
                    }
                }
            }
            else
            {
                UpdateTreeViewTasks(listaGrupos, listaTasks, tvTasks, setaCores);
            }            
        }

        /// <summary>
        /// Atualiza o treeview de Tasks
        /// </summary>        
        private static void UpdateTreeViewTasks(List<Grupo> listaGrupos, List<Task> listaTasks, TreeView tvTasks, bool setaCores)
        {
            // Groups gone from the data are removed first, along with their hidden entries, so
            // renaming and adding only meet live groups; stale task nodes go next; then tasks are
            // added or refreshed, and last every task node is moved to its current group, which
            // needs the earlier steps to have created any new group node or the move finds no
            // target.
            DeleteMissingGroups(listaGrupos, tvTasks.Nodes[0].Nodes, tvTasks);
            
            if (listaGrupos != null && listaGrupos.Count > 0)
                AddUpdateNewGroups(listaGrupos, tvTasks.Nodes[0].Nodes, tvTasks);

            DeleteMissingTasks(listaTasks, tvTasks.Nodes[0].Nodes, tvTasks);

            if (listaTasks != null && listaTasks.Count > 0)
            {
                AddUpdateTasks(listaTasks, tvTasks.Nodes[0].Nodes, tvTasks, setaCores);
                CheckTaskPosition(listaTasks, tvTasks.Nodes[0].Nodes, tvTasks);
            }
        }

        /// <summary>
        /// Muda nó de posição
        /// </summary>
        /// <param name="tvTasks">TreeView Principal</param>
        /// <param name="node">Nó</param>
        /// <param name="newNodeName">Nó de destino</param>
        public static void ChangeNodePosition(TreeView tvTasks, TreeNode node, string newNodeName)
        {
            // The target is the node named after the group code, or the node named "ndPendentes"
            // when the code is int.MinValue, searched over the whole tree. The task moves under
            // the first match tagged Group or Main and stays where it is when none qualifies.
            // newNodeName must parse as an int, since Convert.ToInt32 throws otherwise.
            TreeNode[] destinoNodeArray = tvTasks.Nodes.Find(Convert.ToInt32(newNodeName) != int.MinValue ? newNodeName : "ndPendentes", true); 
            
            if (destinoNodeArray.Length > 0)
            {
                foreach (TreeNode itemNodeDestino in destinoNodeArray)
                {
                    // Task and group nodes can share a name because both use numeric codes, so the
                    // tag check keeps a task from being moved under another task.
                    if (itemNodeDestino.Tag.ToString() == ((int)TreeNodeIcon.Group).ToString() || itemNodeDestino.Tag.ToString() == ((int)TreeNodeIcon.Main).ToString())
                    {
                        node.Remove();
                        itemNodeDestino.Nodes.Add(node);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Valida os grupos de inconsistencia para evitar loop infinito.
        /// </summary>
        /// <param name="lista">Lista de Grupos a verificar.</param>
        private static void ValidaInconsistenciaLista(List<Grupo> lista)
        {
            // For each group with a parent, asks ExisteFilhoPai whether that parent is also one of
            // the group's descendants; if so the group becomes top-level and is saved. Example:
            // group 1 with parent 2 and group 2 with parent 1. Checking 1 finds child 2, whose
            // code is the parent 2, so 1 becomes top-level; checking 2 then finds no children, and
            // 2 stays under 1.
            EasyTaskControl.Processo.Task task = new EasyTaskControl.Processo.Task();

            if (lista != null && lista.Count > 0)
            {
                foreach (Grupo itemGrupoLista in lista)
                {
                    if (itemGrupoLista.CodigoPai != int.MinValue)
                    {
                        if(ExisteFilhoPai(itemGrupoLista, itemGrupoLista.CodigoPai, lista))
                        {
                            itemGrupoLista.CodigoPai = int.MinValue;
                            // The list entry is changed in place as well as saved, so later checks
                            // in this loop already see the cycle broken.
                            task.SalvaNovoGrupo(itemGrupoLista);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verifica se o pai que já existe como filho para não gerar loop infinito
        /// </summary>
        /// <param name="grupo">Grupo cujo pai será validado</param>
        /// <param name="codigoPai">Pai a ser validado</param>
        /// <param name="lista">Lista de grupos completa.</param>
        /// <returns>Verdadeiro se encontrou</returns>
        private static bool ExisteFilhoPai(Grupo grupo, int codigoPai, List<Grupo> lista)
        {
            bool result = false;

            // Walks the descendants of grupo depth first, finding children by their CodigoPai, and
            // returns true as soon as one carries the code codigoPai. Each recursive result is
            // checked right after its call, so the scan stops at the first hit.
            foreach (Grupo itemLista in lista)
            {
                if (itemLista.CodigoPai == grupo.Codigo)
                {
                    if (itemLista.Codigo == codigoPai)
                    {
                        result = true;
                        break;
                    }

                    result = ExisteFilhoPai(itemLista, codigoPai, lista);                    
                }

                if (result) break;
            }

            return result;
        }

        /// <summary>
        /// Atualiza os grupos que existem no treeview mas foram apagados em banco
        /// </summary>
        /// <param name="listaGrupos">Lista de grupos</param>
        /// <param name="nodes">Nó de retorno</param>
        /// <param name="tvTasks">TreeView</param>
        private static void DeleteMissingGroups(List<Grupo> listaGrupos, TreeNodeCollection nodes, TreeView tvTasks)
        {
            // Walks one level: group nodes whose code is missing from listaGrupos are removed,
            // surviving group nodes are searched recursively, and task nodes are skipped. A null
            // listaGrupos removes every group node at the level, as an empty list would. After a
            // removal i steps back so the node shifted into slot i is not skipped.
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Tag.ToString() == ((int)TreeNodeIcon.Group).ToString())
                {
                    if (listaGrupos != null)
                    {
                        Grupo grupoEncontrado = listaGrupos.Find(delegate(Grupo search)
                            {
                                // Node names are parsed with Convert.ToInt32, so every group node
                                // name has to be numeric.
                                return search.Codigo == Convert.ToInt32(nodes[i].Name);
                            });

                        if (grupoEncontrado == null)
                        {
                            tvTasks.Nodes.Remove(nodes[i]);
                            i--;
                        }
                        else
                        {
                            if (nodes[i].Nodes.Count > 0)
                                DeleteMissingGroups(listaGrupos, nodes[i].Nodes, tvTasks);
                        }
                    }
                    else
                    {
                        nodes[i].Remove();
                        i--;
                    }
                }
            }

            // Hidden entries are detached, so the walk above cannot reach them and they get the
            // same check here; entries for deleted groups are dropped so they are never restored.
            // This block runs again at every recursion level with the same result.
            if (hideNodes != null)
            {
                for (int i = 0; i < hideNodes.Count; i++)
                {
                    if (listaGrupos != null)
                    {
                        Grupo grupoEncontrado = listaGrupos.Find(delegate(Grupo search)
                            {
                                return search.Codigo == Convert.ToInt32(hideNodes[i].HideNode.Name);
                            });

                        if (grupoEncontrado == null)
                        {
                            hideNodes.Remove(hideNodes[i]);
                            i--;
                        }
                    }
                    else
                    {
                        hideNodes.Remove(hideNodes[i]);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Verifica se existe um grupo no grid que não existe na lista
        /// </summary>
        /// <param name="listaGrupos">Lista de grupos</param>
        /// <param name="nodes">Nós para verificar o (s) grupo (s)</param>
        /// <param name="tvTasks">TreeView</param>
        private static void AddUpdateNewGroups(List<Grupo> listaGrupos, TreeNodeCollection nodes, TreeView tvTasks)
        {
            // For each group, searches the whole tree for a Group-tagged node named after its code
            // and renames it to the current description. A group with no such node is created
            // unless it is hidden: top-level groups go under the top node, others under their
            // parent's node found by AdicionaNodeGrupo within nodes. Hidden copies are renamed
            // too, so a later restore shows the current text.
            foreach (Grupo itemGroup in listaGrupos)
            {
                TreeNode[] foundArrayNodes = tvTasks.Nodes.Find(itemGroup.Codigo.ToString(), true);
                TreeNode foundNode = null;
                bool updated = false;

                if (foundArrayNodes != null && foundArrayNodes.Length > 0)
                {
                    foreach (TreeNode itemNode in foundArrayNodes)
                    {
                        // The tag check is needed because a task node can carry the same numeric
                        // name as a group.
                        if (itemNode.Tag.ToString() == ((int)TreeNodeIcon.Group).ToString() && itemNode.Name == itemGroup.Codigo.ToString())
                        {
                            updated = true;
                            foundNode = itemNode;
                            break;
                        }
                    }
                }

                if (updated)
                {
                    foundNode.Text = itemGroup.Descricao;
                }
                else
                {
                    HideTreeNode hideNode = null;

                    if (hideNodes != null)
                        hideNode = hideNodes.Find(delegate(HideTreeNode search)
                        {
                            return search.HideNode.Name == itemGroup.Codigo.ToString();
                        });

                    if (hideNode == null)
                    {
                        TreeNode newGroupNode = new TreeNode(itemGroup.Descricao, 0, 1);
                        newGroupNode.Name = itemGroup.Codigo.ToString();
                        newGroupNode.Tag = (int)TreeNodeIcon.Group;

                        if (itemGroup.CodigoPai == int.MinValue)
                            tvTasks.Nodes[0].Nodes.Add(newGroupNode);
                        else
                            AdicionaNodeGrupo(nodes, itemGroup, newGroupNode);
                    }
                }

                if (hideNodes != null)
                {
                    HideTreeNode hideNode = hideNodes.Find(delegate(HideTreeNode search)
                    {
                        return search.HideNode.Name == itemGroup.Codigo.ToString();
                    });

                    if (hideNode != null)
                        hideNode.HideNode.Text = itemGroup.Descricao;
                }

            }
        }

        /// <summary>
        /// Verifica se uma task existe em banco mas não está no grid
        /// </summary>
        /// <param name="listaTasks">Lista de tasks</param>
        /// <param name="nodes">Nós para verificar o (s) grupo (s)</param>
        /// <param name="tvTasks">TreeView</param>
        private static void DeleteMissingTasks(List<Task> listaTasks, TreeNodeCollection nodes, TreeView tvTasks)
        {            
            // Mirrors DeleteMissingGroups for tasks: task nodes whose code is missing from
            // listaTasks, or every task node when it is null, are removed, and other nodes are
            // searched recursively. i steps back after each removal so no node is skipped.
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Tag.ToString() == ((int)TreeNodeIcon.Task).ToString())
                {
                    if (listaTasks != null)
                    {
                        Task taskEncontrada = listaTasks.Find(delegate(Task search)
                            {
                                return search.Codigo == Convert.ToInt32(nodes[i].Name);
                            });

                        if (taskEncontrada == null)
                        {
                            tvTasks.Nodes.Remove(nodes[i]);
                            i--;
                        }
                    }
                    else
                    {
                        nodes[i].Remove();
                        i--;
                    }
                }
                else
                {
                    if (nodes[i].Nodes.Count > 0)
                        DeleteMissingTasks(listaTasks, nodes[i].Nodes, tvTasks);
                }
            }
        }

        /// <summary>
        /// Atualiza as tasks que estão no grid e as incluí caso não exista
        /// </summary>
        /// <param name="listaTasks">Lista de tasks</param>
        /// <param name="nodes">Nós para verificar o (s) grupo (s)</param>
        /// <param name="tvTasks">TreeView</param>
        /// <param name="setaCores">Determina se deve alterar as cores</param>
        private static void AddUpdateTasks(List<Task> listaTasks, TreeNodeCollection nodes, TreeView tvTasks, bool setaCores)
        {
            // An existing task node, wherever it sits, only gets its text, icon and colour
            // refreshed; moving it to a changed group is left to CheckTaskPosition. A task with no
            // node is added as in the first load.
            foreach (Task itemTask in listaTasks)
            {
                TreeNode[] foundArrayNodes = tvTasks.Nodes.Find(itemTask.Codigo.ToString(), true);
                TreeNode foundNode = null;
                bool updated = false;

                if (foundArrayNodes != null && foundArrayNodes.Length > 0)
                {
                    foreach (TreeNode itemNode in foundArrayNodes)
                    {
                        if (itemNode.Tag.ToString() == ((int)TreeNodeIcon.Task).ToString() && itemNode.Name == itemTask.Codigo.ToString())
                        {
                            updated = true;
                            foundNode = itemNode;
                            break;
                        }
                    }
                }

                if (updated)
                {
                    foundNode.Text = itemTask.Nome;
                    SetNodeIcon(itemTask, foundNode, setaCores);
                    foundNode.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // A new task may belong to a group that is hidden as empty; restoring that
                    // group first lets AdicionaTaskGrupo find its node, and the group stops being
                    // empty once the task arrives.
                    HideTreeNode hiddenNode = GetHiddedGroup(itemTask.CodigoGrupo.ToString());
                    if (hiddenNode != null) RestoreHiddenNode(tvTasks, hiddenNode);

                    TreeNode node = CreateNewTaskNode(itemTask, setaCores);
                    if (itemTask.CodigoGrupo != int.MinValue)
                    {
                        if (!AdicionaTaskGrupo(itemTask, tvTasks.Nodes[0], setaCores))
                            tvTasks.Nodes[0].Nodes.Add(node);
                    }
                    else
                    {
                        tvTasks.Nodes[0].Nodes.Add(node);
                    }                    
                }
            }
        }

        /// <summary>
        /// Verifica se as tasks estão na linha correta
        /// </summary>
        /// <param name="listaTasks">Lista de tasks</param>
        /// <param name="nodes">Nós para verificar o (s) grupo (s)</param>
        /// <param name="tvTasks">TreeView</param>
        private static void CheckTaskPosition(List<Task> listaTasks, TreeNodeCollection nodes, TreeView tvTasks)
        {
            // Children are visited before the node itself. The nodes are copied first, so moving
            // a task node does not disturb the enumeration.
            TreeNode[] nodeArray = new TreeNode[nodes.Count];
            nodes.CopyTo(nodeArray, 0);
            foreach (TreeNode itemNode in nodeArray)
            {
                if (itemNode.Nodes.Count > 0)
                    CheckTaskPosition(listaTasks, itemNode.Nodes, tvTasks);

                if (itemNode.Tag.ToString() == ((int)TreeNodeIcon.Task).ToString())
                {
                    Task taskEncontrada = listaTasks.Find(delegate(Task search)
                    {
                        return search.Codigo.ToString() == itemNode.Name;
                    });

                    if (taskEncontrada != null)
                    {
                        // Moves the task when its parent is the top node but it now has a real
                        // group (code neither int.MinValue nor 0), or when it sits under a group
                        // whose name differs from its group code. Example: a task under group "4"
                        // whose group changed to 9 moves to group 9; a task under the top node
                        // with group int.MinValue or 0 stays; a task under a group node but with
                        // no group goes to the "ndPendentes" node.
                        if ((itemNode.Parent.Tag.ToString() == ((int)TreeNodeIcon.Main).ToString()
                            && taskEncontrada.CodigoGrupo != int.MinValue
                            && taskEncontrada.CodigoGrupo != 0)
                            || (itemNode.Parent.Tag.ToString() != ((int)TreeNodeIcon.Main).ToString()
                            && itemNode.Parent.Name != taskEncontrada.CodigoGrupo.ToString()))
                        {
                            ChangeNodePosition(tvTasks, itemNode, taskEncontrada.CodigoGrupo.ToString());
                        }
                    }
                }
            }               
        }
        
        /// <summary>
        /// Cria um novo Node de Task
        /// </summary>
        /// <param name="itemTask">Task para criar o node</param>
        /// <param name="setaCores">Determina se deve setar as cores</param>
        /// <returns>Novo Node</returns>
        private static TreeNode CreateNewTaskNode(Task itemTask, bool setaCores)
        {
            // Name holds the task code and Tag the Task icon value, which the lookup and reconcile
            // routines match on; the image starts as the plain task icon and SetNodeIcon may
            // replace it.
            TreeNode node = new TreeNode(itemTask.Nome, (int)TreeNodeIcon.Task, (int)TreeNodeIcon.Task);
            node.Name = itemTask.Codigo.ToString();
            node.Tag = (int)TreeNodeIcon.Task;
            node.ForeColor = System.Drawing.Color.Black;
            node.ToolTipText = ObtemToolTipTask(itemTask);
            SetNodeIcon(itemTask, node, setaCores);

            return node;
        }

        /// <summary>
        /// Check colors and set node image
        /// </summary>
        /// <param name="itemTask">Task list</param>
        /// <param name="node">Node</param>
        /// <param name="setaCores">Determina se deve setar as cores.</param>
        public static void SetNodeIcon(Task itemTask, TreeNode node, bool setaCores)
        {
            // With setaCores false the icon is left as it is. Pending and late tasks are marked
            // overdue once today is past the end date, otherwise visited and, when enabled,
            // upgraded to an alert; resolved tasks get the closed icon; any other status keeps its
            // current icon. Only dates are compared, so the time of day plays no part.
            if(setaCores)
            {
                if (itemTask.Status == EnumStatus.Pendente || itemTask.Status == EnumStatus.Atrasada)
                {
                    if (DateTime.Now.Date.CompareTo(itemTask.DataFim.Date) > 0)
                    {
                        node.ImageIndex = (int)TreeNodeIcon.Overdue;
                        node.SelectedImageIndex = (int)TreeNodeIcon.Overdue;
                    }
                    else if (DateTime.Now.Date.CompareTo(itemTask.DataFim.Date) <= 0)
                    {
                        node.ImageIndex = (int)TreeNodeIcon.Visited;
                        node.SelectedImageIndex = (int)TreeNodeIcon.Visited;

                        if (Program.configuracoes.AlertBeforeOverdue)
                        {
                            // Share of the task's span already elapsed, in whole days with integer
                            // division. Example: start on the 1st, end on the 11th, today the 9th
                            // gives 10 and 8 days, so 8 * 100 / 10 = 80, and the alert icon
                            // appears when PercentOverdueAlerta is 80 or less. A task starting
                            // today or later, ending today, or spanning zero days never gets the
                            // alert.
                            TimeSpan intervaloTask = (itemTask.DataFim.Date - itemTask.DataInicio.Date);
                            TimeSpan intervaloAtual = (DateTime.Now.Date - itemTask.DataInicio.Date);

                            if(intervaloTask.Days > intervaloAtual.Days && intervaloTask.Days > 0 && intervaloAtual.Days > 0)
                            {
                                if((((intervaloAtual.Days * 100) / intervaloTask.Days) >= Program.configuracoes.PercentOverdueAlerta))
                                {
                                    node.ImageIndex = (int)TreeNodeIcon.OverdueAlert;
                                    node.SelectedImageIndex = (int)TreeNodeIcon.OverdueAlert;
                                }
                            }
                        }
                    }
                }
                else if (itemTask.Status == EnumStatus.Resolvida)
                {
                    // Resolved tasks get the closed icon whatever their end date.
                    node.ImageIndex = (int)TreeNodeIcon.Closed;
                    node.SelectedImageIndex = (int)TreeNodeIcon.Closed;
                }
            }
        }

        /// <summary>
        /// Posiciona os grupos dentro do grupo pai especificado em banco de dados
        /// </summary>
        /// <param name="itemGrupo">Grupo</param>
        /// <param name="nodes">Nós para verificar o (s) grupo (s)</param>
        private static void PosicionaGrupo(Grupo itemGrupo, TreeNodeCollection nodes)
        {
            // Finds the group's node anywhere under nodes, detaches it and reattaches it under its
            // parent group's node, bringing its subtree along. Indexing [0] throws
            // IndexOutOfRangeException when no node carries that code.
            TreeNode novoNode = nodes.Find(itemGrupo.Codigo.ToString(), true)[0];
            nodes.Remove(novoNode);
            AdicionaNodeGrupo(nodes, itemGrupo, novoNode);            
        }

        /// <summary>
        /// Insere o node de grupos na arvore de grupos
        /// </summary>
        /// <param name="nodes">Nós para verificar o (s) grupo (s)</param>
        /// <param name="grupo">Grupo para verificar se é filho</param>
        /// <param name="node">Node de grupo</param>
        /// <returns>Verdadeiro se encontrar o item</returns>
        private static bool AdicionaNodeGrupo(TreeNodeCollection nodes, Grupo grupo, TreeNode node)
        {
            bool result = false;

            foreach (TreeNode itemNode in nodes)
            {                
                // Searches depth first, in pre-order, for a Group-tagged node named after the
                // parent code and appends node there, returning true; false means no such node
                // exists and node is not attached. Every visited node name is parsed with
                // Convert.ToInt32, so each must be numeric.
                if (grupo.CodigoPai == Convert.ToInt32(itemNode.Name) && itemNode.Tag.ToString() == ((int)TreeNodeIcon.Group).ToString())
                {
                    itemNode.Nodes.Add(node);
                    result = true;
                    break;
                }

                if (!result && itemNode.Nodes.Count > 0)
                    result = AdicionaNodeGrupo(itemNode.Nodes, grupo, node);

                if (result) break;
            }

            return result;
        }

        /// <summary>
        /// Tool tip da task
        /// </summary>
        /// <param name="task">Task</param>
        /// <returns>Tool tip</returns>
        private static string ObtemToolTipTask(Task task)
        {
            // Labels are fixed Portuguese text and dates use the dd/MM/yyyy pattern, where /
            // becomes the current culture's date separator, whatever language is configured.
            return "ID: " + task.Codigo.ToString() + " - Prioridade: " + task.Prioridade.ToString()
                + " - Início: " + task.DataInicio.ToString("dd/MM/yyyy")
                + " - Fim: " + task.DataFim.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Adiciona a task no grupo no treeview
        /// </summary>
        /// <param name="task">Task</param>
        /// <param name="node">Node para adicionar a task</param>
        /// <param name="setaCores">Determina se deve ser alterado a cor do node baseado na dt de fim</param>
        /// <returns>Verdadeiro se encontrar o item</returns>
        private static bool AdicionaTaskGrupo(Task task, TreeNode node, bool setaCores)
        {
            bool result = false;

            // Pre-order depth-first search from node for the Group-tagged node named after the
            // task's group code; on a hit a fresh task node is appended there and the search
            // stops. Returns false when no such group node exists, leaving the caller to place the
            // task.
            if (Convert.ToInt32(node.Tag) == (int)TreeNodeIcon.Group && node.Name == task.CodigoGrupo.ToString())
            {
                TreeNode newTask = CreateNewTaskNode(task, setaCores);
                node.Nodes.Add(newTask);
                result = true;
            }
            else
            {
                foreach (TreeNode item in node.Nodes)
                {
                    result = AdicionaTaskGrupo(task, item, setaCores);
                    if (result)
                        break;
                }                
            }

            return result;
        }

        /// <summary>
        /// Limpa os grupos que não possuí tasks
        /// </summary>
        /// <param name="tvGrupos">TreeView</param>
        public static void LimpaGruposVazios(TreeView tvGrupos)
        {
            // The returned list holds the top node only if it is itself an empty group; the nested
            // removals already happened inside LimpaGrupos.
            List<TreeNode> excessoes = LimpaGrupos(tvGrupos.Nodes[0], tvGrupos);
            foreach (TreeNode itemExcessao in excessoes)
                tvGrupos.Nodes[0].Nodes.Remove(itemExcessao);
        }

        /// <summary>
        /// Limpa os grupos que não possuí tasks
        /// </summary>
        /// <param name="node">Node</param>
        /// <param name="tvGrupos">TreeView</param>
        /// <returns>Retorna o node que será retirado</returns>
        private static List<TreeNode> LimpaGrupos(TreeNode node, TreeView tvGrupos)
        {
            // Post-order: each child's call returns that child when it is an empty group, and the
            // removals run only after the foreach so node.Nodes is not changed while it is being
            // enumerated.
            List<TreeNode> excessoes = new List<TreeNode>();

            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in node.Nodes)
                    excessoes.AddRange(LimpaGrupos(childNode, tvGrupos));                
            }

            foreach (TreeNode itemExcessao in excessoes)
                tvGrupos.Nodes[0].Nodes.Remove(itemExcessao);

            // A fresh list is returned so the caller only sees this node, not the children already
            // removed; after those removals this group may have become empty and be returned in
            // turn. Example: group A holding only empty group B returns B to A's call, which
            // removes it and then returns A.
            excessoes = new List<TreeNode>();

            if (Convert.ToInt32(node.Tag) == (int)TreeNodeIcon.Group && node.Nodes.Count == 0)
                excessoes.Add(node);

            return excessoes;
        }

        /// <summary>
        /// Seta a cor de todos os Container do form
        /// </summary>
        /// <param name="controls">Coleção de controles</param>
        /// <param name="color">Cor</param>
        public static void SetContainersColor(Control.ControlCollection controls, System.Drawing.Color color)
        {
            // Walks the whole control tree: only GroupBox, Panel and SplitContainer get the back
            // colour, but every control with children is descended into, so containers nested
            // inside other controls are reached too.
            foreach (Control itemControl in controls)
            {
                if (itemControl is GroupBox || itemControl is Panel || itemControl is SplitContainer)                
                    itemControl.BackColor = color;

                if (itemControl.Controls.Count > 0)
                    SetContainersColor(itemControl.Controls, color);
            }
        }

        /// <summary>
        /// Valida o formato do email
        /// </summary>
        /// <param name="email">Email</param>
        public static void ValidaEmail(System.Windows.Forms.TextBox email)
        {
            // Blank or whitespace-only text is accepted without checks. Otherwise the text is
            // split on ',' and ';' and each piece is passed, untrimmed, to Util.ValidaEmail; a
            // trailing separator yields an empty last piece that is checked as well. The first
            // failure shows one message, focuses the box and stops the loop.
            if (!string.IsNullOrEmpty(email.Text.Trim()))
            {
                string[] emails = email.Text.Split(',', ';');

                if (emails.Length > 0)
                {
                    foreach (string item in emails)
                    {
                        if (!EasyTaskControl.Comum.Util.ValidaEmail(item))
                        {
                            MessageBox.Show(Translator.Translate("Msg30", "E-Mail em formato inválido.\r\n\r\nOs e-mails devem ser válidos e serem separados por \",\" ou \";\"."), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            email.Focus();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the color to all children's container
        /// </summary>
        /// <param name="controls">Container</param>
        /// <param name="color">Color</param>
        public static void ApplyForeChildControls(Control.ControlCollection controls, System.Drawing.Color color)
        {
            // Sets the fore colour on every control at every depth, including ListView items and
            // MenuStrip items with their drop-downs. A control's context menu is recoloured with
            // the configured colour through SetContextMenuForeColor, not with color.
            foreach (Control itemControl in controls)
            {                                                                                    
                itemControl.ForeColor = color;

                if (itemControl is ListView && ((ListView)itemControl).Items.Count > 0)
                {
                    foreach (ListViewItem item in ((ListView)itemControl).Items)
                        item.ForeColor = color;
                }

                if (itemControl is MenuStrip)
                {
                    // The loop variable is typed ToolStripMenuItem, so every top-level item of the
                    // MenuStrip has to be one.
                    foreach (ToolStripMenuItem itemMenu in ((MenuStrip)itemControl).Items)
                    {
                        ApplyChildMenuItems(itemMenu.DropDownItems, color);
                        itemMenu.ForeColor = color;
                    }
                }

                if (itemControl.Controls.Count > 0)
                    ApplyForeChildControls(itemControl.Controls, color);

                if (itemControl.ContextMenuStrip != null)
                    SetContextMenuForeColor(itemControl.ContextMenuStrip);
            }                                                        
        }

        /// <summary>
        /// Applies the color to all children's menuitem
        /// </summary>
        /// <param name="items">MenuStrip</param>
        /// <param name="color">Color</param>
        public static void ApplyChildMenuItems(ToolStripItemCollection items, System.Drawing.Color color)
        {
            // Recurses through the drop-downs of menu items; other item kinds, such as separators,
            // are recoloured but not descended into.
            foreach (ToolStripItem itemMenu in items)
            {                
                itemMenu.ForeColor = color;
                if (itemMenu is ToolStripMenuItem)                
                    ApplyChildMenuItems(((ToolStripMenuItem)itemMenu).DropDownItems, color);
            }
        }

        /// <summary>
        /// Applies the color to contextMenu
        /// </summary>
        /// <param name="contextMenu">Context</param>
        public static void SetContextMenuForeColor(ContextMenuStrip contextMenu)
        {
            // Acts only when a configured colour exists and differs from the menu's current RGB;
            // alpha is not compared. The menu and all its items at every depth then get the
            // configured colour as an opaque Color.
            if (Program.configuracoes.ForeColor != null && !Program.configuracoes.ForeColor.Equals(new ConfigurationColor(contextMenu.ForeColor.R, contextMenu.ForeColor.G, contextMenu.ForeColor.B)))
            {
                contextMenu.ForeColor = System.Drawing.Color.FromArgb(Program.configuracoes.ForeColor.Red, Program.configuracoes.ForeColor.Green, Program.configuracoes.ForeColor.Blue);
                ApplyChildMenuItems(contextMenu.Items, System.Drawing.Color.FromArgb(Program.configuracoes.ForeColor.Red, Program.configuracoes.ForeColor.Green, Program.configuracoes.ForeColor.Blue));
            }
        }

        /// <summary>
        /// Ordena a Lista pelo parametro
        /// </summary>
        /// <param name="lista">ListView</param>
        /// <param name="tipoColuna">Tipo da coluna</param>
        /// <param name="columOrder">Coluna atual</param>
        /// <param name="sentidoOrder">Sentido atual</param>
        /// <param name="column">Coluna a ser ordenada</param>
        public static void OrdenaListas(ListView lista, Entidade.Comum.Comum.TipoOrdenacoes tipoColuna, ref int columOrder, ref SortOrder sentidoOrder, int column)
        {
            try
            {                
                // Sort state lives in the ref arguments, with int.MinValue meaning no column
                // sorted yet. Clicking the current column flips the direction; another column only
                // becomes current and keeps the direction. Example: state (int.MinValue,
                // Ascending) and column 2 first sets the column to 2, then, as it is now current,
                // flips to Descending.
                if (columOrder == int.MinValue)
                    columOrder = column;

                if (columOrder == column)
                {
                    if (sentidoOrder == SortOrder.Ascending)
                        sentidoOrder = SortOrder.Descending;
                    else
                        sentidoOrder = SortOrder.Ascending;
                }
                else
                {
                    columOrder = column;
                }

                lista.Sorting = sentidoOrder;
                Util.OrdenaListView(lista, column, tipoColuna);
            }
            catch (System.Exception ex)
            {
                // Any failure is logged through ExceptionHandler and shown to the user; nothing is
                // rethrown, so the ref values may already hold the new state.
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao fazer a ordenação da lista de Schedules", new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmAgendarTasks", "OrdenaListas(ListView lista, Entidade.Comum.Comum.TipoOrdenacoes tipoColuna, ref Int32 columOrder, ref SortOrder sentidoOrder, Int32 column)", "Ordena a lista."), ExceptionControl.SystemException.Criticality.Moderate));                
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }
     
        /// <summary>
        /// Restore hidden node
        /// </summary>
        /// <param name="tvTasks">TreeView where the node was removed</param>
        /// <param name="nodeHidden">Node that was hiden</param>
        public static void RestoreHiddenNode(TreeView tvTasks, HideTreeNode nodeHidden)
        {
            // Looks up the remembered parent by name over the whole tree and accepts a match only
            // with the same tag, since task and group nodes can share names. The hidden node goes
            // back at its former index, limited to the parent's current children, with its
            // expanded state, and its entry leaves hideNodes.
            TreeNode[] nodes = tvTasks.Nodes.Find(nodeHidden.ParentNode.Name, true);
            bool nodeFound = false;

            if (nodes != null && nodes.Length > 0)
            {
                foreach (TreeNode itemNode in nodes)
                {
                    if (itemNode.Name == nodeHidden.ParentNode.Name && itemNode.Tag.ToString() == nodeHidden.ParentNode.Tag.ToString())
                    {
                        nodeFound = true;
                        // Example: a former index of 5 under a parent that now has 3 children
                        // gives 2; a parent with no children gives -1, raised to 0 on the next
                        // line.
                        int preview = nodeHidden.PreviewIndex >= itemNode.Nodes.Count ? itemNode.Nodes.Count - 1 : nodeHidden.PreviewIndex;
                        preview = preview < 0 ? 0 : preview;
                        itemNode.Nodes.Insert(preview, nodeHidden.HideNode);

                        if (nodeHidden.Expanded)
                            itemNode.Nodes[preview].Expand();
                        else
                            itemNode.Nodes[preview].Collapse();

                        hideNodes.Remove(nodeHidden);
                    }
                }
            }

            // When the parent is not in the tree it may itself be hidden: that ancestor is
            // restored first, recursively up the chain, and only if it really left hideNodes is
            // this node retried. If the parent is neither shown nor hidden, nothing changes and
            // the entry stays.
            if (!nodeFound)
            {
                HideTreeNode hiddenParent = hideNodes.Find(delegate(HideTreeNode search)
                {
                    return search.HideNode.Name == nodeHidden.ParentNode.Name;
                });

                if (hiddenParent != null)
                {
                    FuncoesComum.RestoreHiddenNode(tvTasks, hiddenParent);
                    if (!hideNodes.Contains(hiddenParent))
                        FuncoesComum.RestoreHiddenNode(tvTasks, nodeHidden);
                }
            }
        }

        /// <summary>
        /// Obtém o primeiro item do combobox com base no idioma
        /// </summary>
        /// <returns>Item</returns>
        public static string GetFirstComboItem()
        {
            // Placeholder text for the first combo entry; a language other than the three handled
            // gives an empty string.
            string retorno = string.Empty;

            switch (Program.configuracoes.currentLanguage)
            {
                case Translating.Languages.English:
                    retorno = "Select...";
                    break;
                case Translating.Languages.Portuguese:
                    retorno = "Selecione...";
                    break;
                case Translating.Languages.Spanish:
                    retorno = "Seleccione...";
                    break;
            }

            return retorno;
        }

        /// <summary>
        /// Abre o arquivo no programa associado do sistema.
        /// </summary>
        /// <param name="caminho">Arquivo a ser aberto</param>
        public static void AbreArquivo(string caminho)
        {
            // Mono finds the desktop's opener (xdg-open) but never starts it: there the file is handed to it by name.
            if (Environment.OSVersion.Platform == PlatformID.Unix) System.Diagnostics.Process.Start("xdg-open", "\"" + caminho + "\"");
            else System.Diagnostics.Process.Start(caminho);
        }

        #region Carrega Listas

        /// <summary>
        /// Carrega lista de prioridades
        /// </summary>
        /// <param name="cmbPrioridade">Combo</param>
        public static void CarregaListaPrioridades(ComboBox cmbPrioridade)
        {
            try
            {
                // Index 0 holds the placeholder, so priority n sits at index n, and selecting
                // index 0 starts the combo on the placeholder.
                cmbPrioridade.Items.Clear();
                cmbPrioridade.Items.Add(GetFirstComboItem());
                cmbPrioridade.Items.Add("01");
                cmbPrioridade.Items.Add("02");
                cmbPrioridade.Items.Add("03");
                cmbPrioridade.Items.Add("04");
                cmbPrioridade.Items.Add("05");
                cmbPrioridade.Items.Add("06");
                cmbPrioridade.Items.Add("07");
                cmbPrioridade.Items.Add("08");
                cmbPrioridade.Items.Add("09");
                cmbPrioridade.Items.Add("10");                
                cmbPrioridade.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar lista de prioridades", new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "CarregaListaPrioridades()", "Carrega lista de Prioridades"), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Carrega lista de dependências
        /// </summary>
        /// <param name="cmbDependeAlguem">Combo</param>
        /// <param name="cmbAlguemDepende">Combo</param>
        public static void CarregaListasDependencias(ComboBox cmbDependeAlguem, ComboBox cmbAlguemDepende)
        {
            try
            {
                // Either combo may be null and is then skipped; each bound combo starts on
                // Dependencia.Nenhum.
                if (cmbDependeAlguem != null)
                {
                    cmbDependeAlguem.DataSource = Processo.Comum.GetEnumDependencia();
                    cmbDependeAlguem.SelectedItem = Dependencia.Nenhum;                    
                }

                if (cmbAlguemDepende != null)
                {
                    cmbAlguemDepende.DataSource = Processo.Comum.GetEnumDependencia();
                    cmbAlguemDepende.SelectedItem = Dependencia.Nenhum;                                        
                }
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar dependências", new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "CarregaListasDependencias()", "carrega lista de dependências"), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Carrega lista de Status
        /// </summary>
        /// <param name="cmbStatus">Combo</param>
        public static void CarregaListaStatus(ComboBox cmbStatus)
        {
            try
            {
                // Two entries are removed before the placeholder is added: the first, then index 2
                // of the shortened list, which was index 3 originally. The list must hold at least
                // four entries, or RemoveAt throws and the error path runs.
                List<string> status = Processo.Comum.GetEnumEnumStatus();
                status.RemoveAt(0);
                status.RemoveAt(2);
                status.Insert(0, GetFirstComboItem());
                cmbStatus.DataSource = status;
                cmbStatus.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um erro ao carregar lista de status", new EasyTaskControl.ExceptionControl.Entity.EntWindow("frmTasks", "CarregaListaStatus()", "Carrega lista de status"), ExceptionControl.SystemException.Criticality.Low));
                MessageBox.Show(Translator.Translate("Msg93", "Ocorreu um erro durante o processo") + "\r\n" + Util.ObtemInnerException(ex, false), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Carrega lista de Templates
        /// </summary>
        public static void LoadCurrentTemplates(ListView lstTemplates, EasyTaskControl.Entidade.GrupoTemplate.GrupoTemplateStatus status)
        {
            EasyTaskControl.Processo.GrupoTemplate templateManager = new EasyTaskControl.Processo.GrupoTemplate();
            List<EasyTaskControl.Entidade.GrupoTemplate> lst = templateManager.GetTemplates();

            lstTemplates.Items.Clear();

            if (lst != null && lst.Count > 0)
            {
                foreach (EasyTaskControl.Entidade.GrupoTemplate itemTemplate in lst)
                {
                    if (status == EasyTaskControl.Entidade.GrupoTemplate.GrupoTemplateStatus.Todos || itemTemplate.Status == status)
                    {
                        ListViewItem item = new ListViewItem(itemTemplate.Codigo.ToString());
                        item.SubItems.Add(itemTemplate.Nome);
                        item.SubItems.Add(Processo.Comum.GetItemEnumStatusGrupoTemplate(itemTemplate.Status));
                        lstTemplates.Items.Add(item);
                    }
                }
            }
        }
        #endregion

        public static string GetDayOfWeekDescription(System.DayOfWeek dayOfWeek)
        {
            string returnString = string.Empty;

            // The outer switch picks the day and the inner switch the current language; a language
            // other than the three handled leaves the empty string.
            switch (dayOfWeek)
            {
                case DayOfWeek.Friday:
                    switch (Program.configuracoes.currentLanguage)
                    {                       
                        case Translating.Languages.English:
                            returnString = "Friday";
                            break;
                        case Translating.Languages.Portuguese:
                            returnString = "Sexta-feira";
                            break;
                        case Translating.Languages.Spanish:
                            returnString = "Viernes";
                            break;
                    }
                    break;
                case DayOfWeek.Monday:
                    switch (Program.configuracoes.currentLanguage)
                    {                        
                        case Translating.Languages.English:
                            returnString = "Monday";
                            break;
                        case Translating.Languages.Portuguese:
                            returnString = "Segunda-feira";
                            break;
                        case Translating.Languages.Spanish:
                            returnString = "Lunes";
                            break;
                    }
                    break;
                case DayOfWeek.Saturday:                    
                    switch (Program.configuracoes.currentLanguage)
                    {                        
                        case Translating.Languages.English:
                            returnString = "Saturday";
                            break;
                        case Translating.Languages.Portuguese:
                            returnString = "Sábado";
                            break;
                        case Translating.Languages.Spanish:
                            returnString = "Sábado";
                            break;
                    }
                    break;
                case DayOfWeek.Sunday:
                    switch (Program.configuracoes.currentLanguage)
                    {                        
                        case Translating.Languages.English:
                            returnString = "Sunday";
                            break;
                        case Translating.Languages.Portuguese:
                            returnString = "Domingo";
                            break;
                        case Translating.Languages.Spanish:
                            returnString = "Domingo";
                            break;
                    }
                    break;
                case DayOfWeek.Thursday:
                    switch (Program.configuracoes.currentLanguage)
                    {
                        case Translating.Languages.English:
                            returnString = "Thursday";
                            break;
                        case Translating.Languages.Portuguese:
                            returnString = "Quinta-feira";
                            break;
                        case Translating.Languages.Spanish:
                            returnString = "Jueves";
                            break;
                    }
                    break;
                case DayOfWeek.Tuesday:
                    switch (Program.configuracoes.currentLanguage)
                    {
                        case Translating.Languages.English:
                            returnString = "Tuesday";
                            break;
                        case Translating.Languages.Portuguese:
                            returnString = "Terça-feira";
                            break;
                        case Translating.Languages.Spanish:
                            returnString = "Martes";
                            break;
                    }
                    break;
                case DayOfWeek.Wednesday:
                    switch (Program.configuracoes.currentLanguage)
                    {
                        case Translating.Languages.English:
                            returnString = "Wednesday";
                            break;
                        case Translating.Languages.Portuguese:
                            returnString = "Quarta-feira";
                            break;
                        case Translating.Languages.Spanish:
                            returnString = "Miércoles";
                            break;
                    }
                    break;
            }

            return returnString;
        }
    }
}
