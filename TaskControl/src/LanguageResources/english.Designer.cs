namespace TaskControl.LanguageResources {
    /// <summary>
    ///   Uma classe de recurso fortemente tipada para localizar cadeias de caracteres, etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen
    // novamente com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class english {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal english() {
        }
        
        /// <summary>
        ///   Retorna a instância ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TaskControl.LanguageResources.english", typeof(english).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam esta classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string frmAgend_ckRepetir {
            get {
                return ResourceManager.GetString("frmAgend_ckRepetir", resourceCulture);
            }
        }
        
        internal static string frmAgend_cmdDesabilitar {
            get {
                return ResourceManager.GetString("frmAgend_cmdDesabilitar", resourceCulture);
            }
        }
        
        internal static string frmAgend_cmdExcluirSchedule {
            get {
                return ResourceManager.GetString("frmAgend_cmdExcluirSchedule", resourceCulture);
            }
        }
        
        internal static string frmAgend_cmdHabilitar {
            get {
                return ResourceManager.GetString("frmAgend_cmdHabilitar", resourceCulture);
            }
        }
        
        internal static string frmAgend_cmdReprogramming {
            get {
                return ResourceManager.GetString("frmAgend_cmdReprogramming", resourceCulture);
            }
        }
        
        internal static string frmAgend_cmdSalvar {
            get {
                return ResourceManager.GetString("frmAgend_cmdSalvar", resourceCulture);
            }
        }
        
        internal static string frmAgend_desabilitarToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmAgend_desabilitarToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmAgend_excluirScheduleToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmAgend_excluirScheduleToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmAgend_grpProgramar {
            get {
                return ResourceManager.GetString("frmAgend_grpProgramar", resourceCulture);
            }
        }
        
        internal static string frmAgend_grpRepeticoes {
            get {
                return ResourceManager.GetString("frmAgend_grpRepeticoes", resourceCulture);
            }
        }
        
        internal static string frmAgend_grpTasks {
            get {
                return ResourceManager.GetString("frmAgend_grpTasks", resourceCulture);
            }
        }
        
        internal static string frmAgend_grpTasksProgramadas {
            get {
                return ResourceManager.GetString("frmAgend_grpTasksProgramadas", resourceCulture);
            }
        }
        
        internal static string frmAgend_lblData {
            get {
                return ResourceManager.GetString("frmAgend_lblData", resourceCulture);
            }
        }
        
        internal static string frmAgend_lblHora {
            get {
                return ResourceManager.GetString("frmAgend_lblHora", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstSchedules_0 {
            get {
                return ResourceManager.GetString("frmAgend_lstSchedules_0", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstSchedules_1 {
            get {
                return ResourceManager.GetString("frmAgend_lstSchedules_1", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstSchedules_2 {
            get {
                return ResourceManager.GetString("frmAgend_lstSchedules_2", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstSchedules_3 {
            get {
                return ResourceManager.GetString("frmAgend_lstSchedules_3", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstSchedules_4 {
            get {
                return ResourceManager.GetString("frmAgend_lstSchedules_4", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstTasks_0 {
            get {
                return ResourceManager.GetString("frmAgend_lstTasks_0", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstTasks_1 {
            get {
                return ResourceManager.GetString("frmAgend_lstTasks_1", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstTasks_2 {
            get {
                return ResourceManager.GetString("frmAgend_lstTasks_2", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstTasks_3 {
            get {
                return ResourceManager.GetString("frmAgend_lstTasks_3", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstTasks_4 {
            get {
                return ResourceManager.GetString("frmAgend_lstTasks_4", resourceCulture);
            }
        }
        
        internal static string frmAgend_lstTasks_5 {
            get {
                return ResourceManager.GetString("frmAgend_lstTasks_5", resourceCulture);
            }
        }
        
        internal static string frmAgend_opDiaMes {
            get {
                return ResourceManager.GetString("frmAgend_opDiaMes", resourceCulture);
            }
        }
        
        internal static string frmAgend_opDiaSemana {
            get {
                return ResourceManager.GetString("frmAgend_opDiaSemana", resourceCulture);
            }
        }
        
        internal static string frmAgend_opTodoDia {
            get {
                return ResourceManager.GetString("frmAgend_opTodoDia", resourceCulture);
            }
        }
        
        internal static string frmAgend_reprogramarToolStripMenuItem {
            get {
                return ResourceManager.GetString("frmAgend_reprogramarToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string frmAgend_toolStripMenuItem1 {
            get {
                return ResourceManager.GetString("frmAgend_toolStripMenuItem1", resourceCulture);
            }
        }
        
        internal static string frmConfig_ckAvisoSonoroSchedule {
            get {
                return ResourceManager.GetString("frmConfig_ckAvisoSonoroSchedule", resourceCulture);
            }
        }
        
        internal static string frmConfig_cmdSalvar {
            get {
                return ResourceManager.GetString("frmConfig_cmdSalvar", resourceCulture);
            }
        }
        
        internal static string frmConfig_grpAvisoSonoro {
            get {
                return ResourceManager.GetString("frmConfig_grpAvisoSonoro", resourceCulture);
            }
        }
        
        internal static string frmConfig_grpLinguagem {
            get {
                return ResourceManager.GetString("frmConfig_grpLinguagem", resourceCulture);
            }
        }
        
        internal static string frmConfig_grpOrdenacaoPadrao {
            get {
                return ResourceManager.GetString("frmConfig_grpOrdenacaoPadrao", resourceCulture);
            }
        }
        
        internal static string frmConfig_grpTempoEspera {
            get {
                return ResourceManager.GetString("frmConfig_grpTempoEspera", resourceCulture);
            }
        }
        
        internal static string frmConfig_lblDescAvisoSonoro {
            get {
                return ResourceManager.GetString("frmConfig_lblDescAvisoSonoro", resourceCulture);
            }
        }
        
        internal static string frmConfig_lblDescQtdRepeticoes {
            get {
                return ResourceManager.GetString("frmConfig_lblDescQtdRepeticoes", resourceCulture);
            }
        }
        
        internal static string frmConfig_lblDescTempoEspera {
            get {
                return ResourceManager.GetString("frmConfig_lblDescTempoEspera", resourceCulture);
            }
        }
        
        internal static string frmConfig_lblOrdenacao {
            get {
                return ResourceManager.GetString("frmConfig_lblOrdenacao", resourceCulture);
            }
        }
        
        internal static string frmConfig_lblSentido {
            get {
                return ResourceManager.GetString("frmConfig_lblSentido", resourceCulture);
            }
        }
    }
}
