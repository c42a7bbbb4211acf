/*
 * Integration kinds: PEF and ValePedagio, implicitly numbered 0 and 1.
 */
using System.ComponentModel.DataAnnotations;
namespace DrateVio.Virtual.Services.Shared
{
    public enum TipoIntegracao
    {
        PEF,
        ValePedagio,
    }
}
