/*
 * Main MDI window of the task manager. It builds the menu bar, toolbar, status bar and tray icon,
 * and hosts one frmTasks child that is resized to fill the client area; most menu commands are
 * passed straight to that child. On load it runs a background version check at most once per
 * configured number of days, shows shortcut labels, enables menu items for the node selected in
 * frmTasks, starts a timer that polls the task scheduler, and restores the saved window and bar
 * settings. On closing it saves those settings back and stops the timer. All persisted settings
 * live in the shared Program.configuracoes object. Other forms get a toolbar button through
 * AddWindow and RemoveWindow, and they receive toolbar clicks through the public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EasyTaskControl.Comum;
using EasyTaskControl.Entidade.Configuracoes;
using EasyTaskControl.ExceptionControl;
using EasyTaskControl.ExceptionControl.Entity;
using static EasyTaskControl.ExceptionControl.SystemException;
using EasyTaskControl.Properties;
using EasyTaskControl.Processo;
using EasyTaskControl.Entidade.Comum.Translating;

namespace EasyTaskControl
{
    public class frmMainWindow : frmBase
    {
        #region Designer Code

        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem toolBarToolStripMenuItem;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        /// <summary>
        /// The menu strip's MdiWindowListItem points at this item, so WinForms lists the open MDI
        /// children under it automatically, below Close All.
        /// </summary>
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolTip ToolTip;
        private ToolStripMenuItem tasksToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuSalvarTask;
        private ToolStripMenuItem toolStripMenuAbrirTask;
        private ToolStripMenuItem novaTaskToolStripMenuItem;
        private ToolStripMenuItem pesquisarTasksToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemPrintTask;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolEnviarPorEmail;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem toolStripMenuItemMenuIncreasePriority;
        private ToolStripMenuItem toolStripMenuItemMenuDecreasePriority;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem relatóriosToolStripMenuItem;
        private ToolStripMenuItem tasksPendentesToolStripMenuItem;
        private ToolStripMenuItem tasksResolvidasToolStripMenuItem;
        private ToolStripMenuItem tasksAtrasadasToolStripMenuItem;
        private ToolStripMenuItem nemuEditar;
        private ToolStripMenuItem itemMenuRecortar;
        private ToolStripMenuItem itemMenuCopiar;
        private ToolStripMenuItem itemMenuColar;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuExcluirTodasTasksGrupo;
        private ToolStripMenuItem gerencialToolStripMenuItem;
        private ToolStripMenuItem contasDeEMailToolStripMenuItem1;
        private ToolStripMenuItem reportarTaskToolStripMenuItem1;
        private ToolStripMenuItem tasksReportadasToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem agendarTaskScheduleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem configuraçõesToolStripMenuItem;
        private ToolStripMenuItem compactarBancoDeDadosToolStripMenuItem;
        private ToolStripMenuItem ajudaToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem sobreToolStripMenuItem1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolNewItem;
        private ToolStripButton toolSaveItem;
        private ToolStripButton toolOpenItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton toolCutItem;
        private ToolStripButton toolCopyItem;
        private ToolStripButton toolPasteItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton toolPrintItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem templateDeGrupoToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem sairToolStripMenuItem;
        /// <summary>
        /// Owns the ToolTip, tray icon, tray context menu and schedule timer created with it;
        /// Dispose releases them through this container.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Tray icon shown for the whole life of the window. Double-clicking it, or using its
        /// Restaurar menu, brings the window back after HideForm has hidden it.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem restaurarToolStripMenuItem;
        private ToolStripMenuItem fecharToolStripMenuItem;
        /// <summary>
        /// Progress bar driven from outside through the SetProgressBar* methods, which keep Value
        /// and the bounds inside their range checks.
        /// </summary>
        private ToolStripProgressBar systemProgress;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// The single MDI child that holds the task tree. It is public because other code reaches
        /// it through this window, and almost every menu handler here calls a method on it.
        /// </summary>
        public frmTasks frmTasks;
        private ToolStripMenuItem toolDefinirResolvidaPendente;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem verificarNovaVersãoToolStripMenuItem;
        /// <summary>
        /// WinForms timer, so Tick runs on the UI thread. Its interval is set from configuration in
        /// StartSchedule and set again on every tick.
        /// </summary>
        private System.Windows.Forms.Timer tmSchedule;
        private ToolStripMenuItem toolStripMenuItem13;

        /// <summary>
        /// Standard designer disposal: disposes the component container, and with it the tray icon
        /// and timer, only on an explicit dispose, then lets the base form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, toolbar, status bar and tray menu, and wires every Click handler to
        /// the methods below. The form starts maximized as an MDI container, and its minimum size
        /// is 805x705.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMainWindow));
            this.menuStrip = new MenuStrip();
            this.tasksToolStripMenuItem = new ToolStripMenuItem();
            this.novaTaskToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuAbrirTask = new ToolStripMenuItem();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.toolStripMenuSalvarTask = new ToolStripMenuItem();
            this.pesquisarTasksToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemPrintTask = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.toolDefinirResolvidaPendente = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.toolEnviarPorEmail = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.toolStripMenuItemMenuIncreasePriority = new ToolStripMenuItem();
            this.toolStripMenuItemMenuDecreasePriority = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolStripMenuItem10 = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.relatóriosToolStripMenuItem = new ToolStripMenuItem();
            this.tasksPendentesToolStripMenuItem = new ToolStripMenuItem();
            this.tasksResolvidasToolStripMenuItem = new ToolStripMenuItem();
            this.tasksAtrasadasToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.sairToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.templateDeGrupoToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItem11 = new ToolStripMenuItem();
            this.toolStripMenuExcluirTodasTasksGrupo = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.gerencialToolStripMenuItem = new ToolStripMenuItem();
            this.contasDeEMailToolStripMenuItem1 = new ToolStripMenuItem();
            this.reportarTaskToolStripMenuItem1 = new ToolStripMenuItem();
            this.tasksReportadasToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.agendarTaskScheduleToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.configuraçõesToolStripMenuItem = new ToolStripMenuItem();
            this.compactarBancoDeDadosToolStripMenuItem = new ToolStripMenuItem();
            this.nemuEditar = new ToolStripMenuItem();
            this.itemMenuRecortar = new ToolStripMenuItem();
            this.itemMenuCopiar = new ToolStripMenuItem();
            this.itemMenuColar = new ToolStripMenuItem();
            this.viewMenu = new ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new ToolStripMenuItem();
            this.windowsMenu = new ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new ToolStripMenuItem();
            this.ajudaToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem12 = new ToolStripMenuItem();
            this.sobreToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.verificarNovaVersãoToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.systemProgress = new ToolStripProgressBar();
            this.ToolTip = new ToolTip(this.components);
            this.toolStrip1 = new ToolStrip();
            this.toolNewItem = new ToolStripButton();
            this.toolSaveItem = new ToolStripButton();
            this.toolOpenItem = new ToolStripButton();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.toolCutItem = new ToolStripButton();
            this.toolCopyItem = new ToolStripButton();
            this.toolPasteItem = new ToolStripButton();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.toolPrintItem = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip3 = new ContextMenuStrip(this.components);
            this.restaurarToolStripMenuItem = new ToolStripMenuItem();
            this.fecharToolStripMenuItem = new ToolStripMenuItem();
            this.tmSchedule = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenuItem13 = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.tasksToolStripMenuItem,
            this.toolStripMenuItem4,
            this.gerencialToolStripMenuItem,
            this.nemuEditar,
            this.viewMenu,
            this.windowsMenu,
            this.ajudaToolStripMenuItem});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(797, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // tasksToolStripMenuItem
            // 
            this.tasksToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tasksToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.novaTaskToolStripMenuItem,
            this.toolStripMenuAbrirTask,
            this.toolStripSeparator18,
            this.toolStripMenuSalvarTask,
            this.pesquisarTasksToolStripMenuItem,
            this.toolStripMenuItemPrintTask,
            this.toolStripSeparator9,
            this.toolStripMenuItem8,
            this.toolDefinirResolvidaPendente,
            this.toolStripMenuItem9,
            this.toolEnviarPorEmail,
            this.toolStripMenuItem13,
            this.toolStripSeparator12,
            this.toolStripMenuItemMenuIncreasePriority,
            this.toolStripMenuItemMenuDecreasePriority,
            this.toolStripMenuItem2,
            this.toolStripSeparator10,
            this.toolStripMenuItem10,
            this.toolStripSeparator11,
            this.relatóriosToolStripMenuItem,
            this.toolStripSeparator2,
            this.sairToolStripMenuItem});
            this.tasksToolStripMenuItem.Name = "tasksToolStripMenuItem";
            this.tasksToolStripMenuItem.Size = new Size(46, 20);
            this.tasksToolStripMenuItem.Text = "&Tasks";
            // 
            // novaTaskToolStripMenuItem
            // 
            this.novaTaskToolStripMenuItem.Image = Resources._new;
            this.novaTaskToolStripMenuItem.Name = "novaTaskToolStripMenuItem";
            this.novaTaskToolStripMenuItem.Size = new Size(193, 22);
            this.novaTaskToolStripMenuItem.Text = "Nova &Task ";
            this.novaTaskToolStripMenuItem.Click += new EventHandler(this.novaTaskToolStripMenuItem_Click);
            // 
            // toolStripMenuAbrirTask
            // 
            this.toolStripMenuAbrirTask.Image = Resources._55;
            this.toolStripMenuAbrirTask.Name = "toolStripMenuAbrirTask";
            this.toolStripMenuAbrirTask.Size = new Size(193, 22);
            this.toolStripMenuAbrirTask.Text = "&Abrir Task";
            this.toolStripMenuAbrirTask.Click += new EventHandler(this.toolStripMenuAbrirTask_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new Size(190, 6);
            // 
            // toolStripMenuSalvarTask
            // 
            this.toolStripMenuSalvarTask.Image = Resources._48_save;
            this.toolStripMenuSalvarTask.Name = "toolStripMenuSalvarTask";
            this.toolStripMenuSalvarTask.Size = new Size(193, 22);
            this.toolStripMenuSalvarTask.Text = "&Salvar Task Como";
            this.toolStripMenuSalvarTask.Click += new EventHandler(this.toolStripMenuSalvarTask_Click);
            // 
            // pesquisarTasksToolStripMenuItem
            // 
            this.pesquisarTasksToolStripMenuItem.Image = (Image)resources.GetObject("pesquisarTasksToolStripMenuItem.Image");
            this.pesquisarTasksToolStripMenuItem.Name = "pesquisarTasksToolStripMenuItem";
            this.pesquisarTasksToolStripMenuItem.Size = new Size(193, 22);
            this.pesquisarTasksToolStripMenuItem.Text = "P&esquisar Tasks";
            this.pesquisarTasksToolStripMenuItem.Click += new EventHandler(this.pesquisarTasksToolStripMenuItem_Click);
            // 
            // toolStripMenuItemPrintTask
            // 
            this.toolStripMenuItemPrintTask.Image = Resources.Print;
            this.toolStripMenuItemPrintTask.Name = "toolStripMenuItemPrintTask";
            this.toolStripMenuItemPrintTask.Size = new Size(193, 22);
            this.toolStripMenuItemPrintTask.Text = "&Imprimir Task";
            this.toolStripMenuItemPrintTask.Click += new EventHandler(this.toolStripMenuItemPrintTask_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(190, 6);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Font = new Font("Tahoma", 8.25F);
            this.toolStripMenuItem8.Image = Resources.check_ok;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new Size(193, 22);
            this.toolStripMenuItem8.Text = "Definir como &Resolvida";
            this.toolStripMenuItem8.Click += new EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolDefinirResolvidaPendente
            // 
            this.toolDefinirResolvidaPendente.Font = new Font("Tahoma", 8.25F);
            this.toolDefinirResolvidaPendente.Image = Resources.BlueBol;
            this.toolDefinirResolvidaPendente.Name = "toolDefinirResolvidaPendente";
            this.toolDefinirResolvidaPendente.Size = new Size(193, 22);
            this.toolDefinirResolvidaPendente.Text = "Definir como Pendente";
            this.toolDefinirResolvidaPendente.Click += new EventHandler(this.toolDefinirResolvidaPendente_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new Size(193, 22);
            this.toolStripMenuItem9.Text = "Re&nomear";
            this.toolStripMenuItem9.Click += new EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolEnviarPorEmail
            // 
            this.toolEnviarPorEmail.Name = "toolEnviarPorEmail";
            this.toolEnviarPorEmail.Size = new Size(193, 22);
            this.toolEnviarPorEmail.Text = "En&viar por E-Mail";
            this.toolEnviarPorEmail.Click += new EventHandler(this.toolEnviarPorEmail_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(190, 6);
            // 
            // toolStripMenuItemMenuIncreasePriority
            // 
            this.toolStripMenuItemMenuIncreasePriority.Image = Resources.ico_mais;
            this.toolStripMenuItemMenuIncreasePriority.Name = "toolStripMenuItemMenuIncreasePriority";
            this.toolStripMenuItemMenuIncreasePriority.Size = new Size(193, 22);
            this.toolStripMenuItemMenuIncreasePriority.Text = "Aumentar Prioridade";
            this.toolStripMenuItemMenuIncreasePriority.Click += new EventHandler(this.toolStripMenuItemMenuIncreasePriority_Click);
            // 
            // toolStripMenuItemMenuDecreasePriority
            // 
            this.toolStripMenuItemMenuDecreasePriority.Image = Resources.ico_menos;
            this.toolStripMenuItemMenuDecreasePriority.Name = "toolStripMenuItemMenuDecreasePriority";
            this.toolStripMenuItemMenuDecreasePriority.Size = new Size(193, 22);
            this.toolStripMenuItemMenuDecreasePriority.Text = "Diminuir Prioridade";
            this.toolStripMenuItemMenuDecreasePriority.Click += new EventHandler(this.toolStripMenuItemMenuDecreasePriority_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(193, 22);
            this.toolStripMenuItem2.Text = "E&xportar Task";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(190, 6);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Image = Resources.windows_error;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new Size(193, 22);
            this.toolStripMenuItem10.Text = "&Excluir Task";
            this.toolStripMenuItem10.Click += new EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(190, 6);
            // 
            // relatóriosToolStripMenuItem
            // 
            this.relatóriosToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.tasksPendentesToolStripMenuItem,
            this.tasksResolvidasToolStripMenuItem,
            this.tasksAtrasadasToolStripMenuItem});
            this.relatóriosToolStripMenuItem.Name = "relatóriosToolStripMenuItem";
            this.relatóriosToolStripMenuItem.Size = new Size(193, 22);
            this.relatóriosToolStripMenuItem.Text = "&Relatórios";
            // 
            // tasksPendentesToolStripMenuItem
            // 
            this.tasksPendentesToolStripMenuItem.Image = Resources.BlueBol;
            this.tasksPendentesToolStripMenuItem.Name = "tasksPendentesToolStripMenuItem";
            this.tasksPendentesToolStripMenuItem.Size = new Size(166, 22);
            this.tasksPendentesToolStripMenuItem.Text = "Tasks &Pendentes";
            this.tasksPendentesToolStripMenuItem.Click += new EventHandler(this.tasksPendentesToolStripMenuItem_Click);
            // 
            // tasksResolvidasToolStripMenuItem
            // 
            this.tasksResolvidasToolStripMenuItem.Image = Resources.check_ok;
            this.tasksResolvidasToolStripMenuItem.Name = "tasksResolvidasToolStripMenuItem";
            this.tasksResolvidasToolStripMenuItem.Size = new Size(166, 22);
            this.tasksResolvidasToolStripMenuItem.Text = "Tasks &Resolvidas";
            this.tasksResolvidasToolStripMenuItem.Click += new EventHandler(this.tasksResolvidasToolStripMenuItem_Click);
            // 
            // tasksAtrasadasToolStripMenuItem
            // 
            this.tasksAtrasadasToolStripMenuItem.Image = Resources.RedBol;
            this.tasksAtrasadasToolStripMenuItem.Name = "tasksAtrasadasToolStripMenuItem";
            this.tasksAtrasadasToolStripMenuItem.Size = new Size(166, 22);
            this.tasksAtrasadasToolStripMenuItem.Text = "Tasks &Atrasadas";
            this.tasksAtrasadasToolStripMenuItem.Click += new EventHandler(this.tasksAtrasadasToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(190, 6);
            // 
            // sairToolStripMenuItem
            // 
            this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
            this.sairToolStripMenuItem.Size = new Size(193, 22);
            this.sairToolStripMenuItem.Text = "&Sair";
            this.sairToolStripMenuItem.Click += new EventHandler(this.sairToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem1,
            this.templateDeGrupoToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem11,
            this.toolStripMenuExcluirTodasTasksGrupo,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(53, 20);
            this.toolStripMenuItem4.Text = "&Grupos";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = Resources.openfoldericon;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new Size(220, 22);
            this.toolStripMenuItem5.Text = "Novo &Grupo";
            this.toolStripMenuItem5.Click += new EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = Resources.star;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(220, 22);
            this.toolStripMenuItem1.Text = "Novo Grupo do Template";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            // 
            // templateDeGrupoToolStripMenuItem
            // 
            this.templateDeGrupoToolStripMenuItem.Name = "templateDeGrupoToolStripMenuItem";
            this.templateDeGrupoToolStripMenuItem.Size = new Size(220, 22);
            this.templateDeGrupoToolStripMenuItem.Text = "&Template de Grupo";
            this.templateDeGrupoToolStripMenuItem.Click += new EventHandler(this.templateDeGrupoToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(217, 6);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Image = Resources._48_save;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new Size(220, 22);
            this.toolStripMenuItem11.Text = "&Salvar Todas Task do Grupo";
            this.toolStripMenuItem11.Click += new EventHandler(this.toolStripMenuItem11_Click);
            // 
            // toolStripMenuExcluirTodasTasksGrupo
            // 
            this.toolStripMenuExcluirTodasTasksGrupo.Name = "toolStripMenuExcluirTodasTasksGrupo";
            this.toolStripMenuExcluirTodasTasksGrupo.Size = new Size(220, 22);
            this.toolStripMenuExcluirTodasTasksGrupo.Text = "Excluir Todas Task do Grupo";
            this.toolStripMenuExcluirTodasTasksGrupo.Click += new EventHandler(this.toolStripMenuExcluirTodasTasksGrupo_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new Size(220, 22);
            this.toolStripMenuItem6.Text = "Renomear Grupo";
            this.toolStripMenuItem6.Click += new EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Image = Resources.windows_error;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new Size(220, 22);
            this.toolStripMenuItem7.Text = "Excluir Grupo";
            this.toolStripMenuItem7.Click += new EventHandler(this.toolStripMenuItem7_Click);
            // 
            // gerencialToolStripMenuItem
            // 
            this.gerencialToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.contasDeEMailToolStripMenuItem1,
            this.reportarTaskToolStripMenuItem1,
            this.tasksReportadasToolStripMenuItem1,
            this.toolStripSeparator13,
            this.agendarTaskScheduleToolStripMenuItem,
            this.toolStripSeparator14,
            this.configuraçõesToolStripMenuItem,
            this.compactarBancoDeDadosToolStripMenuItem});
            this.gerencialToolStripMenuItem.Name = "gerencialToolStripMenuItem";
            this.gerencialToolStripMenuItem.Size = new Size(63, 20);
            this.gerencialToolStripMenuItem.Text = "&Gerencial";
            // 
            // contasDeEMailToolStripMenuItem1
            // 
            this.contasDeEMailToolStripMenuItem1.Name = "contasDeEMailToolStripMenuItem1";
            this.contasDeEMailToolStripMenuItem1.Size = new Size(217, 22);
            this.contasDeEMailToolStripMenuItem1.Text = "&Contas de E-Mail";
            this.contasDeEMailToolStripMenuItem1.Click += new EventHandler(this.contasDeEMailToolStripMenuItem1_Click);
            // 
            // reportarTaskToolStripMenuItem1
            // 
            this.reportarTaskToolStripMenuItem1.Name = "reportarTaskToolStripMenuItem1";
            this.reportarTaskToolStripMenuItem1.Size = new Size(217, 22);
            this.reportarTaskToolStripMenuItem1.Text = "&Reportar Task";
            this.reportarTaskToolStripMenuItem1.Click += new EventHandler(this.reportarTaskToolStripMenuItem1_Click);
            // 
            // tasksReportadasToolStripMenuItem1
            // 
            this.tasksReportadasToolStripMenuItem1.Name = "tasksReportadasToolStripMenuItem1";
            this.tasksReportadasToolStripMenuItem1.Size = new Size(217, 22);
            this.tasksReportadasToolStripMenuItem1.Text = "&Tasks Reportadas";
            this.tasksReportadasToolStripMenuItem1.Click += new EventHandler(this.tasksReportadasToolStripMenuItem1_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(214, 6);
            // 
            // agendarTaskScheduleToolStripMenuItem
            // 
            this.agendarTaskScheduleToolStripMenuItem.Image = Resources.Schedule;
            this.agendarTaskScheduleToolStripMenuItem.Name = "agendarTaskScheduleToolStripMenuItem";
            this.agendarTaskScheduleToolStripMenuItem.Size = new Size(217, 22);
            this.agendarTaskScheduleToolStripMenuItem.Text = "&Agendar Task (Schedule)";
            this.agendarTaskScheduleToolStripMenuItem.Click += new EventHandler(this.agendarTaskScheduleToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(214, 6);
            // 
            // configuraçõesToolStripMenuItem
            // 
            this.configuraçõesToolStripMenuItem.Image = Resources.Tools;
            this.configuraçõesToolStripMenuItem.Name = "configuraçõesToolStripMenuItem";
            this.configuraçõesToolStripMenuItem.Size = new Size(217, 22);
            this.configuraçõesToolStripMenuItem.Text = "C&onfigurações";
            this.configuraçõesToolStripMenuItem.Click += new EventHandler(this.configuraçõesToolStripMenuItem_Click);
            // 
            // compactarBancoDeDadosToolStripMenuItem
            // 
            this.compactarBancoDeDadosToolStripMenuItem.Image = Resources.zip;
            this.compactarBancoDeDadosToolStripMenuItem.Name = "compactarBancoDeDadosToolStripMenuItem";
            this.compactarBancoDeDadosToolStripMenuItem.Size = new Size(217, 22);
            this.compactarBancoDeDadosToolStripMenuItem.Text = "Co&mpactar Banco de Dados";
            this.compactarBancoDeDadosToolStripMenuItem.Click += new EventHandler(this.compactarBancoDeDadosToolStripMenuItem_Click);
            // 
            // nemuEditar
            // 
            this.nemuEditar.DropDownItems.AddRange(new ToolStripItem[] {
            this.itemMenuRecortar,
            this.itemMenuCopiar,
            this.itemMenuColar});
            this.nemuEditar.Name = "nemuEditar";
            this.nemuEditar.Size = new Size(47, 20);
            this.nemuEditar.Text = "&Editar";
            // 
            // itemMenuRecortar
            // 
            this.itemMenuRecortar.Image = Resources.cut;
            this.itemMenuRecortar.Name = "itemMenuRecortar";
            this.itemMenuRecortar.Size = new Size(127, 22);
            this.itemMenuRecortar.Text = "&Recortar";
            this.itemMenuRecortar.Click += new EventHandler(this.itemMenuRecortar_Click);
            // 
            // itemMenuCopiar
            // 
            this.itemMenuCopiar.Image = Resources.copy;
            this.itemMenuCopiar.Name = "itemMenuCopiar";
            this.itemMenuCopiar.Size = new Size(127, 22);
            this.itemMenuCopiar.Text = "&Copiar";
            this.itemMenuCopiar.Click += new EventHandler(this.itemMenuCopiar_Click);
            // 
            // itemMenuColar
            // 
            this.itemMenuColar.Image = Resources.paste;
            this.itemMenuColar.Name = "itemMenuColar";
            this.itemMenuColar.Size = new Size(127, 22);
            this.itemMenuColar.Text = "Co&lar";
            this.itemMenuColar.Click += new EventHandler(this.itemMenuColar_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new Size(41, 20);
            this.viewMenu.Text = "&View";
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Size = new Size(135, 22);
            this.toolBarToolStripMenuItem.Text = "&Toolbar";
            this.toolBarToolStripMenuItem.Click += new EventHandler(this.ToolBarToolStripMenuItem_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new Size(135, 22);
            this.statusBarToolStripMenuItem.Text = "&Status Bar";
            this.statusBarToolStripMenuItem.Click += new EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.closeAllToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new Size(62, 20);
            this.windowsMenu.Text = "&Windows";
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new Size(125, 22);
            this.closeAllToolStripMenuItem.Text = "C&lose All";
            this.closeAllToolStripMenuItem.Click += new EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // ajudaToolStripMenuItem
            // 
            this.ajudaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem12,
            this.sobreToolStripMenuItem1,
            this.toolStripSeparator4,
            this.verificarNovaVersãoToolStripMenuItem});
            this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
            this.ajudaToolStripMenuItem.Size = new Size(47, 20);
            this.ajudaToolStripMenuItem.Text = "&Ajuda";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(188, 22);
            this.toolStripMenuItem3.Text = "&Dicas";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new Size(188, 22);
            this.toolStripMenuItem12.Text = "&Atalhos";
            this.toolStripMenuItem12.Click += new EventHandler(this.toolStripMenuItem12_Click);
            // 
            // sobreToolStripMenuItem1
            // 
            this.sobreToolStripMenuItem1.Image = Resources.windows_info;
            this.sobreToolStripMenuItem1.Name = "sobreToolStripMenuItem1";
            this.sobreToolStripMenuItem1.Size = new Size(188, 22);
            this.sobreToolStripMenuItem1.Text = "&Sobre";
            this.sobreToolStripMenuItem1.Click += new EventHandler(this.sobreToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(185, 6);
            // 
            // verificarNovaVersãoToolStripMenuItem
            // 
            this.verificarNovaVersãoToolStripMenuItem.Name = "verificarNovaVersãoToolStripMenuItem";
            this.verificarNovaVersãoToolStripMenuItem.Size = new Size(188, 22);
            this.verificarNovaVersãoToolStripMenuItem.Text = "&Verificar Nova Versão";
            this.verificarNovaVersãoToolStripMenuItem.Click += new EventHandler(this.verificarNovaVersãoToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.systemProgress});
            this.statusStrip.Location = new Point(0, 656);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(797, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // systemProgress
            // 
            this.systemProgress.AutoToolTip = true;
            this.systemProgress.BackColor = Color.White;
            this.systemProgress.ForeColor = Color.MediumSeaGreen;
            this.systemProgress.Margin = new Padding(5, 3, 1, 3);
            this.systemProgress.Name = "systemProgress";
            this.systemProgress.Size = new Size(200, 16);
            this.systemProgress.Step = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolNewItem,
            this.toolSaveItem,
            this.toolOpenItem,
            this.toolStripSeparator15,
            this.toolCutItem,
            this.toolCopyItem,
            this.toolPasteItem,
            this.toolStripSeparator16,
            this.toolPrintItem,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(797, 25);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolNewItem
            // 
            this.toolNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolNewItem.Image = Resources._new;
            this.toolNewItem.ImageScaling = ToolStripItemImageScaling.None;
            this.toolNewItem.ImageTransparentColor = Color.Magenta;
            this.toolNewItem.Name = "toolNewItem";
            this.toolNewItem.Size = new Size(23, 22);
            this.toolNewItem.Text = "toolStripButton4";
            this.toolNewItem.ToolTipText = "Nova";
            this.toolNewItem.Click += new EventHandler(this.toolNewItem_Click);
            // 
            // toolSaveItem
            // 
            this.toolSaveItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolSaveItem.Image = Resources._48_save;
            this.toolSaveItem.ImageTransparentColor = Color.Magenta;
            this.toolSaveItem.Name = "toolSaveItem";
            this.toolSaveItem.Size = new Size(23, 22);
            this.toolSaveItem.Text = "toolStripButton1";
            this.toolSaveItem.ToolTipText = "Salvar";
            this.toolSaveItem.Click += new EventHandler(this.toolSaveItem_Click);
            // 
            // toolOpenItem
            // 
            this.toolOpenItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolOpenItem.Image = Resources._55;
            this.toolOpenItem.ImageTransparentColor = Color.Magenta;
            this.toolOpenItem.Name = "toolOpenItem";
            this.toolOpenItem.Size = new Size(23, 22);
            this.toolOpenItem.Text = "toolStripButton2";
            this.toolOpenItem.ToolTipText = "Abrir";
            this.toolOpenItem.Click += new EventHandler(this.toolOpenItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(6, 25);
            // 
            // toolCutItem
            // 
            this.toolCutItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolCutItem.Image = Resources.cut;
            this.toolCutItem.ImageTransparentColor = Color.Magenta;
            this.toolCutItem.Name = "toolCutItem";
            this.toolCutItem.Size = new Size(23, 22);
            this.toolCutItem.Text = "toolStripButton5";
            this.toolCutItem.ToolTipText = "Recortar";
            this.toolCutItem.Click += new EventHandler(this.toolCutItem_Click);
            // 
            // toolCopyItem
            // 
            this.toolCopyItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolCopyItem.Image = Resources.copy;
            this.toolCopyItem.ImageTransparentColor = Color.Magenta;
            this.toolCopyItem.Name = "toolCopyItem";
            this.toolCopyItem.Size = new Size(23, 22);
            this.toolCopyItem.Text = "toolStripButton6";
            this.toolCopyItem.ToolTipText = "Copiar";
            this.toolCopyItem.Click += new EventHandler(this.toolCopyItem_Click);
            // 
            // toolPasteItem
            // 
            this.toolPasteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolPasteItem.Image = Resources.paste;
            this.toolPasteItem.ImageTransparentColor = Color.Magenta;
            this.toolPasteItem.Name = "toolPasteItem";
            this.toolPasteItem.Size = new Size(23, 22);
            this.toolPasteItem.Text = "toolStripButton7";
            this.toolPasteItem.ToolTipText = "Colar";
            this.toolPasteItem.Click += new EventHandler(this.toolPasteItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new Size(6, 25);
            // 
            // toolPrintItem
            // 
            this.toolPrintItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolPrintItem.Image = Resources.ico_imprimir;
            this.toolPrintItem.ImageTransparentColor = Color.Magenta;
            this.toolPrintItem.Name = "toolPrintItem";
            this.toolPrintItem.Size = new Size(23, 22);
            this.toolPrintItem.Text = "toolStripButton3";
            this.toolPrintItem.TextAlign = ContentAlignment.BottomCenter;
            this.toolPrintItem.TextDirection = ToolStripTextDirection.Horizontal;
            this.toolPrintItem.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolPrintItem.ToolTipText = "Imprimir";
            this.toolPrintItem.Click += new EventHandler(this.toolPrintItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new Padding(5, 0, 15, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipTitle = "Notificações do EasyTaskControl";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip3;
            this.notifyIcon1.Icon = (Icon)resources.GetObject("notifyIcon1.Icon");
            this.notifyIcon1.Text = BASE_WINDOW_NAME;
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new ToolStripItem[] {
            this.restaurarToolStripMenuItem,
            this.fecharToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.RenderMode = ToolStripRenderMode.Professional;
            this.contextMenuStrip3.Size = new Size(143, 48);
            // 
            // restaurarToolStripMenuItem
            // 
            this.restaurarToolStripMenuItem.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.restaurarToolStripMenuItem.Name = "restaurarToolStripMenuItem";
            this.restaurarToolStripMenuItem.Size = new Size(142, 22);
            this.restaurarToolStripMenuItem.Text = "Restaurar";
            this.restaurarToolStripMenuItem.Click += new EventHandler(this.restaurarToolStripMenuItem_Click);
            // 
            // fecharToolStripMenuItem
            // 
            this.fecharToolStripMenuItem.Name = "fecharToolStripMenuItem";
            this.fecharToolStripMenuItem.Size = new Size(142, 22);
            this.fecharToolStripMenuItem.Text = "Fechar";
            this.fecharToolStripMenuItem.Click += new EventHandler(this.fecharToolStripMenuItem_Click);
            // 
            // tmSchedule
            // 
            this.tmSchedule.Tick += new EventHandler(this.tmSchedule_Tick);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new Size(193, 22);
            this.toolStripMenuItem13.Text = "&Criar Agendamento";
            this.toolStripMenuItem13.Click += new EventHandler(this.toolStripMenuItem13_Click);
            // 
            // frmMainWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(797, 678);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = true;
            this.MinimumSize = new Size(805, 705);
            this.Name = "frmMainWindow";
            this.Text = "frmMainWindow";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmMainWindow_Load);
            this.MdiChildActivate += new EventHandler(this.frmMainWindow_MdiChildActivate);
            this.FormClosing += new FormClosingEventHandler(this.frmMainWindow_FormClosing);
            this.Resize += new EventHandler(this.frmMainWindow_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// frmTasks is created only after InitializeComponent, so any code reached during layout
        /// must tolerate frmTasks being null. The Resize handler and DefineFrmTasksSize both check
        /// for this.
        /// </summary>
        public frmMainWindow()
        {
            InitializeComponent();

            frmTasks = new frmTasks();
            // Making it an MDI child keeps it inside this window; StartForm sizes it and shows it
            // later.
            frmTasks.MdiParent = this;
        }

        #region Events

        private void frmMainWindow_Load(object sender, EventArgs e)
        {
            StartForm();
        }

        #region CheckNewVersions

        /// <summary>
        /// The argument is true when the installed version is already the newest, or when the check
        /// could not be completed.
        /// </summary>
        private delegate void UpdateCheckDelegate(Boolean result);

        #region Private Methods

        /// <summary>
        /// Runs the check only if updates are enabled and the next due day has been reached.
        /// Example: a last check on day 1 with CheckUpdateDays 7 gives a due date of day 8. On days
        /// 2 to 7 that date is later than today and the check is skipped; on day 8 the comparison
        /// returns 0, so the check runs. DateTime.MinValue means no check has ever run, and the
        /// check runs.
        /// </summary>
        private void CheckForNewVersions()
        {
            if (Program.configuracoes.CheckForUpdates &&
                !(Program.configuracoes.LastUpdateCheck != DateTime.MinValue &&
                 Program.configuracoes.LastUpdateCheck.AddDays(Program.configuracoes.CheckUpdateDays).Date.CompareTo(DateTime.Now.Date) > 0))
            {
                CheckVersionEngine(NewVersionCallBack);
            }
        }

        /// <summary>
        /// Menu-triggered check. It ignores CheckForUpdates and the day interval, and it tells the
        /// user when no update exists.
        /// </summary>
        private void CheckForNewVersionsManualy()
        {            
            CheckVersionEngine(NewVersionCallBackManualy);
        }

        /// <summary>
        /// The web call runs on a new thread so the UI does not block. The last-check time is
        /// recorded and the settings are saved right after the thread starts, whatever the outcome,
        /// so a failed automatic check still postpones the next one by CheckUpdateDays.
        /// </summary>
        private void CheckVersionEngine(UpdateCheckDelegate callBack)
        {
            Thread updateChecker = new Thread(VersionCheckerCall);
            // The callback is passed as the thread's start parameter and cast back in
            // VersionCheckerCall.
            updateChecker.Start(callBack);

            Program.configuracoes.LastUpdateCheck = DateTime.Now;
            Util.SerializaObjeto(typeof(Entidade.Configuracoes.System), Program.configuracoes);
        }

        /// <summary>
        /// Runs on the worker thread. The result defaults to true, so if the service throws, the
        /// exception is reported at Moderate criticality and the callback still runs with true. An
        /// automatic check then stays silent, and a manual one reports that the system is up to
        /// date.
        /// </summary>
        private void VersionCheckerCall(Object callback)
        {
            UpdateCheckDelegate executeCallBack = callback as UpdateCheckDelegate;
            Boolean newestVersion = true;

            try
            {
                NewVersionCheckerService.CheckUpdateService webServiceProxy = new NewVersionCheckerService.CheckUpdateService();
                webServiceProxy.UpdateServiceValidationValue = new NewVersionCheckerService.UpdateServiceValidation();
                webServiceProxy.UpdateServiceValidationValue.User = "easytaskcontrolsystem";
                webServiceProxy.UpdateServiceValidationValue.Pass = "<service-password>";
                // The service receives the running assembly's version string and answers whether
                // that version is the newest.
                newestVersion = webServiceProxy.CheckNewVersion(Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(new ExceptionControl.ApplicationException(ex, "Ocorreu um problema ao efetuar a verificação por novas versoes.",
                    new EntWindow("frmMainWindow", "VersionCheckerCall", "Verificar por novas versões."), Criticality.Moderate));
            }
            
            // The callback is called directly on this worker thread, so any message box it shows
            // comes from that thread and not from the UI thread.
            if (executeCallBack != null) executeCallBack(newestVersion);
        }

        /// <summary>
        /// Automatic path: the user is prompted only when a newer version exists; otherwise nothing
        /// is shown.
        /// </summary>
        private void NewVersionCallBack(Boolean newestVersion)
        {
            if (!newestVersion) ProcessNewVersion();
        }

        /// <summary>
        /// Manual path: either prompts for the new version or confirms, with a translated message,
        /// that none is available.
        /// </summary>
        private void NewVersionCallBackManualy(Boolean newestVersion)
        {
            if (!newestVersion) ProcessNewVersion();
            else MessageBox.Show(
                Processo.Translator.Translate("Msg124", "Ainda não foi disponibilizada nenhuma versão mais atualizada.\r\nSeu sistema está atualizado com a última versão!")
                , "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds the prompt from two translated texts around the current assembly version. On Yes,
        /// it opens the UrlDownload app setting with iexplore.exe.
        /// </summary>
        private void ProcessNewVersion()
        {
            String newVersionMessage = Processo.Translator.Translate("Msg123", "Sua versão atual do sistema é: ");
            newVersionMessage += Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\r\n\r\n";
            newVersionMessage += Processo.Translator.Translate("Msg122", "Existe uma nova versão disponível.\r\nGostaria de acessar o link para fazer o download?");

            if (MessageBox.Show(newVersionMessage, "Atualização", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Process internetExplorer = new Process();
                internetExplorer.StartInfo.Arguments = ConfigurationManager.AppSettings["UrlDownload"];
                internetExplorer.StartInfo.FileName = "iexplore.exe";
                internetExplorer.Start();
            }
        }

        #endregion

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Order matters. frmTasks must be sized and shown before TrataEnableMenu reads its tree.
        /// LoadConfigurations only sets the View menu check marks, so the two Define calls that
        /// follow are what apply them to the bars and resize frmTasks. Setting WindowState there
        /// can also raise Resize.
        /// </summary>
        private void StartForm()
        {
            CheckForNewVersions();
            DefineFrmTasksSize();
            frmTasks.Show();

            PublishShortCuts();
            TrataEnableMenu();

            StartSchedule();
            LoadConfigurations();
            DefineShowStatusBar();
            DefineShowToolBar();
        }

        /// <summary>
        /// Restores the persisted window state and the View check marks; ClosingForm saves these
        /// same three values.
        /// </summary>
        private void LoadConfigurations()
        {
            WindowState = Program.configuracoes.WindowState;
            toolBarToolStripMenuItem.Checked = Program.configuracoes.ViewToolBar;
            statusBarToolStripMenuItem.Checked = Program.configuracoes.ViewStatusBar;
        }

        /// <summary>
        /// Appends a language-dependent suffix to the current Text, so each call adds it again. Any
        /// language other than English gets the Portuguese suffix.
        /// </summary>
        public override void SetWindowTitle()
        {
            switch (Program.configuracoes.currentLanguage)
            {
                case Languages.English:
                    {
                        Text += " - Main Window";
                        break;
                    }
                case Languages.Portuguese:
                    {
                        Text += " - Tela Principal";
                        break;
                    }
                default:
                    {
                        Text += " - Tela Principal";
                        break;
                    }
            }
        }

        #region Methods

        /// <summary>
        /// The menu handlers below only forward to frmTasks, which uses its current tree selection;
        /// TrataEnableMenu keeps the items that need a selection disabled when there is none.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            frmTasks.NovoGrupo();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmTasks.NovoGrupoDoTemplate();
        }

        /// <summary>
        /// Both this group item and the task Renomear item call the same frmTasks.Renomear, which
        /// acts on whatever node is selected.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            frmTasks.Renomear();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            frmTasks.ExcluiGrupo();
        }

        private void novaTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.NovaTask();
        }

        private void pesquisarTasksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.OpenPopUpPesquisaTasks();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            frmTasks.DefinirTaskSelecionadaComoResolvida();
        }

        private void toolDefinirResolvidaPendente_Click(object sender, EventArgs e)
        {
            frmTasks.DefinirTaskSelecionadaComoPendente();
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            frmTasks.Renomear();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaExportacaoTasks();
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            frmTasks.ExcluirTask();
        }

        private void tasksPendentesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.AbreRelatorioTasksPendentes();
        }

        private void tasksResolvidasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.AbreRelatorioTasksResolvidas();
        }

        private void tasksAtrasadasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.AbreRelatorioTasksAtrasadas();
        }

        private void contasDeEMailToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaContasEmail();
        }

        private void reportarTaskToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaReportTask();
        }

        private void tasksReportadasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaTasksReportadas();
        }

        private void agendarTaskScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaAgendarTasks();
        }

        private void configuraçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaConfiguracoes();
        }

        private void sobreToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaSobre();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaDicas();
        }

        private void toolStripMenuSalvarTask_Click(object sender, EventArgs e)
        {
            frmTasks.SalvarTaskComo();
        }

        private void toolStripMenuAbrirTask_Click(object sender, EventArgs e)
        {
            frmTasks.AbrirTask();
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            frmTasks.SalvarTodasTasksGrupo();
        }

        private void toolEnviarPorEmail_Click(object sender, EventArgs e)
        {
            frmTasks.SendSelectedTaskByEMail();
        }

        private void compactarBancoDeDadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.CompactDataBase();
        }

        private void toolStripMenuExcluirTodasTasksGrupo_Click(object sender, EventArgs e)
        {
            frmTasks.ExcluirTodasTasksGrupo();
        }

        private void templateDeGrupoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaTemplateGrupos();
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            frmTasks.AbreTelaAtalhos();
        }

        private void toolStripMenuItemMenuIncreasePriority_Click(object sender, EventArgs e)
        {
            frmTasks.IncreasePriority();
        }

        private void toolStripMenuItemMenuDecreasePriority_Click(object sender, EventArgs e)
        {
            frmTasks.DecreasePriority();
        }

        private void toolStripMenuItemPrintTask_Click(object sender, EventArgs e)
        {
            frmTasks.PrintSelectedTask();
        }

        private void itemMenuRecortar_Click(object sender, EventArgs e)
        {
            frmTasks.CutTask();
        }

        private void itemMenuCopiar_Click(object sender, EventArgs e)
        {
            frmTasks.CopyTask();
        }

        private void itemMenuColar_Click(object sender, EventArgs e)
        {
            frmTasks.PasteTask();
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked by the time Click fires, so DefineShowToolBar
        /// applies the new state.
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DefineShowToolBar();
        }

        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DefineShowStatusBar();
        }

        /// <summary>
        /// Closes every MDI child except frmTasks, which must stay open because all menu commands
        /// depend on it.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                if(!(childForm is frmTasks))
                    childForm.Close();
            }
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void verificarNovaVersãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckForNewVersionsManualy();
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            frmTasks.CreateScheduleTask();
        }

        #endregion

        #region ToolStripMenu Events

        /// <summary>
        /// The toolbar buttons do not call frmTasks directly. They raise the public events below,
        /// so they do nothing until some other code subscribes.
        /// </summary>
        private void toolNewItem_Click(object sender, EventArgs e)
        {
            NewItem();
        }

        private void toolSaveItem_Click(object sender, EventArgs e)
        {
            SaveItem();
        }

        private void toolOpenItem_Click(object sender, EventArgs e)
        {
            OpenItem();
        }

        private void toolCutItem_Click(object sender, EventArgs e)
        {
            CutItem();
        }

        private void toolCopyItem_Click(object sender, EventArgs e)
        {
            CopyItem();
        }

        private void toolPasteItem_Click(object sender, EventArgs e)
        {
            PasteItem();
        }

        private void toolPrintItem_Click(object sender, EventArgs e)
        {
            PrintItem();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Runs on every size change, including minimize. HideForm may hide the window, and
        /// frmTasks is then resized to match the new outer size.
        /// </summary>
        private void frmMainWindow_Resize(object sender, EventArgs e)
        {
            HideForm();

            if (frmTasks != null)
                DefineFrmTasksSize();
        }

        /// <summary>
        /// Saves settings and stops the schedule timer; the close itself is never cancelled here.
        /// </summary>
        private void frmMainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClosingForm();
        }

        /// <summary>
        /// Counts open forms other than frmTasks and this window. Application.OpenForms also
        /// includes non-MDI forms, so any such window keeps Close All enabled.
        /// </summary>
        private void frmMainWindow_MdiChildActivate(object sender, EventArgs e)
        {
            int openFormCount = 0;
            foreach (Form frm in Application.OpenForms)
            {
                if (!(frm is frmTasks || frm is frmMainWindow))
                    openFormCount++;
            }

            closeAllToolStripMenuItem.Enabled = openFormCount > 0;
        }

        private void restaurarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreForm();
        }

        private void fecharToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Restores the window and gives it focus; RestoreForm does nothing unless
        /// MinimizeToTaskBar is on.
        /// </summary>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            RestoreForm();
            Focus();
            Activate();
        }

        private void tmSchedule_Tick(object sender, EventArgs e)
        {
            RunScheduleCheckUp();
        }

        #endregion

        #region Events ToolStripMenus

        /// <summary>
        /// Each toolbar action has its own parameterless delegate and event. Subscribers are
        /// attached outside this file.
        /// </summary>
        public event ToolNewItemDelegate toolNewItemEvent;
        public delegate void ToolNewItemDelegate();
        public event ToolSaveItemDelegate toolSaveItemEvent;
        public delegate void ToolSaveItemDelegate();
        public event ToolOpenItemDelegate toolOpenItemEvent;
        public delegate void ToolOpenItemDelegate();
        public event ToolCutItemDelegate toolCutItemEvent;
        public delegate void ToolCutItemDelegate();
        public event ToolCopyItemDelegate toolCopyItemEvent;
        public delegate void ToolCopyItemDelegate();
        public event ToolPasteItemDelegate toolPasteItemEvent;
        public delegate void ToolPasteItemDelegate();
        public event ToolPrintItemDelegate toolPrintItemEvent;
        public delegate void ToolPrintItemDelegate();

        /// <summary>
        /// Raises the event only when at least one handler is attached. With none attached, the
        /// call has no effect, and the same holds for the methods below.
        /// </summary>
        public void NewItem()
        {
            if (toolNewItemEvent != null) toolNewItemEvent();
        }

        public void SaveItem()
        {
            if (toolSaveItemEvent != null) toolSaveItemEvent();
        }

        public void OpenItem()
        {
            if (toolOpenItemEvent != null) toolOpenItemEvent();
        }

        public void CutItem()
        {
            if (toolCutItemEvent != null) toolCutItemEvent();
        }

        public void CopyItem()
        {
            if (toolCopyItemEvent != null) toolCopyItemEvent();
        }

        public void PasteItem()
        {
            if (toolPasteItemEvent != null) toolPasteItemEvent();
        }

        public void PrintItem()
        {
            if (toolPrintItemEvent != null) toolPrintItemEvent();
        }

        #endregion

        #region Private Methods

        #region CloseForm

        /// <summary>
        /// Writes the window state and bar visibility back into the shared configuration and saves
        /// it to disk, then stops the timer so no schedule check runs during shutdown.
        /// </summary>
        private void ClosingForm()
        {
            Program.configuracoes.WindowState = WindowState;
            Program.configuracoes.ViewToolBar = toolBarToolStripMenuItem.Checked;
            Program.configuracoes.ViewStatusBar = statusBarToolStripMenuItem.Checked;
            Util.SerializaObjeto(Program.configuracoes.GetType(), Program.configuracoes);

            StopScheduleThread();
        }

        #endregion

        /// <summary>
        /// Tag "2" marks task nodes and Tag "1" marks group nodes. Task commands need a selected
        /// task node. Group rename and delete need a group node, and save-all or delete-all also
        /// need the group to have at least one child. Nothing selected disables them all.
        /// </summary>
        public void TrataEnableMenu()
        {
            toolStripMenuItem8.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolDefinirResolvidaPendente.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolStripMenuItem9.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolStripMenuItem10.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolStripMenuItem6.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "1";

            toolStripMenuItem7.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "1";

            toolStripMenuItem11.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "1" &&
                                         frmTasks.tvTasks.SelectedNode.Nodes.Count > 0;

            toolStripMenuExcluirTodasTasksGrupo.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                                          frmTasks.tvTasks.SelectedNode.Tag.ToString() == "1" &&
                                                          frmTasks.tvTasks.SelectedNode.Nodes.Count > 0;

            toolStripMenuSalvarTask.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                              frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolEnviarPorEmail.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolStripMenuItem13.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                         frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolStripMenuItemMenuIncreasePriority.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                                             frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolStripMenuItemMenuDecreasePriority.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                                    frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            toolStripMenuItemPrintTask.Enabled = frmTasks.tvTasks.SelectedNode != null &&
                                                 frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2";

            // A second pass for a selected task refines the status commands. It looks the task up
            // in listaTasksGlobal by matching its Codigo to the node's Name. If the task is not
            // found, or the list is null, both status items keep the enabled state set above.
            if (frmTasks.tvTasks.SelectedNode != null && frmTasks.tvTasks.SelectedNode.Tag.ToString() == "2")
            {
                if (frmTasks.listaTasksGlobal != null)
                {                    
                    Entidade.Task selectedTask = frmTasks.listaTasksGlobal.Find(delegate(Entidade.Task search)
                                                                          {
                                                                              return search.Codigo.ToString() ==
                                                                                     frmTasks.tvTasks.SelectedNode.Name;
                                                                          });
                    if (selectedTask != null)
                    {
                        // Resolvida is offered only for Atrasada or Pendente tasks, and Pendente
                        // only for Resolvida tasks, so exactly one of the two is enabled for a
                        // found task in one of those three states.
                        toolStripMenuItem8.Enabled = selectedTask.Status == Entidade.EnumStatus.Atrasada || selectedTask.Status == Entidade.EnumStatus.Pendente;
                        toolDefinirResolvidaPendente.Enabled = selectedTask.Status == Entidade.EnumStatus.Resolvida;
                    }
                }
            }
        }

        /// <summary>
        /// Only the displayed shortcut text is set here; no ShortcutKeys are assigned to these
        /// items, so the keys themselves must be handled elsewhere. Call it again if the ShortCuts
        /// definitions change.
        /// </summary>
        public void PublishShortCuts()
        {
            toolStripMenuSalvarTask.ShortcutKeyDisplayString = Entidade.ShortCuts.SaveTaskAs.ToString();
            toolStripMenuAbrirTask.ShortcutKeyDisplayString = Entidade.ShortCuts.OpenTask.ToString();
            novaTaskToolStripMenuItem.ShortcutKeyDisplayString = Entidade.ShortCuts.NewTask.ToString();
            pesquisarTasksToolStripMenuItem.ShortcutKeyDisplayString = Entidade.ShortCuts.SearchTasks.ToString();
            toolStripMenuItem8.ShortcutKeyDisplayString = Entidade.ShortCuts.DefineTaskAsSolved.ToString();
            toolDefinirResolvidaPendente.ShortcutKeyDisplayString = Entidade.ShortCuts.DefineTaskAsPending.ToString();
            toolEnviarPorEmail.ShortcutKeyDisplayString = Entidade.ShortCuts.SendTaskByEmail.ToString();
            toolStripMenuItem11.ShortcutKeyDisplayString = Entidade.ShortCuts.SaveAllTaskFromGroup.ToString();
            toolStripMenuItem5.ShortcutKeyDisplayString = Entidade.ShortCuts.NewGroup.ToString();
            toolStripMenuExcluirTodasTasksGrupo.ShortcutKeyDisplayString = Entidade.ShortCuts.ExcludeAllTaskSFromGroup.ToString();
            toolStripMenuItemMenuIncreasePriority.ShortcutKeyDisplayString = Entidade.ShortCuts.IncreasePriority.ToString();
            toolStripMenuItemMenuDecreasePriority.ShortcutKeyDisplayString = Entidade.ShortCuts.DecreasePriority.ToString();
            toolStripMenuItemPrintTask.ShortcutKeyDisplayString = Entidade.ShortCuts.PrintTask.ToString();
            itemMenuRecortar.ShortcutKeyDisplayString = Entidade.ShortCuts.CutTask.ToString();
            itemMenuCopiar.ShortcutKeyDisplayString = Entidade.ShortCuts.CopyTask.ToString();
            itemMenuColar.ShortcutKeyDisplayString = Entidade.ShortCuts.PasteTask.ToString();

            #region ToolStripBar

            // Toolbar tooltips are "description  -  keys". The Save button uses SaveTaskData,
            // while the Salvar Task Como menu item shows SaveTaskAs.
            toolNewItem.ToolTipText = Entidade.ShortCuts.NewTask.ShortCutDescription + "  -  " + Entidade.ShortCuts.NewTask.ToString();
            toolSaveItem.ToolTipText = Entidade.ShortCuts.SaveTaskData.ShortCutDescription + "  -  " + Entidade.ShortCuts.SaveTaskData.ToString();
            toolOpenItem.ToolTipText = Entidade.ShortCuts.OpenTask.ShortCutDescription + "  -  " + Entidade.ShortCuts.OpenTask.ToString();
            toolCutItem.ToolTipText = Entidade.ShortCuts.CutTask.ShortCutDescription + "  -  " + Entidade.ShortCuts.CutTask.ToString();
            toolCopyItem.ToolTipText = Entidade.ShortCuts.CopyTask.ShortCutDescription + "  -  " + Entidade.ShortCuts.CopyTask.ToString();
            toolPasteItem.ToolTipText = Entidade.ShortCuts.PasteTask.ShortCutDescription + "  -  " + Entidade.ShortCuts.PasteTask.ToString();
            toolPrintItem.ToolTipText = Entidade.ShortCuts.PrintTask.ShortCutDescription + "  -  " + Entidade.ShortCuts.PrintTask.ToString();

            #endregion

            toolStripMenuItem13.ShortcutKeyDisplayString = Entidade.ShortCuts.CreateTaskSchedule.ToString();
        }

        /// <summary>
        /// Width is the outer width minus 15. Height is the outer height minus a fixed offset
        /// chosen by which bars are visible. Example: a 705-pixel-high window with both bars
        /// visible gives 705 - 113 = 592; with both bars hidden it gives 705 - 67 = 638.
        /// </summary>
        private void DefineFrmTasksSize()
        {
            if (frmTasks != null)
            {
                Int32 width = Size.Width - 15;
                Int32 height = frmTasks.Size.Height;
                if (toolStrip1.Visible && statusStrip.Visible)
                    height = Size.Height - 113;
                else if (!toolStrip1.Visible && statusStrip.Visible)
                    height = Size.Height - 89;
                else if (toolStrip1.Visible && !statusStrip.Visible)
                    height = Size.Height - 93;
                else if (!toolStrip1.Visible && !statusStrip.Visible)
                    height = Size.Height - 67;

                frmTasks.Size = new Size(width, height);
            }
        }

        /// <summary>
        /// With MinimizeToTaskBar on, a minimized window is hidden entirely and can only be brought
        /// back through the tray icon.
        /// </summary>
        private void HideForm()
        {
            if (FormWindowState.Minimized == WindowState && Program.configuracoes.MinimizeToTaskBar)
                Hide();
        }

        /// <summary>
        /// Always restores to maximized, not to the state the window had before it was minimized.
        /// </summary>
        private void RestoreForm()
        {
            if (Program.configuracoes.MinimizeToTaskBar)
            {
                Show();
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Adds one to the bar's value. Values above Maximum are ignored: with Maximum 100 and
        /// Value 100, an increment asks for 101 and leaves Value at 100.
        /// </summary>
        public void SetProgressBarIncrement()
        {
            SetProgressBarIncrement(systemProgress.Value + 1);
        }

        /// <summary>
        /// Only the upper bound is checked, so a caller passing a value below Minimum reaches the
        /// ProgressBar setter unchecked.
        /// </summary>
        public void SetProgressBarIncrement(Int32 value)
        {
            if (value <= systemProgress.Maximum)
                systemProgress.Value = value;
		}

        public void SetProgressBarDecrement()
        {
            SetProgressBarDecrement(systemProgress.Value - 1);
        }

        /// <summary>
        /// Only a value of zero or more is applied; -1 from a decrement at 0 is ignored.
        /// </summary>
        public void SetProgressBarDecrement(Int32 value)
        {
            if(value >= 0)
                systemProgress.Value = value;
		}

        /// <summary>
        /// Accepts only a positive maximum that is larger than the current Minimum; other values
        /// leave Maximum unchanged.
        /// </summary>
        public void SetProgressBarMaxValue(Int32 value)
        {
            if (value > 0 && value > systemProgress.Minimum)
                systemProgress.Maximum = value;
        }

        /// <summary>
        /// Accepts only a non-negative minimum that is smaller than the current Maximum.
        /// </summary>
        public void SetProgressBarMinValue(Int32 value)
        {
            if (value >= 0 && value < systemProgress.Maximum) 
                systemProgress.Minimum = value;
		}

        #region Schedule

        /// <summary>
        /// Loads the scheduled tasks once, then polls them every timeSleepSecondsSchedule seconds.
        /// Example: 60 gives an interval of 60000 ms. WinForms rejects an interval below 1, so the
        /// setting must be at least 1.
        /// </summary>
        public void StartSchedule()
        {
            TaskSchedule.LoadScheduledTasks();
            tmSchedule.Interval = Program.configuracoes.timeSleepSecondsSchedule * 1000;
            tmSchedule.Enabled = true;
            tmSchedule.Start();
        }

        public void StopScheduleThread()
        {
            tmSchedule.Stop();
        }

        /// <summary>
        /// Runs the scheduler check on the UI thread, then reloads the interval so a changed
        /// setting takes effect from the next tick.
        /// </summary>
        private void RunScheduleCheckUp()
        {
            TaskSchedule.CheckForSchedule();
            tmSchedule.Interval = Program.configuracoes.timeSleepSecondsSchedule * 1000;
        }

        #endregion

        /// <summary>
        /// Adds one toolbar button per form Name; a second form with the same Name gets no extra
        /// button. The label drops the "EasyTaskControl - " prefix from the title, and the full
        /// title stays in the tooltip.
        /// </summary>
        public void AddWindow(Form window)
        {
            if (GetToolButtonItem(window.Name) == null)
            {
                ToolStripButton btAux = new ToolStripButton();
                btAux.Name = window.Name;
                btAux.Image = Resources.Applications;
                btAux.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                btAux.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btAux.TextAlign = ContentAlignment.BottomCenter;
                btAux.TextImageRelation = TextImageRelation.ImageBeforeText;
                btAux.ToolTipText = window.Text;
                btAux.Text = window.Text.Replace("EasyTaskControl - ", "");
                btAux.Font = new Font(btAux.Font.FontFamily, 7);
                btAux.Margin = new Padding(5, 0, 0, 0);
                btAux.Click += new EventHandler(toolWindowButton_Click);
                toolStrip1.Items.Add(btAux);
            }
        }

        /// <summary>
        /// The button's Name equals the form's Name, so every open form with that Name is focused
        /// in turn, and the last match ends up with focus.
        /// </summary>
        void toolWindowButton_Click(object sender, EventArgs e)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == ((ToolStripButton)sender).Name)
                    frm.Focus();
            }
        }

        /// <summary>
        /// Removes the button only when no open form with that Name is left. When called while the
        /// form is still listed in OpenForms, the button stays.
        /// </summary>
        public void RemoveWindow(Form window)
        {
            Boolean removeBt = false;

            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == window.Name)
                {
                    removeBt = true;
                    break;
                }
            }

            if (!removeBt)
            {
                ToolStripItem toolRm = GetToolButtonItem(window.Name);
                if (toolRm != null)
                    toolStrip1.Items.Remove(toolRm);
            }
        }

        /// <summary>
        /// Searches the toolbar, including nested items, by Name and returns the first match, or
        /// null if there is none.
        /// </summary>
        private ToolStripItem GetToolButtonItem(String name)
        {
            ToolStripItem[] resultTools = toolStrip1.Items.Find(name, true);

            return resultTools.Length > 0 ? resultTools[0] : null;
        }

        /// <summary>
        /// Applies the View menu check mark to the toolbar and resizes frmTasks, because its height
        /// offset depends on which bars are visible.
        /// </summary>
        private void DefineShowToolBar()
        {
            toolStrip1.Visible = toolBarToolStripMenuItem.Checked;
            DefineFrmTasksSize();
        }

        /// <summary>
        /// Same as DefineShowToolBar, for the status bar.
        /// </summary>
        private void DefineShowStatusBar()
        {
            statusStrip.Visible = statusBarToolStripMenuItem.Checked;
            DefineFrmTasksSize();
        }

        #endregion

        #endregion

    }
}
