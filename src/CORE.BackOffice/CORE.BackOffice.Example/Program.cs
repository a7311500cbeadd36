/*
 * Binds command-line "Campo=valor" pairs into a view model picked by name, the way MVC binds a
 * posted form. It then prints each validation error and whether the model is valid, and employee
 * models also print their experience alert.
 */
namespace CORE.BackOffice.Example
{
    using CORE.BackOffice.UI.ViewModels;
    using CORE.BackOffice.UI.ViewModels.Funcionario;
    using System;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Linq;
    using System.Web.Mvc;

    /// <summary>
    /// Faz a parte do MVC num POST de formulário: liga os campos ao view model e valida.
    /// Uso: Program Cargo Nome=Gerente
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            // Matches on the simple type name only, within the assembly holding BaseViewModel. So
            // "Cargo" finds the first type named CargoViewModel, whatever its namespace.
            Type type = args.Length == 0 ? null : typeof(BaseViewModel).Assembly.GetTypes().FirstOrDefault(t => t.Name == args[0] + "ViewModel");
            if (type == null)
            {
                Console.WriteLine("Uso: Program <ViewModel sem o sufixo ViewModel> [Campo=valor ...]");
                return 1;
            }

            NameValueCollection form = new NameValueCollection();
            foreach (string pair in args.Skip(1))
            {
                // Splits at the first '=', so "Nome=a=b" yields key Nome and value "a=b". Each
                // argument after the first must contain '='.
                int igual = pair.IndexOf('=');
                form.Add(pair.Substring(0, igual), pair.Substring(igual + 1));
            }

            // No model instance is given, so the binder creates one. The invariant culture makes
            // numbers parse with '.' as the decimal separator.
            ModelBindingContext context = new ModelBindingContext
            {
                ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, type),
                ValueProvider = new NameValueCollectionValueProvider(form, CultureInfo.InvariantCulture)
            };
            object model = new DefaultModelBinder().BindModel(new ControllerContext(), context);

            foreach (var field in context.ModelState)
            {
                foreach (ModelError error in field.Value.Errors)
                {
                    Console.WriteLine(field.Key + ": " + error.ErrorMessage);
                }
            }
            Console.WriteLine(context.ModelState.IsValid ? "Modelo válido" : "Modelo inválido");

            FuncionarioViewModel funcionario = model as FuncionarioViewModel;
            if (funcionario != null)
            {
                Console.WriteLine("AlertaExperiencia: " + funcionario.AlertaExperiencia());
            }
            return 0;
        }
    }
}
