/*
 * Models one configuration key with a name and a description. Unlike the other edit models here,
 * neither field carries a validation attribute.
 */
namespace CORE.BackOffice.UI.ViewModels.ConfigurationKey
{
    using CORE.CrossCutting;
    using System.ComponentModel.DataAnnotations;

    public class ConfigurationKeyViewModel : BaseViewModel
    {

        public ConfigurationKeyViewModel()
        {

        }

        [Display(Name = "Nome")]
        public string Nome { get; set; }
        
        [Display(Name = "Descrição")]
        public string Descricao { get; set; }
    }
}
