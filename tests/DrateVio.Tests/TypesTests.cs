/*
 * Checks the change tracking of an entity. A new Portaria reports no altered properties, and each
 * property set afterwards is recorded once, in first-set order. Special values are keyed without
 * regard to case, so a later key in other case replaces the earlier one. LimparAlteracoes empties
 * both lists. Custom fields read back converted to the asked type, or as that type's default when
 * the key is absent.
 */
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums.BancoDados;
using Xunit;

namespace DrateVio.Tests
{
    public class TypesTests
    {
        [Fact]
        public void AnEntityRecordsOnlyThePropertiesSetAfterItWasBuilt()
        {
            Portaria portaria = new Portaria();
            Assert.Empty(portaria.GetPropriedadesAlteradas());
            Assert.Equal(1, portaria.TipoOperacao);

            portaria.Grupo = 1;
            portaria.Numero = 10;
            // Setting Grupo a second time adds no entry, so the expected list still holds it only
            // once.
            portaria.Grupo = 1;
            portaria.AddSpecialValues("DtAlt", SpecialValues.CurrentDateTime);
            portaria.AddSpecialValues("dtalt", SpecialValues.NullValue);

            Assert.Equal(new[] { "Grupo", "Numero" }, portaria.GetPropriedadesAlteradas());
            Assert.Equal(SpecialValues.NullValue, Assert.Single(portaria.GetSpecialValues()).Value);

            portaria.LimparAlteracoes();
            Assert.Empty(portaria.GetPropriedadesAlteradas());
            Assert.Empty(portaria.GetSpecialValues());
        }

        [Fact]
        public void CustomFieldsAreReadBackConvertedOrAsTheDefault()
        {
            Portaria portaria = new Portaria();
            portaria.SetCustomField("CodigoCliente", "42");

            // The field was stored as "CodigoCliente" and is read as "codigocliente", so the
            // lookup ignores case and the text "42" converts to the int 42.
            Assert.Equal(42, portaria.GetCustomFieldValue<int>("codigocliente"));
            Assert.Null(portaria.GetCustomFieldValue<string>("naoexiste"));
            Assert.Equal(0, portaria.GetCustomFieldValue<int?>("naoexiste") ?? 0);
        }
    }
}
