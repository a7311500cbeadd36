/*
 * Holds search criteria for cargo records by id and name; neither field is required, and an id
 * left unset is 0.
 */
namespace CORE.BackOffice.UI.ViewModels.Cargo
{
    using System.ComponentModel.DataAnnotations;

    public class CargoFilterViewModel : BaseViewModel
    {
        public CargoFilterViewModel()
        {
        }

        [Display(Name = "Id")]
        public int IdCargo { get; set; }

        [Display(Name = "Nome")]
        public string Nome { get; set; }
    }
}
