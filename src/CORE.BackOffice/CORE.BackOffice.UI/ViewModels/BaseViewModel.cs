/*
 * Empty base class; Program uses it to find the view-model assembly.
 */
namespace CORE.BackOffice.UI.ViewModels
{
    public class BaseViewModel
    {
    }
}
