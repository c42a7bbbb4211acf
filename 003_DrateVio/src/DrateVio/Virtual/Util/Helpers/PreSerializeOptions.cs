/*
 * Six option bits that combine with bitwise OR; zero means no option, though it has no name.
 */
using System;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Util.Helpers
{
    /// <summary>
    /// With Flags, ToString lists the names of each set bit.
    /// </summary>
    [Flags]
    public enum PreSerializeOptions
    {
        Validar = 0x0001,
        RemoverCaracteresEspeciais = 0x0002,
        RemoverQuebrasLinha = 0x0004,
        RemoverEspacosDesnessarios = 0x0008,
        IgnorarElementosFilhos = 0x0010,
        TruncarTextosParaCaber = 0x0020
    }
}
