/*
 * Checks the DataAnnotations rules of the back-office view models. An empty instance must fail on
 * exactly the listed fields with the resource messages, and filling every string and int property
 * must clear all errors. A second theory checks the employee experience alert across admission-day
 * offsets, active flags and acknowledgement dates.
 */
namespace CORE.BackOffice.UI.Tests
{
    using CORE.BackOffice.UI.ViewModels.Annotation;
    using CORE.BackOffice.UI.ViewModels.Cargo;
    using CORE.BackOffice.UI.ViewModels.ComputerProduct;
    using CORE.BackOffice.UI.ViewModels.Configuration;
    using CORE.BackOffice.UI.ViewModels.Form;
    using CORE.BackOffice.UI.ViewModels.Funcionario;
    using CORE.BackOffice.UI.ViewModels.Loja;
    using CORE.CrossCutting;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using Xunit;

    public class ViewModelValidationTests
    {
        /// <summary>
        /// Um formulário vazio falha nos campos esperados ("Campo=ChaveDeMessages"); preenchido, passa.
        /// </summary>
        [Theory]
        [InlineData(typeof(CargoViewModel), "Nome=ReqNameProfile")]
        [InlineData(typeof(LojaViewModel), "Nome=ReqNameProfile", "CNPJ=ReqNameProfile")]
        [InlineData(typeof(DocumentoViewModel), "Nome=ReqCargo")]
        [InlineData(typeof(FormViewModel), "NAME_FORM=ReqNomeController", "DESC_FORM=ReqNomeForm", "ICON_FORM=ReqIconForm")]
        [InlineData(typeof(AnnotationViewModel), "Name=ReqNomeController", "Descricao=ReqNomeProduct")]
        [InlineData(typeof(ComputerProductViewModel), "IdComputer=ReqComputer", "NAME_Computer=ReqComputer", "IdProduct=ReqProduct", "NAME_Product=ReqProduct")]
        [InlineData(typeof(ConfigurationViewModel), "NAME_SYSTEM=ReqNameProfile", "COLOR_SYSTEM=ReqNameProfile")]
        [InlineData(typeof(FuncionarioViewModel),
            "Nome=ReqCargo", "NomeMae=ReqCargo", "Nacionalidade=ReqCargo", "Naturalidade=ReqCargo", "Cep=ReqCargo",
            "Logradouro=ReqCargo", "Numero=ReqCargo", "Bairro=ReqCargo", "Cidade=ReqCargo", "NrCPF=ReqCargo", "NrRG=ReqCargo",
            "NrCTPS=ReqCargo", "SerieCTPS=ReqCargo", "UfCTPS=ReqCargo", "NrTituloEleitoral=ReqCargo", "SalarioBase=ReqCargo",
            "IdCargo=ReqCargo", "NomeCargo=ReqCargo", "IdLoja=ReqLoja", "NomeLoja=ReqLoja", "IdSexo=ReqLoja", "NomeSexo=ReqLoja",
            "IdEstadoCivil=ReqLoja", "NomeEstadoCivil=ReqLoja", "IdTipoConta=ReqLoja", "NomeTipoConta=ReqLoja",
            "IdEstado=ReqLoja", "NomeEstado=ReqLoja")]
        public void FormularioVazioFalhaNosCamposObrigatoriosEPreenchidoPassa(Type type, params string[] expected)
        {
            object model = Activator.CreateInstance(type);

            // Turns "Nome=ReqCargo" into "Nome=" plus the Messages resource text for ReqCargo, the
            // same shape that Errors builds.
            List<string> messages = expected.Select(e => e.Split('=')).Select(e => e[0] + "=" + Messages.ResourceManager.GetString(e[1])).ToList();
            // A missing resource key yields null, which concatenates as empty and leaves "Nome=".
            // This check therefore also catches misspelled keys.
            Assert.All(messages, m => Assert.EndsWith(".", m));
            // Both sides are sorted, so only the set and count of field errors matter, not their
            // order. A field that fails twice would not match a single expected entry.
            Assert.Equal(messages.OrderBy(m => m), Errors(model));

            // Properties of other types keep their defaults, so the empty check holds only if none
            // of them carries a failing rule.
            foreach (var property in type.GetProperties())
            {
                if (property.PropertyType == typeof(string)) property.SetValue(model, "x");
                if (property.PropertyType == typeof(int)) property.SetValue(model, 1);
            }
            Assert.Empty(Errors(model));
        }

        /// <summary>
        /// Alerta de experiência: ativo, admitido entre 23 e 29, 53 e 59 ou 83 e 89 dias atrás, e não ciente hoje.
        /// </summary>
        [Theory]
        [InlineData(23, true, null, true)]
        [InlineData(29, true, null, true)]
        [InlineData(55, true, null, true)]
        [InlineData(85, true, null, true)]
        [InlineData(22, true, null, false)]
        [InlineData(30, true, null, false)]
        [InlineData(25, false, null, false)]
        [InlineData(25, true, 0, false)]
        [InlineData(25, true, 1, true)]
        public void AlertaExperiencia(int diasAdmissao, bool ativo, int? diasCiente, bool alerta)
        {
            // Admission uses Today but acknowledgement uses Now. A diasCiente of 0 means
            // acknowledged moments ago, today, so there is no alert, while 1 means yesterday and
            // the alert returns. The cases 22 and 30 fall just outside the 23 to 29 window.
            FuncionarioViewModel funcionario = new FuncionarioViewModel
            {
                DtAdmissao = DateTime.Today.AddDays(-diasAdmissao),
                FlActive = ativo,
                DtCienteVencExperiencia = diasCiente == null ? (DateTime?)null : DateTime.Now.AddDays(-diasCiente.Value)
            };

            Assert.Equal(alerta, funcionario.AlertaExperiencia());
        }

        private static IEnumerable<string> Errors(object model)
        {
            List<ValidationResult> results = new List<ValidationResult>();
            // The final true runs every validation attribute, not only Required.
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            // Single throws unless each result names exactly one member. The "Campo=mensagem"
            // strings match those built from the InlineData.
            return results.Select(r => r.MemberNames.Single() + "=" + r.ErrorMessage).OrderBy(m => m).ToList();
        }
    }
}
