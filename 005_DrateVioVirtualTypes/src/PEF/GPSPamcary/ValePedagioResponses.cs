using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Types.PEF.ValePedagio.Responses
{
    /// <summary>A toll quote of a route for a vehicle category: its value, distance and the route's id at the administrator.</summary>
    public class ValorValePedagio : RetornoWSRoterizacao
    {
        public string IdRota { get; set; }
        public decimal Valor { get; set; }
        public decimal Km { get; set; }
    }

    /// <summary>A route registered at the administrator: the id it gave.</summary>
    public class RotaValePedagio : RetornoWSRoterizacao
    {
        public string IdRota { get; set; }
    }

    /// <summary>A carrier's registration at ANTT (RNTRC) as the administrator read it.</summary>
    public class ConsultaRNTRC : RetornoWSRoterizacao
    {
        /// <summary>The CNPJ, CPF or code of the carrier asked about.</summary>
        public string CodigoCadastro { get; set; }
        public string Nome { get; set; }
        public string Situacao { get; set; }
        public string Tipo { get; set; }

        /// <summary>The registration's validity as the administrator wrote it.</summary>
        public string Validade { get; set; }

        /// <summary>Whether the carrier counts as an autonomous one (TAC), as the administrator wrote it.</summary>
        public string EquiparadoTac { get; set; }
    }

    /// <summary>The toll tags the administrator reported, with their holder.</summary>
    public class TagValePedagio : RetornoWSTag
    {
        public TagValePedagio()
        {
            Tags = new List<Tag>();
        }

        public string FavorecidoNome { get; set; }
        public string FavorecidoDocumentoNumero { get; set; }
        public List<Tag> Tags { get; set; }
    }
}
