using System;

namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>The text that stands for an enum member outside the program (SQL, a code, a CNPJ prefix).</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class AtributoEnum : Attribute
    {
        public string Valor { get; set; }
    }
}
