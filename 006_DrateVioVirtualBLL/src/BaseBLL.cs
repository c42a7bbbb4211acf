using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Base of the business classes: the connection their DAL calls run on, the caller's or a
    /// new one on the "default" entry of the config file.
    /// </summary>
    public class BaseBLL : IDisposable
    {
        public BaseBLL()
            : this(Generico.DefaultConnection)
        {
        }

        public BaseBLL(PelvivioConnection pConexao)
        {
            Conexao = pConexao;
        }

        public PelvivioConnection Conexao { get; private set; }

        public virtual void Dispose()
        {
        }
    }
}
