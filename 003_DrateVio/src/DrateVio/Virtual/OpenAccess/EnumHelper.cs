using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>
    /// Maps enum members to and from the values that stand for them outside the program: the
    /// AtributoEnum text, the member name, the number, the description.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>The member of <typeparamref name="T"/> for a number, a name or an AtributoEnum text.</summary>
        public static T EnumValueOf<T>(object pValor)
        {
            return (T)EnumValueOf(Convert.ToString(pValor, CultureInfo.InvariantCulture), typeof(T));
        }

        public static T EnumValueOf<T>(this Enum pEnum, object pValor)
        {
            return EnumValueOf<T>(pValor);
        }

        /// <summary>
        /// The member whose AtributoEnum text is <paramref name="pValor"/>, else the member of that
        /// name or number. Throws ArgumentException when nothing matches.
        /// </summary>
        public static object EnumValueOf(string pValor, Type pEnumType)
        {
            object valor = TryParseEnum(pEnumType, pValor);
            if (valor == null)
                throw new ArgumentException(string.Format("\"{0}\" is not a value of {1}.", pValor, pEnumType.Name));
            return valor;
        }

        /// <summary>As EnumValueOf, but null when nothing matches.</summary>
        public static object TryParseEnum(Type pEnumType, string pValor)
        {
            if (pValor == null)
                return null;

            foreach (FieldInfo field in pEnumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                AtributoEnum atributo = (AtributoEnum)Attribute.GetCustomAttribute(field, typeof(AtributoEnum));
                if (atributo != null && atributo.Valor == pValor)
                    return field.GetValue(null);
            }

            string texto = pValor.Trim();
            long numero;
            if (long.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
            {
                object membro = Enum.ToObject(pEnumType, numero);
                return Enum.IsDefined(pEnumType, membro) ? membro : null;
            }

            foreach (string nome in Enum.GetNames(pEnumType))
                if (string.Equals(nome, texto, StringComparison.OrdinalIgnoreCase))
                    return Enum.Parse(pEnumType, nome);

            return null;
        }

        /// <summary>
        /// The AtributoEnum text of the member. Without one, the number when
        /// <paramref name="pNumericoSemAtributo"/> is true, else the member name.
        /// </summary>
        public static string StringValueOf(this Enum pEnum, bool pNumericoSemAtributo)
        {
            AtributoEnum atributo = Atributo<AtributoEnum>(pEnum);
            if (atributo != null)
                return atributo.Valor;
            return pNumericoSemAtributo
                ? Convert.ToInt64(pEnum, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                : pEnum.ToString();
        }

        /// <summary>
        /// The text that stands for the member in XML: its XmlEnum name, else its number (an
        /// environment is written as its tpAmb code, 1 or 2).
        /// </summary>
        public static string GetXmlEnumValue(this Enum pEnum)
        {
            System.Xml.Serialization.XmlEnumAttribute xml = Atributo<System.Xml.Serialization.XmlEnumAttribute>(pEnum);
            return xml != null ? xml.Name : Convert.ToInt64(pEnum, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The Description of the member, or its name when it has none.</summary>
        public static string DescriptionOf(this Enum pEnum)
        {
            DescriptionAttribute descricao = Atributo<DescriptionAttribute>(pEnum);
            return descricao != null ? descricao.Description : pEnum.ToString();
        }

        private static TAttribute Atributo<TAttribute>(Enum pEnum) where TAttribute : Attribute
        {
            FieldInfo field = pEnum.GetType().GetField(pEnum.ToString(), BindingFlags.Public | BindingFlags.Static);
            return field == null ? null : (TAttribute)Attribute.GetCustomAttribute(field, typeof(TAttribute));
        }
    }
}
