using System;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Flags can be combined; Completo, or Documento with Cancelamento and Eventos, gives full
    /// processing, while Nenhum overrides everything.
    /// </summary>
    [Flags]
    public enum TipoProcessamentoConsulta
    {
        /// <summary>
        /// Usado no caso de apenas consultar o documento (SEM PROCESSAMENTO)
        /// </summary>
        Nenhum = 1,
        /// <summary>
        /// Processo completo, no caso de receber o retorno correto ele vai:
        /// Trocar o status do documento e Resumo
        /// Processar novamente o Xml que retornou
        /// Processar os eventos recebidos
        /// </summary>
        Completo = 2,
        /// <summary>
        /// Trocar o status do documento e Resumo
        /// Processar novamente o Xml que retornou, sem processar eventos
        /// </summary>
        Documento = 4,
        /// <summary>
        /// Processa somente os eventos recebidos
        /// </summary>
        Eventos = 8,
        /// <summary>
        /// Trocar o status do documento e Resumo no caso de cancelamento
        /// </summary>
        Cancelamento = 16
    }
}
