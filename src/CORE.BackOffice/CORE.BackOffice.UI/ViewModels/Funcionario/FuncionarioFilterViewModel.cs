/*
 * Holds search criteria for employees by name, registration number, CPF and status; the nullable
 * status lets the active flag be left unset.
 */
namespace CORE.BackOffice.UI.ViewModels.Funcionario
{
    using System.ComponentModel.DataAnnotations;

    public class FuncionarioFilterViewModel : BaseViewModel
    {
        [Display(Name = "Nome")]
        public string Nome { get; set; }
        [Display(Name = "Matricula")]
        public string Matricula { get; set; }
        [Display(Name = "Nº CPF")]
        public string NrCPF { get; set; }
        [Display(Name = "Status")]
        public bool? FlActive { get; set; }
    }
}
