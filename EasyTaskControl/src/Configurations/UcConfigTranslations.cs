/*
 * Fills the language drop-down with every value of the Languages enumeration as soon as the
 * control is constructed, before its Load event runs. Because the enum array is bound as the data
 * source, each entry displays the member's name and the selected item is the enum value itself.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using EasyTaskControl.Configurations;
using EasyTaskControl.Entidade.Comum.Translating;
using EasyTaskControl.ExceptionControl.Entity;
using EasyTaskControl.ExceptionControl;

namespace EasyTaskControl.Configurations
{
    public partial class UcConfigTranslations : ucBase
    {
        public UcConfigTranslations()
        {
            InitializeComponent();
            StartControl();
        }

        private void UcConfigTranslations_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Inicia o controle carregando os tipos de linguagem
        /// </summary>
        private void StartControl()
        {
            CarregaListaTiposLinguagens();
        }

        /// <summary>
        /// Carrega a lista de tipos de linguagem
        /// </summary>
        private void CarregaListaTiposLinguagens()
        {
            // Binding the enum array keeps the list in step with the enumeration, so adding a
            // member there adds an entry here.
            Array arrayValues = Enum.GetValues(typeof(Entidade.Comum.Translating.Languages));

            cmbLinguagens.DataSource = arrayValues;
        }
    }
}
