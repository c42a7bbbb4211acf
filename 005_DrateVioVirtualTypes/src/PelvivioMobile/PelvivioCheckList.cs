namespace DrateVio.Virtual.Types.PelvivioMobile
{
    using System;
    using System.Collections.Generic;

    /// <summary>Vehicle inspection checklists of the mobile app (DAL PelvivioCheckList).</summary>
    public static class PelvivioCheckList
    {
        /// <summary>The questions of a new inspection, one item per question.</summary>
        [Serializable]
        public class RetornoAdicionarAvaliacaoQuestao
        {
            public bool sucesso { get; set; }

            public List<ListaAvaliacaoQuestao> itens { get; set; } = new List<ListaAvaliacaoQuestao>();
        }

        /// <summary>One question of an inspection.</summary>
        [Serializable]
        public class ListaAvaliacaoQuestao
        {
            public int grupoAvaliacao { get; set; }

            public int empresaAvaliacao { get; set; }

            public int codigoAvaliacao { get; set; }

            public int sequenciaQuestao { get; set; }

            public string dataEmissao { get; set; }

            public int utilizacao { get; set; }

            /// <summary>The kind of answer the question takes (tipoitem).</summary>
            public int tipoResposta { get; set; }

            public int obrigatorioObservacao { get; set; }

            public int obrigatorioImagem { get; set; }

            /// <summary>Null when the question has no default answer.</summary>
            public int? codigoRespostaPadrao { get; set; }

            public string grupoAvaliacaoDescricao { get; set; }

            public string descricaoQuestao { get; set; }

            public string veiculo { get; set; }

            public int tipoVeiculo { get; set; }

            public string questaoComplementoDescricao { get; set; }

            /// <summary>The vehicle's last odometer reading.</summary>
            public int ultimoMarcador { get; set; }

            public string mensagemErro { get; set; }
        }

        /// <summary>The answer options of a new inspection, one item per option.</summary>
        [Serializable]
        public class RetornoAdicionarAvaliacaoResposta
        {
            public bool sucesso { get; set; }

            public List<ListaAvaliacaoResposta> itens { get; set; } = new List<ListaAvaliacaoResposta>();
        }

        /// <summary>One answer option of a question, or an error row (erro true).</summary>
        [Serializable]
        public class ListaAvaliacaoResposta
        {
            public bool erro { get; set; }

            public string erroMensagem { get; set; }

            public int grupoAvaliacao { get; set; }

            public int empresaAvaliacao { get; set; }

            public int codigoAvaliacao { get; set; }

            public int sequenciaQuestao { get; set; }

            public int? codigoResposta { get; set; }

            public string descricaoResposta { get; set; }

            public int? obrigatorioObservacao { get; set; }

            /// <summary>True for the question's default option.</summary>
            public bool padrao { get; set; }

            public string veiculo { get; set; }

            public string grupoAvaliacaoDescricao { get; set; }
        }

        /// <summary>The questionnaires linked to a vehicle.</summary>
        [Serializable]
        public class RetornoBuscaQuestionarioVeiculo
        {
            public bool sucesso { get; set; }

            public List<ListaCheckList> itens { get; set; } = new List<ListaCheckList>();
        }

        /// <summary>One questionnaire linked to a vehicle (a row of veiculo_questionario).</summary>
        [Serializable]
        public class ListaCheckList
        {
            public string veiculo { get; set; }

            public int codigoQuestionario { get; set; }

            public string descricaoQuestionario { get; set; }

            public string cnpjCpfCodigoCliente { get; set; }

            /// <summary>Null when the link has no vinculo.</summary>
            public int? vinculo { get; set; }

            public string nomeCliente { get; set; }
        }

        /// <summary>Result of saving an answer.</summary>
        [Serializable]
        public class RetornoEnviaRespostaAvaliacao
        {
            public bool sucesso { get; set; }
        }

        /// <summary>The answer to one question of an inspection.</summary>
        [Serializable]
        public class ItemAvaliacaoResponder
        {
            public int grupo { get; set; }

            public int empresa { get; set; }

            /// <summary>The inspection's code.</summary>
            public int codigo { get; set; }

            /// <summary>The question's sequence.</summary>
            public int sequencia { get; set; }

            public int usuario { get; set; }

            /// <summary>The chosen option; 0 when none was chosen (sent as null).</summary>
            public int resposta { get; set; }

            public string observacao { get; set; }
        }
    }
}
